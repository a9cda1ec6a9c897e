/*
 * Wraps one SQL table, opened by name through the shared SqlInterface, as a single-record buffer
 * of fourteen SqlParameter objects that the typed properties and the integer indexer read and
 * write. Find, Save, Delete and Reread hand that same array to SqlInterface, which fills it from a
 * matching row or writes it back. Open must come first, because every later database call depends
 * on the table number it stores. _found, _status and _openStatus track the last operation; Reread
 * depends on _status, and FileStat and Found report the others. Column metadata requests go to
 * Utilities, either with the parameter array or with NexusFieldNames plus a field count.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Sysusrno : AbstractTable
    {
        /// <summary>
        /// Data layer shared with the caller. All reads, writes, deletes and table stats go through
        /// it, and its NexusFieldNames list serves Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Save or Reread, returned by Found(). Clear, Delete, Close and
        /// ZeroFile set it back to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Reread only queries the database while this is true. Find and Save set it from the same
        /// result as _found.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Set by Open from SqlOpenTable and 0 before that. Every SqlInterface call here except
        /// Unlock passes it to select the table.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Only read by FileStat. Nothing in this class assigns it, so it reports 0 unless other
        /// code sets it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find; FileStat returns
        /// it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Fourteen parameters, one per column in column order. The same array is the current
        /// record and what SqlInterface binds, so its positions must line up with the Clear
        /// assignments and the indexer cases 0 to 13.
        /// </summary>
        internal SqlParameter[] paramSQLsysusrno = new SqlParameter[14];
        /// <summary>
        /// Written into the date column by Clear, so a blank record carries this value instead of
        /// null.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound enforced when the date column is set, because a SQL Server datetime cannot
        /// hold anything earlier.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysusrno";
        /// <summary>
        /// Empty, so Contains and Ordinal receive a field count of 14: 14 parameters plus 0 overlap
        /// entries.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Creates each parameter with its SQL type and, for strings, its length, then calls Clear.
        /// Until Clear runs every Value is null, and the string getters would fail calling ToString
        /// on it.
        /// </summary>
        public Sysusrno(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsysusrno[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // USER, TYPE, PREFIX, MACHINE_NAME and SPARE_STR are declared with lengths 10, 10, 3,
            // 40 and 100.
            paramSQLsysusrno[1] = new SqlParameter("@USER", SqlDbType.VarChar, 10);
            paramSQLsysusrno[2] = new SqlParameter("@TYPE", SqlDbType.VarChar, 10);
            paramSQLsysusrno[3] = new SqlParameter("@LOW_NUM", SqlDbType.Decimal);
            paramSQLsysusrno[4] = new SqlParameter("@HIGH_NUM", SqlDbType.Decimal);
            paramSQLsysusrno[5] = new SqlParameter("@CURR_NUM", SqlDbType.Decimal);
            paramSQLsysusrno[6] = new SqlParameter("@PREFIX", SqlDbType.VarChar, 3);
            paramSQLsysusrno[7] = new SqlParameter("@MACHINE_NAME", SqlDbType.VarChar, 40);
            paramSQLsysusrno[8] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsysusrno[9] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsysusrno[10] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsysusrno[11] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsysusrno[12] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsysusrno[13] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }

        /// <summary>
        /// Puts zeros, empty strings and _baseDate in every slot and clears both flags, but keeps
        /// _tableNumber and _openStatus, so the table remains open. The numeric slots hold the int
        /// 0, which the decimal getters turn into 0m.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysusrno[0].Value = 0;
            paramSQLsysusrno[1].Value = string.Empty;
            paramSQLsysusrno[2].Value = string.Empty;
            paramSQLsysusrno[3].Value = 0;
            paramSQLsysusrno[4].Value = 0;
            paramSQLsysusrno[5].Value = 0;
            paramSQLsysusrno[6].Value = string.Empty;
            paramSQLsysusrno[7].Value = string.Empty;
            paramSQLsysusrno[8].Value = 0;
            paramSQLsysusrno[9].Value = _baseDate;
            paramSQLsysusrno[10].Value = 0;
            paramSQLsysusrno[11].Value = 0;
            paramSQLsysusrno[12].Value = 0;
            paramSQLsysusrno[13].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets local state only and sets _openStatus to 0. No SqlInterface call is made, and
        /// _tableNumber is kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes using the current buffer values, then clears both flags regardless of the
        /// outcome, so Reread makes no database call until another Find or Save succeeds.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysusrno, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter overload supplies throwaway locals for the arguments it lacks and forwards
        /// to the seven-argument version, so every overload does the same work and only returns
        /// less.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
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
        /// Flags, FileVersion and CompressionTable are constants here: 0, 1 and empty. Row count,
        /// maximum rows, column count and row length come from SqlGetTableStats for _tableNumber,
        /// so Open must have run first.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a local FileMode whose value is discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies out the fixed name, _openStatus and _fileMode; no database access.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed straight to SqlGetRecord, which loads the matching
        /// row into paramSQLsysusrno. The returned flag drives _found, _status and FOUND.
        /// _openStatus becomes 3 only on a hit; a miss leaves it as it was.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysusrno, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }

        public override void Open()
        {
            // A second Open overwrites the table number with the new result of SqlOpenTable.
            _tableNumber = SqlInterface.SqlOpenTable("sysusrno");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Queries the database only while _status is true, that is, after a successful Find, Save
        /// or Reread. Otherwise it makes no call and copies _found into _status.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsysusrno, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Sends the whole buffer to SqlPutRecord. Its result sets both flags, so after a
        /// successful Save, Reread will go to the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysusrno, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // Passes no table number, unlike the other SqlInterface calls in this class.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table, then returns this object to its freshly opened state: _openStatus 1,
        /// both flags false and the buffer cleared.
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
        /// RECNUM
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 copes with values stored as other types through the indexer. For
            // example, setting this[0] = "42" makes RECNUM return 42.
            get { return Convert.ToInt32(paramSQLsysusrno[0].Value); }
            set { paramSQLsysusrno[0].Value = value; }
        }

        /// <summary>
        /// USER
        /// </summary>
        public string USER
        {
            // TrimEnd strips trailing whitespace, so a stored "ADMIN     " is returned as "ADMIN".
            get { return paramSQLsysusrno[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysusrno[1].Value = value; }
        }

        /// <summary>
        /// TYPE
        /// </summary>
        public string TYPE
        {
            get { return paramSQLsysusrno[2].Value.ToString().TrimEnd(); }
            set { paramSQLsysusrno[2].Value = value; }
        }

        /// <summary>
        /// LOW_NUM
        /// </summary>
        public decimal LOW_NUM
        {
            // Convert.ToDecimal widens whatever is stored. After Clear the slot holds the int 0,
            // and this returns 0m.
            get { return Convert.ToDecimal(paramSQLsysusrno[3].Value); }
            set { paramSQLsysusrno[3].Value = value; }
        }

        /// <summary>
        /// HIGH_NUM
        /// </summary>
        public decimal HIGH_NUM
        {
            get { return Convert.ToDecimal(paramSQLsysusrno[4].Value); }
            set { paramSQLsysusrno[4].Value = value; }
        }

        /// <summary>
        /// CURR_NUM
        /// </summary>
        public decimal CURR_NUM
        {
            get { return Convert.ToDecimal(paramSQLsysusrno[5].Value); }
            set { paramSQLsysusrno[5].Value = value; }
        }

        /// <summary>
        /// PREFIX
        /// </summary>
        public string PREFIX
        {
            get { return paramSQLsysusrno[6].Value.ToString().TrimEnd(); }
            set { paramSQLsysusrno[6].Value = value; }
        }

        /// <summary>
        /// MACHINE_NAME
        /// </summary>
        public string MACHINE_NAME
        {
            get { return paramSQLsysusrno[7].Value.ToString().TrimEnd(); }
            set { paramSQLsysusrno[7].Value = value; }
        }

        /// <summary>
        /// EDIT_STATUS
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysusrno[8].Value); }
            set { paramSQLsysusrno[8].Value = value; }
        }

        /// <summary>
        /// SPARE_DATE_1
        /// </summary>
        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLsysusrno[9].Value); }
            // Anything at or before _sqlMinDate is stored as _sqlMinDate. For example, assigning
            // DateTime.MinValue or default(DateTime) stores _sqlMinDate, while later dates are
            // kept as given.
            set { paramSQLsysusrno[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }

        /// <summary>
        /// SPARE_NUM_1
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysusrno[10].Value); }
            set { paramSQLsysusrno[10].Value = value; }
        }

        /// <summary>
        /// SPARE_NUM_2
        /// </summary>
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsysusrno[11].Value); }
            set { paramSQLsysusrno[11].Value = value; }
        }

        /// <summary>
        /// SPARE_NUM_3
        /// </summary>
        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsysusrno[12].Value); }
            set { paramSQLsysusrno[12].Value = value; }
        }

        /// <summary>
        /// SPARE_STR
        /// </summary>
        public string SPARE_STR
        {
            get { return paramSQLsysusrno[13].Value.ToString().TrimEnd(); }
            set { paramSQLsysusrno[13].Value = value; }
        }

        /// <summary>
        /// Positional access by parameter order. Reads convert each slot like the matching named
        /// property, and any index outside 0 to 13, such as 14 or -1, returns an empty string;
        /// writes to such indexes are ignored.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsysusrno[0].Value);
                    case 1: return paramSQLsysusrno[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLsysusrno[2].Value.ToString().TrimEnd();
                    case 3: return Convert.ToDecimal(paramSQLsysusrno[3].Value);
                    case 4: return Convert.ToDecimal(paramSQLsysusrno[4].Value);
                    case 5: return Convert.ToDecimal(paramSQLsysusrno[5].Value);
                    case 6: return paramSQLsysusrno[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLsysusrno[7].Value.ToString().TrimEnd();
                    case 8: return Convert.ToDecimal(paramSQLsysusrno[8].Value);
                    case 9: return Convert.ToDateTime(paramSQLsysusrno[9].Value);
                    case 10: return Convert.ToDecimal(paramSQLsysusrno[10].Value);
                    case 11: return Convert.ToDecimal(paramSQLsysusrno[11].Value);
                    case 12: return Convert.ToDecimal(paramSQLsysusrno[12].Value);
                    case 13: return paramSQLsysusrno[13].Value.ToString().TrimEnd();
                    default: return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    // Values are stored without conversion, so their type can differ from the
                    // column's until a getter converts them.
                    case 0: paramSQLsysusrno[0].Value = value; break;
                    case 1: paramSQLsysusrno[1].Value = value; break;
                    case 2: paramSQLsysusrno[2].Value = value; break;
                    case 3: paramSQLsysusrno[3].Value = value; break;
                    case 4: paramSQLsysusrno[4].Value = value; break;
                    case 5: paramSQLsysusrno[5].Value = value; break;
                    case 6: paramSQLsysusrno[6].Value = value; break;
                    case 7: paramSQLsysusrno[7].Value = value; break;
                    case 8: paramSQLsysusrno[8].Value = value; break;
                    // Same floor as SPARE_DATE_1, but the caller's object itself is stored once it
                    // passes the check, so a string date stays a string. An unparsable string
                    // makes Convert.ToDateTime throw, and null converts to DateTime.MinValue and
                    // therefore stores _sqlMinDate.
                    case 9: paramSQLsysusrno[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break;
                    case 10: paramSQLsysusrno[10].Value = value; break;
                    case 11: paramSQLsysusrno[11].Value = value; break;
                    case 12: paramSQLsysusrno[12].Value = value; break;
                    case 13: paramSQLsysusrno[13].Value = value; break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Appends to DataTable
        /// </summary>
        /// <param name="dt"></param>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Hands the current buffer to Utilities, which appends it to dt.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysusrno);
        }

        /// <summary>
        /// Returns true false if field name exists
        /// </summary>
        /// <param name="ColumnName">ColumnName</param>
        /// <returns></returns>
        public bool Contains(string ColumnName)
        {
            // Looks the name up in NexusFieldNames for _tableNumber, which only Open sets, with a
            // field count of 14.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysusrno.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Creates a DataTable for current file
        /// </summary>
        /// <returns></returns>
        public DataTable CreateDataTable()
        {
            // Builds the DataTable from the table name and the parameter array, so its layout
            // follows the parameters defined in the constructor.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysusrno);
        }

        /// <summary>
        /// Returns whether a Find was successful or not
        /// </summary>
        /// <returns></returns>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Returns maximum length of the schema value
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale are answered from the parameter array, not from
            // NexusFieldNames.
            return Utilities.MaxLength(ColumnName, ref paramSQLsysusrno);
        }

        /// <summary>
        /// Returns the Ordinal column number
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int Ordinal(string ColumnName)
        {
            // Uses the same lookup inputs as Contains: NexusFieldNames, _tableNumber and a field
            // count of 14.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysusrno.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Returns the precision of the schema value
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysusrno);
        }

        /// <summary>
        /// Returns the scale of the schema value
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysusrno);
        }

        /// <summary>
        /// Returns the table number
        /// </summary>
        /// <returns></returns>
        public int TableNumber()
        {
            return _tableNumber;
        }
    }
}
