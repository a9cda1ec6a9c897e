/*
 * Keeps one row of the sawebdsc table as nine SqlParameter objects and hands all database work to
 * a shared SqlInterface, using the table number that Open obtains. The typed properties and the
 * integer indexer read and write those parameter values directly. The same array is both the
 * current-record buffer and the parameter list passed by ref to SqlGetRecord, SqlPutRecord,
 * SqlDeleteRecord, SqlReread and the Utilities helpers. _found and _status record whether the last
 * Find, Save or Reread succeeded, and Reread only reaches the database while _status is set. Calls
 * made before Open pass a table number of zero.
 */
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Sawebdsc : AbstractTable
    {
        /// <summary>
        /// Clear writes this straight into SPARE_DATE, bypassing the setter, so a cleared buffer
        /// holds 1900-01-01 even though that is below the 1753 floor the setters enforce.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Slot order is fixed: 0 RECNUM through 8 SPARE_STR. The properties, the indexer, Clear
        /// and the SqlInterface and Utilities calls all depend on these positions, so reordering or
        /// resizing must be done everywhere at once.
        /// </summary>
        internal SqlParameter[] paramSQLsawebdsc = new SqlParameter[9];
        internal bool _fileIsOpen;
        internal bool _found;
        internal string _fileName = "sawebdsc";
        internal bool _status;
        /// <summary>
        /// Empty here, so Contains and Ordinal are told the table has 9 + 0 = 9 columns.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Floor applied by the SPARE_DATE setter and indexer slot 7, matching the earliest value
        /// SQL Server's datetime type accepts; assigning 1700-06-01 stores 1753-01-01 instead.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find; FileStat reports it,
        /// and a failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;

        internal Utilities Utilities = new Utilities();
        internal SqlInterface SqlInterface;

        /// <summary>
        /// The interface is stored, not copied, so every table built from the same SqlInterface
        /// shares it. Clear runs last so that no Value is null, because the string getters call
        /// ToString on Value and would throw on null.
        /// </summary>
        public Sawebdsc(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;

            paramSQLsawebdsc[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsawebdsc[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsawebdsc[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsawebdsc[3] = new SqlParameter("@CATEGORY", SqlDbType.VarChar, 20);
            paramSQLsawebdsc[4] = new SqlParameter("@DESCRIPTION", SqlDbType.Text);
            paramSQLsawebdsc[5] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsawebdsc[6] = new SqlParameter("@SPARE_NUM", SqlDbType.Decimal);
            paramSQLsawebdsc[7] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLsawebdsc[8] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();

        }


        public int RECNUM
        {
            // Convert.ToInt32 accepts any convertible value that was assigned, such as a numeric
            // string placed through the indexer.
            get { return System.Convert.ToInt32(paramSQLsawebdsc[0].Value); }
            set { paramSQLsawebdsc[0].Value = value; }
        }
        
        public string WAREHOUSE
        {
            // TrimEnd strips trailing padding on read only; the setter stores its input unchanged,
            // so "W1  " is written as given but read back as "W1". Assigning null leaves Value
            // null, and this getter then throws.
            get { return paramSQLsawebdsc[1].Value.ToString().TrimEnd(); }
            set { paramSQLsawebdsc[1].Value = value; }
        }
        
        public string STOCK_CODE
        {
            get { return paramSQLsawebdsc[2].Value.ToString().TrimEnd(); }
            set { paramSQLsawebdsc[2].Value = value; }
        }
        
        public string CATEGORY
        {
            get { return paramSQLsawebdsc[3].Value.ToString().TrimEnd(); }
            set { paramSQLsawebdsc[3].Value = value; }
        }
        
        public string DESCRIPTION
        {
            get { return paramSQLsawebdsc[4].Value.ToString().TrimEnd(); }
            set { paramSQLsawebdsc[4].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLsawebdsc[5].Value); }
            set { paramSQLsawebdsc[5].Value = value; }
        }

        public decimal SPARE_NUM
        {
            get { return System.Convert.ToDecimal(paramSQLsawebdsc[6].Value); }
            set { paramSQLsawebdsc[6].Value = value; }
        }

        public System.DateTime SPARE_DATE
        {
            get { return System.Convert.ToDateTime(paramSQLsawebdsc[7].Value); }
            // Only dates strictly after 1753-01-01 are kept; anything earlier, or exactly equal,
            // is stored as _sqlMinDate.
            set{ paramSQLsawebdsc[7].Value = ((System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate));}
        }

        public string SPARE_STR
        {
            get { return paramSQLsawebdsc[8].Value.ToString().TrimEnd(); }
            set { paramSQLsawebdsc[8].Value = value; }
        }

        /// <summary>
        /// Positions match the parameter array, and the getter applies the same conversions and
        /// trimming as the named properties. An index outside 0-8 reads as an empty string and is
        /// silently ignored on write.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return System.Convert.ToInt32(paramSQLsawebdsc[0].Value);
                    case 1:
                        return paramSQLsawebdsc[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsawebdsc[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsawebdsc[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsawebdsc[4].Value.ToString().TrimEnd();
                    case 5:
                        return System.Convert.ToDecimal(paramSQLsawebdsc[5].Value);
                    case 6:
                        return System.Convert.ToDecimal(paramSQLsawebdsc[6].Value);
                    case 7:
                        return System.Convert.ToDateTime(paramSQLsawebdsc[7].Value);
                    case 8:
                        return paramSQLsawebdsc[8].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsawebdsc[0].Value = value;
                        break;
                    case 1:
                        paramSQLsawebdsc[1].Value = value;
                        break;
                    case 2:
                        paramSQLsawebdsc[2].Value = value;
                        break;
                    case 3:
                        paramSQLsawebdsc[3].Value = value;
                        break;
                    case 4:
                        paramSQLsawebdsc[4].Value = value;
                        break;
                    case 5:
                        paramSQLsawebdsc[5].Value = value;
                        break;
                    case 6:
                        paramSQLsawebdsc[6].Value = value;
                        break;
                    case 7:
                        // Convert.ToDateTime runs before the comparison, so a value that cannot
                        // convert to a date throws here instead of being stored.
                        paramSQLsawebdsc[7].Value = ((System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate));
                        break;
                    case 8:
                        paramSQLsawebdsc[8].Value = value;
                        break;
                }
            }
        }
        #region Methods
        /// <summary>
        /// Resets the buffer to empty strings, zeros and _baseDate and clears both flags; it does
        /// not touch the database, _openStatus or _tableNumber.
        /// </summary>
        public override void Clear()
        {
            paramSQLsawebdsc[0].Value = 0;
            paramSQLsawebdsc[1].Value = string.Empty;
            paramSQLsawebdsc[2].Value = string.Empty;
            paramSQLsawebdsc[3].Value = string.Empty;
            paramSQLsawebdsc[4].Value = string.Empty;
            paramSQLsawebdsc[5].Value = 0;
            paramSQLsawebdsc[6].Value = 0;
            paramSQLsawebdsc[7].Value = _baseDate;
            paramSQLsawebdsc[8].Value = string.Empty;
            _status = false;
            _found = false;

        }

        /// <summary>
        /// Resets only the flags and _openStatus; the buffer values and _tableNumber stay as they
        /// were, and SqlInterface is not called.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The whole buffer goes to SqlDeleteRecord, so whatever row identification it uses comes
        /// from the current values. Afterward the flags are cleared but the buffer still holds the
        /// deleted row's data.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsawebdsc, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter overload creates throwaway locals for the outputs the caller did not ask
        /// for and forwards to the seven-argument version, so all results come from one place.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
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
        /// Flags, FileVersion and CompressionTable are always the fixed values 0, 1 and empty. The
        /// four size figures come from SqlGetTableStats for the table number set by Open.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached fields only; it makes no database call, and _fileName is always sawebdsc.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index pass through unchanged to SqlGetRecord, which also receives
        /// the buffer by ref. _status mirrors the result, so a later Reread works only after a
        /// successful Find.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsawebdsc, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            { _openStatus = 3;}

            FOUND = _found;
        }

        /// <summary>
        /// Resolves the table name to the number all later calls use. _found is left as it was, but
        /// _status is cleared, so Reread does nothing until a Find or Save succeeds.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sawebdsc");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// No related tables are handled; calling it has no effect.
        /// </summary>
        public override void Relate() { }

        /// <summary>
        /// When _status is false no call is made, and _status simply takes the existing _found
        /// value.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            { _found = SqlInterface.SqlReread(ref paramSQLsawebdsc, _tableNumber); }

            _status = _found;
        }

        /// <summary>
        /// The result of SqlPutRecord sets both flags, so a failed save also disables Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsawebdsc, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Takes no table number, so whatever SqlUnlock releases is not limited to this table.
        /// </summary>
        public override void Unlock() { SqlInterface.SqlUnlock(); }

        /// <summary>
        /// Whatever SqlTruncateTable returns, both flags end false, _openStatus returns to 1 as
        /// after Open, and Clear empties the buffer.
        /// </summary>
        public override void ZeroFile()
        { 
            _found =  SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        #endregion
        #region Utilities

        public void AddCurrentRowToTable(ref DataTable dt) { Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsawebdsc); }
        /// <summary>
        /// Column names are looked up in the shared NexusFieldNames under this table number,
        /// limited to the parameter count plus overlap count.
        /// </summary>
        public bool Contains(string ColumnName) { return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsawebdsc.Length + overlapFieldNumbers.Length); }
        public DataTable CreateDataTable() { return Utilities.CreateDataTable(_fileName, ref paramSQLsawebdsc); }
        /// <summary>
        /// True only after the most recent Find, Reread or Save succeeded; Clear, Close, Delete and
        /// ZeroFile reset it.
        /// </summary>
        public bool Found() { return _found; }
        /// <summary>
        /// MaxLength, Precision and Scale read the size settings of the SqlParameter objects built
        /// in the constructor, not live database metadata.
        /// </summary>
        public int MaxLength(string ColumnName) { return Utilities.MaxLength(ColumnName, ref paramSQLsawebdsc); }
        public int Ordinal(string ColumnName) { return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsawebdsc.Length + overlapFieldNumbers.Length); }
        public int Precision(string ColumnName) { return Utilities.Precision(ColumnName, ref paramSQLsawebdsc); }
        public int Scale(string ColumnName) { return Utilities.Scale(ColumnName, ref paramSQLsawebdsc); }
        public int TableNumber() { return _tableNumber; }
        #endregion
    }
}
