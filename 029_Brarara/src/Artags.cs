/*
 * Holds one row of the artags table in memory and moves it to and from the database through
 * SqlInterface. Nine SqlParameter objects act as the row buffer; the typed properties and the
 * integer indexer read and write their Value fields. Open gets a table number from SqlInterface,
 * and every later data call (Find, Save, Delete, Reread, ZeroFile, FileDef) passes that number,
 * usually with the parameter array. _found and _status record whether the buffer holds a row that
 * was loaded or saved successfully, and Reread only queries when _status is set. Open has to come
 * first, because _tableNumber stays 0 until it runs.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class Artags : AbstractTable
    {
        /// <summary>
        /// Shared database gateway that is handed in by the constructor; every data operation goes
        /// through it, keyed by _tableNumber.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// True when the last Find, Save or Reread succeeded; Clear, Close, Delete and ZeroFile
        /// reset it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gate for Reread: it is only true after a successful Find, Save or Reread, so Reread
        /// never queries for a buffer that was cleared or deleted.
        /// </summary>
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat. Open and ZeroFile set it to 1, a successful Find sets it to 3, and
        /// Close sets it to 0.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Row buffer with a fixed column order: index 0 is RECNUM and index 8 is SPARE_STR. The
        /// properties, the indexer and the Utilities helpers all depend on these positions and this
        /// length.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLartags = new System.Data.SqlClient.SqlParameter[9];
        internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "artags";
        /// <summary>
        /// Empty here, so the column count passed to Contains and Ordinal is 9 + 0 = 9.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// The parameters are built in column order. The VarChar sizes set here are the widths that
        /// MaxLength reports later.
        /// </summary>
        public Artags(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLartags[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLartags[1] = new System.Data.SqlClient.SqlParameter("@TAG_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLartags[2] = new System.Data.SqlClient.SqlParameter("@TAG_DESC", System.Data.SqlDbType.VarChar, 30);
            paramSQLartags[3] = new System.Data.SqlClient.SqlParameter("@DATE_DESC", System.Data.SqlDbType.VarChar, 8);
            paramSQLartags[4] = new System.Data.SqlClient.SqlParameter("@NUM_DESC", System.Data.SqlDbType.VarChar, 8);
            paramSQLartags[5] = new System.Data.SqlClient.SqlParameter("@STR_DESC", System.Data.SqlDbType.VarChar, 8);
            paramSQLartags[6] = new System.Data.SqlClient.SqlParameter("@USED_FIELDS", System.Data.SqlDbType.VarChar, 3);
            paramSQLartags[7] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLartags[8] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 5);

            // Gives every parameter a non-null Value, which the string getters need because they
            // call Value.ToString().
            Clear();
        }

        /// <summary>
        /// Resets the buffer to 0 for numeric columns and empty strings for the rest. It also drops
        /// both flags, so a following Reread does not query.
        /// </summary>
        public override void Clear()
        {
            paramSQLartags[0].Value = 0;
            paramSQLartags[1].Value = string.Empty;
            paramSQLartags[2].Value = string.Empty;
            paramSQLartags[3].Value = string.Empty;
            paramSQLartags[4].Value = string.Empty;
            paramSQLartags[5].Value = string.Empty;
            paramSQLartags[6].Value = string.Empty;
            paramSQLartags[7].Value = 0;
            paramSQLartags[8].Value = string.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Changes local state only. No SqlInterface call is made, and _tableNumber keeps its
        /// value.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the current buffer to SqlDeleteRecord. Afterwards both flags are false, so Reread
        /// will not try to load the deleted row.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLartags, _tableNumber);

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not expose with throwaway locals
        /// and forwards to the seven-argument form. The caller gets back only the leading values.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
            ref CurrentNumberOfRows,
            ref MaximumNumberOfRows,
            ref NumberOfColumns,
            ref RowLength,
            ref Flags,
            ref FileVersion,
            ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
            ref CurrentNumberOfRows,
            ref MaximumNumberOfRows,
            ref NumberOfColumns,
            ref RowLength,
            ref Flags,
            ref FileVersion,
            ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
            ref CurrentNumberOfRows,
            ref MaximumNumberOfRows,
            ref NumberOfColumns,
            ref RowLength,
            ref Flags,
            ref FileVersion,
            ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
            ref CurrentNumberOfRows,
            ref MaximumNumberOfRows,
            ref NumberOfColumns,
            ref RowLength,
            ref Flags,
            ref FileVersion,
            ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
            ref CurrentNumberOfRows,
            ref MaximumNumberOfRows,
            ref NumberOfColumns,
            ref RowLength,
            ref Flags,
            ref FileVersion,
            ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(
            ref CurrentNumberOfRows,
            ref MaximumNumberOfRows,
            ref NumberOfColumns,
            ref RowLength,
            ref Flags,
            ref FileVersion,
            ref CompressionTable);

        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed constants (0, 1, empty). Only the four
        /// row and column statistics come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Discards the file mode and returns only the name and the open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(
            ref Filename,
            ref OpenStatus,
            ref FileMode);
        }

        /// <summary>
        /// Reports the cached fields and does not query the database, so OpenStatus reflects the
        /// last Open, Find, ZeroFile or Close.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed straight to SqlGetRecord along with the buffer (by
        /// ref), and it returns whether a row matched.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLartags, _tableNumber, relativeOperator, index);
            // Mirroring _found into _status lets a later Reread refresh the row that was just
            // found.
            _status = _found;

            if (_found == true)
            {
                // Only success changes the open status. A failed Find leaves it at whatever Open
                // or an earlier Find set.
                _openStatus = 3;
            }


            FOUND = _found;
        }

        public override void Open()
        {
            // Passes the literal table name, which matches _fileName.
            _tableNumber = SqlInterface.SqlOpenTable("artags");

            _fileIsOpen = true;
            // Only _status is reset here, and _found keeps its old value. Example: a successful
            // Find followed by Open leaves _found true and _status false, and a later Reread then
            // sets _status back to true without querying.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Has no effect for this table.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// With _status false, no query runs and _status just takes the current _found. After Clear
        /// or Delete both stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLartags, _tableNumber);
            }

            _status = _found;
        }

        /// <summary>
        /// Whether SqlPutRecord reports success decides both flags, so a failed save also blocks
        /// Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLartags, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// After truncating, the state is reset as after Open and the buffer is cleared. Both flags
        /// end up false whatever the truncate returns.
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
        /// Appends the buffer's current values as a new row of dt.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLartags);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, limited to 9
        /// columns.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLartags.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Builds an empty DataTable named artags whose columns come from the parameter array.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLartags);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLartags);
        }

        /// <summary>
        /// Uses the same lookup as Contains, but returns the column's position instead of a yes or
        /// no.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLartags.Length + overlapFieldNumbers.Length));
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLartags);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLartags);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Convert.ToInt32 throws if a non-numeric value was stored through the indexer, because
        /// the indexer accepts any object.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLartags[0].Value);
            }
            set
            {
                paramSQLartags[0].Value = value;
            }
        }

        /// <summary>
        /// Each string getter trims trailing spaces. Setters store the value as given, without
        /// trimming or checking its length against the parameter size.
        /// </summary>
        public string TAG_CODE
        {
            get
            {
                return paramSQLartags[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLartags[1].Value = value;
            }
        }

        public string TAG_DESC
        {
            get
            {
                return paramSQLartags[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLartags[2].Value = value;
            }
        }

        public string DATE_DESC
        {
            get
            {
                return paramSQLartags[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLartags[3].Value = value;
            }
        }

        public string NUM_DESC
        {
            get
            {
                return paramSQLartags[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLartags[4].Value = value;
            }
        }

        public string STR_DESC
        {
            get
            {
                return paramSQLartags[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLartags[5].Value = value;
            }
        }

        public string USED_FIELDS
        {
            get
            {
                return paramSQLartags[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLartags[6].Value = value;
            }
        }

        /// <summary>
        /// Read through Convert.ToDecimal, so it has the same limits as RECNUM on values stored
        /// through the indexer.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLartags[7].Value);
            }
            set
            {
                paramSQLartags[7].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLartags[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLartags[8].Value = value;
            }
        }

        /// <summary>
        /// Gives positional access that matches the properties. Indexes 0 to 8 map to the parameter
        /// positions.
        /// </summary>
        public object this[int index]
        {

            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLartags[0].Value);
                    case 1:
                        return paramSQLartags[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLartags[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLartags[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLartags[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLartags[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLartags[6].Value.ToString().TrimEnd();
                    case 7:
                        return Convert.ToDecimal(paramSQLartags[7].Value);
                    case 8:
                        return paramSQLartags[8].Value.ToString().TrimEnd();
                    // An out-of-range index returns an empty string instead of throwing.
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Stores the object without converting it. An out-of-range index is ignored
                // silently, so a bad index loses the write.
                switch (index)
                {
                    case 0:
                        paramSQLartags[0].Value = value;
                        break;
                    case 1:
                        paramSQLartags[1].Value = value;
                        break;
                    case 2:
                        paramSQLartags[2].Value = value;
                        break;
                    case 3:
                        paramSQLartags[3].Value = value;
                        break;
                    case 4:
                        paramSQLartags[4].Value = value;
                        break;
                    case 5:
                        paramSQLartags[5].Value = value;
                        break;
                    case 6:
                        paramSQLartags[6].Value = value;
                        break;
                    case 7:
                        paramSQLartags[7].Value = value;
                        break;
                    case 8:
                        paramSQLartags[8].Value = value;
                        break;
                }
            }
        }
    }

}
