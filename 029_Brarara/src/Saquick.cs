/*
 * Holds one row of the saquick SQL table in a fixed array of 18 SqlParameter objects, and lets
 * callers read and write its columns through typed properties or a numbered indexer. The same
 * array is passed by reference to SqlInterface for every fetch, write, delete and reread, so the
 * properties show whatever the last of those calls left in it. Open must run first, because it
 * obtains the table number that the other database calls (all except Unlock) and the Contains and
 * Ordinal lookups rely on. The flags _found and _status and the code in _openStatus record the
 * outcome of the latest operation.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace Brarara
{
    public class Saquick : AbstractTable
    {
        /// <summary>
        /// Database gateway supplied by the constructor; every read, write and table query for this
        /// row goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the latest Find or Save, or of a Reread that ran; Found() returns it as is.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gates Reread: the row is fetched again only while this is true, and Clear, Delete and
        /// ZeroFile set it false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open; it stays 0 until Open runs, and Close does not
        /// reset it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, to 1 by Open and ZeroFile, and to 3 by a Find that succeeds; a Find
        /// that fails leaves it unchanged.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Row buffer whose slot order fixes the column order that Utilities and SqlInterface see;
        /// indexer positions 4 to 18 map to slots 3 to 17.
        /// </summary>
        internal SqlParameter[] paramSQLsaquick = new SqlParameter[18];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "saquick";
        /// <summary>
        /// Indexer positions that have no parameter slot of their own: position 3 is built from
        /// WAREHOUSE and STOCK_CODE. For that reason Contains and Ordinal are given 18 + 1 = 19
        /// fields.
        /// </summary>
        internal int[] overlapFieldNumbers = { 3 };
        /// <summary>
        /// String parameters carry their column lengths, while Decimal parameters get no precision
        /// or scale here. Clear runs last so that every Value is non-null before any getter is
        /// used.
        /// </summary>
        public Saquick(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLsaquick[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsaquick[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsaquick[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsaquick[3] = new SqlParameter("@QUICK_CODE", SqlDbType.VarChar, 25);
            paramSQLsaquick[4] = new SqlParameter("@SAMASTER_CODE", SqlDbType.VarChar, 25);
            paramSQLsaquick[5] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            paramSQLsaquick[6] = new SqlParameter("@BATCH", SqlDbType.VarChar, 20);
            paramSQLsaquick[7] = new SqlParameter("@REC_TYPE", SqlDbType.VarChar, 1);
            paramSQLsaquick[8] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
            paramSQLsaquick[9] = new SqlParameter("@UNIT", SqlDbType.VarChar, 5);
            paramSQLsaquick[10] = new SqlParameter("@WEIGHT_NETT", SqlDbType.Decimal);
            paramSQLsaquick[11] = new SqlParameter("@WEIGHT_GROSS", SqlDbType.Decimal);
            paramSQLsaquick[12] = new SqlParameter("@PRICE_TYPE", SqlDbType.Decimal);
            paramSQLsaquick[13] = new SqlParameter("@PRICE", SqlDbType.Decimal);
            paramSQLsaquick[14] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsaquick[15] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsaquick[16] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsaquick[17] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            Clear();
        }

        /// <summary>
        /// Numeric slots get a boxed int 0, even the Decimal ones; the getters convert on each
        /// read, so they still return 0. Only the buffer and the two result flags are reset, so the
        /// table number and open status stay as they were.
        /// </summary>
        public override void Clear()
        {
            paramSQLsaquick[0].Value = 0;
            paramSQLsaquick[1].Value = string.Empty;
            paramSQLsaquick[2].Value = string.Empty;
            paramSQLsaquick[3].Value = string.Empty;
            paramSQLsaquick[4].Value = string.Empty;
            paramSQLsaquick[5].Value = string.Empty;
            paramSQLsaquick[6].Value = string.Empty;
            paramSQLsaquick[7].Value = string.Empty;
            paramSQLsaquick[8].Value = 0;
            paramSQLsaquick[9].Value = string.Empty;
            paramSQLsaquick[10].Value = 0;
            paramSQLsaquick[11].Value = 0;
            paramSQLsaquick[12].Value = 0;
            paramSQLsaquick[13].Value = 0;
            paramSQLsaquick[14].Value = 0;
            paramSQLsaquick[15].Value = 0;
            paramSQLsaquick[16].Value = 0;
            paramSQLsaquick[17].Value = string.Empty;
            _status = false; _found = false;
        }

        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLsaquick[0].Value);
            }
            set
            {
                paramSQLsaquick[0].Value = value;
            }
        }

        /// <summary>
        /// String getters trim trailing spaces, so padded data reads back shorter; setters store
        /// the value untouched, and a null stored here makes the getter throw when ToString is
        /// called on it.
        /// </summary>
        public string WAREHOUSE
        {
            get {
                return (paramSQLsaquick[1].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[1].Value = value;
            }
        }

        public string STOCK_CODE
        {
            get {
                return (paramSQLsaquick[2].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[2].Value = value;
            }
        }

        /// <summary>
        /// Composite key view, not a stored column: WAREHOUSE is padded or cut to exactly 5
        /// characters, then STOCK_CODE is cut to 25 and trimmed. For example, "W1" and "AB12" give
        /// "W1   AB12", which is 9 characters long.
        /// </summary>
        public string WH_AND_STKCODE
        {
            get {
                return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set {
                // The value is padded to 30; characters 0 to 4 go to WAREHOUSE and 5 to 29 to
                // STOCK_CODE. Whatever Remove leaves of the old value is cut off by the final
                // Substring, so nothing of it survives. "W1   AB12" stores "W1   " and "AB12"
                // followed by 21 spaces; a null value throws.
                WAREHOUSE = (WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5))).Substring(0, 5);
                STOCK_CODE = (STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25))).Substring(0, 25);
            }
        }

        public string QUICK_CODE
        {
            get {
                return (paramSQLsaquick[3].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[3].Value = value;
            }
        }

        public string SAMASTER_CODE
        {
            get {
                return (paramSQLsaquick[4].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[4].Value = value;
            }
        }

        public string DESCRIPTION
        {
            get {
                return (paramSQLsaquick[5].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[5].Value = value;
            }
        }

        public string BATCH
        {
            get {
                return (paramSQLsaquick[6].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[6].Value = value;
            }
        }

        public string REC_TYPE
        {
            get {
                return (paramSQLsaquick[7].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[7].Value = value;
            }
        }

        /// <summary>
        /// Decimal getters use Convert.ToDecimal, which reads the int 0 left by Clear as 0m and
        /// turns a null Value into 0.
        /// </summary>
        public decimal CONV_FACTOR
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[8].Value);
            }
            set
            {
                paramSQLsaquick[8].Value = value;
            }
        }

        public string UNIT
        {
            get {
                return (paramSQLsaquick[9].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[9].Value = value;
            }
        }

        public decimal WEIGHT_NETT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[10].Value);
            }
            set
            {
                paramSQLsaquick[10].Value = value;
            }
        }

        public decimal WEIGHT_GROSS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[11].Value);
            }
            set
            {
                paramSQLsaquick[11].Value = value;
            }
        }

        public decimal PRICE_TYPE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[12].Value);
            }
            set
            {
                paramSQLsaquick[12].Value = value;
            }
        }

        public decimal PRICE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[13].Value);
            }
            set
            {
                paramSQLsaquick[13].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[14].Value);
            }
            set
            {
                paramSQLsaquick[14].Value = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[15].Value);
            }
            set
            {
                paramSQLsaquick[15].Value = value;
            }
        }

        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsaquick[16].Value);
            }
            set
            {
                paramSQLsaquick[16].Value = value;
            }
        }

        public string SPARE_STR
        {
            get {
                return (paramSQLsaquick[17].Value).ToString().TrimEnd();
            }
            set {
                paramSQLsaquick[17].Value = value;
            }
        }

        /// <summary>
        /// Numbering follows the field layout rather than the slot array: 0 to 2 are slots 0 to 2,
        /// 3 is the composite WH_AND_STKCODE, and 4 to 18 are slots 3 to 17.
        /// </summary>
        public object this[int index]
        {
            get {
                // Each case repeats the matching property getter; an index outside 0 to 18 returns
                // an empty string instead of throwing.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsaquick[0].Value);
                    case 1:
                        return (paramSQLsaquick[1].Value).ToString().TrimEnd();
                    case 2:
                        return (paramSQLsaquick[2].Value).ToString().TrimEnd();
                    case 3:
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
                    case 4:
                        return (paramSQLsaquick[3].Value).ToString().TrimEnd();
                    case 5:
                        return (paramSQLsaquick[4].Value).ToString().TrimEnd();
                    case 6:
                        return (paramSQLsaquick[5].Value).ToString().TrimEnd();
                    case 7:
                        return (paramSQLsaquick[6].Value).ToString().TrimEnd();
                    case 8:
                        return (paramSQLsaquick[7].Value).ToString().TrimEnd();
                    case 9:
                        return Convert.ToDecimal(paramSQLsaquick[8].Value);
                    case 10:
                        return (paramSQLsaquick[9].Value).ToString().TrimEnd();
                    case 11:
                        return Convert.ToDecimal(paramSQLsaquick[10].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLsaquick[11].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLsaquick[12].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLsaquick[13].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLsaquick[14].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsaquick[15].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsaquick[16].Value);
                    case 18:
                        return (paramSQLsaquick[17].Value).ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set {
                // Values are stored without conversion, so a caller must pass the type the column
                // expects; an index outside 0 to 18 is silently ignored.
                switch (index)
                {
                    case 0:
                        paramSQLsaquick[0].Value = value; break;
                    case 1:
                        paramSQLsaquick[1].Value = value; break;
                    case 2:
                        paramSQLsaquick[2].Value = value; break;
                    case 3:
                        // Same split as the WH_AND_STKCODE setter: the first 5 characters go to
                        // WAREHOUSE and the next 25 to STOCK_CODE.
                        WAREHOUSE = (WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5))).Substring(0, 5);
                        STOCK_CODE = (STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25))).Substring(0, 25);
                        break;
                    case 4:
                        paramSQLsaquick[3].Value = value; break;
                    case 5:
                        paramSQLsaquick[4].Value = value; break;
                    case 6:
                        paramSQLsaquick[5].Value = value; break;
                    case 7:
                        paramSQLsaquick[6].Value = value; break;
                    case 8:
                        paramSQLsaquick[7].Value = value; break;
                    case 9:
                        paramSQLsaquick[8].Value = value; break;
                    case 10:
                        paramSQLsaquick[9].Value = value; break;
                    case 11:
                        paramSQLsaquick[10].Value = value; break;
                    case 12:
                        paramSQLsaquick[11].Value = value; break;
                    case 13:
                        paramSQLsaquick[12].Value = value; break;
                    case 14:
                        paramSQLsaquick[13].Value = value; break;
                    case 15:
                        paramSQLsaquick[14].Value = value; break;
                    case 16:
                        paramSQLsaquick[15].Value = value; break;
                    case 17:
                        paramSQLsaquick[16].Value = value; break;
                    case 18:
                        paramSQLsaquick[17].Value = value; break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Clears the flags only; nothing is sent to the database and _tableNumber is kept, so
        /// later calls still target the same table.
        /// </summary>
        public override void Close()
        {
            _status = false; _found = false; _fileIsOpen = false; _openStatus = 0;
        }

        /// <summary>
        /// Sends the whole current buffer to SqlDeleteRecord, so the row to delete is picked by
        /// whatever a prior Find or the setters left there.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsaquick, _tableNumber); _status = false; _found = false;
        }

        /// <summary>
        /// The shorter FileDef overloads fill the outputs they do not expose with local dummies,
        /// then forward to the seven-argument form.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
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
        /// Flags, FileVersion and CompressionTable are fixed values for this SQL-backed table; only
        /// the four counts come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0; FileVersion = 1; CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports the cached name and states without touching the database; _fileMode is not
        /// changed by any method of this class.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName; OpenStatus = _openStatus; FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed straight to SqlGetRecord, which fills the buffer
        /// on success. FOUND mirrors the result, and _openStatus moves to 3 only when a row was
        /// found.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsaquick, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) { _openStatus = 3; }
            FOUND = _found;
        }

        public override void Open()
        {
            // The table name is the same literal as _fileName; _status starts false, so Reread
            // does nothing until a Find or Save succeeds.
            _tableNumber = SqlInterface.SqlOpenTable("saquick"); _fileIsOpen = true; _status = false; _openStatus = 1;
        }

        /// <summary>
        /// Has an empty body, so calling it changes no state.
        /// </summary>
        public override void Relate()
        {
        }

        public override void Reread()
        {
            // When _status is false nothing is fetched, and _status simply takes the current value
            // of _found.
            if (_status) { _found = SqlInterface.SqlReread(ref paramSQLsaquick, _tableNumber); }
            _status = _found;
        }

        public override void Save()
        {
            // The result of SqlPutRecord drives both flags, so after a failed write Reread is
            // skipped and Found() reports false.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsaquick, _tableNumber); _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // After the table is truncated, both flags end false whatever SqlTruncateTable
            // returned. _openStatus goes back to 1 as after Open, and the buffer is cleared.
            _found = SqlInterface.SqlTruncateTable(_tableNumber); _status = false; _found = false;
            _openStatus = 1; Clear();
        }

        /// <summary>
        /// Appends the buffer's current values as a row of dt, using the slot order of the
        /// parameter array.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaquick);
        }

        public bool Contains(string ColumnName)
        {
            // Name lookup uses the field-name list that SqlInterface keeps for this table number,
            // with 19 fields counting the composite position.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaquick.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            // Builds an empty DataTable named saquick whose columns come from the parameter
            // definitions.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsaquick);
        }

        public bool Found()
        {
            return _found;
        }
        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale read the parameter definitions set in the
            // constructor, not the live database schema.
            return Utilities.MaxLength(ColumnName, ref paramSQLsaquick);
        }

        public int Ordinal(string ColumnName)
        {
            // Same 19-field lookup as Contains, so the ordinal returned counts position 3 as a
            // field.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsaquick.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsaquick);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsaquick);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }
    }
}
