/*
 * Keeps one row of a SQL table in memory as sixteen SqlParameter objects, one per column, and
 * exposes them through typed properties and an integer indexer. Record operations such as Find,
 * Save, Reread and Delete hand the whole parameter array by ref, with the table number, to the
 * shared SqlInterface. Open must run before these, because it sets _tableNumber, which every later
 * call passes on. The flags _found, _status and _openStatus record the outcome of the last
 * operation. Reread only queries the database when _status is set, and Clear, Close, Delete and
 * ZeroFile reset the flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Sysprfrx : AbstractTable
    {
        /// <summary>
        /// Shared database gateway given to the constructor; every record operation and table
        /// lookup goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Empty value that Clear writes into both date columns; it bypasses the setter clamp
        /// because Clear assigns the parameter directly.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date setters: any value not later than this is stored as this value, so
        /// default(DateTime) 0001-01-01 becomes 1753-01-01.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Set by Open and cleared by Close; nothing in this class reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread call, also returned by Found(); Clear, Close,
        /// Delete and ZeroFile set it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Reported by FileStat and used as the DataTable name in CreateDataTable; Open looks the
        /// table up by its own literal instead.
        /// </summary>
        internal string _fileName = "sysprfrx";
        /// <summary>
        /// Gate for Reread: only a true value lets Reread query the database, and only Find, Save
        /// and Reread itself can make it true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Stays 0 until Open stores the number returned by SqlOpenTable.
        /// </summary>
        internal int _tableNumber = 0;
        /// <summary>
        /// Never changed in this class, so FileStat always reports 0 as the mode.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// Set to 0 initially and by Close, 1 by Open and ZeroFile, and 3 by a Find that matched.
        /// </summary>
        internal int _openStatus = 0;
        /// <summary>
        /// Column positions here are fixed: the properties, the indexer and Clear all address
        /// columns by these indexes, and Contains and Ordinal use the array length (16) as the
        /// field count.
        /// </summary>
        internal SqlParameter[] paramSQLsysprfrx = new SqlParameter[16];
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Empty, so it adds nothing to the field count of 16 that Contains and Ordinal pass on.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        #region Methods

        /// <summary>
        /// Builds each parameter with its SQL type and, for VarChar columns, its length, then calls
        /// Clear. The getters call Value.ToString() or Convert on each parameter, so every Value
        /// must be non-null before any property is read.
        /// </summary>
        public Sysprfrx(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLsysprfrx[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysprfrx[1] = new SqlParameter("@TEMPLATENAME", SqlDbType.VarChar, 25);
            paramSQLsysprfrx[2] = new SqlParameter("@VERSION", SqlDbType.Int);
            // Text parameters are declared with no length, unlike the VarChar columns.
            paramSQLsysprfrx[3] = new SqlParameter("@FRX", SqlDbType.Text);
            paramSQLsysprfrx[4] = new SqlParameter("@XSD", SqlDbType.Text);
            paramSQLsysprfrx[5] = new SqlParameter("@XML", SqlDbType.Text);
            paramSQLsysprfrx[6] = new SqlParameter("@MODIFIED_DATE", SqlDbType.DateTime);
            paramSQLsysprfrx[7] = new SqlParameter("@LAST_MOD_BY", SqlDbType.VarChar, 25);
            paramSQLsysprfrx[8] = new SqlParameter("@IN_USE", SqlDbType.Int);
            paramSQLsysprfrx[9] = new SqlParameter("@ACTIVE", SqlDbType.Int);
            paramSQLsysprfrx[10] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsysprfrx[11] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsysprfrx[12] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsysprfrx[13] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsysprfrx[14] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLsysprfrx[15] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }

        /// <summary>
        /// Puts every column back to an empty value: 0 for numbers, an empty string for text and
        /// _baseDate for dates. It also clears _status and _found, so a Reread straight after Clear
        /// makes no database call.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysprfrx[0].Value = 0;
            paramSQLsysprfrx[1].Value = string.Empty;
            paramSQLsysprfrx[2].Value = 0;
            paramSQLsysprfrx[3].Value = string.Empty;
            paramSQLsysprfrx[4].Value = string.Empty;
            paramSQLsysprfrx[5].Value = string.Empty;
            paramSQLsysprfrx[6].Value = _baseDate;
            paramSQLsysprfrx[7].Value = string.Empty;
            paramSQLsysprfrx[8].Value = 0;
            paramSQLsysprfrx[9].Value = 0;
            // The decimal columns receive an int 0, which their getters turn into 0m through
            // Convert.ToDecimal.
            paramSQLsysprfrx[10].Value = 0;
            paramSQLsysprfrx[11].Value = 0;
            paramSQLsysprfrx[12].Value = 0;
            paramSQLsysprfrx[13].Value = 0;
            paramSQLsysprfrx[14].Value = _baseDate;
            paramSQLsysprfrx[15].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets the flags; the column values and _tableNumber are left as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes using the current parameter values and table number, and ignores the result.
        /// Both flags are cleared afterward, so a later Reread does nothing until a Find or Save
        /// succeeds.
        /// </summary>
        public override void Delete()
        {
            this.SqlInterface.SqlDeleteRecord(ref paramSQLsysprfrx, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload declares locals for the outputs the caller did not ask for
        /// and forwards to the seven-argument version; the values written to those locals are
        /// discarded.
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
        /// Flags, FileVersion and CompressionTable are always fixed at 0, 1 and empty; only the
        /// four row and column counts come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies the stored name, open status and mode into the ref arguments without touching the
        /// database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged. A match sets both _found and
        /// _status, which enables Reread, and sets _openStatus to 3. A miss clears both flags but
        /// leaves _openStatus as it was. FOUND mirrors _found.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = this.SqlInterface.SqlGetRecord(ref paramSQLsysprfrx, _tableNumber, relativeOperator, index);
            _status = _found;
            if ((_found))
                _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Clears _status, so a Reread before any Find or Save makes no query; _found is left
        /// unchanged.
        /// </summary>
        public override void Open()
        {
            _tableNumber = this.SqlInterface.SqlOpenTable("sysprfrx");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
                    // Do Nothing 
        }

        /// <summary>
        /// Queries only when _status is true, storing the SqlReread result in _found. Otherwise
        /// _status simply takes the current _found value without a database call. For example,
        /// after Clear both flags are false and stay false.
        /// </summary>
        public override void Reread()
        {
            if ((_status))
            {
                _found = this.SqlInterface.SqlReread(ref paramSQLsysprfrx, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// A successful put sets both flags, so Reread can follow a Save without a Find.
        /// </summary>
        public override void Save()
        {
            _found = this.SqlInterface.SqlPutRecord(ref paramSQLsysprfrx, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Takes no table number, unlike the other SqlInterface calls here.
        /// </summary>
        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Both flags end up false whatever SqlTruncateTable returns. _openStatus goes back to the
        /// post-Open value of 1, and Clear empties the in-memory column values.
        /// </summary>
        public override void ZeroFile()
        {
            _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Appends the current parameter values as a row of dt through Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysprfrx);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, passing a field
        /// count of 16.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, paramSQLsysprfrx.Length + this.overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds the table schema from the parameter definitions, named after _fileName.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(this._fileName, ref paramSQLsysprfrx);
        }

        public bool Found()
        {
            return this._found;
        }

        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysprfrx);
        }

        /// <summary>
        /// Uses the same lookup and field count as Contains, returning the column position instead
        /// of a bool.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, paramSQLsysprfrx.Length + this.overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysprfrx);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysprfrx);
        }

        public int TableNumber()
        {
            return this._tableNumber;
        }

        //RECNUM
        public int RECNUM
        {
            // Number getters convert whatever object is stored, so a value set as "5" through the
            // indexer reads back as 5.
            get { return Convert.ToInt32((paramSQLsysprfrx[0].Value)); }

            set { paramSQLsysprfrx[0].Value = value; }
        }

        //TEMPLATENAME
        public string TEMPLATENAME
        {
            // Text getters strip trailing spaces, so a stored "ABC  " reads back as "ABC". Setters
            // store the string exactly as given.
            get { return paramSQLsysprfrx[1].Value.ToString().TrimEnd(); }

            set { paramSQLsysprfrx[1].Value = value; }
        }

        //VERSION
        public int VERSION
        {
            get { return Convert.ToInt32((paramSQLsysprfrx[2].Value)); }

            set { paramSQLsysprfrx[2].Value = value; }
        }

        //FRX
        public string FRX
        {
            get { return paramSQLsysprfrx[3].Value.ToString().TrimEnd(); }

            set { paramSQLsysprfrx[3].Value = value; }
        }

        //XSD
        public string XSD
        {
            get { return paramSQLsysprfrx[4].Value.ToString().TrimEnd(); }

            set { paramSQLsysprfrx[4].Value = value; }
        }

        //XML
        public string XML
        {
            get { return paramSQLsysprfrx[5].Value.ToString().TrimEnd(); }

            set { paramSQLsysprfrx[5].Value = value; }
        }

        //MODIFIED_DATE
        public DateTime MODIFIED_DATE
        {
            get { return Convert.ToDateTime((paramSQLsysprfrx[6].Value)); }

            // value is already a DateTime here; the comparison is strict, so 1753-01-01 itself
            // also ends up stored as _sqlMinDate.
            set { paramSQLsysprfrx[6].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        //LAST_MOD_BY
        public string LAST_MOD_BY
        {
            get { return paramSQLsysprfrx[7].Value.ToString().TrimEnd(); }

            set { paramSQLsysprfrx[7].Value = value; }
        }

        //IN_USE
        public int IN_USE
        {
            get { return Convert.ToInt32((paramSQLsysprfrx[8].Value)); }

            set { paramSQLsysprfrx[8].Value = value; }
        }

        //ACTIVE
        public int ACTIVE
        {
            get { return Convert.ToInt32((paramSQLsysprfrx[9].Value)); }

            set { paramSQLsysprfrx[9].Value = value; }
        }

        //EDIT_STATUS
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal((paramSQLsysprfrx[10].Value)); }

            set { paramSQLsysprfrx[10].Value = value; }
        }

        //SPARE_NUM_1
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal((paramSQLsysprfrx[11].Value)); }

            set { paramSQLsysprfrx[11].Value = value; }
        }

        //SPARE_NUM_2
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal((paramSQLsysprfrx[12].Value)); }

            set { paramSQLsysprfrx[12].Value = value; }
        }

        //SPARE_NUM_3
        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal((paramSQLsysprfrx[13].Value)); }

            set { paramSQLsysprfrx[13].Value = value; }
        }

        //SPARE_DATE
        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime((paramSQLsysprfrx[14].Value)); }

            // Same clamp as MODIFIED_DATE: any date not later than 1753-01-01 is stored as
            // 1753-01-01.
            set { paramSQLsysprfrx[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        //SPARE_STR
        public string SPARE_STR
        {
            get { return paramSQLsysprfrx[15].Value.ToString().TrimEnd(); }

            set { paramSQLsysprfrx[15].Value = value; }
        }

        /// <summary>
        /// Sysprfrx
        /// </summary>
        public object this[int index]
        {
            // Reads by the same positions as paramSQLsysprfrx, returning the same converted values
            // as the matching properties. Any index outside 0 to 15 returns an empty string
            // instead of throwing.
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32((paramSQLsysprfrx[0].Value));
                    case 1:
                        return paramSQLsysprfrx[1].Value.ToString().TrimEnd();
                    case 2:
                        return Convert.ToInt32((paramSQLsysprfrx[2].Value));
                    case 3:
                        return paramSQLsysprfrx[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsysprfrx[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsysprfrx[5].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDateTime((paramSQLsysprfrx[6].Value));
                    case 7:
                        return paramSQLsysprfrx[7].Value.ToString().TrimEnd();
                    case 8:
                        return Convert.ToInt32((paramSQLsysprfrx[8].Value));
                    case 9:
                        return Convert.ToInt32((paramSQLsysprfrx[9].Value));
                    case 10:
                        return Convert.ToDecimal((paramSQLsysprfrx[10].Value));
                    case 11:
                        return Convert.ToDecimal((paramSQLsysprfrx[11].Value));
                    case 12:
                        return Convert.ToDecimal((paramSQLsysprfrx[12].Value));
                    case 13:
                        return Convert.ToDecimal((paramSQLsysprfrx[13].Value));
                    case 14:
                        return Convert.ToDateTime((paramSQLsysprfrx[14].Value));
                    case 15:
                        return paramSQLsysprfrx[15].Value.ToString().TrimEnd();
                    default: return string.Empty;
                }
            }
            // Stores value as given, with no type check, except for the two date columns. An index
            // outside 0 to 15 is ignored with no error.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsysprfrx[0].Value = value;
                        break;
                    case 1:
                        paramSQLsysprfrx[1].Value = value;
                        break;
                    case 2:
                        paramSQLsysprfrx[2].Value = value;
                        break;
                    case 3:
                        paramSQLsysprfrx[3].Value = value;
                        break;
                    case 4:
                        paramSQLsysprfrx[4].Value = value;
                        break;
                    case 5:
                        paramSQLsysprfrx[5].Value = value;
                        break;
                    case 6:
                        // Convert.ToDateTime turns a null value into DateTime.MinValue, which the
                        // clamp then replaces with 1753-01-01. A string that does not parse as a
                        // date throws FormatException.
                        paramSQLsysprfrx[6].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 7:
                        paramSQLsysprfrx[7].Value = value;
                        break;
                    case 8:
                        paramSQLsysprfrx[8].Value = value;
                        break;
                    case 9:
                        paramSQLsysprfrx[9].Value = value;
                        break;
                    case 10:
                        paramSQLsysprfrx[10].Value = value;
                        break;
                    case 11:
                        paramSQLsysprfrx[11].Value = value;
                        break;
                    case 12:
                        paramSQLsysprfrx[12].Value = value;
                        break;
                    case 13:
                        paramSQLsysprfrx[13].Value = value;
                        break;
                    case 14:
                        // Same conversion and clamp as index 6, applied to the SPARE_DATE column.
                        paramSQLsysprfrx[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 15:
                        paramSQLsysprfrx[15].Value = value;
                        break;
                }
            }
        }

        #endregion
    }
}
