/*
 * Maps one row of the SQL table pcdissec onto an array of 45 SqlParameter objects whose Value
 * fields act as the current-record buffer. The typed properties and the integer indexer read and
 * write the same slots that Find, Save, Delete and Reread pass by reference to SqlInterface. A
 * caller constructs the object, calls Open to obtain the table number that later SqlInterface
 * calls receive, then either fills key fields and calls Find, or fills fields and calls Save. The
 * _found and _status flags record whether the last fetch or write succeeded, and _openStatus keeps
 * a coarse state that FileStat reports. Column metadata and DataTable conversion go to static
 * helpers on Utilities, driven by the same parameter array.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Derives from AbstractTable and overrides its record operations. The table-specific part is
    /// the parameter layout built in the constructor, which the properties and the indexer mirror
    /// slot by slot.
    /// </summary>
    public class Pcdissec : AbstractTable
    {
        /// <summary>
        /// Connection wrapper handed in by the constructor. Open, Find, Save, Delete, Reread,
        /// Unlock, ZeroFile and FileDef all call through it, and Contains and Ordinal read its
        /// NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last Find or Save, or of a Reread that actually queried; Found()
        /// returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread, but Open sets it false without touching
        /// _found. Reread only queries the database while this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable. It stays 0 until Open runs, and Close keeps it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// No code here assigns it, so FileStat reports it as 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Starts at 0 and returns to 0 after Close; it becomes 1 after Open or ZeroFile and 3
        /// after a Find that hits. A failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;

        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer whose slot order is fixed by the constructor and must match the indexer
        /// cases and the properties: slot 0 is RECNUM, slots 1 to 11 are strings, 12 to 43 are
        /// decimals and 44 is SPARE_STR.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLpcdissec = new System.Data.SqlClient.SqlParameter[45];
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat reports this name and CreateDataTable uses it. Open passes its own literal
        /// table name instead of reading this field.
        /// </summary>
        internal string _fileName = "pcdissec";
        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 45 plus 0, that is 45.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Constructor to create Pcdissec class object.
        /// This file will then need to be opened via the
        /// Open() method to make database calls against it.
        /// </summary>
        /// <param name="SQLInt">SqlInterface object.</param>
        public Pcdissec(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Each parameter name is the column name prefixed with @. The VarChar sizes bound the
            // string columns, for example 5 characters for BRANCH and 105 for SPARE_STR.
            paramSQLpcdissec[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLpcdissec[1] = new SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLpcdissec[2] = new SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLpcdissec[3] = new SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
            paramSQLpcdissec[4] = new SqlParameter("@CREDIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLpcdissec[5] = new SqlParameter("@CREDIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
            paramSQLpcdissec[6] = new SqlParameter("@CREDIT_DESC", System.Data.SqlDbType.VarChar, 30);
            paramSQLpcdissec[7] = new SqlParameter("@DEBIT_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLpcdissec[8] = new SqlParameter("@DEBIT_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
            paramSQLpcdissec[9] = new SqlParameter("@DEBIT_DESC", System.Data.SqlDbType.VarChar, 30);
            paramSQLpcdissec[10] = new SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLpcdissec[11] = new SqlParameter("@DEL_DISSN", System.Data.SqlDbType.VarChar, 10);
            // The decimal parameters are declared without explicit precision or scale.
            paramSQLpcdissec[12] = new SqlParameter("@MTD_SALES", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[13] = new SqlParameter("@YTD_SALES", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[14] = new SqlParameter("@MONTH01", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[15] = new SqlParameter("@MONTH02", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[16] = new SqlParameter("@MONTH03", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[17] = new SqlParameter("@MONTH04", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[18] = new SqlParameter("@MONTH05", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[19] = new SqlParameter("@MONTH06", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[20] = new SqlParameter("@MONTH07", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[21] = new SqlParameter("@MONTH08", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[22] = new SqlParameter("@MONTH09", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[23] = new SqlParameter("@MONTH10", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[24] = new SqlParameter("@MONTH11", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[25] = new SqlParameter("@MONTH12", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[26] = new SqlParameter("@MONTH13", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[27] = new SqlParameter("@MONTH14", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[28] = new SqlParameter("@MONTH15", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[29] = new SqlParameter("@MONTH16", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[30] = new SqlParameter("@MONTH17", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[31] = new SqlParameter("@MONTH18", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[32] = new SqlParameter("@MONTH19", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[33] = new SqlParameter("@MONTH20", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[34] = new SqlParameter("@MONTH21", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[35] = new SqlParameter("@MONTH22", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[36] = new SqlParameter("@MONTH23", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[37] = new SqlParameter("@MONTH24", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[38] = new SqlParameter("@MONTH25", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[39] = new SqlParameter("@MONTH26", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[40] = new SqlParameter("@UPDATE_AMOUNT", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[41] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[42] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[43] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLpcdissec[44] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 105);
            // Clear must run here. A new SqlParameter has a null Value, and the string getters
            // call Value.ToString(), which would throw on null.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to blank strings and numeric 0 and drops both flags. It makes no
        /// database call and leaves _openStatus and _tableNumber alone. Decimal slots receive a
        /// boxed int 0, which the getters still read back as 0m through Convert.ToDecimal.
        /// </summary>
        public override void Clear()
        {
            paramSQLpcdissec[0].Value = 0;
            paramSQLpcdissec[1].Value = string.Empty;
            paramSQLpcdissec[2].Value = string.Empty;
            paramSQLpcdissec[3].Value = string.Empty;
            paramSQLpcdissec[4].Value = string.Empty;
            paramSQLpcdissec[5].Value = string.Empty;
            paramSQLpcdissec[6].Value = string.Empty;
            paramSQLpcdissec[7].Value = string.Empty;
            paramSQLpcdissec[8].Value = string.Empty;
            paramSQLpcdissec[9].Value = string.Empty;
            paramSQLpcdissec[10].Value = string.Empty;
            paramSQLpcdissec[11].Value = string.Empty;
            paramSQLpcdissec[12].Value = 0;
            paramSQLpcdissec[13].Value = 0;
            paramSQLpcdissec[14].Value = 0;
            paramSQLpcdissec[15].Value = 0;
            paramSQLpcdissec[16].Value = 0;
            paramSQLpcdissec[17].Value = 0;
            paramSQLpcdissec[18].Value = 0;
            paramSQLpcdissec[19].Value = 0;
            paramSQLpcdissec[20].Value = 0;
            paramSQLpcdissec[21].Value = 0;
            paramSQLpcdissec[22].Value = 0;
            paramSQLpcdissec[23].Value = 0;
            paramSQLpcdissec[24].Value = 0;
            paramSQLpcdissec[25].Value = 0;
            paramSQLpcdissec[26].Value = 0;
            paramSQLpcdissec[27].Value = 0;
            paramSQLpcdissec[28].Value = 0;
            paramSQLpcdissec[29].Value = 0;
            paramSQLpcdissec[30].Value = 0;
            paramSQLpcdissec[31].Value = 0;
            paramSQLpcdissec[32].Value = 0;
            paramSQLpcdissec[33].Value = 0;
            paramSQLpcdissec[34].Value = 0;
            paramSQLpcdissec[35].Value = 0;
            paramSQLpcdissec[36].Value = 0;
            paramSQLpcdissec[37].Value = 0;
            paramSQLpcdissec[38].Value = 0;
            paramSQLpcdissec[39].Value = 0;
            paramSQLpcdissec[40].Value = 0;
            paramSQLpcdissec[41].Value = 0;
            paramSQLpcdissec[42].Value = 0;
            paramSQLpcdissec[43].Value = 0;
            paramSQLpcdissec[44].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local state. No SqlInterface call is made, the buffer keeps its values and
        /// _tableNumber is kept, so calls made after Close still use the old table number.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer to SqlDeleteRecord. Only the flags are reset and the buffer
        /// keeps the deleted row's values, so Reread does nothing until a later Find or Save
        /// succeeds.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLpcdissec, this._tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload declares locals for the outputs it lacks and forwards them
        /// to the seven-argument version. Callers see only the values they asked for.
        /// </summary>
        public override void FileDef(ref System.Int32 CurrentNumberOfRows)
        {
            System.Int32 MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref System.Int32 CurrentNumberOfRows, ref System.Int32 MaximumNumberOfRows)
        {
            System.Int32 NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref System.Int32 CurrentNumberOfRows, ref System.Int32 MaximumNumberOfRows, ref System.Int32 NumberOfColumns)
        {
            System.Int32 RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref System.Int32 CurrentNumberOfRows, ref System.Int32 MaximumNumberOfRows, ref System.Int32 NumberOfColumns, ref System.Int32 RowLength)
        {
            System.Int32 Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref System.Int32 CurrentNumberOfRows, ref System.Int32 MaximumNumberOfRows, ref System.Int32 NumberOfColumns, ref System.Int32 RowLength, ref System.Int32 Flags)
        {
            System.Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref System.Int32 CurrentNumberOfRows, ref System.Int32 MaximumNumberOfRows, ref System.Int32 NumberOfColumns, ref System.Int32 RowLength, ref System.Int32 Flags, ref System.Int32 FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref System.Int32 CurrentNumberOfRows, ref System.Int32 MaximumNumberOfRows, ref System.Int32 NumberOfColumns, ref System.Int32 RowLength, ref System.Int32 Flags, ref System.Int32 FileVersion, ref string CompressionTable)
        {
            // Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty for this table.
            // Only the four size figures come from SqlGetTableStats, using the number obtained in
            // Open.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards a local in place of the file mode, so only the name and the open status reach
        /// the caller.
        /// </summary>
        public override void FileStat(ref System.String Filename, ref System.Int32 OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref System.String Filename, ref System.Int32 OpenStatus, ref System.Int32 FileMode)
        {
            // Returns stored state only and queries nothing. A caller gets the name pcdissec and
            // one of the _openStatus values 0, 1 or 3 described on that field.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// SqlGetRecord is passed the buffer by reference, with relativeOperator and index
        /// unchanged. Its boolean result sets both flags and the FOUND output. On a miss, all three
        /// become false while _openStatus keeps its previous value.
        /// </summary>
        public override void Find(ref System.Boolean FOUND, System.Int32 relativeOperator, System.Int32 index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLpcdissec, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Only a successful Find sets 3. Open and ZeroFile set 1, and Close sets 0.
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public override void Open()
        {
            // Must run before any record call, because Find, Save, Delete, Reread, ZeroFile and
            // FileDef pass the returned number. It uses a literal rather than _fileName, so
            // changing one does not change the other.
            _tableNumber = SqlInterface.SqlOpenTable("pcdissec");
            _fileIsOpen = true;
            // Resetting _status means Reread makes no query until a Find or Save succeeds on this
            // open.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Has no body, so calling it has no effect on the buffer, the flags or the database.
        /// </summary>
        public override void Relate()
        {
        }

        public override void Reread()
        {
            // A refresh is attempted only when the last Find or Save succeeded. Otherwise no query
            // runs, and _status simply takes the current value of _found.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLpcdissec, _tableNumber);
            }
            _status = _found;
        }

        public override void Save()
        {
            // SqlPutRecord receives the buffer by reference, and its boolean result sets both
            // flags. A failed save therefore makes Found() false and stops Reread from querying.
            _found = SqlInterface.SqlPutRecord(ref paramSQLpcdissec, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // No table number or buffer is passed, so this object gives no argument that ties the
            // unlock to this table.
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile() //Truncate File
        {
            // After the truncate call, both flags are forced false and _openStatus goes back to 1,
            // as after Open. Clear then blanks the buffer, so no row values from before the
            // truncate remain in memory.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Uses the values currently in the buffer, so call it after a successful Find or after
            // filling the fields.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpcdissec);
        }

        public bool Contains(string ColumnName)
        {
            // Looks the name up in SqlInterface.NexusFieldNames for this table number, bounded to
            // 45 columns. Before Open, the table number passed is 0.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcdissec.Length + overlapFieldNumbers.Length);
        }

        public System.Data.DataTable CreateDataTable()
        {
            // Built from _fileName and the same parameter array that holds the buffer.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLpcdissec);
        }

        /// <summary>
        /// Reports the last Find or Save result, or that of a Reread that queried. It is false
        /// after Clear, Close, Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Return the maximum length (in bytes) of the column or row.
        /// </summary>
        /// <param name="ColumnName">Name of column to return max length for.</param>
        /// <returns>Length in bytes of column or row.</returns>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLpcdissec);
        }

        public int Ordinal(string ColumnName)
        {
            // Passes the same lookup arguments as Contains, so the two agree on which column names
            // exist for this table.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcdissec.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            // Precision and Scale are read from the parameter array, whose decimal entries the
            // constructor creates without setting either.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLpcdissec);
        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLpcdissec);
        }

        public int TableNumber()
        {
            // Returns 0 before Open has been called.
            return (int)_tableNumber;
        }

        /// <summary>
        /// Converts with Convert.ToInt32, so the boxed 0 that Clear stores reads back as 0.
        /// </summary>
        public int RECNUM { get { return Convert.ToInt32(this.paramSQLpcdissec[0].Value); } set { this.paramSQLpcdissec[0].Value = value; } }
        /// <summary>
        /// String getters trim trailing spaces, so a slot holding "AB   " reads back as "AB".
        /// Setters store the value untouched, with no trimming or length check here. Assigning null
        /// makes the next get throw, since ToString is called on the stored object.
        /// </summary>
        public string BRANCH { get { return this.paramSQLpcdissec[1].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[1].Value = value; } }
        public string CODE { get { return this.paramSQLpcdissec[2].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[2].Value = value; } }
        public string DESCRIPTION { get { return this.paramSQLpcdissec[3].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[3].Value = value; } }
        public string CREDIT_BRANCH { get { return this.paramSQLpcdissec[4].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[4].Value = value; } }
        public string CREDIT_ACCOUNT { get { return this.paramSQLpcdissec[5].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[5].Value = value; } }
        public string CREDIT_DESC { get { return this.paramSQLpcdissec[6].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[6].Value = value; } }
        public string DEBIT_BRANCH { get { return this.paramSQLpcdissec[7].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[7].Value = value; } }
        public string DEBIT_ACCOUNT { get { return this.paramSQLpcdissec[8].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[8].Value = value; } }
        public string DEBIT_DESC { get { return this.paramSQLpcdissec[9].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[9].Value = value; } }
        public string TYPE { get { return this.paramSQLpcdissec[10].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[10].Value = value; } }
        public string DEL_DISSN { get { return this.paramSQLpcdissec[11].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[11].Value = value; } }
        /// <summary>
        /// Decimal getters convert whatever object sits in the slot with Convert.ToDecimal. A value
        /// stored as another numeric type, such as the int 0 from Clear, still reads back as a
        /// decimal.
        /// </summary>
        public decimal MTD_SALES { get { return Convert.ToDecimal(this.paramSQLpcdissec[12].Value); } set { this.paramSQLpcdissec[12].Value = value; } }
        public decimal YTD_SALES { get { return Convert.ToDecimal(this.paramSQLpcdissec[13].Value); } set { this.paramSQLpcdissec[13].Value = value; } }
        public decimal MONTH01 { get { return Convert.ToDecimal(this.paramSQLpcdissec[14].Value); } set { this.paramSQLpcdissec[14].Value = value; } }
        public decimal MONTH02 { get { return Convert.ToDecimal(this.paramSQLpcdissec[15].Value); } set { this.paramSQLpcdissec[15].Value = value; } }
        public decimal MONTH03 { get { return Convert.ToDecimal(this.paramSQLpcdissec[16].Value); } set { this.paramSQLpcdissec[16].Value = value; } }
        public decimal MONTH04 { get { return Convert.ToDecimal(this.paramSQLpcdissec[17].Value); } set { this.paramSQLpcdissec[17].Value = value; } }
        public decimal MONTH05 { get { return Convert.ToDecimal(this.paramSQLpcdissec[18].Value); } set { this.paramSQLpcdissec[18].Value = value; } }
        public decimal MONTH06 { get { return Convert.ToDecimal(this.paramSQLpcdissec[19].Value); } set { this.paramSQLpcdissec[19].Value = value; } }
        public decimal MONTH07 { get { return Convert.ToDecimal(this.paramSQLpcdissec[20].Value); } set { this.paramSQLpcdissec[20].Value = value; } }
        public decimal MONTH08 { get { return Convert.ToDecimal(this.paramSQLpcdissec[21].Value); } set { this.paramSQLpcdissec[21].Value = value; } }
        public decimal MONTH09 { get { return Convert.ToDecimal(this.paramSQLpcdissec[22].Value); } set { this.paramSQLpcdissec[22].Value = value; } }
        public decimal MONTH10 { get { return Convert.ToDecimal(this.paramSQLpcdissec[23].Value); } set { this.paramSQLpcdissec[23].Value = value; } }
        public decimal MONTH11 { get { return Convert.ToDecimal(this.paramSQLpcdissec[24].Value); } set { this.paramSQLpcdissec[24].Value = value; } }
        public decimal MONTH12 { get { return Convert.ToDecimal(this.paramSQLpcdissec[25].Value); } set { this.paramSQLpcdissec[25].Value = value; } }
        public decimal MONTH13 { get { return Convert.ToDecimal(this.paramSQLpcdissec[26].Value); } set { this.paramSQLpcdissec[26].Value = value; } }
        public decimal MONTH14 { get { return Convert.ToDecimal(this.paramSQLpcdissec[27].Value); } set { this.paramSQLpcdissec[27].Value = value; } }
        public decimal MONTH15 { get { return Convert.ToDecimal(this.paramSQLpcdissec[28].Value); } set { this.paramSQLpcdissec[28].Value = value; } }
        public decimal MONTH16 { get { return Convert.ToDecimal(this.paramSQLpcdissec[29].Value); } set { this.paramSQLpcdissec[29].Value = value; } }
        public decimal MONTH17 { get { return Convert.ToDecimal(this.paramSQLpcdissec[30].Value); } set { this.paramSQLpcdissec[30].Value = value; } }
        public decimal MONTH18 { get { return Convert.ToDecimal(this.paramSQLpcdissec[31].Value); } set { this.paramSQLpcdissec[31].Value = value; } }
        public decimal MONTH19 { get { return Convert.ToDecimal(this.paramSQLpcdissec[32].Value); } set { this.paramSQLpcdissec[32].Value = value; } }
        public decimal MONTH20 { get { return Convert.ToDecimal(this.paramSQLpcdissec[33].Value); } set { this.paramSQLpcdissec[33].Value = value; } }
        public decimal MONTH21 { get { return Convert.ToDecimal(this.paramSQLpcdissec[34].Value); } set { this.paramSQLpcdissec[34].Value = value; } }
        public decimal MONTH22 { get { return Convert.ToDecimal(this.paramSQLpcdissec[35].Value); } set { this.paramSQLpcdissec[35].Value = value; } }
        public decimal MONTH23 { get { return Convert.ToDecimal(this.paramSQLpcdissec[36].Value); } set { this.paramSQLpcdissec[36].Value = value; } }
        public decimal MONTH24 { get { return Convert.ToDecimal(this.paramSQLpcdissec[37].Value); } set { this.paramSQLpcdissec[37].Value = value; } }
        public decimal MONTH25 { get { return Convert.ToDecimal(this.paramSQLpcdissec[38].Value); } set { this.paramSQLpcdissec[38].Value = value; } }
        public decimal MONTH26 { get { return Convert.ToDecimal(this.paramSQLpcdissec[39].Value); } set { this.paramSQLpcdissec[39].Value = value; } }
        public decimal UPDATE_AMOUNT { get { return Convert.ToDecimal(this.paramSQLpcdissec[40].Value); } set { this.paramSQLpcdissec[40].Value = value; } }
        public decimal EDIT_STATUS { get { return Convert.ToDecimal(this.paramSQLpcdissec[41].Value); } set { this.paramSQLpcdissec[41].Value = value; } }
        public decimal SPARE_NUM_1 { get { return Convert.ToDecimal(this.paramSQLpcdissec[42].Value); } set { this.paramSQLpcdissec[42].Value = value; } }
        public decimal SPARE_NUM_2 { get { return Convert.ToDecimal(this.paramSQLpcdissec[43].Value); } set { this.paramSQLpcdissec[43].Value = value; } }
        public string SPARE_STR { get { return this.paramSQLpcdissec[44].Value.ToString().TrimEnd(); } set { this.paramSQLpcdissec[44].Value = value; } }

        /// <summary>
        /// Index numbers match the constructor slots, so callers can loop from 0 to 44 instead of
        /// naming each property.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case applies the same conversion as the matching property, so this[5]
                // equals CREDIT_ACCOUNT and this[0] equals RECNUM. An index outside 0 to 44
                // returns an empty string rather than throwing.
                switch (index)
                {
                    case 0: return Convert.ToInt32(this.paramSQLpcdissec[0].Value);
                    case 1: return this.paramSQLpcdissec[1].Value.ToString().TrimEnd();
                    case 2: return this.paramSQLpcdissec[2].Value.ToString().TrimEnd();
                    case 3: return this.paramSQLpcdissec[3].Value.ToString().TrimEnd();
                    case 4: return this.paramSQLpcdissec[4].Value.ToString().TrimEnd();
                    case 5: return this.paramSQLpcdissec[5].Value.ToString().TrimEnd();
                    case 6: return this.paramSQLpcdissec[6].Value.ToString().TrimEnd();
                    case 7: return this.paramSQLpcdissec[7].Value.ToString().TrimEnd();
                    case 8: return this.paramSQLpcdissec[8].Value.ToString().TrimEnd();
                    case 9: return this.paramSQLpcdissec[9].Value.ToString().TrimEnd();
                    case 10: return this.paramSQLpcdissec[10].Value.ToString().TrimEnd();
                    case 11: return this.paramSQLpcdissec[11].Value.ToString().TrimEnd();
                    case 12: return Convert.ToDecimal(this.paramSQLpcdissec[12].Value);
                    case 13: return Convert.ToDecimal(this.paramSQLpcdissec[13].Value);
                    case 14: return Convert.ToDecimal(this.paramSQLpcdissec[14].Value);
                    case 15: return Convert.ToDecimal(this.paramSQLpcdissec[15].Value);
                    case 16: return Convert.ToDecimal(this.paramSQLpcdissec[16].Value);
                    case 17: return Convert.ToDecimal(this.paramSQLpcdissec[17].Value);
                    case 18: return Convert.ToDecimal(this.paramSQLpcdissec[18].Value);
                    case 19: return Convert.ToDecimal(this.paramSQLpcdissec[19].Value);
                    case 20: return Convert.ToDecimal(this.paramSQLpcdissec[20].Value);
                    case 21: return Convert.ToDecimal(this.paramSQLpcdissec[21].Value);
                    case 22: return Convert.ToDecimal(this.paramSQLpcdissec[22].Value);
                    case 23: return Convert.ToDecimal(this.paramSQLpcdissec[23].Value);
                    case 24: return Convert.ToDecimal(this.paramSQLpcdissec[24].Value);
                    case 25: return Convert.ToDecimal(this.paramSQLpcdissec[25].Value);
                    case 26: return Convert.ToDecimal(this.paramSQLpcdissec[26].Value);
                    case 27: return Convert.ToDecimal(this.paramSQLpcdissec[27].Value);
                    case 28: return Convert.ToDecimal(this.paramSQLpcdissec[28].Value);
                    case 29: return Convert.ToDecimal(this.paramSQLpcdissec[29].Value);
                    case 30: return Convert.ToDecimal(this.paramSQLpcdissec[30].Value);
                    case 31: return Convert.ToDecimal(this.paramSQLpcdissec[31].Value);
                    case 32: return Convert.ToDecimal(this.paramSQLpcdissec[32].Value);
                    case 33: return Convert.ToDecimal(this.paramSQLpcdissec[33].Value);
                    case 34: return Convert.ToDecimal(this.paramSQLpcdissec[34].Value);
                    case 35: return Convert.ToDecimal(this.paramSQLpcdissec[35].Value);
                    case 36: return Convert.ToDecimal(this.paramSQLpcdissec[36].Value);
                    case 37: return Convert.ToDecimal(this.paramSQLpcdissec[37].Value);
                    case 38: return Convert.ToDecimal(this.paramSQLpcdissec[38].Value);
                    case 39: return Convert.ToDecimal(this.paramSQLpcdissec[39].Value);
                    case 40: return Convert.ToDecimal(this.paramSQLpcdissec[40].Value);
                    case 41: return Convert.ToDecimal(this.paramSQLpcdissec[41].Value);
                    case 42: return Convert.ToDecimal(this.paramSQLpcdissec[42].Value);
                    case 43: return Convert.ToDecimal(this.paramSQLpcdissec[43].Value);
                    case 44: return this.paramSQLpcdissec[44].Value.ToString().TrimEnd();
                    default: return string.Empty;
                }
            }

            set
            {
                // Stores value as given, with no conversion. For example, this[14] = "12.5" stores
                // a string, and MONTH01 later returns 12.5m through Convert.ToDecimal under the
                // current culture's number format. An index outside 0 to 44 is silently ignored.
                switch (index)
                {
                    case 0: this.paramSQLpcdissec[0].Value = value; break;
                    case 1: this.paramSQLpcdissec[1].Value = value; break;
                    case 2: this.paramSQLpcdissec[2].Value = value; break;
                    case 3: this.paramSQLpcdissec[3].Value = value; break;
                    case 4: this.paramSQLpcdissec[4].Value = value; break;
                    case 5: this.paramSQLpcdissec[5].Value = value; break;
                    case 6: this.paramSQLpcdissec[6].Value = value; break;
                    case 7: this.paramSQLpcdissec[7].Value = value; break;
                    case 8: this.paramSQLpcdissec[8].Value = value; break;
                    case 9: this.paramSQLpcdissec[9].Value = value; break;
                    case 10: this.paramSQLpcdissec[10].Value = value; break;
                    case 11: this.paramSQLpcdissec[11].Value = value; break;
                    case 12: this.paramSQLpcdissec[12].Value = value; break;
                    case 13: this.paramSQLpcdissec[13].Value = value; break;
                    case 14: this.paramSQLpcdissec[14].Value = value; break;
                    case 15: this.paramSQLpcdissec[15].Value = value; break;
                    case 16: this.paramSQLpcdissec[16].Value = value; break;
                    case 17: this.paramSQLpcdissec[17].Value = value; break;
                    case 18: this.paramSQLpcdissec[18].Value = value; break;
                    case 19: this.paramSQLpcdissec[19].Value = value; break;
                    case 20: this.paramSQLpcdissec[20].Value = value; break;
                    case 21: this.paramSQLpcdissec[21].Value = value; break;
                    case 22: this.paramSQLpcdissec[22].Value = value; break;
                    case 23: this.paramSQLpcdissec[23].Value = value; break;
                    case 24: this.paramSQLpcdissec[24].Value = value; break;
                    case 25: this.paramSQLpcdissec[25].Value = value; break;
                    case 26: this.paramSQLpcdissec[26].Value = value; break;
                    case 27: this.paramSQLpcdissec[27].Value = value; break;
                    case 28: this.paramSQLpcdissec[28].Value = value; break;
                    case 29: this.paramSQLpcdissec[29].Value = value; break;
                    case 30: this.paramSQLpcdissec[30].Value = value; break;
                    case 31: this.paramSQLpcdissec[31].Value = value; break;
                    case 32: this.paramSQLpcdissec[32].Value = value; break;
                    case 33: this.paramSQLpcdissec[33].Value = value; break;
                    case 34: this.paramSQLpcdissec[34].Value = value; break;
                    case 35: this.paramSQLpcdissec[35].Value = value; break;
                    case 36: this.paramSQLpcdissec[36].Value = value; break;
                    case 37: this.paramSQLpcdissec[37].Value = value; break;
                    case 38: this.paramSQLpcdissec[38].Value = value; break;
                    case 39: this.paramSQLpcdissec[39].Value = value; break;
                    case 40: this.paramSQLpcdissec[40].Value = value; break;
                    case 41: this.paramSQLpcdissec[41].Value = value; break;
                    case 42: this.paramSQLpcdissec[42].Value = value; break;
                    case 43: this.paramSQLpcdissec[43].Value = value; break;
                    case 44: this.paramSQLpcdissec[44].Value = value; break;
                }
            }
        }
    }
}
