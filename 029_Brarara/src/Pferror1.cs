/*
 * Keeps the current row of the "pferror1" table in a five-slot SqlParameter array. Callers fill or
 * read it through the named properties or the indexer, and the same array travels to SqlInterface
 * on every Find, Save, Delete and Reread. Open fetches the table handle those calls need; before
 * that, _tableNumber is still 0. The two flags record whether the last fetch or write produced a
 * row, and Reread consults _status before touching the database. FileDef, FileStat and the column
 * helpers report statistics, open state and column shape, with the column helpers going through
 * Utilities.
 */
namespace Brarara
{
    public class Pferror1 : AbstractTable
    {
        internal SqlInterface        SqlInterface;
        /// <summary>
        /// Open turns this on and Close turns it off; no other member of this class looks at it.
        /// </summary>
        internal bool                _fileIsOpen;
        /// <summary>
        /// Holds the outcome of the most recent Find, Save or Reread; Open does not reset it.
        /// </summary>
        internal bool                _found;
        /// <summary>
        /// Decides whether Reread goes to the database; it follows _found except after Open, which
        /// clears only this one.
        /// </summary>
        internal bool                _status;
        /// <summary>
        /// Zero until Open stores the handle from SqlOpenTable; all SqlInterface calls below pass
        /// it.
        /// </summary>
        internal int                 _tableNumber;
        /// <summary>
        /// Nothing in this class assigns _fileMode, so FileStat hands back its default of 0.
        /// </summary>
        internal int                 _fileMode;
        /// <summary>
        /// Open-state code returned by FileStat: Close sets 0, Open and ZeroFile set 1, and a
        /// successful Find sets 3.
        /// </summary>
        internal int                 _openStatus;
        internal Utilities           Utilities                   = new Utilities();

        /// <summary>
        /// Column order is RECNUM, ERROR_DESCR (size 40), NOTE (size 22), ACTION and RESERVED (size
        /// 1 each); the properties and the indexer address these slots by position.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[]
                                     paramSQLpferror1            =
                                          new System.Data.SqlClient.SqlParameter[5];

        internal System.DateTime     _baseDate                   = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime     _sqlMinDate                 = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string              _fileName                   = "pferror1";
        /// <summary>
        /// No overlap fields, so the column count handed to Contains and Ordinal is 5.
        /// </summary>
        internal int[]               overlapFieldNumbers         = new int[] {};

