/*
 * Holds one row of the smcuspro SQL Server table in memory as an array of 35 SqlParameter objects,
 * and exposes each column both as a typed property and through a positional indexer. Open, find,
 * reread, save, delete, truncate and statistics calls all pass that same array and the table
 * number from Open to SqlInterface. Open must therefore run before any call that uses
 * _tableNumber. The _found and _status flags record whether the last find, reread or save
 * succeeded. An extra overlap field, DESC_OVLP, reads and writes the first 15 characters of
 * DESCRIPTION and takes position 12 in the indexer, so every later column sits one position higher
 * there than in the array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    // smcuspro

    public class Smcuspro : AbstractTable
    {
        /// <summary>
        /// Database gateway handed in by the constructor; every read, write, delete, truncate,
        /// statistics and unlock call in this class goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; none of the methods shown here reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save; returned by Found() and copied into the FOUND
        /// argument of Find.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gates Reread: it is true only after a successful Find, Save or Reread, and Clear, Close,
        /// Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable and passed to every table-specific SqlInterface call; it
        /// stays 0 until Open runs and is not reset by Close.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Nothing in this class assigns it, so FileStat reports 0 unless other code in the
        /// assembly sets it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat: Close sets 0, Open and ZeroFile set 1, and a successful Find sets
        /// 3; a failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The record buffer, with one parameter per column. Its element order fixes the
        /// property-to-element mapping, the indexer mapping with its shift after position 12, and
        /// the metadata Utilities reads from it.
        /// </summary>
        internal SqlParameter[] paramSQLsmcuspro = new SqlParameter[35];
        /// <summary>
        /// Value Clear writes into every date column of an empty record.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound of the SQL Server datetime type; every date setter replaces any value at or
        /// before it with this value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "smcuspro";
        /// <summary>
        /// Indexer positions with no parameter of their own. Contains and Ordinal add its length to
        /// the array length, giving 35 + 1 = 36 positions, which matches indexer cases 0 to 35.
        /// </summary>
        internal int[] overlapFieldNumbers = {12};

        /// <summary>
        /// Builds all 35 parameters in column order with their SQL types, and VarChar lengths where
        /// given. It stores the passed SqlInterface reference, so this object shares it with the
        /// caller.
        /// </summary>
        public Smcuspro(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsmcuspro[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsmcuspro[1] = new SqlParameter("@CUSTOMER_CODE", SqlDbType.VarChar, 10);
            paramSQLsmcuspro[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsmcuspro[3] = new SqlParameter("@DATE_LAST_PURCH", SqlDbType.DateTime);
            paramSQLsmcuspro[4] = new SqlParameter("@DATE_PROMOTED", SqlDbType.DateTime);
            paramSQLsmcuspro[5] = new SqlParameter("@PROMO_DAYS", SqlDbType.Decimal);
            paramSQLsmcuspro[6] = new SqlParameter("@QTY_LAST_SOLD", SqlDbType.Decimal);
            paramSQLsmcuspro[7] = new SqlParameter("@VALUE_LAST_SALE", SqlDbType.Decimal);
            paramSQLsmcuspro[8] = new SqlParameter("@PRODUCT_CLASS", SqlDbType.VarChar, 5);
            paramSQLsmcuspro[9] = new SqlParameter("@SUBSTITUTE_YN", SqlDbType.VarChar, 1);
            paramSQLsmcuspro[10] = new SqlParameter("@CYCLE_DAYS", SqlDbType.Decimal);
            paramSQLsmcuspro[11] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            paramSQLsmcuspro[12] = new SqlParameter("@ORDER_QTY", SqlDbType.Decimal);
            paramSQLsmcuspro[13] = new SqlParameter("@PRICE", SqlDbType.Decimal);
            paramSQLsmcuspro[14] = new SqlParameter("@NOMINAL_MARGIN", SqlDbType.Decimal);
            paramSQLsmcuspro[15] = new SqlParameter("@USER_SORT_SEQ", SqlDbType.Decimal);
            paramSQLsmcuspro[16] = new SqlParameter("@PROD_GROUP", SqlDbType.VarChar, 5);
            paramSQLsmcuspro[17] = new SqlParameter("@BRAND", SqlDbType.VarChar, 5);
            paramSQLsmcuspro[18] = new SqlParameter("@SALES_00", SqlDbType.Decimal);
            paramSQLsmcuspro[19] = new SqlParameter("@SALES_01", SqlDbType.Decimal);
            paramSQLsmcuspro[20] = new SqlParameter("@SALES_02", SqlDbType.Decimal);
            paramSQLsmcuspro[21] = new SqlParameter("@SALES_03", SqlDbType.Decimal);
            paramSQLsmcuspro[22] = new SqlParameter("@COST_00", SqlDbType.Decimal);
            paramSQLsmcuspro[23] = new SqlParameter("@COST_01", SqlDbType.Decimal);
            paramSQLsmcuspro[24] = new SqlParameter("@COST_02", SqlDbType.Decimal);
            paramSQLsmcuspro[25] = new SqlParameter("@COST_03", SqlDbType.Decimal);
            paramSQLsmcuspro[26] = new SqlParameter("@CREATION_DATE", SqlDbType.DateTime);
            paramSQLsmcuspro[27] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsmcuspro[28] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsmcuspro[29] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsmcuspro[30] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsmcuspro[31] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsmcuspro[32] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsmcuspro[33] = new SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime);
            paramSQLsmcuspro[34] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Gives every parameter a non-null Value before any getter runs; the string getters
            // call ToString on Value directly.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to an empty record: 0 for numbers, empty strings for text and
        /// 1900-01-01 for dates. It also clears both flags, so a following Reread does not touch
        /// the database. It neither contacts the database nor changes _openStatus or _tableNumber.
        /// </summary>
        public override void Clear()
        {
            paramSQLsmcuspro[0].Value = 0;
            paramSQLsmcuspro[1].Value = string.Empty;
            paramSQLsmcuspro[2].Value = string.Empty;
            // The date clamp is bypassed here because Value is assigned directly, but 1900-01-01
            // is later than 1753-01-01, so the stored value stays in range.
            paramSQLsmcuspro[3].Value = _baseDate;
            paramSQLsmcuspro[4].Value = _baseDate;
            paramSQLsmcuspro[5].Value = 0;
            paramSQLsmcuspro[6].Value = 0;
            paramSQLsmcuspro[7].Value = 0;
            paramSQLsmcuspro[8].Value = string.Empty;
            paramSQLsmcuspro[9].Value = string.Empty;
            paramSQLsmcuspro[10].Value = 0;
            paramSQLsmcuspro[11].Value = string.Empty;
            paramSQLsmcuspro[12].Value = 0;
            paramSQLsmcuspro[13].Value = 0;
            paramSQLsmcuspro[14].Value = 0;
            paramSQLsmcuspro[15].Value = 0;
            paramSQLsmcuspro[16].Value = string.Empty;
            paramSQLsmcuspro[17].Value = string.Empty;
            paramSQLsmcuspro[18].Value = 0;
            paramSQLsmcuspro[19].Value = 0;
            paramSQLsmcuspro[20].Value = 0;
            paramSQLsmcuspro[21].Value = 0;
            paramSQLsmcuspro[22].Value = 0;
            paramSQLsmcuspro[23].Value = 0;
            paramSQLsmcuspro[24].Value = 0;
            paramSQLsmcuspro[25].Value = 0;
            paramSQLsmcuspro[26].Value = _baseDate;
            paramSQLsmcuspro[27].Value = 0;
            paramSQLsmcuspro[28].Value = 0;
            paramSQLsmcuspro[29].Value = 0;
            paramSQLsmcuspro[30].Value = 0;
            paramSQLsmcuspro[31].Value = 0;
            paramSQLsmcuspro[32].Value = _baseDate;
            paramSQLsmcuspro[33].Value = _baseDate;
            paramSQLsmcuspro[34].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local state; no SqlInterface call is made, and _tableNumber and the buffer
        /// contents remain as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Asks SqlInterface to delete using the current buffer and this table's handle. The buffer
        /// keeps its values, while both flags drop to false, so Reread does nothing until the next
        /// successful Find or Save.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsmcuspro, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// The six shorter FileDef overloads each create locals for the outputs the caller did not
        /// ask for and forward to the seven-argument version, so only the caller's ref arguments
        /// receive results.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
                    ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Same forwarding as the one-argument overload; only row count and maximum rows reach the
        /// caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
                    ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards to the full overload and discards row length, flags, version and compression
        /// table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
                    ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards to the full overload and discards flags, version and compression table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
                                     ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
                    ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards to the full overload and discards version and compression table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
                                     ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
                    ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Forwards to the full overload and discards only the compression table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
                                     ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags,
                    ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns,
                                     ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // The Dbflags are not being used at present
            Flags = 0;

            // Hard code 1 for Dbfileversion, we don't have it an SQL Server
            FileVersion = 1;

            // There is no CompressionTable for SQL Server, so return empty string
            CompressionTable = string.Empty;

            // The remaining four values come from SqlGetTableStats for _tableNumber, so they
            // describe the table opened by Open; before Open the handle is 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows,
                                          ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Convenience form that drops the file mode output.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports the fixed table name "smcuspro" and the status fields kept by this object; no
        /// database call is made.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes relativeOperator and index unchanged to SqlGetRecord along with the buffer. The
        /// boolean result sets both flags and the FOUND output.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsmcuspro, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Only a successful lookup moves the open status to 3; a miss leaves whatever
                // value Open, ZeroFile or an earlier Find set.
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Obtains the table handle that every later table call depends on. It leaves the buffer
        /// untouched, sets _status false so Reread is a no-op until a row is found, and sets open
        /// status 1.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("smcuspro");
            _fileIsOpen = true;

            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Has no body, so calling it changes nothing.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the buffer only when the last Find, Save or Reread succeeded. In every path
        /// shown, _found equals _status whenever _status is false, so a skipped call leaves both
        /// false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsmcuspro, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Writes the whole buffer through SqlPutRecord. A success sets both flags true, which lets
        /// a following Reread go to the database; a failure sets both false.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsmcuspro, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Takes no table number, so the call is not tied to this table's handle.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table through SqlInterface, then resets both flags to false, returns the
        /// open status to 1 and clears the buffer. After the call neither the flags nor the buffer
        /// reflect any earlier row.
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
        /// Hands the caller's DataTable and the buffer to Utilities so the current values can be
        /// appended as a row.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmcuspro);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number over 36
        /// positions, so the overlap column is counted; the result depends on Open having set
        /// _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
                                      paramSQLsmcuspro.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds the table from the name "smcuspro" and the parameter definitions, so it has
        /// columns for the 35 parameters and no separate overlap column derived from this array.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsmcuspro);
        }

        /// <summary>
        /// Returns the result of the last Find, Reread or Save; Clear, Close, Delete and ZeroFile
        /// set it false.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale all read from the parameter array rather than the name
        /// table, so the overlap column DESC_OVLP has no entry there.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsmcuspro);
        }

        /// <summary>
        /// Uses the same 36-position name lookup as Contains, counting the overlap column.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
                                     paramSQLsmcuspro.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Reads the parameter definitions built in the constructor; none of the Decimal parameters
        /// there is given an explicit precision.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsmcuspro);
        }

        /// <summary>
        /// Like Precision, this reads the constructor's parameter definitions; none of the Decimal
        /// parameters is given an explicit scale.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsmcuspro);
        }

        /// <summary>
        /// Handle set by Open; 0 before the first Open.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }


        /// <summary>
        /// Element 0 and indexer position 0. The getter converts whatever Value holds to an int, so
        /// a value set through the indexer as another numeric type still reads back as an int.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLsmcuspro[0].Value);
            }
            set
            {
                paramSQLsmcuspro[0].Value = value;
            }

        }

        /// <summary>
        /// Text getters strip trailing spaces, so a value stored as "C1   " reads back as "C1".
        /// Setters store the string as given, with no trimming or length check in this class.
        /// </summary>
        public string CUSTOMER_CODE
        {
            get
            {
                return paramSQLsmcuspro[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[1].Value = value;
            }

        }

        public string STOCK_CODE
        {
            get
            {
                return paramSQLsmcuspro[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[2].Value = value;
            }

        }

        /// <summary>
        /// Date setters clamp the value. For example, DateTime.MinValue (0001-01-01) is stored as
        /// 1753-01-01, a value exactly equal to 1753-01-01 00:00 is not greater and is replaced by
        /// the same date, and 2020-05-01 is stored unchanged.
        /// </summary>
        public DateTime DATE_LAST_PURCH
        {
            get
            {
                return Convert.ToDateTime(paramSQLsmcuspro[3].Value);
            }
            set
            {
                paramSQLsmcuspro[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }

        }

        /// <summary>
        /// Same clamp as DATE_LAST_PURCH, applied to element 4.
        /// </summary>
        public DateTime DATE_PROMOTED
        {
            get
            {
                return Convert.ToDateTime(paramSQLsmcuspro[4].Value);
            }
            set
            {
                paramSQLsmcuspro[4].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }

        }

        /// <summary>
        /// Numeric getters run Convert.ToDecimal on Value, so an int 0 left by Clear reads back as
        /// 0m.
        /// </summary>
        public decimal PROMO_DAYS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[5].Value);
            }
            set
            {
                paramSQLsmcuspro[5].Value = value;
            }

        }

        public decimal QTY_LAST_SOLD
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[6].Value);
            }
            set
            {
                paramSQLsmcuspro[6].Value = value;
            }

        }

        public decimal VALUE_LAST_SALE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[7].Value);
            }
            set
            {
                paramSQLsmcuspro[7].Value = value;
            }

        }

        public string PRODUCT_CLASS
        {
            get
            {
                return paramSQLsmcuspro[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[8].Value = value;
            }

        }

        /// <summary>
        /// Element 9; with VarChar length 1 declared in the constructor, the getter's TrimEnd turns
        /// a single space into an empty string.
        /// </summary>
        public string SUBSTITUTE_YN
        {
            get
            {
                return paramSQLsmcuspro[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[9].Value = value;
            }

        }

        /// <summary>
        /// Element 10 and indexer position 10, the last numeric column before the overlap shift.
        /// </summary>
        public decimal CYCLE_DAYS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[10].Value);
            }
            set
            {
                paramSQLsmcuspro[10].Value = value;
            }

        }

        /// <summary>
        /// Element 11 holds up to 60 characters. Its value may hold trailing spaces written by
        /// DESC_OVLP, which this getter removes.
        /// </summary>
        public string DESCRIPTION
        {
            get
            {
                return paramSQLsmcuspro[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[11].Value = value;
            }

        }

        /// <summary>
        /// Overlap view over the first 15 characters of DESCRIPTION with no storage of its own. It
        /// sits at indexer position 12, which is why ORDER_QTY and every later column have an
        /// indexer position one above its array index.
        /// </summary>
        public string DESC_OVLP
        {
            get
            {
                // Padding to 60 first lets Substring(0, 15) work on short or empty descriptions.
                // For example, "WIDGET BLUE LARGE SIZE" yields "WIDGET BLUE LAR", and "AB" yields
                // "AB".
                return DESCRIPTION.PadRight(60).Substring(0, 15).TrimEnd();
            }
            set
            {
                // Rewrites only the first 15 characters. For example, with DESCRIPTION "WIDGET
                // BLUE" and value "ABC", the padded 60-character text loses its first 15
                // characters, gains "ABC" plus 12 spaces in front and is cut back to 60, so
                // DESCRIPTION then reads "ABC". A value longer than 15 is cut to 15, and a null
                // value throws on ToString.
                DESCRIPTION = DESCRIPTION.PadRight(60).Remove(0, 15).Insert(0, value.ToString().PadRight(15).Substring(0, 15)).Substring(0, 60);
            }

        }

        /// <summary>
        /// First column after the overlap: array element 12 but indexer position 13.
        /// </summary>
        public decimal ORDER_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[12].Value);
            }
            set
            {
                paramSQLsmcuspro[12].Value = value;
            }

        }

        /// <summary>
        /// Array element 13, indexer position 14.
        /// </summary>
        public decimal PRICE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[13].Value);
            }
            set
            {
                paramSQLsmcuspro[13].Value = value;
            }

        }

        /// <summary>
        /// Array element 14, indexer position 15.
        /// </summary>
        public decimal NOMINAL_MARGIN
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[14].Value);
            }
            set
            {
                paramSQLsmcuspro[14].Value = value;
            }

        }

        /// <summary>
        /// Array element 15, indexer position 16.
        /// </summary>
        public decimal USER_SORT_SEQ
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[15].Value);
            }
            set
            {
                paramSQLsmcuspro[15].Value = value;
            }

        }

        /// <summary>
        /// Array element 16, indexer position 17; text is trimmed at the end on read, like the
        /// other string columns.
        /// </summary>
        public string PROD_GROUP
        {
            get
            {
                return paramSQLsmcuspro[16].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[16].Value = value;
            }

        }

        /// <summary>
        /// Array element 17, indexer position 18.
        /// </summary>
        public string BRAND
        {
            get
            {
                return paramSQLsmcuspro[17].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[17].Value = value;
            }

        }

        /// <summary>
        /// The four SALES columns are elements 18 to 21, at indexer positions 19 to 22.
        /// </summary>
        public decimal SALES_00
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[18].Value);
            }
            set
            {
                paramSQLsmcuspro[18].Value = value;
            }

        }

        public decimal SALES_01
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[19].Value);
            }
            set
            {
                paramSQLsmcuspro[19].Value = value;
            }

        }

        public decimal SALES_02
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[20].Value);
            }
            set
            {
                paramSQLsmcuspro[20].Value = value;
            }

        }

        public decimal SALES_03
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[21].Value);
            }
            set
            {
                paramSQLsmcuspro[21].Value = value;
            }

        }

        /// <summary>
        /// The four COST columns are elements 22 to 25, at indexer positions 23 to 26.
        /// </summary>
        public decimal COST_00
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[22].Value);
            }
            set
            {
                paramSQLsmcuspro[22].Value = value;
            }

        }

        public decimal COST_01
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[23].Value);
            }
            set
            {
                paramSQLsmcuspro[23].Value = value;
            }

        }

        public decimal COST_02
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[24].Value);
            }
            set
            {
                paramSQLsmcuspro[24].Value = value;
            }

        }

        public decimal COST_03
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[25].Value);
            }
            set
            {
                paramSQLsmcuspro[25].Value = value;
            }

        }

        /// <summary>
        /// Element 26, indexer position 27; clamped to 1753-01-01 like every other date setter,
        /// whereas Clear resets it to 1900-01-01.
        /// </summary>
        public DateTime CREATION_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsmcuspro[26].Value);
            }
            set
            {
                paramSQLsmcuspro[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }

        }

        /// <summary>
        /// Element 27, indexer position 28.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[27].Value);
            }
            set
            {
                paramSQLsmcuspro[27].Value = value;
            }

        }

        /// <summary>
        /// The four SPARE_NUM columns are elements 28 to 31, at indexer positions 29 to 32.
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[28].Value);
            }
            set
            {
                paramSQLsmcuspro[28].Value = value;
            }

        }

        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[29].Value);
            }
            set
            {
                paramSQLsmcuspro[29].Value = value;
            }

        }

        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[30].Value);
            }
            set
            {
                paramSQLsmcuspro[30].Value = value;
            }

        }

        public decimal SPARE_NUM_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsmcuspro[31].Value);
            }
            set
            {
                paramSQLsmcuspro[31].Value = value;
            }

        }

        /// <summary>
        /// Element 32, indexer position 33; same date clamp as the other date setters.
        /// </summary>
        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLsmcuspro[32].Value);
            }
            set
            {
                paramSQLsmcuspro[32].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }

        }

        /// <summary>
        /// Element 33, indexer position 34; same date clamp.
        /// </summary>
        public DateTime SPARE_DATE_2
        {
            get
            {
                return Convert.ToDateTime(paramSQLsmcuspro[33].Value);
            }
            set
            {
                paramSQLsmcuspro[33].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }

        }

        /// <summary>
        /// Last element, 34, at the last indexer position, 35, with VarChar length 100 declared in
        /// the constructor.
        /// </summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLsmcuspro[34].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsmcuspro[34].Value = value;
            }

        }



        /// <summary>
        /// Positional access over 36 positions: 0 to 11 map straight to array elements, 12 is the
        /// DESC_OVLP overlap, and 13 to 35 map to element position minus one. Reads apply the same
        /// conversions and trimming as the matching properties.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case returns a boxed value of the column's type, so callers must cast to
                // int, string, DateTime or decimal to match the position.
                switch (index)
                {
                    case 0:
                        {
                            return Convert.ToInt32(paramSQLsmcuspro[0].Value);
                        }
                    case 1:
                        {
                            return paramSQLsmcuspro[1].Value.ToString().TrimEnd();
                        }
                    case 2:
                        {
                            return paramSQLsmcuspro[2].Value.ToString().TrimEnd();
                        }
                    case 3:
                        {
                            return Convert.ToDateTime(paramSQLsmcuspro[3].Value);
                        }
                    case 4:
                        {
                            return Convert.ToDateTime(paramSQLsmcuspro[4].Value);
                        }
                    case 5:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[5].Value);
                        }
                    case 6:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[6].Value);
                        }
                    case 7:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[7].Value);
                        }
                    case 8:
                        {
                            return paramSQLsmcuspro[8].Value.ToString().TrimEnd();
                        }
                    case 9:
                        {
                            return paramSQLsmcuspro[9].Value.ToString().TrimEnd();
                        }
                    case 10:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[10].Value);
                        }
                    case 11:
                        {
                            return paramSQLsmcuspro[11].Value.ToString().TrimEnd();
                        }
                    // Reads through the DESCRIPTION property, giving the same 15-character result
                    // as the DESC_OVLP getter.
                    case 12:
                        {
                            return DESCRIPTION.PadRight(60).Substring(0, 15).TrimEnd();
                        }
                    case 13:
                        {
                            // From here on each case reads element index minus one, because
                            // position 12 has no element of its own.
                            return Convert.ToDecimal(paramSQLsmcuspro[12].Value);
                        }
                    case 14:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[13].Value);
                        }
                    case 15:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[14].Value);
                        }
                    case 16:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[15].Value);
                        }
                    case 17:
                        {
                            return paramSQLsmcuspro[16].Value.ToString().TrimEnd();
                        }
                    case 18:
                        {
                            return paramSQLsmcuspro[17].Value.ToString().TrimEnd();
                        }
                    case 19:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[18].Value);
                        }
                    case 20:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[19].Value);
                        }
                    case 21:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[20].Value);
                        }
                    case 22:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[21].Value);
                        }
                    case 23:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[22].Value);
                        }
                    case 24:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[23].Value);
                        }
                    case 25:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[24].Value);
                        }
                    case 26:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[25].Value);
                        }
                    case 27:
                        {
                            return Convert.ToDateTime(paramSQLsmcuspro[26].Value);
                        }
                    case 28:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[27].Value);
                        }
                    case 29:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[28].Value);
                        }
                    case 30:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[29].Value);
                        }
                    case 31:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[30].Value);
                        }
                    case 32:
                        {
                            return Convert.ToDecimal(paramSQLsmcuspro[31].Value);
                        }
                    case 33:
                        {
                            return Convert.ToDateTime(paramSQLsmcuspro[32].Value);
                        }
                    case 34:
                        {
                            return Convert.ToDateTime(paramSQLsmcuspro[33].Value);
                        }
                    case 35:
                        {
                            return paramSQLsmcuspro[34].Value.ToString().TrimEnd();
                        }
                    // Positions outside 0 to 35 return an empty string instead of throwing.
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Writes store the object as given, with no conversion to the column's type. The
                // exceptions are the date positions, which are clamped, and position 12, which is
                // spliced into DESCRIPTION.
                switch (index)
                {
                    case 0:
                        {
                            paramSQLsmcuspro[0].Value = value;
                            return;
                        }
                    case 1:
                        {
                            paramSQLsmcuspro[1].Value = value;
                            return;
                        }
                    case 2:
                        {
                            paramSQLsmcuspro[2].Value = value;
                            return;
                        }
                    case 3:
                        {
                            // Convert.ToDateTime on the object runs before the comparison, so a
                            // value that cannot be converted throws here. A value that passes the
                            // test is stored as the original object, not the converted DateTime.
                            paramSQLsmcuspro[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            return;
                        }
                    case 4:
                        {
                            paramSQLsmcuspro[4].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            return;
                        }
                    case 5:
                        {
                            paramSQLsmcuspro[5].Value = value;
                            return;
                        }
                    case 6:
                        {
                            paramSQLsmcuspro[6].Value = value;
                            return;
                        }
                    case 7:
                        {
                            paramSQLsmcuspro[7].Value = value;
                            return;
                        }
                    case 8:
                        {
                            paramSQLsmcuspro[8].Value = value;
                            return;
                        }
                    case 9:
                        {
                            paramSQLsmcuspro[9].Value = value;
                            return;
                        }
                    case 10:
                        {
                            paramSQLsmcuspro[10].Value = value;
                            return;
                        }
                    case 11:
                        {
                            paramSQLsmcuspro[11].Value = value;
                            return;
                        }
                    case 12:
                        {
                            // Same splice as the DESC_OVLP setter; value.ToString() throws when
                            // value is null.
                            DESCRIPTION = DESCRIPTION.PadRight(60).Remove(0, 15).Insert(0, value.ToString().PadRight(15).Substring(0, 15)).Substring(0, 60);
                            return;
                        }
                    case 13:
                        {
                            // Position 13 writes element 12, keeping the shift that the getter
                            // uses.
                            paramSQLsmcuspro[12].Value = value;
                            return;
                        }
                    case 14:
                        {
                            paramSQLsmcuspro[13].Value = value;
                            return;
                        }
                    case 15:
                        {
                            paramSQLsmcuspro[14].Value = value;
                            return;
                        }
                    case 16:
                        {
                            paramSQLsmcuspro[15].Value = value;
                            return;
                        }
                    case 17:
                        {
                            paramSQLsmcuspro[16].Value = value;
                            return;
                        }
                    case 18:
                        {
                            paramSQLsmcuspro[17].Value = value;
                            return;
                        }
                    case 19:
                        {
                            paramSQLsmcuspro[18].Value = value;
                            return;
                        }
                    case 20:
                        {
                            paramSQLsmcuspro[19].Value = value;
                            return;
                        }
                    case 21:
                        {
                            paramSQLsmcuspro[20].Value = value;
                            return;
                        }
                    case 22:
                        {
                            paramSQLsmcuspro[21].Value = value;
                            return;
                        }
                    case 23:
                        {
                            paramSQLsmcuspro[22].Value = value;
                            return;
                        }
                    case 24:
                        {
                            paramSQLsmcuspro[23].Value = value;
                            return;
                        }
                    case 25:
                        {
                            paramSQLsmcuspro[24].Value = value;
                            return;
                        }
                    case 26:
                        {
                            paramSQLsmcuspro[25].Value = value;
                            return;
                        }
                    case 27:
                        {
                            // Position 27 is CREATION_DATE (element 26) and gets the same date
                            // clamp as the property.
                            paramSQLsmcuspro[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            return;
                        }
                    case 28:
                        {
                            paramSQLsmcuspro[27].Value = value;
                            return;
                        }
                    case 29:
                        {
                            paramSQLsmcuspro[28].Value = value;
                            return;
                        }
                    case 30:
                        {
                            paramSQLsmcuspro[29].Value = value;
                            return;
                        }
                    case 31:
                        {
                            paramSQLsmcuspro[30].Value = value;
                            return;
                        }
                    case 32:
                        {
                            paramSQLsmcuspro[31].Value = value;
                            return;
                        }
                    case 33:
                        {
                            // Positions 33 and 34 are the two spare dates, elements 32 and 33,
                            // both clamped.
                            paramSQLsmcuspro[32].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            return;
                        }
                    case 34:
                        {
                            paramSQLsmcuspro[33].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                            return;
                        }
                    case 35:
                        {
                            // Position 35 writes the last element, 34.
                            paramSQLsmcuspro[34].Value = value;
                            return;
                        }
                    // Writes to positions outside 0 to 35 are ignored without error.
                    default:
                        return;
                }


            }
        }
    }
}
