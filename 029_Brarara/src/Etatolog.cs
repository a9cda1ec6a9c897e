/*
 * Wraps the single table opened as "etatolog" behind the record-at-a-time AbstractTable interface,
 * using one array of 19 SqlParameters as the current-record buffer. Typed properties and an int
 * indexer read and write that buffer. Find, Save, Delete and Reread pass the whole buffer by
 * reference to the shared SqlInterface, together with the table number that Open obtains. Open has
 * to run before those calls, because _tableNumber is set nowhere else. _found, _status and
 * _openStatus record the outcome of the last operation, and Clear puts every column back to its
 * default.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;


namespace Brarara
{
    /// <summary>
    /// Every database operation goes through SqlInterface, and the class holds no rows of its own
    /// beyond the one record in paramSQLetatolog.
    /// </summary>
    public class Etatolog : AbstractTable  
    {

        /// <summary>
        /// The same SqlInterface instance is used for record calls and for the NexusFieldNames
        /// lookups in Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal bool _fileIsOpen = false;
        /// <summary>
        /// Holds the result of the last Find, Save or Reread. Found() returns it. Clear, Close,
        /// Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Reread uses this flag to decide whether to query at all. It becomes true only when Find,
        /// Save or Reread reports success.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// This handle comes from SqlOpenTable in Open and is passed to every table-level
        /// SqlInterface call. Until Open runs it stays at the int default of 0.
        /// </summary>
        internal int  _tableNumber;
        /// <summary>
        /// No shown code assigns this field, so FileStat always reports a FileMode of 0.
        /// </summary>
        internal int  _fileMode = 0;
        /// <summary>
        /// This value is 0 when the object is new or closed, 1 after Open or ZeroFile, and 3 after
        /// a Find that found a row.
        /// </summary>
        internal int  _openStatus = 0;
        internal readonly Utilities Utilities = new Utilities();

        /// <summary>
        /// Array positions 0 to 18 are the column ordinals. The constructor, Clear, the typed
        /// properties and the indexer all address columns by these same numbers, so adding or
        /// reordering a column means changing all four together.
        /// </summary>
        internal SqlParameter[] paramSQLetatolog = new SqlParameter[19];

        /// <summary>
        /// Clear stores this default for the three date columns directly, without going through the
        /// clamping setters.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// This is the lower bound for date setters, and also the smallest value the SQL Server
        /// datetime type accepts. Any assigned date at or before it is stored as this value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// FileStat reports this name and CreateDataTable uses it as the DataTable name. Open
        /// passes its own literal rather than this field.
        /// </summary>
        internal string _fileName = "etatolog";
        /// <summary>
        /// The length of this array is added to the parameter count in Contains and Ordinal. With
        /// it empty, that count is 19 + 0 = 19.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0] {};

        /// <summary>
        /// The constructor stores the caller's SqlInterface reference, but it does not open the
        /// table.
        /// </summary>
        public Etatolog(ref SqlInterface SQLInt)
        {

            SqlInterface = SQLInt;

            // The parameter names, SQL types and VarChar sizes are set once here. After this, only
            // the Value of each parameter changes.
            paramSQLetatolog[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLetatolog[1] = new SqlParameter("@LOG_DATE", SqlDbType.DateTime);
            paramSQLetatolog[2] = new SqlParameter("@LOG_TYPE", SqlDbType.VarChar, 20);
            paramSQLetatolog[3] = new SqlParameter("@DIRECTION", SqlDbType.VarChar, 10);
            paramSQLetatolog[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLetatolog[5] = new SqlParameter("@PAY_PERIOD", SqlDbType.Int);
            paramSQLetatolog[6] = new SqlParameter("@PAY_YEAR", SqlDbType.Int);
            paramSQLetatolog[7] = new SqlParameter("@PAY_TYPE", SqlDbType.VarChar, 20);
            paramSQLetatolog[8] = new SqlParameter("@PAY_DATE", SqlDbType.DateTime);
            paramSQLetatolog[9] = new SqlParameter("@RUN_DATE", SqlDbType.DateTime);
            paramSQLetatolog[10] = new SqlParameter("@CONVERSATION_ID", SqlDbType.VarChar, 100);
            paramSQLetatolog[11] = new SqlParameter("@SUBMISSION_ID", SqlDbType.VarChar, 100);
            paramSQLetatolog[12] = new SqlParameter("@FILE_NAME", SqlDbType.VarChar, 50);
            paramSQLetatolog[13] = new SqlParameter("@FILE_CONTENTS", SqlDbType.Text);
            paramSQLetatolog[14] = new SqlParameter("@LOG_MESSAGE", SqlDbType.Text);
            paramSQLetatolog[15] = new SqlParameter("@LOG_STATUS", SqlDbType.VarChar, 20);
            paramSQLetatolog[16] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
            paramSQLetatolog[17] = new SqlParameter("@FULL_FILE_REPLCMNT", SqlDbType.Bit);
            paramSQLetatolog[18] = new SqlParameter("@RESPONSE_ERRORS", SqlDbType.Text);

            // Giving every parameter a non-null Value here lets the string getters call ToString
            // straight after construction.
            Clear();

        }


        /// <summary>
        /// Clear resets the buffer and the found flags but leaves _tableNumber, _fileIsOpen and
        /// _openStatus untouched, so the table stays usable without another Open.
        /// </summary>
        public override void Clear()
        {
            paramSQLetatolog[0].Value = 0;
            paramSQLetatolog[1].Value = _baseDate;
            paramSQLetatolog[2].Value = String.Empty;
            paramSQLetatolog[3].Value = String.Empty;
            paramSQLetatolog[4].Value = String.Empty;
            paramSQLetatolog[5].Value = 0;
            paramSQLetatolog[6].Value = 0;
            paramSQLetatolog[7].Value = String.Empty;
            paramSQLetatolog[8].Value = _baseDate;
            paramSQLetatolog[9].Value = _baseDate;
            paramSQLetatolog[10].Value = String.Empty;
            paramSQLetatolog[11].Value = String.Empty;
            paramSQLetatolog[12].Value = String.Empty;
            paramSQLetatolog[13].Value = String.Empty;
            paramSQLetatolog[14].Value = String.Empty;
            paramSQLetatolog[15].Value = String.Empty;
            paramSQLetatolog[16].Value = String.Empty;
            paramSQLetatolog[17].Value = false;
            paramSQLetatolog[18].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Close only resets local flags. It makes no SqlInterface call, and _tableNumber and the
        /// buffer keep their values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The whole buffer goes to SqlDeleteRecord, so the row to remove is identified from its
        /// current values. No result is read back, and both flags are cleared either way.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLetatolog, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs the caller did not ask for with
        /// throwaway locals, then delegates to the seven-argument version. Only the caller's own
        /// ref arguments receive results.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. The row counts,
        /// column count and row length come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

        }

        /// <summary>
        /// FileMode is read into a local here and discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// FileStat reports cached state only and makes no database call.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed through to SqlGetRecord without being interpreted.
        /// The single boolean result is copied into _found, _status and FOUND.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLetatolog, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only success moves _openStatus to 3. A failed Find leaves it at whatever value it
            // already had.
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public override void Open()
        {
            // Calling Open again replaces _tableNumber with whatever SqlOpenTable returns that
            // time.
            _tableNumber = SqlInterface.SqlOpenTable("etatolog");
            _fileIsOpen=true;
            // _status is reset so that a Reread before any successful Find or Save makes no query.
            _status = false;
            _openStatus = 1;

        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Reread queries only while _status is true. In every case _status ends up equal to
        /// _found, so a failed reread also blocks the next Reread.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLetatolog, _tableNumber);
            }
            _status = _found;
        }

        public override void Save()
        {
            // SqlPutRecord receives the whole buffer. Its boolean result becomes both _found and
            // _status, so a successful save allows a following Reread.
            _found = SqlInterface.SqlPutRecord(ref paramSQLetatolog, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// This call passes no table number, unlike the other SqlInterface calls in this class.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // The boolean returned by SqlTruncateTable is not kept, because _found is set to false
            // two lines later.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // After truncation the state matches a freshly opened table: _openStatus is 1, both
            // flags are false, and Clear resets every column.
            _openStatus = 1;
            Clear();

        }

        /// <summary>
        /// Hands the current buffer to Utilities to append to dt. CreateDataTable builds its table
        /// from the same parameter array, so a table made there lines up with these rows.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLetatolog);
        }

        public bool Contains(string ColumnName)
        {
            // The lookup uses the table number, so it depends on Open having run. The field count
            // passed is 19 for this table.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetatolog.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            // The resulting table is named "etatolog" and is built from the 19 parameter
            // definitions.
            return Utilities.CreateDataTable(_fileName, ref paramSQLetatolog);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale are worked out from the local parameter definitions,
            // not by querying the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLetatolog);
        }

        public int Ordinal(string ColumnName)
        {
            // Ordinal uses the same NexusFieldNames lookup and field count as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLetatolog.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLetatolog);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLetatolog);
        }

        public int TableNumber()
        {
            // TableNumber returns 0 until Open has run.
            return _tableNumber;
        }

        /// <summary>
        /// Each typed property reads and writes one fixed slot of paramSQLetatolog, and the indexer
        /// uses the same slot numbers.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLetatolog[0].Value);
            }
            set
            {
                paramSQLetatolog[0].Value = value;
            }
        }

        public DateTime LOG_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLetatolog[1].Value);
            }
            set
            {
                // The setter clamps early dates. For example, assigning DateTime.MinValue
                // (0001-01-01) stores 1753-01-01, while 2020-03-15 is stored unchanged. The same
                // rule applies to PAY_DATE and RUN_DATE.
                paramSQLetatolog[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string LOG_TYPE
        {
            get
            {
                // The string getters strip trailing spaces from the stored value. The setters
                // store the string exactly as given, with no trimming or length check here.
                return paramSQLetatolog[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[2].Value = value;
            }
        }

        public string DIRECTION
        {
            get
            {
                return paramSQLetatolog[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[3].Value = value;
            }
        }

        public string BRANCH
        {
            get
            {
                return paramSQLetatolog[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[4].Value = value;
            }
        }

        public int PAY_PERIOD
        {
            get
            {
                // Convert.ToInt32 accepts any convertible Value, so a value stored as a numeric
                // string through the indexer still reads back as an int.
                return Convert.ToInt32(paramSQLetatolog[5].Value);
            }
            set
            {
                paramSQLetatolog[5].Value = value;
            }
        }

        public int PAY_YEAR
        {
            get
            {
                return Convert.ToInt32(paramSQLetatolog[6].Value);
            }
            set
            {
                paramSQLetatolog[6].Value = value;
            }
        }

        public string PAY_TYPE
        {
            get
            {
                return paramSQLetatolog[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[7].Value = value;
            }
        }

        public DateTime PAY_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLetatolog[8].Value);
            }
            set
            {
                // This uses the same clamp as LOG_DATE. A pay date of 1700-06-30 is stored as
                // 1753-01-01.
                paramSQLetatolog[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime RUN_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLetatolog[9].Value);
            }
            set
            {
                // This uses the same clamp as LOG_DATE, against _sqlMinDate.
                paramSQLetatolog[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string CONVERSATION_ID
        {
            get
            {
                return paramSQLetatolog[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[10].Value = value;
            }
        }

        public string SUBMISSION_ID
        {
            get
            {
                return paramSQLetatolog[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[11].Value = value;
            }
        }

        public string FILE_NAME
        {
            get
            {
                return paramSQLetatolog[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[12].Value = value;
            }
        }

        public string FILE_CONTENTS
        {
            get
            {
                // FILE_CONTENTS is a Text column, so its contents can be long. The getter still
                // trims trailing whitespace, which means a read-back value can differ from what
                // was stored.
                return paramSQLetatolog[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[13].Value = value;
            }
        }

        public string LOG_MESSAGE
        {
            get
            {
                // LOG_MESSAGE is also a Text column and is read back with trailing whitespace
                // removed.
                return paramSQLetatolog[14].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[14].Value = value;
            }
        }

        public string LOG_STATUS
        {
            get
            {
                return paramSQLetatolog[15].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[15].Value = value;
            }
        }

        public string OPERATOR
        {
            get
            {
                return paramSQLetatolog[16].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[16].Value = value;
            }
        }

        public bool FULL_FILE_REPLCMNT
        {
            get
            {
                // A null Value reads as false. Any other value goes through Convert.ToBoolean, so
                // false stored by Clear reads back as false.
                return paramSQLetatolog[17].Value == null ? false : Convert.ToBoolean(paramSQLetatolog[17].Value);
            }
            set
            {
                paramSQLetatolog[17].Value = value;
            }
        }

        public string RESPONSE_ERRORS
        {
            get
            {
                // RESPONSE_ERRORS is a Text column, handled like the other trimmed string getters.
                return paramSQLetatolog[18].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLetatolog[18].Value = value;
            }
        }

        /// <summary>
        /// Positions 0 to 18 match the typed properties. The getter returns boxed values of the
        /// same types the properties return. The setter stores the given object as is, except for
        /// the three date slots, which are clamped.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case converts or trims exactly as the matching property getter does, so
                // callers get the same value whether they use the name or the position.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLetatolog[0].Value);
                    case 1:
                        return Convert.ToDateTime(paramSQLetatolog[1].Value);
                    case 2:
                        return paramSQLetatolog[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLetatolog[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLetatolog[4].Value.ToString().TrimEnd();
                    case 5:
                        return Convert.ToInt32(paramSQLetatolog[5].Value);
                    case 6:
                        return Convert.ToInt32(paramSQLetatolog[6].Value);
                    case 7:
                        return paramSQLetatolog[7].Value.ToString().TrimEnd();
                    case 8:
                        return Convert.ToDateTime(paramSQLetatolog[8].Value);
                    case 9:
                        return Convert.ToDateTime(paramSQLetatolog[9].Value);
                    case 10:
                        return paramSQLetatolog[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLetatolog[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLetatolog[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLetatolog[13].Value.ToString().TrimEnd();
                    case 14:
                        return paramSQLetatolog[14].Value.ToString().TrimEnd();
                    case 15:
                        return paramSQLetatolog[15].Value.ToString().TrimEnd();
                    case 16:
                        return paramSQLetatolog[16].Value.ToString().TrimEnd();
                    case 17:
                        return Convert.ToBoolean(paramSQLetatolog[17].Value);
                    case 18:
                        return paramSQLetatolog[18].Value.ToString().TrimEnd();
                    // Any index outside 0 to 18, including a negative one, returns an empty string
                    // instead of throwing.
                    default:
                        return string.Empty;
                }

            }
            set
            {
                // An index outside 0 to 18 matches no case, so the assignment has no effect.
                switch (index)
                {
                    case 0:
                        // There is no conversion here, so whatever object is given is what
                        // SqlInterface will later send for @RECNUM.
                        paramSQLetatolog[0].Value = value;
                        break;
                    case 1:
                        // Convert.ToDateTime lets value be a DateTime or a convertible string.
                        // When the date is later than the minimum, the original object is stored,
                        // not the converted DateTime. For example, "1700-05-01" becomes
                        // 1753-01-01, while "2021-01-01" is kept as that string.
                        paramSQLetatolog[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 2:
                        paramSQLetatolog[2].Value = value;
                        break;
                    case 3:
                        paramSQLetatolog[3].Value = value;
                        break;
                    case 4:
                        paramSQLetatolog[4].Value = value;
                        break;
                    case 5:
                        paramSQLetatolog[5].Value = value;
                        break;
                    case 6:
                        paramSQLetatolog[6].Value = value;
                        break;
                    case 7:
                        paramSQLetatolog[7].Value = value;
                        break;
                    case 8:
                        // This uses the same clamp as slot 1, applied to the PAY_DATE column.
                        paramSQLetatolog[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 9:
                        // This uses the same clamp as slot 1, applied to the RUN_DATE column.
                        paramSQLetatolog[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 10:
                        paramSQLetatolog[10].Value = value;
                        break;
                    case 11:
                        paramSQLetatolog[11].Value = value;
                        break;
                    case 12:
                        paramSQLetatolog[12].Value = value;
                        break;
                    case 13:
                        paramSQLetatolog[13].Value = value;
                        break;
                    case 14:
                        paramSQLetatolog[14].Value = value;
                        break;
                    case 15:
                        paramSQLetatolog[15].Value = value;
                        break;
                    case 16:
                        paramSQLetatolog[16].Value = value;
                        break;
                    case 17:
                        // The value is stored unconverted. Reads through the property or the
                        // indexer then go through Convert.ToBoolean.
                        paramSQLetatolog[17].Value = value;
                        break;
                    case 18:
                        paramSQLetatolog[18].Value = value;
                        break;
                }
            }
        }
    }
}
