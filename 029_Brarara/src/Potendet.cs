/*
 * Keeps one row of the potendet SQL table in memory as an array of 23 typed SqlParameter objects,
 * and passes that array to a shared SqlInterface to read, write, delete and reread rows of the
 * table. The constructor builds and clears the buffer. Open must run next, because it fetches the
 * table number that every later SqlInterface call passes. Typed properties and an integer indexer
 * read and write the buffer, while _found and _status record whether the last Find, Save or Reread
 * worked. Two composite keys, TENDER_SUPPLIER and WH_AND_STKCODE, split one padded string across
 * two stored columns, which gives the indexer 25 positions over 23 parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable overrides by forwarding each to SqlInterface with this table's
    /// number and parameter array.
    /// </summary>
    public class Potendet : AbstractTable
    {
        // Private _ variables defined here are not available to the end user via direct setters or getters
        internal SqlInterface SqlInterface; // Child objects get a ref sqlInterface as initialisation !
        internal bool _fileIsOpen = false;           // Is file open YES/NO.
        /// <summary>
        /// Set by Find, Save and Reread, cleared by Clear, Close, Delete and ZeroFile; Found()
        /// returns it.
        /// </summary>
        internal bool _found = false;                // was last SQL find fruitfull
        /// <summary>
        /// Reread only goes to the database while this is true; Find and Save set it equal to
        /// _found.
        /// </summary>
        internal bool _status = false;             // is last read/write ok
        /// <summary>
        /// Stays 0 until Open stores the id from SqlOpenTable; FileDef, Find, Save, Delete, Reread,
        /// ZeroFile, Contains and Ordinal all pass it.
        /// </summary>
        internal int _tableNumber = 0;
        /// <summary>
        /// Nothing in this class changes it from 0; FileStat only reports it.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// Open and ZeroFile set 1, a successful Find sets 3, Close sets 0; FileStat reports it.
        /// </summary>
        internal int _openStatus = 0;       // 0 not open, 1 unknown, 2 read only, 3 read/write 

        /// <summary>
        /// Builds DataTables and answers column-metadata lookups from the parameter array.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        // Use constants for initialisation & size in SQlParameter list
        internal SqlParameter[] paramSQLpotendet = new SqlParameter[23];
        /// <summary>
        /// Clear writes this straight into SPARE_DATE without going through the property setter, so
        /// the 1753 clamp does not apply to it.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        // Required for SQL date comparisons.
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// FileStat reports this name and CreateDataTable uses it as the table name; Open passes
        /// its own literal.
        /// </summary>
        internal string _fileName = "potendet";
        /// <summary>
        /// The indexer positions that hold composite keys; Contains and Ordinal add their count to
        /// 23, so both search 25 positions (0 to 24).
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 3, 9 };

        /// <summary>
        /// The ref argument is only read and stored; every parameter gets its SQL type and, for
        /// strings, a size before Clear gives each a value.
        /// </summary>
        public Potendet(ref SqlInterface SQLInt)
        {

            SqlInterface = SQLInt;
            paramSQLpotendet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);

            // The VarChar sizes 10, 10, 5 and 25 for tender, supplier, warehouse and stock code
            // are the widths the composite properties pad and cut to.
            paramSQLpotendet[1] = new SqlParameter("@TENDER_NO", SqlDbType.VarChar, 10);

            paramSQLpotendet[2] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);

            paramSQLpotendet[3] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);

            paramSQLpotendet[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);

            paramSQLpotendet[5] = new SqlParameter("@PROD_GROUP", SqlDbType.VarChar, 5);

            paramSQLpotendet[6] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);

            paramSQLpotendet[7] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);

            paramSQLpotendet[8] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);

            paramSQLpotendet[9] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);

            paramSQLpotendet[10] = new SqlParameter("@PRICE", SqlDbType.Decimal);

            paramSQLpotendet[11] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);

            paramSQLpotendet[12] = new SqlParameter("@OS_PRICE", SqlDbType.Decimal);

            paramSQLpotendet[13] = new SqlParameter("@OS_EXTENSION", SqlDbType.Decimal);

            paramSQLpotendet[14] = new SqlParameter("@LEAD_TIME", SqlDbType.Decimal);

            paramSQLpotendet[15] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);

            paramSQLpotendet[16] = new SqlParameter("@ACCEPTED", SqlDbType.VarChar, 1);

            paramSQLpotendet[17] = new SqlParameter("@STATUS", SqlDbType.Decimal);

            paramSQLpotendet[18] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);

            paramSQLpotendet[19] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);

            paramSQLpotendet[20] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);

            paramSQLpotendet[21] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);

            paramSQLpotendet[22] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Needed before any getter runs, because the string getters call ToString on Value and
            // would throw on a parameter that was never given a value.
            Clear();
        }
        /// <summary>
        /// Resets only the in-memory buffer and flags; the database row is untouched. Numeric slots
        /// get a boxed int 0, which the getters read through Convert.ToDecimal or Convert.ToInt32.
        /// </summary>
        public override void Clear()
        {
            // Clears data, ready for New or Save, avoids Null field problems
            // To blank out a data variable we constrain depending on its data type

            paramSQLpotendet[0].Value = (0);

            paramSQLpotendet[1].Value = (string.Empty);

            paramSQLpotendet[2].Value = (string.Empty);

            paramSQLpotendet[3].Value = (0);

            paramSQLpotendet[4].Value = (string.Empty);

            paramSQLpotendet[5].Value = (string.Empty);

            paramSQLpotendet[6].Value = (string.Empty);

            paramSQLpotendet[7].Value = (string.Empty);

            paramSQLpotendet[8].Value = (0);

            paramSQLpotendet[9].Value = (0);

            paramSQLpotendet[10].Value = (0);

            paramSQLpotendet[11].Value = (0);

            paramSQLpotendet[12].Value = (0);

            paramSQLpotendet[13].Value = (0);

            paramSQLpotendet[14].Value = (0);

            paramSQLpotendet[15].Value = (string.Empty);

            paramSQLpotendet[16].Value = (string.Empty);

            paramSQLpotendet[17].Value = (0);

            paramSQLpotendet[18].Value = (0);

            paramSQLpotendet[19].Value = (0);

            paramSQLpotendet[20].Value = (0);

            // SPARE_DATE reads back as 1900-01-01 after a clear.
            paramSQLpotendet[21].Value = (_baseDate);

            paramSQLpotendet[22].Value = (string.Empty);

            // After a clear, Found() is false and Reread does nothing until a Find or Save
            // succeeds.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Resets flags only; no SqlInterface call is made and _tableNumber keeps its value, so
        /// TableNumber() still returns it.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// SqlDeleteRecord alone decides which row the array identifies. Its return value is not
        /// read, so both flags are cleared whatever happened, while the buffer keeps the deleted
        /// row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLpotendet, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills locals for the values it does not return and
        /// forwards to the seven-argument version, so the caller gets back only the leading values.
        /// </summary>
        public override void FileDef
            (
                ref int CurrentNumberOfRows)
        {
            // These locals take the extra results and are discarded on return.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef
                (
                    ref CurrentNumberOfRows,
                    ref MaximumNumberOfRows,
                    ref NumberOfColumns,
                    ref RowLength,
                    ref Flags,
                    ref FileVersion,
                    ref CompressionTable);
        }
        public override void FileDef
            (
                ref int CurrentNumberOfRows,
                ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef
                (
                    ref CurrentNumberOfRows,
                    ref MaximumNumberOfRows,
                    ref NumberOfColumns,
                    ref RowLength,
                    ref Flags,
                    ref FileVersion,
                    ref CompressionTable);
        }
        public override void FileDef
            (
                ref int CurrentNumberOfRows,
                ref int MaximumNumberOfRows,
                ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef
                (
                    ref CurrentNumberOfRows,
                    ref MaximumNumberOfRows,
                    ref NumberOfColumns,
                    ref RowLength,
                    ref Flags,
                    ref FileVersion,
                    ref CompressionTable);
        }
        public override void FileDef
            (
                ref int CurrentNumberOfRows,
                ref int MaximumNumberOfRows,
                ref int NumberOfColumns,
                ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef
                (
                    ref CurrentNumberOfRows,
                    ref MaximumNumberOfRows,
                    ref NumberOfColumns,
                    ref RowLength,
                    ref Flags,
                    ref FileVersion,
                    ref CompressionTable);
        }
        public override void FileDef
            (
                ref int CurrentNumberOfRows,
                ref int MaximumNumberOfRows,
                ref int NumberOfColumns,
                ref int RowLength,
                ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef
                (
                    ref CurrentNumberOfRows,
                    ref MaximumNumberOfRows,
                    ref NumberOfColumns,
                    ref RowLength,
                    ref Flags,
                    ref FileVersion,
                    ref CompressionTable);
        }
        public override void FileDef
            (
                ref int CurrentNumberOfRows,
                ref int MaximumNumberOfRows,
                ref int NumberOfColumns,
                ref int RowLength,
                ref int Flags,
                ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef
                (
                    ref CurrentNumberOfRows,
                    ref MaximumNumberOfRows,
                    ref NumberOfColumns,
                    ref RowLength,
                    ref Flags,
                    ref FileVersion,
                    ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty; only the four size
        /// figures come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef
            (
                ref int CurrentNumberOfRows,
                ref int MaximumNumberOfRows,
                ref int NumberOfColumns,
                ref int RowLength,
                ref int Flags,
                ref int FileVersion,
                ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats
                (
                    _tableNumber,
                    ref CurrentNumberOfRows,
                    ref MaximumNumberOfRows,
                    ref NumberOfColumns,
                    ref RowLength);
        }
        /// <summary>
        /// Forwards to the three-argument version and drops FileMode.
        /// </summary>
        public override void FileStat
            (
                ref string Filename,
                ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat
                (
                    ref Filename,
                    ref OpenStatus,
                    ref FileMode);
        }
        /// <summary>
        /// Reports cached state only, with no database call; before Open it gives the file name, 0
        /// and 0.
        /// </summary>
        public override void FileStat
            (
                ref string Filename,
                ref int OpenStatus,
                ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = (int)_openStatus;
            FileMode = (int)_fileMode;
        }
        /// <summary>
        /// relativeOperator and index pass straight to SqlGetRecord, which fills the parameter
        /// array by reference when a row matches. Success sets both flags true and _openStatus to
        /// 3. A miss sets both flags false and leaves _openStatus as it was.
        /// </summary>
        public override void Find
            (ref bool FOUND,
                int relativeOperator,
                int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLpotendet, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true)
            {
                _openStatus = 3;
            }
            // Hands the result back through the ref argument as well as keeping it for Found().
            FOUND = _found;
        }
        /// <summary>
        /// Must come before Find, Save, Delete and FileDef, which otherwise pass table number 0. It
        /// does not clear the buffer or _found.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("potendet");
            _fileIsOpen = true;
            // With _status false, a Reread right after Open does no read.
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// Has no body; nothing is related for this table.
        /// </summary>
        public override void Relate()
        {

        }
        /// <summary>
        /// Example: after a successful Find both flags are true, so SqlReread refreshes the buffer
        /// and its result goes into both flags. After Clear both are false, so nothing is read and
        /// they stay false. Otherwise _status simply takes _found's current value.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
            {
                _found = SqlInterface.SqlReread(ref paramSQLpotendet, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// SqlPutRecord decides between insert and update. Its result goes into both flags, so
        /// Found() after Save reports whether the write worked.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLpotendet, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Passes no table number, so any locking SqlInterface tracks is released in one call.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the whole table. Afterwards both flags are false and the buffer is cleared,
        /// whatever the truncate returned, and _openStatus returns to 1 as after Open.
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
        /// Appends the buffer's current values as a new row of dt, for example one built by
        /// CreateDataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpotendet);
        }
        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table across 25 positions, so
        /// the composite key names count as well as the 23 stored columns.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpotendet.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// The columns come from the parameter definitions, so the table has the 23 stored columns
        /// under the name potendet.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLpotendet);
        }
        /// <summary>
        /// Returns the result of the last Find, Save or Reread, or false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// Answered from the parameter definitions; for the VarChar columns that is the size given
        /// in the constructor.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLpotendet);
        }
        /// <summary>
        /// Searches the same 25 positions as Contains, matching the indexer's range of 0 to 24.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpotendet.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Read from the 23 parameter definitions only, like Scale and MaxLength.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLpotendet);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLpotendet);
        }
        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return (int)_tableNumber;
        }

        /// <summary>
        /// Convert.ToInt32 accepts the boxed int left by Clear as well as what a read stores.
        /// </summary>
        public int RECNUM
        {
            set
            {
                paramSQLpotendet[0].Value = (int)value;
            }
            get
            {
                return Convert.ToInt32(paramSQLpotendet[0].Value);
            }
        }

        /// <summary>
        /// String getters strip trailing whitespace, so a padded value such as "T1" followed by
        /// spaces reads back as "T1". A null given to a string setter makes the matching getter
        /// throw on ToString.
        /// </summary>
        public string TENDER_NO
        {
            set
            {
                paramSQLpotendet[1].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[1].Value.ToString().TrimEnd(null);
            }
        }

        public string SUPPLIER
        {
            set
            {
                paramSQLpotendet[2].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[2].Value.ToString().TrimEnd(null);
            }
        }

        /// <summary>
        /// Setting pads the value to 20 characters: characters 0 to 9 go to TENDER_NO and 10 to 19
        /// to SUPPLIER, and anything past 20 is dropped. The old contents do not survive, because
        /// the Remove, Insert and Substring chain leaves exactly the new 10 characters. Example:
        /// "T1" stores "T1" plus 8 spaces and 10 spaces, and reads back as "T1".
        /// </summary>
        public string TENDER_SUPPLIER
        {
            set
            {
                TENDER_NO = TENDER_NO.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                SUPPLIER = SUPPLIER.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
            }
            get
            {
                // TrimEnd applies only to the supplier part, so TENDER_NO "T1" and SUPPLIER "S9"
                // give "T1        S9" with the tender part kept at 10 characters.
                return TENDER_NO.PadRight(10).Substring(0, 10) + SUPPLIER.PadRight(10).Substring(0, 10).TrimEnd(null);
            }
        }
        public decimal LINE_NO
        {
            set
            {
                paramSQLpotendet[3].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[3].Value);
            }
        }

        public string BRANCH
        {
            set
            {
                paramSQLpotendet[4].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[4].Value.ToString().TrimEnd(null);
            }
        }

        public string PROD_GROUP
        {
            set
            {
                paramSQLpotendet[5].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[5].Value.ToString().TrimEnd(null);
            }
        }

        public string WAREHOUSE
        {
            set
            {
                paramSQLpotendet[6].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[6].Value.ToString().TrimEnd(null);
            }
        }

        public string STOCK_CODE
        {
            set
            {
                paramSQLpotendet[7].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[7].Value.ToString().TrimEnd(null);
            }
        }

        /// <summary>
        /// Same split as TENDER_SUPPLIER, over 30 characters: 0 to 4 go to WAREHOUSE and 5 to 29 to
        /// STOCK_CODE. Example: "W1   STK9" stores "W1   " and "STK9" padded to 25, and reads back
        /// as "W1   STK9".
        /// </summary>
        public string WH_AND_STKCODE
        {
            set
            {
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
            get
            {
                return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(null);
            }
        }
        /// <summary>
        /// Each decimal getter converts whatever is boxed in its slot, including the int 0 written
        /// by Clear.
        /// </summary>
        public decimal DECIMAL_PLACES
        {
            set
            {
                paramSQLpotendet[8].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[8].Value);
            }
        }

        public decimal QUANTITY
        {
            set
            {
                paramSQLpotendet[9].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[9].Value);
            }
        }

        public decimal PRICE
        {
            set
            {
                paramSQLpotendet[10].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[10].Value);
            }
        }

        public decimal EXTENSION
        {
            set
            {
                paramSQLpotendet[11].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[11].Value);
            }
        }

        public decimal OS_PRICE
        {
            set
            {
                paramSQLpotendet[12].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[12].Value);
            }
        }

        public decimal OS_EXTENSION
        {
            set
            {
                paramSQLpotendet[13].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[13].Value);
            }
        }

        public decimal LEAD_TIME
        {
            set
            {
                paramSQLpotendet[14].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[14].Value);
            }
        }

        public string DESCRIPTION
        {
            set
            {
                paramSQLpotendet[15].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[15].Value.ToString().TrimEnd(null);
            }
        }

        public string ACCEPTED
        {
            set
            {
                paramSQLpotendet[16].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[16].Value.ToString().TrimEnd(null);
            }
        }

        public decimal STATUS
        {
            set
            {
                paramSQLpotendet[17].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[17].Value);
            }
        }

        public decimal EDIT_STATUS
        {
            set
            {
                paramSQLpotendet[18].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[18].Value);
            }
        }

        public decimal SPARE_NUM_1
        {
            set
            {
                paramSQLpotendet[19].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[19].Value);
            }
        }

        public decimal SPARE_NUM_2
        {
            set
            {
                paramSQLpotendet[20].Value = (decimal)value;
            }
            get
            {
                return Convert.ToDecimal(paramSQLpotendet[20].Value);
            }
        }
        /// <summary>
        /// A date at or before 1753-01-01 00:00 is stored as exactly that date. For example,
        /// default(DateTime), year 1, reads back as 1753-01-01. Later dates are stored unchanged.
        /// </summary>
        public DateTime SPARE_DATE
        {
            set
            {
                // This handles SQL 2000 datetime problem. I wish it had a massive red cross through it !!
                paramSQLpotendet[21].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
            get
            {
                // After Clear this returns 1900-01-01, because Clear bypasses the setter.
                return Convert.ToDateTime(paramSQLpotendet[21].Value);
            }
        }

        public string SPARE_STR
        {
            set
            {
                paramSQLpotendet[22].Value = (string)value;
            }
            get
            {
                return paramSQLpotendet[22].Value.ToString().TrimEnd(null);
            }
        }
        /// <summary>
        /// Positions 0 to 2 map to slots 0 to 2, position 3 is TENDER_SUPPLIER, 4 to 8 map to slots
        /// 3 to 7, position 9 is WH_AND_STKCODE, and 10 to 24 map to slots 8 to 22.
        /// </summary>
        public object this[int index]
        {
            set
            {
                // Apart from positions 3, 9 and 23, the value is stored as given with no cast,
                // unlike the typed property setters.
                switch (index)
                {
                    case 0:
                        paramSQLpotendet[0].Value = value;
                        break;
                    case 1:
                        paramSQLpotendet[1].Value = value;
                        break;
                    case 2:
                        paramSQLpotendet[2].Value = value;
                        break;
                    case 3:
                        // Same 10 plus 10 split over a 20-character pad as the TENDER_SUPPLIER
                        // setter.
                        TENDER_NO = TENDER_NO.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                        SUPPLIER = SUPPLIER.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
                        break;
                    case 4:
                        // From here to position 8 the slot is one less than the position, because
                        // position 3 has no slot of its own.
                        paramSQLpotendet[3].Value = value;
                        break;
                    case 5:
                        paramSQLpotendet[4].Value = value;
                        break;
                    case 6:
                        paramSQLpotendet[5].Value = value;
                        break;
                    case 7:
                        paramSQLpotendet[6].Value = value;
                        break;
                    case 8:
                        paramSQLpotendet[7].Value = value;
                        break;
                    case 9:
                        // Same 5 plus 25 split over a 30-character pad as the WH_AND_STKCODE
                        // setter.
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;
                    case 10:
                        // From here on the slot is two less than the position, with both
                        // composites counted.
                        paramSQLpotendet[8].Value = value;
                        break;
                    case 11:
                        paramSQLpotendet[9].Value = value;
                        break;
                    case 12:
                        paramSQLpotendet[10].Value = value;
                        break;
                    case 13:
                        paramSQLpotendet[11].Value = value;
                        break;
                    case 14:
                        paramSQLpotendet[12].Value = value;
                        break;
                    case 15:
                        paramSQLpotendet[13].Value = value;
                        break;
                    case 16:
                        paramSQLpotendet[14].Value = value;
                        break;
                    case 17:
                        paramSQLpotendet[15].Value = value;
                        break;
                    case 18:
                        paramSQLpotendet[16].Value = value;
                        break;
                    case 19:
                        paramSQLpotendet[17].Value = value;
                        break;
                    case 20:
                        paramSQLpotendet[18].Value = value;
                        break;
                    case 21:
                        paramSQLpotendet[19].Value = value;
                        break;
                    case 22:
                        paramSQLpotendet[20].Value = value;
                        break;
                    case 23:
                        // Same 1753 clamp as the SPARE_DATE setter.
                        paramSQLpotendet[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;

                        break;
                    case 24:
                        paramSQLpotendet[22].Value = value;
                        break;
                    // Any other position, including a negative one, is ignored without an error.
                    default:
                        break;
                }
            }
            get
            {
                // Returns the same converted and trimmed values as the typed getters, boxed as
                // object.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLpotendet[0].Value);
                    case 1:
                        return paramSQLpotendet[1].Value.ToString().TrimEnd(null);
                    case 2:
                        return paramSQLpotendet[2].Value.ToString().TrimEnd(null);
                    case 3:
                        // Same result as the TENDER_SUPPLIER getter, with only the supplier part
                        // trimmed.
                        return TENDER_NO.PadRight(10).Substring(0, 10) + SUPPLIER.PadRight(10).Substring(0, 10).TrimEnd(null);
                    case 4:
                        return Convert.ToDecimal(paramSQLpotendet[3].Value);
                    case 5:
                        return paramSQLpotendet[4].Value.ToString().TrimEnd(null);
                    case 6:
                        return paramSQLpotendet[5].Value.ToString().TrimEnd(null);
                    case 7:
                        return paramSQLpotendet[6].Value.ToString().TrimEnd(null);
                    case 8:
                        return paramSQLpotendet[7].Value.ToString().TrimEnd(null);
                    case 9:
                        // Same result as the WH_AND_STKCODE getter.
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(null);
                    case 10:
                        return Convert.ToDecimal(paramSQLpotendet[8].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLpotendet[9].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLpotendet[10].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLpotendet[11].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLpotendet[12].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLpotendet[13].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLpotendet[14].Value);
                    case 17:
                        return paramSQLpotendet[15].Value.ToString().TrimEnd(null);
                    case 18:
                        return paramSQLpotendet[16].Value.ToString().TrimEnd(null);
                    case 19:
                        return Convert.ToDecimal(paramSQLpotendet[17].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLpotendet[18].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLpotendet[19].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLpotendet[20].Value);
                    case 23:
                        return Convert.ToDateTime(paramSQLpotendet[21].Value);
                    case 24:
                        return paramSQLpotendet[22].Value.ToString().TrimEnd(null);
                    // An out-of-range position reads as an empty string, not null and not an
                    // exception.
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
