/*
 * Keeps one row of the sysexchn table in memory as an array of 39 SqlParameter objects, and their
 * Value fields serve as the record buffer for reads and writes. Open gets a table number from the
 * shared SqlInterface. Find, Save, Delete, Reread, ZeroFile and FileDef then hand that number, and
 * where needed the parameter array, back to it. The typed properties and the integer indexer are
 * two views of the same array slots, and their date setters raise early dates to 1753-01-01. The
 * _found and _status flags record whether the last lookup or write succeeded, and Clear resets
 * both along with every slot.
 */
using System;
using System.Data.SqlClient;  //  for SQL Server
using System.Data;
using System.Data.Common;
namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations by handing them to SqlInterface, and adds column
    /// helpers that go through Utilities.
    /// </summary>
    public class Sysexchn : AbstractTable
    {
        /// <summary>
        /// Shared connection object passed in by the constructor; every database operation in this
        /// class goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set by Open and cleared by Close; no other method in this class reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// True when the last Find, Save or Reread reported success. Found() returns it, and Reread
        /// copies it into _status when no query is issued.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gates Reread, which queries the database again only when this is true. It follows _found
        /// after Find, Save and Reread, and is false after Clear, Close, Delete and ZeroFile.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable. It stays 0 until Open runs, so Open must come before
        /// any call that passes it on.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// No method in this class assigns it, so FileStat reports 0 unless other code has set it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Becomes 1 after Open or ZeroFile, 3 after a Find that succeeds, and 0 after Close;
        /// FileStat reports it.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Helper that does the column lookups and DataTable work for this class.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot order is column order, and each property and indexer case reads and writes one
        /// fixed slot. Adding or moving a column means changing the constructor, Clear, the
        /// property and both indexer switches together. Its Length, 39, is also the column count
        /// passed to Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLsysexchn = new SqlParameter[39];
        /// <summary>
        /// Clear writes this default into every date slot. It is later than _sqlMinDate, so cleared
        /// dates never need raising.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date setters, matching the earliest value of the SQL Server datetime type.
        /// Setting DateTime.MinValue through a property stores 1753-01-01 instead.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and used as the DataTable name. Open passes the same text as its
        /// own literal, not through this field.
        /// </summary>
        internal string _fileName = "sysexchn";
        /// <summary>
        /// Empty, so it adds 0 to the column count: Contains and Ordinal pass 39 + 0 = 39.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0] {};
        /// <summary>
        /// Every parameter must exist before Clear runs, because Clear assigns to each slot's
        /// Value, and a null slot would throw. The constructor does not reassign SQLInt, so the
        /// field and the caller share one object.
        /// </summary>
        public Sysexchn(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Text parameters carry a size argument giving the column's declared length, for
            // example 3 for CODE and 30 for COUNTRY.
            paramSQLsysexchn[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysexchn[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 3);
            paramSQLsysexchn[2] = new SqlParameter("@COUNTRY", SqlDbType.VarChar, 30);
            paramSQLsysexchn[3] = new SqlParameter("@BUY_DESC1", SqlDbType.VarChar, 10);
            // Decimal slots are created without an explicit precision or scale.
            paramSQLsysexchn[4] = new SqlParameter("@BUY_RATE1", SqlDbType.Decimal);
            paramSQLsysexchn[5] = new SqlParameter("@BUY_DATE1", SqlDbType.DateTime);
            paramSQLsysexchn[6] = new SqlParameter("@BUY_DESC2", SqlDbType.VarChar, 10);
            paramSQLsysexchn[7] = new SqlParameter("@BUY_RATE2", SqlDbType.Decimal);
            paramSQLsysexchn[8] = new SqlParameter("@BUY_DATE2", SqlDbType.DateTime);
            paramSQLsysexchn[9] = new SqlParameter("@BUY_DESC3", SqlDbType.VarChar, 10);
            paramSQLsysexchn[10] = new SqlParameter("@BUY_RATE3", SqlDbType.Decimal);
            paramSQLsysexchn[11] = new SqlParameter("@BUY_DATE3", SqlDbType.DateTime);
            paramSQLsysexchn[12] = new SqlParameter("@BUY_DESC4", SqlDbType.VarChar, 10);
            paramSQLsysexchn[13] = new SqlParameter("@BUY_RATE4", SqlDbType.Decimal);
            paramSQLsysexchn[14] = new SqlParameter("@BUY_DATE4", SqlDbType.DateTime);
            paramSQLsysexchn[15] = new SqlParameter("@BUY_DESC5", SqlDbType.VarChar, 10);
            paramSQLsysexchn[16] = new SqlParameter("@BUY_RATE5", SqlDbType.Decimal);
            paramSQLsysexchn[17] = new SqlParameter("@BUY_DATE5", SqlDbType.DateTime);
            paramSQLsysexchn[18] = new SqlParameter("@SELL_DESC1", SqlDbType.VarChar, 10);
            paramSQLsysexchn[19] = new SqlParameter("@SELL_RATE1", SqlDbType.Decimal);
            paramSQLsysexchn[20] = new SqlParameter("@SELL_DATE1", SqlDbType.DateTime);
            paramSQLsysexchn[21] = new SqlParameter("@SELL_DESC2", SqlDbType.VarChar, 10);
            paramSQLsysexchn[22] = new SqlParameter("@SELL_RATE2", SqlDbType.Decimal);
            paramSQLsysexchn[23] = new SqlParameter("@SELL_DATE2", SqlDbType.DateTime);
            paramSQLsysexchn[24] = new SqlParameter("@SELL_DESC3", SqlDbType.VarChar, 10);
            paramSQLsysexchn[25] = new SqlParameter("@SELL_RATE3", SqlDbType.Decimal);
            paramSQLsysexchn[26] = new SqlParameter("@SELL_DATE3", SqlDbType.DateTime);
            paramSQLsysexchn[27] = new SqlParameter("@SELL_DESC4", SqlDbType.VarChar, 10);
            paramSQLsysexchn[28] = new SqlParameter("@SELL_RATE4", SqlDbType.Decimal);
            paramSQLsysexchn[29] = new SqlParameter("@SELL_DATE4", SqlDbType.DateTime);
            paramSQLsysexchn[30] = new SqlParameter("@SELL_DESC5", SqlDbType.VarChar, 10);
            paramSQLsysexchn[31] = new SqlParameter("@SELL_RATE5", SqlDbType.Decimal);
            paramSQLsysexchn[32] = new SqlParameter("@SELL_DATE5", SqlDbType.DateTime);
            // From slot 33 on, the array holds single columns instead of description, rate and
            // date triples.
            paramSQLsysexchn[33] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsysexchn[34] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsysexchn[35] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsysexchn[36] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsysexchn[37] = new SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime);
            // The last slot is index 38, which fills the 39-entry array exactly.
            paramSQLsysexchn[38] = new SqlParameter("@SPARE_STR_1", SqlDbType.VarChar, 14);
            Clear();
        }
        /// <summary>
        /// Resets every slot to its type's default: 0 for the integer and decimals, an empty string
        /// for text, and _baseDate for dates. These values go straight into the parameters, so the
        /// setters' 1753 check is not involved. Both flags end false, so a Reread that follows
        /// issues no query.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysexchn[0].Value = 0;
            paramSQLsysexchn[1].Value = string.Empty;
            paramSQLsysexchn[2].Value = string.Empty;
            paramSQLsysexchn[3].Value = string.Empty;
            paramSQLsysexchn[4].Value = 0;
            paramSQLsysexchn[5].Value = _baseDate;
            paramSQLsysexchn[6].Value = string.Empty;
            paramSQLsysexchn[7].Value = 0;
            paramSQLsysexchn[8].Value = _baseDate;
            paramSQLsysexchn[9].Value = string.Empty;
            paramSQLsysexchn[10].Value = 0;
            paramSQLsysexchn[11].Value = _baseDate;
            paramSQLsysexchn[12].Value = string.Empty;
            paramSQLsysexchn[13].Value = 0;
            paramSQLsysexchn[14].Value = _baseDate;
            paramSQLsysexchn[15].Value = string.Empty;
            paramSQLsysexchn[16].Value = 0;
            paramSQLsysexchn[17].Value = _baseDate;
            paramSQLsysexchn[18].Value = string.Empty;
            paramSQLsysexchn[19].Value = 0;
            paramSQLsysexchn[20].Value = _baseDate;
            paramSQLsysexchn[21].Value = string.Empty;
            paramSQLsysexchn[22].Value = 0;
            paramSQLsysexchn[23].Value = _baseDate;
            paramSQLsysexchn[24].Value = string.Empty;
            paramSQLsysexchn[25].Value = 0;
            paramSQLsysexchn[26].Value = _baseDate;
            paramSQLsysexchn[27].Value = string.Empty;
            paramSQLsysexchn[28].Value = 0;
            paramSQLsysexchn[29].Value = _baseDate;
            paramSQLsysexchn[30].Value = string.Empty;
            paramSQLsysexchn[31].Value = 0;
            paramSQLsysexchn[32].Value = _baseDate;
            paramSQLsysexchn[33].Value = 0;
            paramSQLsysexchn[34].Value = 0;
            paramSQLsysexchn[35].Value = 0;
            paramSQLsysexchn[36].Value = _baseDate;
            paramSQLsysexchn[37].Value = _baseDate;
            paramSQLsysexchn[38].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Only resets local state. No SqlInterface call is made and the parameter values stay, so
        /// the last row can still be read after closing.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Passes the whole buffer to SqlDeleteRecord along with the table number. Afterwards only
        /// the flags are reset; the buffer still holds the deleted row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysexchn, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload supplies throwaway locals for the outputs it does not
        /// expose and forwards to the seven-argument version, so all of them share one path and the
        /// extra values are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            int Flags = 0;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            int Flags = 0;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            int Flags = 0;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            int Flags = 0;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags )
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed here to 0, 1 and empty. Only the four
        /// counts come from SqlGetTableStats for the current table number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Drops the file mode and reports only the name and open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Copies the stored name, status and mode into the caller's variables; nothing is queried.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;

        }
        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged, together with the buffer passed
        /// by ref. On success _openStatus becomes 3; on failure it keeps its earlier value. FOUND
        /// mirrors the result for callers that read the argument instead of calling Found().
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysexchn, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        /// <summary>
        /// The returned handle replaces any earlier one. _status is reset, so a Reread right after
        /// opening does not query.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysexchn");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate()
        {
        }
        /// <summary>
        /// Trace: after a successful Find, _status is true, so SqlReread runs and its result sets
        /// both flags. After Clear both flags are false, so the query is skipped and _status takes
        /// the unchanged false _found.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsysexchn, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// The result of SqlPutRecord becomes both flags, so a failed save leaves Found() returning
        /// false.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysexchn, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// The call takes no table number, so it is not tied to this table's handle.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// The truncate result is stored and then overwritten, so both flags end false whatever the
        /// call returned. _openStatus goes back to 1 as after Open, and Clear empties the buffer,
        /// so no row from before the truncate remains in memory.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false; _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Appends the current buffer as one row of dt. Pairing it with CreateDataTable keeps the
        /// columns in line with this array.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysexchn);
        }
        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, bounded by 39
        /// columns, so it depends on Open having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysexchn.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Uses _fileName as the table name and takes the columns from the parameter array.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysexchn);
        }
        /// <summary>
        /// Reports the flag left by the last operation without querying.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale work from the parameter definitions, not from a database
        /// call.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref this.paramSQLsysexchn);
        }
        /// <summary>
        /// Same lookup and bounds as Contains, returning a position instead of true or false.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysexchn.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref this.paramSQLsysexchn);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref this.paramSQLsysexchn);
        }
        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        public int RECNUM
        {
            // Convert.ToInt32 means a value stored as another numeric type through the indexer
            // still reads back as an int.
            get { return Convert.ToInt32(paramSQLsysexchn[0].Value); }
            set { paramSQLsysexchn[0].Value = value; }
        }
        public string CODE
        {
            // TrimEnd drops trailing spaces, so a code stored as "AB " reads back as "AB". The
            // setter stores the value unchanged.
            get { return paramSQLsysexchn[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[1].Value = value; }
        }
        public string COUNTRY
        {
            get { return paramSQLsysexchn[2].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[2].Value = value; }
        }
        public string BUY_DESC1
        {
            get { return paramSQLsysexchn[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[3].Value = value; }
        }
        public decimal BUY_RATE1
        {
            // Convert.ToDecimal also handles the int 0 that Clear writes into decimal slots, so a
            // cleared rate reads as 0m.
            get { return Convert.ToDecimal(paramSQLsysexchn[4].Value); }
            set { paramSQLsysexchn[4].Value = value; }
        }
        public DateTime BUY_DATE1
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[5].Value); }
            // A value on or before 1753-01-01 is replaced by that date, so DateTime.MinValue
            // stores 1753-01-01, while the 1900-01-01 default passes unchanged.
            set { paramSQLsysexchn[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string BUY_DESC2
        {
            get { return paramSQLsysexchn[6].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[6].Value = value; }
        }
        public decimal BUY_RATE2
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[7].Value); }
            set { paramSQLsysexchn[7].Value = value; }
        }
        public DateTime BUY_DATE2
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[8].Value); }
            set { paramSQLsysexchn[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string BUY_DESC3
        {
            get { return paramSQLsysexchn[9].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[9].Value = value; }
        }
        public decimal BUY_RATE3
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[10].Value); }
            set { paramSQLsysexchn[10].Value = value; }
        }
        public DateTime BUY_DATE3
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[11].Value); }
            set { paramSQLsysexchn[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string BUY_DESC4
        {
            get { return paramSQLsysexchn[12].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[12].Value = value; }
        }
        public decimal BUY_RATE4
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[13].Value); }
            set { paramSQLsysexchn[13].Value = value; }
        }
        public DateTime BUY_DATE4
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[14].Value); }
            set { paramSQLsysexchn[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string BUY_DESC5
        {
            get { return paramSQLsysexchn[15].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[15].Value = value; }
        }
        public decimal BUY_RATE5
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[16].Value); }
            set { paramSQLsysexchn[16].Value = value; }
        }
        public DateTime BUY_DATE5
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[17].Value); }
            set { paramSQLsysexchn[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SELL_DESC1
        {
            // The sell group repeats the buy pattern in slots 18 to 32, three slots per entry.
            get { return paramSQLsysexchn[18].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[18].Value = value; }
        }
        public decimal SELL_RATE1
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[19].Value); }
            set { paramSQLsysexchn[19].Value = value; }
        }
        public DateTime SELL_DATE1
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[20].Value); }
            set { paramSQLsysexchn[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SELL_DESC2
        {
            get { return paramSQLsysexchn[21].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[21].Value = value; }
        }
        public decimal SELL_RATE2
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[22].Value); }
            set { paramSQLsysexchn[22].Value = value; }
        }
        public DateTime SELL_DATE2
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[23].Value); }
            set { paramSQLsysexchn[23].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SELL_DESC3
        {
            get { return paramSQLsysexchn[24].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[24].Value = value; }
        }
        public decimal SELL_RATE3
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[25].Value); }
            set { paramSQLsysexchn[25].Value = value; }
        }
        public DateTime SELL_DATE3
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[26].Value); }
            set { paramSQLsysexchn[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SELL_DESC4
        {
            get { return paramSQLsysexchn[27].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[27].Value = value; }
        }
        public decimal SELL_RATE4
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[28].Value); }
            set { paramSQLsysexchn[28].Value = value; }
        }
        public DateTime SELL_DATE4
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[29].Value); }
            set { paramSQLsysexchn[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SELL_DESC5
        {
            get { return paramSQLsysexchn[30].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[30].Value = value; }
        }
        public decimal SELL_RATE5
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[31].Value); }
            set { paramSQLsysexchn[31].Value = value; }
        }
        public DateTime SELL_DATE5
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[32].Value); }
            set { paramSQLsysexchn[32].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public decimal EDIT_STATUS
        {
            // Decimal-typed, and 0 after Clear like the other numeric slots.
            get { return Convert.ToDecimal(paramSQLsysexchn[33].Value); }
            set { paramSQLsysexchn[33].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[34].Value); }
            set { paramSQLsysexchn[34].Value = value; }
        }
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsysexchn[35].Value); }
            set { paramSQLsysexchn[35].Value = value; }
        }
        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[36].Value); }
            // Same floor as the buy and sell dates; the spare dates also start at _baseDate after
            // Clear.
            set { paramSQLsysexchn[36].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public DateTime SPARE_DATE_2
        {
            get { return Convert.ToDateTime(paramSQLsysexchn[37].Value); }
            set { paramSQLsysexchn[37].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SPARE_STR_1
        {
            get { return paramSQLsysexchn[38].Value.ToString().TrimEnd(); }
            set { paramSQLsysexchn[38].Value = value; }
        }
		/// <summary>
		/// Index numbers match slot numbers, so this[5] and BUY_DATE1 read the same value. The
		/// getter returns a boxed value of the same type the matching property returns.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch (index)
				{
					case 0:
						// Same conversion as the RECNUM property, so both views agree on type.
						return Convert.ToInt32(paramSQLsysexchn[0].Value);
					case 1:
						return paramSQLsysexchn[1].Value.ToString().TrimEnd();
					case 2:
						return paramSQLsysexchn[2].Value.ToString().TrimEnd();
					case 3:
						return paramSQLsysexchn[3].Value.ToString().TrimEnd();
					case 4:
						return Convert.ToDecimal(paramSQLsysexchn[4].Value);
					case 5:
						return Convert.ToDateTime(paramSQLsysexchn[5].Value);
					case 6:
						return paramSQLsysexchn[6].Value.ToString().TrimEnd();
					case 7:
						return Convert.ToDecimal(paramSQLsysexchn[7].Value);
					case 8:
						return Convert.ToDateTime(paramSQLsysexchn[8].Value);
					case 9:
						return paramSQLsysexchn[9].Value.ToString().TrimEnd();
					case 10:
						return Convert.ToDecimal(paramSQLsysexchn[10].Value);
					case 11:
						return Convert.ToDateTime(paramSQLsysexchn[11].Value);
					case 12:
						return paramSQLsysexchn[12].Value.ToString().TrimEnd();
					case 13:
						return Convert.ToDecimal(paramSQLsysexchn[13].Value);
					case 14:
						return Convert.ToDateTime(paramSQLsysexchn[14].Value);
					case 15:
						return paramSQLsysexchn[15].Value.ToString().TrimEnd();
					case 16:
						return Convert.ToDecimal(paramSQLsysexchn[16].Value);
					case 17:
						return Convert.ToDateTime(paramSQLsysexchn[17].Value);
					case 18:
						return paramSQLsysexchn[18].Value.ToString().TrimEnd();
					case 19:
						return Convert.ToDecimal(paramSQLsysexchn[19].Value);
					case 20:
						return Convert.ToDateTime(paramSQLsysexchn[20].Value);
					case 21:
						return paramSQLsysexchn[21].Value.ToString().TrimEnd();
					case 22:
						return Convert.ToDecimal(paramSQLsysexchn[22].Value);
					case 23:
						return Convert.ToDateTime(paramSQLsysexchn[23].Value);
					case 24:
						return paramSQLsysexchn[24].Value.ToString().TrimEnd();
					case 25:
						return Convert.ToDecimal(paramSQLsysexchn[25].Value);
					case 26:
						return Convert.ToDateTime(paramSQLsysexchn[26].Value);
					case 27:
						return paramSQLsysexchn[27].Value.ToString().TrimEnd();
					case 28:
						return Convert.ToDecimal(paramSQLsysexchn[28].Value);
					case 29:
						return Convert.ToDateTime(paramSQLsysexchn[29].Value);
					case 30:
						return paramSQLsysexchn[30].Value.ToString().TrimEnd();
					case 31:
						return Convert.ToDecimal(paramSQLsysexchn[31].Value);
					case 32:
						return Convert.ToDateTime(paramSQLsysexchn[32].Value);
					case 33:
						return Convert.ToDecimal(paramSQLsysexchn[33].Value);
					case 34:
						return Convert.ToDecimal(paramSQLsysexchn[34].Value);
					case 35:
						return Convert.ToDecimal(paramSQLsysexchn[35].Value);
					case 36:
						return Convert.ToDateTime(paramSQLsysexchn[36].Value);
					case 37:
						return Convert.ToDateTime(paramSQLsysexchn[37].Value);
					case 38:
						return paramSQLsysexchn[38].Value.ToString().TrimEnd();
					default:
						// Any index outside 0 to 38 returns an empty string instead of throwing.
						return string.Empty;
				}
			}
			// Values are stored as given, except dates, which go through the same floor as the
			// properties. An index outside 0 to 38 matches no case and changes nothing.
			set
			{
				switch (index)
				{
					case 0:
						// Slot 0 takes any object here; the getter converts it with
						// Convert.ToInt32 on read.
						paramSQLsysexchn[0].Value = value;
					break;
					case 1:
						paramSQLsysexchn[1].Value = value;
					break;
					case 2:
						paramSQLsysexchn[2].Value = value;
					break;
					case 3:
						paramSQLsysexchn[3].Value = value;
					break;
					case 4:
						paramSQLsysexchn[4].Value = value;
					break;
					case 5:
						// Convert.ToDateTime is used only for the comparison. When the value
						// passes, the original object is stored, so a date given as a string stays
						// a string in the slot. A null converts to DateTime.MinValue and is
						// replaced by 1753-01-01.
						paramSQLsysexchn[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 6:
						paramSQLsysexchn[6].Value = value;
					break;
					case 7:
						paramSQLsysexchn[7].Value = value;
					break;
					case 8:
						paramSQLsysexchn[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 9:
						paramSQLsysexchn[9].Value = value;
					break;
					case 10:
						paramSQLsysexchn[10].Value = value;
					break;
					case 11:
						paramSQLsysexchn[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 12:
						paramSQLsysexchn[12].Value = value;
					break;
					case 13:
						paramSQLsysexchn[13].Value = value;
					break;
					case 14:
						paramSQLsysexchn[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 15:
						paramSQLsysexchn[15].Value = value;
					break;
					case 16:
						paramSQLsysexchn[16].Value = value;
					break;
					case 17:
						paramSQLsysexchn[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 18:
						paramSQLsysexchn[18].Value = value;
					break;
					case 19:
						paramSQLsysexchn[19].Value = value;
					break;
					case 20:
						paramSQLsysexchn[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 21:
						paramSQLsysexchn[21].Value = value;
					break;
					case 22:
						paramSQLsysexchn[22].Value = value;
					break;
					case 23:
						paramSQLsysexchn[23].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 24:
						paramSQLsysexchn[24].Value = value;
					break;
					case 25:
						paramSQLsysexchn[25].Value = value;
					break;
					case 26:
						paramSQLsysexchn[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 27:
						paramSQLsysexchn[27].Value = value;
					break;
					case 28:
						paramSQLsysexchn[28].Value = value;
					break;
					case 29:
						paramSQLsysexchn[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 30:
						paramSQLsysexchn[30].Value = value;
					break;
					case 31:
						paramSQLsysexchn[31].Value = value;
					break;
					case 32:
						paramSQLsysexchn[32].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 33:
						paramSQLsysexchn[33].Value = value;
					break;
					case 34:
						paramSQLsysexchn[34].Value = value;
					break;
					case 35:
						paramSQLsysexchn[35].Value = value;
					break;
					case 36:
						paramSQLsysexchn[36].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 37:
						paramSQLsysexchn[37].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
					break;
					case 38:
						// Last slot. Text is stored untrimmed and is trimmed only when read.
						paramSQLsysexchn[38].Value = value;
					break;
				}
			}
		}
    }
}
