/*
 * Holds one row of the sabatch table as an array of 51 SqlParameter objects, and moves that row to
 * and from the database through a shared SqlInterface. Open gets a table number from SqlInterface.
 * Each later Find, Save, Delete, Reread, FileDef and ZeroFile call passes that number along with
 * the parameter array, so the same array carries values into the database and receives the values
 * a fetch returns. Typed properties and a numeric indexer read and write the parameter values
 * directly: string reads drop trailing spaces, and dates at or below the SQL Server datetime
 * minimum are raised to it. The _found, _status and _openStatus fields carry the outcome of the
 * last operation from one call to the next. Clear resets the buffer to empty strings, zeros and a
 * base date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Security;

namespace Brarara
{
    /// <summary>
    /// Overrides the AbstractTable record operations around a single row buffer. One instance holds
    /// one current row at a time, so a caller that needs two rows of this table at once needs two
    /// instances.
    /// </summary>
    public class Sabatch : AbstractTable
    {
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;

        /// <summary>
        /// Result of the last Find, Save or Reread, and the value Found() returns. Clear, Close,
        /// Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;

        /// <summary>
        /// Marks a buffer holding a row that was fetched or saved successfully. Reread goes to the
        /// database only while this is true, and each path that sets _found from a database result
        /// copies the same value here.
        /// </summary>
        internal bool _status;

        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface record and
        /// statistics call. It is 0 until Open runs, and that 0 is what those calls would receive
        /// before then.
        /// </summary>
        internal int _tableNumber;

        /// <summary>
        /// Reported by FileStat. Nothing in this class assigns it after this initializer, so
        /// FileStat gives 0 unless other code sets this internal field.
        /// </summary>
        internal int _fileMode = 0;

        /// <summary>
        /// Reads 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that located a row.
        /// FileStat hands it out unchanged.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Database gateway handed to the constructor. All record input and output and the table
        /// statistics go through it.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Builds DataTable structures from the parameter array and answers column metadata
        /// questions for this class.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Row buffer with one parameter per table column. The properties, Clear and the indexer
        /// all address elements by fixed position, so inserting or reordering a column means
        /// renumbering every one of those references together, including the shifted indexer cases.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsabatch = new System.Data.SqlClient.SqlParameter[51];

        /// <summary>
        /// Value Clear places in every date column, so a blank row carries a definite date instead
        /// of an empty parameter.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        /// Floor applied by every date setter; it matches the earliest value the SQL Server
        /// datetime type accepts. A value equal to or earlier than it is replaced by it, so
        /// DateTime.MinValue (0001-01-01) is stored as 1753-01-01.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Name reported by FileStat and used by CreateDataTable as the DataTable name.
        /// </summary>
        internal string _fileName = "sabatch";

        /// <summary>
        /// Field numbers that have no parameter of their own. Number 3 is the composite
        /// WH_STOCK_CODE built from WAREHOUSE and STOCK_CODE. Its length is added to the parameter
        /// count in Contains and Ordinal (51 + 1 = 52 field numbers), and it is why each indexer
        /// number above 3 sits one above its parameter slot.
        /// </summary>
        internal int[] overlapFieldNumbers = { 3 };

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public Sabatch(ref SqlInterface SQLInt)
        {
            // Keeps the caller's SqlInterface reference. The ref argument is never reassigned
            // here, so the caller's variable is left as it was.
            SqlInterface = SQLInt;

            // Slot 0 is the record number, typed Int. The names, types and VarChar sizes declared
            // in this block are what Utilities later reads through this array for MaxLength,
            // Precision, Scale and CreateDataTable.
            paramSQLsabatch[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // WAREHOUSE is 5 characters wide and STOCK_CODE 25. WH_STOCK_CODE and indexer case 3
            // pad and cut to exactly these widths, so a size change here must be matched in both.
            paramSQLsabatch[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsabatch[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsabatch[3] = new SqlParameter("@BATCH", SqlDbType.VarChar, 20);
            paramSQLsabatch[4] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 15);
            // Every DateTime parameter has a setter that clamps to _sqlMinDate.
            paramSQLsabatch[5] = new SqlParameter("@DATE_RCVD", SqlDbType.DateTime);
            // Decimal parameters are declared here without precision or scale, so Precision and
            // Scale report whatever the SqlParameter defaults give.
            paramSQLsabatch[6] = new SqlParameter("@RCVD_SEQ", SqlDbType.Decimal);
            paramSQLsabatch[7] = new SqlParameter("@SOURCE", SqlDbType.VarChar, 2);
            paramSQLsabatch[8] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 10);
            paramSQLsabatch[9] = new SqlParameter("@EXPIRY_DATE", SqlDbType.DateTime);
            paramSQLsabatch[10] = new SqlParameter("@COST", SqlDbType.Decimal);
            paramSQLsabatch[11] = new SqlParameter("@UNASSIGNED_COST", SqlDbType.Decimal);
            paramSQLsabatch[12] = new SqlParameter("@OPENING_STOCK", SqlDbType.Decimal);
            paramSQLsabatch[13] = new SqlParameter("@OP_DAMAGED", SqlDbType.Decimal);
            paramSQLsabatch[14] = new SqlParameter("@OP_HELD", SqlDbType.Decimal);
            paramSQLsabatch[15] = new SqlParameter("@ON_HAND", SqlDbType.Decimal);
            paramSQLsabatch[16] = new SqlParameter("@AVAILABLE", SqlDbType.Decimal);
            paramSQLsabatch[17] = new SqlParameter("@BUILT", SqlDbType.Decimal);
            paramSQLsabatch[18] = new SqlParameter("@ALLOCATED", SqlDbType.Decimal);
            paramSQLsabatch[19] = new SqlParameter("@HELD", SqlDbType.Decimal);
            paramSQLsabatch[20] = new SqlParameter("@LAY_BY", SqlDbType.Decimal);
            paramSQLsabatch[21] = new SqlParameter("@RETURNED", SqlDbType.Decimal);
            paramSQLsabatch[22] = new SqlParameter("@DAMAGED", SqlDbType.Decimal);
            paramSQLsabatch[23] = new SqlParameter("@ON_CREDIT", SqlDbType.Decimal);
            paramSQLsabatch[24] = new SqlParameter("@REC_NOT_INVOICE", SqlDbType.Decimal);
            paramSQLsabatch[25] = new SqlParameter("@PURCHASE_ORDER", SqlDbType.Decimal);
            paramSQLsabatch[26] = new SqlParameter("@BACK_ORDER", SqlDbType.Decimal);
            paramSQLsabatch[27] = new SqlParameter("@WORK_ORDERS", SqlDbType.Decimal);
            paramSQLsabatch[28] = new SqlParameter("@IN_PRODUCTION", SqlDbType.Decimal);
            paramSQLsabatch[29] = new SqlParameter("@COMP_REQUIRED", SqlDbType.Decimal);
            paramSQLsabatch[30] = new SqlParameter("@COMP_ALLOCATED", SqlDbType.Decimal);
            paramSQLsabatch[31] = new SqlParameter("@COMP_IN_PROD", SqlDbType.Decimal);
            paramSQLsabatch[32] = new SqlParameter("@WH_TRANSFER_IN", SqlDbType.Decimal);
            paramSQLsabatch[33] = new SqlParameter("@WH_TRANSFER_OUT", SqlDbType.Decimal);
            paramSQLsabatch[34] = new SqlParameter("@WH_TFER_ALLOC", SqlDbType.Decimal);
            paramSQLsabatch[35] = new SqlParameter("@LAST_DATE", SqlDbType.DateTime);
            paramSQLsabatch[36] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
            paramSQLsabatch[37] = new SqlParameter("@LOCATION", SqlDbType.VarChar, 15);
            paramSQLsabatch[38] = new SqlParameter("@SERIAL_GROUP", SqlDbType.VarChar, 15);
            paramSQLsabatch[39] = new SqlParameter("@WARRANTY_STARTS", SqlDbType.DateTime);
            paramSQLsabatch[40] = new SqlParameter("@WARRANTY_ENDS", SqlDbType.DateTime);
            paramSQLsabatch[41] = new SqlParameter("@SOLD_TO", SqlDbType.VarChar, 10);
            paramSQLsabatch[42] = new SqlParameter("@SOLD_INVOICE", SqlDbType.VarChar, 10);
            paramSQLsabatch[43] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsabatch[44] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsabatch[45] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsabatch[46] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsabatch[47] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsabatch[48] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal);
            paramSQLsabatch[49] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            // Slot 50 is the last. The array length of 51 must stay equal to the number of
            // parameters built here, or Clear will meet an empty element and throw when it sets
            // Value.
            paramSQLsabatch[50] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Gives every parameter a typed value straight away, so the string getters, which call
            // ToString on Value, have something to work on before the first Find.
            Clear();
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Clear()
        {
            // Blanks the buffer without touching the database. Numeric slots get the int 0 rather
            // than a decimal, but the getters convert with Convert.ToDecimal, so a cleared COST
            // still reads as 0m.
            paramSQLsabatch[0].Value = 0;
            paramSQLsabatch[1].Value = string.Empty;
            paramSQLsabatch[2].Value = string.Empty;
            paramSQLsabatch[3].Value = string.Empty;
            paramSQLsabatch[4].Value = string.Empty;
            // Dates are assigned directly here, bypassing the clamp in the setters. That makes no
            // difference, because _baseDate (1900-01-01) is already later than _sqlMinDate.
            paramSQLsabatch[5].Value = _baseDate;
            paramSQLsabatch[6].Value = 0;
            paramSQLsabatch[7].Value = string.Empty;
            paramSQLsabatch[8].Value = string.Empty;
            paramSQLsabatch[9].Value = _baseDate;
            paramSQLsabatch[10].Value = 0;
            paramSQLsabatch[11].Value = 0;
            paramSQLsabatch[12].Value = 0;
            paramSQLsabatch[13].Value = 0;
            paramSQLsabatch[14].Value = 0;
            paramSQLsabatch[15].Value = 0;
            paramSQLsabatch[16].Value = 0;
            paramSQLsabatch[17].Value = 0;
            paramSQLsabatch[18].Value = 0;
            paramSQLsabatch[19].Value = 0;
            paramSQLsabatch[20].Value = 0;
            paramSQLsabatch[21].Value = 0;
            paramSQLsabatch[22].Value = 0;
            paramSQLsabatch[23].Value = 0;
            paramSQLsabatch[24].Value = 0;
            paramSQLsabatch[25].Value = 0;
            paramSQLsabatch[26].Value = 0;
            paramSQLsabatch[27].Value = 0;
            paramSQLsabatch[28].Value = 0;
            paramSQLsabatch[29].Value = 0;
            paramSQLsabatch[30].Value = 0;
            paramSQLsabatch[31].Value = 0;
            paramSQLsabatch[32].Value = 0;
            paramSQLsabatch[33].Value = 0;
            paramSQLsabatch[34].Value = 0;
            paramSQLsabatch[35].Value = _baseDate;
            paramSQLsabatch[36].Value = 0;
            paramSQLsabatch[37].Value = string.Empty;
            paramSQLsabatch[38].Value = string.Empty;
            paramSQLsabatch[39].Value = _baseDate;
            paramSQLsabatch[40].Value = _baseDate;
            paramSQLsabatch[41].Value = string.Empty;
            paramSQLsabatch[42].Value = string.Empty;
            paramSQLsabatch[43].Value = 0;
            paramSQLsabatch[44].Value = 0;
            paramSQLsabatch[45].Value = 0;
            paramSQLsabatch[46].Value = 0;
            paramSQLsabatch[47].Value = 0;
            paramSQLsabatch[48].Value = 0;
            paramSQLsabatch[49].Value = _baseDate;
            paramSQLsabatch[50].Value = string.Empty;
            // Clearing the buffer also forgets any found row, so a Reread straight after Clear
            // makes no database call.
            _status = false;
            _found = false;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Close()
        {
            // Resets only the state flags. The buffer contents and _tableNumber are kept, and no
            // SqlInterface call is made, so a later Open gets a fresh table number while the old
            // values stay in the buffer.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            // FileStat reports 0 for a closed table.
            _openStatus = 0;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Delete()
        {
            // The whole parameter array goes to SqlDeleteRecord as it stands, so the row removed
            // is chosen from the current buffer values, typically those left by the last Find or
            // Save.
            SqlInterface.SqlDeleteRecord(ref paramSQLsabatch, _tableNumber);
            // The buffer values remain after the delete and only the flags go false, so a Reread
            // afterwards makes no database call.
            _status = false;
            _found = false;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload declares throwaway locals for the outputs the caller
            // did not ask for and forwards to the seven-argument version, which is the one place
            // holding the logic.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //-------------------------------------------------------------------

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // Same forwarding as above, keeping the maximum row count for the caller.
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref  NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //-------------------------------------------------------------------

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            // Keeps row counts and column count, and discards row length, flags, version and
            // compression table.
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //-------------------------------------------------------------------

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // Adds row length to the outputs kept for the caller.
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //-------------------------------------------------------------------

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // Flags is kept for the caller, but the full version always sets it to 0.
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //-------------------------------------------------------------------

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // Only the compression table is discarded; the full version would set it to an empty
            // string anyway.
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //-------------------------------------------------------------------

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, FileVersion and CompressionTable receive fixed answers (0, 1 and empty)
            // rather than values read from the table. Whatever the caller passed in for them is
            // overwritten.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Current and maximum row counts, column count and row length all come from
            // SqlGetTableStats for the table number obtained in Open.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // FileMode is filled and then dropped.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        //-------------------------------------------------------------------

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports cached fields only and makes no database call. The status reflects this
            // object's last Open, Find, ZeroFile or Close; for example, it is 3 after a successful
            // Find and 0 after Close.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // SqlGetRecord fills the buffer and returns whether a row matched. relativeOperator
            // and index are passed through untouched, so SqlInterface alone decides how they
            // select the row.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsabatch, _tableNumber, relativeOperator, index);
            _status = _found;
            // On a miss, _openStatus keeps its earlier value, so it can still read 3 from a
            // previous hit.
            if (_found)
            {
                _openStatus = 3;
            }
            // The caller's FOUND receives the same result that Found() will return later.
            FOUND = _found;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Open()
        {
            // Uses the literal table name, which is the same text as _fileName. The table number
            // returned must be in place before any other database method on this object is called.
            _tableNumber = SqlInterface.SqlOpenTable("sabatch");
            _fileIsOpen = true;
            // The buffer and _found are left as they were and only _status is reset, so a Reread
            // right after Open makes no database call.
            _status = false;
            _openStatus = 1;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Relate()
        {
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Reread()
        {
            // Only a buffer marked by a successful Find, Save or earlier Reread is fetched again.
            // The result of SqlReread becomes both flags, so a false result clears both.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsabatch, _tableNumber);
            }
            // When _status was false, _found is left untouched and _status takes its value.
            _status = _found;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Save()
        {
            // SqlPutRecord writes the whole buffer, and its result sets both flags. Whether the
            // write inserts or updates is left to SqlInterface.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsabatch, _tableNumber);
            _status = _found;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void Unlock()
        {
            // No table number is passed, so nothing in this method limits the unlock to the
            // sabatch table.
            SqlInterface.SqlUnlock();
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public override void ZeroFile()
        {
            // Empties the whole table through SqlTruncateTable. Whatever that call returns, both
            // flags end false on the next lines.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // Returns to the just-opened state. Clear then empties the buffer, so no values from
            // the removed rows stay in memory.
            _openStatus = 1;
            Clear();
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Appends the buffer's current values to dt as one row. CreateDataTable builds its
            // columns from the same parameter array, so a table made there lines up with this row.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsabatch);
        }

        //-------------------------------------------------------------------

        public bool Contains(string ColumnName)
        {
            // Passes 51 parameters plus 1 overlap field, a range of 52 field numbers, so the
            // lookup in NexusFieldNames for this table number also covers the composite
            // WH_STOCK_CODE.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsabatch.Length + overlapFieldNumbers.Length);
        }

        //-------------------------------------------------------------------

        public DataTable CreateDataTable()
        {
            // Builds an empty DataTable named sabatch, with columns taken from the parameter names
            // and types.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsabatch);
        }

        //-------------------------------------------------------------------

        public bool Found()
        {
            // Reads the flag without a database call.
            return _found;
        }

        //-------------------------------------------------------------------

        public int MaxLength(string ColumnName)
        {
            // Answered from the parameter array alone, which has no entry for the composite
            // WH_STOCK_CODE.
            return Utilities.MaxLength(ColumnName, ref paramSQLsabatch);
        }

        //-------------------------------------------------------------------

        public int Ordinal(string ColumnName)
        {
            // Uses the same 52-number range and NexusFieldNames lookup as Contains, so the answer
            // follows field numbering rather than parameter slots.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsabatch.Length + overlapFieldNumbers.Length);
        }

        //-------------------------------------------------------------------

        public int Precision(string ColumnName)
        {
            // Read from the Decimal declarations in the constructor, which set no explicit
            // precision.
            return Utilities.Precision(ColumnName, ref paramSQLsabatch);
        }

        //-------------------------------------------------------------------

        public int Scale(string ColumnName)
        {
            // Read from the parameter array in the same way as Precision.
            return Utilities.Scale(ColumnName, ref paramSQLsabatch);
        }

        //-------------------------------------------------------------------

        public int TableNumber()
        {
            // 0 until Open has run.
            return _tableNumber;
        }

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------

        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 handles both the int 0 that Clear stores and whatever numeric
                // value a fetch leaves in the slot.
                return Convert.ToInt32(paramSQLsabatch[0].Value);
            }
            set
            {
                paramSQLsabatch[0].Value = value;
            }
        }

        public string WAREHOUSE
        {
            get
            {
                // String getters trim trailing spaces, so a stored 'W1   ' reads back as 'W1'.
                // String setters store the value exactly as given, with no trimming and no cutting
                // to the column width.
                return paramSQLsabatch[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[1].Value = value;
            }
        }

        public string STOCK_CODE
        {
            get
            {
                return paramSQLsabatch[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[2].Value = value;
            }
        }

        public string WH_STOCK_CODE
        {
            get
            {
                // Composite field number 3: WAREHOUSE padded or cut to exactly 5 characters,
                // followed by STOCK_CODE padded or cut to 25, with the trim applied only to the
                // STOCK_CODE part. WAREHOUSE 'W1' with STOCK_CODE 'ABC' gives 'W1   ABC', while an
                // empty STOCK_CODE gives 'W1   ' with the padding kept.
                return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set
            {
                // Pads the value to 30 characters and splits it: characters 0 to 4 become
                // WAREHOUSE and characters 5 to 29 become STOCK_CODE. Remove on the old value,
                // padded to 5, leaves an empty string, so none of the old contents survive. For
                // example, 'W1   ABC' stores WAREHOUSE as 'W1   ', and characters past 30 are
                // dropped.
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // STOCK_CODE is stored padded to 25 characters; in the example above it becomes
                // 'ABC' plus 22 spaces, and its getter trims the padding away.
                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

        public string BATCH
        {
            get
            {
                return paramSQLsabatch[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[3].Value = value;
            }
        }

        public string DESCRIPTION
        {
            get
            {
                return paramSQLsabatch[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[4].Value = value;
            }
        }

        public DateTime DATE_RCVD
        {
            get
            {
                return Convert.ToDateTime(paramSQLsabatch[5].Value);
            }
            set
            {
                // Keeps only values strictly later than 1753-01-01 00:00. Anything else, including
                // that exact instant and DateTime.MinValue, is replaced by _sqlMinDate.
                paramSQLsabatch[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        public decimal RCVD_SEQ
        {
            get
            {
                // Decimal getters use Convert.ToDecimal, so the int 0 from Clear and any numeric
                // type a fetch leaves both read as decimal.
                return Convert.ToDecimal(paramSQLsabatch[6].Value);
            }
            set
            {
                paramSQLsabatch[6].Value = value;
            }
        }

        public string SOURCE
        {
            get
            {
                return paramSQLsabatch[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[7].Value = value;
            }
        }

        public string REFERENCE
        {
            get
            {
                return paramSQLsabatch[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[8].Value = value;
            }
        }

        public DateTime EXPIRY_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsabatch[9].Value);
            }
            set
            {
                // Same clamp as DATE_RCVD, so an unset expiry given as DateTime.MinValue is stored
                // as 1753-01-01, not as the 1900-01-01 that Clear uses.
                paramSQLsabatch[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        public decimal COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[10].Value);
            }
            set
            {
                paramSQLsabatch[10].Value = value;
            }
        }

        public decimal UNASSIGNED_COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[11].Value);
            }
            set
            {
                paramSQLsabatch[11].Value = value;
            }
        }

        public decimal OPENING_STOCK
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[12].Value);
            }
            set
            {
                paramSQLsabatch[12].Value = value;
            }
        }

        public decimal OP_DAMAGED
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[13].Value);
            }
            set
            {
                paramSQLsabatch[13].Value = value;
            }
        }

        public decimal OP_HELD
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[14].Value);
            }
            set
            {
                paramSQLsabatch[14].Value = value;
            }
        }

        public decimal ON_HAND
        {
            get
            {
                // Like the other quantity columns, the setter stores the decimal as given, and no
                // other quantity column is adjusted to match.
                return Convert.ToDecimal(paramSQLsabatch[15].Value);
            }
            set
            {
                paramSQLsabatch[15].Value = value;
            }
        }

        public decimal AVAILABLE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[16].Value);
            }
            set
            {
                paramSQLsabatch[16].Value = value;
            }
        }

        public decimal BUILT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[17].Value);
            }
            set
            {
                paramSQLsabatch[17].Value = value;
            }
        }

        public decimal ALLOCATED
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[18].Value);
            }
            set
            {
                paramSQLsabatch[18].Value = value;
            }
        }

        public decimal HELD
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[19].Value);
            }
            set
            {
                paramSQLsabatch[19].Value = value;
            }
        }

        public decimal LAY_BY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[20].Value);
            }
            set
            {
                paramSQLsabatch[20].Value = value;
            }
        }

        public decimal RETURNED
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[21].Value);
            }
            set
            {
                paramSQLsabatch[21].Value = value;
            }
        }

        public decimal DAMAGED
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[22].Value);
            }
            set
            {
                paramSQLsabatch[22].Value = value;
            }
        }

        public decimal ON_CREDIT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[23].Value);
            }
            set
            {
                paramSQLsabatch[23].Value = value;
            }
        }

        public decimal REC_NOT_INVOICE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[24].Value);
            }
            set
            {
                paramSQLsabatch[24].Value = value;
            }
        }

        public decimal PURCHASE_ORDER
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[25].Value);
            }
            set
            {
                paramSQLsabatch[25].Value = value;
            }
        }

        public decimal BACK_ORDER
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[26].Value);
            }
            set
            {
                paramSQLsabatch[26].Value = value;
            }
        }

        public decimal WORK_ORDERS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[27].Value);
            }
            set
            {
                paramSQLsabatch[27].Value = value;
            }
        }

        public decimal IN_PRODUCTION
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[28].Value);
            }
            set
            {
                paramSQLsabatch[28].Value = value;
            }
        }

        public decimal COMP_REQUIRED
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[29].Value);
            }
            set
            {
                paramSQLsabatch[29].Value = value;
            }
        }

        public decimal COMP_ALLOCATED
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[30].Value);
            }
            set
            {
                paramSQLsabatch[30].Value = value;
            }
        }

        public decimal COMP_IN_PROD
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[31].Value);
            }
            set
            {
                paramSQLsabatch[31].Value = value;
            }
        }

        public decimal WH_TRANSFER_IN
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[32].Value);
            }
            set
            {
                paramSQLsabatch[32].Value = value;
            }
        }

        public decimal WH_TRANSFER_OUT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[33].Value);
            }
            set
            {
                paramSQLsabatch[33].Value = value;
            }
        }

        public decimal WH_TFER_ALLOC
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[34].Value);
            }
            set
            {
                paramSQLsabatch[34].Value = value;
            }
        }

        public DateTime LAST_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsabatch[35].Value);
            }
            set
            {
                // Same clamp as the other date setters; the getter returns the stored DateTime
                // unchanged.
                paramSQLsabatch[35].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        public decimal CONV_FACTOR
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[36].Value);
            }
            set
            {
                paramSQLsabatch[36].Value = value;
            }
        }

        public string LOCATION
        {
            get
            {
                return paramSQLsabatch[37].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[37].Value = value;
            }
        }

        public string SERIAL_GROUP
        {
            get
            {
                return paramSQLsabatch[38].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[38].Value = value;
            }
        }

        public DateTime WARRANTY_STARTS
        {
            get
            {
                return Convert.ToDateTime(paramSQLsabatch[39].Value);
            }
            set
            {
                // The warranty start and end dates are clamped independently of each other.
                paramSQLsabatch[39].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        public DateTime WARRANTY_ENDS
        {
            get
            {
                return Convert.ToDateTime(paramSQLsabatch[40].Value);
            }
            set
            {
                paramSQLsabatch[40].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        public string SOLD_TO
        {
            get
            {
                return paramSQLsabatch[41].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[41].Value = value;
            }
        }

        public string SOLD_INVOICE
        {
            get
            {
                return paramSQLsabatch[42].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[42].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[43].Value);
            }
            set
            {
                paramSQLsabatch[43].Value = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[44].Value);
            }
            set
            {
                paramSQLsabatch[44].Value = value;
            }
        }

        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[45].Value);
            }
            set
            {
                paramSQLsabatch[45].Value = value;
            }
        }

        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[46].Value);
            }
            set
            {
                paramSQLsabatch[46].Value = value;
            }
        }

        public decimal SPARE_NUM_4
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[47].Value);
            }
            set
            {
                paramSQLsabatch[47].Value = value;
            }
        }

        public decimal SPARE_NUM_5
        {
            get
            {
                return Convert.ToDecimal(paramSQLsabatch[48].Value);
            }
            set
            {
                paramSQLsabatch[48].Value = value;
            }
        }

        public DateTime SPARE_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsabatch[49].Value);
            }
            set
            {
                // The spare date follows the same clamp, so reading it back never gives a date
                // before 1753-01-01 once it has been set through this property.
                paramSQLsabatch[49].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        public string SPARE_STR
        {
            get
            {
                // Slot 50 is the last parameter; the indexer reaches it as field 51.
                return paramSQLsabatch[50].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsabatch[50].Value = value;
            }
        }


        /// <summary>
        /// Field-number access for generic code. Numbers 0 to 2 map to slots 0 to 2, number 3 is
        /// the composite WH_STOCK_CODE, and each number from 4 to 51 maps to its number minus one;
        /// for example, index 16 reads slot 15, ON_HAND.
        /// </summary>
        public Object this[int index]
        {
            get
            {
                // Each case converts the same way as the matching property, so the boxed result
                // type follows the column: int, trimmed string, DateTime or decimal.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsabatch[0].Value);
                    case 1:
                        return paramSQLsabatch[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsabatch[2].Value.ToString().TrimEnd();
                    case 3:
                        // Repeats the WH_STOCK_CODE getter expression instead of calling it, so a
                        // change to one must be copied to the other.
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
                    case 4:
                        // From here on each field number reads the slot one below it; this one is
                        // BATCH in slot 3.
                        return paramSQLsabatch[3].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsabatch[4].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDateTime(paramSQLsabatch[5].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsabatch[6].Value);
                    case 8:
                        return paramSQLsabatch[7].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsabatch[8].Value.ToString().TrimEnd();
                    case 10:
                        return Convert.ToDateTime(paramSQLsabatch[9].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLsabatch[10].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLsabatch[11].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLsabatch[12].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLsabatch[13].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLsabatch[14].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsabatch[15].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsabatch[16].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLsabatch[17].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLsabatch[18].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLsabatch[19].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLsabatch[20].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLsabatch[21].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLsabatch[22].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLsabatch[23].Value);
                    case 25:
                        return Convert.ToDecimal(paramSQLsabatch[24].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLsabatch[25].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLsabatch[26].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLsabatch[27].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLsabatch[28].Value);
                    case 30:
                        return Convert.ToDecimal(paramSQLsabatch[29].Value);
                    case 31:
                        return Convert.ToDecimal(paramSQLsabatch[30].Value);
                    case 32:
                        return Convert.ToDecimal(paramSQLsabatch[31].Value);
                    case 33:
                        return Convert.ToDecimal(paramSQLsabatch[32].Value);
                    case 34:
                        return Convert.ToDecimal(paramSQLsabatch[33].Value);
                    case 35:
                        return Convert.ToDecimal(paramSQLsabatch[34].Value);
                    case 36:
                        // Field 36 is LAST_DATE, in slot 35.
                        return Convert.ToDateTime(paramSQLsabatch[35].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLsabatch[36].Value);
                    case 38:
                        return paramSQLsabatch[37].Value.ToString().TrimEnd();
                    case 39:
                        return paramSQLsabatch[38].Value.ToString().TrimEnd();
                    case 40:
                        return Convert.ToDateTime(paramSQLsabatch[39].Value);
                    case 41:
                        return Convert.ToDateTime(paramSQLsabatch[40].Value);
                    case 42:
                        return paramSQLsabatch[41].Value.ToString().TrimEnd();
                    case 43:
                        return paramSQLsabatch[42].Value.ToString().TrimEnd();
                    case 44:
                        return Convert.ToDecimal(paramSQLsabatch[43].Value);
                    case 45:
                        return Convert.ToDecimal(paramSQLsabatch[44].Value);
                    case 46:
                        return Convert.ToDecimal(paramSQLsabatch[45].Value);
                    case 47:
                        return Convert.ToDecimal(paramSQLsabatch[46].Value);
                    case 48:
                        return Convert.ToDecimal(paramSQLsabatch[47].Value);
                    case 49:
                        return Convert.ToDecimal(paramSQLsabatch[48].Value);
                    case 50:
                        return Convert.ToDateTime(paramSQLsabatch[49].Value);
                    // Field 51 reads slot 50, SPARE_STR, the last field.
                    case 51:
                        return paramSQLsabatch[50].Value.ToString().TrimEnd();

                }
                // An index outside 0 to 51 matches no case and returns an empty string rather than
                // throwing.
                return string.Empty;
            }
            set
            {
                // Stores the object as passed, without converting it to the column type; the
                // getters convert on read. An int 5 set at index 11 reads back from COST as 5m.
                switch (index)
                {
                    case 0:
                        paramSQLsabatch[0].Value = value;
                        break;
                    case 1:
                        paramSQLsabatch[1].Value = value;
                        break;
                    case 2:
                        paramSQLsabatch[2].Value = value;
                        break;
                    case 3:
                        // Same split as the WH_STOCK_CODE setter: the first 5 characters of the
                        // value padded to 30 go to WAREHOUSE, and the next 25 go to STOCK_CODE.
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;
                    case 4:
                        paramSQLsabatch[3].Value = value;
                        break;
                    case 5:
                        paramSQLsabatch[4].Value = value;
                        break;
                    case 6:
                        // Clamps like DATE_RCVD, but stores the original object when it passes the
                        // check. A date given as a string therefore stays a string in the
                        // parameter until a getter converts it.
                        paramSQLsabatch[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 7:
                        paramSQLsabatch[6].Value = value;
                        break;
                    case 8:
                        paramSQLsabatch[7].Value = value;
                        break;
                    case 9:
                        paramSQLsabatch[8].Value = value;
                        break;
                    case 10:
                        paramSQLsabatch[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 11:
                        paramSQLsabatch[10].Value = value;
                        break;
                    case 12:
                        paramSQLsabatch[11].Value = value;
                        break;
                    case 13:
                        paramSQLsabatch[12].Value = value;
                        break;
                    case 14:
                        paramSQLsabatch[13].Value = value;
                        break;
                    case 15:
                        paramSQLsabatch[14].Value = value;
                        break;
                    case 16:
                        paramSQLsabatch[15].Value = value;
                        break;
                    case 17:
                        paramSQLsabatch[16].Value = value;
                        break;
                    case 18:
                        paramSQLsabatch[17].Value = value;
                        break;
                    case 19:
                        paramSQLsabatch[18].Value = value;
                        break;
                    case 20:
                        paramSQLsabatch[19].Value = value;
                        break;
                    case 21:
                        paramSQLsabatch[20].Value = value;
                        break;
                    case 22:
                        paramSQLsabatch[21].Value = value;
                        break;
                    case 23:
                        paramSQLsabatch[22].Value = value;
                        break;
                    case 24:
                        paramSQLsabatch[23].Value = value;
                        break;
                    case 25:
                        paramSQLsabatch[24].Value = value;
                        break;
                    case 26:
                        paramSQLsabatch[25].Value = value;
                        break;
                    case 27:
                        paramSQLsabatch[26].Value = value;
                        break;
                    case 28:
                        paramSQLsabatch[27].Value = value;
                        break;
                    case 29:
                        paramSQLsabatch[28].Value = value;
                        break;
                    case 30:
                        paramSQLsabatch[29].Value = value;
                        break;
                    case 31:
                        paramSQLsabatch[30].Value = value;
                        break;
                    case 32:
                        paramSQLsabatch[31].Value = value;
                        break;
                    case 33:
                        paramSQLsabatch[32].Value = value;
                        break;
                    case 34:
                        paramSQLsabatch[33].Value = value;
                        break;
                    case 35:
                        paramSQLsabatch[34].Value = value;
                        break;
                    case 36:
                        // LAST_DATE uses the same clamp, with the field number one above its slot.
                        paramSQLsabatch[35].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 37:
                        paramSQLsabatch[36].Value = value;
                        break;
                    case 38:
                        paramSQLsabatch[37].Value = value;
                        break;
                    case 39:
                        paramSQLsabatch[38].Value = value;
                        break;
                    case 40:
                        paramSQLsabatch[39].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 41:
                        paramSQLsabatch[40].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 42:
                        paramSQLsabatch[41].Value = value;
                        break;
                    case 43:
                        paramSQLsabatch[42].Value = value;
                        break;
                    case 44:
                        paramSQLsabatch[43].Value = value;
                        break;
                    case 45:
                        paramSQLsabatch[44].Value = value;
                        break;
                    case 46:
                        paramSQLsabatch[45].Value = value;
                        break;
                    case 47:
                        paramSQLsabatch[46].Value = value;
                        break;
                    case 48:
                        paramSQLsabatch[47].Value = value;
                        break;
                    case 49:
                        paramSQLsabatch[48].Value = value;
                        break;
                    case 50:
                        paramSQLsabatch[49].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    // Field 51 is the last. Numbers past it fall through the switch, and the
                    // assignment changes nothing.
                    case 51:
                        paramSQLsabatch[50].Value = value;
                        break;
                }
            }
        }

        //-------------------------------------------------------------------
    }
}
