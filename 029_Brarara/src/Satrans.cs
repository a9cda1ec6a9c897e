/*
 * Holds one row of the satrans table in memory as an array of 23 SQL parameters. It exposes each
 * column as a typed property and through an integer indexer, and passes that array to SqlInterface
 * to find, save, reread and delete rows. Open must come first, because it obtains the table number
 * that the later database calls (except Unlock) and the Contains and Ordinal lookups pass along.
 * Find, Save, Reread and Delete share the _found and _status flags, and Reread only reloads while
 * _status is true. The properties and the indexer read and write the same parameter Values, so a
 * loaded row is edited in place and written back by Save.
 */
using System;
using System.Data;

namespace Brarara
{
    public class Satrans : AbstractTable
    {
        /// <summary>
        /// Each Satrans creates its own Utilities instance. AddCurrentRowToTable, Contains,
        /// CreateDataTable, MaxLength, Ordinal, Precision and Scale all delegate to it.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Set only by the constructor. Row reads and writes go through it, and Contains and
        /// Ordinal read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// The row buffer: slot i holds the column whose FieldNum value is i. The constructor's
        /// order, the FieldNum enum and Clear must therefore stay aligned, and adding a column
        /// means growing the 23 here as well.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsatrans = new System.Data.SqlClient.SqlParameter[23 + 0];
        /// <summary>
        /// _baseDate is what Clear puts in DATE, and _sqlMinDate is the floor the DATE setters
        /// clamp to. The cleared date is later than the floor, so it passes a setter's check
        /// unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00"),
            _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// _fileIsOpen is set by Open and cleared by Close. _found holds the last Find, Save or
        /// Reread result. _status gates Reread: Find and Save set it to their result, and Clear,
        /// Close, Delete, Open and ZeroFile set it false.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;
        /// <summary>
        /// _tableNumber stays 0 until Open fills it from SqlOpenTable. _openStatus is 0 after
        /// Close, 1 after Open or ZeroFile, and 3 after a successful Find.
        /// </summary>
        internal int _tableNumber, _fileMode, _openStatus;
        /// <summary>
        /// Table name passed to SqlOpenTable and CreateDataTable and reported by FileStat.
        /// </summary>
        internal string _fileName = "satrans";
        /// <summary>
        /// These are ColumnNum positions of combined columns that have no SqlParameter. Contains
        /// and Ordinal add their count to the parameter count, so the column total is 23 + 1 = 24.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 3 };

