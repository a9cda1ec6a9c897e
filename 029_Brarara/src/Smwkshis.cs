/*
 * Keeps one row of the smwkshis SQL table in a fixed array of fourteen SqlParameter objects, which
 * serves both as the record buffer and as the argument list handed to every SqlInterface call.
 * Open obtains the table number that every later database call uses. Find, Reread, Save, Delete
 * and ZeroFile pass the array to SqlInterface and record the outcome in _found and _status, while
 * _openStatus becomes 1 after Open or ZeroFile, 0 after Close and 3 after a successful Find. Typed
 * properties and an integer indexer read and write the same array slots, trimming strings on read
 * and raising early dates on write.
 */
namespace Brarara
{
    using System;
    using System.Data;

    public class Smwkshis : AbstractTable
    {
        /// <summary>
        /// Shared connection wrapper taken from the constructor; every database operation and the
        /// column-name lookups in Contains and Ordinal go through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// _found holds the result of the last lookup or write, and _status gates Reread; both are
        /// cleared by Clear, Close, Delete and ZeroFile.
        /// </summary>
        internal bool _found;
        internal bool _status;
        /// <summary>
        /// Stays 0 (the int default) until Open assigns it, so Find, Save, Delete, FileDef,
        /// ZeroFile, Contains and Ordinal all depend on Open having run first.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot order here is the column order used by the indexer, so index 5 is always QTY and
        /// index 13 is always SPARE_STR.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsmwkshis = new System.Data.SqlClient.SqlParameter[14];
        /// <summary>
        /// Value that Clear puts into both date slots as their empty value; Clear stores it
        /// directly, without going through the clamp applied by the date setters.
        /// </summary>
        internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound applied by the WEEK_END_DATE and SPARE_DATE_1 setters and by the matching
        /// indexer cases.
        /// </summary>
        internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "smwkshis";
        /// <summary>
        /// Empty, so the column count passed to Contains and Ordinal is exactly 14 + 0 = 14.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Each parameter gets its SQL type, and the string columns also get a size (5, 25, 10 and
        /// 100). Clear then gives every slot a non-null Value, so the string getters can call
        /// ToString on a fresh object without throwing.
        /// </summary>
        public Smwkshis(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLsmwkshis[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsmwkshis[1] = new System.Data.SqlClient.SqlParameter("@WEEK_END_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsmwkshis[2] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsmwkshis[3] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLsmwkshis[4] = new System.Data.SqlClient.SqlParameter("@CUSTOMER", System.Data.SqlDbType.VarChar, 10);
            paramSQLsmwkshis[5] = new System.Data.SqlClient.SqlParameter("@QTY", System.Data.SqlDbType.Decimal);
            paramSQLsmwkshis[6] = new System.Data.SqlClient.SqlParameter("@VALUE", System.Data.SqlDbType.Decimal);
            paramSQLsmwkshis[7] = new System.Data.SqlClient.SqlParameter("@COST", System.Data.SqlDbType.Decimal);
            paramSQLsmwkshis[8] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsmwkshis[9] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsmwkshis[10] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsmwkshis[11] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsmwkshis[12] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            paramSQLsmwkshis[13] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            Clear();
            return;
        }

        /// <summary>
        /// Resets the buffer to an empty record: 0 for the numeric slots, _baseDate for the dates
        /// and string.Empty for the strings. It does not touch _openStatus or _fileIsOpen, so the
        /// table stays open.
        /// </summary>
        public override void Clear()
        {
            paramSQLsmwkshis[0].Value = 0;
            paramSQLsmwkshis[1].Value = _baseDate;
            paramSQLsmwkshis[2].Value = string.Empty;
            paramSQLsmwkshis[3].Value = string.Empty;
            paramSQLsmwkshis[4].Value = string.Empty;
            paramSQLsmwkshis[5].Value = 0;
            paramSQLsmwkshis[6].Value = 0;
            paramSQLsmwkshis[7].Value = 0;
            paramSQLsmwkshis[8].Value = 0;
            paramSQLsmwkshis[9].Value = 0;
            paramSQLsmwkshis[10].Value = 0;
            paramSQLsmwkshis[11].Value = 0;
            paramSQLsmwkshis[12].Value = _baseDate;
            paramSQLsmwkshis[13].Value = string.Empty;
            _status = false;
            _found = false;
            return;
        }

        /// <summary>
        /// Only resets local flags and makes no SqlInterface call. _tableNumber is kept, so the
        /// field values and the table number survive a Close.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
            return;
        }

        public override void Delete()
        {
            // The whole current buffer is passed, so the row acted on depends on what the buffer
            // holds, normally the values left by a Find. Afterwards the flags are cleared but the
            // field values stay in place.
            this.SqlInterface.SqlDeleteRecord(ref paramSQLsmwkshis, _tableNumber);
            _status = false;
            _found = false;
            return;
        }

        /// <summary>
        /// Each shorter FileDef overload creates throw-away locals for the outputs the caller did
        /// not ask for and forwards to the seven-argument version, so all of them return the same
        /// statistics.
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
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty whatever the caller
        /// passed in. Only the four row and column figures come from SqlGetTableStats for the open
        /// table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
            return;
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
            return;
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports cached fields only and makes no database call, so after Close it shows
            // OpenStatus 0 while still returning the name "smwkshis".
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            return;
        }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index are forwarded unchanged to SqlGetRecord. Because the
            // properties read from the same array passed here, whatever that call leaves in the
            // array is what the getters return afterwards.
            _found = this.SqlInterface.SqlGetRecord(ref paramSQLsmwkshis, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Only a successful lookup changes _openStatus; a miss leaves it at the value set
                // earlier, for example 1 after Open.
                _openStatus = 3;
            }
            FOUND = _found;
            return;
        }

