/*
 * Holds one row of the safrtmtr SQL table in a fixed array of six SqlParameters, which is both the
 * current-record buffer and the parameter set handed to SqlInterface for get, put, reread and
 * delete. The typed properties and the integer indexer read and write those parameter values. Open
 * must run first, because it obtains the table number that the record and table-stat calls pass
 * on. Find, Save and Reread then set _found and _status, which Reread checks and Found reports.
 * The utility methods give the same array to a Utilities helper for DataTable and column-metadata
 * work.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Safrtmtr : AbstractTable
    {
        /// <summary>
        /// Shared reference received from the constructor; every SQL operation in this class goes
        /// through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        internal bool _found;
        /// <summary>
        /// True only after a successful Find, Save or Reread; Reread skips the SQL call while this
        /// is false.
        /// </summary>
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open or ZeroFile, and 3 by a Find that succeeds; FileStat
        /// reports it.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 6 + 0 = 6.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Array position is the indexer position and the column order used by the Utilities
        /// helpers: 0 RECNUM through 5 AMOUNT.
        /// </summary>
        internal SqlParameter[] paramSQLsafrtmtr = new SqlParameter[6];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "safrtmtr";

        // Constructor
        public Safrtmtr(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Each parameter name is the column name prefixed with @; the strings are VarChar of
            // length 5 or 1.
            paramSQLsafrtmtr[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsafrtmtr[1] = new SqlParameter("@SENDING_WH", SqlDbType.VarChar, 5);
            paramSQLsafrtmtr[2] = new SqlParameter("@RECEIVING_WH", SqlDbType.VarChar, 5);
            paramSQLsafrtmtr[3] = new SqlParameter("@PERC_DOLL_VALUE", SqlDbType.VarChar, 1);
            paramSQLsafrtmtr[4] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLsafrtmtr[5] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
            // Clear gives every parameter a non-null Value, so the getters can convert or call
            // ToString right after construction.
            Clear();
        }

        // Variable to property function definitions
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsafrtmtr[0].Value); }
            set { paramSQLsafrtmtr[0].Value = value; }
        }
        public string SENDING_WH
        {
            // Trailing spaces are removed on read, so a stored "W1   " comes back as "W1"; the
            // setter stores the value exactly as given.
            get { return paramSQLsafrtmtr[1].Value.ToString().TrimEnd(); }
            set { paramSQLsafrtmtr[1].Value = value; }
        }
        public string RECEIVING_WH
        {
            get { return paramSQLsafrtmtr[2].Value.ToString().TrimEnd(); }
            set { paramSQLsafrtmtr[2].Value = value; }
        }
        public string PERC_DOLL_VALUE
        {
            get { return paramSQLsafrtmtr[3].Value.ToString().TrimEnd(); }
            set { paramSQLsafrtmtr[3].Value = value; }
        }
        public string TYPE
        {
            get { return paramSQLsafrtmtr[4].Value.ToString().TrimEnd(); }
            set { paramSQLsafrtmtr[4].Value = value; }
        }
        public decimal AMOUNT
        {
            get { return Convert.ToDecimal(paramSQLsafrtmtr[5].Value); }
            set { paramSQLsafrtmtr[5].Value = value; }
        }
        /// <summary>
        /// Indexes 0 to 5 return the same converted values as the matching properties.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsafrtmtr[0].Value);
                    case 1: return paramSQLsafrtmtr[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLsafrtmtr[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLsafrtmtr[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLsafrtmtr[4].Value.ToString().TrimEnd();
                    case 5: return Convert.ToDecimal(paramSQLsafrtmtr[5].Value);
                }
                // Any other index returns an empty string; the setter silently ignores such an
                // index.
                return string.Empty;
            }
            set
            {
                switch (index)
                {
                    case 0: paramSQLsafrtmtr[0].Value = value; break;
                    case 1: paramSQLsafrtmtr[1].Value = value; break;
                    case 2: paramSQLsafrtmtr[2].Value = value; break;
                    case 3: paramSQLsafrtmtr[3].Value = value; break;
                    case 4: paramSQLsafrtmtr[4].Value = value; break;
                    case 5: paramSQLsafrtmtr[5].Value = value; break;
                }
            }
        }

        // Required functions
        public override void Clear()
        {
            // Only the buffer and the record flags are reset; the open state and table number stay
            // as they are.
            paramSQLsafrtmtr[0].Value = 0;
            paramSQLsafrtmtr[1].Value = string.Empty;
            paramSQLsafrtmtr[2].Value = string.Empty;
            paramSQLsafrtmtr[3].Value = string.Empty;
            paramSQLsafrtmtr[4].Value = string.Empty;
            paramSQLsafrtmtr[5].Value = 0;
            _status = false;
            _found = false;
        }

        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public override void Delete()
        {
            // Both flags are cleared afterwards, so Reread makes no SQL call until the next
            // successful Find or Save.
            SqlInterface.SqlDeleteRecord(ref paramSQLsafrtmtr, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter overload creates local defaults for the missing outputs and delegates to
        /// the seven-argument version, discarding those locals.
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

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, version and compression table are fixed values; only the row and column
            // figures come from SQL.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Returns cached state only, with no database call.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The buffer is passed by ref together with the relative operator and index, and the
            // boolean result becomes _found, _status and FOUND.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsafrtmtr, _tableNumber, relativeOperator, index);
            _status = _found;
            // A failed Find leaves _openStatus at its previous value.
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        public override void Open()
        {
            // The literal matches _fileName; the returned number identifies this table in later
            // SqlInterface calls.
            _tableNumber = SqlInterface.SqlOpenTable("safrtmtr");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
            // intentionally empty
        }

        public override void Reread()
        {
            // If _status is false, no SQL call is made and _status is simply copied from _found.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsafrtmtr, _tableNumber);
            _status = _found;
        }

        public override void Save()
        {
            // The result of the put becomes both _found and _status, so a Reread directly after a
            // successful Save goes to SQL.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsafrtmtr, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // The truncate result is overwritten just below: both flags end false, _openStatus
            // returns to 1, and the buffer is cleared.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        // Utility functions
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Appends the current buffer values as a row of dt.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsafrtmtr);
        }

        public bool Contains(string ColumnName)
        {
            // Looks up the name in the field names that SqlInterface holds for this table number,
            // within the first six columns.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsafrtmtr.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            // Builds the table schema from the parameter array and names the table after
            // _fileName.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsafrtmtr);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // The size, precision and scale lookups read the parameter definitions, not the
            // database.
            return Utilities.MaxLength(ColumnName, ref paramSQLsafrtmtr);
        }

        public int Ordinal(string ColumnName)
        {
            // Uses the same lookup and column count as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsafrtmtr.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsafrtmtr);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsafrtmtr);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }
    }
}
