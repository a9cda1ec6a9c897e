/*
 * Presents one database table as an in-memory record buffer. Forty SqlParameter objects hold the
 * current row's column values, and typed properties plus an integer indexer read and write them.
 * Open gets a table number from the shared SqlInterface. Find, Save, Delete, Reread, ZeroFile and
 * FileDef pass that number along with the parameter array, so Open must run before any of them.
 * The flags _found, _status and _openStatus record the outcome of the last operation, and Reread
 * is gated on them. Clear resets the buffer to defaults. WH_AND_ITEM is not stored: it is built
 * from WAREHOUSE and ASSEMBLY_CODE, so from field 5 onward each indexer number is one past its
 * array slot.
 */
using System;

namespace Brarara
{
    /// <summary>
    /// Summary description of the pcpichea table.
    /// </summary>
    public class Pcpichea : AbstractTable
    {

        #region Variables

        /// <summary>
        /// The shared interface handed in by the constructor. Every database read, write, delete,
        /// truncate and statistics call below goes through it, keyed by _tableNumber.
        /// </summary>
        internal Brarara.SqlInterface SqlInterface;
        // Internal variables
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Save or Reread. Found() returns it, and Clear, Close, Delete
        /// and ZeroFile set it back to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gate for Reread, which only goes to the database while this is true. Find and Save copy
        /// their result into it; Open, Clear, Close, Delete and ZeroFile set it false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Holds 0 until Open stores the number returned by SqlOpenTable. Every SqlInterface call
        /// except SqlUnlock passes it, as do Contains and Ordinal to pick this table's field-name
        /// entry.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Nothing in this class assigns it, so FileStat reports the int default of 0 unless it is
        /// set from elsewhere in the assembly.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Moves between 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that found a
        /// row. FileStat reports it unchanged.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The record buffer: slot i holds the i-th column. The constructor fills all 40 slots,
        /// Clear resets their values, and SqlInterface reads rows into and writes rows from this
        /// same array.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLpcpichea = new System.Data.SqlClient.SqlParameter[40];
        /// <summary>
        /// Default written into all seven date slots by Clear. It is assigned directly, not through
        /// the property setters, so the 1753 clamp below plays no part in it.
        /// </summary>
        internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Earliest value the SQL Server datetime type accepts. The date setters replace any value
        /// not strictly later than this with it; for example, DateTime.MinValue is stored as
        /// 1753-01-01.
        /// </summary>
        internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and passed to CreateDataTable. Open passes its own "pcpichea"
        /// literal rather than this field, so changing one does not change the other.
        /// </summary>
        internal string _fileName = "pcpichea";


