/*
 * Two table wrappers each keep one row of a database table in an array of typed SqlParameter
 * objects, which serve both as the current-record buffer and as the arguments passed to the shared
 * SqlInterface. Typed properties and an integer indexer read and write those parameter values.
 * Getters trim trailing spaces from strings and convert numbers and dates. Open stores the table
 * number from SqlOpenTable, and Find, Save, Delete, Reread, ZeroFile and FileDef all pass that
 * number back. Find, Save and Reread set the _found and _status flags, and Reread only goes to the
 * database while _status is true. Aptdmnth also raises its two date fields to a floor before
 * storing them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
    public class Sapurdet : AbstractTable
    {
        /// <summary>
        /// Connection object handed in by reference from the constructor. Every database call below
        /// goes through it, and Contains and Ordinal also read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile set
        /// it to false, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Guards Reread: the database is re-read only while this is true. Find and Save set it
        /// equal to _found, while Open, Close, Delete, ZeroFile and Clear set it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable. It stays 0 until Open runs, so every table call made
        /// before Open passes 0.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode = 0;
        /// <summary>
        /// Set to 0 by Close, to 1 by Open and ZeroFile, and to 3 by a Find that succeeds. FileStat
        /// reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Positions are fixed: the indexer cases 0 to 6 and the typed properties address these
        /// same slots. Contains and Ordinal use the array length, 7, as the field count.
        /// </summary>
        internal SqlParameter[] paramSQLsapurdet = new SqlParameter[7];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sapurdet";
        /// <summary>
        /// Empty here, so the field count passed to Contains and Ordinal is 7 + 0 = 7.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        #region Constructors

        /// <summary>
        /// Builds each parameter with its name, SQL type and size, then calls Clear. A new
        /// SqlParameter has a null Value, so without Clear the string getters would throw on
        /// ToString before any row was loaded.
        /// </summary>
        public Sapurdet(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsapurdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsapurdet[1] = new SqlParameter("@REBATE_NO", SqlDbType.VarChar, 10);
            paramSQLsapurdet[2] = new SqlParameter("@SEQUENCE", SqlDbType.Decimal);
            paramSQLsapurdet[3] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsapurdet[4] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsapurdet[5] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsapurdet[6] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }

        #endregion Constructors



        #region Methods

        /// <summary>
        /// Resets the row buffer to 0 and empty strings and clears both flags. _openStatus and
        /// _tableNumber are left as they are, so the table stays open.
        /// </summary>
        public override void Clear()
        {
            paramSQLsapurdet[0].Value = 0;
            paramSQLsapurdet[1].Value = string.Empty;
            paramSQLsapurdet[2].Value = 0;
            paramSQLsapurdet[3].Value = string.Empty;
            paramSQLsapurdet[4].Value = string.Empty;
            paramSQLsapurdet[5].Value = 0;
            paramSQLsapurdet[6].Value = string.Empty;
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

        /// <summary>
        /// Sends the whole current buffer to SqlDeleteRecord and does not check its outcome. Both
        /// flags become false whatever happens, and the buffer keeps the deleted row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsapurdet, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it omits with locals and forwards to
        /// the seven-argument version. Values written into those locals are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            {
                int argMaximumNumberOfRows = 0, argNumberOfColumns = 0, argRowLength = 0, argFlags = 0, argFileVersion = 0;
                string argCompressionTable = string.Empty;
                FileDef(ref CurrentNumberOfRows, ref argMaximumNumberOfRows, ref argNumberOfColumns, ref argRowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
            }
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            {
                int argNumberOfColumns = 0, argRowLength = 0, argFlags = 0, argFileVersion = 0;
                string argCompressionTable = string.Empty;
                FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref argNumberOfColumns, ref argRowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
            }
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int argRowLength = 0, argFlags = 0, argFileVersion = 0;
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref argRowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int argFlags = 0, argFileVersion = 0;
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int argFileVersion = 0;
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref argFileVersion, ref argCompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref argCompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the four row
        /// and column figures come from SqlGetTableStats for the opened table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// The two-argument form forwards with a local mode, which is then discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int argFileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref argFileMode);
        }

        /// <summary>
        /// Reports the stored table name and _openStatus. _fileMode is never changed in this class,
        /// so FileMode comes back as 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// The operator and index go through unchanged, with the buffer passed by ref. The returned
        /// bool becomes both _found and _status. A miss leaves _openStatus where it was, for
        /// example 1 after Open, while a hit sets it to 3.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsapurdet, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true)
            {
                _openStatus = 3;
            }

            FOUND = _found;
        }

        /// <summary>
        /// The table name here is a literal separate from _fileName. _found is not reset, so
        /// Found() can still report true from a row read before the reopen.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sapurdet");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
            ;
        }

        /// <summary>
        /// When _status is false the database is skipped and _status simply takes _found's value.
        /// For example, after a successful Find followed by Open, _status is false and _found is
        /// true, so the call is skipped and _status becomes true.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsapurdet, _tableNumber);
            }

            _status = _found;
        }

        /// <summary>
        /// SqlPutRecord receives the whole buffer, and its bool result becomes both _found and
        /// _status, so a following Reread runs only if the put succeeded.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsapurdet, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the opened table and then leaves the object as it is just after Open: flags
        /// false, _openStatus 1 and the buffer cleared. The truncate result stored in _found is
        /// replaced by false on the next line.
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
        /// Hands the current parameter buffer to Utilities, which adds it to the caller's
        /// DataTable. The table goes by ref.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsapurdet);
        }

        /// <summary>
        /// Declared with new, so a call made through an AbstractTable reference reaches the base
        /// member, not this one. The lookup uses the field names held by SqlInterface for this
        /// table number, not the parameter names.
        /// </summary>
        public new bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsapurdet.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Columns come from the parameter array, so their order and types follow the constructor.
        /// </summary>
        public new DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsapurdet);
        }

        public new bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale read parameter metadata set in the constructor. For
        /// example, REBATE_NO was created with size 10 and STOCK_CODE with size 25. The decimal
        /// parameters were given no precision or scale.
        /// </summary>
        public new int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsapurdet);
        }

        /// <summary>
        /// Uses the same name list and field count as Contains, so the two agree on which names
        /// exist.
        /// </summary>
        public new int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsapurdet.Length + overlapFieldNumbers.Length);
        }

        public new int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsapurdet);
        }

        public new int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsapurdet);
        }

        public new int TableNumber()
        {
            return _tableNumber;
        }

        #endregion Methods



        #region Properties

        /// <summary>
        /// The getter converts whatever object the slot holds. Clear stores an int 0, and a value
        /// put in through the indexer may be any type that Convert.ToInt32 accepts.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLsapurdet[0].Value);
            }

            set
            {
                paramSQLsapurdet[0].Value = value;
            }
        }

        /// <summary>
        /// The getter trims trailing spaces only, so " AB  " reads back as " AB". The setter stores
        /// the string as given without trimming or a length check. Assigning null leaves Value
        /// null, and the next get then throws on ToString.
        /// </summary>
        public string REBATE_NO
        {
            get
            {
                return paramSQLsapurdet[1].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsapurdet[1].Value = value;
            }
        }

        /// <summary>
        /// Clear stores an int 0 here, and Convert.ToDecimal turns it into 0m on read.
        /// </summary>
        public decimal SEQUENCE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsapurdet[2].Value);
            }

            set
            {
                paramSQLsapurdet[2].Value = value;
            }
        }

        public string WAREHOUSE
        {
            get
            {
                return paramSQLsapurdet[3].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsapurdet[3].Value = value;
            }
        }

        public string STOCK_CODE
        {
            get
            {
                return paramSQLsapurdet[4].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsapurdet[4].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsapurdet[5].Value);
            }

            set
            {
                paramSQLsapurdet[5].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLsapurdet[6].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLsapurdet[6].Value = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Slots 0 to 6 follow the parameter order and return the same converted values as the
        /// typed properties, boxed as object.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // An index outside 0 to 6 matches no case, so the getter returns this empty string
                // instead of throwing.
                object result = string.Empty;
                switch (index)
                {

                    case 0:
                        {
                            result = Convert.ToInt32(paramSQLsapurdet[0].Value);
                            break;
                        }

                    case 1:
                        {
                            result = paramSQLsapurdet[1].Value.ToString().TrimEnd();
                            break;
                        }

                    case 2:
                        {
                            result = Convert.ToDecimal(paramSQLsapurdet[2].Value);
                            break;
                        }

                    case 3:
                        {
                            result = paramSQLsapurdet[3].Value.ToString().TrimEnd();
                            break;
                        }

                    case 4:
                        {
                            result = paramSQLsapurdet[4].Value.ToString().TrimEnd();
                            break;
                        }

                    case 5:
                        {
                            result = Convert.ToDecimal(paramSQLsapurdet[5].Value);
                            break;
                        }

                    case 6:
                        {
                            result = paramSQLsapurdet[6].Value.ToString().TrimEnd();
                            break;
                        }


                }

                return result;
            }

            // The setter stores the object without converting it, and an index outside 0 to 6 is
            // silently ignored. A string such as "12.5" put into slot 2 stays a string until the
            // next get converts it to 12.5m. Non-numeric text like "abc" makes that get throw a
            // FormatException.
            set
            {
                switch (index)
                {

                    case 0:
                        {
                            paramSQLsapurdet[0].Value = value;
                            break;
                        }

                    case 1:
                        {
                            paramSQLsapurdet[1].Value = value;
                            break;
                        }

                    case 2:
                        {
                            paramSQLsapurdet[2].Value = value;
                            break;
                        }

                    case 3:
                        {
                            paramSQLsapurdet[3].Value = value;
                            break;
                        }

                    case 4:
                        {
                            paramSQLsapurdet[4].Value = value;
                            break;
                        }

                    case 5:
                        {
                            paramSQLsapurdet[5].Value = value;
                            break;
                        }

                    case 6:
                        {
                            paramSQLsapurdet[6].Value = value;
                            break;
                        }


                }
            }
        }
    }

    /// <summary>
    /// Works the same way as Sapurdet over eight fields. The two DateTime slots are raised to a
    /// minimum date before storing.
    /// </summary>
    public class Aptdmnth : AbstractTable
    {
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode = 0;
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slots 4 and 5 hold DateTime values, and every other slot has the same kind of handling
        /// as in Sapurdet. Contains and Ordinal count 8 fields.
        /// </summary>
        internal SqlParameter[] paramSQLaptdmnth = new SqlParameter[8];
        /// <summary>
        /// Default value that Clear writes into both date slots. It is written directly, bypassing
        /// the setter floor, although 1900-01-01 is above 1753-01-01 in any case.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date setters. 1753-01-01 is the earliest value the SQL Server datetime
        /// type accepts.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "aptdmnth";
        internal int[] overlapFieldNumbers = new int[0];

        #region Constructors

        /// <summary>
        /// Same build-then-Clear order as Sapurdet, so the date slots start at _baseDate rather
        /// than null.
        /// </summary>
        public Aptdmnth(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLaptdmnth[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLaptdmnth[1] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
            paramSQLaptdmnth[2] = new SqlParameter("@YEAR", SqlDbType.Decimal);
            paramSQLaptdmnth[3] = new SqlParameter("@PERIOD", SqlDbType.Decimal);
            paramSQLaptdmnth[4] = new SqlParameter("@START_DATE", SqlDbType.DateTime);
            paramSQLaptdmnth[5] = new SqlParameter("@END_DATE", SqlDbType.DateTime);
            paramSQLaptdmnth[6] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLaptdmnth[7] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }

        #endregion Constructors



        #region Methods

        /// <summary>
        /// Zeros the numbers, empties the strings and puts _baseDate in both date slots. The table
        /// number and _openStatus are kept.
        /// </summary>
        public override void Clear()
        {
            paramSQLaptdmnth[0].Value = 0;
            paramSQLaptdmnth[1].Value = string.Empty;
            paramSQLaptdmnth[2].Value = 0;
            paramSQLaptdmnth[3].Value = 0;
            paramSQLaptdmnth[4].Value = _baseDate;
            paramSQLaptdmnth[5].Value = _baseDate;
            paramSQLaptdmnth[6].Value = 0;
            paramSQLaptdmnth[7].Value = string.Empty;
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

        /// <summary>
        /// Like Sapurdet.Delete: the full buffer goes to SqlDeleteRecord, and both flags become
        /// false whatever the outcome.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLaptdmnth, _tableNumber);
            _status = false;
            _found = false;
        }

        public override void FileDef(ref int CurrentNumberOfRows)
        {
            {
                int argMaximumNumberOfRows = 0, argNumberOfColumns = 0, argRowLength = 0, argFlags = 0, argFileVersion = 0;
                string argCompressionTable = string.Empty;
                FileDef(ref CurrentNumberOfRows, ref argMaximumNumberOfRows, ref argNumberOfColumns, ref argRowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
            }
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            {
                int argNumberOfColumns = 0, argRowLength = 0, argFlags = 0, argFileVersion = 0;
                string argCompressionTable = string.Empty;
                FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref argNumberOfColumns, ref argRowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
            }
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int argRowLength = 0, argFlags = 0, argFileVersion = 0;
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref argRowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int argFlags = 0, argFileVersion = 0;
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref argFlags, ref argFileVersion, ref argCompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int argFileVersion = 0;
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref argFileVersion, ref argCompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string argCompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref argCompressionTable);
        }

        /// <summary>
        /// Only the four counts come from SqlGetTableStats. Flags, FileVersion and CompressionTable
        /// are constants.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int argFileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref argFileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// A successful get sets _openStatus to 3. A miss keeps the previous value and leaves FOUND
        /// false.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLaptdmnth, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true)
            {
                _openStatus = 3;
            }

            FOUND = _found;
        }

        /// <summary>
        /// Must run before the table calls below, because they use the table number stored here.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("aptdmnth");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
            ;
        }

        /// <summary>
        /// Only re-reads while _status is true. Otherwise _status takes _found's value without a
        /// database call.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLaptdmnth, _tableNumber);
            }

            _status = _found;
        }

        /// <summary>
        /// Both flags take SqlPutRecord's result.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLaptdmnth, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// After truncating, the object returns to the post-Open state with an empty buffer.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLaptdmnth);
        }

        /// <summary>
        /// The count passed is 8 + 0. Because this is declared with new, calls through an
        /// AbstractTable reference do not reach it.
        /// </summary>
        public new bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaptdmnth.Length + overlapFieldNumbers.Length);
        }

        public new DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLaptdmnth);
        }

        public new bool Found()
        {
            return _found;
        }

        public new int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLaptdmnth);
        }

        public new int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLaptdmnth.Length + overlapFieldNumbers.Length);
        }

        public new int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLaptdmnth);
        }

        public new int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLaptdmnth);
        }

        public new int TableNumber()
        {
            return _tableNumber;
        }

        #endregion Methods



        #region Properties

        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLaptdmnth[0].Value);
            }

            set
            {
                paramSQLaptdmnth[0].Value = value;
            }
        }

        public string CREDITOR
        {
            get
            {
                return paramSQLaptdmnth[1].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptdmnth[1].Value = value;
            }
        }

        public decimal YEAR
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptdmnth[2].Value);
            }

            set
            {
                paramSQLaptdmnth[2].Value = value;
            }
        }

        public decimal PERIOD
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptdmnth[3].Value);
            }

            set
            {
                paramSQLaptdmnth[3].Value = value;
            }
        }

        /// <summary>
        /// The setter uses a strict greater-than. DateTime.MinValue, 0001-01-01, is stored as
        /// 1753-01-01, and exactly 1753-01-01 00:00 falls to the same floor value. Later dates are
        /// stored unchanged.
        /// </summary>
        public DateTime START_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptdmnth[4].Value);
            }

            set
            {
                paramSQLaptdmnth[4].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Same floor as START_DATE. There is no check that END_DATE is on or after START_DATE.
        /// </summary>
        public DateTime END_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLaptdmnth[5].Value);
            }

            set
            {
                paramSQLaptdmnth[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLaptdmnth[6].Value);
            }

            set
            {
                paramSQLaptdmnth[6].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLaptdmnth[7].Value.ToString().TrimEnd();
            }

            set
            {
                paramSQLaptdmnth[7].Value = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Slots 0 to 7 match the parameter order. An out-of-range get returns an empty string, and
        /// an out-of-range set is ignored.
        /// </summary>
        public object this[int index]
        {
            get
            {
                object result = string.Empty;
                switch (index)
                {

                    case 0:
                        {
                            result = Convert.ToInt32(paramSQLaptdmnth[0].Value);
                            break;
                        }

                    case 1:
                        {
                            result = paramSQLaptdmnth[1].Value.ToString().TrimEnd();
                            break;
                        }

                    case 2:
                        {
                            result = Convert.ToDecimal(paramSQLaptdmnth[2].Value);
                            break;
                        }

                    case 3:
                        {
                            result = Convert.ToDecimal(paramSQLaptdmnth[3].Value);
                            break;
                        }

                    case 4:
                        {
                            result = Convert.ToDateTime(paramSQLaptdmnth[4].Value);
                            break;
                        }

                    case 5:
                        {
                            result = Convert.ToDateTime(paramSQLaptdmnth[5].Value);
                            break;
                        }

                    case 6:
                        {
                            result = Convert.ToDecimal(paramSQLaptdmnth[6].Value);
                            break;
                        }

                    case 7:
                        {
                            result = paramSQLaptdmnth[7].Value.ToString().TrimEnd();
                            break;
                        }


                }

                return result;
            }

            // Only slots 4 and 5 are checked on the way in, and every other slot stores the object
            // as given.
            set
            {
                switch (index)
                {

                    case 0:
                        {
                            paramSQLaptdmnth[0].Value = value;
                            break;
                        }

                    case 1:
                        {
                            paramSQLaptdmnth[1].Value = value;
                            break;
                        }

                    case 2:
                        {
                            paramSQLaptdmnth[2].Value = value;
                            break;
                        }

                    case 3:
                        {
                            paramSQLaptdmnth[3].Value = value;
                            break;
                        }

                    case 4:
                        {
                            // Convert.ToDateTime parses a string and turns null into
                            // DateTime.MinValue. So null or "1700-06-30" is stored as 1753-01-01,
                            // while "2020-01-31" is stored as the string itself and only converted
                            // to a DateTime on the next get.
                            paramSQLaptdmnth[4].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        }

                    case 5:
                        {
                            // Same floor as slot 4. Anything at or below 1753-01-01 is stored as
                            // that date.
                            paramSQLaptdmnth[5].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            break;
                        }

                    case 6:
                        {
                            paramSQLaptdmnth[6].Value = value;
                            break;
                        }

                    case 7:
                        {
                            paramSQLaptdmnth[7].Value = value;
                            break;
                        }


                }
            }
        }
    }
}
