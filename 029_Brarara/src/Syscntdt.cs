#pragma warning disable 0219
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Brarara
{
    public class Syscntdt : AbstractTable
    {
        /// <summary>
        /// Shared database gateway given by the caller; every table operation below goes through
        /// it.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Blank value Clear puts into SPARE_DATE_1. It is written straight to the parameter, so it
        /// skips the minimum-date check in the setter.
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;

        /// <summary>
        /// Result of the last Find, Save or Reread (false after Clear, Close, Delete or ZeroFile);
        /// returned by Found().
        /// </summary>
        internal bool _found;

        /// <summary>
        /// Reported by FileStat and used as the DataTable name in CreateDataTable; Open passes its
        /// own literal, so changing this does not change the table that is opened.
        /// </summary>
        internal string _fileName = "syscntdt";

        /// <summary>
        /// Returned by FileStat as the file mode; nothing in this class changes it from 0.
        /// </summary>
        internal int _fileMode = 0;

        /// <summary>
        /// 0 at start and after Close, 1 after Open or ZeroFile, 3 after a Find that succeeds;
        /// FileStat reports it.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 18 + 0 = 18.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] {};

        /// <summary>
        /// Lowest date SQL Server's datetime type accepts; the SPARE_DATE_1 setters raise earlier
        /// dates to this value.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Gate for Reread: true only while the last Find, Save or Reread succeeded.
        /// </summary>
        internal bool _status;

        /// <summary>
        /// Handle returned by SqlOpenTable; it stays 0 until Open runs and is kept by Close.
        /// </summary>
        internal int _tableNumber;

        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// The current record. Array index is the column number used by the indexer, Clear and
        /// every SqlInterface call, so the order must not change.
        /// </summary>
        internal SqlParameter[] paramSQLsyscntdt = new SqlParameter[18];

        /// <summary>
        /// Builds one typed parameter per column, with VarChar sizes as the column widths, then
        /// blanks them all.
        /// </summary>
        public Syscntdt(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsyscntdt[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsyscntdt[1] = new SqlParameter("@TYPE", SqlDbType.Decimal);
            paramSQLsyscntdt[2] = new SqlParameter("@MASTER_CODE", SqlDbType.VarChar, 30);
            paramSQLsyscntdt[3] = new SqlParameter("@CONTACT_NO", SqlDbType.Decimal);
            paramSQLsyscntdt[4] = new SqlParameter("@SUB_TYPE", SqlDbType.Decimal);
            paramSQLsyscntdt[5] = new SqlParameter("@SUB_TYPE_NO", SqlDbType.Decimal);
            paramSQLsyscntdt[6] = new SqlParameter("@DATA", SqlDbType.VarChar, 150);
            paramSQLsyscntdt[7] = new SqlParameter("@ADD_ST_NO", SqlDbType.VarChar, 30);
            paramSQLsyscntdt[8] = new SqlParameter("@ADD_STREET", SqlDbType.VarChar, 60);
            paramSQLsyscntdt[9] = new SqlParameter("@ADD_SUBURB", SqlDbType.VarChar, 60);
            paramSQLsyscntdt[10] = new SqlParameter("@ADD_STATE", SqlDbType.VarChar, 25);
            paramSQLsyscntdt[11] = new SqlParameter("@ADD_POSTCODE", SqlDbType.VarChar, 25);
            paramSQLsyscntdt[12] = new SqlParameter("@ADD_COUNTRY", SqlDbType.VarChar, 60);
            paramSQLsyscntdt[13] = new SqlParameter("@GPS", SqlDbType.VarChar, 20);
            paramSQLsyscntdt[14] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsyscntdt[15] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsyscntdt[16] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsyscntdt[17] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 68);
            // Without Clear every Value would be null, and the string getters call ToString on
            // Value, which would throw NullReferenceException.
            Clear();
        }

        #region Field Properties

        /// <summary>
        /// Each getter converts the stored object to the property type, and each setter stores the
        /// value as given, so the pair round-trips for in-range values.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return System.Convert.ToInt32(paramSQLsyscntdt[0].Value);
            }
            set
            {
                paramSQLsyscntdt[0].Value = value;
            }
        }

        public decimal TYPE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsyscntdt[1].Value);
            }
            set
            {
                paramSQLsyscntdt[1].Value = value;
            }
        }

        /// <summary>
        /// The string getters trim trailing spaces, so "AB12  " reads back as "AB12". Assigning
        /// null makes the getter throw, so assign string.Empty for a blank.
        /// </summary>
        public string MASTER_CODE
        {
            get
            {
                return paramSQLsyscntdt[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[2].Value = value;
            }
        }

        public decimal CONTACT_NO
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsyscntdt[3].Value);
            }
            set
            {
                paramSQLsyscntdt[3].Value = value;
            }
        }

        public decimal SUB_TYPE
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsyscntdt[4].Value);
            }
            set
            {
                paramSQLsyscntdt[4].Value = value;
            }
        }

        public decimal SUB_TYPE_NO
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsyscntdt[5].Value);
            }
            set
            {
                paramSQLsyscntdt[5].Value = value;
            }
        }

        public string DATA
        {
            get
            {
                return paramSQLsyscntdt[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[6].Value = value;
            }
        }

        public string ADD_ST_NO
        {
            get
            {
                return paramSQLsyscntdt[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[7].Value = value;
            }
        }

        public string ADD_STREET
        {
            get
            {
                return paramSQLsyscntdt[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[8].Value = value;
            }
        }

        public string ADD_SUBURB
        {
            get
            {
                return paramSQLsyscntdt[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[9].Value = value;
            }
        }

        public string ADD_STATE
        {
            get
            {
                return paramSQLsyscntdt[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[10].Value = value;
            }
        }

        public string ADD_POSTCODE
        {
            get
            {
                return paramSQLsyscntdt[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[11].Value = value;
            }
        }

        public string ADD_COUNTRY
        {
            get
            {
                return paramSQLsyscntdt[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[12].Value = value;
            }
        }

        public string GPS
        {
            get
            {
                return paramSQLsyscntdt[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[13].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsyscntdt[14].Value);
            }
            set
            {
                paramSQLsyscntdt[14].Value = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsyscntdt[15].Value);
            }
            set
            {
                paramSQLsyscntdt[15].Value = value;
            }
        }

        /// <summary>
        /// Convert.ToDateTime on the stored object; after Clear this reads 1900-01-01.
        /// </summary>
        public DateTime SPARE_DATE_1
        {
            get
            {
                return System.Convert.ToDateTime(paramSQLsyscntdt[16].Value);
            }
            set
            {
                // Dates at or before 1753-01-01 are stored as _sqlMinDate; for example 1700-06-30
                // becomes 1753-01-01, while 1900-01-01 is stored unchanged.
                paramSQLsyscntdt[16].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? (object)value : _sqlMinDate);
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLsyscntdt[17].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsyscntdt[17].Value = value;
            }
        }

        /// <summary>
        /// Column access by position 0 to 17, in the same order as the array. The getter returns
        /// the boxed typed value and gives string.Empty for any other index; the setter ignores
        /// other indexes.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return System.Convert.ToInt32(paramSQLsyscntdt[0].Value);
                    case 1:
                        return System.Convert.ToDecimal(paramSQLsyscntdt[1].Value);
                    case 2:
                        return paramSQLsyscntdt[2].Value.ToString().TrimEnd();
                    case 3:
                        return System.Convert.ToDecimal(paramSQLsyscntdt[3].Value);
                    case 4:
                        return System.Convert.ToDecimal(paramSQLsyscntdt[4].Value);
                    case 5:
                        return System.Convert.ToDecimal(paramSQLsyscntdt[5].Value);
                    case 6:
                        return paramSQLsyscntdt[6].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLsyscntdt[7].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLsyscntdt[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsyscntdt[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLsyscntdt[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLsyscntdt[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLsyscntdt[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLsyscntdt[13].Value.ToString().TrimEnd();
                    case 14:
                        return System.Convert.ToDecimal(paramSQLsyscntdt[14].Value);
                    case 15:
                        return System.Convert.ToDecimal(paramSQLsyscntdt[15].Value);
                    case 16:
                        return System.Convert.ToDateTime(paramSQLsyscntdt[16].Value);
                    case 17:
                        return paramSQLsyscntdt[17].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        // The setter stores the raw object without conversion, so a string such as
                        // "5" stays a string until a getter converts it through Convert.
                        paramSQLsyscntdt[0].Value = value;
                        break;
                    case 1:
                        paramSQLsyscntdt[1].Value = value;
                        break;
                    case 2:
                        paramSQLsyscntdt[2].Value = value;
                        break;
                    case 3:
                        paramSQLsyscntdt[3].Value = value;
                        break;
                    case 4:
                        paramSQLsyscntdt[4].Value = value;
                        break;
                    case 5:
                        paramSQLsyscntdt[5].Value = value;
                        break;
                    case 6:
                        paramSQLsyscntdt[6].Value = value;
                        break;
                    case 7:
                        paramSQLsyscntdt[7].Value = value;
                        break;
                    case 8:
                        paramSQLsyscntdt[8].Value = value;
                        break;
                    case 9:
                        paramSQLsyscntdt[9].Value = value;
                        break;
                    case 10:
                        paramSQLsyscntdt[10].Value = value;
                        break;
                    case 11:
                        paramSQLsyscntdt[11].Value = value;
                        break;
                    case 12:
                        paramSQLsyscntdt[12].Value = value;
                        break;
                    case 13:
                        paramSQLsyscntdt[13].Value = value;
                        break;
                    case 14:
                        paramSQLsyscntdt[14].Value = value;
                        break;
                    case 15:
                        paramSQLsyscntdt[15].Value = value;
                        break;
                    case 16:
                        // Convert.ToDateTime parses strings and turns null into DateTime.MinValue,
                        // which is then raised to _sqlMinDate. Above the minimum, the original
                        // object is stored, not the converted DateTime.
                        paramSQLsyscntdt[16].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 17:
                        paramSQLsyscntdt[17].Value = value;
                        break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Blanks every column to 0, string.Empty or _baseDate and drops both flags, so a following
        /// Reread makes no database call.
        /// </summary>
        public override void Clear()
        {
            paramSQLsyscntdt[0].Value = 0;
            paramSQLsyscntdt[1].Value = 0;
            paramSQLsyscntdt[2].Value = string.Empty;
            paramSQLsyscntdt[3].Value = 0;
            paramSQLsyscntdt[4].Value = 0;
            paramSQLsyscntdt[5].Value = 0;
            paramSQLsyscntdt[6].Value = string.Empty;
            paramSQLsyscntdt[7].Value = string.Empty;
            paramSQLsyscntdt[8].Value = string.Empty;
            paramSQLsyscntdt[9].Value = string.Empty;
            paramSQLsyscntdt[10].Value = string.Empty;
            paramSQLsyscntdt[11].Value = string.Empty;
            paramSQLsyscntdt[12].Value = string.Empty;
            paramSQLsyscntdt[13].Value = string.Empty;
            paramSQLsyscntdt[14].Value = 0;
            paramSQLsyscntdt[15].Value = 0;
            paramSQLsyscntdt[16].Value = _baseDate;
            paramSQLsyscntdt[17].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets the in-memory state only: SqlInterface is not called, and _tableNumber and the
        /// field values are kept.
        /// </summary>
        public override void Close()
        {
            _status = (false);
            _found = (false);
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Hands the whole current record to SqlDeleteRecord, then drops both flags. The field
        /// values stay in the parameters.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsyscntdt, _tableNumber);
            _status = (false);
            _found = (false);
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it lacks with local defaults and
        /// forwards to the seven-argument version. Those locals are thrown away afterwards.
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
        /// Flags, FileVersion and CompressionTable are fixed values (0, 1 and empty). The row and
        /// column figures come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a throwaway FileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached values only; nothing is read from the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes relativeOperator and index straight to SqlGetRecord along with the record array.
        /// On failure _openStatus keeps its previous value, and both flags and FOUND become false.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsyscntdt, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// The table name here is a literal, separate from _fileName. _status is reset but _found
        /// is not, which matters for Reread.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("syscntdt");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Does nothing in this class.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Queries only while _status is true. When _status is false, it copies _found into _status
        /// without a call: after Open following a successful Find, _found is still true, so _status
        /// becomes true with no reread.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsyscntdt, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// SqlPutRecord's result feeds both flags, so a failed save also blocks Reread until the
        /// next Find or Save succeeds.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsyscntdt, _tableNumber);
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
        /// Empties the table, then blanks the record. _found is overwritten with false straight
        /// after the truncate, so both flags end false whatever the truncate returned, and
        /// _openStatus goes back to 1.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = (false);
            _found = (false);
            _openStatus = 1;
            this.Clear();
        }

        #region Added Methods

        /// <summary>
        /// Appends the current parameter values as a row of dt, using the same column order as the
        /// array.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyscntdt);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table over 18 columns. It
        /// depends on _tableNumber, so call it after Open.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscntdt.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds an empty table named after _fileName, with one column per parameter.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsyscntdt);
        }

        /// <summary>
        /// Last stored success flag; it does not query the database.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale read only the parameter definitions, so they work before
        /// Open.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsyscntdt);
        }

        /// <summary>
        /// Same lookup as Contains, returning the column position instead of a yes or no.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscntdt.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsyscntdt);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsyscntdt);
        }

        /// <summary>
        /// 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion

    }
}