        /// <summary>
        /// Field number 5 is WH_AND_ITEM, which has no slot in the parameter array. Contains and
        /// Ordinal add this array's length to the 40 parameters, giving 41 fields numbered 0 to 40
        /// as in the indexer.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 5 };

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Pcpichea class.
        /// </summary>
        public Pcpichea(ref SqlInterface SQLInt)
        {
            // Only the reference is kept. The same SqlInterface instance can serve many table
            // objects, each with its own _tableNumber.
            SqlInterface = SQLInt;
            // Each parameter's name, type and size define one column. MaxLength, Precision, Scale
            // and CreateDataTable receive only this array, so what they report about a field comes
            // from these definitions.
            paramSQLpcpichea[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLpcpichea[1] = new System.Data.SqlClient.SqlParameter("@FACTORY_NO", System.Data.SqlDbType.VarChar, 8);
            paramSQLpcpichea[2] = new System.Data.SqlClient.SqlParameter("@PICK_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLpcpichea[3] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLpcpichea[4] = new System.Data.SqlClient.SqlParameter("@ASSEMBLY_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLpcpichea[5] = new System.Data.SqlClient.SqlParameter("@PROD_GROUP", System.Data.SqlDbType.VarChar, 5);
            paramSQLpcpichea[6] = new System.Data.SqlClient.SqlParameter("@ORDER_NO", System.Data.SqlDbType.VarChar, 10);
            // Decimal parameters are created here without precision or scale. The numeric(p,s)
            // notes on the properties below are not applied to the parameters anywhere in this
            // class.
            paramSQLpcpichea[7] = new System.Data.SqlClient.SqlParameter("@ORDER_LINE", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[8] = new System.Data.SqlClient.SqlParameter("@DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLpcpichea[9] = new System.Data.SqlClient.SqlParameter("@ALLOCATED_TO", System.Data.SqlDbType.VarChar, 20);
            paramSQLpcpichea[10] = new System.Data.SqlClient.SqlParameter("@TIMES_PRINTED", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[11] = new System.Data.SqlClient.SqlParameter("@DATE_RAISED", System.Data.SqlDbType.DateTime);
            paramSQLpcpichea[12] = new System.Data.SqlClient.SqlParameter("@DATE_PLN_START", System.Data.SqlDbType.DateTime);
            paramSQLpcpichea[13] = new System.Data.SqlClient.SqlParameter("@DATE_PLN_FINISH", System.Data.SqlDbType.DateTime);
            paramSQLpcpichea[14] = new System.Data.SqlClient.SqlParameter("@DATE_CAL_START", System.Data.SqlDbType.DateTime);
            paramSQLpcpichea[15] = new System.Data.SqlClient.SqlParameter("@DATE_CAL_FINISH", System.Data.SqlDbType.DateTime);
            paramSQLpcpichea[16] = new System.Data.SqlClient.SqlParameter("@DATE_ACT_START", System.Data.SqlDbType.DateTime);
            paramSQLpcpichea[17] = new System.Data.SqlClient.SqlParameter("@DATE_ACT_FINISH", System.Data.SqlDbType.DateTime);
            paramSQLpcpichea[18] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLpcpichea[19] = new System.Data.SqlClient.SqlParameter("@DISSN_SET", System.Data.SqlDbType.VarChar, 10);
            paramSQLpcpichea[20] = new System.Data.SqlClient.SqlParameter("@QTY_TO_BUILD", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[21] = new System.Data.SqlClient.SqlParameter("@QTY_ALLOC", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[22] = new System.Data.SqlClient.SqlParameter("@QTY_IN_PROD", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[23] = new System.Data.SqlClient.SqlParameter("@QTY_COMPLETE", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[24] = new System.Data.SqlClient.SqlParameter("@COST_IN_PROD", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[25] = new System.Data.SqlClient.SqlParameter("@COST_COMPLETE", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[26] = new System.Data.SqlClient.SqlParameter("@S_COST_IN_PROD", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[27] = new System.Data.SqlClient.SqlParameter("@S_COST_COMPLETE", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[28] = new System.Data.SqlClient.SqlParameter("@EST_MAT_AVG", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[29] = new System.Data.SqlClient.SqlParameter("@EST_MAT_STD", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[30] = new System.Data.SqlClient.SqlParameter("@EST_PR", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[31] = new System.Data.SqlClient.SqlParameter("@EST_TS", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[32] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.VarChar, 1);
            paramSQLpcpichea[33] = new System.Data.SqlClient.SqlParameter("@ACTIVE_FLAG", System.Data.SqlDbType.VarChar, 1);
            paramSQLpcpichea[34] = new System.Data.SqlClient.SqlParameter("@PERIOD_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[35] = new System.Data.SqlClient.SqlParameter("@YEAR_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[36] = new System.Data.SqlClient.SqlParameter("@OPERATOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLpcpichea[37] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[38] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLpcpichea[39] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // Clear runs last so that every slot has a non-null Value before any getter runs. The
            // string getters call Value.ToString(), which would throw on a null Value.
            Clear();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Clears the file.
        /// </summary>
        public override void Clear()
        {
            // Clear host variables 
            paramSQLpcpichea[0].Value = 0;
            // String columns start empty rather than null; the getters return "" for them until a
            // row is read.
            paramSQLpcpichea[1].Value = string.Empty;
            paramSQLpcpichea[2].Value = string.Empty;
            paramSQLpcpichea[3].Value = string.Empty;
            paramSQLpcpichea[4].Value = string.Empty;
            paramSQLpcpichea[5].Value = string.Empty;
            paramSQLpcpichea[6].Value = string.Empty;
            // Numeric slots get a boxed int 0 even where the parameter type is Decimal. The
            // decimal getters go through Convert.ToDecimal, so they still return 0m.
            paramSQLpcpichea[7].Value = 0;
            paramSQLpcpichea[8].Value = string.Empty;
            paramSQLpcpichea[9].Value = string.Empty;
            paramSQLpcpichea[10].Value = 0;
            // All seven date slots start at 1900-01-01 00:00:00, not at the 1753 clamp value, so a
            // cleared record reads back 1900-01-01 from each date getter.
            paramSQLpcpichea[11].Value = _baseDate;
            paramSQLpcpichea[12].Value = _baseDate;
            paramSQLpcpichea[13].Value = _baseDate;
            paramSQLpcpichea[14].Value = _baseDate;
            paramSQLpcpichea[15].Value = _baseDate;
            paramSQLpcpichea[16].Value = _baseDate;
            paramSQLpcpichea[17].Value = _baseDate;
            paramSQLpcpichea[18].Value = string.Empty;
            paramSQLpcpichea[19].Value = string.Empty;
            paramSQLpcpichea[20].Value = 0;
            paramSQLpcpichea[21].Value = 0;
            paramSQLpcpichea[22].Value = 0;
            paramSQLpcpichea[23].Value = 0;
            paramSQLpcpichea[24].Value = 0;
            paramSQLpcpichea[25].Value = 0;
            paramSQLpcpichea[26].Value = 0;
            paramSQLpcpichea[27].Value = 0;
            paramSQLpcpichea[28].Value = 0;
            paramSQLpcpichea[29].Value = 0;
            paramSQLpcpichea[30].Value = 0;
            paramSQLpcpichea[31].Value = 0;
            paramSQLpcpichea[32].Value = string.Empty;
            paramSQLpcpichea[33].Value = string.Empty;
            paramSQLpcpichea[34].Value = 0;
            paramSQLpcpichea[35].Value = 0;
            paramSQLpcpichea[36].Value = string.Empty;
            paramSQLpcpichea[37].Value = 0;
            paramSQLpcpichea[38].Value = 0;
            paramSQLpcpichea[39].Value = string.Empty;

            // Resetting both flags means Found() reports false and Reread does nothing until a new
            // Find or Save succeeds. _tableNumber and _openStatus are left alone, so the table
            // stays open.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Close a Table.
        /// </summary>
        public override void Close()
        {
            // Only local state is reset. No SqlInterface call is made, _tableNumber keeps its
            // value, and the buffer's field values are left as they were.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Delete the current record.
        /// </summary>
        public override void Delete()
        {
            // The whole current buffer goes to SqlDeleteRecord; which row is removed is decided
            // inside SqlInterface from those values. The buffer is not cleared afterward, so the
            // deleted row's values stay readable.
            SqlInterface.SqlDeleteRecord(ref this.paramSQLpcpichea, _tableNumber);
            // With both flags false after a delete, a following Reread does nothing instead of
            // trying to fetch the removed row.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Gets the table definitions.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The current number of rows in the table.</param>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload fills the outputs it does not expose with throwaway
            // locals and forwards to the seven-argument version, so all of them share one code
            // path.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;

            // Only CurrentNumberOfRows reaches the caller; the other six values are discarded with
            // the locals.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Gets the table definitions.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The current number of rows in the table.</param>
        /// <param name="MaximumNumberOfRows">The max number of rows in the table.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // Same forwarding pattern, now exposing the maximum row count as well.
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;

            // NumberOfColumns, RowLength and the three constant outputs are dropped here.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Gets the table definitions.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The current number of rows in the table.</param>
        /// <param name="MaximumNumberOfRows">The max number of rows in the table.</param>
        /// <param name="NumberOfColumns">The current number of columns in the table.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            // Exposes the column count as a third output; the rest is forwarded to the full
            // overload and discarded.
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;

            // RowLength, Flags, FileVersion and CompressionTable stay local.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Gets the table definitions.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The current number of rows in the table.</param>
        /// <param name="MaximumNumberOfRows">The max number of rows in the table.</param>
        /// <param name="NumberOfColumns">The current number of columns in the table.</param>
        /// <param name="RowLength">The length in bytes of a row in the table.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // Adds the row length in bytes to the outputs passed back.
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;

            // The three constant outputs are discarded; all four table statistics come back to the
            // caller.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Gets the table definitions.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The current number of rows in the table.</param>
        /// <param name="MaximumNumberOfRows">The max number of rows in the table.</param>
        /// <param name="NumberOfColumns">The current number of columns in the table.</param>
        /// <param name="RowLength">The length in bytes of a row in the table.</param>
        /// <param name="Flags">Always zero.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // Adds Flags to the outputs, which the full overload always sets to 0.
            int FileVersion = 0;
            String CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Gets the table definitions.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The current number of rows in the table.</param>
        /// <param name="MaximumNumberOfRows">The max number of rows in the table.</param>
        /// <param name="NumberOfColumns">The current number of columns in the table.</param>
        /// <param name="RowLength">The length in bytes of a row in the table.</param>
        /// <param name="Flags">Always zero.</param>
        /// <param name="FileVersion">Always one.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // Only CompressionTable remains a throwaway local, and it is always returned empty.
            String CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Gets the table definitions.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The current number of rows in the table.</param>
        /// <param name="MaximumNumberOfRows">The max number of rows in the table.</param>
        /// <param name="NumberOfColumns">The current number of columns in the table.</param>
        /// <param name="RowLength">The length in bytes of a row in the table.</param>
        /// <param name="Flags">Always zero.</param>
        /// <param name="FileVersion">Always one.</param>
        /// <param name="CompressionTable">Always blank.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            // These three outputs are fixed constants (Flags 0, FileVersion 1, CompressionTable
            // empty) whatever the table holds. Only the four counts come from the database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // The four statistics come from SqlGetTableStats for this table's number, so FileDef
            // must follow Open; with _tableNumber still 0 the call asks about table 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Gets the status of the file.
        /// </summary>
        /// <param name="Filename">The name of the file.</param>
        /// <param name="OpenStatus">The open status of the file</param>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // FileMode is collected into a local and thrown away, so this overload reports only
            // the name and open status.
            int FileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Gets the status of the file.
        /// </summary>
        /// <param name="Filename">The name of the file.</param>
        /// <param name="OpenStatus">The open status of the file.</param>
        /// <param name="FileMode">The file mode.</param>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // All three outputs are copied straight from fields without any database call. After
            // Close, for example, OpenStatus reports 0 even if the database still has the table.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Finds a record with a key that matches the key field(s) according to the specified operator.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {

            // SqlGetRecord fills paramSQLpcpichea with the matching row when one is found.
            // relativeOperator and index pass through unchanged, so their meaning is fixed by
            // SqlInterface.
            _found = SqlInterface.SqlGetRecord(ref paramSQLpcpichea, _tableNumber, relativeOperator, index);
            // Mirroring _found into _status makes Reread active only after a successful Find.
            _status = _found;
            // _openStatus moves to 3 only on success; a failed Find leaves it at whatever it held,
            // for example 1 right after Open.
            if (_found) { _openStatus = 3; };
            // The ref argument receives the same result that Found() later returns.
            FOUND = _found;
        }

        /// <summary>
        /// Open a Nexus File.
        /// </summary>
        public override void Open()
        {
            // The returned number identifies this table in every later SqlInterface call made by
            // this object; opening again replaces it with whatever SqlOpenTable returns then.
            _tableNumber = SqlInterface.SqlOpenTable("pcpichea");
            // Open does not call Clear, so any values already in the buffer survive it.
            _fileIsOpen = true;
            // _status goes false so that a Reread before the first successful Find or Save does
            // nothing. _found is not touched here.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Relate the Nexus File.
        /// </summary>
        public override void Relate()
        {

        }

        /// <summary>
        /// Reread the current record.
        /// </summary>
        public override void Reread()
        {

            // Rereading is only attempted when the last Find or Save succeeded. Otherwise the
            // buffer and _found keep their current values.
            if (_status == true)
            {
                // The refreshed row is written back into the same parameter array, overwriting any
                // unsaved changes made through the properties.
                _found = SqlInterface.SqlReread(ref paramSQLpcpichea, _tableNumber);
            };
            // When the reread is skipped, _status simply takes _found's value. After a successful
            // Find followed by Open, for example, _found is still true, so the first Reread skips
            // the fetch but sets _status back to true and the next Reread fetches.
            _status = _found;
        }

        /// <summary>
        /// Add or update a record to a Nexus file.
        /// </summary>
        public override void Save()
        {

            // The whole buffer is sent to SqlPutRecord, which decides between adding and updating.
            // Its boolean result becomes _found.
            _found = SqlInterface.SqlPutRecord(ref paramSQLpcpichea, _tableNumber);
            // A successful Save enables Reread, just as a successful Find does.
            _status = _found;
        }

        /// <summary>
        /// Unlocks the file.
        /// </summary>
        public override void Unlock()
        {

            // No table number is passed, so what gets unlocked is decided by SqlInterface as a
            // whole rather than by this table object.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Deletes all records in a table.
        /// </summary>
        public override void ZeroFile()
        {

            // Every row of this table is removed through SqlTruncateTable, using the number from
            // Open.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            // Both flags end up false whatever the truncate call returned, so Found() and Reread
            // treat the table as empty.
            _found = false;
            // _openStatus returns to 1, the same value Open sets, because a previously found row
            // no longer exists.
            _openStatus = 1;
            // Clearing the buffer stops it from still holding values of a row that was just
            // deleted.
            Clear();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the current Nexus record into a DataRow.
        /// </summary>
        /// <param name="dt">The DataTable to use as schema for the row to create.</param>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Values are taken from the parameter array as they stand now, including unsaved
            // edits. A table from CreateDataTable is built from the same array, so its columns
            // line up with these values.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLpcpichea);
        }

        /// <summary>
        /// Checks the table for the presence of a particular field.
        /// </summary>
        /// <param name="ColumnName">Field to look for.</param>
        /// <returns>Field is present it True, not present False.</returns>
        public bool Contains(string ColumnName)
        {
            // The field count passed is 40 parameters plus 1 overlap field = 41, so the computed
            // WH_AND_ITEM is counted too. The lookup uses _tableNumber, so results depend on Open
            // having run.
            return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (this.paramSQLpcpichea.Length + this.overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Creates a DataTable with the schema based on the corresponding Nexus table.
        /// </summary>
        /// <returns >DataTable.</returns>
        public System.Data.DataTable CreateDataTable()
        {
            // The schema is built only from the parameter array and _fileName. That array has no
            // slot for field 5, so WH_AND_ITEM has nothing to supply it.
            return Brarara.Utilities.CreateDataTable(this._fileName, ref this.paramSQLpcpichea);
        }

        /// <summary>
        /// Used after a find, returns if that find returned a record.
        /// </summary>
        /// <returns>True if a record was found.</returns>
        public bool Found()
        {
            // Returns the result of the last Find, Save or Reread. Clear, Close, Delete and
            // ZeroFile reset it to false.
            return _found;
        }

        /// <summary>
        /// Returns the maximum length of the given field.
        /// </summary>
        /// <param name="ColumnName">Field to query.</param>
        /// <returns>Max number of characters in the field.</returns>
        public int MaxLength(string ColumnName)
        {
            // Looks the field up in the parameter array, so the answer comes from the sizes given
            // in the constructor. WH_AND_ITEM has no parameter of its own.
            return Brarara.Utilities.MaxLength(ColumnName, ref this.paramSQLpcpichea);
        }

        /// <summary>
        /// Returns the position in the column of the named field.
        /// </summary>
        /// <param name="ColumnName">Field to query.</param>
        /// <returns>1 based index,0 if field not found.</returns>
        public int Ordinal(string ColumnName)
        {
            // Uses the same 41-field list as Contains, which follows indexer numbering. From field
            // 5 on, that numbering is one past the array slot: PROD_GROUP is slot 5 in the array
            // but field 6 in the indexer.
            return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (this.paramSQLpcpichea.Length + this.overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Returns the precision of the (assumed) numeric field.
        /// </summary>
        /// <param name="ColumnName">Field to query.</param>
        /// <returns>1 based precision.</returns>
        public int Precision(string ColumnName)
        {
            // Reads from the parameter array only. The Decimal parameters are built without a
            // precision in the constructor, so the result reflects what SqlParameter holds for
            // them.
            return Brarara.Utilities.Precision(ColumnName, ref this.paramSQLpcpichea);
        }

        /// <summary>
        /// Returns the scale of the (assumed) numeric field.
        /// </summary>
        /// <param name="ColumnName">Field to query.</param>
        /// <returns>1 based scale.</returns>
        public int Scale(string ColumnName)
        {
            // Same lookup as Precision. The scale comes from the parameter definitions, not from
            // the numeric(p,s) notes on the properties.
            return Brarara.Utilities.Scale(ColumnName, ref this.paramSQLpcpichea);
        }

        /// <summary>
        /// Returns the table Number in SQL.
        /// </summary>
        /// <returns>The table number.</returns>
        public int TableNumber()
        {
            // Returns 0 until Open has run, and after that the number SqlOpenTable gave.
            return _tableNumber;
        }

        #endregion

        #region Fields

        /// <summary>
        /// number
        /// </summary>
        /// <value>The recnum.</value>
        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 accepts the boxed int that Clear stores and whatever numeric
                // type a read puts into the slot.
                return Convert.ToInt32(this.paramSQLpcpichea[0].Value);
            }
            set
            {
                // Stored as given; no check is made on the number.
                this.paramSQLpcpichea[0].Value = value;
            }
        }

        /// <summary>
        /// char(8) 
        /// </summary>
        /// <value>The factory_no.</value>
        public string FACTORY_NO
        {
            get
            {
                // TrimEnd removes the trailing padding of a fixed-width char column, so "AB      "
                // reads as "AB". Leading spaces are kept.
                return this.paramSQLpcpichea[1].Value.ToString().TrimEnd();
            }
            set
            {
                // The setter stores the string untrimmed and does not check it against the
                // declared length.
                this.paramSQLpcpichea[1].Value = value;
            }
        }

        /// <summary>
        /// char(10) 
        /// </summary>
        /// <value>The pick_no.</value>
        public string PICK_NO
        {
            get
            {
                // Same trimming rule: trailing spaces are dropped on read, and nothing is dropped
                // on write.
                return this.paramSQLpcpichea[2].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[2].Value = value;
            }
        }

        /// <summary>
        /// char(5) 
        /// </summary>
        /// <value>The warehouse.</value>
        public string WAREHOUSE
        {
            get
            {
                // WAREHOUSE also feeds WH_AND_ITEM, where it is padded back out to exactly five
                // characters.
                return this.paramSQLpcpichea[3].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[3].Value = value;
            }
        }

        /// <summary>
        /// char(25) 
        /// </summary>
        /// <value>The assembly_code.</value>
        public string ASSEMBLY_CODE
        {
            get
            {
                // ASSEMBLY_CODE also feeds WH_AND_ITEM, where it is padded or cut to 25 characters
                // before the final trim.
                return this.paramSQLpcpichea[4].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[4].Value = value;
            }
        }

        /// <summary>
        /// char(30) 
        /// </summary>
        /// <value>The WH_AND_ITEM.</value>
        public string WH_AND_ITEM
        {
            get
            {
                // Padding WAREHOUSE to 5 fixes where ASSEMBLY_CODE starts. "AB" and "X1" give "AB
                // X1". Only the final trailing spaces are trimmed, so an empty ASSEMBLY_CODE gives
                // "AB   " with the warehouse padding kept.
                return this.WAREHOUSE.PadRight(5).Substring(0, 5) + this.ASSEMBLY_CODE.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set
            {
                // PadRight(5).Remove(0,5) drops the old value's first five characters, and the
                // final Substring(0,5) keeps only the inserted ones. The result is always the
                // input's first five characters, padded to 30 first, so "AB   X1" gives "AB   ". A
                // null value throws at value.ToString().
                this.WAREHOUSE = (this.WAREHOUSE).PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Characters 5 to 29 of the padded input become ASSEMBLY_CODE, so "AB   X1" stores
                // "X1" plus 23 spaces, which the getter trims. Input beyond 30 characters is
                // dropped, because PadRight never shortens a string.
                this.ASSEMBLY_CODE = (this.ASSEMBLY_CODE).PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

        /// <summary>
        /// char(5) 
        /// </summary>
        /// <value>The prod_group.</value>
        public string PROD_GROUP
        {
            get
            {
                // PROD_GROUP is parameter slot 5 but field 6 in the indexer because of the
                // computed field ahead of it.
                return this.paramSQLpcpichea[5].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[5].Value = value;
            }
        }

        /// <summary>
        /// char(10) 
        /// </summary>
        /// <value>The order_no.</value>
        public string ORDER_NO
        {
            get
            {
                return this.paramSQLpcpichea[6].Value.ToString().TrimEnd();
            }
            set
            {
                // Stored untrimmed, like the other string setters.
                this.paramSQLpcpichea[6].Value = value;
            }
        }

        /// <summary>
        /// numeric(5,0) 
        /// </summary>
        /// <value>The order_line.</value>
        public decimal ORDER_LINE
        {
            get
            {
                // Convert.ToDecimal turns the boxed int 0 that Clear stores into 0m, and passes a
                // decimal read from the database through unchanged.
                return Convert.ToDecimal(this.paramSQLpcpichea[7].Value);
            }
            set
            {
                // No rounding to the numeric(5,0) shape is done here; the value goes into the slot
                // as given.
                this.paramSQLpcpichea[7].Value = value;
            }
        }

        /// <summary>
        /// char(10) 
        /// </summary>
        /// <value>The debtor.</value>
        public string DEBTOR
        {
            get
            {
                return this.paramSQLpcpichea[8].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[8].Value = value;
            }
        }

        /// <summary>
        /// char(20) 
        /// </summary>
        /// <value>The allocated_to.</value>
        public string ALLOCATED_TO
        {
            get
            {
                // Trailing padding of the 20-character column is removed on read.
                return this.paramSQLpcpichea[9].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[9].Value = value;
            }
        }

        /// <summary>
        /// numeric(5,0) 
        /// </summary>
        /// <value>The times_printed.</value>
        public decimal TIMES_PRINTED
        {
            get
            {
                // Read the same way as ORDER_LINE: the boxed value goes through Convert.ToDecimal.
                return Convert.ToDecimal(this.paramSQLpcpichea[10].Value);
            }
            set
            {
                this.paramSQLpcpichea[10].Value = value;
            }
        }

        /// <summary>
        /// date DD-MM-CCYY
        /// </summary>
        /// <value>The date_raised.</value>
        public DateTime DATE_RAISED
        {
            get
            {
                // Returns the stored value, which is 1900-01-01 after Clear and never earlier than
                // 1753-01-01 after a set through the setter.
                return Convert.ToDateTime(this.paramSQLpcpichea[11].Value);
            }
            set
            {
                // The strict > sends any date up to and including 1753-01-01 00:00:00 to
                // _sqlMinDate. DateTime.MinValue becomes 1753-01-01, while later dates are stored
                // unchanged.
                this.paramSQLpcpichea[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// date DD-MM-CCYY
        /// </summary>
        /// <value>The date_pln_start.</value>
        public DateTime DATE_PLN_START
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLpcpichea[12].Value);
            }
            set
            {
                // Same clamp as DATE_RAISED, so dates that SQL datetime cannot hold are raised to
                // its minimum.
                this.paramSQLpcpichea[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// date DD-MM-CCYY
        /// </summary>
        /// <value>The date_pln_finish.</value>
        public DateTime DATE_PLN_FINISH
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLpcpichea[13].Value);
            }
            set
            {
                // Same clamp: any value not later than 1753-01-01 is replaced by that date.
                this.paramSQLpcpichea[13].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// date DD-MM-CCYY
        /// </summary>
        /// <value>The date_cal_start.</value>
        public DateTime DATE_CAL_START
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLpcpichea[14].Value);
            }
            set
            {
                // Same clamp applies before the value reaches the parameter.
                this.paramSQLpcpichea[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// date DD-MM-CCYY
        /// </summary>
        /// <value>The date_cal_finish.</value>
        public DateTime DATE_CAL_FINISH
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLpcpichea[15].Value);
            }
            set
            {
                // Same clamp as the other date setters.
                this.paramSQLpcpichea[15].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// date DD-MM-CCYY
        /// </summary>
        /// <value>The date_act_start.</value>
        public DateTime DATE_ACT_START
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLpcpichea[16].Value);
            }
            set
            {
                // Same clamp; a default(DateTime) value ends up as 1753-01-01.
                this.paramSQLpcpichea[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// date DD-MM-CCYY
        /// </summary>
        /// <value>The date_act_finish.</value>
        public DateTime DATE_ACT_FINISH
        {
            get
            {
                return Convert.ToDateTime(this.paramSQLpcpichea[17].Value);
            }
            set
            {
                // Same clamp as the other six date fields.
                this.paramSQLpcpichea[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// char(5) 
        /// </summary>
        /// <value>The branch.</value>
        public string BRANCH
        {
            get
            {
                // Trailing padding is removed on read, as for the other char fields.
                return this.paramSQLpcpichea[18].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[18].Value = value;
            }
        }

        /// <summary>
        /// char(10) 
        /// </summary>
        /// <value>The dissn_set.</value>
        public string DISSN_SET
        {
            get
            {
                // Read with TrimEnd like the other string fields.
                return this.paramSQLpcpichea[19].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[19].Value = value;
            }
        }

        /// <summary>
        /// numeric(13,3) 
        /// </summary>
        /// <value>The qty_to_build.</value>
        public decimal QTY_TO_BUILD
        {
            get
            {
                // The quantity is returned as decimal whatever numeric type the slot holds.
                return Convert.ToDecimal(this.paramSQLpcpichea[20].Value);
            }
            set
            {
                this.paramSQLpcpichea[20].Value = value;
            }
        }

        /// <summary>
        /// numeric(13,3) 
        /// </summary>
        /// <value>The qty_alloc.</value>
        public decimal QTY_ALLOC
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[21].Value);
            }
            set
            {
                // Stored without rounding to three decimal places.
                this.paramSQLpcpichea[21].Value = value;
            }
        }

        /// <summary>
        /// numeric(13,3) 
        /// </summary>
        /// <value>The qty_in_prod.</value>
        public decimal QTY_IN_PROD
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[22].Value);
            }
            set
            {
                this.paramSQLpcpichea[22].Value = value;
            }
        }

        /// <summary>
        /// numeric(13,3) 
        /// </summary>
        /// <value>The qty_complete.</value>
        public decimal QTY_COMPLETE
        {
            get
            {
                // Converted on read through Convert.ToDecimal, like every numeric getter in this
                // class.
                return Convert.ToDecimal(this.paramSQLpcpichea[23].Value);
            }
            set
            {
                this.paramSQLpcpichea[23].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,5) 
        /// </summary>
        /// <value>The cost_in_prod.</value>
        public decimal COST_IN_PROD
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[24].Value);
            }
            set
            {
                // The numeric(15,5) scale is not applied here; the value is stored as given.
                this.paramSQLpcpichea[24].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,2) 
        /// </summary>
        /// <value>The cost_complete.</value>
        public decimal COST_COMPLETE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[25].Value);
            }
            set
            {
                // Stored as given; nothing here rounds it to two places.
                this.paramSQLpcpichea[25].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,5) 
        /// </summary>
        /// <value>The s_cost_in_prod.</value>
        public decimal S_COST_IN_PROD
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[26].Value);
            }
            set
            {
                // Same pattern as COST_IN_PROD, using slot 26.
                this.paramSQLpcpichea[26].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,2) 
        /// </summary>
        /// <value>The s_cost_complete.</value>
        public decimal S_COST_COMPLETE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[27].Value);
            }
            set
            {
                this.paramSQLpcpichea[27].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,5) 
        /// </summary>
        /// <value>The est_mat_avg.</value>
        public decimal EST_MAT_AVG
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[28].Value);
            }
            set
            {
                // Stored raw; reads convert it to decimal.
                this.paramSQLpcpichea[28].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,5) 
        /// </summary>
        /// <value>The est_mat_std.</value>
        public decimal EST_MAT_STD
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[29].Value);
            }
            set
            {
                this.paramSQLpcpichea[29].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,5) 
        /// </summary>
        /// <value>The est_pr.</value>
        public decimal EST_PR
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[30].Value);
            }
            set
            {
                // Stored raw, like every numeric setter here.
                this.paramSQLpcpichea[30].Value = value;
            }
        }

        /// <summary>
        /// numeric(15,5) 
        /// </summary>
        /// <value>The est_ts.</value>
        public decimal EST_TS
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[31].Value);
            }
            set
            {
                this.paramSQLpcpichea[31].Value = value;
            }
        }

        /// <summary>
        /// char(1) 
        /// </summary>
        /// <value>The status.</value>
        public string STATUS
        {
            get
            {
                // Single-character column; after TrimEnd a blank value reads as "".
                return this.paramSQLpcpichea[32].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[32].Value = value;
            }
        }

        /// <summary>
        /// char(1) 
        /// </summary>
        /// <value>The active_flag.</value>
        public string ACTIVE_FLAG
        {
            get
            {
                // Same rule as STATUS: a blank flag reads back as an empty string.
                return this.paramSQLpcpichea[33].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[33].Value = value;
            }
        }

        /// <summary>
        /// numeric(2,0) 
        /// </summary>
        /// <value>The period_raised.</value>
        public decimal PERIOD_RAISED
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[34].Value);
            }
            set
            {
                // No range check is made against the numeric(2,0) note.
                this.paramSQLpcpichea[34].Value = value;
            }
        }

        /// <summary>
        /// numeric(4,0) 
        /// </summary>
        /// <value>The year_raised.</value>
        public decimal YEAR_RAISED
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[35].Value);
            }
            set
            {
                // Stored as given; no range check.
                this.paramSQLpcpichea[35].Value = value;
            }
        }

        /// <summary>
        /// char(10) 
        /// </summary>
        /// <value>The operator.</value>
        public string OPERATOR
        {
            get
            {
                // Trailing spaces are removed on read.
                return this.paramSQLpcpichea[36].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLpcpichea[36].Value = value;
            }
        }

        /// <summary>
        /// numeric(3,0) 
        /// </summary>
        /// <value>The edit_status.</value>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[37].Value);
            }
            set
            {
                // Stored as given.
                this.paramSQLpcpichea[37].Value = value;
            }
        }

        /// <summary>
        /// numeric(20,3) 
        /// </summary>
        /// <value>The spare_num_1.</value>
        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLpcpichea[38].Value);
            }
            set
            {
                // The numeric(20,3) note is not applied to the parameter.
                this.paramSQLpcpichea[38].Value = value;
            }
        }

        /// <summary>
        /// char(100) 
        /// </summary>
        /// <value>The spare_str.</value>
        public string SPARE_STR
        {
            get
            {
                return this.paramSQLpcpichea[39].Value.ToString().TrimEnd();
            }
            set
            {
                // The last parameter slot, 39, which the indexer exposes as field 40.
                this.paramSQLpcpichea[39].Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the fields by field number.
        /// </summary>
        /// <value>The value of the field.</value>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    // An index outside 0 to 40, such as -1 or 41, returns an empty string instead
                    // of throwing.
                    default:
                        return string.Empty;
                    case 0:
                        // Fields 0 to 4 use the same number as their array slot, and each case
                        // converts the value exactly as its named property does.
                        return Convert.ToInt32(this.paramSQLpcpichea[0].Value);
                    case 1:
                        return this.paramSQLpcpichea[1].Value.ToString().TrimEnd();
                    case 2:
                        return this.paramSQLpcpichea[2].Value.ToString().TrimEnd();
                    case 3:
                        return this.paramSQLpcpichea[3].Value.ToString().TrimEnd();
                    case 4:
                        return this.paramSQLpcpichea[4].Value.ToString().TrimEnd();
                    case 5:
                        // Field 5 repeats the WH_AND_ITEM getter, so indexer reads and property
                        // reads of it agree.
                        return this.WAREHOUSE.PadRight(5).Substring(0, 5) + this.ASSEMBLY_CODE.PadRight(25).Substring(0, 25).TrimEnd();
                    case 6:
                        // From here on each field number is one past its array slot; for example
                        // field 40 reads slot 39, SPARE_STR.
                        return this.paramSQLpcpichea[5].Value.ToString().TrimEnd();
                    case 7:
                        return this.paramSQLpcpichea[6].Value.ToString().TrimEnd();
                    case 8:
                        return Convert.ToDecimal(this.paramSQLpcpichea[7].Value);
                    case 9:
                        return this.paramSQLpcpichea[8].Value.ToString().TrimEnd();
                    case 10:
                        return this.paramSQLpcpichea[9].Value.ToString().TrimEnd();
                    case 11:
                        return Convert.ToDecimal(this.paramSQLpcpichea[10].Value);
                    case 12:
                        // Dates are read with Convert.ToDateTime, so a date string stored through
                        // the indexer setter comes back as a DateTime.
                        return Convert.ToDateTime(this.paramSQLpcpichea[11].Value);
                    case 13:
                        return Convert.ToDateTime(this.paramSQLpcpichea[12].Value);
                    case 14:
                        return Convert.ToDateTime(this.paramSQLpcpichea[13].Value);
                    case 15:
                        return Convert.ToDateTime(this.paramSQLpcpichea[14].Value);
                    case 16:
                        return Convert.ToDateTime(this.paramSQLpcpichea[15].Value);
                    case 17:
                        return Convert.ToDateTime(this.paramSQLpcpichea[16].Value);
                    case 18:
                        return Convert.ToDateTime(this.paramSQLpcpichea[17].Value);
                    case 19:
                        return this.paramSQLpcpichea[18].Value.ToString().TrimEnd();
                    case 20:
                        return this.paramSQLpcpichea[19].Value.ToString().TrimEnd();
                    case 21:
                        // Numeric fields come back as boxed decimals, not as the int that Clear
                        // stores.
                        return Convert.ToDecimal(this.paramSQLpcpichea[20].Value);
                    case 22:
                        return Convert.ToDecimal(this.paramSQLpcpichea[21].Value);
                    case 23:
                        return Convert.ToDecimal(this.paramSQLpcpichea[22].Value);
                    case 24:
                        return Convert.ToDecimal(this.paramSQLpcpichea[23].Value);
                    case 25:
                        return Convert.ToDecimal(this.paramSQLpcpichea[24].Value);
                    case 26:
                        return Convert.ToDecimal(this.paramSQLpcpichea[25].Value);
                    case 27:
                        return Convert.ToDecimal(this.paramSQLpcpichea[26].Value);
                    case 28:
                        return Convert.ToDecimal(this.paramSQLpcpichea[27].Value);
                    case 29:
                        return Convert.ToDecimal(this.paramSQLpcpichea[28].Value);
                    case 30:
                        return Convert.ToDecimal(this.paramSQLpcpichea[29].Value);
                    case 31:
                        return Convert.ToDecimal(this.paramSQLpcpichea[30].Value);
                    case 32:
                        return Convert.ToDecimal(this.paramSQLpcpichea[31].Value);
                    case 33:
                        return this.paramSQLpcpichea[32].Value.ToString().TrimEnd();
                    case 34:
                        return this.paramSQLpcpichea[33].Value.ToString().TrimEnd();
                    case 35:
                        return Convert.ToDecimal(this.paramSQLpcpichea[34].Value);
                    case 36:
                        return Convert.ToDecimal(this.paramSQLpcpichea[35].Value);
                    case 37:
                        return this.paramSQLpcpichea[36].Value.ToString().TrimEnd();
                    case 38:
                        return Convert.ToDecimal(this.paramSQLpcpichea[37].Value);
                    case 39:
                        return Convert.ToDecimal(this.paramSQLpcpichea[38].Value);
                    case 40:
                        // The last case; field 40 maps to slot 39.
                        return this.paramSQLpcpichea[39].Value.ToString().TrimEnd();
                }
            }
            set
            {
                // The setter has no default case, so writing to an index outside 0 to 40 is
                // silently ignored.
                switch (index)
                {
                    case 0:
                        // The object is stored as passed, with no conversion; a later read through
                        // a getter converts it.
                        this.paramSQLpcpichea[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLpcpichea[1].Value = value;
                        break;
                    case 2:
                        this.paramSQLpcpichea[2].Value = value;
                        break;
                    case 3:
                        this.paramSQLpcpichea[3].Value = value;
                        break;
                    case 4:
                        this.paramSQLpcpichea[4].Value = value;
                        break;
                    case 5:
                        // Same slicing as the WH_AND_ITEM setter. Because value.ToString() is
                        // used, a non-string object is turned into its text first.
                        this.WAREHOUSE = (this.WAREHOUSE).PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        this.ASSEMBLY_CODE = (this.ASSEMBLY_CODE).PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        break;
                    case 6:
                        // The one-slot shift starts here: field 6 writes slot 5, through to field
                        // 40 writing slot 39.
                        this.paramSQLpcpichea[5].Value = value;
                        break;
                    case 7:
                        this.paramSQLpcpichea[6].Value = value;
                        break;
                    case 8:
                        // Unlike the typed property, any object can be stored here. The getter's
                        // Convert.ToDecimal must then be able to convert it, or the read throws.
                        this.paramSQLpcpichea[7].Value = value;
                        break;
                    case 9:
                        this.paramSQLpcpichea[8].Value = value;
                        break;
                    case 10:
                        this.paramSQLpcpichea[9].Value = value;
                        break;
                    case 11:
                        this.paramSQLpcpichea[10].Value = value;
                        break;
                    case 12:
                        // Convert.ToDateTime is used only for the comparison. When the date is
                        // later than 1753, the original object is stored, so a date string stays a
                        // string in the slot. A value that cannot be converted throws here.
                        this.paramSQLpcpichea[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 13:
                        // Same clamp-and-store rule as field 12.
                        this.paramSQLpcpichea[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 14:
                        this.paramSQLpcpichea[13].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 15:
                        this.paramSQLpcpichea[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 16:
                        this.paramSQLpcpichea[15].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 17:
                        this.paramSQLpcpichea[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 18:
                        // Field 18 is the last date; the same clamp applies.
                        this.paramSQLpcpichea[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 19:
                        // String fields from here on are stored untrimmed, as their properties
                        // store them.
                        this.paramSQLpcpichea[18].Value = value;
                        break;
                    case 20:
                        this.paramSQLpcpichea[19].Value = value;
                        break;
                    case 21:
                        // Numeric fields take any object; conversion to decimal happens only when
                        // they are read.
                        this.paramSQLpcpichea[20].Value = value;
                        break;
                    case 22:
                        this.paramSQLpcpichea[21].Value = value;
                        break;
                    case 23:
                        this.paramSQLpcpichea[22].Value = value;
                        break;
                    case 24:
                        this.paramSQLpcpichea[23].Value = value;
                        break;
                    case 25:
                        this.paramSQLpcpichea[24].Value = value;
                        break;
                    case 26:
                        this.paramSQLpcpichea[25].Value = value;
                        break;
                    case 27:
                        this.paramSQLpcpichea[26].Value = value;
                        break;
                    case 28:
                        this.paramSQLpcpichea[27].Value = value;
                        break;
                    case 29:
                        this.paramSQLpcpichea[28].Value = value;
                        break;
                    case 30:
                        this.paramSQLpcpichea[29].Value = value;
                        break;
                    case 31:
                        this.paramSQLpcpichea[30].Value = value;
                        break;
                    case 32:
                        this.paramSQLpcpichea[31].Value = value;
                        break;
                    case 33:
                        // Stored as passed; its getter trims trailing spaces on read.
                        this.paramSQLpcpichea[32].Value = value;
                        break;
                    case 34:
                        this.paramSQLpcpichea[33].Value = value;
                        break;
                    case 35:
                        this.paramSQLpcpichea[34].Value = value;
                        break;
                    case 36:
                        this.paramSQLpcpichea[35].Value = value;
                        break;
                    case 37:
                        this.paramSQLpcpichea[36].Value = value;
                        break;
                    case 38:
                        this.paramSQLpcpichea[37].Value = value;
                        break;
                    case 39:
                        this.paramSQLpcpichea[38].Value = value;
                        break;
                    case 40:
                        // Field 40 writes slot 39, the last entry in the array.
                        this.paramSQLpcpichea[39].Value = value;
                        break;
                }
            }
        }

        #endregion

    }

}
