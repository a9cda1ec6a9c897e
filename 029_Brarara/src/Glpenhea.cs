/*
 * Wraps one SQL table as a single current-record buffer. An array of 23 SqlParameter objects holds
 * the column values, and typed properties and an integer indexer read and write those values. Each
 * SqlInterface call (get, put, reread, delete, truncate) receives the whole array by reference
 * together with _tableNumber. Open must run first, because it is the only place that sets
 * _tableNumber; until then every table call passes 0. _found and _status record whether the last
 * fetch or save succeeded, and Reread only goes back to the database while _status is true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Brarara
{
    public class Glpenhea : AbstractTable
    {
        /// <summary>
        /// Connection helper handed in by the constructor; every database action, the table
        /// statistics and the field-name list used by Contains and Ordinal come through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Result of the last SqlGetRecord, SqlPutRecord or SqlReread call; Clear, Close, Delete
        /// and ZeroFile reset it to false.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread, and is the gate Reread checks before
        /// touching the database; Open, Clear, Close, Delete and ZeroFile set it false.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Table handle returned by SqlOpenTable in Open; it stays 0 until Open runs, and Close
        /// does not reset it.
        /// </summary>
        internal int _tableNumber = 0;
        internal int _fileMode = 0;
        /// <summary>
        /// Set to 1 by Open and ZeroFile, to 3 by a successful Find, and back to 0 by Close;
        /// FileStat reports it as OpenStatus.
        /// </summary>
        internal int _openStatus = 0;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Current-record buffer; the array position of each parameter is the index used by the
        /// matching property and by the indexer. Its length plus overlapFieldNumbers.Length (23 + 0
        /// = 23) is the column count passed to Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLglpenhea = new SqlParameter[23];
        /// <summary>
        /// Default written by Clear straight into the two DateTime parameters, bypassing the clamp
        /// the date setters apply.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date setters, the earliest value SqlDbType.DateTime can hold; anything not
        /// later than it is stored as this value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "glpenhea";
        /// <summary>
        /// Empty array, so it adds nothing to the column count given to Contains and Ordinal.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Builds every parameter with its name, SQL type and, for VarChar columns, a size of 1, 30
        /// or 14. It then calls Clear so no Value is null; the string getters call
        /// Value.ToString(), which would throw on a null Value.
        /// </summary>
        public Glpenhea(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLglpenhea[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLglpenhea[1] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLglpenhea[2] = new SqlParameter("@NUMBER", SqlDbType.Decimal);
            paramSQLglpenhea[3] = new SqlParameter("@PEND_DESC", SqlDbType.VarChar, 30);
            paramSQLglpenhea[4] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
            paramSQLglpenhea[5] = new SqlParameter("@ENTRY_PERIOD", SqlDbType.Decimal);
            paramSQLglpenhea[6] = new SqlParameter("@ENTRY_YEAR", SqlDbType.Decimal);
            paramSQLglpenhea[7] = new SqlParameter("@REVERSE_PERIOD", SqlDbType.Decimal);
            paramSQLglpenhea[8] = new SqlParameter("@REVERSE_YEAR", SqlDbType.Decimal);
            paramSQLglpenhea[9] = new SqlParameter("@NUM_POSTED", SqlDbType.Decimal);
            paramSQLglpenhea[10] = new SqlParameter("@NUM_LEFT", SqlDbType.Decimal);
            paramSQLglpenhea[11] = new SqlParameter("@NEXT_PERIOD", SqlDbType.Decimal);
            paramSQLglpenhea[12] = new SqlParameter("@NEXT_YEAR", SqlDbType.Decimal);
            paramSQLglpenhea[13] = new SqlParameter("@PER_INCREMENT", SqlDbType.Decimal);
            paramSQLglpenhea[14] = new SqlParameter("@DATE_LAST_ACT", SqlDbType.DateTime);
            paramSQLglpenhea[15] = new SqlParameter("@PERIOD_LAST_ACT", SqlDbType.Decimal);
            paramSQLglpenhea[16] = new SqlParameter("@YEAR_LAST_ACT", SqlDbType.Decimal);
            paramSQLglpenhea[17] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLglpenhea[18] = new SqlParameter("@SPARE_PERIOD", SqlDbType.Decimal);
            paramSQLglpenhea[19] = new SqlParameter("@SPARE_YEAR", SqlDbType.Decimal);
            paramSQLglpenhea[20] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLglpenhea[21] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLglpenhea[22] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 14);

            // Must come after all 23 parameters exist, since Clear writes to each one.
            Clear();                   
        }

        /// <summary>
        /// Resets the buffer to empty strings, zeros and _baseDate and clears both flags; it
        /// changes only local state and never calls the database. The constructor and ZeroFile rely
        /// on it.
        /// </summary>
        public override void Clear()
        {
            paramSQLglpenhea[0].Value = 0;
            paramSQLglpenhea[1].Value = string.Empty;
            paramSQLglpenhea[2].Value = 0;
            paramSQLglpenhea[3].Value = string.Empty;
            paramSQLglpenhea[4].Value = string.Empty; ;
            paramSQLglpenhea[5].Value = 0;
            paramSQLglpenhea[6].Value = 0;
            paramSQLglpenhea[7].Value = 0;
            paramSQLglpenhea[8].Value = 0;
            paramSQLglpenhea[9].Value = 0;
            paramSQLglpenhea[10].Value = 0;
            paramSQLglpenhea[11].Value = 0;
            paramSQLglpenhea[12].Value = 0;
            paramSQLglpenhea[13].Value = 0;
            // Assigned directly rather than through DATE_LAST_ACT, so the _sqlMinDate clamp is not
            // applied here.
            paramSQLglpenhea[14].Value = _baseDate;
            paramSQLglpenhea[15].Value = 0;
            paramSQLglpenhea[16].Value = 0;
            paramSQLglpenhea[17].Value = 0;
            paramSQLglpenhea[18].Value = 0;
            paramSQLglpenhea[19].Value = 0;
            paramSQLglpenhea[20].Value = _baseDate;
            paramSQLglpenhea[21].Value = 0;
            paramSQLglpenhea[22].Value = string.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only local flags and _openStatus; it makes no SqlInterface call and leaves
        /// _tableNumber and the buffer values untouched.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Sends the whole buffer to SqlDeleteRecord. The buffer keeps its values afterwards and
        /// only the flags are cleared, so a following Save would send those same values again.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLglpenhea, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload supplies throwaway locals for the outputs the caller did
        /// not ask for and delegates to the seven-argument version. The values written into those
        /// locals are simply dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int maximumNumberOfRows = 0;
            int numberOfColumns = 0;
            int rowLength = 0;
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref maximumNumberOfRows,
                ref numberOfColumns,
                ref rowLength,
                ref flags,
                ref fileVersion,
                ref compressionTable );            
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int numberOfColumns = 0;
            int rowLength = 0;
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref numberOfColumns,
                ref rowLength,
                ref flags,
                ref fileVersion,
                ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int rowLength = 0;
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref rowLength,
                ref flags,
                ref fileVersion,
                ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int flags = 0;
            int fileVersion = 0;
            string compressionTable = string.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref RowLength,
                ref flags,
                ref fileVersion,
                ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int fileVersion = 0;
            string compressionTable = string.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref RowLength,
                ref Flags,
                ref fileVersion,
                ref compressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string compressionTable = string.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref RowLength,
                ref Flags,
                ref FileVersion,
                ref compressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. The four size
        /// figures come from SqlGetTableStats for _tableNumber, so they reflect table 0 if Open has
        /// not run.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {

            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty; 

            SqlInterface.SqlGetTableStats(
                _tableNumber,
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref RowLength);
        }


        /// <summary>
        /// Delegates with a local FileMode whose result is discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports the stored name and status. This class never assigns _fileMode after
        /// initialisation, so from here FileMode comes back as 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes relativeOperator and index through unchanged to SqlGetRecord, which fills the
        /// buffer by reference. On success _openStatus becomes 3; on failure it keeps its previous
        /// value. FOUND hands the same result back to the caller.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLglpenhea, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Stores the table handle that every later call depends on. It resets _status, so Reread
        /// will not query until a Find or Save succeeds, but it leaves _found as it was.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("glpenhea");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Refetches only when the last Find, Save or Reread left _status true. Otherwise no
        /// database call is made and _status simply takes the current _found. Example: after a
        /// failed Find both flags are false, so Reread does nothing and they stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
                _found =SqlInterface.SqlReread(ref paramSQLglpenhea, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Writes the entire buffer through SqlPutRecord, and its success becomes both _found and
        /// _status.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLglpenhea, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Calls SqlUnlock with no table number or record, so whatever it releases is decided
        /// inside SqlInterface.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// The truncate result is assigned to _found and then replaced by false, so callers cannot
        /// read success from Found afterwards. The buffer is cleared and _openStatus returns to 1,
        /// as after Open.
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
        /// Copies the current parameter values into a new row of dt through Utilities, using the
        /// same parameter array the properties read.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLglpenhea);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table, limited to 23 columns
        /// (parameter count plus the zero overlap fields).
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglpenhea.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds an empty DataTable named after _fileName from the parameter definitions, suitable
        /// for rows added by AddCurrentRowToTable.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLglpenhea);
        }

        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale all resolve the column by name against the parameter
        /// definitions rather than against the database.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLglpenhea);
        }

        public int Ordinal(string ColumnName)
        {
            // Same lookup and column limit as Contains; Utilities decides what is returned for an
            // unknown name.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglpenhea.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLglpenhea);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLglpenhea);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Each property reads or writes one fixed slot of the buffer. Getters convert the stored
        /// object to the declared type, and setters store the value as given.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLglpenhea[0].Value); }
            set { paramSQLglpenhea[0].Value = value;}
        }

        public string TYPE
        {
            // String getters trim trailing spaces only, so a stored "A  " reads back as "A";
            // setters neither trim nor check length.
            get { return paramSQLglpenhea[1].Value.ToString().TrimEnd(); }
            set { paramSQLglpenhea[1].Value = value;}
        }

        public decimal NUMBER
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[2].Value); }
            set { paramSQLglpenhea[2].Value = value;}
        }

        public string PEND_DESC
        {
            get { return paramSQLglpenhea[3].Value.ToString().TrimEnd(); }
            set { paramSQLglpenhea[3].Value = value;}
        }

        public string ACTIVE
        {
            get { return paramSQLglpenhea[4].Value.ToString().TrimEnd(); }
            set { paramSQLglpenhea[4].Value = value;}
        }

        public decimal ENTRY_PERIOD
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[5].Value); }
            set { paramSQLglpenhea[5].Value = value;}
        }

        public decimal ENTRY_YEAR
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[6].Value); }
            set { paramSQLglpenhea[6].Value = value;}
        }

        public decimal REVERSE_PERIOD
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[7].Value); }
            set { paramSQLglpenhea[7].Value = value;}
        }

        public decimal REVERSE_YEAR
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[8].Value); }
            set { paramSQLglpenhea[8].Value = value;}
        }

        public decimal NUM_POSTED
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[9].Value); }
            set { paramSQLglpenhea[9].Value = value;}
        }

        public decimal NUM_LEFT
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[10].Value); }
            set { paramSQLglpenhea[10].Value = value;}
        }

        public decimal NEXT_PERIOD
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[11].Value); }
            set { paramSQLglpenhea[11].Value = value;}
        }

        public decimal NEXT_YEAR
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[12].Value); }
            set { paramSQLglpenhea[12].Value = value;}
        }

        public decimal PER_INCREMENT
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[13].Value); }
            set { paramSQLglpenhea[13].Value = value;}
        }

        public DateTime DATE_LAST_ACT
        {
            get { return Convert.ToDateTime(paramSQLglpenhea[14].Value); }
            // Values not later than _sqlMinDate are replaced by _sqlMinDate; for example,
            // DateTime.MinValue is stored as _sqlMinDate. Later values are stored unchanged.
            set { paramSQLglpenhea[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;}
        }

        public decimal PERIOD_LAST_ACT
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[15].Value); }
            set { paramSQLglpenhea[15].Value = value;}
        }

        public decimal YEAR_LAST_ACT
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[16].Value); }
            set { paramSQLglpenhea[16].Value = value;}
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[17].Value); }
            set { paramSQLglpenhea[17].Value = value;}
        }

        public decimal SPARE_PERIOD
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[18].Value); }
            set { paramSQLglpenhea[18].Value = value;}
        }

        public decimal SPARE_YEAR
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[19].Value); }
            set { paramSQLglpenhea[19].Value = value;}
        }

        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLglpenhea[20].Value); }
            // Same clamp as DATE_LAST_ACT, for slot 20.
            set { paramSQLglpenhea[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;}
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLglpenhea[21].Value); }
            set { paramSQLglpenhea[21].Value = value;}
        }

        public string SPARE_STR
        {
            get { return paramSQLglpenhea[22].Value.ToString().TrimEnd(); }
            set { paramSQLglpenhea[22].Value = value;}
        }


        /// <summary>
        /// Positional access to the same 23 slots the named properties use. The getter converts
        /// exactly as the matching property does, so callers receive int, decimal, trimmed string
        /// or DateTime boxed as object.
        /// </summary>
        public object this[int index]
        {
             get
            {
                switch (index)
                {
                   case 0: return Convert.ToInt32(paramSQLglpenhea[0].Value);
                   case 1: return paramSQLglpenhea[1].Value.ToString().TrimEnd();
                   case 2: return Convert.ToDecimal(paramSQLglpenhea[2].Value);
                   case 3: return paramSQLglpenhea[3].Value.ToString().TrimEnd();
                   case 4: return paramSQLglpenhea[4].Value.ToString().TrimEnd();
                   case 5: return Convert.ToDecimal(paramSQLglpenhea[5].Value);
                   case 6: return Convert.ToDecimal(paramSQLglpenhea[6].Value);
                   case 7: return Convert.ToDecimal(paramSQLglpenhea[7].Value);
                   case 8: return Convert.ToDecimal(paramSQLglpenhea[8].Value);
                   case 9: return Convert.ToDecimal(paramSQLglpenhea[9].Value);
                   case 10: return Convert.ToDecimal(paramSQLglpenhea[10].Value);
                   case 11: return Convert.ToDecimal(paramSQLglpenhea[11].Value);
                   case 12: return Convert.ToDecimal(paramSQLglpenhea[12].Value);
                   case 13: return Convert.ToDecimal(paramSQLglpenhea[13].Value);
                   case 14: return Convert.ToDateTime(paramSQLglpenhea[14].Value);
                   case 15: return Convert.ToDecimal(paramSQLglpenhea[15].Value);
                   case 16: return Convert.ToDecimal(paramSQLglpenhea[16].Value);
                   case 17: return Convert.ToDecimal(paramSQLglpenhea[17].Value);
                   case 18: return Convert.ToDecimal(paramSQLglpenhea[18].Value);
                   case 19: return Convert.ToDecimal(paramSQLglpenhea[19].Value);
                   case 20: return Convert.ToDateTime(paramSQLglpenhea[20].Value);
                   case 21: return Convert.ToDecimal(paramSQLglpenhea[21].Value);
                   case 22: return paramSQLglpenhea[22].Value.ToString().TrimEnd();
                   // An out-of-range index returns an empty string instead of throwing.
                   default: return string.Empty;
                }
            }
            set
            {
                // Apart from slots 14 and 20, the setter stores the object as passed with no type
                // conversion, so a wrongly typed value only fails later, when a getter converts it
                // or the database receives it. An unknown index is silently ignored.
                switch (index)
                {
                   case 0: paramSQLglpenhea[0].Value = value;
                      break;
                   case 1: paramSQLglpenhea[1].Value = value;
                      break;
                   case 2: paramSQLglpenhea[2].Value = value;
                      break;
                   case 3: paramSQLglpenhea[3].Value = value;
                      break;
                   case 4: paramSQLglpenhea[4].Value = value;
                      break;
                   case 5: paramSQLglpenhea[5].Value = value;
                      break;
                   case 6: paramSQLglpenhea[6].Value = value;
                      break;
                   case 7: paramSQLglpenhea[7].Value = value;
                      break;
                   case 8: paramSQLglpenhea[8].Value = value;
                      break;
                   case 9: paramSQLglpenhea[9].Value = value;
                      break;
                   case 10: paramSQLglpenhea[10].Value = value;
                      break;
                   case 11: paramSQLglpenhea[11].Value = value;
                      break;
                   case 12: paramSQLglpenhea[12].Value = value;
                      break;
                   case 13: paramSQLglpenhea[13].Value = value;
                      break;
                   // value must be convertible by Convert.ToDateTime; the clamp then matches the
                   // DATE_LAST_ACT setter.
                   case 14: paramSQLglpenhea[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                      break;
                   case 15: paramSQLglpenhea[15].Value = value;
                      break;
                   case 16: paramSQLglpenhea[16].Value = value;
                      break;
                   case 17: paramSQLglpenhea[17].Value = value;
                      break;
                   case 18: paramSQLglpenhea[18].Value = value;
                      break;
                   case 19: paramSQLglpenhea[19].Value = value;
                      break;
                   // Same conversion requirement and clamp as case 14, matching the SPARE_DATE
                   // setter.
                   case 20: paramSQLglpenhea[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                      break;
                   case 21: paramSQLglpenhea[21].Value = value;
                      break;
                   // Stored untrimmed, as in the SPARE_STR setter; the 14-character VarChar size
                   // is the only length limit defined here.
                   case 22: paramSQLglpenhea[22].Value = value;
                      break;
                }
            }
        }
    }
}
