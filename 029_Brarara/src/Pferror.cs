/*
 * Wraps one SQL table as a single-record buffer. Five SqlParameter objects hold the current row's
 * columns, and the typed properties and the int indexer read and write them. Find, Save, Delete,
 * Reread and ZeroFile hand that same array to SqlInterface together with the table number that
 * Open obtained. Open has to run first, because every database call passes _tableNumber, which
 * stays 0 until then. _found and _status track whether the buffer holds a row that the last
 * operation found or saved: Found() exposes the first, and Reread only refreshes when the second
 * is true. FileDef and FileStat report table statistics and open state, and the remaining helpers
 * describe the columns through Utilities.
 */
namespace Brarara
{
    public class Pferror : AbstractTable
    {
        internal SqlInterface        SqlInterface;
        /// <summary>
        /// Open sets this and Close clears it; nothing else in this class reads it.
        /// </summary>
        internal bool                _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile reset it,
        /// while Open leaves it as it was.
        /// </summary>
        internal bool                _found;
        /// <summary>
        /// Gates Reread; Open clears only this flag and not _found.
        /// </summary>
        internal bool                _status;
        /// <summary>
        /// Handle returned by SqlOpenTable; it is 0, the int default, until Open runs.
        /// </summary>
        internal int                 _tableNumber;
        /// <summary>
        /// This class never writes _fileMode, so FileStat reports whatever it holds, 0 by default.
        /// </summary>
        internal int                 _fileMode;
        /// <summary>
        /// Reported by FileStat: 0 initially and after Close, 1 after Open or ZeroFile, 3 after a
        /// Find that returned a row.
        /// </summary>
        internal int                 _openStatus;
        internal Utilities           Utilities                   = new Utilities();

        /// <summary>
        /// Record buffer with slot 0 RECNUM (Int), 1 ERROR_DESCR (VarChar 40), 2 NOTE (VarChar 22),
        /// and 3 ACTION and 4 RESERVED (VarChar 1); the properties, the indexer and every
        /// SqlInterface call rely on this slot order.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[]
                                     paramSQLpferror             =
                                          new System.Data.SqlClient.SqlParameter[5];

        internal System.DateTime     _baseDate                   = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime     _sqlMinDate                 = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string              _fileName                   = "pferror";
        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 5 + 0 = 5.
        /// </summary>
        internal int[]               overlapFieldNumbers         = new int[] {};

