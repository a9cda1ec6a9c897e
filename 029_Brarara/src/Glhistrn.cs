using System;
using System.Data;

namespace Brarara
{
    /// <summary>
    /// representation of the Glhistrn table from an Exceed file design
    /// Table  glhistrn  record length  240
    /// </summary>
    public class Glhistrn : AbstractTable
    {
        internal SqlInterface SqlInterface;
        /// <summary>
        /// General History Transaction File
        /// </summary>
        internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal bool _fileIsOpen;
        internal bool _found;
        internal string _fileName = "glhistrn";
        /// <summary>
        /// Ordinals of fields made by overlapping other fields. 24 is BRANCH_ACCOUNT, which is
        /// built from BRANCH and ACCOUNT and has no parameter slot.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 24 };
        internal int _fileMode;
        internal int _openStatus;
        internal bool _status;
        internal int _tableNumber;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per stored field, in table column order. The array index is the field
        /// number minus one, and it is the buffer shared by find, save and delete.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLglhistrn = new System.Data.SqlClient.SqlParameter[27];

        /// <summary>
        /// constructor for Table  glhistrn  record length  240
        /// </summary>
        /// <param name="SQLInt"></param>
        public Glhistrn(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // Names and types must match the SQL columns; string sizes give the column widths used
            // by MaxLength and by the data tables built from this buffer.
            paramSQLglhistrn[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", SqlDbType.Int); // F1[system,system]
            paramSQLglhistrn[1] = new System.Data.SqlClient.SqlParameter("@YEAR", SqlDbType.Decimal); // F2[system,system]
            paramSQLglhistrn[2] = new System.Data.SqlClient.SqlParameter("@BRANCH", SqlDbType.VarChar, 5); // F3[system,system]{k1}
            paramSQLglhistrn[3] = new System.Data.SqlClient.SqlParameter("@ACCOUNT", SqlDbType.VarChar, 15); // F4[system,system]{k1}
            paramSQLglhistrn[4] = new System.Data.SqlClient.SqlParameter("@CONTRA_BRANCH", SqlDbType.VarChar, 5); // F5[system,system]{k2}
            paramSQLglhistrn[5] = new System.Data.SqlClient.SqlParameter("@CONTRA", SqlDbType.VarChar, 15); // F6[system,system]{k2}
            paramSQLglhistrn[6] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60); // F7[system,system]
            paramSQLglhistrn[7] = new System.Data.SqlClient.SqlParameter("@OPERATOR", SqlDbType.VarChar, 10); // F8[system,system]
            paramSQLglhistrn[8] = new System.Data.SqlClient.SqlParameter("@PROJECT", SqlDbType.VarChar, 8); // F9[system,system]
            paramSQLglhistrn[9] = new System.Data.SqlClient.SqlParameter("@DATE", SqlDbType.DateTime); // F10[system,system]{k1}
            paramSQLglhistrn[10] = new System.Data.SqlClient.SqlParameter("@AMOUNT", SqlDbType.Decimal); // F11[system,system]
            paramSQLglhistrn[11] = new System.Data.SqlClient.SqlParameter("@TYPE", SqlDbType.VarChar, 2); // F12[system,system]
            paramSQLglhistrn[12] = new System.Data.SqlClient.SqlParameter("@STATUS", SqlDbType.Decimal); // F13[system,system]
            paramSQLglhistrn[13] = new System.Data.SqlClient.SqlParameter("@SOURCE", SqlDbType.VarChar, 30); // F14[system,system]
            paramSQLglhistrn[14] = new System.Data.SqlClient.SqlParameter("@REFERENCE", SqlDbType.VarChar, 30); // F15[system,system]
            paramSQLglhistrn[15] = new System.Data.SqlClient.SqlParameter("@REFERENCE2", SqlDbType.VarChar, 30); // F16[system,system]{k3}
            paramSQLglhistrn[16] = new System.Data.SqlClient.SqlParameter("@REFERENCE3", SqlDbType.VarChar, 30); // F17[system,system]{k4}
            paramSQLglhistrn[17] = new System.Data.SqlClient.SqlParameter("@TRANSACTION", SqlDbType.VarChar, 10); // F18[system,system]
            paramSQLglhistrn[18] = new System.Data.SqlClient.SqlParameter("@BATCH", SqlDbType.Decimal); // F19[system,system]
            paramSQLglhistrn[19] = new System.Data.SqlClient.SqlParameter("@GL_PERIOD", SqlDbType.Decimal); // F20[system,system]
            paramSQLglhistrn[20] = new System.Data.SqlClient.SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal); // F21[system,system]
            paramSQLglhistrn[21] = new System.Data.SqlClient.SqlParameter("@CURRENCY_RATE", SqlDbType.Decimal); // F22[system,system]
            paramSQLglhistrn[22] = new System.Data.SqlClient.SqlParameter("@FROM_EXCH_CODE", SqlDbType.VarChar, 3); // F23[system,system]
            paramSQLglhistrn[23] = new System.Data.SqlClient.SqlParameter("@TO_EXCH_CODE", SqlDbType.VarChar, 3); // F24[system,system]
            paramSQLglhistrn[24] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", SqlDbType.Decimal); // F25[system,system]
            paramSQLglhistrn[25] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal); // F26[system,spare]
            paramSQLglhistrn[26] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100); // F27[system,spare]

            // Every parameter value must be set before first use, because the getters call
            // ToString and Convert on the values and a null value would make ToString throw.
            Clear();
        }

        #region Methods
        /// <summary>
        /// cslear all values in buffer of Glhistrn
        /// </summary>
        public override void Clear()
        {
            // Each value is reset to its type's zero value with the matching .NET type (int,
            // decimal, string, DateTime), so the getters convert cleanly.
            paramSQLglhistrn[0].Value = (int)0; // F1[system,system]
            paramSQLglhistrn[1].Value = (decimal)0; // F2[system,system]
            paramSQLglhistrn[2].Value = string.Empty; // F3[system,system]{k1}
            paramSQLglhistrn[3].Value = string.Empty; // F4[system,system]{k1}
            paramSQLglhistrn[4].Value = string.Empty; // F5[system,system]{k2}
            paramSQLglhistrn[5].Value = string.Empty; // F6[system,system]{k2}
            paramSQLglhistrn[6].Value = string.Empty; // F7[system,system]
            paramSQLglhistrn[7].Value = string.Empty; // F8[system,system]
            paramSQLglhistrn[8].Value = string.Empty; // F9[system,system]
            // Cleared records get _baseDate (1900-01-01) rather than the 1753 floor, so an empty
            // record's DATE reads as 1900-01-01.
            paramSQLglhistrn[9].Value = _baseDate; // F10[system,system]{k1}
            paramSQLglhistrn[10].Value = (decimal)0; // F11[system,system]
            paramSQLglhistrn[11].Value = string.Empty; // F12[system,system]
            paramSQLglhistrn[12].Value = (decimal)0; // F13[system,system]
            paramSQLglhistrn[13].Value = string.Empty; // F14[system,system]
            paramSQLglhistrn[14].Value = string.Empty; // F15[system,system]
            paramSQLglhistrn[15].Value = string.Empty; // F16[system,system]{k3}
            paramSQLglhistrn[16].Value = string.Empty; // F17[system,system]{k4}
            paramSQLglhistrn[17].Value = string.Empty; // F18[system,system]
            paramSQLglhistrn[18].Value = (decimal)0; // F19[system,system]
            paramSQLglhistrn[19].Value = (decimal)0; // F20[system,system]
            paramSQLglhistrn[20].Value = (decimal)0; // F21[system,system]
            paramSQLglhistrn[21].Value = (decimal)0; // F22[system,system]
            paramSQLglhistrn[22].Value = string.Empty; // F23[system,system]
            paramSQLglhistrn[23].Value = string.Empty; // F24[system,system]
            paramSQLglhistrn[24].Value = (decimal)0; // F25[system,system]
            paramSQLglhistrn[25].Value = (decimal)0; // F26[system,spare]
            paramSQLglhistrn[26].Value = string.Empty; // F27[system,spare]
            // A cleared buffer counts as not read, so Reread won't reload a record after Clear.
            _status = false;
            _found = false;
        }
        /// <summary>
        /// close the file
        /// </summary>
        public override void Close()
        {
            // Only local flags are reset. The table number is kept, and no unlock is sent.
            _status = false;
            _found=false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// delete a record on the file
        /// </summary>
        public override void Delete()
        {
            // The record to delete is identified from the current buffer values. The buffer is not
            // cleared afterwards, but both flags are reset, so Reread won't reload it.
            SqlInterface.SqlDeleteRecord(ref paramSQLglhistrn, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// creates a new row in supplied datatable based on the current values in memory
        /// </summary>
        /// <param name="dt">Database to load with record values</param>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            // Rows use the parameter values as stored, so the overlap field is not included and
            // string values are not trimmed.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLglhistrn);
        }
        /// <summary>
        /// return true if ColumnName is a valid column on Glhistrn
        /// </summary>
        /// <param name="ColumnName">string holding logical Table Field name</param>
        /// <returns></returns>
        public bool Contains(string ColumnName)
        {
            // The column count is parameters plus overlap fields (27 + 1 = 28), so ordinals 0-27
            // are valid, including the overlap ordinal.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglhistrn.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// return a Datatable for records from current Glhistrn
        /// </summary>
        /// <returns></returns>
        public DataTable CreateDataTable()
        {
            // Columns come from the 27 parameters, not from the 28 ordinals, so a data table has
            // no BRANCH_ACCOUNT column.
            return Utilities.CreateDataTable(_fileName, ref paramSQLglhistrn);
        }
        /// <summary>
        /// return true if the last operation found a record
        /// </summary>
        /// <returns></returns>
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// return the maximum length of ColumnName
        /// </summary>
        /// <param name="ColumnName">string holding logical Table Field name</param>
        /// <returns></returns>
        public int MaxLength(string ColumnName)
        {
            // Looked up from the parameter definitions, so the overlap field name has no size
            // here.
            return Utilities.MaxLength(ColumnName, ref paramSQLglhistrn);
        }
        /// <summary>
        /// return the ordinal number of ColumnName on Glhistrn
        /// </summary>
        /// <param name="ColumnName">string holding logical Table Field name</param>
        /// <returns></returns>
        public int Ordinal(string ColumnName)
        {
            // Uses the same 28-column count as Contains, so ordinals here line up with the
            // indexer's switch.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglhistrn.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// return the precision of ColumnName
        /// </summary>
        /// <param name="ColumnName">string holding logical Table Field name</param>
        /// <returns></returns>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLglhistrn);
        }
        /// <summary>
        /// return the scale of ColumnName
        /// </summary>
        /// <param name="ColumnName">string holding logical Table Field name</param>
        /// <returns></returns>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLglhistrn);
        }
        /// <summary>
        /// return the table number assigned when the file was opened
        /// </summary>
        /// <returns></returns>
        public int TableNumber()
        {
            return _tableNumber;
        }
        /// <summary>
        /// file definition, returns schema integer values
        /// </summary>
        /// <param name="CurrentNumberOfRows">number of rows in table</param>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int x0 = 0;
            int x1 = 0;
            int x2 = 0;
            int x3 = 0;
            int x4 = 0;
            string x5 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref x0, ref x1, ref x2, ref x3, ref x4, ref x5);
        }
        /// <summary>
        /// file definition, returns schema integer values
        /// </summary>
        /// <param name="CurrentNumberOfRows">Data base current number of rows</param>
        /// <param name="MaximumNumberOfRows">Database maximum number of rows</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int x0 = 0;
            int x1 = 0;
            int x2 = 0;
            int x3 = 0;
            string x4 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x0, ref x1, ref x2, ref x3, ref x4);
        }
        /// <summary>
        /// file definition, returns schema integer values
        /// </summary>
        /// <param name="CurrentNumberOfRows">Database current row count</param>
        /// <param name="MaximumNumberOfRows">Database maximum row count</param>
        /// <param name="NumberOfColumns">Number of columns retrieved from database</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int x0 = 0;
            int x1 = 0;
            int x2 = 0;
            string x3 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref x0, ref x1, ref x2, ref x3);
        }
        /// <summary>
        /// file definition, returns schema integer values
        /// </summary>
        /// <param name="CurrentNumberOfRows">Database numbers of rows in database now</param>
        /// <param name="MaximumNumberOfRows">Database maximum number of rows. can be 0</param>
        /// <param name="NumberOfColumns">Number of Columns of data in database table</param>
        /// <param name="RowLength">Length of a row of data in the database now</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int x0 = 0;
            int x1 = 0;
            string x2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref x0, ref x1, ref x2);
        }
        /// <summary>
        /// file definition, returns schema integer values
        /// </summary>
        /// <param name="CurrentNumberOfRows">Database Current number of rows</param>
        /// <param name="MaximumNumberOfRows">Database maximum number of rows</param>
        /// <param name="NumberOfColumns">Database Number of columns</param>
        /// <param name="RowLength">Database Current row length</param>
        /// <param name="Flags">Database flags, Standard file has none,private has private flag, temp has temp flag</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int x0 = 0;
            string x1 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref x0, ref x1);
        }
        /// <summary>
        /// file definition, returns schema integer values
        /// </summary>
        /// <param name="CurrentNumberOfRows">Database curernt number of rows</param>
        /// <param name="MaximumNumberOfRows">Database maximum number of rows</param>
        /// <param name="NumberOfColumns">Number of Columns</param>
        /// <param name="RowLength">ready Length</param>
        /// <param name="Flags">Table flags, will always be 0. Compressed will have file_mode flag</param>
        /// <param name="FileVersion">UID set at Create Table, used for replication</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string x = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref x);
        }
        /// <summary>
        /// file definition, returns schema integer values
        /// </summary>
        /// <param name="CurrentNumberOfRows">Rows in file</param>
        /// <param name="MaximumNumberOfRows">Maximum rows in file</param>
        /// <param name="NumberOfColumns">Number of columns in file</param>
        /// <param name="RowLength">Length of each record in File</param>
        /// <param name="Flags">file flags</param>
        /// <param name="FileVersion">unique ID</param>
        /// <param name="CompressionTable">Name of compression table if compressed, empty otherwise</param>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, version and compression are fixed values for a SQL-backed table; only the row
            // and column counts come from SqlGetTableStats.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // The shorter FileDef overloads forward here with throwaway locals, so every overload
            // makes this same single stats call.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// file status
        /// </summary>
        /// <param name="Filename">Logical name of file</param>
        /// <param name="OpenStatus">status; 0=closed, 1=open
        /// <warning>different to C/ISAM</warning>
        /// </param>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int x = 0;
            FileStat(ref Filename, ref OpenStatus, ref x);
        }
        /// <summary>
        /// file status
        /// </summary>
        /// <param name="Filename">Logical name of file</param>
        /// <param name="OpenStatus">status; 0=closed, 1=open</param>
        /// <param name="FileMode">Read/Write mode; 0=ReadWrite, 1=SHARE_DENY_NONE,
        /// 3= SHARE_DENY_WRITE, 4=SHARE_EXCLUSIVE</param>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // This reports cached state only and makes no database call; OpenStatus is 0 until
            // Open, 1 after Open or ZeroFile, and 3 after a successful find.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Find a record on the File
        /// </summary>
        /// <param name="FOUND">true if record found</param>
        /// <param name="relativeOperator">relative operator, usually will be 0 =EQUAL</param>
        /// <param name="index">index to use, as created in Data Designer</param>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The find key is taken from the current buffer values, and a match overwrites the
            // buffer with the record read.
            _found = SqlInterface.SqlGetRecord(ref paramSQLglhistrn, _tableNumber, relativeOperator, index);
            _status = _found;
            // Open status 3 marks a record held after a successful find; it stays set until Open,
            // Close or ZeroFile resets it.
            if (_found) _openStatus = 3; // locked in Hold Protocol
            FOUND = _found;
        }
        /// <summary>
        /// Opens the file
        /// </summary>
        public override void Open()
        {
            // The table number returned here is used by every later SqlInterface call; calling
            // those before Open passes 0.
            _tableNumber = SqlInterface.SqlOpenTable("glhistrn");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// builds and populates relational object structures
        /// </summary>
        public override void Relate()
        {
        }
        /// <summary>
        /// Sets the current record back to what was last read on the file
        /// </summary>
        public override void Reread()
        {
            // Reread hits the table only when the last operation left a valid record. Otherwise
            // _found keeps its previous value and _status is then copied from it.
            if (_status) { _found = SqlInterface.SqlReread(ref paramSQLglhistrn, _tableNumber); }
            _status = _found;
        }
        /// <summary>
        /// Save a record on the file
        /// </summary>
        public override void Save()
        {
            // The result of the write becomes both _found and _status, so Reread after a failed
            // save does nothing.
            _found = SqlInterface.SqlPutRecord(ref paramSQLglhistrn, _tableNumber);
            _status = _found;

        }
        /// <summary>
        /// Unlock the last locked record
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Delete the content of the file
        /// </summary>
        public override void ZeroFile()
        {
            // The truncate result is overwritten just below; success or failure of the truncate is
            // not reported to callers.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // After emptying the table the buffer is cleared too, so no stale record remains in
            // memory.
            Clear();
        }
        #endregion

        #region Accessors
        public int RECNUM
        {
            set { paramSQLglhistrn[0].Value = value; }
            // Convert.ToInt32 would fail if a non-numeric value was placed in this slot through
            // the indexer, because the indexer doesn't check types.
            get { return Convert.ToInt32(paramSQLglhistrn[0].Value); }
        }
        public decimal YEAR
        {
            set { paramSQLglhistrn[1].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[1].Value); }
        }
        public string BRANCH
        {
            set { paramSQLglhistrn[2].Value = value; }
            // Trailing blanks are trimmed on read, so a value padded by the key setter comes back
            // without its padding.
            get { return paramSQLglhistrn[2].Value.ToString().TrimEnd(); }
        }
        public string ACCOUNT
        {
            set { paramSQLglhistrn[3].Value = value; }
            get { return paramSQLglhistrn[3].Value.ToString().TrimEnd(); }
        }
        public string CONTRA_BRANCH
        {
            set { paramSQLglhistrn[4].Value = value; }
            get { return paramSQLglhistrn[4].Value.ToString().TrimEnd(); }
        }
        public string CONTRA
        {
            set { paramSQLglhistrn[5].Value = value; }
            get { return paramSQLglhistrn[5].Value.ToString().TrimEnd(); }
        }
        public string DESCRIPTION
        {
            set { paramSQLglhistrn[6].Value = value; }
            get { return paramSQLglhistrn[6].Value.ToString().TrimEnd(); }
        }
        public string OPERATOR
        {
            set { paramSQLglhistrn[7].Value = value; }
            get { return paramSQLglhistrn[7].Value.ToString().TrimEnd(); }
        }
        public string PROJECT
        {
            set { paramSQLglhistrn[8].Value = value; }
            get { return paramSQLglhistrn[8].Value.ToString().TrimEnd(); }
        }
        public DateTime DATE
        {
            // Dates on or before the floor are replaced by _sqlMinDate, because SQL Server
            // datetime can't hold earlier values. Example: DateTime.MinValue is stored as
            // 1753-01-01.
            set { paramSQLglhistrn[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
            get { return Convert.ToDateTime(paramSQLglhistrn[9].Value); }
        }
        public decimal AMOUNT
        {
            set { paramSQLglhistrn[10].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[10].Value); }
        }
        public string TYPE
        {
            set { paramSQLglhistrn[11].Value = value; }
            get { return paramSQLglhistrn[11].Value.ToString().TrimEnd(); }
        }
        public decimal STATUS
        {
            set { paramSQLglhistrn[12].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[12].Value); }
        }
        public string SOURCE
        {
            set { paramSQLglhistrn[13].Value = value; }
            get { return paramSQLglhistrn[13].Value.ToString().TrimEnd(); }
        }
        public string REFERENCE
        {
            set { paramSQLglhistrn[14].Value = value; }
            get { return paramSQLglhistrn[14].Value.ToString().TrimEnd(); }
        }
        public string REFERENCE2
        {
            set { paramSQLglhistrn[15].Value = value; }
            get { return paramSQLglhistrn[15].Value.ToString().TrimEnd(); }
        }
        public string REFERENCE3
        {
            set { paramSQLglhistrn[16].Value = value; }
            get { return paramSQLglhistrn[16].Value.ToString().TrimEnd(); }
        }
        public string TRANSACTION
        {
            set { paramSQLglhistrn[17].Value = value; }
            get { return paramSQLglhistrn[17].Value.ToString().TrimEnd(); }
        }
        public decimal BATCH
        {
            set { paramSQLglhistrn[18].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[18].Value); }
        }
        public decimal GL_PERIOD
        {
            set { paramSQLglhistrn[19].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[19].Value); }
        }
        public decimal EXCHANGE_RATE
        {
            set { paramSQLglhistrn[20].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[20].Value); }
        }
        public decimal CURRENCY_RATE
        {
            set { paramSQLglhistrn[21].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[21].Value); }
        }
        public string FROM_EXCH_CODE
        {
            set { paramSQLglhistrn[22].Value = value; }
            get { return paramSQLglhistrn[22].Value.ToString().TrimEnd(); }
        }
        public string TO_EXCH_CODE
        {
            set { paramSQLglhistrn[23].Value = value; }
            get { return paramSQLglhistrn[23].Value.ToString().TrimEnd(); }
        }
        public string BRANCH_ACCOUNT
        {
            // key 1
            set
            {
                // Key 1 setter: the value is padded to 20 chars, then chars 0-4 become BRANCH and
                // chars 5-19 become ACCOUNT. Example: "HQ" + three spaces + "4000" gives BRANCH
                // "HQ   " and ACCOUNT "4000" padded to 15. A value longer than 20 chars has its
                // excess dropped.
                BRANCH = BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(20).Substring(0, 5)).Substring(0,5);
                // The Remove(0,15) clears the old ACCOUNT completely, so only the slice from the
                // new value survives; the final Substring(0,15) caps the column at its VarChar(15)
                // size.
                ACCOUNT = ACCOUNT.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(20).Substring(5, 15)).Substring(0, 15);
            }
            // BRANCH stays padded to 5 so ACCOUNT always starts at position 5, matching the
            // setter's split; only the trailing blanks of ACCOUNT are trimmed. An empty record
            // yields five spaces.
            get { return BRANCH.PadRight(5).Substring(0, 5) + ACCOUNT.PadRight(15).Substring(0, 15).TrimEnd(); }
        }
        public decimal EDIT_STATUS
        {
            set { paramSQLglhistrn[24].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[24].Value); }
        }
        public decimal SPARE_NUM_1
        {
            set { paramSQLglhistrn[25].Value = value; }
            get { return Convert.ToDecimal(paramSQLglhistrn[25].Value); }
        }
        public string SPARE_STR
        {
            set { paramSQLglhistrn[26].Value = value; }
            get { return paramSQLglhistrn[26].Value.ToString().TrimEnd(); }
        }
        /// <summary>
        /// indexer for columns of Glhistrn
        /// <param name="index">ordinal number of column based on 0</param>
        /// </summary>
        public object this[int index] // [self indexer]
        {
            set
            {
                switch (index)
                {
                    case 0: paramSQLglhistrn[0].Value = value; break;
                    case 1: paramSQLglhistrn[1].Value = value; break;
                    case 2: paramSQLglhistrn[2].Value = value; break;
                    case 3: paramSQLglhistrn[3].Value = value; break;
                    case 4: paramSQLglhistrn[4].Value = value; break;
                    case 5: paramSQLglhistrn[5].Value = value; break;
                    case 6: paramSQLglhistrn[6].Value = value; break;
                    case 7: paramSQLglhistrn[7].Value = value; break;
                    case 8: paramSQLglhistrn[8].Value = value; break;
                    // Same floor as the DATE setter. Convert.ToDateTime throws on a value that
                    // can't be converted, and a null becomes DateTime.MinValue, so it is stored as
                    // the floor date.
                    case 9: paramSQLglhistrn[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 10: paramSQLglhistrn[10].Value = value; break;
                    case 11: paramSQLglhistrn[11].Value = value; break;
                    case 12: paramSQLglhistrn[12].Value = value; break;
                    case 13: paramSQLglhistrn[13].Value = value; break;
                    case 14: paramSQLglhistrn[14].Value = value; break;
                    case 15: paramSQLglhistrn[15].Value = value; break;
                    case 16: paramSQLglhistrn[16].Value = value; break;
                    case 17: paramSQLglhistrn[17].Value = value; break;
                    case 18: paramSQLglhistrn[18].Value = value; break;
                    case 19: paramSQLglhistrn[19].Value = value; break;
                    case 20: paramSQLglhistrn[20].Value = value; break;
                    case 21: paramSQLglhistrn[21].Value = value; break;
                    case 22: paramSQLglhistrn[22].Value = value; break;
                    case 23: paramSQLglhistrn[23].Value = value; break;
                    case 24: // key 1
                        // Ordinal 24 is the overlap field BRANCH_ACCOUNT, which has no parameter
                        // of its own; from here on, indexer ordinals are one higher than parameter
                        // indexes (25 maps to parameter 24).
                        BRANCH = BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(20).Substring(0, 5)).Substring(0, 5);
                        ACCOUNT = ACCOUNT.PadRight(15).Remove(0, 15).Insert(0, value.ToString().PadRight(20).Substring(5, 15)).Substring(0, 15);
                        break;
                    // Parameter index is ordinal minus one because of the overlap field at ordinal
                    // 24; keep this offset if fields are added.
                    case 25: paramSQLglhistrn[24].Value = value; break;
                    case 26: paramSQLglhistrn[25].Value = value; break;
                    case 27: paramSQLglhistrn[26].Value = value; break;
                    default: break;
                }
            }
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLglhistrn[0].Value);
                    case 1: return Convert.ToDecimal(paramSQLglhistrn[1].Value);
                    case 2: return paramSQLglhistrn[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLglhistrn[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLglhistrn[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLglhistrn[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLglhistrn[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLglhistrn[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLglhistrn[8].Value.ToString().TrimEnd();
                    case 9: return Convert.ToDateTime(paramSQLglhistrn[9].Value);
                    case 10: return Convert.ToDecimal(paramSQLglhistrn[10].Value);
                    case 11: return paramSQLglhistrn[11].Value.ToString().TrimEnd();
                    case 12: return Convert.ToDecimal(paramSQLglhistrn[12].Value);
                    case 13: return paramSQLglhistrn[13].Value.ToString().TrimEnd();
                    case 14: return paramSQLglhistrn[14].Value.ToString().TrimEnd();
                    case 15: return paramSQLglhistrn[15].Value.ToString().TrimEnd();
                    case 16: return paramSQLglhistrn[16].Value.ToString().TrimEnd();
                    case 17: return paramSQLglhistrn[17].Value.ToString().TrimEnd();
                    case 18: return Convert.ToDecimal(paramSQLglhistrn[18].Value);
                    case 19: return Convert.ToDecimal(paramSQLglhistrn[19].Value);
                    case 20: return Convert.ToDecimal(paramSQLglhistrn[20].Value);
                    case 21: return Convert.ToDecimal(paramSQLglhistrn[21].Value);
                    case 22: return paramSQLglhistrn[22].Value.ToString().TrimEnd();
                    case 23: return paramSQLglhistrn[23].Value.ToString().TrimEnd();
                    case 24: // key 1
                        // Same composition as the BRANCH_ACCOUNT getter, so reads by ordinal and
                        // by name agree.
                        return BRANCH.PadRight(5).Substring(0, 5) + ACCOUNT.PadRight(15).Substring(0, 15).TrimEnd();
                    case 25: return Convert.ToDecimal(paramSQLglhistrn[24].Value);
                    case 26: return Convert.ToDecimal(paramSQLglhistrn[25].Value);
                    case 27: return paramSQLglhistrn[26].Value.ToString().TrimEnd();
                    default: break;
                }
                // Ordinals outside 0-27 give an empty string on read and are ignored on write,
                // with no exception.
                return string.Empty;
            } // get
        } // indexer
        #endregion
    } // class

}  // namespace