        public override void Open()
        {
            // The returned number becomes the key for every later call. _status starts false, so
            // Reread does nothing until a Find or Save succeeds.
            _tableNumber = this.SqlInterface.SqlOpenTable("smwkshis");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
            return;
        }

        public override void Relate()
        {
            return;
        }

        public override void Reread()
        {
            // Reread refreshes the row only when the last Find or Save succeeded. Otherwise
            // _status is copied back from the unchanged _found, which is false after Clear, Delete
            // or Close.
            if (_status)
            {
                _found = this.SqlInterface.SqlReread(ref paramSQLsmwkshis, _tableNumber);
            }
            _status = _found;
            return;
        }

        public override void Save()
        {
            // Success of the write becomes both _found and _status, so a successful Save lets a
            // following Reread go ahead. _openStatus is left unchanged.
            _found = this.SqlInterface.SqlPutRecord(ref paramSQLsmwkshis, _tableNumber);
            _status = _found;
            return;
        }

        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
            return;
        }

        /// <summary>
        /// Clears the table and then resets both flags and the buffer, so no values from before the
        /// truncate remain. _openStatus returns to 1, the same value Open sets.
        /// </summary>
        public override void ZeroFile()
        {
            _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
            return;
        }

        /// <summary>
        /// Appends the current buffer values as a row of dt, so dt is expected to have the column
        /// layout produced by CreateDataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmwkshis);
        }

        public bool Contains(string ColumnName)
        {
            // Column lookups here use the field names SqlInterface holds for this table number,
            // not the parameter names, and are limited to the 14 columns counted from the array.
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLsmwkshis.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            // The table is named from _fileName, and its columns come from the parameter array.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsmwkshis);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale answer from the parameter definitions built in the
            // constructor, not from the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLsmwkshis);
        }

        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, this.paramSQLsmwkshis.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsmwkshis);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsmwkshis);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Every property below reads and writes one fixed slot of the parameter array, so a setter
        /// changes the buffer only; nothing is stored until Save.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLsmwkshis[0].Value);
            }
            set
            {
                paramSQLsmwkshis[0].Value = value;
            }
        }

        public System.DateTime WEEK_END_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsmwkshis[1].Value);
            }
            set
            {
                // A date not later than _sqlMinDate is stored as _sqlMinDate. For example,
                // 1700-06-01 becomes 1753-01-01, while 1900-01-01 is stored unchanged.
                paramSQLsmwkshis[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string WAREHOUSE
        {
            get
            {
                // Trailing whitespace is trimmed on read, so a stored "W1   " comes back as "W1".
                // The setter stores the string exactly as given.
                return paramSQLsmwkshis[2].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsmwkshis[2].Value = value;
            }
        }

        public string STOCK_CODE
        {
            get
            {
                return paramSQLsmwkshis[3].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsmwkshis[3].Value = value;
            }
        }

        public string CUSTOMER
        {
            get
            {
                return paramSQLsmwkshis[4].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsmwkshis[4].Value = value;
            }
        }

        /// <summary>
        /// The decimal properties convert on read with Convert.ToDecimal. The setters store the
        /// value as given, so Clear's integer 0 still reads back as 0m.
        /// </summary>
        public decimal QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmwkshis[5].Value);
            }
            set
            {
                paramSQLsmwkshis[5].Value = value;
            }
        }

        public decimal VALUE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmwkshis[6].Value);
            }
            set
            {
                paramSQLsmwkshis[6].Value = value;
            }
        }

        public decimal COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmwkshis[7].Value);
            }
            set
            {
                paramSQLsmwkshis[7].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmwkshis[8].Value);
            }
            set
            {
                paramSQLsmwkshis[8].Value = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmwkshis[9].Value);
            }
            set
            {
                paramSQLsmwkshis[9].Value = value;
            }
        }

        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmwkshis[10].Value);
            }
            set
            {
                paramSQLsmwkshis[10].Value = value;
            }
        }

        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmwkshis[11].Value);
            }
            set
            {
                paramSQLsmwkshis[11].Value = value;
            }
        }

        public System.DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLsmwkshis[12].Value);
            }
            set
            {
                // Same clamp as WEEK_END_DATE: any date at or before 1753-01-01 is stored as
                // 1753-01-01.
                paramSQLsmwkshis[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string SPARE_STR
        {
            get
            {
                // The widest string column, declared with size 100 in the constructor. The value
                // is trimmed on read like the other string slots.
                return paramSQLsmwkshis[13].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsmwkshis[13].Value = value;
            }
        }

        /// <summary>
        /// Gives position-based access using the same slot order as the constructor, for code that
        /// walks the columns by number instead of by property.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsmwkshis[0].Value);
                    case 1:
                        return Convert.ToDateTime(paramSQLsmwkshis[1].Value);
                    case 2:
                        return paramSQLsmwkshis[2].Value.ToString().TrimEnd(null);
                    case 3:
                        return paramSQLsmwkshis[3].Value.ToString().TrimEnd(null);
                    case 4:
                        return paramSQLsmwkshis[4].Value.ToString().TrimEnd(null);
                    case 5:
                        return Convert.ToDecimal(paramSQLsmwkshis[5].Value);
                    case 6:
                        return Convert.ToDecimal(paramSQLsmwkshis[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsmwkshis[7].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsmwkshis[8].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsmwkshis[9].Value);
                    case 10:
                        return Convert.ToDecimal(paramSQLsmwkshis[10].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLsmwkshis[11].Value);
                    case 12:
                        return Convert.ToDateTime(paramSQLsmwkshis[12].Value);
                    case 13:
                        return paramSQLsmwkshis[13].Value.ToString().TrimEnd(null);
                    default:
                        // An index outside 0 to 13 returns an empty string instead of throwing, so
                        // callers cannot tell a bad index from an empty string column.
                        return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsmwkshis[0].Value = value;
                        break;
                    case 1:
                        // Convert.ToDateTime is used only for the comparison; the original object
                        // is what gets stored. A string date later than 1753 is therefore stored
                        // as a string, while a null converts to DateTime.MinValue and stores
                        // _sqlMinDate.
                        paramSQLsmwkshis[1].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 2:
                        paramSQLsmwkshis[2].Value = value;
                        break;
                    case 3:
                        paramSQLsmwkshis[3].Value = value;
                        break;
                    case 4:
                        paramSQLsmwkshis[4].Value = value;
                        break;
                    case 5:
                        // Unlike the typed properties, these cases store any object without
                        // conversion, so a wrongly typed value is only converted later when a
                        // getter or the database reads it.
                        paramSQLsmwkshis[5].Value = value;
                        break;
                    case 6:
                        paramSQLsmwkshis[6].Value = value;
                        break;
                    case 7:
                        paramSQLsmwkshis[7].Value = value;
                        break;
                    case 8:
                        paramSQLsmwkshis[8].Value = value;
                        break;
                    case 9:
                        paramSQLsmwkshis[9].Value = value;
                        break;
                    case 10:
                        paramSQLsmwkshis[10].Value = value;
                        break;
                    case 11:
                        paramSQLsmwkshis[11].Value = value;
                        break;
                    case 12:
                        paramSQLsmwkshis[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 13:
                        paramSQLsmwkshis[13].Value = value;
                        break;
                    // An out-of-range index is ignored silently, leaving the buffer unchanged.
                    default:
                        break;
                }
            }
        }
    }
}
