/*
 * Holds one row of the cdcalls table in a fixed array of 17 SqlParameter objects and moves it to
 * and from the database through the SqlInterface given to the constructor. Open must run first,
 * because it obtains the table number that Find, Save, Delete, Reread, ZeroFile and FileDef pass
 * along with the array. The typed properties and the integer indexer read and write the same array
 * slots. A value set through either is what Save sends, and a value filled by Find is what they
 * return. The fields _found, _status and _openStatus record the outcome of the last operation for
 * Found and FileStat.
 */
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Cdcalls : AbstractTable
    {
        /// <summary>
        /// The constructor stores the reference it is given here. Every database call, and the
        /// NexusFieldNames list read by Contains and Ordinal, go through this one interface object.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Set true by Open and false by Close; no method in this class reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the bool returned by the last Find, Save or Reread. Clear, Close, Delete and
        /// ZeroFile reset it to false, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Copied from _found after Find and Save. Reread only goes to the database while this is
        /// true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Zero until Open stores the value returned by SqlOpenTable. Every table-specific
        /// SqlInterface call passes it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// No method in this class assigns it, so FileStat reports whatever was set from outside,
        /// or 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Starts at 0. Open and ZeroFile set it to 1, a successful Find sets it to 3, and Close
        /// returns it to 0. A failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot index equals column ordinal, 0 to 16. The same index is used by the properties, the
        /// indexer and the Utilities helpers, and each parameter name is the column name prefixed
        /// with @.
        /// </summary>
        internal SqlParameter[] paramSQLcdcalls = new SqlParameter[17];
        /// <summary>
        /// The value Clear writes into CALL_DATE. It is assigned directly, without the _sqlMinDate
        /// check.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for CALL_DATE writes: any date that is not strictly later than this is replaced by
        /// it.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and used as the DataTable name in CreateDataTable. Open passes its
        /// own literal table name instead.
        /// </summary>
        internal string _fileName = "cdcalls";
        /// <summary>
        /// Empty, so it adds 0 to the column count that Contains and Ordinal receive.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Creates the parameters in column order and then calls Clear. Every slot therefore holds
        /// a non-null value before any Find, and the string getters can call ToString safely.
        /// </summary>
        public Cdcalls(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLcdcalls[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The number after VarChar is the declared column size, here 10. The string setters do
            // not truncate to it.
            paramSQLcdcalls[1] = new SqlParameter("@CALL_NO", SqlDbType.VarChar, 10);
            paramSQLcdcalls[2] = new SqlParameter("@CALL_DATE", SqlDbType.DateTime);
            paramSQLcdcalls[3] = new SqlParameter("@CALL_HOURS", SqlDbType.Decimal);
            paramSQLcdcalls[4] = new SqlParameter("@CALL_MINUTES", SqlDbType.Decimal);
            paramSQLcdcalls[5] = new SqlParameter("@CLIENT_RECNUM", SqlDbType.Decimal);
            paramSQLcdcalls[6] = new SqlParameter("@CLIENT_SURNAME", SqlDbType.VarChar, 20);
            paramSQLcdcalls[7] = new SqlParameter("@CLIENT_INITIALS", SqlDbType.VarChar, 3);
            paramSQLcdcalls[8] = new SqlParameter("@CLIENT_COMPANY", SqlDbType.VarChar, 35);
            paramSQLcdcalls[9] = new SqlParameter("@CALL_TYPE", SqlDbType.VarChar, 3);
            paramSQLcdcalls[10] = new SqlParameter("@CALL_FOR", SqlDbType.VarChar, 10);
            paramSQLcdcalls[11] = new SqlParameter("@KEY_CALL_FOR", SqlDbType.VarChar, 10);
            paramSQLcdcalls[12] = new SqlParameter("@SUBJECT", SqlDbType.VarChar, 3);
            paramSQLcdcalls[13] = new SqlParameter("@ACTION_REQUIRED", SqlDbType.VarChar, 21);
            paramSQLcdcalls[14] = new SqlParameter("@MESSAGE", SqlDbType.VarChar, 60);
            paramSQLcdcalls[15] = new SqlParameter("@ACTION_TAKEN", SqlDbType.VarChar, 60);
            paramSQLcdcalls[16] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }
        /// <summary>
        /// Resets every slot to its empty default: 0 for numbers, empty string for text, _baseDate
        /// for CALL_DATE. It also drops the found state. It makes no database call.
        /// </summary>
        override public void Clear()
        {
            paramSQLcdcalls[0].Value = 0;
            paramSQLcdcalls[1].Value = string.Empty;
            paramSQLcdcalls[2].Value = _baseDate;
            paramSQLcdcalls[3].Value = 0;
            paramSQLcdcalls[4].Value = 0;
            paramSQLcdcalls[5].Value = 0;
            paramSQLcdcalls[6].Value = string.Empty;
            paramSQLcdcalls[7].Value = string.Empty;
            paramSQLcdcalls[8].Value = string.Empty;
            paramSQLcdcalls[9].Value = string.Empty;
            paramSQLcdcalls[10].Value = string.Empty;
            paramSQLcdcalls[11].Value = string.Empty;
            paramSQLcdcalls[12].Value = string.Empty;
            paramSQLcdcalls[13].Value = string.Empty;
            paramSQLcdcalls[14].Value = string.Empty;
            paramSQLcdcalls[15].Value = string.Empty;
            paramSQLcdcalls[16].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Resets only the flags. Parameter values and _tableNumber stay as they were, and no
        /// database call is made.
        /// </summary>
        override public void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the current parameter values with the table number to SqlDeleteRecord; no result
        /// is read back. Both flags then go false, but the row values stay in the array.
        /// </summary>
        override public void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLcdcalls, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter overload declares zeroed locals for the values the caller did not ask for
        /// and forwards to the seven-argument version. Those extra results are discarded. For
        /// example, this one returns only CurrentNumberOfRows.
        /// </summary>
        override public void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0; int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the first four
        /// values come from SqlGetTableStats for _tableNumber.
        /// </summary>
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0; FileVersion = 1; CompressionTable = string.Empty;
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Same as the three-argument form, with the file mode discarded.
        /// </summary>
        override public void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reads cached fields only, so it reflects the last Open, Close, Find or ZeroFile without
        /// contacting the database.
        /// </summary>
        override public void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged, together with the shared array.
        /// The call's bool result sets _found, _status and the caller's FOUND. Only a true result
        /// moves _openStatus to 3.
        /// </summary>
        override public void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLcdcalls, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Stores the table number that all later table calls depend on. _found is left as it was;
        /// only _status is reset.
        /// </summary>
        override public void Open()
        {
            _tableNumber = this.SqlInterface.SqlOpenTable("cdcalls");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Does nothing; the table has no related tables to fetch.
        /// </summary>
        override public void Relate()
        {
            // No relations on this Table if this is called
        }
        /// <summary>
        /// When _status is false, no database call is made and _status simply takes the current
        /// _found.
        /// </summary>
        override public void Reread()
        {
            if (_status == true) _found = this.SqlInterface.SqlReread(ref paramSQLcdcalls, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Sends the current slot values to SqlPutRecord. Its bool result becomes both _found and
        /// _status, so a failed save reads as not found.
        /// </summary>
        override public void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLcdcalls, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Passes neither the table number nor the parameters, so the call does not depend on this
        /// table's state.
        /// </summary>
        override public void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// After SqlTruncateTable runs, the flags are reset regardless of its result and
        /// _openStatus returns to 1, as after Open. Clear then empties the in-memory row.
        /// </summary>
        override public void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            this.Clear();
        }
        /// <summary>
        /// Appends the current slot values as a row of dt, which should come from CreateDataTable
        /// so that the columns line up.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLcdcalls);
        }
        public bool Contains(string ColumnName)
        {
            // The column count passed is 17 + 0 = 17. It bounds the lookup of ColumnName in the
            // shared NexusFieldNames for this table number.
            return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLcdcalls.Length + this.overlapFieldNumbers.Length);
        }
        public System.Data.DataTable CreateDataTable()
        {
            // Builds the column set from the parameter array, so column order matches the slot
            // indexes.
            return Brarara.Utilities.CreateDataTable(this._fileName, ref this.paramSQLcdcalls);
        }
        public bool Found()
        {
            return this._found;
        }
        /// <summary>
        /// Reads the size declared on the matching parameter, for example 60 for MESSAGE.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref this.paramSQLcdcalls);
        }
        public int Ordinal(string ColumnName)
        {
            // Uses the same name list and column count (17) as Contains, so both agree on which
            // names exist.
            return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLcdcalls.Length + this.overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref this.paramSQLcdcalls);
        }
        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref this.paramSQLcdcalls);
        }
        public int TableNumber()
        {
            return this._tableNumber;
        }
        #region Properties

        /// <summary>
        /// Convert.ToInt32 lets the slot hold any convertible value, such as a decimal or a numeric
        /// string set through the indexer.
        /// </summary>
        public int RECNUM { get { return System.Convert.ToInt32(this.paramSQLcdcalls[0].Value); } set { paramSQLcdcalls[0].Value = value; } }
        /// <summary>
        /// Trailing spaces are trimmed on read only. For example, a stored "AB  " reads back as
        /// "AB", and writes are stored untrimmed.
        /// </summary>
        public string CALL_NO { get { return this.paramSQLcdcalls[1].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[1].Value = value; } }
        /// <summary>
        /// The setter clamps dates. For example, DateTime.MinValue is not later than _sqlMinDate,
        /// so _sqlMinDate is stored, and _sqlMinDate itself is stored as is.
        /// </summary>
        public System.DateTime CALL_DATE { get { return System.Convert.ToDateTime(this.paramSQLcdcalls[2].Value); } set { paramSQLcdcalls[2].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; } }
        public decimal CALL_HOURS { get { return System.Convert.ToDecimal(this.paramSQLcdcalls[3].Value); } set { paramSQLcdcalls[3].Value = value; } }
        public decimal CALL_MINUTES { get { return System.Convert.ToDecimal(this.paramSQLcdcalls[4].Value); } set { paramSQLcdcalls[4].Value = value; } }
        public decimal CLIENT_RECNUM { get { return System.Convert.ToDecimal(this.paramSQLcdcalls[5].Value); } set { paramSQLcdcalls[5].Value = value; } }
        public string CLIENT_SURNAME { get { return this.paramSQLcdcalls[6].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[6].Value = value; } }
        public string CLIENT_INITIALS { get { return this.paramSQLcdcalls[7].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[7].Value = value; } }
        public string CLIENT_COMPANY { get { return this.paramSQLcdcalls[8].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[8].Value = value; } }
        public string CALL_TYPE { get { return this.paramSQLcdcalls[9].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[9].Value = value; } }
        public string CALL_FOR { get { return this.paramSQLcdcalls[10].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[10].Value = value; } }
        public string KEY_CALL_FOR { get { return this.paramSQLcdcalls[11].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[11].Value = value; } }
        public string SUBJECT { get { return this.paramSQLcdcalls[12].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[12].Value = value; } }
        public string ACTION_REQUIRED { get { return this.paramSQLcdcalls[13].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[13].Value = value; } }
        public string MESSAGE { get { return this.paramSQLcdcalls[14].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[14].Value = value; } }
        public string ACTION_TAKEN { get { return this.paramSQLcdcalls[15].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[15].Value = value; } }
        public string SPARE_STR { get { return this.paramSQLcdcalls[16].Value.ToString().TrimEnd(); } set { paramSQLcdcalls[16].Value = value; } }
        /// <summary>
        /// Index n maps to slot n. The getter goes through the typed properties, so it converts,
        /// trims and returns typed values. The setter stores the object as given, without
        /// conversion.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return this.RECNUM;
                    case 1:
                        return this.CALL_NO;
                    case 2:
                        return this.CALL_DATE;
                    case 3:
                        return this.CALL_HOURS;
                    case 4:
                        return this.CALL_MINUTES;
                    case 5:
                        return this.CLIENT_RECNUM;
                    case 6:
                        return this.CLIENT_SURNAME;
                    case 7:
                        return this.CLIENT_INITIALS;
                    case 8:
                        return this.CLIENT_COMPANY;
                    case 9:
                        return this.CALL_TYPE;
                    case 10:
                        return this.CALL_FOR;
                    case 11:
                        return this.KEY_CALL_FOR;
                    case 12:
                        return this.SUBJECT;
                    case 13:
                        return this.ACTION_REQUIRED;
                    case 14:
                        return this.MESSAGE;
                    case 15:
                        return this.ACTION_TAKEN;
                    case 16:
                        return this.SPARE_STR;
                    // An index outside 0 to 16 returns an empty string instead of throwing.
                    default:
                        return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLcdcalls[0].Value = value;
                        break;
                    case 1:
                        paramSQLcdcalls[1].Value = value;
                        break;
                    case 2:
                        // Convert.ToDateTime turns a null value into DateTime.MinValue, so null
                        // stores _sqlMinDate. A string that cannot be parsed throws before
                        // anything is stored. Otherwise the original object is stored, not the
                        // converted date.
                        paramSQLcdcalls[2].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 3:
                        paramSQLcdcalls[3].Value = value;
                        break;
                    case 4:
                        paramSQLcdcalls[4].Value = value;
                        break;
                    case 5:
                        paramSQLcdcalls[5].Value = value;
                        break;
                    case 6:
                        paramSQLcdcalls[6].Value = value;
                        break;
                    case 7:
                        paramSQLcdcalls[7].Value = value;
                        break;
                    case 8:
                        paramSQLcdcalls[8].Value = value;
                        break;
                    case 9:
                        paramSQLcdcalls[9].Value = value;
                        break;
                    case 10:
                        paramSQLcdcalls[10].Value = value;
                        break;
                    case 11:
                        paramSQLcdcalls[11].Value = value;
                        break;
                    case 12:
                        paramSQLcdcalls[12].Value = value;
                        break;
                    case 13:
                        paramSQLcdcalls[13].Value = value;
                        break;
                    case 14:
                        paramSQLcdcalls[14].Value = value;
                        break;
                    case 15:
                        paramSQLcdcalls[15].Value = value;
                        break;
                    case 16:
                        // An index outside 0 to 16 matches no case, so the assignment is silently
                        // ignored.
                        paramSQLcdcalls[16].Value = value;
                        break;
                }
            }
        }
        #endregion
    }
}
