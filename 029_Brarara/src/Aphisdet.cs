/*
 * Holds one row of a database table in an array of 24 SQL parameters and moves it to and from the
 * database through a shared SqlInterface object. Open obtains a table number that every later
 * database call passes along. Find, Reread, Save and Delete hand the whole parameter array to
 * SqlInterface, while the typed properties and the integer indexer read and write that same array
 * by fixed position. Two flags track outcomes: _found holds what the latest lookup or save
 * returned, and _status decides whether Reread goes to the database. Clear resets the buffer
 * without closing, while Close resets the flags without touching the buffer.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace Brarara
{
    public class Aphisdet : AbstractTable
    {
        /// <summary>
        /// Set once by the constructor from its argument, and every database call in this class
        /// goes through it, so all instances built with the same object use the same interface.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Each instance creates its own helper, used only by the column-metadata and DataTable
        /// methods further down.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// The row buffer: position n holds column n in the order the constructor creates them.
        /// Clear, the named properties and both indexer switches address it by that same position,
        /// so a reorder or insertion must be made in all of them together.
        /// </summary>
        internal SqlParameter[] paramSQLaphisdet = new SqlParameter[24];

        /// <summary>
        /// Set by Open and cleared by Close; the other methods here do not read it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save; Clear, Close, Delete and ZeroFile set it to
        /// false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find, Reread and Save, but Open sets it false, and Reread only
        /// calls the database while it is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Date that Clear writes into DATE_RAISED when the buffer is reset; it lies after
        /// _sqlMinDate, so it is never affected by the floor.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        /// Floor for DATE_RAISED: its setter and indexer position 5 replace any date at or before
        /// this one with it, since SQL Server's datetime type cannot hold dates before 1753-01-01.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and passed to CreateDataTable; Open passes the same text as a
        /// literal rather than reading this field.
        /// </summary>
        internal string _fileName = "aphisdet";
        /// <summary>
        /// Handle returned by SqlOpenTable in Open; it stays 0 until Open runs, and every database
        /// call and field-name lookup passes it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Not assigned anywhere in this class, so FileStat reports its default of 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// 0 after construction or Close, 1 after Open or ZeroFile, and 3 once a Find succeeds;
        /// FileStat reports it to callers.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Empty, so it adds nothing to the column count that Contains and Ordinal pass: 24 + 0 =
        /// 24.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };
        /// <summary>
        /// Keeps the caller's SqlInterface, builds the 24 typed parameters with their names and
        /// string sizes, then calls Clear so every Value is non-null; the string getters call
        /// Value.ToString(), which would throw on a parameter whose Value had never been set.
        /// </summary>
        public Aphisdet(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;

            // Position 0 is the integer RECNUM; the string columns carry a maximum length, while
            // the decimal and date columns are given no size or precision here.
            paramSQLaphisdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLaphisdet[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLaphisdet[2] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
            paramSQLaphisdet[3] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
            paramSQLaphisdet[4] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
            paramSQLaphisdet[5] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
            paramSQLaphisdet[6] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            paramSQLaphisdet[7] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
            paramSQLaphisdet[8] = new SqlParameter("@PO_NUMBER", SqlDbType.VarChar, 10);
            paramSQLaphisdet[9] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            paramSQLaphisdet[10] = new SqlParameter("@TAX_AMOUNT", SqlDbType.Decimal);
            paramSQLaphisdet[11] = new SqlParameter("@TAX_NR_AMOUNT", SqlDbType.Decimal);
            paramSQLaphisdet[12] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
            paramSQLaphisdet[13] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal);
            paramSQLaphisdet[14] = new SqlParameter("@OS_AMOUNT", SqlDbType.Decimal);
            paramSQLaphisdet[15] = new SqlParameter("@BAS_CODE", SqlDbType.VarChar, 3);
            paramSQLaphisdet[16] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
            paramSQLaphisdet[17] = new SqlParameter("@COST_HEAD", SqlDbType.VarChar, 5);
            paramSQLaphisdet[18] = new SqlParameter("@JOB_LINE", SqlDbType.Decimal);
            paramSQLaphisdet[19] = new SqlParameter("@EQUIPMENT_CODE", SqlDbType.VarChar, 25);
            paramSQLaphisdet[20] = new SqlParameter("@EQUIPMENT_SERL", SqlDbType.VarChar, 20);
            paramSQLaphisdet[21] = new SqlParameter("@OVERHEAD_CODE", SqlDbType.VarChar, 10);
            paramSQLaphisdet[22] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            // Position 23 is the last column, which is why the array holds 24. Adding a column
            // means extending the array size, Clear, a property and both indexer switches
            // together.
            paramSQLaphisdet[23] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 47);
            Clear();
        }
        /// <summary>
        /// Resets every column to 0, an empty string or _baseDate, and both result flags to false.
        /// It leaves _tableNumber, _fileIsOpen and _openStatus alone, so the table stays open for a
        /// new Find or Save.
        /// </summary>
        public override void Clear()
        {
            paramSQLaphisdet[0].Value = 0;
            paramSQLaphisdet[1].Value = string.Empty;
            paramSQLaphisdet[2].Value = string.Empty;
            paramSQLaphisdet[3].Value = string.Empty;
            paramSQLaphisdet[4].Value = string.Empty;
            // Written directly rather than through the DATE_RAISED setter, so it skips the
            // _sqlMinDate check; 1900-01-01 is above that floor anyway.
            paramSQLaphisdet[5].Value = _baseDate;
            paramSQLaphisdet[6].Value = 0;
            paramSQLaphisdet[7].Value = string.Empty;
            paramSQLaphisdet[8].Value = string.Empty;
            paramSQLaphisdet[9].Value = string.Empty;
            paramSQLaphisdet[10].Value = 0;
            paramSQLaphisdet[11].Value = 0;
            paramSQLaphisdet[12].Value = 0;
            paramSQLaphisdet[13].Value = 0;
            paramSQLaphisdet[14].Value = 0;
            paramSQLaphisdet[15].Value = string.Empty;
            paramSQLaphisdet[16].Value = string.Empty;
            paramSQLaphisdet[17].Value = string.Empty;
            paramSQLaphisdet[18].Value = 0;
            paramSQLaphisdet[19].Value = string.Empty;
            paramSQLaphisdet[20].Value = string.Empty;
            paramSQLaphisdet[21].Value = string.Empty;
            paramSQLaphisdet[22].Value = 0;
            paramSQLaphisdet[23].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Resets the local flags and sets _openStatus to 0 but makes no SqlInterface call. It
        /// keeps both _tableNumber and the buffer values, so Find or Save after Close still pass
        /// the same table number.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Passes the current buffer and table number to SqlDeleteRecord, and no result is read
        /// from that call. Both flags become false whatever happened, while the buffer keeps its
        /// values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLaphisdet, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// This overload and the five after it each declare zeroed locals for the outputs the
        /// caller did not ask for, then forward to the seven-argument version, so they all share
        /// one implementation.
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
        /// Flags, FileVersion and CompressionTable are fixed to 0, 1 and empty here rather than
        /// read from anywhere. The row and column figures come from SqlGetTableStats for
        /// _tableNumber, so they describe whichever table Open selected.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Forwards with a throwaway mode variable, so the caller receives only the name and open
        /// status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            var FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Copies the stored name, open status and mode into the caller's variables without any
        /// query, so it reports status 0 after Close and status 3 after a successful Find.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Hands the buffer, table number, relativeOperator and index to SqlGetRecord, whose
        /// boolean result becomes _found, _status and the caller's FOUND. The getters then read
        /// whatever the buffer holds after the call.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = this.SqlInterface.SqlGetRecord(ref paramSQLaphisdet, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only success moves _openStatus to 3; a failed Find leaves it at its previous value,
            // such as 1 after Open.
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// Takes the table number from SqlOpenTable, which every later call depends on, and sets
        /// _openStatus to 1. It clears _status but not _found, so Found() keeps returning any
        /// earlier result until the next Find or Save.
        /// </summary>
        public override void Open()
        {
            _tableNumber = this.SqlInterface.SqlOpenTable("aphisdet");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Has no body, so calling it changes no state and makes no database call.
        /// </summary>
        public override void Relate() { }
        /// <summary>
        /// When _status is true, it asks SqlReread to refresh the buffer for the current record and
        /// stores the result in _found; when _status is false, no call is made. Either way _status
        /// ends equal to _found, so a failed reread blocks later ones until a Find or Save
        /// succeeds.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = this.SqlInterface.SqlReread(ref paramSQLaphisdet, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Sends the whole buffer to SqlPutRecord, and its boolean result becomes both _found and
        /// _status, so a successful save lets a following Reread reach the database.
        /// </summary>
        public override void Save()
        {
            _found = this.SqlInterface.SqlPutRecord(ref paramSQLaphisdet, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Passes no table number or buffer, and changes no state in this object.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Calls SqlTruncateTable for this table, then sets both flags false regardless of its
        /// result. It also puts _openStatus back to 1, as after Open, and clears the buffer so that
        /// no values from a removed row remain in the properties.
        /// </summary>
        public override void ZeroFile()
        {
            _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Hands the caller's table and the whole buffer to Utilities, so the row reflects the
        /// values as they stand now, after the last Find, Reread or setter call.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLaphisdet);
        }
        /// <summary>
        /// Checks the name against SqlInterface.NexusFieldNames for this table number, bounded by
        /// 24 columns. Before Open, the table number passed is 0.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName,
                ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaphisdet.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Given only _fileName and the parameter array, with no table number or SqlInterface, so
        /// its columns follow the constructor's definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLaphisdet);
        }
        /// <summary>
        /// Reads the stored flag only; no database call is made.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// Unlike Contains and Ordinal, this method and Precision and Scale below work from the
        /// local parameter array rather than from the table number.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLaphisdet);
        }
        /// <summary>
        /// Resolves through SqlInterface.NexusFieldNames for this table with the same 24-column
        /// bound as Contains, not through the local parameter array.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName,
                ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaphisdet.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLaphisdet);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLaphisdet);
        }
        /// <summary>
        /// Exposes the handle obtained in Open, or 0 before Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// Read through Convert.ToInt32, so a decimal assigned through the indexer comes back as an
        /// int. For example, 7.5m reads as 8, because Convert rounds halves to the nearest even
        /// number.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLaphisdet[0].Value);
            }
            set
            {
                paramSQLaphisdet[0].Value = value;
            }
        }
        /// <summary>
        /// String getters trim trailing whitespace, so a stored "B1   " reads back as "B1". The
        /// setter stores the value as given, without checking it against the 5-character size.
        /// </summary>
        public string BRANCH
        {
            get
            {
                return paramSQLaphisdet[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[1].Value = value;
            }
        }
        public string CREDITOR
        {
            get
            {
                return paramSQLaphisdet[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[2].Value = value;
            }
        }
        public string TYPE
        {
            get
            {
                return paramSQLaphisdet[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[3].Value = value;
            }
        }
        public string TRAN_NO
        {
            get
            {
                return paramSQLaphisdet[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[4].Value = value;
            }
        }
        public DateTime DATE_RAISED
        {
            get
            {
                return Convert.ToDateTime(paramSQLaphisdet[5].Value);
            }
            set
            {
                // Any date at or before 1753-01-01 is replaced by that date: DateTime.MinValue is
                // stored as 1753-01-01, while 1900-01-01 is stored unchanged. The comparison is
                // strict, so 1753-01-01 itself takes the second branch with the same result.
                paramSQLaphisdet[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        /// <summary>
        /// Decimal getters convert whatever numeric object the buffer holds, so the int 0 that
        /// Clear stores reads back as 0m.
        /// </summary>
        public decimal LINE_NO
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[6].Value);
            }
            set
            {
                paramSQLaphisdet[6].Value = value;
            }
        }
        public string DISSECTION
        {
            get
            {
                return paramSQLaphisdet[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[7].Value = value;
            }
        }
        public string PO_NUMBER
        {
            get
            {
                return paramSQLaphisdet[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[8].Value = value;
            }
        }
        public string DESCRIPTION
        {
            get
            {
                return paramSQLaphisdet[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[9].Value = value;
            }
        }
        public decimal TAX_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[10].Value);
            }
            set
            {
                paramSQLaphisdet[10].Value = value;
            }
        }
        public decimal TAX_NR_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[11].Value);
            }
            set
            {
                paramSQLaphisdet[11].Value = value;
            }
        }
        public decimal AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[12].Value);
            }
            set
            {
                paramSQLaphisdet[12].Value = value;
            }
        }
        public decimal EXCHANGE_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[13].Value);
            }
            set
            {
                paramSQLaphisdet[13].Value = value;
            }
        }
        /// <summary>
        /// Like the other decimal columns, the setter stores the decimal directly, and Clear resets
        /// it to the int 0.
        /// </summary>
        public decimal OS_AMOUNT
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[14].Value);
            }
            set
            {
                paramSQLaphisdet[14].Value = value;
            }
        }
        public string BAS_CODE
        {
            get
            {
                return paramSQLaphisdet[15].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[15].Value = value;
            }
        }
        public string JOB_NO
        {
            get
            {
                return paramSQLaphisdet[16].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[16].Value = value;
            }
        }
        public string COST_HEAD
        {
            get
            {
                return paramSQLaphisdet[17].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[17].Value = value;
            }
        }
        public decimal JOB_LINE
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[18].Value);
            }
            set
            {
                paramSQLaphisdet[18].Value = value;
            }
        }
        public string EQUIPMENT_CODE
        {
            get
            {
                return paramSQLaphisdet[19].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[19].Value = value;
            }
        }
        public string EQUIPMENT_SERL
        {
            get
            {
                return paramSQLaphisdet[20].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[20].Value = value;
            }
        }
        public string OVERHEAD_CODE
        {
            get
            {
                return paramSQLaphisdet[21].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[21].Value = value;
            }
        }
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLaphisdet[22].Value);
            }
            set
            {
                paramSQLaphisdet[22].Value = value;
            }
        }
        /// <summary>
        /// Position 23, sized at 47 characters, is read back trimmed like the other strings.
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLaphisdet[23].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLaphisdet[23].Value = value;
            }
        }
        /// <summary>
        /// Gives position-based access in the constructor's column order, returning the same
        /// converted and trimmed values as the named properties.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        {
                            return Convert.ToInt32(paramSQLaphisdet[0].Value);
                        }
                    case 1:
                        {
                            return paramSQLaphisdet[1].Value.ToString().TrimEnd();
                        }
                    case 2:
                        {
                            return paramSQLaphisdet[2].Value.ToString().TrimEnd();
                        }
                    case 3:
                        {
                            return paramSQLaphisdet[3].Value.ToString().TrimEnd();
                        }
                    case 4:
                        {
                            return paramSQLaphisdet[4].Value.ToString().TrimEnd();
                        }
                    case 5:
                        {
                            return Convert.ToDateTime(paramSQLaphisdet[5].Value);
                        }
                    case 6:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[6].Value);
                        }
                    case 7:
                        {
                            return paramSQLaphisdet[7].Value.ToString().TrimEnd();
                        }
                    case 8:
                        {
                            return paramSQLaphisdet[8].Value.ToString().TrimEnd();
                        }
                    case 9:
                        {
                            return paramSQLaphisdet[9].Value.ToString().TrimEnd();
                        }
                    case 10:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[10].Value);
                        }
                    case 11:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[11].Value);
                        }
                    case 12:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[12].Value);
                        }
                    case 13:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[13].Value);
                        }
                    case 14:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[14].Value);
                        }
                    case 15:
                        {
                            return paramSQLaphisdet[15].Value.ToString().TrimEnd();
                        }
                    case 16:
                        {
                            return paramSQLaphisdet[16].Value.ToString().TrimEnd();
                        }
                    case 17:
                        {
                            return paramSQLaphisdet[17].Value.ToString().TrimEnd();
                        }
                    case 18:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[18].Value);
                        }
                    case 19:
                        {
                            return paramSQLaphisdet[19].Value.ToString().TrimEnd();
                        }
                    case 20:
                        {
                            return paramSQLaphisdet[20].Value.ToString().TrimEnd();
                        }
                    case 21:
                        {
                            return paramSQLaphisdet[21].Value.ToString().TrimEnd();
                        }
                    case 22:
                        {
                            return Convert.ToDecimal(paramSQLaphisdet[22].Value);
                        }
                    case 23:
                        {
                            return paramSQLaphisdet[23].Value.ToString().TrimEnd();
                        }
                    // Positions outside 0 to 23 read as an empty string rather than failing; for
                    // example, this[24] and this[-1] both return "".
                    default:
                        {
                            return string.Empty;
                        }
                }
            }
            // Stores each value as given, with no conversion to the column's type, except position
            // 5, which goes through the same 1753-01-01 floor as DATE_RAISED. Positions outside 0
            // to 23 match no case and are ignored.
            set
            {
                switch (index)
                {
                    case 0:
                        {
                            // Accepts any object, unlike RECNUM's int setter; reads convert it
                            // back with Convert.ToInt32.
                            paramSQLaphisdet[0].Value = value;
                            break;
                        }
                    case 1:
                        {
                            paramSQLaphisdet[1].Value = value;
                            break;
                        }
                    case 2:
                        {
                            paramSQLaphisdet[2].Value = value;
                            break;
                        }
                    case 3:
                        {
                            paramSQLaphisdet[3].Value = value;
                            break;
                        }
                    case 4:
                        {
                            paramSQLaphisdet[4].Value = value;
                            break;
                        }
                    case 5:
                        {
                            // Convert.ToDateTime also accepts a date string. A string such as
                            // "1700-01-01" is replaced by _sqlMinDate, while a later string is
                            // kept as the string object, and reads convert it on the way out.
                            paramSQLaphisdet[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        }
                    case 6:
                        {
                            paramSQLaphisdet[6].Value = value;
                            break;
                        }
                    case 7:
                        {
                            paramSQLaphisdet[7].Value = value;
                            break;
                        }
                    case 8:
                        {
                            paramSQLaphisdet[8].Value = value;
                            break;
                        }
                    case 9:
                        {
                            paramSQLaphisdet[9].Value = value;
                            break;
                        }
                    case 10:
                        {
                            paramSQLaphisdet[10].Value = value;
                            break;
                        }
                    case 11:
                        {
                            paramSQLaphisdet[11].Value = value;
                            break;
                        }
                    case 12:
                        {
                            paramSQLaphisdet[12].Value = value;
                            break;
                        }
                    case 13:
                        {
                            paramSQLaphisdet[13].Value = value;
                            break;
                        }
                    case 14:
                        {
                            paramSQLaphisdet[14].Value = value;
                            break;
                        }
                    case 15:
                        {
                            paramSQLaphisdet[15].Value = value;
                            break;
                        }
                    case 16:
                        {
                            paramSQLaphisdet[16].Value = value;
                            break;
                        }
                    case 17:
                        {
                            paramSQLaphisdet[17].Value = value;
                            break;
                        }
                    case 18:
                        {
                            paramSQLaphisdet[18].Value = value;
                            break;
                        }
                    case 19:
                        {
                            paramSQLaphisdet[19].Value = value;
                            break;
                        }
                    case 20:
                        {
                            paramSQLaphisdet[20].Value = value;
                            break;
                        }
                    case 21:
                        {
                            paramSQLaphisdet[21].Value = value;
                            break;
                        }
                    case 22:
                        {
                            paramSQLaphisdet[22].Value = value;
                            break;
                        }
                    case 23:
                        {
                            paramSQLaphisdet[23].Value = value;
                            break;
                        }
                }
            }
        }
    }
}
