/*
 * Holds one row of the sysbud table in memory as an array of 36 SqlParameter objects and exchanges
 * it with the database through a shared SqlInterface. Open gets a table number, and Find, Save,
 * Reread, Delete, ZeroFile and FileDef all pass that number to SqlInterface, so Open has to run
 * before them. Find, Reread, Save and Delete hand the parameter array by reference to
 * SqlInterface, and the boolean each one gets back is kept in _found and _status. Typed properties
 * and an int indexer read and write the parameter values. Ten further properties read and write
 * fixed-width slices of the 40-character KEY_FIELD instead of columns of their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// The record buffer is the parameter array itself: every property getter reads a parameter
    /// Value, and every setter writes one. Nothing is copied between the properties and what is
    /// sent to SqlInterface.
    /// </summary>
    public class Sysbud : AbstractTable
    {
        /// <summary>
        /// Set from the constructor argument. Every database call in this class goes through this
        /// instance, along with its NexusFieldNames list.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// The position of each parameter is its column identity here. The properties, Clear and
        /// the indexer all address columns by fixed index, so inserting or reordering an entry
        /// shifts every mapping below it. The length of 36 also feeds the column count used by
        /// Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLsysbud = new System.Data.SqlClient.SqlParameter[36];
        internal Utilities Utilities = new Utilities();
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Only the Length of this array (10) is used in this class. Contains and Ordinal add it to
        /// the 36 stored columns to get 46, which matches the ten key-slice properties declared
        /// further down.
        /// </summary>
        internal int[] overlapFieldNumbers = { 31, 32, 33, 34, 35, 36, 37, 38, 39, 40 };
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and passed to CreateDataTable as the table name. Open passes its
        /// own literal to SqlOpenTable.
        /// </summary>
        internal string _fileName = "sysbud";
        /// <summary>
        /// _found holds the result of the last database call. _status gates Reread, and Reread only
        /// touches the database while _status is true.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;
        /// <summary>
        /// _tableNumber stays 0 until Open assigns it. This class does not assign _fileMode, so
        /// FileStat reports whatever other code has set there.
        /// </summary>
        internal int _tableNumber, _fileMode, _openStatus;

        /// <summary>
        /// The SqlInterface is only stored here; no table is opened until Open is called.
        /// </summary>
        public Sysbud(ref SqlInterface SQLInt)
        {
            // Constructor
            SqlInterface = SQLInt;
            // The VarChar lengths given here (5, 40, 10, 25, 5, 1, 92) are what MaxLength can
            // report. The Decimal parameters are created without precision or scale.
            paramSQLsysbud[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysbud[1] = new SqlParameter("@RECORD_TYPE", SqlDbType.VarChar, 5);
            paramSQLsysbud[2] = new SqlParameter("@YEARS_AHEAD", SqlDbType.Decimal);
            paramSQLsysbud[3] = new SqlParameter("@KEY_FIELD", SqlDbType.VarChar, 40);
            paramSQLsysbud[4] = new SqlParameter("@AMOUNT_01", SqlDbType.Decimal);
            paramSQLsysbud[5] = new SqlParameter("@AMOUNT_02", SqlDbType.Decimal);
            paramSQLsysbud[6] = new SqlParameter("@AMOUNT_03", SqlDbType.Decimal);
            paramSQLsysbud[7] = new SqlParameter("@AMOUNT_04", SqlDbType.Decimal);
            paramSQLsysbud[8] = new SqlParameter("@AMOUNT_05", SqlDbType.Decimal);
            paramSQLsysbud[9] = new SqlParameter("@AMOUNT_06", SqlDbType.Decimal);
            paramSQLsysbud[10] = new SqlParameter("@AMOUNT_07", SqlDbType.Decimal);
            paramSQLsysbud[11] = new SqlParameter("@AMOUNT_08", SqlDbType.Decimal);
            paramSQLsysbud[12] = new SqlParameter("@AMOUNT_09", SqlDbType.Decimal);
            paramSQLsysbud[13] = new SqlParameter("@AMOUNT_10", SqlDbType.Decimal);
            paramSQLsysbud[14] = new SqlParameter("@AMOUNT_11", SqlDbType.Decimal);
            paramSQLsysbud[15] = new SqlParameter("@AMOUNT_12", SqlDbType.Decimal);
            paramSQLsysbud[16] = new SqlParameter("@AMOUNT_13", SqlDbType.Decimal);
            paramSQLsysbud[17] = new SqlParameter("@BUDGET_01", SqlDbType.Decimal);
            paramSQLsysbud[18] = new SqlParameter("@BUDGET_02", SqlDbType.Decimal);
            paramSQLsysbud[19] = new SqlParameter("@BUDGET_03", SqlDbType.Decimal);
            paramSQLsysbud[20] = new SqlParameter("@BUDGET_04", SqlDbType.Decimal);
            paramSQLsysbud[21] = new SqlParameter("@BUDGET_05", SqlDbType.Decimal);
            paramSQLsysbud[22] = new SqlParameter("@BUDGET_06", SqlDbType.Decimal);
            paramSQLsysbud[23] = new SqlParameter("@BUDGET_07", SqlDbType.Decimal);
            paramSQLsysbud[24] = new SqlParameter("@BUDGET_08", SqlDbType.Decimal);
            paramSQLsysbud[25] = new SqlParameter("@BUDGET_09", SqlDbType.Decimal);
            paramSQLsysbud[26] = new SqlParameter("@BUDGET_10", SqlDbType.Decimal);
            paramSQLsysbud[27] = new SqlParameter("@BUDGET_11", SqlDbType.Decimal);
            paramSQLsysbud[28] = new SqlParameter("@BUDGET_12", SqlDbType.Decimal);
            paramSQLsysbud[29] = new SqlParameter("@BUDGET_13", SqlDbType.Decimal);
            paramSQLsysbud[30] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsysbud[31] = new SqlParameter("@DDEBTOR", SqlDbType.VarChar, 10);
            paramSQLsysbud[32] = new SqlParameter("@DSTOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsysbud[33] = new SqlParameter("@DWAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsysbud[34] = new SqlParameter("@BUDGET_LOCKED", SqlDbType.VarChar, 1);
            paramSQLsysbud[35] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 92);
            // Clear must run before any getter, because getters call Value.ToString() or Convert
            // on the Value, and the constructor leaves every Value unset.
            this.Clear();
        }

        /// <summary>
        /// Resets the buffer to empty strings and zeros and drops the found/status flags. It does
        /// not change the table number or the open status. ZeroFile calls it after truncating the
        /// table.
        /// </summary>
        public override void Clear()
        {
            // The numeric columns are reset to a boxed int 0 rather than a decimal. The getters
            // pass the value through Convert.ToDecimal, so they still read back as 0m.
            paramSQLsysbud[0].Value = default(int);
            paramSQLsysbud[1].Value = string.Empty;
            paramSQLsysbud[2].Value = 0;
            paramSQLsysbud[3].Value = string.Empty;
            paramSQLsysbud[4].Value = 0;
            paramSQLsysbud[5].Value = 0;
            paramSQLsysbud[6].Value = 0;
            paramSQLsysbud[7].Value = 0;
            paramSQLsysbud[8].Value = 0;
            paramSQLsysbud[9].Value = 0;
            paramSQLsysbud[10].Value = 0;
            paramSQLsysbud[11].Value = 0;
            paramSQLsysbud[12].Value = 0;
            paramSQLsysbud[13].Value = 0;
            paramSQLsysbud[14].Value = 0;
            paramSQLsysbud[15].Value = 0;
            paramSQLsysbud[16].Value = 0;
            paramSQLsysbud[17].Value = 0;
            paramSQLsysbud[18].Value = 0;
            paramSQLsysbud[19].Value = 0;
            paramSQLsysbud[20].Value = 0;
            paramSQLsysbud[21].Value = 0;
            paramSQLsysbud[22].Value = 0;
            paramSQLsysbud[23].Value = 0;
            paramSQLsysbud[24].Value = 0;
            paramSQLsysbud[25].Value = 0;
            paramSQLsysbud[26].Value = 0;
            paramSQLsysbud[27].Value = 0;
            paramSQLsysbud[28].Value = 0;
            paramSQLsysbud[29].Value = 0;
            paramSQLsysbud[30].Value = 0;
            paramSQLsysbud[31].Value = string.Empty;
            paramSQLsysbud[32].Value = string.Empty;
            paramSQLsysbud[33].Value = string.Empty;
            paramSQLsysbud[34].Value = string.Empty;
            paramSQLsysbud[35].Value = string.Empty;
            // With _status false, a following Reread makes no database call until a Find or Save
            // succeeds.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only local flags change here, and no SqlInterface call is made. _tableNumber keeps its
        /// value, so the Find, Save and other methods would still use the last table number.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// SqlDeleteRecord gets the whole current buffer, so the row to delete is taken from
        /// whatever values were loaded or set. Afterwards the flags are cleared but the buffer
        /// values are left in place.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysbud, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload creates throwaway locals for the outputs it does not
        /// expose and forwards to the seven-argument version. Callers therefore get the same
        /// statistics whichever overload they use.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = default(int);
            int NumberOfColumns = default(int);
            int RowLength = default(int);
            int Flags = default(int);
            int FileVersion = default(int);
            String CompressionTable = String.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = default(int);
            int RowLength = default(int);
            int Flags = default(int);
            int FileVersion = default(int);
            String CompressionTable = String.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = default(int);
            int Flags = default(int);
            int FileVersion = default(int);
            String CompressionTable = String.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = default(int);
            int FileVersion = default(int);
            String CompressionTable = String.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = default(int);
            String CompressionTable = String.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String CompressionTable = String.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed values here and are not read from the
        /// database. Only the four size figures come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = (int)(0);
            FileVersion = (int)(1);
            CompressionTable = Convert.ToString(string.Empty);
            // This uses _tableNumber, so calling it before Open asks about table 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Supplies a local for FileMode and forwards to the three-argument overload.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = default(int);
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// OpenStatus reflects the last state this class set: 0 after Close, 1 after Open or
        /// ZeroFile, and 3 after a Find that succeeded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed straight to SqlGetRecord. Their meaning is defined
        /// there, and this method does not check them.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysbud, _tableNumber, relativeOperator, index);
            // Tying _status to the result means that a failed Find also disables Reread.
            _status = _found;
            // On a miss, _openStatus keeps its previous value (for example 1 after Open). It only
            // moves to 3 on a hit.
            if (_found)
            {
                _openStatus = (int)(3);
            }
            // FOUND mirrors _found, so callers can use either the ref argument or Found().
            FOUND = _found;
        }

        /// <summary>
        /// Sets up the table for use. The number returned by SqlOpenTable is what every later call
        /// passes to SqlInterface.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysbud");
            _fileIsOpen = true;
            // Clearing _status here prevents a Reread right after Open from querying with a stale
            // buffer.
            _status = false;
            _openStatus = (int)(1);
        }

        public override void Relate()
        {

        }

        /// <summary>
        /// Refreshes the current row only when the last Find or Save succeeded. Otherwise no call
        /// is made and _status simply copies _found, which stays false in that case.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsysbud, _tableNumber);
            }
            // When the reread fails, both flags become false, so a second Reread is skipped until
            // another Find or Save succeeds.
            _status = _found;
        }

        /// <summary>
        /// The whole parameter array is sent to SqlPutRecord. Both flags take its result, so a
        /// successful Save enables Reread of the saved row.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysbud, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Unlike the other calls, no table number is passed, so the unlock is not tied to this
        /// table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table, then resets the flags and the buffer and puts the open status back to
        /// 1, the same value Open sets.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            // The flags are reset regardless of what SqlTruncateTable returned.
            _status = false;
            _found = false;
            _openStatus = (int)(1);
            // Clearing the buffer after truncation keeps stale values from a row that no longer
            // exists out of the next Save.
            Clear();
        }

        /// <summary>
        /// Passes the current buffer to Utilities so it can be added to the given DataTable. dt is
        /// passed by reference.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysbud);
        }
        /// <summary>
        /// Lookup uses the field-name list held by SqlInterface for this table number. The count of
        /// 36 columns plus 10 key slices lets the slice names be found as well as the stored
        /// columns.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysbud.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// The table layout is built from _fileName and the parameter array, so it follows the
        /// parameter order and types set in the constructor.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysbud);
        }

        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale receive only the parameter array and not the field-name
        /// list used by Contains and Ordinal.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysbud);
        }
        /// <summary>
        /// Uses the same 46-name range as Contains, so the position it returns is counted over
        /// stored columns followed by key slices.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysbud.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysbud);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysbud);
        }
        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }


        //****************************************************************************
        // Column properties.

        public int RECNUM
        {
            // Convert.ToInt32 accepts the boxed int from Clear or whatever SqlGetRecord placed
            // there.
            get { return Convert.ToInt32(paramSQLsysbud[0].Value); }
            set { paramSQLsysbud[0].Value = value;; }
        }
        public string RECORD_TYPE
        {
            // Trailing spaces are trimmed on read, so a padded value stored in the parameter reads
            // back without them.
            get { return paramSQLsysbud[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysbud[1].Value = value;; }
        }
        public decimal YEARS_AHEAD
        {
            // Numeric columns read through Convert.ToDecimal. A Value that Convert cannot turn
            // into a decimal, such as a non-numeric string stored through the indexer, makes the
            // getter throw.
            get { return Convert.ToDecimal(paramSQLsysbud[2].Value); }
            set { paramSQLsysbud[2].Value = value;; }
        }
        public string KEY_FIELD
        {
            get { return paramSQLsysbud[3].Value.ToString().TrimEnd(); }
            // The setter stores the string as given. The key-slice setters always write back
            // exactly 40 characters, while the getter returns it trimmed.
            set { paramSQLsysbud[3].Value = value;; }
        }
        public decimal AMOUNT_01
        {
            get { return Convert.ToDecimal(paramSQLsysbud[4].Value); }
            set { paramSQLsysbud[4].Value = value;; }
        }
        public decimal AMOUNT_02
        {
            get { return Convert.ToDecimal(paramSQLsysbud[5].Value); }
            set { paramSQLsysbud[5].Value = value;; }
        }
        public decimal AMOUNT_03
        {
            get { return Convert.ToDecimal(paramSQLsysbud[6].Value); }
            set { paramSQLsysbud[6].Value = value;; }
        }
        public decimal AMOUNT_04
        {
            get { return Convert.ToDecimal(paramSQLsysbud[7].Value); }
            set { paramSQLsysbud[7].Value = value;; }
        }
        public decimal AMOUNT_05
        {
            get { return Convert.ToDecimal(paramSQLsysbud[8].Value); }
            set { paramSQLsysbud[8].Value = value;; }
        }
        public decimal AMOUNT_06
        {
            get { return Convert.ToDecimal(paramSQLsysbud[9].Value); }
            set { paramSQLsysbud[9].Value = value;; }
        }
        public decimal AMOUNT_07
        {
            get { return Convert.ToDecimal(paramSQLsysbud[10].Value); }
            set { paramSQLsysbud[10].Value = value;; }
        }
        public decimal AMOUNT_08
        {
            get { return Convert.ToDecimal(paramSQLsysbud[11].Value); }
            set { paramSQLsysbud[11].Value = value;; }
        }
        public decimal AMOUNT_09
        {
            get { return Convert.ToDecimal(paramSQLsysbud[12].Value); }
            set { paramSQLsysbud[12].Value = value;; }
        }
        public decimal AMOUNT_10
        {
            get { return Convert.ToDecimal(paramSQLsysbud[13].Value); }
            set { paramSQLsysbud[13].Value = value;; }
        }
        public decimal AMOUNT_11
        {
            get { return Convert.ToDecimal(paramSQLsysbud[14].Value); }
            set { paramSQLsysbud[14].Value = value;; }
        }
        public decimal AMOUNT_12
        {
            get { return Convert.ToDecimal(paramSQLsysbud[15].Value); }
            set { paramSQLsysbud[15].Value = value;; }
        }
        public decimal AMOUNT_13
        {
            get { return Convert.ToDecimal(paramSQLsysbud[16].Value); }
            set { paramSQLsysbud[16].Value = value;; }
        }
        public decimal BUDGET_01
        {
            get { return Convert.ToDecimal(paramSQLsysbud[17].Value); }
            set { paramSQLsysbud[17].Value = value;; }
        }
        public decimal BUDGET_02
        {
            get { return Convert.ToDecimal(paramSQLsysbud[18].Value); }
            set { paramSQLsysbud[18].Value = value;; }
        }
        public decimal BUDGET_03
        {
            get { return Convert.ToDecimal(paramSQLsysbud[19].Value); }
            set { paramSQLsysbud[19].Value = value;; }
        }
        public decimal BUDGET_04
        {
            get { return Convert.ToDecimal(paramSQLsysbud[20].Value); }
            set { paramSQLsysbud[20].Value = value;; }
        }
        public decimal BUDGET_05
        {
            get { return Convert.ToDecimal(paramSQLsysbud[21].Value); }
            set { paramSQLsysbud[21].Value = value;; }
        }
        public decimal BUDGET_06
        {
            get { return Convert.ToDecimal(paramSQLsysbud[22].Value); }
            set { paramSQLsysbud[22].Value = value;; }
        }
        public decimal BUDGET_07
        {
            get { return Convert.ToDecimal(paramSQLsysbud[23].Value); }
            set { paramSQLsysbud[23].Value = value;; }
        }
        public decimal BUDGET_08
        {
            get { return Convert.ToDecimal(paramSQLsysbud[24].Value); }
            set { paramSQLsysbud[24].Value = value;; }
        }
        public decimal BUDGET_09
        {
            get { return Convert.ToDecimal(paramSQLsysbud[25].Value); }
            set { paramSQLsysbud[25].Value = value;; }
        }
        public decimal BUDGET_10
        {
            get { return Convert.ToDecimal(paramSQLsysbud[26].Value); }
            set { paramSQLsysbud[26].Value = value;; }
        }
        public decimal BUDGET_11
        {
            get { return Convert.ToDecimal(paramSQLsysbud[27].Value); }
            set { paramSQLsysbud[27].Value = value;; }
        }
        public decimal BUDGET_12
        {
            get { return Convert.ToDecimal(paramSQLsysbud[28].Value); }
            set { paramSQLsysbud[28].Value = value;; }
        }
        public decimal BUDGET_13
        {
            get { return Convert.ToDecimal(paramSQLsysbud[29].Value); }
            set { paramSQLsysbud[29].Value = value;; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysbud[30].Value); }
            set { paramSQLsysbud[30].Value = value;; }
        }
        /// <summary>
        /// BRANCH through TERRITORY are views onto KEY_FIELD and have no parameter of their own.
        /// Several of them cover the same characters. BRANCH, WAREHOUSE, PROD_GROUP and SALESMAN
        /// and TERRITORY all use 0 to 4. CREDITOR and DEBTOR use 0 to 9. ACCOUNT uses 5 to 19,
        /// DISSECTION uses 5 to 14, and STOCK_CODE uses 10 to 34. Writing one of them changes what
        /// the overlapping ones read.
        /// </summary>
        public string BRANCH
        {
            // Padding to 40 first keeps Substring from throwing when KEY_FIELD is shorter,
            // including the empty value left by Clear. For example, a KEY_FIELD of "AB" reads as
            // "AB".
            get { return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd(); }
            // The value is padded or cut to exactly 5 characters and spliced over positions 0 to 4
            // of the padded key, and the result is cut back to 40. For example, setting "NORTHERN"
            // stores "NORTH". Setting null throws, because value.ToString() is called on it.
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); }
        }
        public string ACCOUNT
        {
            get { return KEY_FIELD.PadRight(40).Substring(5, 15).TrimEnd(); }
            // Worked example: KEY_FIELD "AB" is padded to 40, Remove(5,15) leaves 25 characters,
            // and Insert adds the 15-character padded value to get back to 40. Setting "X123" then
            // makes the key read "AB   X123".
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(5, 15).Insert(5, value.ToString().PadRight(15).Substring(0, 15)).Substring(0, 40); }
        }
        public string DISSECTION
        {
            get { return KEY_FIELD.PadRight(40).Substring(5, 10).TrimEnd(); }
            // DISSECTION shares positions 5 to 14 with the first ten characters of ACCOUNT, so
            // setting it overwrites the start of ACCOUNT and leaves ACCOUNT positions 15 to 19 as
            // they were.
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(5, 10).Insert(5, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 40); }
        }
        public string CREDITOR
        {
            get { return KEY_FIELD.PadRight(40).Substring(0, 10).TrimEnd(); }
            // CREDITOR and DEBTOR cover the same characters, 0 to 9, so the two properties always
            // read the same value.
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 40); }
        }
        public string DEBTOR
        {
            get { return KEY_FIELD.PadRight(40).Substring(0, 10).TrimEnd(); }
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 40); }
        }
        public string STOCK_CODE
        {
            // STOCK_CODE starts at position 10, so it overlaps the last ten characters of ACCOUNT.
            // 10 + 25 = 35, which leaves positions 35 to 39 outside every slice.
            get { return KEY_FIELD.PadRight(40).Substring(10, 25).TrimEnd(); }
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(10, 25).Insert(10, value.ToString().PadRight(25).Substring(0, 25)).Substring(0, 40); }
        }
        public string WAREHOUSE
        {
            get { return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd(); }
            // WAREHOUSE, PROD_GROUP, SALESMAN and TERRITORY all use the same 0 to 4 slice as
            // BRANCH and differ only in name.
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); }
        }
        public string PROD_GROUP
        {
            get { return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd(); }
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); }
        }
        public string SALESMAN
        {
            get { return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd(); }
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); }
        }
        public string TERRITORY
        {
            get { return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd(); }
            set { KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); }
        }
        public string DDEBTOR
        {
            // DDEBTOR, DSTOCK_CODE and DWAREHOUSE are separate stored columns (parameters 31 to
            // 33). They are not linked to the DEBTOR, STOCK_CODE and WAREHOUSE slices of
            // KEY_FIELD.
            get { return paramSQLsysbud[31].Value.ToString().TrimEnd(); }
            set { paramSQLsysbud[31].Value = value;; }
        }
        public string DSTOCK_CODE
        {
            get { return paramSQLsysbud[32].Value.ToString().TrimEnd(); }
            set { paramSQLsysbud[32].Value = value;; }
        }
        public string DWAREHOUSE
        {
            get { return paramSQLsysbud[33].Value.ToString().TrimEnd(); }
            set { paramSQLsysbud[33].Value = value;; }
        }
        public string BUDGET_LOCKED
        {
            get { return paramSQLsysbud[34].Value.ToString().TrimEnd(); }
            set { paramSQLsysbud[34].Value = value;; }
        }
        public string SPARE_STR
        {
            get { return paramSQLsysbud[35].Value.ToString().TrimEnd(); }
            set { paramSQLsysbud[35].Value = value;; }
        }

        /// <summary>
        /// Gives column access by the numeric value of the ColumnNames enum. It mirrors the named
        /// properties, including the ten KEY_FIELD slices.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // The mapping goes from enum value to array position and is independent of the
                // enum's own order. A ColumnNames member missing from this switch falls through to
                // the default below.
                switch (index)
                {
                    case (int)ColumnNames.RECNUM:
                        return Convert.ToInt32(paramSQLsysbud[0].Value);
                    case (int)ColumnNames.RECORD_TYPE:
                        return paramSQLsysbud[1].Value.ToString().TrimEnd();
                    case (int)ColumnNames.YEARS_AHEAD:
                        return Convert.ToDecimal(paramSQLsysbud[2].Value);
                    case (int)ColumnNames.KEY_FIELD:
                        return paramSQLsysbud[3].Value.ToString().TrimEnd();
                    case (int)ColumnNames.AMOUNT_01:
                        return Convert.ToDecimal(paramSQLsysbud[4].Value);
                    case (int)ColumnNames.AMOUNT_02:
                        return Convert.ToDecimal(paramSQLsysbud[5].Value);
                    case (int)ColumnNames.AMOUNT_03:
                        return Convert.ToDecimal(paramSQLsysbud[6].Value);
                    case (int)ColumnNames.AMOUNT_04:
                        return Convert.ToDecimal(paramSQLsysbud[7].Value);
                    case (int)ColumnNames.AMOUNT_05:
                        return Convert.ToDecimal(paramSQLsysbud[8].Value);
                    case (int)ColumnNames.AMOUNT_06:
                        return Convert.ToDecimal(paramSQLsysbud[9].Value);
                    case (int)ColumnNames.AMOUNT_07:
                        return Convert.ToDecimal(paramSQLsysbud[10].Value);
                    case (int)ColumnNames.AMOUNT_08:
                        return Convert.ToDecimal(paramSQLsysbud[11].Value);
                    case (int)ColumnNames.AMOUNT_09:
                        return Convert.ToDecimal(paramSQLsysbud[12].Value);
                    case (int)ColumnNames.AMOUNT_10:
                        return Convert.ToDecimal(paramSQLsysbud[13].Value);
                    case (int)ColumnNames.AMOUNT_11:
                        return Convert.ToDecimal(paramSQLsysbud[14].Value);
                    case (int)ColumnNames.AMOUNT_12:
                        return Convert.ToDecimal(paramSQLsysbud[15].Value);
                    case (int)ColumnNames.AMOUNT_13:
                        return Convert.ToDecimal(paramSQLsysbud[16].Value);
                    case (int)ColumnNames.BUDGET_01:
                        return Convert.ToDecimal(paramSQLsysbud[17].Value);
                    case (int)ColumnNames.BUDGET_02:
                        return Convert.ToDecimal(paramSQLsysbud[18].Value);
                    case (int)ColumnNames.BUDGET_03:
                        return Convert.ToDecimal(paramSQLsysbud[19].Value);
                    case (int)ColumnNames.BUDGET_04:
                        return Convert.ToDecimal(paramSQLsysbud[20].Value);
                    case (int)ColumnNames.BUDGET_05:
                        return Convert.ToDecimal(paramSQLsysbud[21].Value);
                    case (int)ColumnNames.BUDGET_06:
                        return Convert.ToDecimal(paramSQLsysbud[22].Value);
                    case (int)ColumnNames.BUDGET_07:
                        return Convert.ToDecimal(paramSQLsysbud[23].Value);
                    case (int)ColumnNames.BUDGET_08:
                        return Convert.ToDecimal(paramSQLsysbud[24].Value);
                    case (int)ColumnNames.BUDGET_09:
                        return Convert.ToDecimal(paramSQLsysbud[25].Value);
                    case (int)ColumnNames.BUDGET_10:
                        return Convert.ToDecimal(paramSQLsysbud[26].Value);
                    case (int)ColumnNames.BUDGET_11:
                        return Convert.ToDecimal(paramSQLsysbud[27].Value);
                    case (int)ColumnNames.BUDGET_12:
                        return Convert.ToDecimal(paramSQLsysbud[28].Value);
                    case (int)ColumnNames.BUDGET_13:
                        return Convert.ToDecimal(paramSQLsysbud[29].Value);
                    case (int)ColumnNames.EDIT_STATUS:
                        return Convert.ToDecimal(paramSQLsysbud[30].Value);
                    case (int)ColumnNames.BRANCH:
                        return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd();
                    case (int)ColumnNames.ACCOUNT:
                        return KEY_FIELD.PadRight(40).Substring(5, 15).TrimEnd();
                    case (int)ColumnNames.DISSECTION:
                        return KEY_FIELD.PadRight(40).Substring(5, 10).TrimEnd();
                    case (int)ColumnNames.CREDITOR:
                        return KEY_FIELD.PadRight(40).Substring(0, 10).TrimEnd();
                    case (int)ColumnNames.DEBTOR:
                        return KEY_FIELD.PadRight(40).Substring(0, 10).TrimEnd();
                    case (int)ColumnNames.STOCK_CODE:
                        return KEY_FIELD.PadRight(40).Substring(10, 25).TrimEnd();
                    case (int)ColumnNames.WAREHOUSE:
                        return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd();
                    case (int)ColumnNames.PROD_GROUP:
                        return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd();
                    case (int)ColumnNames.SALESMAN:
                        return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd();
                    case (int)ColumnNames.TERRITORY:
                        return KEY_FIELD.PadRight(40).Substring(0, 5).TrimEnd();
                    case (int)ColumnNames.DDEBTOR:
                        return paramSQLsysbud[31].Value.ToString().TrimEnd();
                    case (int)ColumnNames.DSTOCK_CODE:
                        return paramSQLsysbud[32].Value.ToString().TrimEnd();
                    case (int)ColumnNames.DWAREHOUSE:
                        return paramSQLsysbud[33].Value.ToString().TrimEnd();
                    case (int)ColumnNames.BUDGET_LOCKED:
                        return paramSQLsysbud[34].Value.ToString().TrimEnd();
                    case (int)ColumnNames.SPARE_STR:
                        return paramSQLsysbud[35].Value.ToString().TrimEnd();
                }
                // An index that matches no case returns an empty string instead of throwing, so a
                // typo in a column number goes unnoticed on read.
                return String.Empty;
            }
            // Values are stored as the object given, with no conversion. The getter converts on
            // the way out, and an unmatched index is silently ignored.
            set
            {
                switch (index)
                {
                    case (int)ColumnNames.RECNUM:
                        // Whatever boxed type arrives is stored as is, for example a long or a
                        // string. Later reads depend on Convert.ToInt32 or Convert.ToDecimal being
                        // able to handle it.
                        paramSQLsysbud[0].Value = value; break;
                    case (int)ColumnNames.RECORD_TYPE:
                        paramSQLsysbud[1].Value = value; break;
                    case (int)ColumnNames.YEARS_AHEAD:
                        paramSQLsysbud[2].Value = value; break;
                    case (int)ColumnNames.KEY_FIELD:
                        paramSQLsysbud[3].Value = value; break;
                    case (int)ColumnNames.AMOUNT_01:
                        paramSQLsysbud[4].Value = value; break;
                    case (int)ColumnNames.AMOUNT_02:
                        paramSQLsysbud[5].Value = value; break;
                    case (int)ColumnNames.AMOUNT_03:
                        paramSQLsysbud[6].Value = value; break;
                    case (int)ColumnNames.AMOUNT_04:
                        paramSQLsysbud[7].Value = value; break;
                    case (int)ColumnNames.AMOUNT_05:
                        paramSQLsysbud[8].Value = value; break;
                    case (int)ColumnNames.AMOUNT_06:
                        paramSQLsysbud[9].Value = value; break;
                    case (int)ColumnNames.AMOUNT_07:
                        paramSQLsysbud[10].Value = value; break;
                    case (int)ColumnNames.AMOUNT_08:
                        paramSQLsysbud[11].Value = value; break;
                    case (int)ColumnNames.AMOUNT_09:
                        paramSQLsysbud[12].Value = value; break;
                    case (int)ColumnNames.AMOUNT_10:
                        paramSQLsysbud[13].Value = value; break;
                    case (int)ColumnNames.AMOUNT_11:
                        paramSQLsysbud[14].Value = value; break;
                    case (int)ColumnNames.AMOUNT_12:
                        paramSQLsysbud[15].Value = value; break;
                    case (int)ColumnNames.AMOUNT_13:
                        paramSQLsysbud[16].Value = value; break;
                    case (int)ColumnNames.BUDGET_01:
                        paramSQLsysbud[17].Value = value; break;
                    case (int)ColumnNames.BUDGET_02:
                        paramSQLsysbud[18].Value = value; break;
                    case (int)ColumnNames.BUDGET_03:
                        paramSQLsysbud[19].Value = value; break;
                    case (int)ColumnNames.BUDGET_04:
                        paramSQLsysbud[20].Value = value; break;
                    case (int)ColumnNames.BUDGET_05:
                        paramSQLsysbud[21].Value = value; break;
                    case (int)ColumnNames.BUDGET_06:
                        paramSQLsysbud[22].Value = value; break;
                    case (int)ColumnNames.BUDGET_07:
                        paramSQLsysbud[23].Value = value; break;
                    case (int)ColumnNames.BUDGET_08:
                        paramSQLsysbud[24].Value = value; break;
                    case (int)ColumnNames.BUDGET_09:
                        paramSQLsysbud[25].Value = value; break;
                    case (int)ColumnNames.BUDGET_10:
                        paramSQLsysbud[26].Value = value; break;
                    case (int)ColumnNames.BUDGET_11:
                        paramSQLsysbud[27].Value = value; break;
                    case (int)ColumnNames.BUDGET_12:
                        paramSQLsysbud[28].Value = value; break;
                    case (int)ColumnNames.BUDGET_13:
                        paramSQLsysbud[29].Value = value; break;
                    case (int)ColumnNames.EDIT_STATUS:
                        paramSQLsysbud[30].Value = value; break;
                    case (int)ColumnNames.BRANCH:
                        // The slice cases call value.ToString(), so a null value throws here,
                        // while the stored-column cases accept null into the parameter. The
                        // getters would then throw on that null.
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); break;
                    case (int)ColumnNames.ACCOUNT:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(5, 15).Insert(5, value.ToString().PadRight(15).Substring(0, 15)).Substring(0, 40); break;
                    case (int)ColumnNames.DISSECTION:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(5, 10).Insert(5, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 40); break;
                    case (int)ColumnNames.CREDITOR:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 40); break;
                    case (int)ColumnNames.DEBTOR:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 40); break;
                    case (int)ColumnNames.STOCK_CODE:
                        // Same 10 to 34 splice as the STOCK_CODE property: the value is cut or
                        // padded to 25 characters and the key is kept at 40.
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(10, 25).Insert(10, value.ToString().PadRight(25).Substring(0, 25)).Substring(0, 40); break;
                    case (int)ColumnNames.WAREHOUSE:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); break;
                    case (int)ColumnNames.PROD_GROUP:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); break;
                    case (int)ColumnNames.SALESMAN:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); break;
                    case (int)ColumnNames.TERRITORY:
                        KEY_FIELD = KEY_FIELD.PadRight(40).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 40); break;
                    case (int)ColumnNames.DDEBTOR:
                        // These cases write the stored D-prefixed columns directly and never touch
                        // KEY_FIELD.
                        paramSQLsysbud[31].Value = value; break;
                    case (int)ColumnNames.DSTOCK_CODE:
                        paramSQLsysbud[32].Value = value; break;
                    case (int)ColumnNames.DWAREHOUSE:
                        paramSQLsysbud[33].Value = value; break;
                    case (int)ColumnNames.BUDGET_LOCKED:
                        paramSQLsysbud[34].Value = value; break;
                    case (int)ColumnNames.SPARE_STR:
                        paramSQLsysbud[35].Value = value; break;
                }
            }
        }


    }
}
