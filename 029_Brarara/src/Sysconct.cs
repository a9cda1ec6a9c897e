/*
 * Holds one row of the sysconct SQL table in a fixed array of 19 SqlParameters that serves as both
 * the record buffer and the parameter set for every SqlInterface call. Open obtains the table
 * number, and Find, Reread, Save, Delete and ZeroFile pass the array by ref with that number to
 * SqlInterface. The _found and _status flags record whether the last call succeeded. Typed
 * properties and an integer indexer read and write the parameter Values directly, trimming
 * trailing spaces from strings and raising early dates to _sqlMinDate. Clear resets the buffer,
 * and Open must run before any call that uses _tableNumber, which is zero until then.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Record-buffer wrapper for the sysconct table, implementing the AbstractTable operations over
    /// the shared SqlInterface.
    /// </summary>
    public class Sysconct : AbstractTable
    {
        /// <summary>
        /// Connection helper supplied by the constructor; every database operation in this class
        /// goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
       
        /// <summary>
        /// Set by Open and reset by Close; the methods shown here only write it and never read it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save; Found() returns it, and Clear, Close, Delete
        /// and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True only after a successful Find, Save or Reread; Reread checks it before querying
        /// again, so after Clear or Delete a Reread leaves both flags false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open; it is passed to every later SqlInterface call.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Follows the codes in Open's comment: 0 after Close, 1 after Open or ZeroFile, and 3
        /// after a successful Find; FileStat reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Slot order is the column order: the constructor, Clear, the properties and the indexer
        /// all use the same fixed positions 0 to 18, so adding a column means updating every one of
        /// them.
        /// </summary>
        internal SqlParameter[] paramSQLsysconct = new SqlParameter[19];
        /// <summary>
        /// Value Clear puts into the two date slots.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lowest value the date setters will store; SQL Server's datetime type cannot hold earlier
        /// dates, so anything at or below this is raised to it.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysconct";

        // Following line is for overlapping fields in SQL tables
        internal int[] overlapFieldNumbers = new int[] { };

        /// <summary>
        /// The ref parameter is only copied into the field, so the instance shares the caller's
        /// SqlInterface object.
        /// </summary>
        public Sysconct(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsysconct[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysconct[1] = new SqlParameter("@TYPE", SqlDbType.Decimal);
            paramSQLsysconct[2] = new SqlParameter("@MASTER_CODE", SqlDbType.VarChar, 30);
            paramSQLsysconct[3] = new SqlParameter("@CONTACT_NO", SqlDbType.Decimal);
            paramSQLsysconct[4] = new SqlParameter("@PREF_DELIV", SqlDbType.VarChar, 5);
            paramSQLsysconct[5] = new SqlParameter("@TITLE", SqlDbType.VarChar, 10);
            paramSQLsysconct[6] = new SqlParameter("@SEX", SqlDbType.Decimal);
            paramSQLsysconct[7] = new SqlParameter("@SURNAME", SqlDbType.VarChar, 100);
            paramSQLsysconct[8] = new SqlParameter("@GIVEN_NAMES", SqlDbType.VarChar, 100);
            paramSQLsysconct[9] = new SqlParameter("@JOB_TITLE", SqlDbType.VarChar, 50);
            paramSQLsysconct[10] = new SqlParameter("@DOB", SqlDbType.DateTime);
            paramSQLsysconct[11] = new SqlParameter("@COMPANY", SqlDbType.VarChar, 50);
            paramSQLsysconct[12] = new SqlParameter("@NOTES", SqlDbType.Text);
            paramSQLsysconct[13] = new SqlParameter("@IMAGE", SqlDbType.VarChar, 50);
            paramSQLsysconct[14] = new SqlParameter("@INUSE", SqlDbType.VarChar, 20);
            paramSQLsysconct[15] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsysconct[16] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsysconct[17] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsysconct[18] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Clear fills every Value, so the getters never call ToString on a null Value.
            Clear();
        }
        
        /// <summary>
        /// Resets all 19 Values to zero, empty string or _baseDate and clears both flags. The table
        /// number and _openStatus are left alone, so the table stays usable without another Open.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysconct[0].Value = 0;
            paramSQLsysconct[1].Value = 0;
            paramSQLsysconct[2].Value = string.Empty;
            paramSQLsysconct[3].Value = 0;
            paramSQLsysconct[4].Value = string.Empty;
            paramSQLsysconct[5].Value = string.Empty;
            paramSQLsysconct[6].Value = 0;
            paramSQLsysconct[7].Value = string.Empty;
            paramSQLsysconct[8].Value = string.Empty;
            paramSQLsysconct[9].Value = string.Empty;
            paramSQLsysconct[10].Value = _baseDate;
            paramSQLsysconct[11].Value = string.Empty;
            paramSQLsysconct[12].Value = string.Empty;
            paramSQLsysconct[13].Value = string.Empty;
            paramSQLsysconct[14].Value = string.Empty;
            paramSQLsysconct[15].Value = 0;
            paramSQLsysconct[16].Value = 0;
            paramSQLsysconct[17].Value = _baseDate;
            paramSQLsysconct[18].Value = string.Empty;

            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// Only resets the local flags and _openStatus; it makes no SqlInterface call and keeps the
        /// buffer values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
       
        /// <summary>
        /// SqlInterface receives the current buffer to delete by. The flags are cleared whatever
        /// the outcome, but the field values stay in the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysconct, _tableNumber);
            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// Each shorter FileDef overload declares dummy locals for the parameters it lacks and
        /// forwards to the seven-argument version, so only its own ref arguments reach the caller.
        /// </summary>
        public override void FileDef(ref  int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
                        ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
                            ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
                            ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
                            ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
                            ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
                            ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
       
        /// <summary>
        /// Flags, FileVersion and CompressionTable are always fixed at 0, 1 and empty; only the row
        /// counts, column count and row length come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags            = 0;
            FileVersion      = 1;
            CompressionTable = "";
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
       
        /// <summary>
        /// Forwards with a dummy FileMode that the caller never sees.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
      
        /// <summary>
        /// Reports cached state only, with no database call; Filename is always "sysconct".
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        
        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged, and the same boolean result
        /// sets _found, _status and FOUND. On a miss, _openStatus keeps its previous value rather
        /// than dropping back to 1.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysconct, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }
      
        /// <summary>
        /// Each call asks SqlInterface for a table number again and overwrites _tableNumber.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysconct");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;  // 1 = Resident;   3 = Read
        }
       
        /// <summary>
        /// Intentionally empty; this table relates to no others.
        /// </summary>
        public override void Relate() {}
      
        /// <summary>
        /// Goes to the database only when the last Find, Save or Reread succeeded. If _status is
        /// false, _found is left as it was and then copied into _status.
        /// </summary>
        public override void Reread()
        {
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLsysconct, _tableNumber);
            _status = _found;
        }
       
        /// <summary>
        /// The success of SqlPutRecord becomes both _found and _status, so a failed save also
        /// blocks a later Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysconct, _tableNumber);
            _status = _found;
        }
       
        /// <summary>
        /// No table number is passed, so the unlock is not tied to this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
      
        /// <summary>
        /// The truncate result stored in _found is immediately overwritten with false, so Found()
        /// returns false after ZeroFile whatever SqlTruncateTable returned. The buffer is then
        /// cleared.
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
        /// Appends the current buffer values as a row of dt through Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysconct);
        }

        public bool Contains(string ColumnName)
        {
            // The column count passed is the parameter count plus the overlap count, which is 19 +
            // 0 = 19 here.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, ( paramSQLsysconct.Length + overlapFieldNumbers.Length ) );
        }

        /// <summary>
        /// Builds a DataTable named sysconct whose columns come from the parameter definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysconct );
        }

        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Column metadata here comes from the parameter array, not from the database.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysconct);
        }

        public int Ordinal(string ColumnName)
        {
            // Uses the same 19-column count as Contains, looked up in SqlInterface.NexusFieldNames
            // for this table number.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsysconct.Length + overlapFieldNumbers.Length) );
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysconct);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysconct);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// The getters convert the stored Value to the property type each time. The string getters
        /// drop trailing spaces, so a stored "AB   " reads back as "AB". The setters store the
        /// value as given, without trimming or cutting it to the declared size.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsysconct[0].Value); }
            set { paramSQLsysconct[0].Value = value; }
        }

        public decimal TYPE
        {
            get { return Convert.ToDecimal(paramSQLsysconct[1].Value); }
            set { paramSQLsysconct[1].Value = value; }
        }

        public string MASTER_CODE
        {
            get { return paramSQLsysconct[2].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[2].Value = value; }
        }

        public decimal CONTACT_NO
        {
            get { return Convert.ToDecimal(paramSQLsysconct[3].Value); }
            set { paramSQLsysconct[3].Value = value; }
        }

        public string PREF_DELIV
        {
            get { return paramSQLsysconct[4].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[4].Value = value; }
        }

        public string TITLE
        {
            get { return paramSQLsysconct[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[5].Value = value; }
        }

        public decimal SEX
        {
            get { return Convert.ToDecimal(paramSQLsysconct[6].Value); }
            set { paramSQLsysconct[6].Value = value; }
        }

        public string SURNAME
        {
            get { return paramSQLsysconct[7].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[7].Value = value; }
        }

        public string GIVEN_NAMES
        {
            get { return paramSQLsysconct[8].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[8].Value = value; }
        }

        public string JOB_TITLE
        {
            get { return paramSQLsysconct[9].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[9].Value = value; }
        }

        public DateTime DOB
        {
            get { return Convert.ToDateTime(paramSQLsysconct[10].Value); }
            // Values at or below _sqlMinDate are stored as _sqlMinDate; for example, assigning
            // DateTime.MinValue stores _sqlMinDate. Clear's _baseDate is later, so it is kept as
            // is.
            set { paramSQLsysconct[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? (DateTime?)value : _sqlMinDate; }
        }

        public string COMPANY
        {
            get { return paramSQLsysconct[11].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[11].Value = value; }
        }

        public string NOTES
        {
            get { return paramSQLsysconct[12].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[12].Value = value; }
        }

        public string IMAGE
        {
            get { return paramSQLsysconct[13].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[13].Value = value; }
        }

        public string INUSE
        {
            get { return paramSQLsysconct[14].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[14].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysconct[15].Value); }
            set { paramSQLsysconct[15].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysconct[16].Value); }
            set { paramSQLsysconct[16].Value = value; }
        }

        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLsysconct[17].Value); }
            // Same clamp as DOB.
            set { paramSQLsysconct[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? (DateTime?)value : _sqlMinDate; }
        }

        public string SPARE_STR
        {
            get { return paramSQLsysconct[18].Value.ToString().TrimEnd(); }
            set { paramSQLsysconct[18].Value = value; }
        }

        /// <summary>
        /// Positional access in the same slot order as the parameter array. An unknown index such
        /// as 19 or -1 reads as string.Empty.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0 : return Convert.ToInt32(paramSQLsysconct[0].Value);
                    case 1 : return Convert.ToDecimal(paramSQLsysconct[1].Value);
                    case 2 : return paramSQLsysconct[2].Value.ToString().TrimEnd();
                    case 3 : return Convert.ToDecimal(paramSQLsysconct[3].Value);
                    case 4 : return paramSQLsysconct[4].Value.ToString().TrimEnd();
                    case 5 : return paramSQLsysconct[5].Value.ToString().TrimEnd();
                    case 6 : return Convert.ToDecimal(paramSQLsysconct[6].Value);
                    case 7 : return paramSQLsysconct[7].Value.ToString().TrimEnd();
                    case 8 : return paramSQLsysconct[8].Value.ToString().TrimEnd();
                    case 9 : return paramSQLsysconct[9].Value.ToString().TrimEnd();
                    case 10 : return Convert.ToDateTime(paramSQLsysconct[10].Value);
                    case 11 : return paramSQLsysconct[11].Value.ToString().TrimEnd();
                    case 12 : return paramSQLsysconct[12].Value.ToString().TrimEnd();
                    case 13 : return paramSQLsysconct[13].Value.ToString().TrimEnd();
                    case 14 : return paramSQLsysconct[14].Value.ToString().TrimEnd();
                    case 15 : return Convert.ToDecimal(paramSQLsysconct[15].Value);
                    case 16 : return Convert.ToDecimal(paramSQLsysconct[16].Value);
                    case 17 : return Convert.ToDateTime(paramSQLsysconct[17].Value);
                    case 18 : return paramSQLsysconct[18].Value.ToString().TrimEnd();
                    default : return string.Empty;
                }
            }
            set
            {
                // Writes to an unknown index are ignored without error. Non-date slots store the
                // object unconverted, so a wrong type only fails later in a getter; for example,
                // storing "abc" in slot 1 makes Convert.ToDecimal throw a FormatException.
                switch (index)
                {
                    case 0 : paramSQLsysconct[0].Value = value; break;
                    case 1 : paramSQLsysconct[1].Value = value; break;
                    case 2 : paramSQLsysconct[2].Value = value; break;
                    case 3 : paramSQLsysconct[3].Value = value; break;
                    case 4 : paramSQLsysconct[4].Value = value; break;
                    case 5 : paramSQLsysconct[5].Value = value; break;
                    case 6 : paramSQLsysconct[6].Value = value; break;
                    case 7 : paramSQLsysconct[7].Value = value; break;
                    case 8 : paramSQLsysconct[8].Value = value; break;
                    case 9 : paramSQLsysconct[9].Value = value; break;
                    // Convert.ToDateTime turns null into DateTime.MinValue, so null is stored as
                    // _sqlMinDate. A later value keeps its original object type, which may be a
                    // string rather than a DateTime.
                    case 10 : paramSQLsysconct[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate; break;
                    case 11 : paramSQLsysconct[11].Value = value; break;
                    case 12 : paramSQLsysconct[12].Value = value; break;
                    case 13 : paramSQLsysconct[13].Value = value; break;
                    case 14 : paramSQLsysconct[14].Value = value; break;
                    case 15 : paramSQLsysconct[15].Value = value; break;
                    case 16 : paramSQLsysconct[16].Value = value; break;
                    // Same clamp as slot 10.
                    case 17 : paramSQLsysconct[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate; break;
                    case 18 : paramSQLsysconct[18].Value = value; break;
                }
            }
        }
    }
}
