/*
 * Holds one row of the sawhouse SQL table in memory and moves it to and from the database through
 * a SqlInterface object. Nineteen SqlParameter objects are the row buffer: typed properties and an
 * integer indexer read and write them, and every table operation passes the whole array to the
 * interface together with a table number. Open has to run first, because it gets the table number
 * that Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal all pass on. Find and
 * Save set _found and _status from the interface's boolean result, Reread goes to the database
 * only while _status is true, and Clear, Close, Delete and ZeroFile drop both flags.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Record-buffer table class; each AbstractTable override works on the single current row held
    /// in paramSQLsawhouse.
    /// </summary>
    public class Sawhouse : AbstractTable
    {
        /// <summary>
        /// SQLInt is taken by ref, but only the reference is stored. The parameters are built in
        /// column order with their SQL types and sizes, and Clear then gives each one a value.
        /// </summary>
        public Sawhouse(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // Each array index is the column's position, so index n here, the indexer's case n and
            // the matching property must stay aligned. Utilities also receives this array for
            // column metadata and DataTable work.
            paramSQLsawhouse[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsawhouse[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 5);
            paramSQLsawhouse[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 20);
            paramSQLsawhouse[3] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLsawhouse[4] = new SqlParameter("@NAME", SqlDbType.VarChar, 35);
            paramSQLsawhouse[5] = new SqlParameter("@ADDRESS1", SqlDbType.VarChar, 30);
            paramSQLsawhouse[6] = new SqlParameter("@ADDRESS2", SqlDbType.VarChar, 30);
            paramSQLsawhouse[7] = new SqlParameter("@ADDRESS3", SqlDbType.VarChar, 30);
            paramSQLsawhouse[8] = new SqlParameter("@SUBURB", SqlDbType.VarChar, 15);
            paramSQLsawhouse[9] = new SqlParameter("@POST_CODE", SqlDbType.VarChar, 10);
            paramSQLsawhouse[10] = new SqlParameter("@COUNTRY", SqlDbType.VarChar, 20);
            paramSQLsawhouse[11] = new SqlParameter("@COMMENT", SqlDbType.VarChar, 40);
            paramSQLsawhouse[12] = new SqlParameter("@ALLOW_NEG", SqlDbType.VarChar, 1);
            paramSQLsawhouse[13] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsawhouse[14] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsawhouse[15] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsawhouse[16] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsawhouse[17] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsawhouse[18] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Without this call every Value would still be null, and the string getters would
            // throw when they call ToString on it.
            Clear();
        }

        /// <summary>
        /// All database work for this table goes through this object. That includes
        /// NexusFieldNames, which Contains and Ordinal read.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal bool _fileIsOpen = false;
        /// <summary>
        /// _found holds the result of the last Find, Save or Reread. _status marks whether the
        /// buffer holds a row that Reread may refresh.
        /// </summary>
        internal bool _found = false;
        internal bool _status = false;
        internal int _tableNumber = 0;
        internal int _fileMode = 0;
        /// <summary>
        /// Reported by FileStat. It is 0 after Close, 1 after Open or ZeroFile, and 3 after a
        /// successful Find.
        /// </summary>
        internal int _openStatus = 0;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per column, nineteen in all; its Length feeds the column count in Contains
        /// and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLsawhouse = new SqlParameter[19];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and used as the DataTable name in CreateDataTable. Open passes its
        /// own literal "sawhouse" rather than this field.
        /// </summary>
        internal string _fileName = "sawhouse";
        /// <summary>
        /// Empty here, so Contains and Ordinal pass a count of 19 + 0 = 19 columns.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };

        /// <summary>
        /// Resets the buffer to defaults: 0 for RECNUM and the decimal columns, an empty string for
        /// the text columns. It also drops _status and _found, but leaves _fileIsOpen, _openStatus
        /// and _tableNumber alone.
        /// </summary>
        public override void Clear()
        {
            paramSQLsawhouse[0].Value = 0;
            paramSQLsawhouse[1].Value = string.Empty;
            paramSQLsawhouse[2].Value = string.Empty;
            paramSQLsawhouse[3].Value = string.Empty;
            paramSQLsawhouse[4].Value = string.Empty;
            paramSQLsawhouse[5].Value = string.Empty;
            paramSQLsawhouse[6].Value = string.Empty;
            paramSQLsawhouse[7].Value = string.Empty;
            paramSQLsawhouse[8].Value = string.Empty;
            paramSQLsawhouse[9].Value = string.Empty;
            paramSQLsawhouse[10].Value = string.Empty;
            paramSQLsawhouse[11].Value = string.Empty;
            paramSQLsawhouse[12].Value = string.Empty;
            paramSQLsawhouse[13].Value = 0;
            paramSQLsawhouse[14].Value = 0;
            paramSQLsawhouse[15].Value = 0;
            paramSQLsawhouse[16].Value = 0;
            paramSQLsawhouse[17].Value = 0;
            paramSQLsawhouse[18].Value = string.Empty;

            this._status = false;
            this._found = false;
        }

        /// <summary>
        /// Changes only local state and makes no SqlInterface call. _tableNumber and the buffer
        /// values survive, so a later Open fetches the table number again.
        /// </summary>
        public override void Close()
        {
            this._status = false;
            this._found = false;
            this._fileIsOpen = false;
            this._openStatus = 0;
        }

        /// <summary>
        /// Passes the current buffer, presumably identified by its values, to the interface. The
        /// parameter values are not cleared, so the deleted row's fields can still be read until
        /// Clear or Find runs.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsawhouse, _tableNumber);
            this._status = false;
            this._found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload supplies locals for the outputs its caller leaves out and
        /// forwards to the seven-argument version. The values written to those locals are thrown
        /// away.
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
        /// Every other FileDef overload ends up here. Whatever values the caller passed in for the
        /// last three outputs are overwritten.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {

            // Fixed values that do not come from the database: Flags 0, FileVersion 1 and an empty
            // CompressionTable.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // The row counts, column count and row length come from the interface for the table
            // number set by Open.
            SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Overload for callers that do not need the file mode; the mode is read into a local and
        /// discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Copies the stored name and status values; nothing is read from the database.
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
        }

        /// <summary>
        /// relativeOperator and index are handed to the interface unchanged, together with the
        /// buffer as it currently stands. The boolean result sets _found, _status and the caller's
        /// FOUND alike.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            this._found = SqlInterface.SqlGetRecord(ref paramSQLsawhouse, _tableNumber, relativeOperator, index);
            this._status = _found;

            // Only a hit moves _openStatus to 3. A miss leaves it as it was, for example 1 after
            // Open.
            if (_found)
            {
                this._openStatus = 3;
            }

            FOUND = _found;
        }

        /// <summary>
        /// The table number is looked up by name and kept for every later call. _status is dropped
        /// but _found is not, so a value from before the reopen can carry over.
        /// </summary>
        public override void Open()
        {
            this._tableNumber = SqlInterface.SqlOpenTable("sawhouse");
            this._fileIsOpen = true;
            this._status = false;
            this._openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the current row only while _status is true. On success or failure, _status
        /// then ends equal to _found.
        /// </summary>
        public override void Reread()
        {
            // When _status is false no read happens. _status simply takes _found's current value:
            // false after Clear, Close or Delete, but true after a successful Find followed by
            // Open.
            if (this._status)
            {
                this._found = SqlInterface.SqlReread(ref paramSQLsawhouse, _tableNumber);
            }

            this._status = _found;
        }

        /// <summary>
        /// Writes the whole buffer through the interface. The boolean result becomes both _found
        /// and _status, so a successful save leaves the row eligible for Reread.
        /// </summary>
        public override void Save()
        {
            this._found = SqlInterface.SqlPutRecord(ref paramSQLsawhouse, _tableNumber);
            this._status = _found;
        }

        /// <summary>
        /// No table number is passed, so the interface decides what to unlock.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through the interface and then resets local state to what it is just
        /// after Open.
        /// </summary>
        public override void ZeroFile()
        {
            this._found = SqlInterface.SqlTruncateTable(_tableNumber);
            // These lines replace the truncate result just stored in _found, so both flags end
            // false whatever SqlTruncateTable returned.
            this._status = false;
            this._found = false;
            this._openStatus = 1;

            // The buffer is reset too, so values from the removed rows do not stay readable.
            Clear();
        }

        /// <summary>
        /// Copies the current buffer values into dt as a new row, using the parameter array for
        /// column matching.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsawhouse);
        }

        /// <summary>
        /// Checks ColumnName against the interface's field-name list for this table, limited to the
        /// 19 columns counted from the parameter array and overlap list.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsawhouse.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds an empty DataTable named after _fileName, whose columns come from the parameter
        /// definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsawhouse);
        }

        public bool Found()
        {
            return this._found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale read the named column's definition from the parameter
        /// array. For MaxLength that is the size set in the constructor, such as 5 for CODE.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsawhouse);
        }

        /// <summary>
        /// Returns the column's position from the interface's field-name list, using the same table
        /// number and column count as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsawhouse.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsawhouse);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsawhouse);
        }

        public int TableNumber()
        {
            return this._tableNumber;
        }

        /// <summary>
        /// Setters store the value as given with no conversion or length check. Getters convert the
        /// stored object, so a non-numeric value stored here throws when it is read back.
        /// </summary>
        public int RECNUM
        {
            set { paramSQLsawhouse[0].Value = value; }
            get { return Convert.ToInt32(paramSQLsawhouse[0].Value); }
        }
        public string CODE
        {
            set { paramSQLsawhouse[1].Value = value; }
            // Trailing spaces are trimmed on read, so a stored "AB   " comes back as "AB". Leading
            // spaces are kept.
            get { return paramSQLsawhouse[1].Value.ToString().TrimEnd(); }
        }
        public string DESCRIPTION
        {
            set { paramSQLsawhouse[2].Value = value; }
            get { return paramSQLsawhouse[2].Value.ToString().TrimEnd(); }
        }
        public string BRANCH
        {
            set { paramSQLsawhouse[3].Value = value; }
            get { return paramSQLsawhouse[3].Value.ToString().TrimEnd(); }
        }
        public string NAME
        {
            set { paramSQLsawhouse[4].Value = value; }
            get { return paramSQLsawhouse[4].Value.ToString().TrimEnd(); }
        }
        public string ADDRESS1
        {
            set { paramSQLsawhouse[5].Value = value; }
            get { return paramSQLsawhouse[5].Value.ToString().TrimEnd(); }
        }
        public string ADDRESS2
        {
            set { paramSQLsawhouse[6].Value = value; }
            get { return paramSQLsawhouse[6].Value.ToString().TrimEnd(); }
        }
        public string ADDRESS3
        {
            set { paramSQLsawhouse[7].Value = value; }
            get { return paramSQLsawhouse[7].Value.ToString().TrimEnd(); }
        }
        public string SUBURB
        {
            set { paramSQLsawhouse[8].Value = value; }
            get { return paramSQLsawhouse[8].Value.ToString().TrimEnd(); }
        }
        public string POST_CODE
        {
            set { paramSQLsawhouse[9].Value = value; }
            get { return paramSQLsawhouse[9].Value.ToString().TrimEnd(); }
        }
        public string COUNTRY
        {
            set { paramSQLsawhouse[10].Value = value; }
            get { return paramSQLsawhouse[10].Value.ToString().TrimEnd(); }
        }
        public string COMMENT
        {
            set { paramSQLsawhouse[11].Value = value; }
            get { return paramSQLsawhouse[11].Value.ToString().TrimEnd(); }
        }
        public string ALLOW_NEG
        {
            set { paramSQLsawhouse[12].Value = value; }
            get { return paramSQLsawhouse[12].Value.ToString().TrimEnd(); }
        }
        public decimal EDIT_STATUS
        {
            set { paramSQLsawhouse[13].Value = value; }
            // Convert.ToDecimal accepts any convertible stored value, such as the int 0 that Clear
            // puts in these parameters.
            get { return Convert.ToDecimal(paramSQLsawhouse[13].Value); }
        }
        public decimal SPARE_NUM_1
        {
            set { paramSQLsawhouse[14].Value = value; }
            get { return Convert.ToDecimal(paramSQLsawhouse[14].Value); }
        }
        public decimal SPARE_NUM_2
        {
            set { paramSQLsawhouse[15].Value = value; }
            get { return Convert.ToDecimal(paramSQLsawhouse[15].Value); }
        }
        public decimal SPARE_NUM_3
        {
            set { paramSQLsawhouse[16].Value = value; }
            get { return Convert.ToDecimal(paramSQLsawhouse[16].Value); }
        }
        public decimal SPARE_NUM_4
        {
            set { paramSQLsawhouse[17].Value = value; }
            get { return Convert.ToDecimal(paramSQLsawhouse[17].Value); }
        }
        public string SPARE_STR
        {
            set { paramSQLsawhouse[18].Value = value; }
            get { return paramSQLsawhouse[18].Value.ToString().TrimEnd(); }
        }

        /// <summary>
        /// Positional access in the same column order as the parameter array. The getter returns a
        /// boxed int for 0, boxed decimals for 13 to 17, and trimmed strings for the rest.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsawhouse[0].Value);
                    case 1:
                        return paramSQLsawhouse[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsawhouse[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsawhouse[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsawhouse[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsawhouse[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLsawhouse[6].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLsawhouse[7].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLsawhouse[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsawhouse[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLsawhouse[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLsawhouse[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLsawhouse[12].Value.ToString().TrimEnd();
                    case 13:
                        return Convert.ToDecimal(paramSQLsawhouse[13].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLsawhouse[14].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLsawhouse[15].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsawhouse[16].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsawhouse[17].Value);
                    case 18:
                        return paramSQLsawhouse[18].Value.ToString().TrimEnd();
                    // An out-of-range index, negative or above 18, reads as an empty string
                    // instead of throwing.
                    default:
                        return string.Empty;
                }
            }
            // Stores the object exactly as given, so setting column 13 to a string keeps a string
            // until a getter converts it. An index outside 0 to 18 is ignored with no error.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsawhouse[0].Value = value;
                        break;
                    case 1:
                        paramSQLsawhouse[1].Value = value;
                        break;
                    case 2:
                        paramSQLsawhouse[2].Value = value;
                        break;
                    case 3:
                        paramSQLsawhouse[3].Value = value;
                        break;
                    case 4:
                        paramSQLsawhouse[4].Value = value;
                        break;
                    case 5:
                        paramSQLsawhouse[5].Value = value;
                        break;
                    case 6:
                        paramSQLsawhouse[6].Value = value;
                        break;
                    case 7:
                        paramSQLsawhouse[7].Value = value;
                        break;
                    case 8:
                        paramSQLsawhouse[8].Value = value;
                        break;
                    case 9:
                        paramSQLsawhouse[9].Value = value;
                        break;
                    case 10:
                        paramSQLsawhouse[10].Value = value;
                        break;
                    case 11:
                        paramSQLsawhouse[11].Value = value;
                        break;
                    case 12:
                        paramSQLsawhouse[12].Value = value;
                        break;
                    case 13:
                        paramSQLsawhouse[13].Value = value;
                        break;
                    case 14:
                        paramSQLsawhouse[14].Value = value;
                        break;
                    case 15:
                        paramSQLsawhouse[15].Value = value;
                        break;
                    case 16:
                        paramSQLsawhouse[16].Value = value;
                        break;
                    case 17:
                        paramSQLsawhouse[17].Value = value;
                        break;
                    case 18:
                        paramSQLsawhouse[18].Value = value;
                        break;
                }
            }
        }
    }
}