        public Pferror(ref SqlInterface
                       SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLpferror[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLpferror[1] = new System.Data.SqlClient.SqlParameter("@ERROR_DESCR", System.Data.SqlDbType.VarChar, 40);
            paramSQLpferror[2] = new System.Data.SqlClient.SqlParameter("@NOTE", System.Data.SqlDbType.VarChar, 22);
            paramSQLpferror[3] = new System.Data.SqlClient.SqlParameter("@ACTION", System.Data.SqlDbType.VarChar, 1);
            paramSQLpferror[4] = new System.Data.SqlClient.SqlParameter("@RESERVED", System.Data.SqlDbType.VarChar, 1);
            // Clear gives every slot a non-null value, so the string getters, which call ToString,
            // can be read before any Find.
            Clear();
        }

        public override void Clear()
        {
            // RECNUM goes back to 0 and the strings to empty, and both flags drop, so Found()
            // stays false until the next successful Find or Save.
            paramSQLpferror[0].Value = 0;
            paramSQLpferror[1].Value = string.Empty;
            paramSQLpferror[2].Value = string.Empty;
            paramSQLpferror[3].Value = string.Empty;
            paramSQLpferror[4].Value = string.Empty;
            _status = false;
            _found = false;
        }

        public override void Close()
        {
            // Only in-memory state changes: no SqlInterface call is made, and the buffer values
            // and _tableNumber are kept.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public override void Delete()
        {
            // The whole buffer goes to SqlDeleteRecord; afterwards both flags are false, yet the
            // parameters still hold the deleted row's values until Clear or another Find.
            SqlInterface.SqlDeleteRecord(ref paramSQLpferror, _tableNumber);
            _status = false;
            _found = false;
        }

        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload supplies throwaway locals for the outputs the caller
            // did not ask for and forwards to the seven-argument form, so only the caller's own
            // ref arguments come back.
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
            // Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty whatever the
            // table; only the four row and column figures come from SqlGetTableStats for
            // _tableNumber.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename,
                                      ref int OpenStatus)
        {
            // FileMode is discarded, so this form returns only the name and the open status.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref string Filename,
                                      ref int OpenStatus,
                                      ref int FileMode)
        {
            // _fileName is "pferror", the same name Open passes to SqlOpenTable.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public override void Find(ref bool FOUND,
                                  int relativeOperator,
                                  int index)
        {
            // relativeOperator and index pass through unchanged; the boolean from SqlGetRecord
            // becomes both _found and _status, and FOUND mirrors it for the caller.
            _found = SqlInterface.SqlGetRecord(ref paramSQLpferror, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Only a hit raises the open status to 3; a miss keeps the previous value.
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public override void Open()
        {
            // Whatever SqlOpenTable returns becomes the handle that every later call in this class
            // uses.
            _tableNumber = SqlInterface.SqlOpenTable("pferror");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        public override void Reread()
        {
            // With no current row (_status false), no database call is made and _status just
            // copies the present _found; otherwise the buffer is refreshed and both flags take the
            // SqlReread result.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLpferror, _tableNumber);
            }
            _status = _found;
        }

        public override void Save()
        {
            // The save result drives both flags, so Found() after Save reports whether
            // SqlPutRecord succeeded, not whether a lookup matched.
            _found = SqlInterface.SqlPutRecord(ref paramSQLpferror, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // SqlUnlock takes no table number, so this call is not limited to this table.
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // After truncation both flags are forced false and the open status returns to 1, as
            // just after Open; Clear then empties the buffer.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Utilities receives the live parameter array, so the row added reflects the buffer as
            // it stands now, whether or not a row was found.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpferror);
        }

        public bool Contains(string ColumnName)
        {
            // The lookup goes through SqlInterface.NexusFieldNames for this table number with a
            // count of 5, so it depends on Open having set _tableNumber.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLpferror.Length +
                                        overlapFieldNumbers.Length));
        }

        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLpferror);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale consult the parameter array, whose sizes the
            // constructor set (40 for ERROR_DESCR, 22 for NOTE), rather than the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLpferror);
        }

        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLpferror.Length +
                                       overlapFieldNumbers.Length));
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLpferror);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLpferror);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        public int RECNUM {
            get
            {
                // Convert.ToInt32 accepts the int stored by Clear; a non-numeric string written
                // through the setter makes it throw FormatException.
                return System.Convert.ToInt32(paramSQLpferror[0].Value);
            }
            set
            {
                paramSQLpferror[0].Value = value;
            }
        }

        public string ERROR_DESCR {
            get
            {
                // Trailing spaces are trimmed on read, so "ABC  " comes back as "ABC", while the
                // stored value keeps its padding.
                return paramSQLpferror[1].Value.ToString().TrimEnd();
            }
            set
            {
                // Stored as given, with no length check or trimming; the getter calls ToString on
                // it, so it must not be null.
                paramSQLpferror[1].Value = value;
            }
        }

        public string NOTE {
            get
            {
                return paramSQLpferror[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpferror[2].Value = value;
            }
        }

        public string ACTION {
            get
            {
                return paramSQLpferror[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpferror[3].Value = value;
            }
        }

        public string RESERVED {
            get
            {
                return paramSQLpferror[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpferror[4].Value = value;
            }
        }

        /// <summary>
        /// Indexes 0 to 4 map to the same slots as the named properties; reading any other index
        /// yields an empty string, and writing one is ignored.
        /// </summary>
        public object this[int index] {
            get {
                switch (index) {
                    case 0:
                        // Slot 0 is returned as a boxed int and the others as trimmed strings,
                        // matching what the named properties give.
                        return System.Convert.ToInt32(paramSQLpferror[0].Value);
                    case 1:
                        return paramSQLpferror[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLpferror[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLpferror[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLpferror[4].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set {
                switch (index) {
                    case 0:
                        paramSQLpferror[0].Value = value;
                        break;
                    case 1:
                        paramSQLpferror[1].Value = value;
                        break;
                    case 2:
                        paramSQLpferror[2].Value = value;
                        break;
                    case 3:
                        paramSQLpferror[3].Value = value;
                        break;
                    case 4:
                        paramSQLpferror[4].Value = value;
                        break;
                }
            }
        }
    }
}
