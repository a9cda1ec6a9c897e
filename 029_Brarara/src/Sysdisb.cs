using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
namespace Brarara
{
    /// <summary>
    /// Provides structures and methods for accessing sysdisb. Although this
    /// class is primarily accessed from within. Brarara, the business (recordset) object
    /// layer is accessible from outside and is called a business
    /// object. A business object provides functionality to move between
    /// records, change status, revert to prior attributes etc. When accessed, data is
    /// cached locally so no database access is required for traversing or modification.
    /// Data changed within the business object is updated to the cache only.
    /// This protects the underlying database from corruption and provides easier rollback through the
    /// business object.
    /// </summary>
    public class Sysdisb : AbstractTable
    {
        /// <summary>
        /// Interface to SQL functionality.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// _found and _status stay equal after each Find, Save, Reread, Delete, Clear and Close.
        /// _fileIsOpen is only set by Open and Close.
        /// </summary>
        internal Boolean _fileIsOpen = new Boolean();
        internal Boolean _found = new Boolean();
        internal Boolean _status = new Boolean();
        /// <summary>
        /// This is 0 until Open stores the number that the SqlInterface assigns.
        /// </summary>
        internal int _tableNumber = new int();
        internal int _fileMode = new int();
        /// <summary>
        /// This is 0 when closed, 1 when open with no found row, and 3 after a successful Find.
        /// </summary>
        internal int _openStatus = new int();
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// SQL table parameters. Although user can easily access these, there is no need to.
        /// Accessing non-SQL tables, should not get easier to use
        /// - so whats the point.
        /// </summary>
        internal SqlParameter[] paramSQLsysdisb = new SqlParameter[30];
        /// <summary>
        /// SQL equivalent of base date 1900-01-01 00:00:00
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// SQL Minimum date 1753-01-01
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat reports this name. It matches the table name passed to SqlOpenTable.
        /// </summary>
        internal String _fileName = "sysdisb";
        /// <summary>
        /// Positions of the overlapped fields, counted in addition to the SQL
        /// parameters when looking up column names.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]{ 13, 15 
	};
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="SQLInt">SqlInterface class. Automatically passed by the caller when this
        /// class is instantiated. Although the SQL Interface can be instantiated from outside
        /// there is no immediate need to.
        /// </param>
        public Sysdisb(ref SqlInterface SQLInt)
        {
            // The SqlInterface is shared. The table number it returns from Open is what identifies
            // this table in every later call.
            SqlInterface = SQLInt;
            // The slot order must match the column order the SqlInterface expects for this table.
            // The indexer, Clear and the properties all address these slots by number.
            paramSQLsysdisb[0] = new SqlParameter("@RECNUM", SqlDbType.Int);//0
            paramSQLsysdisb[1] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);//1
            paramSQLsysdisb[2] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);//2
            paramSQLsysdisb[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);//3
            paramSQLsysdisb[4] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);//4
            paramSQLsysdisb[5] = new SqlParameter("@LAST_PERIOD", SqlDbType.Decimal);//5
            paramSQLsysdisb[6] = new SqlParameter("@LAST_YEAR", SqlDbType.Decimal);//6
            paramSQLsysdisb[7] = new SqlParameter("@LAST_DATE", SqlDbType.DateTime);//7
            paramSQLsysdisb[8] = new SqlParameter("@DR_BRANCH", SqlDbType.VarChar, 5);//8
            paramSQLsysdisb[9] = new SqlParameter("@DR_ACCOUNT", SqlDbType.VarChar, 15);//9
            paramSQLsysdisb[10] = new SqlParameter("@CR_BRANCH", SqlDbType.VarChar, 5);//10
            paramSQLsysdisb[11] = new SqlParameter("@CR_ACCOUNT", SqlDbType.VarChar, 15);//11
            paramSQLsysdisb[12] = new SqlParameter("@EXAMINE_BRANCH", SqlDbType.VarChar, 5);//12
            paramSQLsysdisb[13] = new SqlParameter("@EXAMINE_ACCOUNT", SqlDbType.VarChar, 15);//13
            paramSQLsysdisb[14] = new SqlParameter("@DISSN_DESC", SqlDbType.VarChar, 30);//14
            paramSQLsysdisb[15] = new SqlParameter("@DISB_TYPE", SqlDbType.VarChar, 1);//15
            paramSQLsysdisb[16] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);//16
            paramSQLsysdisb[17] = new SqlParameter("@PERCENTAGE", SqlDbType.Decimal);//17
            paramSQLsysdisb[18] = new SqlParameter("@PCNT_FIELD", SqlDbType.VarChar, 1);//18
            paramSQLsysdisb[19] = new SqlParameter("@DIVIDEND_BRANCH", SqlDbType.VarChar, 5);//19
            paramSQLsysdisb[20] = new SqlParameter("@DIVIDEND_ACCOUN", SqlDbType.VarChar, 15);//20
            paramSQLsysdisb[21] = new SqlParameter("@DIVISOR_BRANCH", SqlDbType.VarChar, 5);//21
            paramSQLsysdisb[22] = new SqlParameter("@DIVISOR_ACCOUNT", SqlDbType.VarChar, 15);//22
            paramSQLsysdisb[23] = new SqlParameter("@RATIO_FIELD", SqlDbType.VarChar, 1);//23
            paramSQLsysdisb[24] = new SqlParameter("@JOB_FLAG", SqlDbType.VarChar, 1);//24
            paramSQLsysdisb[25] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);//25
            paramSQLsysdisb[26] = new SqlParameter("@COST_HEAD", SqlDbType.VarChar, 5);//26
            paramSQLsysdisb[27] = new SqlParameter("@JOB_DISSN", SqlDbType.VarChar, 10);//27
            paramSQLsysdisb[28] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);//28
            paramSQLsysdisb[29] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);//29
            // Every Value is set here so that the getters never meet an unset parameter before the
            // first Find. Note that ToString on a null Value would throw.
            Clear();
        }
        /// <summary>
        /// Provides an efficient way to reset the row back to defaults.
        /// </summary>
        public override void Clear()
        {
            // Initialse sql table fields
            paramSQLsysdisb[0].Value = 0;
            paramSQLsysdisb[1].Value = String.Empty;
            paramSQLsysdisb[2].Value = String.Empty;
            paramSQLsysdisb[3].Value = String.Empty;
            paramSQLsysdisb[4].Value = 0;
            paramSQLsysdisb[5].Value = 0;
            paramSQLsysdisb[6].Value = 0;
            paramSQLsysdisb[7].Value = _baseDate;
            paramSQLsysdisb[8].Value = String.Empty;
            paramSQLsysdisb[9].Value = String.Empty;
            paramSQLsysdisb[10].Value = String.Empty;
            paramSQLsysdisb[11].Value = String.Empty;
            paramSQLsysdisb[12].Value = String.Empty;
            paramSQLsysdisb[13].Value = String.Empty;
            paramSQLsysdisb[14].Value = String.Empty;
            paramSQLsysdisb[15].Value = String.Empty;
            paramSQLsysdisb[16].Value = 0;
            paramSQLsysdisb[17].Value = 0;
            paramSQLsysdisb[18].Value = String.Empty;
            paramSQLsysdisb[19].Value = String.Empty;
            paramSQLsysdisb[20].Value = String.Empty;
            paramSQLsysdisb[21].Value = String.Empty;
            paramSQLsysdisb[22].Value = String.Empty;
            paramSQLsysdisb[23].Value = String.Empty;
            paramSQLsysdisb[24].Value = String.Empty;
            paramSQLsysdisb[25].Value = String.Empty;
            paramSQLsysdisb[26].Value = String.Empty;
            paramSQLsysdisb[27].Value = String.Empty;
            paramSQLsysdisb[28].Value = 0;
            paramSQLsysdisb[29].Value = String.Empty;
            // Both flags drop after a clear, so Reread will not contact the database until a Find
            // or Save succeeds again.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Closes the underlying database. Switches off class access for this instance
        /// of the class.
        /// </summary>
        public override void Close()
        {
            // Close only resets the flags. The table number and the row values in memory are left
            // as they are.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            // The open state is 0 after Close, 1 after Open or ZeroFile, and 3 after a successful
            // Find.
            _openStatus = 0;
        }
        /// <summary>
        /// Removes an individual record from the underlying database.
        /// </summary>
        public override void Delete()
        {
            // The row to remove is chosen from the current parameter values, so a Find (or a set
            // RECNUM) must come first. The values stay in memory afterwards, but the flags are
            // cleared.
            SqlInterface.SqlDeleteRecord(ref paramSQLsysdisb, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Provides file definition information about an underlying database.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Current number of rows in the database.</param>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // The short FileDef overloads only supply throwaway locals and forward to the full
            // overload.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Provides file definition information about an underlying database.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Current number of rows in the database.</param>
        /// <param name="MaximumNumberOfRows">Maximum ever number of roows in the database.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Provides file definition information about an underlying database.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Current number of rows in the database.</param>
        /// <param name="MaximumNumberOfRows">Maximum ever number of rows in the database.</param>
        /// <param name="NumberOfColumns">Number of columns in the database.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Provides file definition information about an underlying database.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Current number of rows in the database.</param>
        /// <param name="MaximumNumberOfRows">Maximum ever number of rows in the database
        /// .</param>
        /// <param name="RowLength">Estimated row length for the database.</param>
        /// <param name="NumberOfColumns">number of columns in the database.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Provides file definition information about an underlying database.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Current number of rows in the database.</param>
        /// <param name="MaximumNumberOfRows">Maximum ever number of roows in the databse</param>
        /// <param name="RowLength">Estimated row length for the database.</param>
        /// <param name="Flags">Flags in use by the nexus database on the file.</param>
        /// <param name="NumberOfColumns">Number of columns in the database.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Provides file definition information about an underlying database.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Current number of rows in the database.</param>
        /// <param name="MaximumNumberOfRows">Maximum ever number of roows in the database</param>
        /// <param name="RowLength">Estimated row length for the database.</param>
        /// <param name="Flags">Flags in use by the nexus database on the file.</param>
        /// <param name="NumberOfColumns">Number of columns in the database.</param>
        /// <param name="FileVersion">Version of the nexus database.</param>

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Provides file definition information about an underlying database.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Current number of rows in the database.</param>
        /// <param name="MaximumNumberOfRows">Maximum ever number of roows in the database</param>
        /// <param name="RowLength">Estimated row length for the database.</param>
        /// <param name="Flags">Flags in use by the nexus database on the file.</param>
        /// <param name="NumberOfColumns">Number of columns in the database.</param>
        /// <param name="FileVersion">Version of the nexus database.</param>
        /// <param name="CompressionTable">Compression table for the data.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are constants for SQL tables: Flags is always 0, FileVersion is
            // always 1, and CompressionTable is always empty. Only the four counts come from the
            // database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // The row count, the maximum row count, the column count and the row length all come
            // from the database statistics for this table.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Provides filestatus of the underlying ISAM database.
        /// </summary>
        /// <param name="Filename">Name of the ISAM database. Without the .DAT.</param>
        /// <param name="OpenStatus">False if the database is not open.</param>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Provides filestatus of the underlying ISAM database.
        /// </summary>
        /// <param name="Filename">Name of the ISAM database. Without the .DAT.</param>
        /// <param name="OpenStatus">False if the database is not open.</param>
        /// <param name="FileMode">Mode of the database if open. Basically, its either opened up
        /// for exclusive access or shared access. Ordinarily, Brararas opens up ISAM files
        /// as exclusive, ie< the business object does not permit multi-user access. For these
        /// purposes, use the classes with NetRecords in the name.
        /// </param>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // This answers from fields held by the object and makes no database call. Filename is
            // always "sysdisb".
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Find a record in the underlying database. Result of the find is simply true/false.
        /// If false, on exit of this procedure the status and gotten methods return false. Mmake
        /// sure you check the return value to ensure the query was succcessful. Relative operator,
        /// help determine if you are looking for an exact match or a range. The
        /// RelativeOperators enumeration provides a list of commonly used operators.
        /// Index determines the key. Index zero is always the unique primary working index.
        /// </summary>
        /// <param name="FOUND">True if record found.</param>
        /// <param name="relativeOperator">Operator to use in the find.</param>
        /// <param name="index">Index to use for the find</param>
        public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
            // On success the parameters hold the row that was found. The relative operator and the
            // index decide which row that is.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysdisb, _tableNumber, relativeOperator, index);
            _status = _found;
            // The open state moves to 3 only on success. A failed Find leaves it unchanged.
            if (_found) _openStatus = 3;
            // The caller's flag mirrors _found. Found() returns the same value until the next call
            // that changes it.
            FOUND = _found;
        }
        /// <summary>
        /// Physically opens the underlying database.
        /// </summary>
        public override void Open()
        {
            // A business class could depend
            // on a sister class having opened the underlying database - but
            // would rely on status checking to confirm the database is actually
            // opened.
            _tableNumber = SqlInterface.SqlOpenTable(@"sysdisb");
            // _status stays false until a Find or Save succeeds, so a freshly opened table has no
            // current row.
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// 7.2.1.2.1 Relate
        /// Relate opens related file filters according to a relationship
        /// defined within the underlying nexus database and makes the
        /// visible to outside callers via the business class.
        /// </summary>
        public override void Relate()
        {
            // Ignore - relates are defined within the SQL database itself.
        }
        /// <summary>
        /// 7.2.1.2.2 Reread
        /// Revert to the record definition held on exit 
        /// of the find method If the record could not be
        /// located the status flag is set to false. 
        /// </summary>
        public override void Reread()
        {
            // The database is read only when the last Find or Save succeeded. Otherwise no query
            // runs and the status takes the current _found, which is false in that case.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsysdisb, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// 7.2.1.2.3 Save
        /// SQLReliance.  This methods saves the current local
        /// representation of the record to the underlying
        /// database. If the database, remember is SQL, then the
        /// mechanism for inserting or updating to the underlying
        /// database is determined by a stored procedure. 
        /// </summary>
        public override void Save()
        {
            // The stored procedure behind the put decides between insert and update. Its result
            // becomes both _found and _status, so a failed save also blocks Reread.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysdisb, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Removes a lock placed on a record retrieved from a databse either via find or
        /// append. The unlock method has no effect on the current.
        /// </summary>
        public override void Unlock()
        {
            // This goes to the shared SqlInterface without a table number, and it leaves the row
            // values in memory as they are.
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Removes all rows from an underlying database. Only works if the database is opened, obviously.
        /// Repeated ZeroFiles are not efficient. 
        /// </summary>
        public override void ZeroFile()
        {
            // The result of the truncate is overwritten on the next lines and not reported.
            // Callers cannot learn from this method whether it succeeded.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // After truncation the table counts as open with no current row, the same state Open
            // leaves.
            _openStatus = 1;
            // The row in memory is reset to defaults so that stale values from the removed rows
            // cannot be saved back.
            Clear();
        }
        #region "Special"
        /// <summary>
        /// Used to add a row to a datatable. Special and this function primarily used for building cross-tabs
        /// </summary>
        /// <param name="dt">datatable to which to add the row. this is always the current row in the underlying database.</param>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // The row added is built from the current parameter values, that is, the in-memory
            // row, not a fresh read.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysdisb);
        }
        /// <summary>
        /// returns true if the column name given is in the underlying database.
        /// </summary>
        /// <param name="ColumnName">name of the column to look for</param>
        /// <returns></returns>
        public Boolean Contains(String ColumnName)
        {
            // The count is 30 parameters plus 2 overlap fields, which is 32, the same number of
            // positions as the indexer. This lets a name such as BRANCH or DISSECTION be found
            // even though it has no parameter of its own.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdisb.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// creates a datatable based on the current underlying database structure.
        /// </summary>
        /// <returns></returns>
        public DataTable CreateDataTable()
        {
            // The DataTable columns follow the 30 parameters. They do not include the overlap
            // fields BRANCH and DISSECTION.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLsysdisb);
        }
        /// <summary>
        /// returns true if the last find method was successful.
        /// </summary>
        /// <returns></returns>
        public Boolean Found()
        {
            return _found;
        }
        /// <summary>
        /// returns maximum length for a string column in the database.
        /// </summary>
        /// <param name="ColumnName">column that its required to return the len for</param>
        /// <returns></returns>
        public int MaxLength(String ColumnName)
        {
            // The length comes from the parameter Size, for example 15 for DR_ACCOUNT. Overlap
            // field names are not among the parameters.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsysdisb);
        }
        /// <summary>
        /// provides a number representing the ordinal position of a column in a table.
        /// </summary>
        /// <param name="ColumnName">name of the column for which its required to know the position.
        /// </param>
        /// <returns></returns>
        public int Ordinal(String ColumnName)
        {
            // This uses the same 32-position count as Contains, so the ordinal returned can be
            // passed straight to the indexer. For example, DISSN_DESC gives position 16, not its
            // parameter slot 14.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysdisb.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// returns precision for a decimal value held in the underlying database.
        /// </summary>
        /// <param name="ColumnName">name of the column for which its required to know the precision.</param>
        /// <returns></returns>
        public int Precision(String ColumnName)
        {
            // Like Scale, this reads from the parameter definitions, so only the 30 stored columns
            // can be looked up.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLsysdisb);
        }
        /// <summary>
        /// Returns scale for a underlying database column.
        /// </summary>
        /// <param name="ColumnName">Name of the column.</param>
        /// <returns></returns>
        public int Scale(String ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLsysdisb);
        }
        /// <summary>
        /// 7.3.3.3.3 Table number (SQL) This method 
        /// ordinarily only has relevance to SQL tables.
        /// 
        /// SQL based tables require an integer equivalent to provide the SQLInterface
        /// with a lookup to the underlying information concerning a particular database.
        /// </summary>
        /// <returns>integer value to reference the table and associated information.
        /// </returns>
        public int TableNumber()
        {
            // The table number is 0 until Open runs. After Open it is the value returned by
            // SqlOpenTable.
            return _tableNumber;
        }
        #endregion//
        /// <summary>
        /// ASCII representation of the integer autonumber. This column is not directly editable as the value is supplied
        /// from the underlying database. Its useful to circumstancial, highly optimised internal algorithms - which lock records
        /// for atomic updates. It amounts to a highly optimised ability to alter the value. Obviously, the default value of negative one (-1) and zero (0)
        /// represent unallocated records.
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 throws if the Value holds DBNull. Clear sets 0, so a cleared row
            // reads as 0.
            get { return Convert.ToInt32(paramSQLsysdisb[0].Value); }
            set { paramSQLsysdisb[0].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String TYPE
        {
            // Trailing spaces are trimmed on read. The setter stores the value as given.
            get { return paramSQLsysdisb[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[1].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String CODE
        {
            get { return paramSQLsysdisb[2].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[2].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DESCRIPTION
        {
            get { return paramSQLsysdisb[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[3].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public decimal LINE_NO
        {
            // Convert.ToDecimal throws on DBNull. Clear sets 0 for every decimal slot (4, 5, 6,
            // 16, 17 and 28).
            get { return Convert.ToDecimal(paramSQLsysdisb[4].Value); }
            set { paramSQLsysdisb[4].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public decimal LAST_PERIOD
        {
            get { return Convert.ToDecimal(paramSQLsysdisb[5].Value); }
            set { paramSQLsysdisb[5].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public decimal LAST_YEAR
        {
            get { return Convert.ToDecimal(paramSQLsysdisb[6].Value); }
            set { paramSQLsysdisb[6].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public DateTime LAST_DATE
        {
            // The value read back may be 1753-01-01 where an earlier date was set, because the
            // setter raises it.
            get { return Convert.ToDateTime(paramSQLsysdisb[7].Value); }
            // This is the same clamp the indexer applies at position 7. Dates at or before
            // 1753-01-01 are raised to that date so SQL Server accepts the parameter.
            set { paramSQLsysdisb[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DR_BRANCH
        {
            get { return paramSQLsysdisb[8].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[8].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DR_ACCOUNT
        {
            get { return paramSQLsysdisb[9].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[9].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String CR_BRANCH
        {
            get { return paramSQLsysdisb[10].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[10].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String CR_ACCOUNT
        {
            get { return paramSQLsysdisb[11].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[11].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String EXAMINE_BRANCH
        {
            get { return paramSQLsysdisb[12].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[12].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String BRANCH
        {
            // This view depends on EXAMINE_BRANCH. It shows the first five characters, and the
            // getter of EXAMINE_BRANCH has already trimmed the trailing spaces.
            get { return EXAMINE_BRANCH.PadRight(5).Substring(0, 5).TrimEnd(); }
            // This rebuilds EXAMINE_BRANCH from the new value, padded or cut to exactly five
            // characters. Since the column itself holds five characters, BRANCH and EXAMINE_BRANCH
            // always carry the same text.
            set { EXAMINE_BRANCH = EXAMINE_BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 5); }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String EXAMINE_ACCOUNT
        {
            get { return paramSQLsysdisb[13].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[13].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DISSECTION
        {
            // Characters 1 to 10 of EXAMINE_ACCOUNT. The value is padded to fifteen first, so an
            // empty or short account reads as blank or partial instead of throwing.
            get { return EXAMINE_ACCOUNT.PadRight(15).Substring(0, 10).TrimEnd(); }
            // Only the first ten characters change. The last five stay as they were. For example,
            // "1234567890ABCDE" set to "77" becomes "77        ABCDE", and reading DISSECTION then
            // gives "77".
            set { EXAMINE_ACCOUNT = EXAMINE_ACCOUNT.PadRight(15).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 15); }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DISSN_DESC
        {
            get { return paramSQLsysdisb[14].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[14].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DISB_TYPE
        {
            get { return paramSQLsysdisb[15].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[15].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public decimal AMOUNT
        {
            get { return Convert.ToDecimal(paramSQLsysdisb[16].Value); }
            set { paramSQLsysdisb[16].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public decimal PERCENTAGE
        {
            get { return Convert.ToDecimal(paramSQLsysdisb[17].Value); }
            set { paramSQLsysdisb[17].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String PCNT_FIELD
        {
            get { return paramSQLsysdisb[18].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[18].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DIVIDEND_BRANCH
        {
            get { return paramSQLsysdisb[19].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[19].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DIVIDEND_ACCOUN
        {
            get { return paramSQLsysdisb[20].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[20].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DIVISOR_BRANCH
        {
            get { return paramSQLsysdisb[21].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[21].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String DIVISOR_ACCOUNT
        {
            get { return paramSQLsysdisb[22].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[22].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String RATIO_FIELD
        {
            get { return paramSQLsysdisb[23].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[23].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String JOB_FLAG
        {
            get { return paramSQLsysdisb[24].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[24].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String JOB_NO
        {
            get { return paramSQLsysdisb[25].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[25].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String COST_HEAD
        {
            get { return paramSQLsysdisb[26].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[26].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String JOB_DISSN
        {
            get { return paramSQLsysdisb[27].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[27].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysdisb[28].Value); }
            set { paramSQLsysdisb[28].Value = value; }
        }
        /// <summary>
        /// ASCII User editable field
        /// </summary>
        public String SPARE_STR
        {
            get { return paramSQLsysdisb[29].Value.ToString().TrimEnd(); }
            set { paramSQLsysdisb[29].Value = value; }
        }
        /// <summary>
        /// Positions here are not parameter slots. BRANCH (13) and DISSECTION (15) are views over
        /// other columns, so from position 14 on each position is two or one ahead of its slot:
        /// position 14 reads slot 13, position 16 reads slot 14, and position 31 reads slot 29.
        /// There are 32 positions for 30 slots. Because this indexer is declared with new, it only
        /// applies when called through a Sysdisb reference. A call through an AbstractTable
        /// reference reaches the base indexer instead.
        /// </summary>
        public new object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: { return Convert.ToInt32(paramSQLsysdisb[0].Value); }//RECNUM
                    case 1: { return paramSQLsysdisb[1].Value.ToString().TrimEnd(); }//TYPE
                    case 2: { return paramSQLsysdisb[2].Value.ToString().TrimEnd(); }//CODE
                    case 3: { return paramSQLsysdisb[3].Value.ToString().TrimEnd(); }//DESCRIPTION
                    case 4: { return Convert.ToDecimal(paramSQLsysdisb[4].Value); }//LINE_NO
                    case 5: { return Convert.ToDecimal(paramSQLsysdisb[5].Value); }//LAST_PERIOD
                    case 6: { return Convert.ToDecimal(paramSQLsysdisb[6].Value); }//LAST_YEAR
                    case 7: { return Convert.ToDateTime(paramSQLsysdisb[7].Value); }//LAST_DATE
                    case 8: { return paramSQLsysdisb[8].Value.ToString().TrimEnd(); }//DR_BRANCH
                    case 9: { return paramSQLsysdisb[9].Value.ToString().TrimEnd(); }//DR_ACCOUNT
                    case 10: { return paramSQLsysdisb[10].Value.ToString().TrimEnd(); }//CR_BRANCH
                    case 11: { return paramSQLsysdisb[11].Value.ToString().TrimEnd(); }//CR_ACCOUNT
                    case 12: { return paramSQLsysdisb[12].Value.ToString().TrimEnd(); }//EXAMINE_BRANCH
                    // BRANCH is not stored. It reads the first five characters of EXAMINE_BRANCH,
                    // padded first so that a shorter value does not throw in Substring.
                    case 13: { return EXAMINE_BRANCH.PadRight(5).Substring(0, 5).TrimEnd(); }//BRANCH
                    case 14: { return paramSQLsysdisb[13].Value.ToString().TrimEnd(); }//EXAMINE_ACCOUNT
                    // DISSECTION is not stored. It reads the first ten of the fifteen characters
                    // of EXAMINE_ACCOUNT.
                    case 15: { return EXAMINE_ACCOUNT.PadRight(15).Substring(0, 10).TrimEnd(); }//DISSECTION
                    case 16: { return paramSQLsysdisb[14].Value.ToString().TrimEnd(); }//DISSN_DESC
                    case 17: { return paramSQLsysdisb[15].Value.ToString().TrimEnd(); }//DISB_TYPE
                    case 18: { return Convert.ToDecimal(paramSQLsysdisb[16].Value); }//AMOUNT
                    case 19: { return Convert.ToDecimal(paramSQLsysdisb[17].Value); }//PERCENTAGE
                    case 20: { return paramSQLsysdisb[18].Value.ToString().TrimEnd(); }//PCNT_FIELD
                    case 21: { return paramSQLsysdisb[19].Value.ToString().TrimEnd(); }//DIVIDEND_BRANCH
                    case 22: { return paramSQLsysdisb[20].Value.ToString().TrimEnd(); }//DIVIDEND_ACCOUN
                    case 23: { return paramSQLsysdisb[21].Value.ToString().TrimEnd(); }//DIVISOR_BRANCH
                    case 24: { return paramSQLsysdisb[22].Value.ToString().TrimEnd(); }//DIVISOR_ACCOUNT
                    case 25: { return paramSQLsysdisb[23].Value.ToString().TrimEnd(); }//RATIO_FIELD
                    case 26: { return paramSQLsysdisb[24].Value.ToString().TrimEnd(); }//JOB_FLAG
                    case 27: { return paramSQLsysdisb[25].Value.ToString().TrimEnd(); }//JOB_NO
                    case 28: { return paramSQLsysdisb[26].Value.ToString().TrimEnd(); }//COST_HEAD
                    case 29: { return paramSQLsysdisb[27].Value.ToString().TrimEnd(); }//JOB_DISSN
                    case 30: { return Convert.ToDecimal(paramSQLsysdisb[28].Value); }//EDIT_STATUS
                    case 31: { return paramSQLsysdisb[29].Value.ToString().TrimEnd(); }//SPARE_STR
                    // Any position outside 0 to 31 reads as an empty string rather than throwing,
                    // so a bad position shows up as a blank value.
                    default: { return String.Empty; }
                }
            }//get - INDEXOR
            set
            {
                switch (index)
                {
                    case 0: { paramSQLsysdisb[0].Value = value; break; }//RECNUM
                    case 1: { paramSQLsysdisb[1].Value = value; break; }//TYPE
                    case 2: { paramSQLsysdisb[2].Value = value; break; }//CODE
                    case 3: { paramSQLsysdisb[3].Value = value; break; }//DESCRIPTION
                    case 4: { paramSQLsysdisb[4].Value = value; break; }//LINE_NO
                    case 5: { paramSQLsysdisb[5].Value = value; break; }//LAST_PERIOD
                    case 6: { paramSQLsysdisb[6].Value = value; break; }//LAST_YEAR
                    // Any date on or before 1753-01-01 is stored as 1753-01-01, the lowest value
                    // an SQL datetime column accepts. The value must convert to DateTime, or
                    // Convert throws before anything is stored.
                    case 7: { paramSQLsysdisb[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; break; }//LAST_DATE
                    case 8: { paramSQLsysdisb[8].Value = value; break; }//DR_BRANCH
                    case 9: { paramSQLsysdisb[9].Value = value; break; }//DR_ACCOUNT
                    case 10: { paramSQLsysdisb[10].Value = value; break; }//CR_BRANCH
                    case 11: { paramSQLsysdisb[11].Value = value; break; }//CR_ACCOUNT
                    case 12: { paramSQLsysdisb[12].Value = value; break; }//EXAMINE_BRANCH
                    // This writes the first five characters of EXAMINE_BRANCH. A shorter value is
                    // padded with spaces and a longer one is cut to five. For example, "XYZ"
                    // stores "XYZ  ", and the trailing spaces are trimmed on read.
                    case 13: { EXAMINE_BRANCH = EXAMINE_BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 5); break; }//BRANCH
                    case 14: { paramSQLsysdisb[13].Value = value; break; }//EXAMINE_ACCOUNT
                    // This replaces the first ten characters of EXAMINE_ACCOUNT and keeps
                    // characters 11 to 15. For example, with "1234567890ABCDE" stored, writing
                    // "77" stores "77        ABCDE".
                    case 15: { EXAMINE_ACCOUNT = EXAMINE_ACCOUNT.PadRight(15).Remove(0, 10).Insert(0, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 15); break; }//DISSECTION
                    case 16: { paramSQLsysdisb[14].Value = value; break; }//DISSN_DESC
                    case 17: { paramSQLsysdisb[15].Value = value; break; }//DISB_TYPE
                    case 18: { paramSQLsysdisb[16].Value = value; break; }//AMOUNT
                    case 19: { paramSQLsysdisb[17].Value = value; break; }//PERCENTAGE
                    case 20: { paramSQLsysdisb[18].Value = value; break; }//PCNT_FIELD
                    case 21: { paramSQLsysdisb[19].Value = value; break; }//DIVIDEND_BRANCH
                    case 22: { paramSQLsysdisb[20].Value = value; break; }//DIVIDEND_ACCOUN
                    case 23: { paramSQLsysdisb[21].Value = value; break; }//DIVISOR_BRANCH
                    case 24: { paramSQLsysdisb[22].Value = value; break; }//DIVISOR_ACCOUNT
                    case 25: { paramSQLsysdisb[23].Value = value; break; }//RATIO_FIELD
                    case 26: { paramSQLsysdisb[24].Value = value; break; }//JOB_FLAG
                    case 27: { paramSQLsysdisb[25].Value = value; break; }//JOB_NO
                    case 28: { paramSQLsysdisb[26].Value = value; break; }//COST_HEAD
                    case 29: { paramSQLsysdisb[27].Value = value; break; }//JOB_DISSN
                    case 30: { paramSQLsysdisb[28].Value = value; break; }//EDIT_STATUS
                    // A position outside 0 to 31 matches no case, so the write is dropped without
                    // error.
                    case 31: { paramSQLsysdisb[29].Value = value; break; }//SPARE_STR
                }
            }//Set - Indexor
        }//NamedIndexor
    }
}
