/*
 * Keeps one row of the nexuspay table in memory as a fixed array of sixteen SqlParameter objects,
 * and the whole array is handed to SqlInterface to fetch, store, reread or delete that row. Open
 * stores the table number that every later SqlInterface call passes; until then it is 0. Find,
 * Save, Reread and Delete update the _found and _status flags, and Clear puts every column back to
 * its default. Typed properties and an integer indexer read and write the same array slots,
 * trimming trailing spaces from strings and raising early dates to a SQL floor. Utilities helpers
 * build DataTables and answer column questions from the same array.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Row buffer for the nexuspay table; the parameter array is both the current record and the
    /// argument list for every SQL call.
    /// </summary>
    public class Nexuspay : AbstractTable
    {
        /// <summary>
        /// Shared interface that is taken from the caller in the constructor and used for all table
        /// access and for the field-name list.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Set by Open and cleared by Close; only this class changes it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread; Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True only while the buffer holds a row the last call read or wrote; Reread skips the
        /// database when it is false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable and passed on every later call; it stays 0 until Open
        /// runs.
        /// </summary>
        internal int _tableNumber;

        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, 3 after a Find that succeeds; FileStat reports
        /// it.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Slot order is the column order: the constructor, Clear, the properties and the indexer
        /// all use the same index per column, so reordering one means reordering all.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLnexuspay = new System.Data.SqlClient.SqlParameter[16];
        /// <summary>
        /// Default value Clear stores in the four date columns.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for date setters: any date not later than this is stored as this value, so setting
        /// DateTime.MinValue (0001-01-01) stores 1753-01-01.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "nexuspay";
        /// <summary>
        /// Empty, so Contains and Ordinal get a column count of 16 + 0 = 16.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Only keeps the reference; the ref does not change the caller's variable. Each parameter
        /// gets its SQL name, type and, for strings, a maximum length that MaxLength can read
        /// later.
        /// </summary>
        public Nexuspay(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLnexuspay[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLnexuspay[1] = new System.Data.SqlClient.SqlParameter("@DEBTOR_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLnexuspay[2] = new System.Data.SqlClient.SqlParameter("@TOKEN_CUSTOMER_ID", System.Data.SqlDbType.VarChar, 16);
            paramSQLnexuspay[3] = new System.Data.SqlClient.SqlParameter("@AUTH_LIMIT", System.Data.SqlDbType.Decimal);
            paramSQLnexuspay[4] = new System.Data.SqlClient.SqlParameter("@CREATED_AT", System.Data.SqlDbType.DateTime);
            paramSQLnexuspay[5] = new System.Data.SqlClient.SqlParameter("@UPDATED_AT", System.Data.SqlDbType.DateTime);
            paramSQLnexuspay[6] = new System.Data.SqlClient.SqlParameter("@LAST_READ_AT", System.Data.SqlDbType.DateTime);
            paramSQLnexuspay[7] = new System.Data.SqlClient.SqlParameter("@FIRST_NAME", System.Data.SqlDbType.VarChar, 30);
            paramSQLnexuspay[8] = new System.Data.SqlClient.SqlParameter("@LAST_NAME", System.Data.SqlDbType.VarChar, 30);
            paramSQLnexuspay[9] = new System.Data.SqlClient.SqlParameter("@CARD_CODE", System.Data.SqlDbType.VarChar, 5);
            paramSQLnexuspay[10] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLnexuspay[11] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            paramSQLnexuspay[12] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLnexuspay[13] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLnexuspay[14] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLnexuspay[15] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            // Gives every slot a non-null Value; the string getters call ToString on Value and
            // would throw on null.
            Clear();
        }
        /// <summary>
        /// Resets the buffer to empty strings, zeros and _baseDate and clears both flags; it leaves
        /// _openStatus, _fileIsOpen and _tableNumber alone.
        /// </summary>
        public override void Clear()
        {
            paramSQLnexuspay[0].Value = 0;
            paramSQLnexuspay[1].Value = string.Empty;
            paramSQLnexuspay[2].Value = string.Empty;
            paramSQLnexuspay[3].Value = 0;
            paramSQLnexuspay[4].Value = _baseDate;
            paramSQLnexuspay[5].Value = _baseDate;
            paramSQLnexuspay[6].Value = _baseDate;
            paramSQLnexuspay[7].Value = string.Empty;
            paramSQLnexuspay[8].Value = string.Empty;
            paramSQLnexuspay[9].Value = string.Empty;
            paramSQLnexuspay[10].Value = 0;
            paramSQLnexuspay[11].Value = string.Empty;
            paramSQLnexuspay[12].Value = 0;
            paramSQLnexuspay[13].Value = 0;
            paramSQLnexuspay[14].Value = 0;
            paramSQLnexuspay[15].Value = _baseDate;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Resets the local flags only; no SqlInterface call is made, and _tableNumber keeps its
        /// value.
        /// </summary>
        public override void Close()
        {            
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Passes the whole buffer to SqlDeleteRecord; the flags are cleared whatever that call
        /// does, and the column values stay in the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLnexuspay, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// This overload and the next five fill the outputs the caller omitted with throwaway
        /// locals and forward to the seven-argument version.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int Flags = 0;
            int FileVersion = 0;
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int Flags = 0;
            int FileVersion = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int Flags = 0;
            int FileVersion = 0;
            int RowLength = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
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
        /// Flags and FileVersion are fixed at 0 and 1 and CompressionTable is empty; only the row
        /// and column figures come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Forwards with a throwaway third argument, so the caller gets only the name and open
        /// status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int Flags = 0;
            FileStat(ref Filename, ref OpenStatus, ref Flags);
        }
        /// <summary>
        /// Reports cached state only; nothing is read from the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// The comparison and index numbers go to SqlGetRecord unchanged, and it fills the buffer.
        /// A failed search leaves _openStatus as it was, while a hit sets it to 3.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLnexuspay, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// Must run before any call that uses _tableNumber; it also sets _status false, so a Reread
        /// before the first Find does nothing.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("nexuspay");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate()
        {
        }
        /// <summary>
        /// Asks the database again only when the last call left a valid row. Otherwise _status just
        /// takes the current _found, and the buffer is unchanged.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLnexuspay, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// The success flag from SqlPutRecord becomes both _found and _status, so a failed save
        /// also makes the next Reread skip the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLnexuspay, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// No table number is passed, so which locks are released is decided inside SqlInterface.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the table through SqlTruncateTable, then forces both flags false whatever it
        /// returned, sets _openStatus back to 1 and clears the buffer.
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
        /// Appends the buffer's current values as one row of dt.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLnexuspay);
        }
        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, checking 16
        /// columns.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLnexuspay.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// Builds an empty DataTable named "nexuspay" whose columns come from the parameter array.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLnexuspay);
        }
        /// <summary>
        /// Reports the flag from the last Find, Save, Reread, Delete, Clear, Close or ZeroFile
        /// without touching the database.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// Reads the length from the matching parameter, such as 30 for FIRST_NAME.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLnexuspay);
        }
        /// <summary>
        /// Same lookup as Contains, but returns the column's position.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLnexuspay.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// Precision and Scale come from the parameter metadata; the decimal parameters here are
        /// built without either being set.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLnexuspay);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLnexuspay);
        }
        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// Slot 0; the getter converts whatever Value holds to Int32.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLnexuspay[0].Value);
            }
            set
            {
                paramSQLnexuspay[0].Value = value;
            }
        }
        /// <summary>
        /// The string getters drop trailing spaces, so a stored "AB   " reads as "AB"; the setters
        /// store the value as given.
        /// </summary>
        public string DEBTOR_CODE
        {
            get
            {
                return paramSQLnexuspay[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLnexuspay[1].Value = value;
            }
        }
        public string TOKEN_CUSTOMER_ID
        {
            get
            {
                return paramSQLnexuspay[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLnexuspay[2].Value = value;
            }
        }
        /// <summary>
        /// Slot 3; the getter converts the stored object to decimal.
        /// </summary>
        public decimal AUTH_LIMIT
        {
            get
            {
                return Convert.ToDecimal(paramSQLnexuspay[3].Value);
            }
            set
            {
                paramSQLnexuspay[3].Value = value;
            }
        }
        /// <summary>
        /// Every date setter applies the floor: 1700-06-01 is stored as 1753-01-01, while
        /// 2020-05-01 is stored unchanged.
        /// </summary>
        public DateTime CREATED_AT
        {
            get
            {
                return Convert.ToDateTime(paramSQLnexuspay[4].Value);
            }
            set
            {
                paramSQLnexuspay[4].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }
        /// <summary>
        /// Slot 5, with the same date floor as CREATED_AT.
        /// </summary>
        public DateTime UPDATED_AT
        {
            get
            {
                return Convert.ToDateTime(paramSQLnexuspay[5].Value);
            }
            set
            {
                paramSQLnexuspay[5].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }
        /// <summary>
        /// Slot 6, with the same date floor.
        /// </summary>
        public DateTime LAST_READ_AT
        {
            get
            {
                return Convert.ToDateTime(paramSQLnexuspay[6].Value);
            }
            set
            {
                paramSQLnexuspay[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }
        /// <summary>
        /// Slot 7, limited to 30 characters by the parameter definition.
        /// </summary>
        public string FIRST_NAME
        {
            get
            {
                return paramSQLnexuspay[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLnexuspay[7].Value = value;
            }
        }
        /// <summary>
        /// Slot 8, also limited to 30 characters.
        /// </summary>
        public string LAST_NAME
        {
            get
            {
                return paramSQLnexuspay[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLnexuspay[8].Value = value;
            }
        }
        /// <summary>
        /// Slot 9; the parameter allows 5 characters.
        /// </summary>
        public string CARD_CODE
        {
            get
            {
                return paramSQLnexuspay[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLnexuspay[9].Value = value;
            }
        }
        /// <summary>
        /// Slot 10, stored and read as a decimal.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLnexuspay[10].Value);
            }
            set
            {
                paramSQLnexuspay[10].Value = value;
            }
        }
        /// <summary>
        /// Slot 11, up to 100 characters.
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLnexuspay[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLnexuspay[11].Value = value;
            }
        }
        /// <summary>
        /// Slots 12 to 14 are three decimal columns that work alike.
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLnexuspay[12].Value);
            }
            set
            {
                paramSQLnexuspay[12].Value = value;
            }
        }
        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLnexuspay[13].Value);
            }
            set
            {
                paramSQLnexuspay[13].Value = value;
            }
        }
        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLnexuspay[14].Value);
            }
            set
            {
                paramSQLnexuspay[14].Value = value;
            }
        }
        /// <summary>
        /// Slot 15, the fourth date column, with the same floor as the others.
        /// </summary>
        public DateTime SPARE_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLnexuspay[15].Value);
            }
            set
            {
                paramSQLnexuspay[15].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }
        /// <summary>
        /// Lets code address columns by the position used in the parameter array; each case applies
        /// the same conversion or floor as the matching property.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLnexuspay[0].Value);
                    case 1: return paramSQLnexuspay[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLnexuspay[2].Value.ToString().TrimEnd();
                    case 3: return Convert.ToDecimal(paramSQLnexuspay[3].Value);
                    case 4: return Convert.ToDateTime(paramSQLnexuspay[4].Value);
                    case 5: return Convert.ToDateTime(paramSQLnexuspay[5].Value);
                    case 6: return Convert.ToDateTime(paramSQLnexuspay[6].Value);
                    case 7: return paramSQLnexuspay[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLnexuspay[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLnexuspay[9].Value.ToString().TrimEnd();
                    case 10: return Convert.ToDecimal(paramSQLnexuspay[10].Value);
                    case 11: return paramSQLnexuspay[11].Value.ToString().TrimEnd();
                    case 12: return Convert.ToDecimal(paramSQLnexuspay[12].Value);
                    case 13: return Convert.ToDecimal(paramSQLnexuspay[13].Value);
                    case 14: return Convert.ToDecimal(paramSQLnexuspay[14].Value);
                    case 15: return Convert.ToDateTime(paramSQLnexuspay[15].Value);
                    // An index outside 0 to 15 reads as an empty string instead of throwing.
                    default: return string.Empty;
                }
            }
            // The setter stores value as passed, with no type conversion, and an index outside 0
            // to 15 is ignored.
            set
            {
                switch (index)
                {
                    case 0: paramSQLnexuspay[0].Value = value; break;
                    case 1: paramSQLnexuspay[1].Value = value; break;
                    case 2: paramSQLnexuspay[2].Value = value; break;
                    case 3: paramSQLnexuspay[3].Value = value; break;
                    // Convert.ToDateTime is used only for the comparison; the object passed in is
                    // what gets stored, unless it is at or below the floor.
                    case 4: paramSQLnexuspay[4].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                    case 5: paramSQLnexuspay[5].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                    case 6: paramSQLnexuspay[6].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                    case 7: paramSQLnexuspay[7].Value = value; break;
                    case 8: paramSQLnexuspay[8].Value = value; break;
                    case 9: paramSQLnexuspay[9].Value = value; break;
                    case 10: paramSQLnexuspay[10].Value = value; break;
                    case 11: paramSQLnexuspay[11].Value = value; break;
                    case 12: paramSQLnexuspay[12].Value = value; break;
                    case 13: paramSQLnexuspay[13].Value = value; break;
                    case 14: paramSQLnexuspay[14].Value = value; break;
                    case 15: paramSQLnexuspay[15].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                }
            }
        }
    }
}
