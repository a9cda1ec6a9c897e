/*
 * Sysdrill holds one row of the "sysdrill" SQL table as an array of 21 SqlParameter objects, which
 * serve both as the current-record buffer and as the parameter set handed to SqlInterface for
 * reads, writes, deletes and rereads. Typed properties and an integer indexer read and write those
 * parameter values, trimming trailing spaces from strings on read and raising dates below the SQL
 * floor on write. Open stores the table number that every later SqlInterface call passes, and it
 * stays 0 until then. Find, Save and Reread keep _found and _status in step, and Reread only
 * fetches when the last operation succeeded. The short methods at the end hand column metadata and
 * DataTable work to Utilities.
 */
namespace Brarara
{
    using System;
    using System.Data.SqlClient;
    using System.Data;
    using System.Linq;

    public class Sysdrill : AbstractTable
    {
        /// <summary>
        /// Shared database interface received by reference in the constructor; every database
        /// operation in this class goes through it, always together with _tableNumber.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer; slot order here is the column order used by the indexer, Clear and the
        /// constructor, so a new column must be added at the same index in all of them. Contains
        /// and Ordinal pass Length (21) plus overlapFieldNumbers.Length (0), giving a column count
        /// of 21.
        /// </summary>
        internal SqlParameter[] paramSQLsysdrill = new SqlParameter[21];
        /// <summary>
        /// Default that Clear writes into both date slots (2 and 19); it is later than _sqlMinDate,
        /// so it would also pass the setter floor unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for date setters, matching the earliest value SQL Server's datetime type accepts;
        /// a setter given DateTime.MinValue stores this value instead.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysdrill";
        /// <summary>
        /// Empty, so it adds nothing to the column count that Contains and Ordinal pass on.
        /// </summary>
        internal int[] overlapFieldNumbers = { };
        internal bool _fileIsOpen;
        internal bool _found;
        /// <summary>
        /// True only after a Find, Save or Reread that reported success; Reread uses it to decide
        /// whether to fetch at all.
        /// </summary>
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a successful Find; FileStat reports
        /// it.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Builds each parameter with its name, SQL type and, for VarChar, its size, then calls
        /// Clear so that no Value is still null. Without that call, the string getters would throw
        /// on their first use, because they call Value.ToString().
        /// </summary>
        public Sysdrill(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsysdrill[ 0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysdrill[ 1] = new SqlParameter("@SOURCE", SqlDbType.VarChar, 2);
            paramSQLsysdrill[ 2] = new SqlParameter("@GL_DATE", SqlDbType.DateTime);
            paramSQLsysdrill[ 3] = new SqlParameter("@GL_TRAN_NO", SqlDbType.VarChar, 10);
            paramSQLsysdrill[ 4] = new SqlParameter("@PARENT_REF_1", SqlDbType.VarChar, 10);
            paramSQLsysdrill[ 5] = new SqlParameter("@PARENT_REF_2", SqlDbType.VarChar, 20);
            paramSQLsysdrill[ 6] = new SqlParameter("@PARENT_TRAN_TYP", SqlDbType.VarChar, 2);
            paramSQLsysdrill[ 7] = new SqlParameter("@PARENT_LINE_NO", SqlDbType.Decimal);
            paramSQLsysdrill[ 8] = new SqlParameter("@DISS_BRANCH", SqlDbType.VarChar, 5);
            paramSQLsysdrill[ 9] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
            paramSQLsysdrill[ 10] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLsysdrill[ 11] = new SqlParameter("@ACCOUNT", SqlDbType.VarChar, 15);
            paramSQLsysdrill[ 12] = new SqlParameter("@CONTRA_BRANCH", SqlDbType.VarChar, 5);
            paramSQLsysdrill[ 13] = new SqlParameter("@CONTRA_ACCOUNT", SqlDbType.VarChar, 15);
            paramSQLsysdrill[ 14] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
            paramSQLsysdrill[ 15] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
            paramSQLsysdrill[ 16] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
            paramSQLsysdrill[ 17] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsysdrill[ 18] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsysdrill[ 19] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsysdrill[ 20] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 50);
            Clear();
        }
        public int RECNUM
        {
            // Convert.ToInt32 accepts whatever object the indexer stored, so a value set as the
            // string "42" reads back as 42; after Clear it reads 0.
            get { return Convert.ToInt32(paramSQLsysdrill[0].Value); }
            set { paramSQLsysdrill[0].Value = value; }
        }
        public string SOURCE
        {
            // TrimEnd removes only trailing whitespace, so a value read back as "AB  " is returned
            // as "AB", while leading spaces are kept; the setter stores the string as given.
            get { return paramSQLsysdrill[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[1].Value = value; }
        }
        public DateTime GL_DATE
        {
            get { return Convert.ToDateTime(paramSQLsysdrill[2].Value); }
            // Example: setting 1700-06-01 stores 1753-01-01. Setting exactly 1753-01-01 fails the
            // strict > test but stores the same value, and any later date is stored unchanged.
            set { paramSQLsysdrill[2].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }
        public string GL_TRAN_NO
        {
            get { return paramSQLsysdrill[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[3].Value = value; }
        }
        public string PARENT_REF_1
        {
            get { return paramSQLsysdrill[4].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[4].Value = value; }
        }
        public string PARENT_REF_2
        {
            get { return paramSQLsysdrill[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[5].Value = value; }
        }
        public string PARENT_TRAN_TYP
        {
            get { return paramSQLsysdrill[6].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[6].Value = value; }
        }
        public decimal PARENT_LINE_NO
        {
            get { return Convert.ToDecimal(paramSQLsysdrill[7].Value); }
            set { paramSQLsysdrill[7].Value = value; }
        }
        public string DISS_BRANCH
        {
            get { return paramSQLsysdrill[8].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[8].Value = value; }
        }
        public string DISSECTION
        {
            get { return paramSQLsysdrill[9].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[9].Value = value; }
        }
        public string BRANCH
        {
            get { return paramSQLsysdrill[10].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[10].Value = value; }
        }
        public string ACCOUNT
        {
            get { return paramSQLsysdrill[11].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[11].Value = value; }
        }
        public string CONTRA_BRANCH
        {
            get { return paramSQLsysdrill[12].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[12].Value = value; }
        }
        public string CONTRA_ACCOUNT
        {
            get { return paramSQLsysdrill[13].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[13].Value = value; }
        }
        public decimal PERIOD_RAISED
        {
            get { return Convert.ToDecimal(paramSQLsysdrill[14].Value); }
            set { paramSQLsysdrill[14].Value = value; }
        }
        public decimal YEAR_RAISED
        {
            get { return Convert.ToDecimal(paramSQLsysdrill[15].Value); }
            set { paramSQLsysdrill[15].Value = value; }
        }
        public decimal AMOUNT
        {
            get { return Convert.ToDecimal(paramSQLsysdrill[16].Value); }
            set { paramSQLsysdrill[16].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysdrill[17].Value); }
            set { paramSQLsysdrill[17].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysdrill[18].Value); }
            set { paramSQLsysdrill[18].Value = value; }
        }
        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLsysdrill[19].Value); }
            // Same floor as GL_DATE: any value not after 1753-01-01 is stored as 1753-01-01.
            set { paramSQLsysdrill[19].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }
        public string SPARE_STR
        {
            get { return paramSQLsysdrill[20].Value.ToString().TrimEnd(); }
            set { paramSQLsysdrill[20].Value = value; }
        }
        /// <summary>
        /// Puts every slot back to its typed default: 0 for numbers, an empty string for text and
        /// _baseDate for dates. It also clears _found and _status, so a following Reread makes no
        /// database call.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysdrill[ 0].Value = 0;
            paramSQLsysdrill[ 1].Value = string.Empty;
            paramSQLsysdrill[ 2].Value = _baseDate;
            paramSQLsysdrill[ 3].Value = string.Empty;
            paramSQLsysdrill[ 4].Value = string.Empty;
            paramSQLsysdrill[ 5].Value = string.Empty;
            paramSQLsysdrill[ 6].Value = string.Empty;
            paramSQLsysdrill[ 7].Value = 0;
            paramSQLsysdrill[ 8].Value = string.Empty;
            paramSQLsysdrill[ 9].Value = string.Empty;
            paramSQLsysdrill[ 10].Value = string.Empty;
            paramSQLsysdrill[ 11].Value = string.Empty;
            paramSQLsysdrill[ 12].Value = string.Empty;
            paramSQLsysdrill[ 13].Value = string.Empty;
            paramSQLsysdrill[ 14].Value = 0;
            paramSQLsysdrill[ 15].Value = 0;
            paramSQLsysdrill[ 16].Value = 0;
            paramSQLsysdrill[ 17].Value = 0;
            paramSQLsysdrill[ 18].Value = 0;
            paramSQLsysdrill[ 19].Value = _baseDate;
            paramSQLsysdrill[ 20].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Positional access to the same 21 slots as the named properties, with the same
        /// conversions on read. An index outside 0 to 20 reads as string.Empty and is ignored on
        /// write.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsysdrill[ 0].Value) ;
                    case 1:
                        return paramSQLsysdrill[1].Value.ToString().TrimEnd();
                    case 2:
                        return Convert.ToDateTime(paramSQLsysdrill[ 2].Value);
                    case 3:
                        return paramSQLsysdrill[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsysdrill[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsysdrill[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLsysdrill[6].Value.ToString().TrimEnd();
                    case 7:
                        return Convert.ToDecimal(paramSQLsysdrill[ 7].Value);
                    case 8:
                        return paramSQLsysdrill[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsysdrill[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLsysdrill[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLsysdrill[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLsysdrill[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLsysdrill[13].Value.ToString().TrimEnd();
                    case 14:
                        return Convert.ToDecimal(paramSQLsysdrill[ 14].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLsysdrill[ 15].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsysdrill[ 16].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsysdrill[ 17].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLsysdrill[ 18].Value);
                    case 19:
                        return Convert.ToDateTime(paramSQLsysdrill[ 19].Value);
                    case 20:
                        return paramSQLsysdrill[20].Value.ToString().TrimEnd();
                }
                // Reached only for an index that no case matches, for example -1 or 21, so callers
                // get an empty string rather than an exception.
                return string.Empty;
            }
            set
            {
                // Except for the two date slots, the setter stores the object without conversion,
                // so a string stored in slot 7 stays a string until the decimal getter converts it
                // with Convert.ToDecimal.
                switch (index)
                {
                    case 0:
                        paramSQLsysdrill[ 0].Value = value;
                        break;
                    case 1:
                        paramSQLsysdrill[1].Value = value;
                        break;
                    case 2:
                        // Convert.ToDateTime is used only for the comparison; when the date is
                        // after the floor, the original object is stored, not the converted value.
                        paramSQLsysdrill[ 2].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 3:
                        paramSQLsysdrill[3].Value = value;
                        break;
                    case 4:
                        paramSQLsysdrill[4].Value = value;
                        break;
                    case 5:
                        paramSQLsysdrill[5].Value = value;
                        break;
                    case 6:
                        paramSQLsysdrill[6].Value = value;
                        break;
                    case 7:
                        paramSQLsysdrill[7].Value = value;
                        break;
                    case 8:
                        paramSQLsysdrill[8].Value = value;
                        break;
                    case 9:
                        paramSQLsysdrill[9].Value = value;
                        break;
                    case 10:
                        paramSQLsysdrill[10].Value = value;
                        break;
                    case 11:
                        paramSQLsysdrill[11].Value = value;
                        break;
                    case 12:
                        paramSQLsysdrill[12].Value = value;
                        break;
                    case 13:
                        paramSQLsysdrill[13].Value = value;
                        break;
                    case 14:
                        paramSQLsysdrill[14].Value = value;
                        break;
                    case 15:
                        paramSQLsysdrill[15].Value = value;
                        break;
                    case 16:
                        paramSQLsysdrill[16].Value = value;
                        break;
                    case 17:
                        paramSQLsysdrill[17].Value = value;
                        break;
                    case 18:
                        paramSQLsysdrill[18].Value = value;
                        break;
                    case 19:
                        paramSQLsysdrill[19].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 20:
                        paramSQLsysdrill[20].Value = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Resets the cached flags only and makes no SqlInterface call; _tableNumber and the buffer
        /// values are kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer, with the table number, to SqlDeleteRecord. Afterwards the
        /// buffer still holds the deleted row's values, but both flags are false.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysdrill, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills locals for the values it does not return and
        /// forwards to the seven-argument form, so a caller gets back only the first values it
        /// asked for.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0; int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0; string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty. The row
        /// counts, column count and row length come from SqlGetTableStats for this table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
        SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Supplies a throwaway FileMode and forwards to the three-argument form.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

    /// <summary>
    /// Reports cached state only: the fixed name "sysdrill", the last _openStatus and _fileMode,
    /// which this class never assigns.
    /// </summary>
    public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }

    /// <summary>
    /// relativeOperator and index go unchanged to SqlGetRecord, which fills the buffer through the
    /// ref parameter array. On a miss, _openStatus keeps its previous value; on a hit it becomes 3.
    /// FOUND mirrors _found for the caller.
    /// </summary>
    public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
        _found = SqlInterface.SqlGetRecord(ref paramSQLsysdrill, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found) { _openStatus = 3; }
        FOUND = _found;
    }

    public override void Open()
    {
        // Uses the literal table name, which equals _fileName; the returned number is kept for
        // every later call on this table.
        _tableNumber = SqlInterface.SqlOpenTable("sysdrill");
        _fileIsOpen = true;
        _status = false;
        _openStatus = 1;
    }

    /// <summary>
    /// Intentionally empty override; it changes no state.
    /// </summary>
    public override void Relate()
    {
    }

    /// <summary>
    /// The fetch happens only while _status is true. Otherwise _status is simply copied from
    /// _found, so after Clear both stay false.
    /// </summary>
    public override void Reread()
    {
        if (_status) { _found = SqlInterface.SqlReread(ref paramSQLsysdrill, _tableNumber); }
        _status = _found;
    }

    public override void Save()
    {
        // SqlPutRecord receives the whole buffer, and its boolean result sets both _found and
        // _status, so a failed save also stops a following Reread.
        _found = SqlInterface.SqlPutRecord(ref paramSQLsysdrill, _tableNumber);
        _status = _found;
    }

    /// <summary>
    /// Takes no table number, so it acts on whatever lock SqlInterface holds, not just on this
    /// table.
    /// </summary>
    public override void Unlock()
    {
        SqlInterface.SqlUnlock();
    }

    public override void ZeroFile()
    {
        // The truncate result is overwritten two lines later, so Found() reports false after
        // ZeroFile whatever SqlTruncateTable returned. Clear then empties the buffer as well.
        _found = SqlInterface.SqlTruncateTable(_tableNumber);
        _status = false;
        _found = false;
        _openStatus = 1;
        Clear();
    }

    /// <summary>
    /// Copies the current buffer values into dt as a new row through Utilities.
    /// </summary>
    public void AddCurrentRowToTable(ref DataTable dt) { Utilities.AddCurrentRowToTable(ref dt,ref paramSQLsysdrill); }
    /// <summary>
    /// Looks up ColumnName against SqlInterface.NexusFieldNames for this table number, passing the
    /// column count of 21.
    /// </summary>
    public bool Contains(string ColumnName) { return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdrill.Length + overlapFieldNumbers.Length); }
    /// <summary>
    /// The DataTable is named after _fileName, and its columns are built from the parameter array.
    /// </summary>
    public DataTable CreateDataTable() { return Utilities.CreateDataTable(_fileName,ref paramSQLsysdrill); }
    public bool Found() { return _found; }
    /// <summary>
    /// MaxLength, Precision and Scale pass the parameter definitions to Utilities and do not query
    /// the database.
    /// </summary>
    public int MaxLength(string ColumnName) { return Utilities.MaxLength(ColumnName, ref paramSQLsysdrill); }
    public int Ordinal(string ColumnName) { return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdrill.Length + overlapFieldNumbers.Length); }
    public int Precision(string ColumnName) { return Utilities.Precision(ColumnName, ref paramSQLsysdrill); }
    public int Scale(string ColumnName) { return Utilities.Scale(ColumnName, ref paramSQLsysdrill); }
    /// <summary>
    /// Returns 0 until Open has stored the number returned by SqlOpenTable.
    /// </summary>
    public int TableNumber() { return _tableNumber; }
    }
}
