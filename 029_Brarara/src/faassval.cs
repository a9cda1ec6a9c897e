/*
 * Holds one row of the faassval SQL table in memory as thirty SqlParameter objects and hands that
 * array to SqlInterface to find, reread, save and delete rows. The constructor builds the
 * parameters and clears them. Open must then be called to get the table number that the other
 * database calls pass on. Typed properties and an integer indexer read and write the parameter
 * values directly, so a Find fills them and a Save sends whatever they currently hold. The _found,
 * _status and _openStatus fields record the outcome of the last call and are shared by all the
 * operations.
 */
using System;
using System.Data;
using Brarara;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations for faassval, with each database step delegated to
    /// SqlInterface and the row buffer kept in paramSQLfaassval.
    /// </summary>
    public class Faassval : AbstractTable
    {
        /// <summary>
        /// Stored from the constructor and used for every database call; it also supplies
        /// NexusFieldNames for Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Set from the boolean result of SqlGetRecord, SqlReread or SqlPutRecord; Clear, Close,
        /// Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find and Save, and gates Reread: a reread only reaches the database
        /// while this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Stays 0 until Open assigns the value returned by SqlOpenTable, and every table-level
        /// call uses it, so Open has to come first.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a Find that locates a row; a failed
        /// Find leaves it as it was.
        /// </summary>
        internal int _openStatus ;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The row buffer: the position of each parameter is fixed, and the properties, the indexer
        /// and Clear all address parameters by these positions, so reordering the array breaks
        /// them.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLfaassval = new System.Data.SqlClient.SqlParameter[30];
        /// <summary>
        /// Default value Clear puts into the four DateTime parameters.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for dates written through the setters, matching the smallest value SQL
        /// Server's datetime type accepts; any earlier or equal date is replaced by this one.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "faassval";
        /// <summary>
        /// Partial Key PRIMARY from file faassval which can overlap other keys
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 3};
        /// <summary>
        /// Keeps the caller's SqlInterface, creates every parameter with its name, SQL type and,
        /// for strings, its maximum length, then clears the values.
        /// </summary>
        public Faassval(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Parameter names match the column names; Utilities looks columns up through these
            // parameters for MaxLength, Precision, Scale and DataTable building.
            paramSQLfaassval[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLfaassval[1] = new System.Data.SqlClient.SqlParameter("@ASSET_ID", System.Data.SqlDbType.VarChar, 10);
            paramSQLfaassval[2] = new System.Data.SqlClient.SqlParameter("@VALUE_TYPE", System.Data.SqlDbType.VarChar, 10);
            paramSQLfaassval[3] = new System.Data.SqlClient.SqlParameter("@ASSET_BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLfaassval[4] = new System.Data.SqlClient.SqlParameter("@METHOD", System.Data.SqlDbType.VarChar, 3);
            // Decimal parameters are created without an explicit precision or scale.
            paramSQLfaassval[5] = new System.Data.SqlClient.SqlParameter("@RATE", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[6] = new System.Data.SqlClient.SqlParameter("@DEP_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[7] = new System.Data.SqlClient.SqlParameter("@OPENING_WDV", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[8] = new System.Data.SqlClient.SqlParameter("@WDV", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[9] = new System.Data.SqlClient.SqlParameter("@ANNUAL_DEP", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[10] = new System.Data.SqlClient.SqlParameter("@DEP_YTD", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[11] = new System.Data.SqlClient.SqlParameter("@PVT_YTD", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[12] = new System.Data.SqlClient.SqlParameter("@ASSESS_YTD", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[13] = new System.Data.SqlClient.SqlParameter("@DEDUCT_YTD", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[14] = new System.Data.SqlClient.SqlParameter("@CARRY_AT_VAL", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[15] = new System.Data.SqlClient.SqlParameter("@CARRY_AT_DEP", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[16] = new System.Data.SqlClient.SqlParameter("@REVAL_RESERVE", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[17] = new System.Data.SqlClient.SqlParameter("@REVAL_LOSS", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[18] = new System.Data.SqlClient.SqlParameter("@LAST_DEPRECIATE", System.Data.SqlDbType.DateTime);
            paramSQLfaassval[19] = new System.Data.SqlClient.SqlParameter("@STOP_DEP_VALUE", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[20] = new System.Data.SqlClient.SqlParameter("@START_DEP", System.Data.SqlDbType.DateTime);
            paramSQLfaassval[21] = new System.Data.SqlClient.SqlParameter("@END_DEP", System.Data.SqlDbType.DateTime);
            paramSQLfaassval[22] = new System.Data.SqlClient.SqlParameter("@VALUE_CHG_YTD", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[23] = new System.Data.SqlClient.SqlParameter("@VALUE_CHG_DATE", System.Data.SqlDbType.DateTime);
            paramSQLfaassval[24] = new System.Data.SqlClient.SqlParameter("@DEP_PRE_VAL_CHG", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[25] = new System.Data.SqlClient.SqlParameter("@DEP_AFT_VAL_CHG", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[26] = new System.Data.SqlClient.SqlParameter("@GL_TRANSFER_YN", System.Data.SqlDbType.VarChar, 1);
            paramSQLfaassval[27] = new System.Data.SqlClient.SqlParameter("@INIT_VALN", System.Data.SqlDbType.VarChar, 1);
            paramSQLfaassval[28] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLfaassval[29] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 1);

            // Clear runs last because it needs every array slot filled; assigning Value on a null
            // slot would throw.
            this.Clear();
        }

        /// <summary>
        /// Resets the row buffer to blank values: 0 for numbers, empty strings for text, and
        /// _baseDate for dates. It also drops the found flags but leaves _tableNumber and
        /// _openStatus alone, so the table stays open.
        /// </summary>
        public override void Clear()
        {
            paramSQLfaassval[0].Value = 0;
            paramSQLfaassval[1].Value = String.Empty;
            paramSQLfaassval[2].Value = String.Empty;
            paramSQLfaassval[3].Value = String.Empty;
            paramSQLfaassval[4].Value = String.Empty;
            paramSQLfaassval[5].Value = 0;
            paramSQLfaassval[6].Value = 0;
            paramSQLfaassval[7].Value = 0;
            paramSQLfaassval[8].Value = 0;
            paramSQLfaassval[9].Value = 0;
            paramSQLfaassval[10].Value = 0;
            paramSQLfaassval[11].Value = 0;
            paramSQLfaassval[12].Value = 0;
            paramSQLfaassval[13].Value = 0;
            paramSQLfaassval[14].Value = 0;
            paramSQLfaassval[15].Value = 0;
            paramSQLfaassval[16].Value = 0;
            paramSQLfaassval[17].Value = 0;
            // Written directly rather than through the date properties, so the _sqlMinDate clamp
            // is skipped; _baseDate is later than the minimum in any case.
            paramSQLfaassval[18].Value = _baseDate;
            paramSQLfaassval[19].Value = 0;
            paramSQLfaassval[20].Value = _baseDate;
            paramSQLfaassval[21].Value = _baseDate;
            paramSQLfaassval[22].Value = 0;
            paramSQLfaassval[23].Value = _baseDate;
            paramSQLfaassval[24].Value = 0;
            paramSQLfaassval[25].Value = 0;
            paramSQLfaassval[26].Value = string.Empty;
            paramSQLfaassval[27].Value = string.Empty;
            paramSQLfaassval[28].Value = 0;
            paramSQLfaassval[29].Value = string.Empty;
            _status = false;
            _found = false;

        }

        /// <summary>
        /// Changes only the in-memory state and makes no SqlInterface call; _tableNumber keeps its
        /// old value.
        /// </summary>
        public override void Close()
        {
            this._status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer to SqlDeleteRecord and then clears both flags whatever that call
        /// did; the buffer values themselves are left in place.
        /// </summary>
        public override void Delete()
        {
            this.SqlInterface.SqlDeleteRecord(ref this.paramSQLfaassval, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload declares locals for the outputs it does not expose and
        /// forwards to the seven-argument version, so callers get only the counts they asked for.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int Flags = default(int);
            int FileVersion = default(int);
            int NumberOfColumns = default(int);
            int Rowlength = default(int);
            int MaximumNumberOfRows = default(int);
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref Rowlength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int Flags = default(int);
            int FileVersion = default(int);
            int NumberOfColumns = default(int);
            int Rowlength = default(int);
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref Rowlength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int Flags = default(int);
            int FileVersion = default(int);
            int Rowlength = default(int);
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref Rowlength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = default(int);
            int FileVersion = default(int);
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = default(int);
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed constants here; only the row and
        /// column figures come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards to the three-argument overload with a throwaway file mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int filemode = default(int);
            FileStat(ref Filename, ref OpenStatus, ref filemode);
        }

        /// <summary>
        /// Reports cached fields only, with no database call: the fixed file name, the current
        /// _openStatus and _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed straight to SqlGetRecord, which works from the
        /// buffer and refills it when a row is found; the result is copied to _found, _status and
        /// the caller's FOUND.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            this._found = SqlInterface.SqlGetRecord(ref this.paramSQLfaassval, this._tableNumber, relativeOperator, index);
            this._status = this._found;
            if (this._found)
            {
                // Marks the table as positioned on a row; a miss does not lower _openStatus back
                // to 1.
                this._openStatus = 3;
            }
            FOUND = this._found;
        }

        /// <summary>
        /// Asks SqlInterface for the table number of faassval and marks the file open; _found is
        /// not reset here.
        /// </summary>
        public override void Open()
        {
            this._tableNumber = this.SqlInterface.SqlOpenTable("faassval");
            this._fileIsOpen = true;
            this._status = false;
            this._openStatus = 1;
        }

        /// <summary>
        /// Has no body, so calling it changes no state.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// When _status is true, reloads the current row into the buffer and takes the new found
        /// result. When _status is false, no call is made and _status simply takes the existing
        /// _found value.
        /// </summary>
        public override void Reread()
        {
            if(this._status)
            {
                this._found = this.SqlInterface.SqlReread(ref this.paramSQLfaassval, this._tableNumber);
            }
            
            this._status = this._found;
        }

        /// <summary>
        /// Sends the buffer to SqlPutRecord and records the result in both flags, so a failed save
        /// leaves Found() false.
        /// </summary>
        public override void Save()
        {
            this._found = this.SqlInterface.SqlPutRecord(ref this.paramSQLfaassval, this._tableNumber);
            this._status = this._found;
        }

        /// <summary>
        /// Calls SqlUnlock without a table number, so the unlock is not scoped to this table by
        /// this class.
        /// </summary>
        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then resets both flags to false whatever SqlTruncateTable returned.
        /// It sets _openStatus back to 1 and blanks the buffer so no deleted row stays in memory.
        /// </summary>
        public override void ZeroFile()
        {
            this._found = this.SqlInterface.SqlTruncateTable(this._tableNumber);
            this._status = false;
            this._found = false;
            this._openStatus = 1;
            this.Clear();
        }

        /// <summary>
        /// Copies the current parameter values into dt as a new row, through Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLfaassval);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number across 31
        /// logical fields, so it depends on Open having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber,this.paramSQLfaassval.Length + this.overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds a DataTable named faassval whose columns come from the parameter definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(this._fileName, ref this.paramSQLfaassval);
        }

        public bool Found()
        {
            return this._found;
        }

        /// <summary>
        /// Reads from the parameter definitions rather than the database, so it works before Open.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref this.paramSQLfaassval);
        }

        public int Ordinal(string ColumnName)
        {
            // Returns the position among the 31 logical fields, where 3 is the combined key and
            // later fields sit one above their parameter index.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames,_tableNumber, this.paramSQLfaassval.Length + this.overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref this.paramSQLfaassval);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref this.paramSQLfaassval);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Converts the stored object with Convert.ToInt32, so a value set from another numeric
        /// type is read back as int.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(this.paramSQLfaassval[0].Value); }
            set { this.paramSQLfaassval[0].Value = value; }
        }

        public string ASSET_ID
        {
            // TrimEnd removes the padding that fixed-width values carry, so a stored "A1        "
            // reads as "A1".
            get { return this.paramSQLfaassval[1].Value.ToString().TrimEnd(); }
            set { this.paramSQLfaassval[1].Value = value; }
        }

        public string VALUE_TYPE
        {
            get { return this.paramSQLfaassval[2].Value.ToString().TrimEnd(); }
            set { this.paramSQLfaassval[2].Value = value; }
        }

        /// <summary>
        /// Combined key of ASSET_ID and VALUE_TYPE. The getter pads ASSET_ID to 10 characters and
        /// appends VALUE_TYPE with trailing spaces removed. For example, ASSET_ID "A1" and
        /// VALUE_TYPE "BOOK" give "A1" followed by eight spaces and then "BOOK", 14 characters in
        /// all.
        /// </summary>
        public string ASSET_VALN
        {
            get { return this.ASSET_ID.PadRight(10).Substring(0, 10) + this.VALUE_TYPE.PadRight(10).Substring(0, 10).TrimEnd(); }
            // The setter pads the value to 20 characters and gives characters 0 to 9 to ASSET_ID
            // and 10 to 19 to VALUE_TYPE. For example, "A1        BOOK" stores "A1        " and
            // "BOOK      ". The Remove and Insert on the old value reduce to exactly those 10 new
            // characters.
            set { this.ASSET_ID = this.ASSET_ID.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
this.VALUE_TYPE = this.VALUE_TYPE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
 }
        }

        public string ASSET_BRANCH
        {
            get { return this.paramSQLfaassval[3].Value.ToString().TrimEnd(); }
            set { this.paramSQLfaassval[3].Value = value; }
        }

        public string METHOD
        {
            get { return this.paramSQLfaassval[4].Value.ToString().TrimEnd(); }
            set { this.paramSQLfaassval[4].Value = value; }
        }

        public decimal RATE
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[5].Value); }
            set { this.paramSQLfaassval[5].Value = value; }
        }

        public decimal DEP_PERCENT
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[6].Value); }
            set { this.paramSQLfaassval[6].Value = value; }
        }

        public decimal OPENING_WDV
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[7].Value); }
            set { this.paramSQLfaassval[7].Value = value; }
        }

        public decimal WDV
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[8].Value); }
            set { this.paramSQLfaassval[8].Value = value; }
        }

        public decimal ANNUAL_DEP
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[9].Value); }
            set { this.paramSQLfaassval[9].Value = value; }
        }

        public decimal DEP_YTD
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[10].Value); }
            set { this.paramSQLfaassval[10].Value = value; }
        }

        public decimal PVT_YTD
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[11].Value); }
            set { this.paramSQLfaassval[11].Value = value; }
        }

        public decimal ASSESS_YTD
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[12].Value); }
            set { this.paramSQLfaassval[12].Value = value; }
        }

        public decimal DEDUCT_YTD
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[13].Value); }
            set { this.paramSQLfaassval[13].Value = value; }
        }

        public decimal CARRY_AT_VAL
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[14].Value); }
            set { this.paramSQLfaassval[14].Value = value; }
        }

        public decimal CARRY_AT_DEP
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[15].Value); }
            set { this.paramSQLfaassval[15].Value = value; }
        }

        public decimal REVAL_RESERVE
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[16].Value); }
            set { this.paramSQLfaassval[16].Value = value; }
        }

        public decimal REVAL_LOSS
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[17].Value); }
            set { this.paramSQLfaassval[17].Value = value; }
        }

        /// <summary>
        /// The setter stores the value only if it is later than 1753-01-01. For example,
        /// DateTime.MinValue or 1753-01-01 itself is stored as 1753-01-01, while 2020-06-30 is
        /// kept.
        /// </summary>
        public System.DateTime LAST_DEPRECIATE
        {
            get { return Convert.ToDateTime(this.paramSQLfaassval[18].Value); }
            set { this.paramSQLfaassval[18].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public decimal STOP_DEP_VALUE
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[19].Value); }
            set { this.paramSQLfaassval[19].Value = value; }
        }

        public System.DateTime START_DEP
        {
            get { return Convert.ToDateTime(this.paramSQLfaassval[20].Value); }
            set { this.paramSQLfaassval[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public System.DateTime END_DEP
        {
            get { return Convert.ToDateTime(this.paramSQLfaassval[21].Value); }
            set { this.paramSQLfaassval[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public decimal VALUE_CHG_YTD
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[22].Value); }
            set { this.paramSQLfaassval[22].Value = value; }
        }

        public System.DateTime VALUE_CHG_DATE
        {
            get { return Convert.ToDateTime(this.paramSQLfaassval[23].Value); }
            set { this.paramSQLfaassval[23].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public decimal DEP_PRE_VAL_CHG
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[24].Value); }
            set { this.paramSQLfaassval[24].Value = value; }
        }

        public decimal DEP_AFT_VAL_CHG
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[25].Value); }
            set { this.paramSQLfaassval[25].Value = value; }
        }

        public string GL_TRANSFER_YN
        {
            get { return this.paramSQLfaassval[26].Value.ToString().TrimEnd(); }
            set { this.paramSQLfaassval[26].Value = value; }
        }

        public string INIT_VALN
        {
            get { return this.paramSQLfaassval[27].Value.ToString().TrimEnd(); }
            set { this.paramSQLfaassval[27].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(this.paramSQLfaassval[28].Value); }
            set { this.paramSQLfaassval[28].Value = value; }
        }

        public string SPARE_STR
        {
            get { return this.paramSQLfaassval[29].Value.ToString().TrimEnd(); }
            set { this.paramSQLfaassval[29].Value = value; }
        }

        /// <summary>
        /// Exposes 31 logical fields over the 30 parameters. Positions 0 to 2 match parameters 0 to
        /// 2, and position 3 is the combined ASSET_VALN key. Positions 4 to 30 map to parameters 3
        /// to 29, so position n reads parameter n minus 1.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(this.paramSQLfaassval[0].Value);
                    case 1:
                        return this.paramSQLfaassval[1].Value.ToString().TrimEnd();
                    case 2:
                        return this.paramSQLfaassval[2].Value.ToString().TrimEnd();
                    case 3:
                        // Same composition as the ASSET_VALN getter: ASSET_ID padded to 10 plus
                        // VALUE_TYPE with trailing spaces trimmed.
                        return this.ASSET_ID.PadRight(10).Substring(0, 10) + this.VALUE_TYPE.PadRight(10).Substring(0, 10).TrimEnd() ;
                    case 4:
                        return this.paramSQLfaassval[3].Value.ToString().TrimEnd();
                    case 5:
                        return this.paramSQLfaassval[4].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(this.paramSQLfaassval[5].Value);
                    case 7:
                        return Convert.ToDecimal(this.paramSQLfaassval[6].Value);
                    case 8:
                        return Convert.ToDecimal(this.paramSQLfaassval[7].Value);
                    case 9:
                        return Convert.ToDecimal(this.paramSQLfaassval[8].Value);
                    case 10:
                        return Convert.ToDecimal(this.paramSQLfaassval[9].Value);
                    case 11:
                        return Convert.ToDecimal(this.paramSQLfaassval[10].Value);
                    case 12:
                        return Convert.ToDecimal(this.paramSQLfaassval[11].Value);
                    case 13:
                        return Convert.ToDecimal(this.paramSQLfaassval[12].Value);
                    case 14:
                        return Convert.ToDecimal(this.paramSQLfaassval[13].Value);
                    case 15:
                        return Convert.ToDecimal(this.paramSQLfaassval[14].Value);
                    case 16:
                        return Convert.ToDecimal(this.paramSQLfaassval[15].Value);
                    case 17:
                        return Convert.ToDecimal(this.paramSQLfaassval[16].Value);
                    case 18:
                        return Convert.ToDecimal(this.paramSQLfaassval[17].Value);
                    case 19:
                        return Convert.ToDateTime(this.paramSQLfaassval[18].Value);
                    case 20:
                        return Convert.ToDecimal(this.paramSQLfaassval[19].Value);
                    case 21:
                        return Convert.ToDateTime(this.paramSQLfaassval[20].Value);
                    case 22:
                        return Convert.ToDateTime(this.paramSQLfaassval[21].Value);
                    case 23:
                        return Convert.ToDecimal(this.paramSQLfaassval[22].Value);
                    case 24:
                        return Convert.ToDateTime(this.paramSQLfaassval[23].Value);
                    case 25:
                        return Convert.ToDecimal(this.paramSQLfaassval[24].Value);
                    case 26:
                        return Convert.ToDecimal(this.paramSQLfaassval[25].Value);
                    case 27:
                        return this.paramSQLfaassval[26].Value.ToString().TrimEnd();
                    case 28:
                        return this.paramSQLfaassval[27].Value.ToString().TrimEnd();
                    case 29:
                        return Convert.ToDecimal(this.paramSQLfaassval[28].Value);
                    case 30:
                        return this.paramSQLfaassval[29].Value.ToString().TrimEnd();
                    // Out-of-range positions return an empty string instead of throwing.
                    default:
                        return String.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        this.paramSQLfaassval[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLfaassval[1].Value = value;
                        break;
                    case 2:
                        this.paramSQLfaassval[2].Value = value;
                        break;
                    case 3:
                        // Splits the value exactly as the ASSET_VALN setter does; value.ToString()
                        // is called, so a null value throws here.
                        this.ASSET_ID = this.ASSET_ID.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
this.VALUE_TYPE = this.VALUE_TYPE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
                        break;
                    case 4:
                        this.paramSQLfaassval[3].Value = value;
                        break;
                    case 5:
                        this.paramSQLfaassval[4].Value = value;
                        break;
                    case 6:
                        this.paramSQLfaassval[5].Value = value;
                        break;
                    case 7:
                        this.paramSQLfaassval[6].Value = value;
                        break;
                    case 8:
                        this.paramSQLfaassval[7].Value = value;
                        break;
                    case 9:
                        this.paramSQLfaassval[8].Value = value;
                        break;
                    case 10:
                        this.paramSQLfaassval[9].Value = value;
                        break;
                    case 11:
                        this.paramSQLfaassval[10].Value = value;
                        break;
                    case 12:
                        this.paramSQLfaassval[11].Value = value;
                        break;
                    case 13:
                        this.paramSQLfaassval[12].Value = value;
                        break;
                    case 14:
                        this.paramSQLfaassval[13].Value = value;
                        break;
                    case 15:
                        this.paramSQLfaassval[14].Value = value;
                        break;
                    case 16:
                        this.paramSQLfaassval[15].Value = value;
                        break;
                    case 17:
                        this.paramSQLfaassval[16].Value = value;
                        break;
                    case 18:
                        this.paramSQLfaassval[17].Value = value;
                        break;
                    case 19:
                        // Convert.ToDateTime is used only for the comparison, and the original
                        // object is stored. A date string later than the minimum therefore stays a
                        // string in the parameter, while earlier values become _sqlMinDate. The
                        // cast to object lets the two branches share one type.
                        this.paramSQLfaassval[18].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate;
                        break;
                    case 20:
                        this.paramSQLfaassval[19].Value = value;
                        break;
                    case 21:
                        this.paramSQLfaassval[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate;
                        break;
                    case 22:
                        this.paramSQLfaassval[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate;
                        break;
                    case 23:
                        this.paramSQLfaassval[22].Value = value;
                        break;
                    case 24:
                        this.paramSQLfaassval[23].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate;
                        break;
                    case 25:
                        this.paramSQLfaassval[24].Value = value;
                        break;
                    case 26:
                        this.paramSQLfaassval[25].Value = value;
                        break;
                    case 27:
                        this.paramSQLfaassval[26].Value = value;
                        break;
                    case 28:
                        this.paramSQLfaassval[27].Value = value;
                        break;
                    case 29:
                        this.paramSQLfaassval[28].Value = value;
                        break;
                    case 30:
                        this.paramSQLfaassval[29].Value = value;
                        break;
                    // Out-of-range positions are ignored, so the assignment has no effect.
                    default:
                        break;
                }
            }
        }


    }
}