        public Pferror1(ref SqlInterface
                        SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLpferror1[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLpferror1[1] = new System.Data.SqlClient.SqlParameter("@ERROR_DESCR", System.Data.SqlDbType.VarChar, 40);
            paramSQLpferror1[2] = new System.Data.SqlClient.SqlParameter("@NOTE", System.Data.SqlDbType.VarChar, 22);
            paramSQLpferror1[3] = new System.Data.SqlClient.SqlParameter("@ACTION", System.Data.SqlDbType.VarChar, 1);
            paramSQLpferror1[4] = new System.Data.SqlClient.SqlParameter("@RESERVED", System.Data.SqlDbType.VarChar, 1);
            // Without this call the string slots would hold null, and their getters, which call
            // ToString, would fail on first read.
            Clear();
        }

        public override void Clear()
        {
            // Empties the buffer and lowers both flags without contacting the database.
            paramSQLpferror1[0].Value = 0;
            paramSQLpferror1[1].Value = string.Empty;
            paramSQLpferror1[2].Value = string.Empty;
            paramSQLpferror1[3].Value = string.Empty;
            paramSQLpferror1[4].Value = string.Empty;
            _status = false;
            _found = false;
        }

        public override void Close()
        {
            // The table handle and the column values survive Close; only the flags and the
            // open-state code are reset.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public override void Delete()
        {
            // Both flags drop after the delete, but the deleted row's values remain in the buffer
            // until something overwrites them.
            SqlInterface.SqlDeleteRecord(ref paramSQLpferror1, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Convenience overload: the other outputs go into discarded locals, and the full form does
        /// the work.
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

        public override void FileDef(ref int CurrentNumberOfRows,
                                     ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows,
                                     ref int MaximumNumberOfRows,
                                     ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows,
                                     ref int MaximumNumberOfRows,
                                     ref int NumberOfColumns,
                                     ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows,
                                     ref int MaximumNumberOfRows,
                                     ref int NumberOfColumns,
                                     ref int RowLength,
                                     ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows,
                                     ref int MaximumNumberOfRows,
                                     ref int NumberOfColumns,
                                     ref int RowLength,
                                     ref int Flags,
                                     ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows,
                                     ref int MaximumNumberOfRows,
                                     ref int NumberOfColumns,
                                     ref int RowLength,
                                     ref int Flags,
                                     ref int FileVersion,
                                     ref string CompressionTable)
        {
            // These three outputs are constants for this table; SqlGetTableStats fills in the
            // rows, maximum rows, columns and row length.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename,
                                      ref int OpenStatus)
        {
            // Local placeholder so the three-argument form can be reused; its value is dropped.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref string Filename,
                                      ref int OpenStatus,
                                      ref int FileMode)
        {
            // Copies state only, with no database call; Filename is always "pferror1".
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public override void Find(ref bool FOUND,
                                  int relativeOperator,
                                  int index)
        {
            // The SqlGetRecord result sets both _found and _status, and FOUND returns it to the
            // caller; relativeOperator and index are not checked here.
            _found = SqlInterface.SqlGetRecord(ref paramSQLpferror1, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // A miss leaves _openStatus as it was, for example still 1 right after Open.
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public override void Open()
        {
            // The table name is passed as a literal equal to _fileName; later calls use the
            // returned handle.
            _tableNumber = SqlInterface.SqlOpenTable("pferror1");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        public override void Reread()
        {
            // When _status is false no reread happens and _status is copied from _found; when
            // true, the buffer is reloaded and both flags follow SqlReread.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLpferror1, _tableNumber);
            }
            _status = _found;
        }

        public override void Save()
        {
            // After Save, Found() tells whether SqlPutRecord succeeded, because its result is
            // stored in _found.
            _found = SqlInterface.SqlPutRecord(ref paramSQLpferror1, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // Passes no table handle, so this call is not tied to this table.
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // Truncation empties the table; the flags are then forced false, the open-state code
            // becomes 1 and the buffer is cleared.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Appends the buffer's present values, so call it after Find or after setting
            // properties.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpferror1);
        }

        public bool Contains(string ColumnName)
        {
            // Lookup by name in SqlInterface.NexusFieldNames for this table's handle, bounded by 5
            // columns; it needs Open to have run.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLpferror1.Length +
                                        overlapFieldNumbers.Length));
        }

        public System.Data.DataTable CreateDataTable()
        {
            // The resulting DataTable takes the name "pferror1" and is shaped from the parameter
            // definitions.
            return Utilities.CreateDataTable(_fileName, ref paramSQLpferror1);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // Answers from the parameter array built in the constructor, where ERROR_DESCR has
            // size 40 and NOTE 22, not from the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLpferror1);
        }

        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLpferror1.Length +
                                       overlapFieldNumbers.Length));
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLpferror1);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLpferror1);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        public int RECNUM {
            get
            {
                // Clear stores 0 here, so the conversion succeeds before any Find; a non-numeric
                // string set through the setter makes it throw.
                return System.Convert.ToInt32(paramSQLpferror1[0].Value);
            }
            set
            {
                paramSQLpferror1[0].Value = value;
            }
        }

        public string ERROR_DESCR {
            get
            {
                // TrimEnd drops trailing blanks on read, so "AB   " becomes "AB"; the buffer
                // itself is not trimmed.
                return paramSQLpferror1[1].Value.ToString().TrimEnd();
            }
            set
            {
                // No trimming or length check on write; leave it non-null, since the getter calls
                // ToString on it.
                paramSQLpferror1[1].Value = value;
            }
        }

        public string NOTE {
            get
            {
                return paramSQLpferror1[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpferror1[2].Value = value;
            }
        }

        public string ACTION {
            get
            {
                return paramSQLpferror1[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpferror1[3].Value = value;
            }
        }

        public string RESERVED {
            get
            {
                return paramSQLpferror1[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpferror1[4].Value = value;
            }
        }

        /// <summary>
        /// Positions 0 to 4 follow the slot order above; an unknown index reads as an empty string
        /// and is silently ignored on write.
        /// </summary>
        public object this[int index] {
            get {
                switch (index) {
                    case 0:
                        // Position 0 returns a boxed int and positions 1 to 4 return trimmed
                        // strings, the same values the named properties give.
                        return System.Convert.ToInt32(paramSQLpferror1[0].Value);
                    case 1:
                        return paramSQLpferror1[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLpferror1[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLpferror1[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLpferror1[4].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set {
                switch (index) {
                    case 0:
                        paramSQLpferror1[0].Value = value;
                        break;
                    case 1:
                        paramSQLpferror1[1].Value = value;
                        break;
                    case 2:
                        paramSQLpferror1[2].Value = value;
                        break;
                    case 3:
                        paramSQLpferror1[3].Value = value;
                        break;
                    case 4:
                        paramSQLpferror1[4].Value = value;
                        break;
                }
            }
        }
    }
}