        /// <summary>
        /// The parameters must be created before Clear runs, because Clear writes a Value into
        /// every slot. The string parameters carry their column widths, and the WAREHOUSE and CODE
        /// widths of 5 and 25 match the widths WH_AND_STKCODE uses when it splits a key.
        /// </summary>
        public Satrans(ref SqlInterface SQLInt)
        {
            // Keeps the caller's SqlInterface object, so every table object built from it shares
            // that same instance and its NexusFieldNames.
            this.SqlInterface = SQLInt;
            paramSQLsatrans[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsatrans[1] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsatrans[2] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLsatrans[3] = new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 2);
            paramSQLsatrans[4] = new System.Data.SqlClient.SqlParameter("@EXTDET", System.Data.SqlDbType.VarChar, 1);
            paramSQLsatrans[5] = new System.Data.SqlClient.SqlParameter("@DATE", System.Data.SqlDbType.DateTime);
            paramSQLsatrans[6] = new System.Data.SqlClient.SqlParameter("@QTY", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[7] = new System.Data.SqlClient.SqlParameter("@COST", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[8] = new System.Data.SqlClient.SqlParameter("@LANDED_PORTION", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[9] = new System.Data.SqlClient.SqlParameter("@OS_COST", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[10] = new System.Data.SqlClient.SqlParameter("@EXCHANGE_CODE", System.Data.SqlDbType.VarChar, 3);
            paramSQLsatrans[11] = new System.Data.SqlClient.SqlParameter("@EXCHANGE_RATE", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[12] = new System.Data.SqlClient.SqlParameter("@REFERENCE", System.Data.SqlDbType.VarChar, 22);
            paramSQLsatrans[13] = new System.Data.SqlClient.SqlParameter("@REFERENCE_2", System.Data.SqlDbType.VarChar, 22);
            paramSQLsatrans[14] = new System.Data.SqlClient.SqlParameter("@TRAN_NO", System.Data.SqlDbType.VarChar, 20);
            paramSQLsatrans[15] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[16] = new System.Data.SqlClient.SqlParameter("@FROM_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[17] = new System.Data.SqlClient.SqlParameter("@TO_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[18] = new System.Data.SqlClient.SqlParameter("@AUDITED", System.Data.SqlDbType.VarChar, 1);
            paramSQLsatrans[19] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[20] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            paramSQLsatrans[21] = new System.Data.SqlClient.SqlParameter("@YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsatrans[22] = new System.Data.SqlClient.SqlParameter("@PERIOD", System.Data.SqlDbType.Decimal);
            // Gives every slot a non-null default, so the string getters, which call ToString on
            // Value, have something to read before any Find.
            Clear();
        }

        #region Field Declarations

        public int RECNUM
        {
            get
            {
                // Convert accepts whatever boxed number the slot holds, such as the int 0 that
                // Clear stores or a value loaded by Find.
                return Convert.ToInt32(paramSQLsatrans[(int)FieldNum.RECNUM].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.RECNUM].Value = value;
            }
        }

        public string WAREHOUSE
        {
            get
            {
                // TrimEnd strips trailing blanks from the stored text, such as the padding the
                // WH_AND_STKCODE setter leaves in CODE, so callers get "A1" rather than "A1   ".
                return paramSQLsatrans[(int)FieldNum.WAREHOUSE].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.WAREHOUSE].Value = value;
            }
        }

        public string CODE
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.CODE].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.CODE].Value = value;
            }
        }

        /// <summary>
        /// Combined key of WAREHOUSE and CODE with no slot of its own. It appears in
        /// overlapFieldNumbers and ColumnNum but not in FieldNum.
        /// </summary>
        public string WH_AND_STKCODE
        {
            get
            {
                // The warehouse is padded or cut to exactly 5 characters, and the code to at most
                // 25 with trailing blanks removed. For WAREHOUSE "A1" and CODE "BOLT" the result
                // is "A1   BOLT".
                return WAREHOUSE.PadRight(5).Substring(0, 5) + CODE.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set
            {
                // The old warehouse is padded to 5 and then all 5 characters are removed, so only
                // the new text survives. The input is padded to 30 and its first 5 characters
                // become WAREHOUSE; for example, "MAINWBOLT-10" gives "MAINW".
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Characters 5 to 29 of the padded input become CODE. "MAINWBOLT-10" stores
                // "BOLT-10" followed by 18 blanks, which the CODE getter trims, and anything past
                // the 30th character is dropped.
                CODE = CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

        public string TYPE
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.TYPE].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.TYPE].Value = value;
            }
        }

        public string EXTDET
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.EXTDET].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.EXTDET].Value = value;
            }
        }

        public DateTime DATE
        {
            get
            {
                // Returns _baseDate after Clear.
                return Convert.ToDateTime(paramSQLsatrans[(int)FieldNum.DATE].Value);
            }
            set
            {
                // Any date at or before _sqlMinDate is replaced by _sqlMinDate, so for example
                // DateTime.MinValue is stored as the floor.
                paramSQLsatrans[(int)FieldNum.DATE].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public decimal QTY
        {
            get
            {
                // Clear stores the int 0 here, which Convert.ToDecimal reads back as 0m; the other
                // decimal getters behave the same way.
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.QTY].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.QTY].Value = value;
            }
        }

        public decimal COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.COST].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.COST].Value = value;
            }
        }

        public decimal LANDED_PORTION
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.LANDED_PORTION].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.LANDED_PORTION].Value = value;
            }
        }

        public decimal OS_COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.OS_COST].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.OS_COST].Value = value;
            }
        }

        public string EXCHANGE_CODE
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.EXCHANGE_CODE].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.EXCHANGE_CODE].Value = value;
            }
        }

        public decimal EXCHANGE_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.EXCHANGE_RATE].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.EXCHANGE_RATE].Value = value;
            }
        }

        public string REFERENCE
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.REFERENCE].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.REFERENCE].Value = value;
            }
        }

        public string REFERENCE_2
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.REFERENCE_2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.REFERENCE_2].Value = value;
            }
        }

        public string TRAN_NO
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.TRAN_NO].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.TRAN_NO].Value = value;
            }
        }

        public decimal LINE_NO
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.LINE_NO].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.LINE_NO].Value = value;
            }
        }

        public decimal FROM_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.FROM_STATUS].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.FROM_STATUS].Value = value;
            }
        }

        public decimal TO_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.TO_STATUS].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.TO_STATUS].Value = value;
            }
        }

        public string AUDITED
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.AUDITED].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.AUDITED].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.EDIT_STATUS].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.EDIT_STATUS].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLsatrans[(int)FieldNum.SPARE_STR].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.SPARE_STR].Value = value;
            }
        }

        public decimal YEAR
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.YEAR].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.YEAR].Value = value;
            }
        }

        public decimal PERIOD
        {
            get
            {
                return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.PERIOD].Value);
            }
            set
            {
                paramSQLsatrans[(int)FieldNum.PERIOD].Value = value;
            }
        }

        /// <summary>
        /// Slot positions in paramSQLsatrans: casting a member to int gives its array index, so
        /// this order must match the constructor.
        /// </summary>
        public enum FieldNum
        {
            RECNUM, WAREHOUSE, CODE, TYPE, EXTDET, DATE, QTY, COST, LANDED_PORTION, OS_COST, EXCHANGE_CODE, EXCHANGE_RATE, REFERENCE, REFERENCE_2, TRAN_NO, LINE_NO, FROM_STATUS, TO_STATUS, AUDITED, EDIT_STATUS, SPARE_STR, YEAR, PERIOD
        };

        /// <summary>
        /// Column positions used by the indexer. WH_AND_STKCODE is inserted at 3, so each column
        /// after CODE sits one higher than in FieldNum; for example, index 4 is TYPE, whose slot is
        /// 3.
        /// </summary>
        internal enum ColumnNum
        {
            RECNUM, WAREHOUSE, CODE, WH_AND_STKCODE, TYPE, EXTDET, DATE, QTY, COST, LANDED_PORTION, OS_COST, EXCHANGE_CODE, EXCHANGE_RATE, REFERENCE, REFERENCE_2, TRAN_NO, LINE_NO, FROM_STATUS, TO_STATUS, AUDITED, EDIT_STATUS, SPARE_STR
        };

        #endregion Field Declarations

        #region Methods

        /// <summary>
        /// Passes the live buffer, so whatever the properties currently hold, saved or not, is what
        /// Utilities receives.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsatrans);
        }

        /// <summary>
        /// The count passed is the 23 parameters plus the one combined column, so the combined key
        /// is counted among the table's columns. _tableNumber must already have been set by Open.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsatrans.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Built from _fileName and the parameter array, which has no WH_AND_STKCODE slot.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsatrans);
        }

        /// <summary>
        /// Resets strings to empty, numbers to 0 and DATE to _baseDate. It also clears _found and
        /// _status, so a following Reread will not reload the old row. _fileIsOpen, _openStatus and
        /// _tableNumber are left as they are.
        /// </summary>
        public override void Clear()
        {
            paramSQLsatrans[(int)FieldNum.RECNUM].Value = 0;
            paramSQLsatrans[(int)FieldNum.WAREHOUSE].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.CODE].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.TYPE].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.EXTDET].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.DATE].Value = _baseDate;
            paramSQLsatrans[(int)FieldNum.QTY].Value = 0;
            paramSQLsatrans[(int)FieldNum.COST].Value = 0;
            paramSQLsatrans[(int)FieldNum.LANDED_PORTION].Value = 0;
            paramSQLsatrans[(int)FieldNum.OS_COST].Value = 0;
            paramSQLsatrans[(int)FieldNum.EXCHANGE_CODE].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.EXCHANGE_RATE].Value = 0;
            paramSQLsatrans[(int)FieldNum.REFERENCE].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.REFERENCE_2].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.TRAN_NO].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.LINE_NO].Value = 0;
            paramSQLsatrans[(int)FieldNum.FROM_STATUS].Value = 0;
            paramSQLsatrans[(int)FieldNum.TO_STATUS].Value = 0;
            paramSQLsatrans[(int)FieldNum.AUDITED].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.EDIT_STATUS].Value = 0;
            paramSQLsatrans[(int)FieldNum.SPARE_STR].Value = string.Empty;
            paramSQLsatrans[(int)FieldNum.YEAR].Value = 0;
            paramSQLsatrans[(int)FieldNum.PERIOD].Value = 0;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local flags: no SqlInterface call is made, and _tableNumber keeps its value.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes using the current buffer and table number, then clears both flags whatever the
        /// outcome, so Reread will not reload afterward. The buffer keeps the deleted row's values
        /// until Clear or Find.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsatrans, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the parameters it lacks with throwaway locals and
        /// forwards to the seven-argument overload. The locals bind by position, not by name: here
        /// TableCreated lands in MaximumNumberOfRows and LastEditedBy in CompressionTable, and only
        /// CurrentNumberOfRows reaches the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int TableCreated = 0, RowsInTable = 0, NumberOfTables = 0, RecordLength = 0, IndexLength = 0;
            string LastEditedBy = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref TableCreated,
                ref RowsInTable, ref NumberOfTables,
                ref RecordLength, ref IndexLength,
                ref LastEditedBy);
        }

        /// <summary>
        /// Forwards to the seven-argument overload, where TableCreated fills NumberOfColumns and
        /// RowsInTable fills RowLength. Only the first two results return to the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int TableCreated = 0, RowsInTable = 0, NumberOfTables = 0, RecordLength = 0;
            string LastEditedBy = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows,
                ref TableCreated,
                ref RowsInTable,
                ref NumberOfTables, ref RecordLength,
                ref LastEditedBy);
        }

        /// <summary>
        /// Forwards with TableCreated as RowLength and RowsInTable as Flags, so the first three
        /// results reach the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int TableCreated = 0, RowsInTable = 0, NumberOfTables = 0;
            string LastEditedBy = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref TableCreated,
                ref RowsInTable,
                ref NumberOfTables,
                ref LastEditedBy);
        }

        /// <summary>
        /// Forwards with TableCreated as Flags and RowsInTable as FileVersion, returning the four
        /// table statistics.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int TableCreated = 0, RowsInTable = 0;
            string LastEditedBy = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref TableCreated, ref RowsInTable,
                ref LastEditedBy);
        }

        /// <summary>
        /// Supplies a throwaway CompressionTable; Flags comes back as 0 and FileVersion is dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// FileVersion returns as 1, and CompressionTable is dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed here. The four row and column figures
        /// come from SqlGetTableStats for the table number Open obtained.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Drops FileMode and returns only the name and the open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Answers from the cached fields without calling SqlInterface.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Returns the flag left by the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged. On success, _status allows
        /// Reread and _openStatus becomes 3; a miss leaves _openStatus as it was.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsatrans, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public override void Open()
        {
            // Must run before any call that passes _tableNumber. Resetting _status here keeps
            // Reread from acting on a row held before reopening.
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Empty override: calling it has no effect.
        /// </summary>
        public override void Relate()
        {
        }

        public override void Reread()
        {
            // When _status is false, no database call is made and _status simply takes the current
            // _found. After a Reread that fails, both flags are false, and later Rereads do
            // nothing until the next successful Find or Save.
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLsatrans, _tableNumber);
            _status = _found;
        }

        public override void Save()
        {
            // The put result becomes both flags, so a successful save lets Reread fetch the row
            // back.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsatrans, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // Passes no table number, so what gets released is decided entirely inside
            // SqlInterface.
            SqlInterface.SqlUnlock();
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale look a column up in the parameter array, which has no
            // combined column. Ordinal and Contains use the field-name list with the count of 24
            // instead.
            return Utilities.MaxLength(ColumnName, ref paramSQLsatrans);
        }

        public int Ordinal(string ColumnName)
        {
            // Same inputs as Contains; the ordinal comes from SqlInterface.NexusFieldNames for
            // this table number.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsatrans.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsatrans);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsatrans);
        }

        /// <summary>
        /// Empties the table, then leaves the object as Open does, with an empty buffer: both flags
        /// false, _openStatus 1 and every field cleared.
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
        /// The value SqlOpenTable returned, or 0 before Open.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion Methods

        #region Indexers

        /// <summary>
        /// Integer access by ColumnNum position, so index 3 is the combined key and each later
        /// index is one past its FieldNum slot. Values come back boxed, with the same conversions
        /// and trimming as the named properties.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // The cast does not check range. An index with no matching case falls to default
                // and reads as an empty string.
                ColumnNum currentField = (ColumnNum)index;
                switch (currentField)
                {
                    case ColumnNum.RECNUM:
                        return Convert.ToInt32(paramSQLsatrans[(int)FieldNum.RECNUM].Value);
                    case ColumnNum.WAREHOUSE:
                        return paramSQLsatrans[(int)FieldNum.WAREHOUSE].Value.ToString().TrimEnd();
                    case ColumnNum.CODE:
                        return paramSQLsatrans[(int)FieldNum.CODE].Value.ToString().TrimEnd();
                    case ColumnNum.WH_AND_STKCODE:
                        // Same composition as the WH_AND_STKCODE property, built from the trimmed
                        // WAREHOUSE and CODE values.
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + CODE.PadRight(25).Substring(0, 25).TrimEnd();
                    case ColumnNum.TYPE:
                        return paramSQLsatrans[(int)FieldNum.TYPE].Value.ToString().TrimEnd();
                    case ColumnNum.EXTDET:
                        return paramSQLsatrans[(int)FieldNum.EXTDET].Value.ToString().TrimEnd();
                    case ColumnNum.DATE:
                        return Convert.ToDateTime(paramSQLsatrans[(int)FieldNum.DATE].Value);
                    case ColumnNum.QTY:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.QTY].Value);
                    case ColumnNum.COST:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.COST].Value);
                    case ColumnNum.LANDED_PORTION:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.LANDED_PORTION].Value);
                    case ColumnNum.OS_COST:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.OS_COST].Value);
                    case ColumnNum.EXCHANGE_CODE:
                        return paramSQLsatrans[(int)FieldNum.EXCHANGE_CODE].Value.ToString().TrimEnd();
                    case ColumnNum.EXCHANGE_RATE:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.EXCHANGE_RATE].Value);
                    case ColumnNum.REFERENCE:
                        return paramSQLsatrans[(int)FieldNum.REFERENCE].Value.ToString().TrimEnd();
                    case ColumnNum.REFERENCE_2:
                        return paramSQLsatrans[(int)FieldNum.REFERENCE_2].Value.ToString().TrimEnd();
                    case ColumnNum.TRAN_NO:
                        return paramSQLsatrans[(int)FieldNum.TRAN_NO].Value.ToString().TrimEnd();
                    case ColumnNum.LINE_NO:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.LINE_NO].Value);
                    case ColumnNum.FROM_STATUS:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.FROM_STATUS].Value);
                    case ColumnNum.TO_STATUS:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.TO_STATUS].Value);
                    case ColumnNum.AUDITED:
                        return paramSQLsatrans[(int)FieldNum.AUDITED].Value.ToString().TrimEnd();
                    case ColumnNum.EDIT_STATUS:
                        return Convert.ToDecimal(paramSQLsatrans[(int)FieldNum.EDIT_STATUS].Value);
                    case ColumnNum.SPARE_STR:
                        return paramSQLsatrans[(int)FieldNum.SPARE_STR].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // An index with no matching case is ignored, and nothing is written.
                ColumnNum currentField = (ColumnNum)index;
                switch (currentField)
                {
                    case ColumnNum.RECNUM:
                        // The object is stored as given, with no conversion to the parameter's
                        // type; the getters convert it when it is read.
                        paramSQLsatrans[(int)FieldNum.RECNUM].Value = value;
                        break;

                    case ColumnNum.WAREHOUSE:
                        paramSQLsatrans[(int)FieldNum.WAREHOUSE].Value = value; break;

                    case ColumnNum.CODE:
                        paramSQLsatrans[(int)FieldNum.CODE].Value = value; break;

                    case ColumnNum.WH_AND_STKCODE:
                        // Same split as the WH_AND_STKCODE property: value.ToString() is padded to
                        // 30, its first 5 characters go to WAREHOUSE and the next 25 to CODE.
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        CODE = CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;

                    case ColumnNum.TYPE:
                        paramSQLsatrans[(int)FieldNum.TYPE].Value = value; break;

                    case ColumnNum.EXTDET:
                        paramSQLsatrans[(int)FieldNum.EXTDET].Value = value; break;

                    case ColumnNum.DATE:
                        // Convert.ToDateTime is used only for the comparison. When the date is
                        // later than _sqlMinDate, the original object is stored, so a date given
                        // as a string stays a string until the DATE getter converts it.
                        paramSQLsatrans[(int)FieldNum.DATE].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;

                    case ColumnNum.QTY:
                        paramSQLsatrans[(int)FieldNum.QTY].Value = value; break;

                    case ColumnNum.COST:
                        paramSQLsatrans[(int)FieldNum.COST].Value = value; break;

                    case ColumnNum.LANDED_PORTION:
                        paramSQLsatrans[(int)FieldNum.LANDED_PORTION].Value = value; break;

                    case ColumnNum.OS_COST:
                        paramSQLsatrans[(int)FieldNum.OS_COST].Value = value; break;

                    case ColumnNum.EXCHANGE_CODE:
                        paramSQLsatrans[(int)FieldNum.EXCHANGE_CODE].Value = value; break;

                    case ColumnNum.EXCHANGE_RATE:
                        paramSQLsatrans[(int)FieldNum.EXCHANGE_RATE].Value = value; break;

                    case ColumnNum.REFERENCE:
                        paramSQLsatrans[(int)FieldNum.REFERENCE].Value = value; break;

                    case ColumnNum.REFERENCE_2:
                        paramSQLsatrans[(int)FieldNum.REFERENCE_2].Value = value; break;

                    case ColumnNum.TRAN_NO:
                        paramSQLsatrans[(int)FieldNum.TRAN_NO].Value = value; break;

                    case ColumnNum.LINE_NO:
                        paramSQLsatrans[(int)FieldNum.LINE_NO].Value = value; break;

                    case ColumnNum.FROM_STATUS:
                        paramSQLsatrans[(int)FieldNum.FROM_STATUS].Value = value; break;

                    case ColumnNum.TO_STATUS:
                        paramSQLsatrans[(int)FieldNum.TO_STATUS].Value = value; break;

                    case ColumnNum.AUDITED:
                        paramSQLsatrans[(int)FieldNum.AUDITED].Value = value; break;

                    case ColumnNum.EDIT_STATUS:
                        paramSQLsatrans[(int)FieldNum.EDIT_STATUS].Value = value; break;

                    case ColumnNum.SPARE_STR:
                        paramSQLsatrans[(int)FieldNum.SPARE_STR].Value = value; break;
                }
            }
        }

        #endregion Indexers
    }
}
