/*
 * Holds one row of the gltrans table as 33 SqlParameter objects, whose Values act as the
 * current-record buffer. Typed properties and an integer indexer read and write that buffer. Find,
 * Save, Delete, Reread and ZeroFile pass the whole array by ref to SqlInterface, together with the
 * table number that Open stores, so Open has to run before any of them. The flags _found and
 * _status record the outcome of the last database call, and Reread and Found() depend on them. The
 * indexer exposes 34 positions because position 3 is a derived BRANCH_ACCOUNT value with no
 * parameter of its own, so positions 4 to 33 map onto parameters 3 to 32.
 */
using System;
using System.Data;
using Brarara;
using System.Data.SqlClient;
namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable record operations for gltrans by delegating each database
    /// action to the shared SqlInterface; the field values themselves never leave paramSQLgltrans.
    /// </summary>
    public class Gltrans : AbstractTable
    {
        //Private Variables
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Open sets this to true and Close sets it to false; no other method here reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last Find, Save or Reread, and Found() returns it. Clear, Close,
        /// Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Follows _found after each database call; Reread only reaches the database while this is
        /// true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// The handle that SqlOpenTable returns. It is passed to every SqlInterface call and used
        /// to pick field names in Contains and Ordinal, and it stays 0 until Open runs.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Only FileStat reports this; nothing in this class assigns it, so it keeps its default of
        /// 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Takes 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds; a Find
        /// that fails leaves it as it was.
        /// </summary>
        internal int _openStatus;

        //utilities
        internal Utilities Utilities = new Utilities();
        
        /// <summary>
        /// The record buffer. Array position is the field's parameter index, which the properties
        /// use directly and the indexer uses shifted by one from position 4 on. Its length, 33,
        /// plus the one overlap entry gives the 34 fields used by Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLgltrans = new SqlParameter[33];

        /// <summary>
        /// Clear writes this default into DATE directly. It falls after _sqlMinDate, so the DATE
        /// setter would also accept it unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// The floor that the DATE setter and indexer position 9 apply. 1753-01-01 is the earliest
        /// value the SQL Server datetime type can hold.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        
        /// <summary>
        /// FileStat reports this name and CreateDataTable uses it as the table name. Open passes
        /// its own literal to SqlOpenTable, so changing this field does not change which table is
        /// opened.
        /// </summary>
        internal string _fileName="gltrans";

        /// <summary>
        /// Lists indexer position 3, BRANCH_ACCOUNT, which has no parameter. Adding its length to
        /// the parameter count makes field lookups span 34 positions.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 3 };
        

        // structure constructor
        public Gltrans(ref SqlInterface SQLInt)
        {
            // The constructor stores the caller's interface, so every table object built with the
            // same SqlInterface shares its connection state and NexusFieldNames.
            this.SqlInterface = SQLInt;

            // Each entry's name is the column name with an @ prefix. VarChar sizes fix the
            // declared widths; for example BRANCH is 5 and ACCOUNT is 15, which is the 5 + 15
            // split that BRANCH_ACCOUNT relies on. Decimal entries are created without an explicit
            // precision or scale.
            this.paramSQLgltrans[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            this.paramSQLgltrans[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            this.paramSQLgltrans[2] = new SqlParameter("@ACCOUNT", SqlDbType.VarChar, 15);
            this.paramSQLgltrans[3] = new SqlParameter("@CONTRA_BRANCH", SqlDbType.VarChar, 5);
            this.paramSQLgltrans[4] = new SqlParameter("@CONTRA", SqlDbType.VarChar, 15);
            this.paramSQLgltrans[5] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            this.paramSQLgltrans[6] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
            this.paramSQLgltrans[7] = new SqlParameter("@PROJECT", SqlDbType.VarChar, 8);
            this.paramSQLgltrans[8] = new SqlParameter("@DATE", SqlDbType.DateTime);
            this.paramSQLgltrans[9] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
            this.paramSQLgltrans[10] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
            this.paramSQLgltrans[11] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            this.paramSQLgltrans[12] = new SqlParameter("@SOURCE", SqlDbType.VarChar, 30);
            this.paramSQLgltrans[13] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 30);
            this.paramSQLgltrans[14] = new SqlParameter("@REFERENCE2", SqlDbType.VarChar, 30);
            this.paramSQLgltrans[15] = new SqlParameter("@REFERENCE3", SqlDbType.VarChar, 30);
            this.paramSQLgltrans[16] = new SqlParameter("@TRANSACTION", SqlDbType.VarChar, 10);
            this.paramSQLgltrans[17] = new SqlParameter("@BATCH", SqlDbType.Decimal);
            this.paramSQLgltrans[18] = new SqlParameter("@SOURCE_TRAN", SqlDbType.VarChar, 20);
            this.paramSQLgltrans[19] = new SqlParameter("@SOURCE_LINE", SqlDbType.Decimal);
            this.paramSQLgltrans[20] = new SqlParameter("@POSTED_FLAG", SqlDbType.VarChar, 1);
            this.paramSQLgltrans[21] = new SqlParameter("@HOLD", SqlDbType.VarChar, 1);
            this.paramSQLgltrans[22] = new SqlParameter("@PERIODS_AGO", SqlDbType.Decimal);
            this.paramSQLgltrans[23] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal);
            this.paramSQLgltrans[24] = new SqlParameter("@CURRENCY_RATE", SqlDbType.Decimal);
            this.paramSQLgltrans[25] = new SqlParameter("@FROM_EXCH_CODE", SqlDbType.VarChar, 3);
            this.paramSQLgltrans[26] = new SqlParameter("@TO_EXCH_CODE", SqlDbType.VarChar, 3);
            this.paramSQLgltrans[27] = new SqlParameter("@BALANCE_TYPE", SqlDbType.VarChar, 1);
            this.paramSQLgltrans[28] = new SqlParameter("@GENER_BY_GLPOST", SqlDbType.VarChar, 1);
            this.paramSQLgltrans[29] = new SqlParameter("@PROCESSED", SqlDbType.VarChar, 1);
            this.paramSQLgltrans[30] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            this.paramSQLgltrans[31] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            this.paramSQLgltrans[32] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Clear has to run here: a new SqlParameter has a null Value, and the getters call
            // Value.ToString() or Convert on it, so a read before any assignment would fail on the
            // string fields.
            this.Clear();
        
        }

        

        // clear table
        //  clears all of the variables based on their current type
        public override void Clear()
        {
            // Numeric fields get 0, strings get String.Empty and DATE gets _baseDate. Each default
            // therefore survives the conversion its getter applies.
            this.paramSQLgltrans[0].Value = 0;
            this.paramSQLgltrans[1].Value = String.Empty;
            this.paramSQLgltrans[2].Value = String.Empty;
            this.paramSQLgltrans[3].Value = String.Empty;
            this.paramSQLgltrans[4].Value = String.Empty;
            this.paramSQLgltrans[5].Value = String.Empty;
            this.paramSQLgltrans[6].Value = String.Empty;
            this.paramSQLgltrans[7].Value = String.Empty;
            this.paramSQLgltrans[8].Value = this._baseDate;
            this.paramSQLgltrans[9].Value = 0;
            this.paramSQLgltrans[10].Value = String.Empty;
            this.paramSQLgltrans[11].Value = 0;
            this.paramSQLgltrans[12].Value = String.Empty;
            this.paramSQLgltrans[13].Value = String.Empty;
            this.paramSQLgltrans[14].Value = String.Empty;
            this.paramSQLgltrans[15].Value = String.Empty;
            this.paramSQLgltrans[16].Value = String.Empty;
            this.paramSQLgltrans[17].Value = 0;
            this.paramSQLgltrans[18].Value = String.Empty;
            this.paramSQLgltrans[19].Value = 0;
            this.paramSQLgltrans[20].Value = String.Empty;
            this.paramSQLgltrans[21].Value = String.Empty;
            this.paramSQLgltrans[22].Value = 0;
            this.paramSQLgltrans[23].Value = 0;
            this.paramSQLgltrans[24].Value = 0;
            this.paramSQLgltrans[25].Value = String.Empty;
            this.paramSQLgltrans[26].Value = String.Empty;
            this.paramSQLgltrans[27].Value = String.Empty;
            this.paramSQLgltrans[28].Value = String.Empty;
            this.paramSQLgltrans[29].Value = String.Empty;
            this.paramSQLgltrans[30].Value = 0;
            this.paramSQLgltrans[31].Value = 0;
            this.paramSQLgltrans[32].Value = String.Empty;

            // Resetting the buffer also drops both flags, so Found() returns false and Reread
            // makes no call until the next Find or Save.
            this._status = false;
            this._found = false;
        }

        // close table
        // will set _fileIsOpen to false
        public override void Close()
        {
            // Close only resets local state. It makes no SqlInterface call, and _tableNumber keeps
            // its last value.
            this._status = false;
            this._found = false;
            this._fileIsOpen = false;
            // 0 is the value FileStat reports for a closed table.
            this._openStatus=0;
        }

        // delete record
        //
        // deletes the current record
        public override void Delete()
        {
            // do a dbi call to write to the database
            this.SqlInterface.SqlDeleteRecord ( ref this.paramSQLgltrans, _tableNumber );

            // SqlDeleteRecord receives the whole buffer. Afterwards both flags are false but the
            // field values stay in the buffer, so a Reread straight after does nothing.
            this._status = false;
            this._found = false;

        }

        // filedef 
        //  will call filedef of the same name with many more variables
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // These locals only absorb outputs the caller did not ask for. The call binds to the
            // seven-argument overload directly, so e receives MaximumNumberOfRows, x
            // NumberOfColumns and so on, and their values are discarded when this method returns.
            int e=0;
            int x=0;
            int y=0;
            int z=0;
            int aa=0;
            string ab=String.Empty;

        FileDef(ref CurrentNumberOfRows, ref e, ref x, ref y, ref z, ref aa, ref ab);
        }
                    

        // filedef 
        //  will call filedef of the same name with many more variables
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // The same forwarding pattern: the caller's two counts pass through by ref, and the
            // five remaining outputs land in locals that are discarded.
            int e=0;
            int x=0;
            int y=0;
            int z=0;
            string aa=String.Empty;

        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref e, ref x, ref y, ref z, ref aa);
        }
                    

        // filedef 
        //  will call filedef of the same name with many more variables
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            // Forwards to the seven-argument overload; RowLength, Flags and FileVersion fill the
            // three int locals, and CompressionTable fills z.
            int e=0;
            int x=0;
            int y=0;
            string z=String.Empty;

        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref e, ref x, ref y, ref z);
        }
                    

        // filedef 
        //  will call filedef of the same name with many more variables
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // Forwards with Flags and FileVersion going to e and x, and CompressionTable to y.
            int e=0;
            int x=0;
            string y=String.Empty;

        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref e, ref x, ref y);
        }
                    

        // filedef 
        //  will call filedef of the same name with many more variables
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // Only FileVersion (e) and CompressionTable (x) are dropped here.
            int e=0;
            string x=String.Empty;

        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref e, ref x);
        }
                    

        // filedef 
        //  will call filedef of the same name with many more variables
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // Only CompressionTable is discarded; every other output reaches the caller.
            string e=String.Empty;

        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref e);
        }
                    

        // filedef 
        //  returns statistics about the current table data
        //  we go to the database to get what we need
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are constants in this class and do not come from the database,
            // so FileVersion is 1 whatever the table holds.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;

            // The four row and column figures come from SqlGetTableStats for _tableNumber, so the
            // results refer to whichever table Open last registered.
            this.SqlInterface.SqlGetTableStats (_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
                    

        // filestat 
        //  same procedure with less variables
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // e takes the FileMode output, which this overload does not return.
            int e = 0;
            FileStat(ref Filename, ref OpenStatus, ref e);
        }

        // filestat 
        // returns the file name and its open status
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports _fileName rather than the name passed to SqlOpenTable; the two match only
            // while both read "gltrans".
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            // Always 0 here, because _fileMode is never assigned in this class.
            FileMode = this._fileMode;
        }
        
        // find
        //  find a record in the database
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // SqlGetRecord fills the buffer by ref. relativeOperator and index pass through
            // unchanged, so their meaning is whatever SqlInterface gives them.
            this._found = this.SqlInterface.SqlGetRecord( ref this.paramSQLgltrans, this._tableNumber, relativeOperator, index );
            this._status = this._found;

            // Only a hit raises _openStatus to 3. A miss leaves it at 1 after a plain Open, or at
            // 3 if an earlier Find succeeded.
            if( this._found == true )
                this._openStatus = 3;

            // The ref argument mirrors _found, so callers can test either this value or Found().
            FOUND = this._found;

        }
        
        // open
        // Will open a table in the database
        //  The internal variable _tableNumber is set
        //  _fileIsOpen is set
        //  status is set to not successful
        //  open status is set to read only
        public override void Open()
        {
            // The returned number identifies this table in every later SqlInterface call.
            // Reopening replaces it but leaves the buffer untouched.
            this._tableNumber = this.SqlInterface.SqlOpenTable("gltrans");
            this._fileIsOpen = true;
            // With _status false, a Reread before any Find or Save makes no database call.
            this._status = false;
            // 1 is the value Open reports through FileStat. Only a successful Find raises it to 3.
            this._openStatus = 1;
        }
        
        // relate
        // Dummy method for these components
        public override void Relate()
        {

        }
        
        // reread
        // rereads the current record
        public override void Reread()
        {
            // The record is reloaded from the database only when the previous Find, Save or Reread
            // succeeded, so Reread refreshes a known row and does not search.
            if (_status == true)
                this._found = this.SqlInterface.SqlReread(ref this.paramSQLgltrans, this._tableNumber);

            // When no call was made, _status simply takes whatever _found already holds.
            this._status = this._found;
        }
        
        // save
        // saves the current record into the database
        public override void Save()
        {
            // The put result sets both flags, so a failed save makes Found() false and blocks
            // Reread until a later call succeeds.
            this._found = this.SqlInterface.SqlPutRecord( ref this.paramSQLgltrans, this._tableNumber );
            this._status = this._found;
        }
        

        // unlock
        // unlocks the record so the database can be accessed.
        public override void Unlock()
        {
            // No table number is passed, so this unlocks at the level of SqlInterface rather than
            // for gltrans alone.
            SqlInterface.SqlUnlock ();
        }
        
        // zerofile
        // Zeroes the entire table out 
        public override void ZeroFile()
        {
            // The truncate result is stored in _found, then both flags are reset to false.
            // _openStatus returns to 1 and the buffer goes back to its Clear defaults.
            this._found = SqlInterface.SqlTruncateTable (this._tableNumber);
            this._status = false;
            this._found = false;
            this._openStatus = 1;
            this.Clear();
        }
        

        // table methods.

        // AddCurrentRowToTable
        //  helper to create quick data tables
        public void AddCurrentRowToTable (ref DataTable dt)
        {
            // Appends the buffer's current values as one row; dt is normally built first with
            // CreateDataTable from the same parameter array.
            Utilities.AddCurrentRowToTable (ref dt, ref this.paramSQLgltrans);
        }


        // contains
        // executes a check to see if column name exists
        public bool Contains (string ColumnName)
        {
            // The limit is 33 parameters + 1 overlap = 34, so the lookup also covers the derived
            // BRANCH_ACCOUNT position, not just the stored columns.
            return Utilities.Contains (ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLgltrans.Length + this.overlapFieldNumbers.Length);
        }

        // CreateDataTable 
        // create a data table using the current structure
        public DataTable CreateDataTable ()
        {
            // Built from the parameter array, not from the indexer, and named after _fileName.
            return Utilities.CreateDataTable (_fileName, ref paramSQLgltrans);
        }


        // found
        // return the found status of the last get operation
        public Boolean Found ()
        {
            // Reports the flag set by the last Find, Save or Reread, or false after Clear, Close,
            // Delete or ZeroFile.
            return this._found;
        }

        // max length
        // returns the field length of a table
        public int MaxLength (string ColumnName)
        {
            // Resolved against the parameter definitions built in the constructor, so VarChar
            // sizes such as 5 for BRANCH are what it works from.
            return Utilities.MaxLength (ColumnName, ref paramSQLgltrans);
        }

        // ordinal
        // returns the ordinal number based on a name
        public int Ordinal (string ColumnName)
        {
            // Uses the same 34-position range as Contains, with field names taken from
            // SqlInterface.NexusFieldNames for this table number.
            return Utilities.Ordinal (ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLgltrans.Length + this.overlapFieldNumbers.Length );
        }

        // precision
        // returns the scale of the decimal number.
        public int Precision (string ColumnName)
        {
            // Looked up through Utilities from the parameter array; the Decimal parameters here
            // are built without an explicit precision.
            return Utilities.Precision (ColumnName, ref paramSQLgltrans);
        }

        // scale
        // returns the rounded digits for a decimal
        public int Scale (string ColumnName)
        {
            // Also resolved from the parameter array by Utilities.
            return Utilities.Scale (ColumnName, ref this.paramSQLgltrans);
        }

        // tablenumber
        // returns back the file number
        public int TableNumber()
        {
            // 0 until Open runs; after that, the handle from SqlOpenTable.
            return _tableNumber;
        }


        #region Paramaters

        public Int32 RECNUM
        {
            get
            {
                // Convert.ToInt32 accepts both the int 0 from Clear and whatever numeric type the
                // database layer writes back.
                return Convert.ToInt32(this.paramSQLgltrans[0].Value);
            }

            set 
            {
                this.paramSQLgltrans[0].Value = value;
            }
        }

        

        public String BRANCH
        {
            get
            {
                // Trailing spaces are trimmed, so a value stored padded to the column width reads
                // back as the short form. The setter stores values exactly as given, with no
                // length check.
                return this.paramSQLgltrans[1].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[1].Value = value;
            }
        }

        

        public String ACCOUNT
        {
            get
            {
                return this.paramSQLgltrans[2].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[2].Value = value;
            }
        }


        
        // create a variable to combine the two into one for joins.
        // BRANCH ACCOUNT
        public String BRANCH_ACCOUNT
        {
            get
            {
                // BRANCH is padded or cut to exactly 5 characters, then ACCOUNT is appended with
                // trailing spaces removed. For example, BRANCH "01" and ACCOUNT "4000" give "01
                // 4000", with 3 spaces keeping the account at offset 5.
                return this.BRANCH.PadRight(5).Substring(0,5) + this.ACCOUNT.PadRight(15).Substring(0,15).TrimEnd();
            }

            set 
            {
                // value is padded to 20 characters; characters 0-4 become BRANCH and 5-19 become
                // ACCOUNT. The Remove calls clear the old contents entirely. "01   4000" stores
                // BRANCH "01   " and ACCOUNT "4000" plus 11 spaces, anything past 20 characters is
                // dropped, and a null value throws on ToString.
                this.BRANCH = this.BRANCH.PadRight(5).Remove(0,5).Insert (0, value.ToString().PadRight(20).Substring(0,5)).Substring(0,5);
                this.ACCOUNT = this.ACCOUNT.PadRight(15).Remove(0,15).Insert(0, value.ToString().PadRight(20).Substring(5,15)).Substring(0,15);
            }
        }
        

        public String CONTRA_BRANCH
        {
            get
            {
                // Stored in parameter 3, but the indexer exposes it at position 4 because of the
                // derived field.
                return this.paramSQLgltrans[3].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[3].Value = value;
            }
        }

        

        public String CONTRA
        {
            get
            {
                return this.paramSQLgltrans[4].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[4].Value = value;
            }
        }

        

        public String DESCRIPTION
        {
            get
            {
                return this.paramSQLgltrans[5].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[5].Value = value;
            }
        }

        

        public String OPERATOR
        {
            get
            {
                return this.paramSQLgltrans[6].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[6].Value = value;
            }
        }

        

        public String PROJECT
        {
            get
            {
                return this.paramSQLgltrans[7].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[7].Value = value;
            }
        }

        

        public DateTime DATE
        {
            get
            {
                // Convert.ToDateTime reads back _baseDate after Clear, or the value the database
                // returned.
                return Convert.ToDateTime(this.paramSQLgltrans[8].Value);
            }

            // The comparison is strictly greater-than, so a date equal to or before 1753-01-01
            // stores exactly that floor. For example, default(DateTime) is stored as 1753-01-01
            // 00:00:00.
            set 
            {
                // if the inbound date is lower than the SQLMINDATE insert the SQLMINDATE
                this.paramSQLgltrans[8].Value = Convert.ToDateTime(value) > this._sqlMinDate ? value : this._sqlMinDate;
            }
        }

        

        public Decimal AMOUNT
        {
            get
            {
                // Convert.ToDecimal also handles the int 0 that Clear stores, so AMOUNT reads 0 on
                // a cleared record.
                return Convert.ToDecimal(this.paramSQLgltrans[9].Value);
            }

            set 
            {
                this.paramSQLgltrans[9].Value = value;
            }
        }

        

        public String TYPE
        {
            get
            {
                return this.paramSQLgltrans[10].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[10].Value = value;
            }
        }

        

        public Decimal STATUS
        {
            get
            {
                // A column of the record itself, separate from the private _status flag that
                // tracks call outcomes.
                return Convert.ToDecimal(this.paramSQLgltrans[11].Value);
            }

            set 
            {
                this.paramSQLgltrans[11].Value = value;
            }
        }

        

        public String SOURCE
        {
            get
            {
                return this.paramSQLgltrans[12].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[12].Value = value;
            }
        }

        

        public String REFERENCE
        {
            get
            {
                return this.paramSQLgltrans[13].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[13].Value = value;
            }
        }

        

        public String REFERENCE2
        {
            get
            {
                return this.paramSQLgltrans[14].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[14].Value = value;
            }
        }

        

        public String REFERENCE3
        {
            get
            {
                return this.paramSQLgltrans[15].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[15].Value = value;
            }
        }

        

        public String TRANSACTION
        {
            get
            {
                // Read from parameter 16 but reached through indexer position 17.
                return this.paramSQLgltrans[16].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[16].Value = value;
            }
        }

        

        public Decimal BATCH
        {
            get
            {
                // Decimal like the other counters; Clear sets it to the int 0, which converts
                // cleanly.
                return Convert.ToDecimal(this.paramSQLgltrans[17].Value);
            }

            set 
            {
                this.paramSQLgltrans[17].Value = value;
            }
        }

        

        public String SOURCE_TRAN
        {
            get
            {
                return this.paramSQLgltrans[18].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[18].Value = value;
            }
        }

        

        public Decimal SOURCE_LINE
        {
            get
            {
                // Decimal column in parameter 19, exposed at indexer position 20.
                return Convert.ToDecimal(this.paramSQLgltrans[19].Value);
            }

            set 
            {
                this.paramSQLgltrans[19].Value = value;
            }
        }

        

        public String POSTED_FLAG
        {
            get
            {
                return this.paramSQLgltrans[20].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[20].Value = value;
            }
        }

        

        public String HOLD
        {
            get
            {
                return this.paramSQLgltrans[21].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[21].Value = value;
            }
        }

        

        public Decimal PERIODS_AGO
        {
            get
            {
                // Decimal column in parameter 22; after Clear it reads as 0.
                return Convert.ToDecimal(this.paramSQLgltrans[22].Value);
            }

            set 
            {
                this.paramSQLgltrans[22].Value = value;
            }
        }

        

        public Decimal EXCHANGE_RATE
        {
            get
            {
                // EXCHANGE_RATE and CURRENCY_RATE are separate parameters, 23 and 24, and nothing
                // here links one to the other.
                return Convert.ToDecimal(this.paramSQLgltrans[23].Value);
            }

            set 
            {
                this.paramSQLgltrans[23].Value = value;
            }
        }

        

        public Decimal CURRENCY_RATE
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLgltrans[24].Value);
            }

            set 
            {
                this.paramSQLgltrans[24].Value = value;
            }
        }

        

        public String FROM_EXCH_CODE
        {
            get
            {
                // Declared as VarChar 3, the same width as TO_EXCH_CODE.
                return this.paramSQLgltrans[25].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[25].Value = value;
            }
        }

        

        public String TO_EXCH_CODE
        {
            get
            {
                return this.paramSQLgltrans[26].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[26].Value = value;
            }
        }

        

        public String BALANCE_TYPE
        {
            get
            {
                return this.paramSQLgltrans[27].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[27].Value = value;
            }
        }

        

        public String GENER_BY_GLPOST
        {
            get
            {
                // A one-character VarChar column read with trailing spaces trimmed, so a stored
                // single space reads back as empty.
                return this.paramSQLgltrans[28].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[28].Value = value;
            }
        }

        

        public String PROCESSED
        {
            get
            {
                return this.paramSQLgltrans[29].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[29].Value = value;
            }
        }

        

        public Decimal EDIT_STATUS
        {
            get
            {
                // Decimal column in parameter 30, exposed at indexer position 31.
                return Convert.ToDecimal(this.paramSQLgltrans[30].Value);
            }

            set 
            {
                this.paramSQLgltrans[30].Value = value;
            }
        }

        

        public Decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLgltrans[31].Value);
            }

            set 
            {
                this.paramSQLgltrans[31].Value = value;
            }
        }

        

        public String SPARE_STR
        {
            get
            {
                // The widest string column at 100 characters, and the last parameter at index 32.
                return this.paramSQLgltrans[32].Value.ToString().TrimEnd();
            }

            set 
            {
                this.paramSQLgltrans[32].Value = value;
            }
        }

        


        // Nexus Style data
        public Object this [int index]
        {
            get
            {
                // Positions 0-2 match parameters 0-2, position 3 is the computed BRANCH_ACCOUNT,
                // and positions 4-33 map to parameters 3-32. Any other index returns String.Empty
                // rather than throwing.
                switch( index )
                {
                    case 0 :
                        return this.RECNUM;
                    case 1 :
                        return this.BRANCH;
                    case 2 :
                        return this.ACCOUNT;
                    case 3 :
                        // Computed on each read from BRANCH and ACCOUNT; it is never stored in the
                        // buffer.
                        return this.BRANCH_ACCOUNT;
                    case 4 :
                        return this.CONTRA_BRANCH;
                    case 5 :
                        return this.CONTRA;
                    case 6 :
                        return this.DESCRIPTION;
                    case 7 :
                        return this.OPERATOR;
                    case 8 :
                        return this.PROJECT;
                    case 9 :
                        // Returned as a boxed DateTime, while string fields come back trimmed
                        // through their properties.
                        return this.DATE;
                    case 10 :
                        return this.AMOUNT;
                    case 11 :
                        return this.TYPE;
                    case 12 :
                        return this.STATUS;
                    case 13 :
                        return this.SOURCE;
                    case 14 :
                        return this.REFERENCE;
                    case 15 :
                        return this.REFERENCE2;
                    case 16 :
                        return this.REFERENCE3;
                    case 17 :
                        return this.TRANSACTION;
                    case 18 :
                        return this.BATCH;
                    case 19 :
                        return this.SOURCE_TRAN;
                    case 20 :
                        return this.SOURCE_LINE;
                    case 21 :
                        return this.POSTED_FLAG;
                    case 22 :
                        return this.HOLD;
                    case 23 :
                        return this.PERIODS_AGO;
                    case 24 :
                        return this.EXCHANGE_RATE;
                    case 25 :
                        return this.CURRENCY_RATE;
                    case 26 :
                        return this.FROM_EXCH_CODE;
                    case 27 :
                        return this.TO_EXCH_CODE;
                    case 28 :
                        return this.BALANCE_TYPE;
                    case 29 :
                        return this.GENER_BY_GLPOST;
                    case 30 :
                        return this.PROCESSED;
                    case 31 :
                        return this.EDIT_STATUS;
                    case 32 :
                        return this.SPARE_NUM_1;
                    case 33 :
                        return this.SPARE_STR;
                    default :
                        return String.Empty;
                }
            }

            set
            {
                // Apart from positions 3 and 9, writes go straight into parameter values without
                // the typed property setters, so a value of the wrong type is only converted, or
                // rejected, when a getter or SqlInterface later uses it.
                switch( index )
                {
                    case 0 :
                        this.paramSQLgltrans[0].Value = value;
                        break;
                    case 1 :
                        this.paramSQLgltrans[1].Value = value;
                        break;
                    case 2 :
                        this.paramSQLgltrans[2].Value = value;
                        break;
                    case 3 :
                        // The same 5 + 15 split as the BRANCH_ACCOUNT setter; value is padded to
                        // 20 characters first, so a short key leaves ACCOUNT blank.
                        this.BRANCH = this.BRANCH.PadRight(5).Remove(0,5).Insert (0, value.ToString().PadRight(20).Substring(0,5)).Substring(0,5);
                        this.ACCOUNT = this.ACCOUNT.PadRight(15).Remove(0,15).Insert(0, value.ToString().PadRight(20).Substring(5,15)).Substring(0,15);
                        break;
                    case 4 :
                        // From this position on, the parameter index is one less than the indexer
                        // position.
                        this.paramSQLgltrans[3].Value = value;
                        break;
                    case 5 :
                        this.paramSQLgltrans[4].Value = value;
                        break;
                    case 6 :
                        this.paramSQLgltrans[5].Value = value;
                        break;
                    case 7 :
                        this.paramSQLgltrans[6].Value = value;
                        break;
                    case 8 :
                        this.paramSQLgltrans[7].Value = value;
                        break;
                    case 9 :
                        // Applies the same floor as the DATE setter. The Object cast gives both
                        // branches one type, and a value Convert.ToDateTime cannot parse throws
                        // here.
                        this.paramSQLgltrans[8].Value = Convert.ToDateTime(value) > this._sqlMinDate ? value : (Object)this._sqlMinDate ;
                        break;
                    case 10 :
                        this.paramSQLgltrans[9].Value = value;
                        break;
                    case 11 :
                        this.paramSQLgltrans[10].Value = value;
                        break;
                    case 12 :
                        this.paramSQLgltrans[11].Value = value;
                        break;
                    case 13 :
                        this.paramSQLgltrans[12].Value = value;
                        break;
                    case 14 :
                        this.paramSQLgltrans[13].Value = value;
                        break;
                    case 15 :
                        this.paramSQLgltrans[14].Value = value;
                        break;
                    case 16 :
                        this.paramSQLgltrans[15].Value = value;
                        break;
                    case 17 :
                        this.paramSQLgltrans[16].Value = value;
                        break;
                    case 18 :
                        this.paramSQLgltrans[17].Value = value;
                        break;
                    case 19 :
                        this.paramSQLgltrans[18].Value = value;
                        break;
                    case 20 :
                        this.paramSQLgltrans[19].Value = value;
                        break;
                    case 21 :
                        this.paramSQLgltrans[20].Value = value;
                        break;
                    case 22 :
                        this.paramSQLgltrans[21].Value = value;
                        break;
                    case 23 :
                        this.paramSQLgltrans[22].Value = value;
                        break;
                    case 24 :
                        this.paramSQLgltrans[23].Value = value;
                        break;
                    case 25 :
                        this.paramSQLgltrans[24].Value = value;
                        break;
                    case 26 :
                        this.paramSQLgltrans[25].Value = value;
                        break;
                    case 27 :
                        this.paramSQLgltrans[26].Value = value;
                        break;
                    case 28 :
                        this.paramSQLgltrans[27].Value = value;
                        break;
                    case 29 :
                        this.paramSQLgltrans[28].Value = value;
                        break;
                    case 30 :
                        this.paramSQLgltrans[29].Value = value;
                        break;
                    case 31 :
                        this.paramSQLgltrans[30].Value = value;
                        break;
                    case 32 :
                        this.paramSQLgltrans[31].Value = value;
                        break;
                    case 33 :
                        this.paramSQLgltrans[32].Value = value;
                        break;
                    // Writes to an unknown position are ignored without error, matching the
                    // getter's String.Empty fallback.
                    default :
                        break;
                }
            }
        }
        #endregion
    }
}
