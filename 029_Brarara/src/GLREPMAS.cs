/*
 * Holds one row of the glrepmas table in an array of seven SqlParameter objects, and that array is
 * the record buffer. The typed properties and the integer indexer read and write each parameter's
 * Value. The SqlInterface calls pass the whole array by reference, along with the table number
 * that Open obtains. Two flags, _found and _status, record whether the buffer holds a row from the
 * last Find, Save or Reread. Reread checks _status, while Clear, Close, Delete and ZeroFile reset
 * both flags. The column-metadata and DataTable helpers send the same array to Utilities.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
    
    public class Glrepmas : AbstractTable 
    {
    
        /// <summary>
        /// Connection object supplied at construction; Find, Save, Delete, Reread, Open, FileDef,
        /// Unlock and ZeroFile go through it, and Contains and Ordinal read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread; Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Find, Save and Reread set this to match _found, and Reread queries the database only
        /// while it is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Set by Open from SqlOpenTable and 0 until then; every table-level call passes it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot i holds column i, and the indexer, Clear and every SqlInterface call use the same
        /// positions, so a new column means growing this array and updating all of them together.
        /// </summary>
        internal SqlParameter[] paramSQLglrepmas = new SqlParameter[7];
        internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "glrepmas";
        /// <summary>
        /// Empty, so the column count passed by Contains and Ordinal is paramSQLglrepmas.Length,
        /// which is seven.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Builds the parameters with their SQL types and VarChar lengths (10, 60, 30), then calls
        /// Clear so every Value is non-null before a getter runs; the getters call ToString or
        /// Convert on Value directly.
        /// </summary>
        public Glrepmas(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLglrepmas[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLglrepmas[1] = new SqlParameter("@REPORT_ID", SqlDbType.VarChar, 10);
            paramSQLglrepmas[2] = new SqlParameter("@REPORT_NAME", SqlDbType.VarChar, 60);
            paramSQLglrepmas[3] = new SqlParameter("@PL_LEVELS", SqlDbType.Decimal);
            paramSQLglrepmas[4] = new SqlParameter("@BS_LEVELS", SqlDbType.Decimal);
            paramSQLglrepmas[5] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLglrepmas[6] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 30);
            Clear();
        }

        /// <summary>
        /// String getters drop trailing spaces, so a stored "AB  " reads back as "AB"; setters
        /// store the value unchanged.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLglrepmas[0].Value); }
            set { paramSQLglrepmas[0].Value = value; }
        }
        public string REPORT_ID
        {
            get { return paramSQLglrepmas[1].Value.ToString().TrimEnd(); }
            set { paramSQLglrepmas[1].Value = value;}
        }
        public string REPORT_NAME
        {
            get { return paramSQLglrepmas[2].Value.ToString().TrimEnd(); }
            set { paramSQLglrepmas[2].Value = value;}
        }
        public decimal PL_LEVELS
        {
            get { return Convert.ToDecimal(paramSQLglrepmas[3].Value); }
            set { paramSQLglrepmas[3].Value = value; }
        }
        public decimal BS_LEVELS
        {
            get { return Convert.ToDecimal(paramSQLglrepmas[4].Value); }
            set { paramSQLglrepmas[4].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLglrepmas[5].Value); }
            set { paramSQLglrepmas[5].Value = value; }
        }
        public string SPARE_STR
        {
            get { return paramSQLglrepmas[6].Value.ToString().TrimEnd(); }
            set { paramSQLglrepmas[6].Value = value;}
        }
        /// <summary>
        /// Uses the same slot numbers as the buffer and returns the same types as the named
        /// properties. Getting any index outside 0 to 6 returns an empty string instead of
        /// throwing. The setter stores the object without conversion and ignores an out-of-range
        /// index, so "2" written at index 3 later reads back through PL_LEVELS as 2m via
        /// Convert.ToDecimal.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLglrepmas[0].Value);
                    case 1:
                        return paramSQLglrepmas[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLglrepmas[2].Value.ToString().TrimEnd();
                    case 3:
                        return Convert.ToDecimal(paramSQLglrepmas[3].Value);
                    case 4:
                        return Convert.ToDecimal(paramSQLglrepmas[4].Value);
                    case 5:
                        return Convert.ToDecimal(paramSQLglrepmas[5].Value);
                    case 6:
                        return paramSQLglrepmas[6].Value.ToString().TrimEnd();
                default: return "";
                }
            }
            set
            {
                switch (index)
                {
                    case 0: paramSQLglrepmas[0].Value = value; break;
                    case 1: paramSQLglrepmas[1].Value = value; break;
                    case 2: paramSQLglrepmas[2].Value = value; break;
                    case 3: paramSQLglrepmas[3].Value = value; break;
                    case 4: paramSQLglrepmas[4].Value = value; break;
                    case 5: paramSQLglrepmas[5].Value = value; break;
                    case 6: paramSQLglrepmas[6].Value = value; break;
                }
            }
        }

        /// <summary>
        /// Sets the numeric slots to 0 and the text slots to empty strings, and drops both flags,
        /// so Found() reports false until the next successful lookup.
        /// </summary>
        public override void Clear()
        {
            paramSQLglrepmas[0].Value = 0;
            paramSQLglrepmas[1].Value = "";
            paramSQLglrepmas[2].Value = "";
            paramSQLglrepmas[3].Value = 0;
            paramSQLglrepmas[4].Value = 0;
            paramSQLglrepmas[5].Value = 0;
            paramSQLglrepmas[6].Value = "";
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Hands the buffer by reference to Utilities, which adds its current values to dt.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLglrepmas);
        }

        /// <summary>
        /// Only resets local state; there is no SqlInterface call, and _tableNumber and the buffer
        /// contents keep their values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLglrepmas.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLglrepmas);
        }

        /// <summary>
        /// Sends the whole buffer to SqlDeleteRecord, then marks no record as current; the field
        /// values stay in the buffer.
        /// </summary>
        public override void Delete()
        {
            this.SqlInterface.SqlDeleteRecord(ref paramSQLglrepmas, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the parameters it lacks with throwaway locals and
        /// forwards to the seven-argument form.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int _MaximumNumberOfRows = 0;
            int _NumberOfColumns = 0;
            int _RowLength = 0;
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref _MaximumNumberOfRows, ref _NumberOfColumns, ref _RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int _NumberOfColumns = 0;
            int _RowLength = 0;
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref _NumberOfColumns, ref _RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int _RowLength = 0;
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref _RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int _Flags = 0;
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref _Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int _FileVersion = 0;
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref _FileVersion, ref _CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string _CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref _CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are overwritten with 0, 1 and an empty string
        /// whatever the caller passed; the four row and size figures come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = "";
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Reports fields only and makes no database call.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int _FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref _FileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// SqlGetRecord fills the buffer using relativeOperator and index as given. On success
        /// _openStatus becomes 3, on failure it keeps its previous value, and FOUND mirrors _found
        /// either way.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLglrepmas, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLglrepmas);
        }

        /// <summary>
        /// Must run before Find, Save, Delete, Reread, FileDef or ZeroFile, because they all use
        /// the table number obtained here. _found is left as it was.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable(@"glrepmas");
            _fileIsOpen = true;
            _status = false;
            _openStatus = (int)AbstractTable.OpenStatus.OPEN_NORMAL;
        }

        /// <summary>
        /// Passes the name, the interface's NexusFieldNames, this table number and the column count
        /// of seven to Utilities.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLglrepmas.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLglrepmas);
        }

        /// <summary>
        /// Performs no action for this table.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// When _status is false, no query runs and _status simply takes the current value of
        /// _found.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLglrepmas, _tableNumber);
            }
            _status = _found;
        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLglrepmas);
        }

        /// <summary>
        /// The result of SqlPutRecord becomes both flags, so a successful save lets a later Reread
        /// query again.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLglrepmas, _tableNumber);
            _status = _found;
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// After SqlTruncateTable, both flags are forced false, OPEN_NORMAL is restored and Clear
        /// blanks the buffer, so no earlier row stays visible.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = (int)AbstractTable.OpenStatus.OPEN_NORMAL;
            Clear();
        }
    }
}
