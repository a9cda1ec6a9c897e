/*
 * Keeps one row of the saprices table in memory as an array of 69 SqlParameter objects and moves
 * it to and from SQL through an SqlInterface. The constructor builds the parameters and clears
 * them. Open must run next, so that _tableNumber holds the handle that every later SqlInterface
 * call passes. Find, Save, Reread, Delete and ZeroFile hand the parameter array or the table
 * number to SqlInterface and record the outcome in _found and _status. Typed properties and an
 * integer indexer read and write the same parameter values by fixed position, so the constructor's
 * order defines every index.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara {
    
    /// <summary>
    /// Record buffer for one table. The position of each parameter in paramSQLsaprices is the
    /// contract shared by the constructor, Clear, the named properties and the indexer, so
    /// inserting or reordering a parameter means changing all four together. The array length of 69
    /// also feeds the column count that Contains and Ordinal pass on.
    /// </summary>
    public class Saprices : AbstractTable {
        // Instantiate a new instance of the Utilities object
        internal Utilities Utilities = new Utilities();
        
        // Declare an array to hold all the SqlParameters of this table 
        internal SqlParameter[] paramSQLsaprices = new SqlParameter[69];
        
        // Declare internal (private) variables
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close. The data methods do not check it, so Open has to be
        /// called before Find, Save and the rest by the caller's own ordering.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// True when the last Find, Save or Reread reported success through SqlInterface. Clear,
        /// Close, Delete and ZeroFile reset it, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread, and it gates Reread: Reread goes back to
        /// SqlInterface only while this is true. Open, Clear, Close, Delete and ZeroFile set it
        /// false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlInterface.SqlOpenTable in Open. Every SqlInterface call here and
        /// the column lookups in Contains and Ordinal pass it, and it is 0 until Open has run.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Status code reported by FileStat. Close sets 0, Open and ZeroFile set 1, and a
        /// successful Find sets 3. A failed Find leaves it as it was.
        /// </summary>
        internal int _openStatus;
        
        // This field overlaps with field ID used by this ADAPTOR.
        internal int[] overlapFieldNumbers = new int[0];
        
        // Define default values for this file's Btrieve DATE data types
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00"); // TP Adaptor base date
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00"); // Minimum SQL DATE
        
        // Declare the filename (path & file)
        internal string _fileName = "saprices";
        
        /// <summary>
        /// Keeps the given SqlInterface and builds the 69 parameters. Each name is the column name
        /// with an @ prefix, string columns carry their VarChar length (WAREHOUSE 5, STOCK_CODE 25,
        /// DESCRIPTION 60), and the numeric columns are Decimal with no precision or scale given
        /// here.
        /// </summary>
        public Saprices (ref SqlInterface SQLInt) {
            // Assigned first because Open, Find, Save and the column lookups all go through this
            // field.
            SqlInterface = SQLInt;
            // Index 0 is the integer RECNUM, indices 1 to 18 are strings, 19 to 66 and 68 are
            // decimals, and 67 is the only string after the price block. The getters and the
            // indexer convert by these same groups.
            paramSQLsaprices[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsaprices[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsaprices[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsaprices[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            paramSQLsaprices[4] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLsaprices[5] = new SqlParameter("@UNIT", SqlDbType.VarChar, 5);
            paramSQLsaprices[6] = new SqlParameter("@PRODUCT_GROUP", SqlDbType.VarChar, 5);
            paramSQLsaprices[7] = new SqlParameter("@PROD_GROUP_DESC", SqlDbType.VarChar, 20);
            paramSQLsaprices[8] = new SqlParameter("@PRODUCT_CLASS", SqlDbType.VarChar, 5);
            paramSQLsaprices[9] = new SqlParameter("@PCLASS_DESC", SqlDbType.VarChar, 20);
            paramSQLsaprices[10] = new SqlParameter("@BAR_CODE", SqlDbType.VarChar, 20);
            paramSQLsaprices[11] = new SqlParameter("@TUN", SqlDbType.VarChar, 20);
            paramSQLsaprices[12] = new SqlParameter("@BRAND", SqlDbType.VarChar, 5);
            paramSQLsaprices[13] = new SqlParameter("@BRAND_NAME", SqlDbType.VarChar, 15);
            paramSQLsaprices[14] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);
            paramSQLsaprices[15] = new SqlParameter("@SUPPLIER_NAME", SqlDbType.VarChar, 30);
            paramSQLsaprices[16] = new SqlParameter("@SALES_DISSECTIO", SqlDbType.VarChar, 10);
            paramSQLsaprices[17] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
            paramSQLsaprices[18] = new SqlParameter("@DEBTOR_NAME", SqlDbType.VarChar, 35);
            // Three blocks of 15 prices follow in the same order. PRICEn_INC sits at index 18+n,
            // PRICEn_EX at 33+n and PRICEn_TAX at 48+n, so PRICE7_EX is index 40 and PRICE15_TAX
            // is 63.
            paramSQLsaprices[19] = new SqlParameter("@PRICE1_INC", SqlDbType.Decimal);
            paramSQLsaprices[20] = new SqlParameter("@PRICE2_INC", SqlDbType.Decimal);
            paramSQLsaprices[21] = new SqlParameter("@PRICE3_INC", SqlDbType.Decimal);
            paramSQLsaprices[22] = new SqlParameter("@PRICE4_INC", SqlDbType.Decimal);
            paramSQLsaprices[23] = new SqlParameter("@PRICE5_INC", SqlDbType.Decimal);
            paramSQLsaprices[24] = new SqlParameter("@PRICE6_INC", SqlDbType.Decimal);
            paramSQLsaprices[25] = new SqlParameter("@PRICE7_INC", SqlDbType.Decimal);
            paramSQLsaprices[26] = new SqlParameter("@PRICE8_INC", SqlDbType.Decimal);
            paramSQLsaprices[27] = new SqlParameter("@PRICE9_INC", SqlDbType.Decimal);
            paramSQLsaprices[28] = new SqlParameter("@PRICE10_INC", SqlDbType.Decimal);
            paramSQLsaprices[29] = new SqlParameter("@PRICE11_INC", SqlDbType.Decimal);
            paramSQLsaprices[30] = new SqlParameter("@PRICE12_INC", SqlDbType.Decimal);
            paramSQLsaprices[31] = new SqlParameter("@PRICE13_INC", SqlDbType.Decimal);
            paramSQLsaprices[32] = new SqlParameter("@PRICE14_INC", SqlDbType.Decimal);
            paramSQLsaprices[33] = new SqlParameter("@PRICE15_INC", SqlDbType.Decimal);
            paramSQLsaprices[34] = new SqlParameter("@PRICE1_EX", SqlDbType.Decimal);
            paramSQLsaprices[35] = new SqlParameter("@PRICE2_EX", SqlDbType.Decimal);
            paramSQLsaprices[36] = new SqlParameter("@PRICE3_EX", SqlDbType.Decimal);
            paramSQLsaprices[37] = new SqlParameter("@PRICE4_EX", SqlDbType.Decimal);
            paramSQLsaprices[38] = new SqlParameter("@PRICE5_EX", SqlDbType.Decimal);
            paramSQLsaprices[39] = new SqlParameter("@PRICE6_EX", SqlDbType.Decimal);
            paramSQLsaprices[40] = new SqlParameter("@PRICE7_EX", SqlDbType.Decimal);
            paramSQLsaprices[41] = new SqlParameter("@PRICE8_EX", SqlDbType.Decimal);
            paramSQLsaprices[42] = new SqlParameter("@PRICE9_EX", SqlDbType.Decimal);
            paramSQLsaprices[43] = new SqlParameter("@PRICE10_EX", SqlDbType.Decimal);
            paramSQLsaprices[44] = new SqlParameter("@PRICE11_EX", SqlDbType.Decimal);
            paramSQLsaprices[45] = new SqlParameter("@PRICE12_EX", SqlDbType.Decimal);
            paramSQLsaprices[46] = new SqlParameter("@PRICE13_EX", SqlDbType.Decimal);
            paramSQLsaprices[47] = new SqlParameter("@PRICE14_EX", SqlDbType.Decimal);
            paramSQLsaprices[48] = new SqlParameter("@PRICE15_EX", SqlDbType.Decimal);
            paramSQLsaprices[49] = new SqlParameter("@PRICE1_TAX", SqlDbType.Decimal);
            paramSQLsaprices[50] = new SqlParameter("@PRICE2_TAX", SqlDbType.Decimal);
            paramSQLsaprices[51] = new SqlParameter("@PRICE3_TAX", SqlDbType.Decimal);
            paramSQLsaprices[52] = new SqlParameter("@PRICE4_TAX", SqlDbType.Decimal);
            paramSQLsaprices[53] = new SqlParameter("@PRICE5_TAX", SqlDbType.Decimal);
            paramSQLsaprices[54] = new SqlParameter("@PRICE6_TAX", SqlDbType.Decimal);
            paramSQLsaprices[55] = new SqlParameter("@PRICE7_TAX", SqlDbType.Decimal);
            paramSQLsaprices[56] = new SqlParameter("@PRICE8_TAX", SqlDbType.Decimal);
            paramSQLsaprices[57] = new SqlParameter("@PRICE9_TAX", SqlDbType.Decimal);
            paramSQLsaprices[58] = new SqlParameter("@PRICE10_TAX", SqlDbType.Decimal);
            paramSQLsaprices[59] = new SqlParameter("@PRICE11_TAX", SqlDbType.Decimal);
            paramSQLsaprices[60] = new SqlParameter("@PRICE12_TAX", SqlDbType.Decimal);
            paramSQLsaprices[61] = new SqlParameter("@PRICE13_TAX", SqlDbType.Decimal);
            paramSQLsaprices[62] = new SqlParameter("@PRICE14_TAX", SqlDbType.Decimal);
            paramSQLsaprices[63] = new SqlParameter("@PRICE15_TAX", SqlDbType.Decimal);
            // The CS group does not follow the INC, EX, TAX order of the price blocks. EX comes
            // first at 64, then INC at 65 and TAX at 66.
            paramSQLsaprices[64] = new SqlParameter("@CS_EX", SqlDbType.Decimal);
            paramSQLsaprices[65] = new SqlParameter("@CS_INC", SqlDbType.Decimal);
            paramSQLsaprices[66] = new SqlParameter("@CS_TAX", SqlDbType.Decimal);
            // THUMBNAIL is the last string column, and EDIT_STATUS at 68 closes the array, which
            // is why the array holds 69 slots.
            paramSQLsaprices[67] = new SqlParameter("@THUMBNAIL", SqlDbType.VarChar, 50);
            // After this last parameter the constructor calls Clear. A new SqlParameter has a null
            // Value and the string getters call ToString on it, so Clear gives every slot a value
            // before any property can be read.
            paramSQLsaprices[68] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            
            // Clear the field buffers and indicator flags
            Clear();
        }
        
        /// <summary>
        /// Resets the buffer to blank values by type: RECNUM and every Decimal get a boxed int 0,
        /// and every VarChar gets string.Empty. Storing int 0 rather than 0m works because the
        /// decimal getters go through Convert.ToDecimal, which turns it into 0m. It then drops
        /// _status and _found, so a following Reread makes no call until a new Find or Save
        /// succeeds.
        /// </summary>
        public override void Clear () {
			paramSQLsaprices[0].Value = 0;
			paramSQLsaprices[1].Value = string.Empty;
			paramSQLsaprices[2].Value = string.Empty;
			paramSQLsaprices[3].Value = string.Empty;
			paramSQLsaprices[4].Value = string.Empty;
			paramSQLsaprices[5].Value = string.Empty;
			paramSQLsaprices[6].Value = string.Empty;
			paramSQLsaprices[7].Value = string.Empty;
			paramSQLsaprices[8].Value = string.Empty;
			paramSQLsaprices[9].Value = string.Empty;
			paramSQLsaprices[10].Value = string.Empty;
			paramSQLsaprices[11].Value = string.Empty;
			paramSQLsaprices[12].Value = string.Empty;
			paramSQLsaprices[13].Value = string.Empty;
			paramSQLsaprices[14].Value = string.Empty;
			paramSQLsaprices[15].Value = string.Empty;
			paramSQLsaprices[16].Value = string.Empty;
			paramSQLsaprices[17].Value = string.Empty;
			paramSQLsaprices[18].Value = string.Empty;
			// Every column from here to index 66 is Decimal, so each one is set to 0.
			paramSQLsaprices[19].Value = 0;
			paramSQLsaprices[20].Value = 0;
			paramSQLsaprices[21].Value = 0;
			paramSQLsaprices[22].Value = 0;
			paramSQLsaprices[23].Value = 0;
			paramSQLsaprices[24].Value = 0;
			paramSQLsaprices[25].Value = 0;
			paramSQLsaprices[26].Value = 0;
			paramSQLsaprices[27].Value = 0;
			paramSQLsaprices[28].Value = 0;
			paramSQLsaprices[29].Value = 0;
			paramSQLsaprices[30].Value = 0;
			paramSQLsaprices[31].Value = 0;
			paramSQLsaprices[32].Value = 0;
			paramSQLsaprices[33].Value = 0;
			paramSQLsaprices[34].Value = 0;
			paramSQLsaprices[35].Value = 0;
			paramSQLsaprices[36].Value = 0;
			paramSQLsaprices[37].Value = 0;
			paramSQLsaprices[38].Value = 0;
			paramSQLsaprices[39].Value = 0;
			paramSQLsaprices[40].Value = 0;
			paramSQLsaprices[41].Value = 0;
			paramSQLsaprices[42].Value = 0;
			paramSQLsaprices[43].Value = 0;
			paramSQLsaprices[44].Value = 0;
			paramSQLsaprices[45].Value = 0;
			paramSQLsaprices[46].Value = 0;
			paramSQLsaprices[47].Value = 0;
			paramSQLsaprices[48].Value = 0;
			paramSQLsaprices[49].Value = 0;
			paramSQLsaprices[50].Value = 0;
			paramSQLsaprices[51].Value = 0;
			paramSQLsaprices[52].Value = 0;
			paramSQLsaprices[53].Value = 0;
			paramSQLsaprices[54].Value = 0;
			paramSQLsaprices[55].Value = 0;
			paramSQLsaprices[56].Value = 0;
			paramSQLsaprices[57].Value = 0;
			paramSQLsaprices[58].Value = 0;
			paramSQLsaprices[59].Value = 0;
			paramSQLsaprices[60].Value = 0;
			paramSQLsaprices[61].Value = 0;
			paramSQLsaprices[62].Value = 0;
			paramSQLsaprices[63].Value = 0;
			paramSQLsaprices[64].Value = 0;
			paramSQLsaprices[65].Value = 0;
			paramSQLsaprices[66].Value = 0;
			// THUMBNAIL is a string inside the numeric tail, so it gets string.Empty and not 0.
			paramSQLsaprices[67].Value = string.Empty;
			paramSQLsaprices[68].Value = 0;
            // The flags are reset after the values, so the cleared buffer counts as holding no
            // fetched row.
            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// Resets only the local flags and sets _openStatus to 0, with no SqlInterface call. The
        /// handle in _tableNumber and the buffer values stay as they were, so a later Find would
        /// still pass the old handle.
        /// </summary>
        public override void Close () {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        
        /// <summary>
        /// Hands the current buffer and table handle to SqlDeleteRecord, and its outcome is not
        /// read here. Afterwards both flags are false, but the field values remain, so the
        /// properties still return the same data until Clear or another Find.
        /// </summary>
        public override void Delete () {
            SqlInterface.SqlDeleteRecord(ref paramSQLsaprices, _tableNumber);
            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not take with throwaway locals
        /// and forwards to the seven-argument version, so all of them report the same statistics.
        /// This one returns only the current row count.
        /// </summary>
        public override void FileDef (ref int CurrentNumberOfRows) {
            var MaximumNumberOfRows = 0;
            var NumberOfColumns = 0;
            var RowLength = 0;
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable); 
        }

        /// <summary>
        /// Returns the current and maximum row counts; the other five outputs are filled and then
        /// discarded.
        /// </summary>
        public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) { 
            var NumberOfColumns = 0;
            var RowLength = 0;
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable); 
        }

        /// <summary>
        /// Adds the column count to the two row counts. Row length, flags, version and compression
        /// table are discarded.
        /// </summary>
        public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) { 
            var RowLength = 0;
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable); 
        }

        /// <summary>
        /// Returns all four figures that SqlGetTableStats fills, and drops only the constant Flags,
        /// FileVersion and CompressionTable.
        /// </summary>
        public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) { 
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable); 
        }

        /// <summary>
        /// Also returns Flags, which the full overload always sets to 0.
        /// </summary>
        public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
            var FileVersion = 0;
            var CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable); 
        }
        
        /// <summary>
        /// Also returns FileVersion, which the full overload always sets to 1; only
        /// CompressionTable is discarded.
        /// </summary>
        public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
            var CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable); 
        }        
        
        /// <summary>
        /// Overwrites whatever the caller passed in Flags, FileVersion and CompressionTable with 0,
        /// 1 and an empty string. For example, a caller passing Flags 5 gets 0 back. It then asks
        /// SqlGetTableStats for the four size figures of the table selected by _tableNumber.
        /// </summary>
        public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Uses _tableNumber, so Open must have run. The four counts come back by reference
            // straight into the caller's variables.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        
        /// <summary>
        /// Forwards to the three-argument form with a local for FileMode, which is then dropped.
        /// </summary>
        public override void FileStat (ref string Filename, ref int OpenStatus) {
            var FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        
        /// <summary>
        /// Reports state only, with no SqlInterface call: the fixed table name, the last
        /// _openStatus and _fileMode. Right after Open the status is 1, after a successful Find it
        /// is 3, and after Close it is 0.
        /// </summary>
        public override void FileStat (ref string Filename, ref int OpenStatus, ref int FileMode) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        
        /// <summary>
        /// Asks SqlGetRecord for a row of this table, passing the buffer, relativeOperator and
        /// index unchanged. The bool it returns becomes _found, _status and the FOUND output, so
        /// all three always agree after this call.
        /// </summary>
        public override void Find (ref bool FOUND, int relativeOperator, int index) {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsaprices, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) {
                // Set only on success. On failure _openStatus keeps its previous value, for
                // example 1 after Open.
                _openStatus = 3;
            }
            // The caller's FOUND is written last, after both flags, so it matches _found.
            FOUND = _found;
        }

        /// <summary>
        /// Gets the table handle from SqlOpenTable using the literal table name, which is the same
        /// text as _fileName. Open sets _openStatus to 1 and _status to false, but it leaves _found
        /// and the buffer values untouched.
        /// </summary>
        public override void Open () {
            _tableNumber = SqlInterface.SqlOpenTable("saprices");
            _fileIsOpen = true;
            // With _status false, Reread makes no call until a Find or Save succeeds.
            _status = false;
            _openStatus = 1;
        }

        public override void Relate () {
        }
        
        /// <summary>
        /// Refreshes the buffer only when _status shows that the last Find, Save or Reread
        /// succeeded, and the SqlReread result then becomes _found. When _status is false no call
        /// is made and _status takes the current _found, which is false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public override void Reread () {
            if (_status) {
                _found = SqlInterface.SqlReread(ref paramSQLsaprices, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Passes the buffer to SqlPutRecord, and its bool result sets both _found and _status. A
        /// successful Save allows a following Reread and a failed one blocks it. The buffer is not
        /// cleared, so the same values remain for further edits.
        /// </summary>
        public override void Save () {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsaprices, _tableNumber);
            _status = _found;
        }
        
        /// <summary>
        /// Calls SqlUnlock with no table handle, so nothing in this call names saprices. The flags
        /// and the buffer are unchanged.
        /// </summary>
        public override void Unlock () {
            SqlInterface.SqlUnlock();
        }
        
        /// <summary>
        /// Empties the table through SqlTruncateTable using the open handle. It then puts the
        /// object back into the just-opened state: both flags false, _openStatus 1 as Open sets it,
        /// and all 69 buffer values blanked.
        /// </summary>
        public override void ZeroFile () {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clear runs last, so no removed row's values stay readable through the properties,
            // and it resets both flags once more.
            Clear();
        }
        
        /// <summary>
        /// Hands the caller's DataTable and the current buffer to Utilities. The row reflects
        /// whatever the last Find, Clear or setter left in the parameters, not what is currently
        /// stored in SQL.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt) {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsaprices);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table handle. The count
        /// passed is 69 parameters plus 0 overlap entries, so 69. Because _tableNumber selects the
        /// table, Open must have run first.
        /// </summary>
        public bool Contains(string ColumnName) {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsaprices.Length + overlapFieldNumbers.Length));
        }
        
        /// <summary>
        /// Builds the table from _fileName and the parameter definitions. It does not use
        /// _tableNumber, so it does not depend on Open.
        /// </summary>
        public DataTable CreateDataTable() {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsaprices);
        }

        /// <summary>
        /// Returns the flag left by the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found() {
            return _found;
        }
        
        /// <summary>
        /// Answered from the parameter array alone, unlike Contains and Ordinal, which use the
        /// field-name list held by SqlInterface.
        /// </summary>
        public int MaxLength (string ColumnName) {
            return Utilities.MaxLength(ColumnName, ref paramSQLsaprices);
        }

        /// <summary>
        /// Uses the same lookup inputs as Contains: the SqlInterface field-name list, this table's
        /// handle and a column count of 69.
        /// </summary>
        public int Ordinal (string ColumnName) {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsaprices.Length + overlapFieldNumbers.Length));
        }
        
        /// <summary>
        /// Reads from the parameter array; the Decimal parameters here were created without an
        /// explicit precision.
        /// </summary>
        public int Precision (string ColumnName) {
            return Utilities.Precision(ColumnName, ref paramSQLsaprices);
        }
        
        /// <summary>
        /// Same source as Precision: the parameter definitions built in the constructor.
        /// </summary>
        public int Scale (string ColumnName) {
            return Utilities.Scale(ColumnName, ref paramSQLsaprices);
        }
        
        /// <summary>
        /// Exposes the handle from Open, which is 0 before Open has run.
        /// </summary>
        public int TableNumber () {
            return _tableNumber;
        }

        /// <summary>
        /// Index 0, read through Convert.ToInt32, so any convertible stored value, such as the
        /// boxed int 0 from Clear, comes back as int.
        /// </summary>
        public int RECNUM {
            get {
                return Convert.ToInt32(paramSQLsaprices[0].Value);
            }
            set {
				paramSQLsaprices[0].Value = value;
            }
        }
        
        /// <summary>
        /// String getters return ToString().TrimEnd(), so trailing spaces are removed on read: a
        /// stored "A1   " reads as "A1". Setters store the value as given, untrimmed and not
        /// checked against the VarChar length of 5.
        /// </summary>
        public string WAREHOUSE {
            get {
                return (paramSQLsaprices[1].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[1].Value = value;
            }
        }
        
        /// <summary>
        /// Index 2, VarChar 25, with the same trim-on-read rule as WAREHOUSE.
        /// </summary>
        public string STOCK_CODE {
            get {
                return (paramSQLsaprices[2].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[2].Value = value;
            }
        }
        
        /// <summary>
        /// Index 3, the widest string column at 60 characters.
        /// </summary>
        public string DESCRIPTION {
            get {
                return (paramSQLsaprices[3].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[3].Value = value;
            }
        }
        
        /// <summary>
        /// Index 4, declared one character wide.
        /// </summary>
        public string TYPE {
            get {
                return (paramSQLsaprices[4].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[4].Value = value;
            }
        }
        
        public string UNIT {
            get {
                return (paramSQLsaprices[5].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[5].Value = value;
            }
        }
        
        /// <summary>
        /// Index 6. Its description is a separate column at index 7 and is not derived from it
        /// here, so setting one does not change the other.
        /// </summary>
        public string PRODUCT_GROUP {
            get {
                return (paramSQLsaprices[6].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[6].Value = value;
            }
        }
        
        public string PROD_GROUP_DESC {
            get {
                return (paramSQLsaprices[7].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[7].Value = value;
            }
        }
        
        /// <summary>
        /// Index 8. As with the product group, PCLASS_DESC at index 9 is set independently.
        /// </summary>
        public string PRODUCT_CLASS {
            get {
                return (paramSQLsaprices[8].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[8].Value = value;
            }
        }
        
        public string PCLASS_DESC {
            get {
                return (paramSQLsaprices[9].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[9].Value = value;
            }
        }
        
        public string BAR_CODE {
            get {
                return (paramSQLsaprices[10].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[10].Value = value;
            }
        }
        
        public string TUN {
            get {
                return (paramSQLsaprices[11].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[11].Value = value;
            }
        }
        
        /// <summary>
        /// Index 12. BRAND_NAME at 13 is a separate value that this setter does not update.
        /// </summary>
        public string BRAND {
            get {
                return (paramSQLsaprices[12].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[12].Value = value;
            }
        }
        
        public string BRAND_NAME {
            get {
                return (paramSQLsaprices[13].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[13].Value = value;
            }
        }
        
        /// <summary>
        /// Index 14. SUPPLIER_NAME at 15 is kept separately and is not looked up from it.
        /// </summary>
        public string SUPPLIER {
            get {
                return (paramSQLsaprices[14].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[14].Value = value;
            }
        }
        
        public string SUPPLIER_NAME {
            get {
                return (paramSQLsaprices[15].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[15].Value = value;
            }
        }
        
        public string SALES_DISSECTIO {
            get {
                return (paramSQLsaprices[16].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[16].Value = value;
            }
        }
        
        /// <summary>
        /// Index 17. DEBTOR_NAME at 18 is stored on its own and is the last of the leading string
        /// block.
        /// </summary>
        public string DEBTOR {
            get {
                return (paramSQLsaprices[17].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[17].Value = value;
            }
        }
        
        public string DEBTOR_NAME {
            get {
                return (paramSQLsaprices[18].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[18].Value = value;
            }
        }

        /// <summary>
        /// Decimal getters use Convert.ToDecimal, so Clear's boxed int 0 reads as 0m, and a value
        /// set through the indexer as another numeric type is converted on read. Setters store the
        /// decimal unchanged. Nothing here links this value to PRICE1_EX or PRICE1_TAX, so the
        /// caller has to keep the three consistent.
        /// </summary>
        public decimal PRICE1_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[19].Value);
            }
            set {
				paramSQLsaprices[19].Value = value;
            }
        }
        
        /// <summary>
        /// Index 20, that is 18+2, as for every PRICEn_INC.
        /// </summary>
        public decimal PRICE2_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[20].Value);
            }
            set {
				paramSQLsaprices[20].Value = value;
            }
        }
        
        public decimal PRICE3_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[21].Value);
            }
            set {
				paramSQLsaprices[21].Value = value;
            }
        }
        
        public decimal PRICE4_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[22].Value);
            }
            set {
				paramSQLsaprices[22].Value = value;
            }
        }
        
        public decimal PRICE5_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[23].Value);
            }
            set {
				paramSQLsaprices[23].Value = value;
            }
        }
        
        public decimal PRICE6_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[24].Value);
            }
            set {
				paramSQLsaprices[24].Value = value;
            }
        }
        
        public decimal PRICE7_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[25].Value);
            }
            set {
				paramSQLsaprices[25].Value = value;
            }
        }
        
        public decimal PRICE8_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[26].Value);
            }
            set {
				paramSQLsaprices[26].Value = value;
            }
        }
        
        public decimal PRICE9_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[27].Value);
            }
            set {
				paramSQLsaprices[27].Value = value;
            }
        }
        
        public decimal PRICE10_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[28].Value);
            }
            set {
				paramSQLsaprices[28].Value = value;
            }
        }
        
        public decimal PRICE11_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[29].Value);
            }
            set {
				paramSQLsaprices[29].Value = value;
            }
        }
        
        public decimal PRICE12_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[30].Value);
            }
            set {
				paramSQLsaprices[30].Value = value;
            }
        }
        
        public decimal PRICE13_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[31].Value);
            }
            set {
				paramSQLsaprices[31].Value = value;
            }
        }
        
        public decimal PRICE14_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[32].Value);
            }
            set {
				paramSQLsaprices[32].Value = value;
            }
        }
        
        /// <summary>
        /// Last INC price at index 33; PRICE1_EX follows at 34.
        /// </summary>
        public decimal PRICE15_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[33].Value);
            }
            set {
				paramSQLsaprices[33].Value = value;
            }
        }
        
        /// <summary>
        /// First EX price at index 34, following the 33+n rule for PRICEn_EX.
        /// </summary>
        public decimal PRICE1_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[34].Value);
            }
            set {
				paramSQLsaprices[34].Value = value;
            }
        }
        
        public decimal PRICE2_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[35].Value);
            }
            set {
				paramSQLsaprices[35].Value = value;
            }
        }
        
        public decimal PRICE3_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[36].Value);
            }
            set {
				paramSQLsaprices[36].Value = value;
            }
        }
        
        public decimal PRICE4_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[37].Value);
            }
            set {
				paramSQLsaprices[37].Value = value;
            }
        }
        
        public decimal PRICE5_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[38].Value);
            }
            set {
				paramSQLsaprices[38].Value = value;
            }
        }
        
        public decimal PRICE6_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[39].Value);
            }
            set {
				paramSQLsaprices[39].Value = value;
            }
        }
        
        public decimal PRICE7_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[40].Value);
            }
            set {
				paramSQLsaprices[40].Value = value;
            }
        }
        
        public decimal PRICE8_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[41].Value);
            }
            set {
				paramSQLsaprices[41].Value = value;
            }
        }
        
        public decimal PRICE9_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[42].Value);
            }
            set {
				paramSQLsaprices[42].Value = value;
            }
        }
        
        public decimal PRICE10_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[43].Value);
            }
            set {
				paramSQLsaprices[43].Value = value;
            }
        }
        
        public decimal PRICE11_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[44].Value);
            }
            set {
				paramSQLsaprices[44].Value = value;
            }
        }
        
        public decimal PRICE12_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[45].Value);
            }
            set {
				paramSQLsaprices[45].Value = value;
            }
        }
        
        public decimal PRICE13_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[46].Value);
            }
            set {
				paramSQLsaprices[46].Value = value;
            }
        }
        
        public decimal PRICE14_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[47].Value);
            }
            set {
				paramSQLsaprices[47].Value = value;
            }
        }
        
        /// <summary>
        /// Index 48, the last slot before the TAX block.
        /// </summary>
        public decimal PRICE15_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[48].Value);
            }
            set {
				paramSQLsaprices[48].Value = value;
            }
        }
        
        /// <summary>
        /// First TAX price at index 49, following the 48+n rule for PRICEn_TAX; the block ends with
        /// PRICE15_TAX at 63.
        /// </summary>
        public decimal PRICE1_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[49].Value);
            }
            set {
				paramSQLsaprices[49].Value = value;
            }
        }
        
        public decimal PRICE2_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[50].Value);
            }
            set {
				paramSQLsaprices[50].Value = value;
            }
        }
        
        public decimal PRICE3_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[51].Value);
            }
            set {
				paramSQLsaprices[51].Value = value;
            }
        }
        
        public decimal PRICE4_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[52].Value);
            }
            set {
				paramSQLsaprices[52].Value = value;
            }
        }
        
        public decimal PRICE5_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[53].Value);
            }
            set {
				paramSQLsaprices[53].Value = value;
            }
        }
        
        public decimal PRICE6_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[54].Value);
            }
            set {
				paramSQLsaprices[54].Value = value;
            }
        }
        
        public decimal PRICE7_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[55].Value);
            }
            set {
				paramSQLsaprices[55].Value = value;
            }
        }
        
        public decimal PRICE8_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[56].Value);
            }
            set {
				paramSQLsaprices[56].Value = value;
            }
        }
        
        public decimal PRICE9_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[57].Value);
            }
            set {
				paramSQLsaprices[57].Value = value;
            }
        }
        
        public decimal PRICE10_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[58].Value);
            }
            set {
				paramSQLsaprices[58].Value = value;
            }
        }
        
        public decimal PRICE11_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[59].Value);
            }
            set {
				paramSQLsaprices[59].Value = value;
            }
        }
        
        public decimal PRICE12_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[60].Value);
            }
            set {
				paramSQLsaprices[60].Value = value;
            }
        }
        
        public decimal PRICE13_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[61].Value);
            }
            set {
				paramSQLsaprices[61].Value = value;
            }
        }
        
        public decimal PRICE14_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[62].Value);
            }
            set {
				paramSQLsaprices[62].Value = value;
            }
        }
        
        public decimal PRICE15_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[63].Value);
            }
            set {
				paramSQLsaprices[63].Value = value;
            }
        }
        
        /// <summary>
        /// Index 64. Unlike the price blocks, the CS group puts EX first.
        /// </summary>
        public decimal CS_EX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[64].Value);
            }
            set {
				paramSQLsaprices[64].Value = value;
            }
        }
        
        /// <summary>
        /// Index 65, between CS_EX and CS_TAX.
        /// </summary>
        public decimal CS_INC {
            get {
                return Convert.ToDecimal(paramSQLsaprices[65].Value);
            }
            set {
				paramSQLsaprices[65].Value = value;
            }
        }
        
        public decimal CS_TAX {
            get {
                return Convert.ToDecimal(paramSQLsaprices[66].Value);
            }
            set {
				paramSQLsaprices[66].Value = value;
            }
        }
        
        /// <summary>
        /// Index 67, VarChar 50, the only string column after index 18, trimmed on read like the
        /// others.
        /// </summary>
        public string THUMBNAIL {
            get {
                return (paramSQLsaprices[67].Value.ToString().TrimEnd());
            }
            set {					
				paramSQLsaprices[67].Value = value;
            }
        }
        
        /// <summary>
        /// Index 68, a Decimal read through Convert.ToDecimal like the prices, even though it comes
        /// after the string THUMBNAIL.
        /// </summary>
        public decimal EDIT_STATUS {
            get {
                return Convert.ToDecimal(paramSQLsaprices[68].Value);
            }
            set {
				paramSQLsaprices[68].Value = value;
            }
        }

        /// <summary>
        /// Positional access to the same 69 parameters that the named properties use, so this[19]
        /// and PRICE1_INC read and write one value. The getter applies the same conversion as the
        /// property at that index, and the setter stores the object as given.
        /// </summary>
        public object this[int index]
        {
            get {
                // Each case repeats the conversion of the property at that position, so changing a
                // property's type needs the matching case changed as well.
                switch (index) {
                    case 0:
                        // A boxed int, matching RECNUM.
                        return Convert.ToInt32(paramSQLsaprices[0].Value);
                    case 1:
                        // Indices 1 to 18 return trimmed strings.
                        return (paramSQLsaprices[1].Value.ToString().TrimEnd());
                    case 2:
                        return (paramSQLsaprices[2].Value.ToString().TrimEnd());
                    case 3:
                        return (paramSQLsaprices[3].Value.ToString().TrimEnd());
                    case 4:
                        return (paramSQLsaprices[4].Value.ToString().TrimEnd());
                    case 5:
                        return (paramSQLsaprices[5].Value.ToString().TrimEnd());
                    case 6:
                        return (paramSQLsaprices[6].Value.ToString().TrimEnd());
                    case 7:
                        return (paramSQLsaprices[7].Value.ToString().TrimEnd());
                    case 8:
                        return (paramSQLsaprices[8].Value.ToString().TrimEnd());
                    case 9:
                        return (paramSQLsaprices[9].Value.ToString().TrimEnd());
                    case 10:
                        return (paramSQLsaprices[10].Value.ToString().TrimEnd());
                    case 11:
                        return (paramSQLsaprices[11].Value.ToString().TrimEnd());
                    case 12:
                        return (paramSQLsaprices[12].Value.ToString().TrimEnd());
                    case 13:
                        return (paramSQLsaprices[13].Value.ToString().TrimEnd());
                    case 14:
                        return (paramSQLsaprices[14].Value.ToString().TrimEnd());
                    case 15:
                        return (paramSQLsaprices[15].Value.ToString().TrimEnd());
                    case 16:
                        return (paramSQLsaprices[16].Value.ToString().TrimEnd());
                    case 17:
                        return (paramSQLsaprices[17].Value.ToString().TrimEnd());
                    case 18:
                        return (paramSQLsaprices[18].Value.ToString().TrimEnd());
                    case 19:
                        // Indices 19 to 66 return boxed decimals.
                        return Convert.ToDecimal(paramSQLsaprices[19].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLsaprices[20].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLsaprices[21].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLsaprices[22].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLsaprices[23].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLsaprices[24].Value);
                    case 25:
                        return Convert.ToDecimal(paramSQLsaprices[25].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLsaprices[26].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLsaprices[27].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLsaprices[28].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLsaprices[29].Value);
                    case 30:
                        return Convert.ToDecimal(paramSQLsaprices[30].Value);
                    case 31:
                        return Convert.ToDecimal(paramSQLsaprices[31].Value);
                    case 32:
                        return Convert.ToDecimal(paramSQLsaprices[32].Value);
                    case 33:
                        return Convert.ToDecimal(paramSQLsaprices[33].Value);
                    case 34:
                        return Convert.ToDecimal(paramSQLsaprices[34].Value);
                    case 35:
                        return Convert.ToDecimal(paramSQLsaprices[35].Value);
                    case 36:
                        return Convert.ToDecimal(paramSQLsaprices[36].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLsaprices[37].Value);
                    case 38:
                        return Convert.ToDecimal(paramSQLsaprices[38].Value);
                    case 39:
                        return Convert.ToDecimal(paramSQLsaprices[39].Value);
                    case 40:
                        return Convert.ToDecimal(paramSQLsaprices[40].Value);
                    case 41:
                        return Convert.ToDecimal(paramSQLsaprices[41].Value);
                    case 42:
                        return Convert.ToDecimal(paramSQLsaprices[42].Value);
                    case 43:
                        return Convert.ToDecimal(paramSQLsaprices[43].Value);
                    case 44:
                        return Convert.ToDecimal(paramSQLsaprices[44].Value);
                    case 45:
                        return Convert.ToDecimal(paramSQLsaprices[45].Value);
                    case 46:
                        return Convert.ToDecimal(paramSQLsaprices[46].Value);
                    case 47:
                        return Convert.ToDecimal(paramSQLsaprices[47].Value);
                    case 48:
                        return Convert.ToDecimal(paramSQLsaprices[48].Value);
                    case 49:
                        return Convert.ToDecimal(paramSQLsaprices[49].Value);
                    case 50:
                        return Convert.ToDecimal(paramSQLsaprices[50].Value);
                    case 51:
                        return Convert.ToDecimal(paramSQLsaprices[51].Value);
                    case 52:
                        return Convert.ToDecimal(paramSQLsaprices[52].Value);
                    case 53:
                        return Convert.ToDecimal(paramSQLsaprices[53].Value);
                    case 54:
                        return Convert.ToDecimal(paramSQLsaprices[54].Value);
                    case 55:
                        return Convert.ToDecimal(paramSQLsaprices[55].Value);
                    case 56:
                        return Convert.ToDecimal(paramSQLsaprices[56].Value);
                    case 57:
                        return Convert.ToDecimal(paramSQLsaprices[57].Value);
                    case 58:
                        return Convert.ToDecimal(paramSQLsaprices[58].Value);
                    case 59:
                        return Convert.ToDecimal(paramSQLsaprices[59].Value);
                    case 60:
                        return Convert.ToDecimal(paramSQLsaprices[60].Value);
                    case 61:
                        return Convert.ToDecimal(paramSQLsaprices[61].Value);
                    case 62:
                        return Convert.ToDecimal(paramSQLsaprices[62].Value);
                    case 63:
                        return Convert.ToDecimal(paramSQLsaprices[63].Value);
                    case 64:
                        return Convert.ToDecimal(paramSQLsaprices[64].Value);
                    case 65:
                        return Convert.ToDecimal(paramSQLsaprices[65].Value);
                    case 66:
                        return Convert.ToDecimal(paramSQLsaprices[66].Value);
                    case 67:
                        // 67 is the string THUMBNAIL inside the numeric range, so it is trimmed
                        // and not converted.
                        return (paramSQLsaprices[67].Value.ToString().TrimEnd());
                    case 68:
                        // 68 returns a decimal, as EDIT_STATUS does.
                        return Convert.ToDecimal(paramSQLsaprices[68].Value);
                    // Indices outside 0 to 68, such as -1 or 69, return string.Empty and do not
                    // throw, so an out-of-range index reads the same as an empty string column.
                    default:
                        return string.Empty;
                }
            }
            // Stores value with no conversion, so this[19] = "12.5" keeps a string in a Decimal
            // parameter. The getter later turns it into 12.5m through Convert.ToDecimal, which
            // parses using the current culture.
            set {
				// An index outside 0 to 68 matches no case and is ignored, so every parameter
				// stays unchanged.
				switch (index) {
                    case 0:
						// Index 0 feeds RECNUM, which is read back through Convert.ToInt32.
						paramSQLsaprices[0].Value = value;
                        break;
                    case 1:
						paramSQLsaprices[1].Value = value;
                        break;
                    case 2:
						paramSQLsaprices[2].Value = value;
                        break;
                    case 3:
						paramSQLsaprices[3].Value = value;
                        break;
                    case 4:
						paramSQLsaprices[4].Value = value;
                        break;
                    case 5:
						paramSQLsaprices[5].Value = value;
                        break;
                    case 6:
						paramSQLsaprices[6].Value = value;
                        break;
                    case 7:
						paramSQLsaprices[7].Value = value;
                        break;
                    case 8:
						paramSQLsaprices[8].Value = value;
                        break;
                    case 9:
						paramSQLsaprices[9].Value = value;
                        break;
                    case 10:
						paramSQLsaprices[10].Value = value;
                        break;
                    case 11:
						paramSQLsaprices[11].Value = value;
                        break;
                    case 12:
						paramSQLsaprices[12].Value = value;
                        break;
                    case 13:
						paramSQLsaprices[13].Value = value;
                        break;
                    case 14:
						paramSQLsaprices[14].Value = value;
                        break;
                    case 15:
						paramSQLsaprices[15].Value = value;
                        break;
                    case 16:
						paramSQLsaprices[16].Value = value;
                        break;
                    case 17:
						paramSQLsaprices[17].Value = value;
                        break;
                    case 18:
						paramSQLsaprices[18].Value = value;
                        break;
                    case 19:
						// From index 19 onward the getters convert with Convert.ToDecimal, so
						// values stored here need to be convertible to decimal.
						paramSQLsaprices[19].Value = value;
                        break;
                    case 20:
						paramSQLsaprices[20].Value = value;
                        break;
                    case 21:
						paramSQLsaprices[21].Value = value;
                        break;
                    case 22:
						paramSQLsaprices[22].Value = value;
                        break;
                    case 23:
						paramSQLsaprices[23].Value = value;
                        break;
                    case 24:
						paramSQLsaprices[24].Value = value;
                        break;
                    case 25:
						paramSQLsaprices[25].Value = value;
                        break;
                    case 26:
						paramSQLsaprices[26].Value = value;
                        break;
                    case 27:
						paramSQLsaprices[27].Value = value;
                        break;
                    case 28:
						paramSQLsaprices[28].Value = value;
                        break;
                    case 29:
						paramSQLsaprices[29].Value = value;
                        break;
                    case 30:
						paramSQLsaprices[30].Value = value;
                        break;
                    case 31:
						paramSQLsaprices[31].Value = value;
                        break;
                    case 32:
						paramSQLsaprices[32].Value = value;
                        break;
                    case 33:
						paramSQLsaprices[33].Value = value;
                        break;
                    case 34:
						paramSQLsaprices[34].Value = value;
                        break;
                    case 35:
						paramSQLsaprices[35].Value = value;
                        break;
                    case 36:
						paramSQLsaprices[36].Value = value;
                        break;
                    case 37:
						paramSQLsaprices[37].Value = value;
                        break;
                    case 38:
						paramSQLsaprices[38].Value = value;
                        break;
                    case 39:
						paramSQLsaprices[39].Value = value;
                        break;
                    case 40:
						paramSQLsaprices[40].Value = value;
                        break;
                    case 41:
						paramSQLsaprices[41].Value = value;
                        break;
                    case 42:
						paramSQLsaprices[42].Value = value;
                        break;
                    case 43:
						paramSQLsaprices[43].Value = value;
                        break;
                    case 44:
						paramSQLsaprices[44].Value = value;
                        break;
                    case 45:
						paramSQLsaprices[45].Value = value;
                        break;
                    case 46:
						paramSQLsaprices[46].Value = value;
                        break;
                    case 47:
						paramSQLsaprices[47].Value = value;
                        break;
                    case 48:
						paramSQLsaprices[48].Value = value;
                        break;
                    case 49:
						paramSQLsaprices[49].Value = value;
                        break;
                    case 50:
						paramSQLsaprices[50].Value = value;
                        break;
                    case 51:
						paramSQLsaprices[51].Value = value;
                        break;
                    case 52:
						paramSQLsaprices[52].Value = value;
                        break;
                    case 53:
						paramSQLsaprices[53].Value = value;
                        break;
                    case 54:
						paramSQLsaprices[54].Value = value;
                        break;
                    case 55:
						paramSQLsaprices[55].Value = value;
                        break;
                    case 56:
						paramSQLsaprices[56].Value = value;
                        break;
                    case 57:
						paramSQLsaprices[57].Value = value;
                        break;
                    case 58:
						paramSQLsaprices[58].Value = value;
                        break;
                    case 59:
						paramSQLsaprices[59].Value = value;
                        break;
                    case 60:
						paramSQLsaprices[60].Value = value;
                        break;
                    case 61:
						paramSQLsaprices[61].Value = value;
                        break;
                    case 62:
						paramSQLsaprices[62].Value = value;
                        break;
                    case 63:
						paramSQLsaprices[63].Value = value;
                        break;
                    case 64:
						paramSQLsaprices[64].Value = value;
                        break;
                    case 65:
						paramSQLsaprices[65].Value = value;
                        break;
                    case 66:
						paramSQLsaprices[66].Value = value;
                        break;
                    case 67:
						// 67 takes the THUMBNAIL string.
						paramSQLsaprices[67].Value = value;
                        break;
                    case 68:
						// The last valid index; the array has no position 69.
						paramSQLsaprices[68].Value = value;
                        break;
                }
            }
        }
    }
}
