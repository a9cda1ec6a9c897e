#pragma warning disable 1591
//----------------------------------------------------------------------------
//
//   Class         : Apglint.cs
//   Description   : Entity class for the APGLINT table
//
//  09/05/2012    New Apglint.cs created
//
//----------------------------------------------------------------------------

using System;
using System.Data.SqlClient;
using System.Data;

namespace Brarara
{
    /// <summary>
    /// Record class for the Apglint file
    /// </summary>
    public class Apglint : AbstractTable
    {
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();
        //variables
        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
       /// <summary>
       /// The array order is the column order: each property, the indexer and Clear address a
       /// column by its slot here, so inserting or moving a parameter shifts every index below it
       /// and all three must be changed together.
       /// </summary>
       internal SqlParameter[] paramSQLapglint = new SqlParameter[35];
       /// <summary>
       /// Value Clear puts in the DATE slot for an empty record.
       /// </summary>
       internal DateTime _baseDate=Convert.ToDateTime("1900-01-01 00:00:00");
       /// <summary>
       /// Earliest date SQL Server's datetime type accepts; the DATE setter and the indexer raise
       /// anything earlier or equal to this.
       /// </summary>
       internal DateTime _sqlMinDate=Convert.ToDateTime("1753-01-01 00:00:00");
       internal string _fileName = "apglint";
       /// <summary>
       /// Always empty here, so Contains and Ordinal search exactly the 35 parameter columns (35 +
       /// 0).
       /// </summary>
       internal int[] overlapFieldNumbers= new int[0];
        /// <summary>
        /// Constructor sets the SqlInterface for this class as well as setting the Sql Parameters
        /// </summary>
        /// <param name="SQLInt">An instance of the SQLInterface class</param>
        public Apglint(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            this.paramSQLapglint[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            this.paramSQLapglint[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar,5);
            this.paramSQLapglint[2] = new SqlParameter("@CREDITOR", SqlDbType.VarChar,10);
            this.paramSQLapglint[3] = new SqlParameter("@TYPE", SqlDbType.VarChar,2);
            this.paramSQLapglint[4] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar,20);
            this.paramSQLapglint[5] = new SqlParameter("@LINE_NO", SqlDbType.Decimal); //3,0
            this.paramSQLapglint[6] = new SqlParameter("@DISSECTION", SqlDbType.VarChar,10);
            this.paramSQLapglint[7] = new SqlParameter("@PO_NUMBER", SqlDbType.VarChar,10);
            this.paramSQLapglint[8] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar,60);
            this.paramSQLapglint[9] = new SqlParameter("@CREDIT_BRANCH", SqlDbType.VarChar,5);
            this.paramSQLapglint[10] = new SqlParameter("@CREDIT_ACCOUNT", SqlDbType.VarChar,15);
            this.paramSQLapglint[11] = new SqlParameter("@DEBIT_BRANCH", SqlDbType.VarChar,5);
            this.paramSQLapglint[12] = new SqlParameter("@DEBIT_ACCOUNT", SqlDbType.VarChar,15);
            this.paramSQLapglint[13] = new SqlParameter("@DATE", SqlDbType.DateTime);
            this.paramSQLapglint[14] = new SqlParameter("@STATUS", SqlDbType.Decimal); //1,0
            this.paramSQLapglint[15] = new SqlParameter("@SOURCE", SqlDbType.VarChar,10);
            this.paramSQLapglint[16] = new SqlParameter("@FUTURE_FLAG", SqlDbType.VarChar,1);
            this.paramSQLapglint[17] = new SqlParameter("@WHT_FLAG", SqlDbType.VarChar,1);
            this.paramSQLapglint[18] = new SqlParameter("@TAX_AMOUNT", SqlDbType.Decimal); //18,2
            this.paramSQLapglint[19] = new SqlParameter("@TAX_NR_AMOUNT", SqlDbType.Decimal); //18,2
            this.paramSQLapglint[20] = new SqlParameter("@AMOUNT", SqlDbType.Decimal); //18,2
            this.paramSQLapglint[21] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal); //12,8
            this.paramSQLapglint[22] = new SqlParameter("@OS_AMOUNT", SqlDbType.Decimal); //18,2
            this.paramSQLapglint[23] = new SqlParameter("@BAS_CODE", SqlDbType.VarChar,3);
            this.paramSQLapglint[24] = new SqlParameter("@JOB_NO", SqlDbType.VarChar,10);
            this.paramSQLapglint[25] = new SqlParameter("@COST_HEAD", SqlDbType.VarChar,5);
            this.paramSQLapglint[26] = new SqlParameter("@JOB_LINE", SqlDbType.Decimal); //3,0
            this.paramSQLapglint[27] = new SqlParameter("@EQUIPMENT_CODE", SqlDbType.VarChar,25);
            this.paramSQLapglint[28] = new SqlParameter("@EQUIPMENT_SERL", SqlDbType.VarChar,20);
            this.paramSQLapglint[29] = new SqlParameter("@OVERHEAD_CODE", SqlDbType.VarChar,10);
            this.paramSQLapglint[30] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal); //1,0
            this.paramSQLapglint[31] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal); //18,2
            this.paramSQLapglint[32] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal); //18,2
            this.paramSQLapglint[33] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal); //18,2
            this.paramSQLapglint[34] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,95);
       // Every parameter gets a typed default before any property getter can run; without it the
       // getters would call ToString or Convert on a null Value.
       Clear();//Call the clear method to clear out all the data
        }

    //Other Methods (Public)
    /// <summary>
    /// Clears the parameters by setting each one to a default type Eg (string empty, 0, etc)
    /// </summary>
        public override void Clear()
        {
            // Numeric slots reset to 0 and string slots to an empty string, matching the getters,
            // which convert decimals and trim strings. Clearing also drops the found and status
            // flags, so a following Reread does nothing until a Find or Save succeeds.
            this.paramSQLapglint[0].Value = 0;
            this.paramSQLapglint[1].Value = string.Empty;
            this.paramSQLapglint[2].Value = string.Empty;
            this.paramSQLapglint[3].Value = string.Empty;
            this.paramSQLapglint[4].Value = string.Empty;
            this.paramSQLapglint[5].Value = 0;
            this.paramSQLapglint[6].Value = string.Empty;
            this.paramSQLapglint[7].Value = string.Empty;
            this.paramSQLapglint[8].Value = string.Empty;
            this.paramSQLapglint[9].Value = string.Empty;
            this.paramSQLapglint[10].Value = string.Empty;
            this.paramSQLapglint[11].Value = string.Empty;
            this.paramSQLapglint[12].Value = string.Empty;
            // A cleared record carries 1900-01-01 rather than DateTime.MinValue, so the cleared
            // date already lies inside the range SQL Server's datetime type accepts.
            this.paramSQLapglint[13].Value =_baseDate;
            this.paramSQLapglint[14].Value = 0;
            this.paramSQLapglint[15].Value = string.Empty;
            this.paramSQLapglint[16].Value = string.Empty;
            this.paramSQLapglint[17].Value = string.Empty;
            this.paramSQLapglint[18].Value = 0;
            this.paramSQLapglint[19].Value = 0;
            this.paramSQLapglint[20].Value = 0;
            this.paramSQLapglint[21].Value = 0;
            this.paramSQLapglint[22].Value = 0;
            this.paramSQLapglint[23].Value = string.Empty;
            this.paramSQLapglint[24].Value = string.Empty;
            this.paramSQLapglint[25].Value = string.Empty;
            this.paramSQLapglint[26].Value = 0;
            this.paramSQLapglint[27].Value = string.Empty;
            this.paramSQLapglint[28].Value = string.Empty;
            this.paramSQLapglint[29].Value = string.Empty;
            this.paramSQLapglint[30].Value = 0;
            this.paramSQLapglint[31].Value = 0;
            this.paramSQLapglint[32].Value = 0;
            this.paramSQLapglint[33].Value = 0;
            this.paramSQLapglint[34].Value = string.Empty;
            _status = false;
            _found = false;
        }
    /// <summary>
    /// Closes the file/Table and sets values to be used in other methods
    /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
    /// <summary>
    /// Deletes a record from the file/table
    /// </summary>
        public override void Delete()
        {
            // The record to delete is identified from the current parameter values, so they must
            // still hold the row found or read earlier. The flags are cleared afterwards, but the
            // parameter values are left in place.
            SqlInterface.SqlDeleteRecord(ref paramSQLapglint, _tableNumber);
            _status = false;
            _found = false;
        }
    //FileDef Overloads
        #region "FileDef Overloads"
        /// <summary>
        /// FileDef - 1 par - Returns the Number of Current Rows on the Table/File.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Integer. Current Number of Rows in the File/Table</param>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            // Every shorter FileDef overload fills the outputs it does not return with throwaway
            // locals and calls the seven-argument form, so all of them read the same table
            // statistics.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// FileDef -2 pars - Returns the Number of Current Rows and the Maximum number of Rows on the File/Table
        /// </summary>
        /// <param name="CurrentNumberOfRows">Integer. Current number of rows in the File/Table</param>
        /// <param name="MaximumNumberOfRows">Interger. Maximum number of rows the File/Table can take</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// FileDef - 3 pars - Returns Info on the number of Current Rows, Maximum number of rows and number of columns on the file/table
        /// </summary>
        /// <param name="CurrentNumberOfRows">Integer. Current number of rows in the File/Table</param>
        /// <param name="MaximumNumberOfRows">Interger. Maximum number of rows the File/Table can take</param>
        /// <param name="NumberOfColumns">Interger. The number of columns on the File/Table</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// FileDef - 4 pars - Returns info on Number of Current Rows, Maximum number of rows, number of columns in the file/table, 
        /// as well as the length of a row of a File/Table
        /// </summary>
        /// <param name="CurrentNumberOfRows">Integer. Current number of rows in the File/Table</param>
        /// <param name="MaximumNumberOfRows">Interger. Maximum number of rows the File/Table can take</param>
        /// <param name="NumberOfColumns">Interger. The number of columns on the File/Table</param>
        /// <param name="RowLength">Integer. The length of a row measured in the number of columns</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// FileDef - 5 pars - Returns info on Number of Current Rows, Maximum number of rows, number of columns in the file/table, 
        /// the lenght of a row measured in number of columns in the File/Table, as well as the Flag status of the Table when it was opened
        /// </summary>
        /// <param name="CurrentNumberOfRows">Integer. Current number of rows in the File/Table</param>
        /// <param name="MaximumNumberOfRows">Interger. Maximum number of rows the File/Table can take</param>
        /// <param name="NumberOfColumns">Interger. The number of columns on the File/Table</param>
        /// <param name="RowLength">Integer. The length of a row measured in the number of columns</param>
        /// <param name="Flags">Integer. TP Flag Status when the file/table was opened</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// FileDef - 6 pars - Returns info on Number of Current Rows, Maximum number of rows, number of columns in the file/table, 
        /// the lenght of a row measured in number of columns in the File/Table, the Flag status of the Table when it was opened
        /// as well as the Version of the actual File/Table
        /// </summary>
        /// <param name="CurrentNumberOfRows">Integer. Current number of rows in the File/Table</param>
        /// <param name="MaximumNumberOfRows">Interger. Maximum number of rows the File/Table can take</param>
        /// <param name="NumberOfColumns">Interger. The number of columns on the File/Table</param>
        /// <param name="RowLength">Integer. The length of a row measured in the number of columns</param>
        /// <param name="Flags">Integer. TP Flag Status when the File/Table was opened</param>
        /// <param name="FileVersion">Integer. File/Table version information.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// FileDef - 7 pars - Returns info on Number of Current Rows, Maximum number of rows, number of columns in the file/table, 
        /// the lenght of a row measured in number of columns in the File/Table, the Flag status of the Table when it was opened, the Version 
        /// of the actual File/Table as well as information about the compression table if it exists.
        /// </summary>
        /// <param name="CurrentNumberOfRows">Integer. Current number of rows in the File/Table</param>
        /// <param name="MaximumNumberOfRows">Interger. Maximum number of rows the File/Table can take</param>
        /// <param name="NumberOfColumns">Interger. The number of columns on the File/Table</param>
        /// <param name="RowLength">Integer. The length of a row measured in the number of columns</param>
        /// <param name="Flags">Integer. TP Flag Status when the file/table was opened</param>
        /// <param name="FileVersion">Integer. File/Table version information.</param>
        /// <param name="CompressionTable">String. Compression Table Information.</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, version and compression table are fixed values for this table; only the four
            // row and column counts come from the database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Relies on _tableNumber, which is set only by Open; before Open it is 0.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

        }
        #endregion
    //FileStat Overloaded methods
        #region "FileStat Overloads"
    /// <summary>
    /// FileStat - 2 pars - Shows the FileName and Open Status to the users.
    /// </summary>
    /// <param name="Filename">String. The File/Table Name</param>
    /// <param name="OpenStatus">Integer. The Open Status of the File/Table</param>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
    /// <summary>
    /// Fileset -3 pars - Shows the FileName, Open Status on the Table and Lock Mode 
    /// </summary>
    /// <param name="Filename">String. The File/Table Name</param>
    /// <param name="OpenStatus">Integer. The Open Status of the File/Table</param>
    /// <param name="FileMode">Integer. The Lock Mode of the File/Table</param>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
{
            // Reports cached state only: the open status is 1 after Open or ZeroFile, 3 after a
            // successful Find and 0 after Close. _fileMode is never assigned in this class, so it
            // stays 0.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
}
        #endregion
    //Find Overloaded methods
    /// <summary>
    /// Find-3 pars-Finds a specific record based on the relative operator and index provided
    /// </summary>
    /// <param name="FOUND">Boolean: True if record is found, false otherwise</param>
    /// <param name="relativeOperator">Integer: This is the relative operator, which 
    /// uses the standard ISAM notation: =,&gt;=,&lt;=,&lt;,&gt;, and 0 which is converted to &gt;=, to specify the relative location for the next record</param>
    /// <param name="index">Integer: The index that is to be used to determine the next relative record</param>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The parameter array serves as both the search key and the result buffer; on success
            // it holds the found row, so the key fields must be set before calling. The relative
            // operator 0 is treated as >=.
            _found = SqlInterface.SqlGetRecord(ref paramSQLapglint, _tableNumber, relativeOperator, index);
            _status = _found;
            // A failed Find leaves the open status unchanged rather than resetting it.
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
    /// <summary>
    /// Opens the table to make it ready to do CRUD operations
    /// </summary>
        public override void Open()
        {
            // The table number returned here is used by every later database call on this object,
            // so Open must come before Find, Save, Delete, FileDef, Contains or Ordinal.
            _tableNumber = SqlInterface.SqlOpenTable("apglint");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
    /// <summary>
    /// used to relate to Other Tables
    /// </summary>
        public override void Relate()
        {

        }
    /// <summary>
    /// Reads the database and makes sure the current record is upto date
    /// </summary>
        public override void Reread()
        {
            // Only rereads when the last Find, Reread or Save succeeded; otherwise it just copies
            // the found flag into status, so a record that was never read stays unread.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLapglint, _tableNumber);
            }
            _status = _found;
        }
    /// <summary>
    /// Saves the information to the Database
    /// </summary>
        public override void Save()
        {
            // Whether this inserts or updates is decided by the interface from the current values.
            // The result is kept in both flags, so a failed save also makes Reread skip.
            _found = SqlInterface.SqlPutRecord(ref paramSQLapglint, _tableNumber);
            _status = _found;
        }
    /// <summary>
    /// Unlocks the Table after use.
    /// </summary>
        public override void Unlock()
        {
            // Releases locks through the shared interface, not only for this table.
            SqlInterface.SqlUnlock();
        }
    /// <summary>
    /// Erases all the rows from the file/Table
    /// </summary>
        public override void ZeroFile()
        {
            // The truncate result is overwritten straight away; ZeroFile always leaves the flags
            // false, the table marked open (1) and the fields cleared.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        //User Defined methods
        #region "User Defined Methods"
        /// <summary>
        /// Adds the Current row to a DataTable
        /// </summary>
        /// <param name="dt">A DataTable Reference</param>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Copies the current parameter values as a new row; the DataTable is expected to have
            // the columns built by CreateDataTable.
            Utilities.AddCurrentRowToTable(ref dt,ref paramSQLapglint);
        }
        /// <summary>
        /// Check to see if a Column exists in the DataTable - Allow either real name or nickname
        /// </summary>
        /// <param name="ColumnName">String of the Column Name to check for</param>
        /// <returns>Boolean: True if the Column is found, false otherwise.</returns>
        public bool Contains(string ColumnName)
        {
            // The column count passed is the parameter count plus the overlap count, 35 + 0 = 35
            // for this table; adding parameters or overlap fields changes the range searched.
            return Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLapglint.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// Build a DataTable to the Provided specifications.
        /// </summary>
        /// <returns>A DataTable based on the Tablename and parameter list</returns>
        public DataTable CreateDataTable()
        {
            // Columns are built from the parameter list in array order and named after the table
            // name held in _fileName.
            return Utilities.CreateDataTable(_fileName, ref paramSQLapglint);
        }
        /// <summary>
        /// Determine if a previous Find Method Succeeded
        /// </summary>
        /// <returns>Boolean: True is previous Find was successful, False Otherwise</returns>
        public bool Found()
        {
            // Reflects the last Find, Reread, Save, Clear, Delete or ZeroFile, not only Find.
            return _found;
        }
        /// <summary>
        /// Find the Maximum Length of a Column based on the Column Name
        /// </summary>
        /// <param name="ColumnName">String: The Column Name to check</param>
        /// <returns>An Integer of the maximum length of the column. -1 if Column not found</returns>
        public int MaxLength(string ColumnName)
        {
            return (Utilities.MaxLength(ColumnName,ref paramSQLapglint));
        }
        /// <summary>
        /// Find the Ordinal Number for a Given Column.
        /// </summary>
        /// <param name="ColumnName">String: The Column Name</param>
        /// <returns>An integer of the Ordinal number of the column. -1 if not found</returns>
        public int Ordinal(string ColumnName)
        {
            // Uses the same 35-column bound as Contains, so the two agree on which names exist.
            return (Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames,_tableNumber, paramSQLapglint.Length + overlapFieldNumbers.Length));
        }
        /// <summary>
        /// Find Precision for a numeric column based on Column Name
        /// </summary>
        /// <param name="ColumnName">String: The columnname to be checked</param>
        /// <returns>Integer - The Precision fpor a number Type Column. 0 Otherwise</returns>
        public int Precision(string ColumnName)
        {
            return (Utilities.Precision(ColumnName,ref paramSQLapglint));
        }
        /// <summary>
        /// Find Scale for a numeric column based on Column Name
        /// </summary>
        /// <param name="ColumnName">String: The columnname to be checked</param>
        /// <returns>Integer - The Scale fpor a number Type Column. 0 Otherwise</returns>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName,ref paramSQLapglint);
        }

        /// <summary>
        /// Returns the Table's assigned Number from the Database/Nexus
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        #endregion
        //Properties
        /// <summary>
        /// Gets or Sets the Value for the RECNUM
        /// </summary>
        /// <value>System.Int32 -10 [ @RECNUM ] </value>
        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 throws if the value was set to something non-numeric through the
                // indexer.
                return System.Convert.ToInt32(this.paramSQLapglint[0].Value);
            }
            set
            {
                this.paramSQLapglint[0].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the BRANCH
        /// </summary>
        /// <value>System.String -5 [ @BRANCH ] </value>
        public string BRANCH
        {
            get
            {
                // Trailing spaces are dropped on read, so fixed-width padding from the database
                // never reaches callers; the setter stores the value as given.
                return this.paramSQLapglint[1].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[1].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the CREDITOR
        /// </summary>
        /// <value>System.String -10 [ @CREDITOR ] </value>
        public string CREDITOR
        {
            get
            {
                return this.paramSQLapglint[2].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[2].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the TYPE
        /// </summary>
        /// <value>System.String -2 [ @TYPE ] </value>
        public string TYPE
        {
            get
            {
                return this.paramSQLapglint[3].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[3].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the TRAN_NO
        /// </summary>
        /// <value>System.String -20 [ @TRAN_NO ] </value>
        public string TRAN_NO
        {
            get
            {
                return this.paramSQLapglint[4].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[4].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the LINE_NO
        /// </summary>
        /// <value>System.Int32 -0 [ @LINE_NO ] </value>
        public decimal LINE_NO
        {
            get
            {
                // Held as decimal although the column is numeric with scale 0; a fractional value
                // is kept here and left to the database to round.
                return System.Convert.ToDecimal(this.paramSQLapglint[5].Value);
            }
            set
            {
                this.paramSQLapglint[5].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the DISSECTION
        /// </summary>
        /// <value>System.String -10 [ @DISSECTION ] </value>
        public string DISSECTION
        {
            get
            {
                return this.paramSQLapglint[6].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[6].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the PO_NUMBER
        /// </summary>
        /// <value>System.String -10 [ @PO_NUMBER ] </value>
        public string PO_NUMBER
        {
            get
            {
                return this.paramSQLapglint[7].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[7].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the DESCRIPTION
        /// </summary>
        /// <value>System.String -60 [ @DESCRIPTION ] </value>
        public string DESCRIPTION
        {
            get
            {
                return this.paramSQLapglint[8].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[8].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the CREDIT_BRANCH
        /// </summary>
        /// <value>System.String -5 [ @CREDIT_BRANCH ] </value>
        public string CREDIT_BRANCH
        {
            get
            {
                return this.paramSQLapglint[9].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[9].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the CREDIT_ACCOUNT
        /// </summary>
        /// <value>System.String -15 [ @CREDIT_ACCOUNT ] </value>
        public string CREDIT_ACCOUNT
        {
            get
            {
                return this.paramSQLapglint[10].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[10].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the DEBIT_BRANCH
        /// </summary>
        /// <value>System.String -5 [ @DEBIT_BRANCH ] </value>
        public string DEBIT_BRANCH
        {
            get
            {
                return this.paramSQLapglint[11].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[11].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the DEBIT_ACCOUNT
        /// </summary>
        /// <value>System.String -15 [ @DEBIT_ACCOUNT ] </value>
        public string DEBIT_ACCOUNT
        {
            get
            {
                return this.paramSQLapglint[12].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[12].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the DATE
        /// </summary>
        /// <value>System.DateTime [ @DATE ] </value>
        public DateTime DATE
        {
            get
            {
                return System.Convert.ToDateTime(this.paramSQLapglint[13].Value);
            }
            set
            {
                // Any value on or before 1753-01-01 is stored as that date instead, because SQL
                // Server's datetime type cannot hold an earlier date. For example,
                // DateTime.MinValue or the 1900-01-01 cleared value passes through unchanged only
                // if it is later than 1753-01-01, so 1900-01-01 is kept and 0001-01-01 becomes
                // 1753-01-01.
                this.paramSQLapglint[13].Value = ((System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate) ;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the STATUS
        /// </summary>
        /// <value>System.Int32 -0 [ @STATUS ] </value>
        public decimal STATUS
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[14].Value);
            }
            set
            {
                this.paramSQLapglint[14].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the SOURCE
        /// </summary>
        /// <value>System.String -10 [ @SOURCE ] </value>
        public string SOURCE
        {
            get
            {
                return this.paramSQLapglint[15].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[15].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the FUTURE_FLAG
        /// </summary>
        /// <value>System.String -1 [ @FUTURE_FLAG ] </value>
        public string FUTURE_FLAG
        {
            get
            {
                return this.paramSQLapglint[16].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[16].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the WHT_FLAG
        /// </summary>
        /// <value>System.String -1 [ @WHT_FLAG ] </value>
        public string WHT_FLAG
        {
            get
            {
                return this.paramSQLapglint[17].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[17].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the TAX_AMOUNT
        /// </summary>
        /// <value>System.Decimal -2 [ @TAX_AMOUNT ] </value>
        public decimal TAX_AMOUNT
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[18].Value);
            }
            set
            {
                this.paramSQLapglint[18].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the TAX_NR_AMOUNT
        /// </summary>
        /// <value>System.Decimal -2 [ @TAX_NR_AMOUNT ] </value>
        public decimal TAX_NR_AMOUNT
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[19].Value);
            }
            set
            {
                this.paramSQLapglint[19].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the AMOUNT
        /// </summary>
        /// <value>System.Decimal -2 [ @AMOUNT ] </value>
        public decimal AMOUNT
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[20].Value);
            }
            set
            {
                this.paramSQLapglint[20].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the EXCHANGE_RATE
        /// </summary>
        /// <value>System.Decimal -8 [ @EXCHANGE_RATE ] </value>
        public decimal EXCHANGE_RATE
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[21].Value);
            }
            set
            {
                this.paramSQLapglint[21].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the OS_AMOUNT
        /// </summary>
        /// <value>System.Decimal -2 [ @OS_AMOUNT ] </value>
        public decimal OS_AMOUNT
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[22].Value);
            }
            set
            {
                this.paramSQLapglint[22].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the BAS_CODE
        /// </summary>
        /// <value>System.String -3 [ @BAS_CODE ] </value>
        public string BAS_CODE
        {
            get
            {
                return this.paramSQLapglint[23].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[23].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the JOB_NO
        /// </summary>
        /// <value>System.String -10 [ @JOB_NO ] </value>
        public string JOB_NO
        {
            get
            {
                return this.paramSQLapglint[24].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[24].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the COST_HEAD
        /// </summary>
        /// <value>System.String -5 [ @COST_HEAD ] </value>
        public string COST_HEAD
        {
            get
            {
                return this.paramSQLapglint[25].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[25].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the JOB_LINE
        /// </summary>
        /// <value>System.Int32 -0 [ @JOB_LINE ] </value>
        public decimal JOB_LINE
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[26].Value);
            }
            set
            {
                this.paramSQLapglint[26].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the EQUIPMENT_CODE
        /// </summary>
        /// <value>System.String -25 [ @EQUIPMENT_CODE ] </value>
        public string EQUIPMENT_CODE
        {
            get
            {
                return this.paramSQLapglint[27].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[27].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the EQUIPMENT_SERL
        /// </summary>
        /// <value>System.String -20 [ @EQUIPMENT_SERL ] </value>
        public string EQUIPMENT_SERL
        {
            get
            {
                return this.paramSQLapglint[28].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[28].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the OVERHEAD_CODE
        /// </summary>
        /// <value>System.String -10 [ @OVERHEAD_CODE ] </value>
        public string OVERHEAD_CODE
        {
            get
            {
                return this.paramSQLapglint[29].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[29].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the EDIT_STATUS
        /// </summary>
        /// <value>System.Int32 -0 [ @EDIT_STATUS ] </value>
        public decimal EDIT_STATUS
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[30].Value);
            }
            set
            {
                this.paramSQLapglint[30].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the SPARE_NUM_1
        /// </summary>
        /// <value>System.Decimal -2 [ @SPARE_NUM_1 ] </value>
        public decimal SPARE_NUM_1
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[31].Value);
            }
            set
            {
                this.paramSQLapglint[31].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the SPARE_NUM_2
        /// </summary>
        /// <value>System.Decimal -2 [ @SPARE_NUM_2 ] </value>
        public decimal SPARE_NUM_2
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[32].Value);
            }
            set
            {
                this.paramSQLapglint[32].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the SPARE_NUM_3
        /// </summary>
        /// <value>System.Decimal -2 [ @SPARE_NUM_3 ] </value>
        public decimal SPARE_NUM_3
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLapglint[33].Value);
            }
            set
            {
                this.paramSQLapglint[33].Value = value;
            }
        }
        /// <summary>
        /// Gets or Sets the Value for the SPARE_STR
        /// </summary>
        /// <value>System.String -95 [ @SPARE_STR ] </value>
        public string SPARE_STR
        {
            get
            {
                return this.paramSQLapglint[34].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLapglint[34].Value = value;
            }
        }

    //Indexer to retrieve parameters
        /// <summary>
        /// Indexer method to retrieve the value of a parameter
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each slot returns the same converted type as its property, so strings come back
                // trimmed and numbers as int or decimal.
                switch (index)
                {
                    case 0:
                        return System.Convert.ToInt32(this.paramSQLapglint[0].Value);
                    case 1:
                        return this.paramSQLapglint[1].Value.ToString().TrimEnd();
                    case 2:
                        return this.paramSQLapglint[2].Value.ToString().TrimEnd();
                    case 3:
                        return this.paramSQLapglint[3].Value.ToString().TrimEnd();
                    case 4:
                        return this.paramSQLapglint[4].Value.ToString().TrimEnd();
                    case 5:
                        return System.Convert.ToDecimal(this.paramSQLapglint[5].Value);
                    case 6:
                        return this.paramSQLapglint[6].Value.ToString().TrimEnd();
                    case 7:
                        return this.paramSQLapglint[7].Value.ToString().TrimEnd();
                    case 8:
                        return this.paramSQLapglint[8].Value.ToString().TrimEnd();
                    case 9:
                        return this.paramSQLapglint[9].Value.ToString().TrimEnd();
                    case 10:
                        return this.paramSQLapglint[10].Value.ToString().TrimEnd();
                    case 11:
                        return this.paramSQLapglint[11].Value.ToString().TrimEnd();
                    case 12:
                        return this.paramSQLapglint[12].Value.ToString().TrimEnd();
                    case 13:
                        return System.Convert.ToDateTime(this.paramSQLapglint[13].Value);
                    case 14:
                        return System.Convert.ToDecimal(this.paramSQLapglint[14].Value);
                    case 15:
                        return this.paramSQLapglint[15].Value.ToString().TrimEnd();
                    case 16:
                        return this.paramSQLapglint[16].Value.ToString().TrimEnd();
                    case 17:
                        return this.paramSQLapglint[17].Value.ToString().TrimEnd();
                    case 18:
                        return System.Convert.ToDecimal(this.paramSQLapglint[18].Value);
                    case 19:
                        return System.Convert.ToDecimal(this.paramSQLapglint[19].Value);
                    case 20:
                        return System.Convert.ToDecimal(this.paramSQLapglint[20].Value);
                    case 21:
                        return System.Convert.ToDecimal(this.paramSQLapglint[21].Value);
                    case 22:
                        return System.Convert.ToDecimal(this.paramSQLapglint[22].Value);
                    case 23:
                        return this.paramSQLapglint[23].Value.ToString().TrimEnd();
                    case 24:
                        return this.paramSQLapglint[24].Value.ToString().TrimEnd();
                    case 25:
                        return this.paramSQLapglint[25].Value.ToString().TrimEnd();
                    case 26:
                        return System.Convert.ToDecimal(this.paramSQLapglint[26].Value);
                    case 27:
                        return this.paramSQLapglint[27].Value.ToString().TrimEnd();
                    case 28:
                        return this.paramSQLapglint[28].Value.ToString().TrimEnd();
                    case 29:
                        return this.paramSQLapglint[29].Value.ToString().TrimEnd();
                    case 30:
                        return System.Convert.ToDecimal(this.paramSQLapglint[30].Value);
                    case 31:
                        return System.Convert.ToDecimal(this.paramSQLapglint[31].Value);
                    case 32:
                        return System.Convert.ToDecimal(this.paramSQLapglint[32].Value);
                    case 33:
                        return System.Convert.ToDecimal(this.paramSQLapglint[33].Value);
                    case 34:
                        return this.paramSQLapglint[34].Value.ToString().TrimEnd();
                    default:
                        // An index outside 0 to 34 returns an empty string instead of throwing.
                        return string.Empty;
                }
            }
            set
            {
                // An index outside 0 to 34 is ignored without an error.
                switch (index)
                {
                    case 0:
                        // Values are stored unchecked, except the DATE slot; a wrong type only
                        // fails later when read back or saved.
                        this.paramSQLapglint[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLapglint[1].Value = value;
                        break;
                    case 2:
                        this.paramSQLapglint[2].Value = value;
                        break;
                    case 3:
                        this.paramSQLapglint[3].Value = value;
                        break;
                    case 4:
                        this.paramSQLapglint[4].Value = value;
                        break;
                    case 5:
                        this.paramSQLapglint[5].Value = value;
                        break;
                    case 6:
                        this.paramSQLapglint[6].Value = value;
                        break;
                    case 7:
                        this.paramSQLapglint[7].Value = value;
                        break;
                    case 8:
                        this.paramSQLapglint[8].Value = value;
                        break;
                    case 9:
                        this.paramSQLapglint[9].Value = value;
                        break;
                    case 10:
                        this.paramSQLapglint[10].Value = value;
                        break;
                    case 11:
                        this.paramSQLapglint[11].Value = value;
                        break;
                    case 12:
                        this.paramSQLapglint[12].Value = value;
                        break;
                    case 13:
                        // Same floor as the DATE property: a date not later than 1753-01-01 is
                        // replaced by 1753-01-01. Unlike the other slots, the value is run through
                        // Convert.ToDateTime first, so a value that cannot be converted throws
                        // here rather than being stored.
                        this.paramSQLapglint[13].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value :  _sqlMinDate;
                        break;
                    case 14:
                        this.paramSQLapglint[14].Value = value;
                        break;
                    case 15:
                        this.paramSQLapglint[15].Value = value;
                        break;
                    case 16:
                        this.paramSQLapglint[16].Value = value;
                        break;
                    case 17:
                        this.paramSQLapglint[17].Value = value;
                        break;
                    case 18:
                        this.paramSQLapglint[18].Value = value;
                        break;
                    case 19:
                        this.paramSQLapglint[19].Value = value;
                        break;
                    case 20:
                        this.paramSQLapglint[20].Value = value;
                        break;
                    case 21:
                        this.paramSQLapglint[21].Value = value;
                        break;
                    case 22:
                        this.paramSQLapglint[22].Value = value;
                        break;
                    case 23:
                        this.paramSQLapglint[23].Value = value;
                        break;
                    case 24:
                        this.paramSQLapglint[24].Value = value;
                        break;
                    case 25:
                        this.paramSQLapglint[25].Value = value;
                        break;
                    case 26:
                        this.paramSQLapglint[26].Value = value;
                        break;
                    case 27:
                        this.paramSQLapglint[27].Value = value;
                        break;
                    case 28:
                        this.paramSQLapglint[28].Value = value;
                        break;
                    case 29:
                        this.paramSQLapglint[29].Value = value;
                        break;
                    case 30:
                        this.paramSQLapglint[30].Value = value;
                        break;
                    case 31:
                        this.paramSQLapglint[31].Value = value;
                        break;
                    case 32:
                        this.paramSQLapglint[32].Value = value;
                        break;
                    case 33:
                        this.paramSQLapglint[33].Value = value;
                        break;
                    case 34:
                        this.paramSQLapglint[34].Value = value;
                        break;
                }
            }
        }
    }
}
#pragma warning restore 1591
