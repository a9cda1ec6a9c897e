namespace Brarara 
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Data;
    using System;

    /// <summary>Access class for sapriupd stored in table sapriupd.</summary>
    public class Sapriupd : AbstractTable
    {

        //Reference to the SQL interface object.
        internal SqlInterface SqlInterface;

        // File open indicator
        internal bool _fileIsOpen = false;

        // FOUND indicator for Nexus BASIC
        internal bool _found = false;

        // STATUS indicator for Nexus BASIC
        internal bool _status = false;

        //SQL table number
        internal int _tableNumber = 0;

        //File mode - not implemented in SQL version
        internal int _fileMode = 0;

        //Open status: 0 = File not open
        //             1 = File open, record not read
        //             2 = File open, record read
        //             3 = File open, record found and read
        internal int _openStatus;

        //Utilities class reference
        internal Utilities Utilities = new Utilities();

        //Sql parameters needed by get and put functions
        internal SqlParameter[] paramSQLsapriupd = new SqlParameter[28];

        //Base date - equivalent to 00-00-0000 in pervasive
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        //Minimum date for SQL - make sure this is valid when writing records
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        //Table name in original file structure
        internal string _fileName = "sapriupd";

        // Contains array index numbers of overlap columns, if applicable
        internal int[] overlapFieldNumbers = {3};

        /// <summary>The constructor for the sapriupd class only accepts the SQL connection object.<param name="ref SqlInterfaec SQLInt">SQLInt is a reference to calling process' SqlInterface object, created when each task is started.</param></summary>
        public Sapriupd(ref SqlInterface SQLInt)
        {
            //Define reference to SQL interface object
            SqlInterface = SQLInt;

            // The order of these 28 parameters is relied on by Clear, the typed properties and the
            // indexer, all of which address them by array position. Inserting or reordering an
            // entry shifts every one of those mappings.
            paramSQLsapriupd[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsapriupd[1] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar,5);
            paramSQLsapriupd[2] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar,25);
            paramSQLsapriupd[3] = new SqlParameter("@UPDATE_DATE", SqlDbType.DateTime);
            // The decimal parameters are created without precision or scale here, so Precision and
            // Scale report whatever the parameter objects hold.
            paramSQLsapriupd[4] = new SqlParameter("@STD_COST", SqlDbType.Decimal);
            paramSQLsapriupd[5] = new SqlParameter("@AVG_COST", SqlDbType.Decimal);
            paramSQLsapriupd[6] = new SqlParameter("@PRICE1", SqlDbType.Decimal);
            paramSQLsapriupd[7] = new SqlParameter("@PRICE2", SqlDbType.Decimal);
            paramSQLsapriupd[8] = new SqlParameter("@PRICE3", SqlDbType.Decimal);
            paramSQLsapriupd[9] = new SqlParameter("@PRICE4", SqlDbType.Decimal);
            paramSQLsapriupd[10] = new SqlParameter("@PRICE5", SqlDbType.Decimal);
            paramSQLsapriupd[11] = new SqlParameter("@PRICE6", SqlDbType.Decimal);
            paramSQLsapriupd[12] = new SqlParameter("@PRICE7", SqlDbType.Decimal);
            paramSQLsapriupd[13] = new SqlParameter("@PRICE8", SqlDbType.Decimal);
            paramSQLsapriupd[14] = new SqlParameter("@PRICE9", SqlDbType.Decimal);
            paramSQLsapriupd[15] = new SqlParameter("@PRICE10", SqlDbType.Decimal);
            paramSQLsapriupd[16] = new SqlParameter("@PRICE11", SqlDbType.Decimal);
            paramSQLsapriupd[17] = new SqlParameter("@PRICE12", SqlDbType.Decimal);
            paramSQLsapriupd[18] = new SqlParameter("@PRICE13", SqlDbType.Decimal);
            paramSQLsapriupd[19] = new SqlParameter("@PRICE14", SqlDbType.Decimal);
            paramSQLsapriupd[20] = new SqlParameter("@PRICE15", SqlDbType.Decimal);
            paramSQLsapriupd[21] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            paramSQLsapriupd[22] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsapriupd[23] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsapriupd[24] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsapriupd[25] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsapriupd[26] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLsapriupd[27] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,100);

            // Clear gives every parameter a non-null starting value, so the getters can convert or
            // call ToString before any row is read.
            Clear();
        }

        /// <summary>Clears the values in the internal SQL parameters; does not execute the 'Save'.</summary>
        public override void Clear()
        {
            paramSQLsapriupd[0].Value = 0;
            paramSQLsapriupd[1].Value = "";
            paramSQLsapriupd[2].Value = "";
            // The date fields start at _baseDate (1900-01-01), which is later than _sqlMinDate.
            // Because of that, a cleared record needs no clamping before it is saved.
            paramSQLsapriupd[3].Value = _baseDate;
            paramSQLsapriupd[4].Value = 0;
            paramSQLsapriupd[5].Value = 0;
            paramSQLsapriupd[6].Value = 0;
            paramSQLsapriupd[7].Value = 0;
            paramSQLsapriupd[8].Value = 0;
            paramSQLsapriupd[9].Value = 0;
            paramSQLsapriupd[10].Value = 0;
            paramSQLsapriupd[11].Value = 0;
            paramSQLsapriupd[12].Value = 0;
            paramSQLsapriupd[13].Value = 0;
            paramSQLsapriupd[14].Value = 0;
            paramSQLsapriupd[15].Value = 0;
            paramSQLsapriupd[16].Value = 0;
            paramSQLsapriupd[17].Value = 0;
            paramSQLsapriupd[18].Value = 0;
            paramSQLsapriupd[19].Value = 0;
            paramSQLsapriupd[20].Value = 0;
            paramSQLsapriupd[21].Value = 0;
            paramSQLsapriupd[22].Value = 0;
            paramSQLsapriupd[23].Value = 0;
            paramSQLsapriupd[24].Value = 0;
            paramSQLsapriupd[25].Value = 0;
            paramSQLsapriupd[26].Value = _baseDate;
            // The string fields reset to empty text rather than null, so the ToString().TrimEnd()
            // reads stay valid.
            paramSQLsapriupd[27].Value = ("");
            
            //Updates _status variable, which controls use of 'NEXT' function (ds_record_read)
            _status = false;

            //Updates _found variable, needed by FOUND function for legacy code.
            _found = false;
        }

        //Close the file.
        public override void Close()
        {
            // _status and _found are reset on Close, so Found() and Reread behave as if nothing
            // had been read.
            _status = false;
            _found = false;

            _fileIsOpen = false;
            // Status 0 is the closed state reported by FileStat. The field values held in the
            // parameters are not cleared by Close.
            _openStatus = 0;  
        }

        /// <summary>Deletes any records meeting the highest level of search criteria established by Find/Relate functions.</summary>
        public override void Delete()
        {
            //This function deletes the current information from the SQL table.  If there is no information associated with the @Id, nothing is deleted.
            SqlInterface.SqlDeleteRecord(ref paramSQLsapriupd, _tableNumber);

            //Updates _status variable, which controls use of 'NEXT' function (ds_record_read)
            _status = false;

            //Updates _found variable, needed by FOUND function for legacy code.
            _found = false;

        }

        //No arguments / full list
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // The locals receive values that this overload discards. Only CurrentNumberOfRows
            // reaches the caller.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";

            // The shorter FileDef overloads all fill the missing arguments with throwaway locals
            // and forward to the full overload, so only the full one holds logic.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = "";

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //Full argument list
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = "";

            // Only the four row and column statistics come from the database. Flags, FileVersion
            // and CompressionTable are fixed values kept for the older call signature.
            SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        //Full argument list.
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
           // FileMode is always the stored _fileMode, which nothing in this class changes from 0.
           Filename = _fileName;
           OpenStatus = _openStatus;
           FileMode = _fileMode;
        }

        /// <summary>Finds a row matching specific search criteria.
        /// <para><paramref name="relativeOperator"/>: Defined using the integer conversion of a file locking constant (e.g. LT, GT_EQ, LT__EQ, any other comparison).
        /// Must be accessed using the Nexus 5000 constants.</para>
        /// <para><paramref name="index"/>: Defined as the internal index number of the field that determines the order of the table when
        /// doing SQL queries.  The 2008 version uses 1-based references, not 0-based.  Only one column per search is honored.</para></summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            //Retrieve a row from the SQL database
            _found = SqlInterface.SqlGetRecord(ref paramSQLsapriupd, _tableNumber, relativeOperator, index);

            //_status depends on whether the row is found.
            _status = _found;

            //_openStatus depends on whether the row is found.
            if (_found)
            {
                // _openStatus moves to 3 only on a hit. A miss leaves it at its previous value
                // rather than resetting it to 1.
                _openStatus = 3;
            }

            //Define the 'found' condition for legacy code.
            FOUND = _found;
        }

        /// <summary>Opens table in SQL database.</summary>
        public override void Open()
        {
            //Get the SQL table number
            _tableNumber = SqlInterface.SqlOpenTable("sapriupd");

            //Set instance variables that are approximations of what Pervasive naturally produces.
            _fileIsOpen = true;
            // A fresh Open leaves _status false, so Reread does nothing until a Find or Save
            // succeeds.
            _status = false;
            // Status 1 is open with no record read. FileStat reports this value to legacy callers.
            _openStatus = 1;
        }

        //Does nothing in SQL version
        public override void Relate()
        {
        }

        /// <summary>Rereads the current record from the database.</summary>
        public override void Reread()
        {
			// Only attempts an action if _status is true.
			if (_status){
				// A reread is sent to the database only after a successful Find, Reread or Save
				// has left _status true. Otherwise _found keeps its previous value.
				_found = SqlInterface.SqlReread(ref paramSQLsapriupd, _tableNumber);
			}

			//Update the _status variable based on whether the reread succeeds.
            _status=_found;
        }

        /// <summary>Saves the record in the database.</summary>
        public override void Save()
        {
            //This function pushes the information from the internal variables into the SQL table.  @Id is used to determine whether this is an update to a 
            // pre-existing record.  
            //If there is no information associated with the @Id in the database, the instruction is treated as an insert.
            //If there is already information associated with the @Id in the database, the original information is replaced with the newly provided information.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsapriupd, _tableNumber);

            //Update the _status variable based on whether the Putting the record succeeds.
            _status=_found;
        }

        /// <summary>Unlocks the current record being locked.</summary>
        public override void Unlock()
        {
            // The unlock call takes no table number, so its scope is decided entirely inside
            // SqlInterface.
            SqlInterface.SqlUnlock();
        }

        //Truncates the table and returns it to a clean state.
        public override void ZeroFile()
        {
            // The result of the truncate is overwritten straight after, so after ZeroFile, Found()
            // is always false whether or not the truncate succeeded.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // Status 1 means open but no record read, so the table counts as open again after
            // being emptied.
            _openStatus = 1;
            // Clear runs after the truncate so the in-memory field values no longer describe a row
            // that has been removed.
            Clear();
        }

        /// <summary>Fills the provided DataTable with a row containing the information found in this instance of Brarara.'table-name-here'.
        /// <para>Sample syntax:</para>
        /// <para><code>DataTable dt = myTable.CreateDataTable();</code></para>
        /// <para><code>myTable.AddCurrentRowToTable(ref dt);</code></para></summary>
        /// <param name="dt">Sample syntax:
        ///<code>DataTable dt = myTable.CreateDataTable()</code>
        ///<code>myTable.AddCurrentRowToTable(ref dt);</code></param>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // The row is built from the current parameter values, including any unsaved changes.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsapriupd);
        }

        /// <summary>Returns whether the table contains the named column.</summary>
        public bool Contains(string ColumnName)
        {
            // The column count is the 28 parameters plus the 1 overlap column, which gives 29.
            // This matches indexer positions 0 to 28. Adding a parameter or an overlap field
            // changes this count.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsapriupd.Length + overlapFieldNumbers.Length);
        }

        /// <summary>Opens a new instance of an ADO.Net DataTable containing the column information of the table instance.</summary>
        public DataTable CreateDataTable()
        {
           // Columns come from the parameter array, so the overlap column at indexer position 3 is
           // built from the parameters rather than from a parameter of its own.
           return Utilities.CreateDataTable(_fileName, ref paramSQLsapriupd);
        }

        /// <summary>Returns information on whether a given Find/Relate data retrieval matches the filters applied.</summary>
        public bool Found()
        {
            // Reflects the most recent Find, Reread or Save. Clear, Delete, Close and ZeroFile all
            // reset it to false.
            return _found;
        }

        /// <summary>Returns the maximum length of the named column.</summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsapriupd);
        }

        /// <summary>Returns the index of the field of the table identified as the search field to determine order of row encountered.</summary>
        public int Ordinal(string ColumnName)
        {
            // Uses the same count of 29 as Contains, so the ordinal returned lines up with the
            // indexer positions, where the overlap column sits at 3.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsapriupd.Length + overlapFieldNumbers.Length);
        }

        /// <summary>Returns the precision of the named column.</summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsapriupd);
        }

        /// <summary>Returns the scale of the named column.</summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsapriupd);
        }

        //Returns the table number that is open; used to access the table from other programs.
        public int TableNumber()
        {
            return _tableNumber;
        }

        // Defines the RECNUM object in the class
        public int RECNUM
        {
            // Convert.ToInt32 is used because the stored Value may be any numeric type a caller
            // assigned through the indexer.
            get { return Convert.ToInt32(paramSQLsapriupd[0].Value); }
            set { paramSQLsapriupd[0].Value = value; }
        }

        // Defines the WAREHOUSE object in the class
        public string WAREHOUSE
        {
            // Trailing spaces are removed on read only. The value is written as given, so a padded
            // value saved and then read back comes out shorter.
            get { return paramSQLsapriupd[1].Value.ToString().TrimEnd(); }
            set { paramSQLsapriupd[1].Value = value; }
        }

        // Defines the STOCK_CODE object in the class
        public string STOCK_CODE
        {
            get { return paramSQLsapriupd[2].Value.ToString().TrimEnd(); }
            set { paramSQLsapriupd[2].Value = value; }
        }

        // Defines the WH_AND_STKCODE object in the class
        public string WH_AND_STKCODE
        {
            // The combined key is WAREHOUSE padded or cut to exactly 5 characters, followed by
            // STOCK_CODE cut to 25 characters with trailing spaces removed. WAREHOUSE "W1" and
            // STOCK_CODE "ABC" give "W1   ABC". The fixed width of 5 keeps the stock code starting
            // at position 5 whatever the warehouse length.
            get { return WAREHOUSE.PadRight(5).Substring(0,5) + 
                        STOCK_CODE.PadRight(25).Substring(0,25).TrimEnd(); }

            // Setting the combined key pads the value to 30 characters and splits it: the first 5
            // go to WAREHOUSE and the next 25 to STOCK_CODE, so "W1   ABC" gives WAREHOUSE "W1"
            // and STOCK_CODE "ABC". Anything past 30 characters is dropped, and a null value
            // throws on ToString.
            set { WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
                    STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
            }
        }

        // Defines the UPDATE_DATE object in the class
        public DateTime UPDATE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsapriupd[3].Value); }
            // Dates on or before _sqlMinDate are stored as _sqlMinDate, so a DateTime.MinValue or
            // a 0001-01-01 value is written as 1753-01-01 rather than sent to SQL Server
            // unchanged.
            set { paramSQLsapriupd[3].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        // Defines the STD_COST object in the class
        public decimal STD_COST
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[4].Value); }
            set { paramSQLsapriupd[4].Value = value; }
        }

        // Defines the AVG_COST object in the class
        public decimal AVG_COST
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[5].Value); }
            set { paramSQLsapriupd[5].Value = value; }
        }

        // Defines the PRICE1 object in the class
        public decimal PRICE1
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[6].Value); }
            set { paramSQLsapriupd[6].Value = value; }
        }

        // Defines the PRICE2 object in the class
        public decimal PRICE2
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[7].Value); }
            set { paramSQLsapriupd[7].Value = value; }
        }

        // Defines the PRICE3 object in the class
        public decimal PRICE3
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[8].Value); }
            set { paramSQLsapriupd[8].Value = value; }
        }

        // Defines the PRICE4 object in the class
        public decimal PRICE4
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[9].Value); }
            set { paramSQLsapriupd[9].Value = value; }
        }

        // Defines the PRICE5 object in the class
        public decimal PRICE5
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[10].Value); }
            set { paramSQLsapriupd[10].Value = value; }
        }

        // Defines the PRICE6 object in the class
        public decimal PRICE6
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[11].Value); }
            set { paramSQLsapriupd[11].Value = value; }
        }

        // Defines the PRICE7 object in the class
        public decimal PRICE7
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[12].Value); }
            set { paramSQLsapriupd[12].Value = value; }
        }

        // Defines the PRICE8 object in the class
        public decimal PRICE8
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[13].Value); }
            set { paramSQLsapriupd[13].Value = value; }
        }

        // Defines the PRICE9 object in the class
        public decimal PRICE9
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[14].Value); }
            set { paramSQLsapriupd[14].Value = value; }
        }

        // Defines the PRICE10 object in the class
        public decimal PRICE10
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[15].Value); }
            set { paramSQLsapriupd[15].Value = value; }
        }

        // Defines the PRICE11 object in the class
        public decimal PRICE11
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[16].Value); }
            set { paramSQLsapriupd[16].Value = value; }
        }

        // Defines the PRICE12 object in the class
        public decimal PRICE12
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[17].Value); }
            set { paramSQLsapriupd[17].Value = value; }
        }

        // Defines the PRICE13 object in the class
        public decimal PRICE13
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[18].Value); }
            set { paramSQLsapriupd[18].Value = value; }
        }

        // Defines the PRICE14 object in the class
        public decimal PRICE14
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[19].Value); }
            set { paramSQLsapriupd[19].Value = value; }
        }

        // Defines the PRICE15 object in the class
        public decimal PRICE15
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[20].Value); }
            set { paramSQLsapriupd[20].Value = value; }
        }

        // Defines the STATUS object in the class
        public decimal STATUS
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[21].Value); }
            set { paramSQLsapriupd[21].Value = value; }
        }

        // Defines the EDIT_STATUS object in the class
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[22].Value); }
            set { paramSQLsapriupd[22].Value = value; }
        }

        // Defines the SPARE_NUM_1 object in the class
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[23].Value); }
            set { paramSQLsapriupd[23].Value = value; }
        }

        // Defines the SPARE_NUM_2 object in the class
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[24].Value); }
            set { paramSQLsapriupd[24].Value = value; }
        }

        // Defines the SPARE_NUM_3 object in the class
        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsapriupd[25].Value); }
            set { paramSQLsapriupd[25].Value = value; }
        }

        // Defines the SPARE_DATE object in the class
        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsapriupd[26].Value); }
            // Same clamp as UPDATE_DATE: anything not later than 1753-01-01 is stored as
            // 1753-01-01.
            set { paramSQLsapriupd[26].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        // Defines the SPARE_STR object in the class
        public string SPARE_STR
        {
            get { return paramSQLsapriupd[27].Value.ToString().TrimEnd(); }
            set { paramSQLsapriupd[27].Value = value; }
        }

        // Defines the default get/set query for class instance key value pairs.
        public object this[int index]
        {
            get   
            {
                switch (index)
                    {
                    case 0 :
                    // The getters below convert exactly as the named properties do, so reading by
                    // position and reading by name return the same types and trimming.
                    return Convert.ToInt32(paramSQLsapriupd[0].Value);
                    case 1 :
                    return paramSQLsapriupd[1].Value.ToString().TrimEnd();
                    case 2 :
                    return paramSQLsapriupd[2].Value.ToString().TrimEnd();
                    case 3 :
                    // Position 3 is the overlap column listed in overlapFieldNumbers, so it is
                    // built from WAREHOUSE and STOCK_CODE and has no parameter of its own. This is
                    // why every position from 4 to 28 reads parameter index minus one.
                    return WAREHOUSE.PadRight(5).Substring(0,5) + 
                        STOCK_CODE.PadRight(25).Substring(0,25).TrimEnd();
                    case 4 :
                    return Convert.ToDateTime(paramSQLsapriupd[3].Value);
                    case 5 :
                    return Convert.ToDecimal(paramSQLsapriupd[4].Value);
                    case 6 :
                    return Convert.ToDecimal(paramSQLsapriupd[5].Value);
                    case 7 :
                    return Convert.ToDecimal(paramSQLsapriupd[6].Value);
                    case 8 :
                    return Convert.ToDecimal(paramSQLsapriupd[7].Value);
                    case 9 :
                    return Convert.ToDecimal(paramSQLsapriupd[8].Value);
                    case 10 :
                    return Convert.ToDecimal(paramSQLsapriupd[9].Value);
                    case 11 :
                    return Convert.ToDecimal(paramSQLsapriupd[10].Value);
                    case 12 :
                    return Convert.ToDecimal(paramSQLsapriupd[11].Value);
                    case 13 :
                    return Convert.ToDecimal(paramSQLsapriupd[12].Value);
                    case 14 :
                    return Convert.ToDecimal(paramSQLsapriupd[13].Value);
                    case 15 :
                    return Convert.ToDecimal(paramSQLsapriupd[14].Value);
                    case 16 :
                    return Convert.ToDecimal(paramSQLsapriupd[15].Value);
                    case 17 :
                    return Convert.ToDecimal(paramSQLsapriupd[16].Value);
                    case 18 :
                    return Convert.ToDecimal(paramSQLsapriupd[17].Value);
                    case 19 :
                    return Convert.ToDecimal(paramSQLsapriupd[18].Value);
                    case 20 :
                    return Convert.ToDecimal(paramSQLsapriupd[19].Value);
                    case 21 :
                    return Convert.ToDecimal(paramSQLsapriupd[20].Value);
                    case 22 :
                    return Convert.ToDecimal(paramSQLsapriupd[21].Value);
                    case 23 :
                    return Convert.ToDecimal(paramSQLsapriupd[22].Value);
                    case 24 :
                    return Convert.ToDecimal(paramSQLsapriupd[23].Value);
                    case 25 :
                    return Convert.ToDecimal(paramSQLsapriupd[24].Value);
                    case 26 :
                    return Convert.ToDecimal(paramSQLsapriupd[25].Value);
                    case 27 :
                    return Convert.ToDateTime(paramSQLsapriupd[26].Value);
                    case 28 :
                    return paramSQLsapriupd[27].Value.ToString().TrimEnd();
                    // An index outside 0 to 28 reads as an empty string instead of throwing, so
                    // callers cannot tell a bad position from an empty text field.
                    default:
                        return "";
                    }
            }
            set
            {
                switch (index)
                    {
                    //WARNING - If parameter RECNUM is an unique or primary key in the table, no behavior testing is possible.
                    case 0 :
                    paramSQLsapriupd[0].Value = value;
                    break;

                    case 1 :
                    paramSQLsapriupd[1].Value = value;
                    break;
                    case 2 :
                    paramSQLsapriupd[2].Value = value;
                    break;

                    case 3 :
                    // Writing the overlap column splits the value into WAREHOUSE and STOCK_CODE
                    // just as the WH_AND_STKCODE setter does: the first 5 of 30 padded characters
                    // go to one and the next 25 to the other.
                    WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
                    STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
                        break;

                    case 4 :
                    // Positions 4 and 27 go through the same date clamp as UPDATE_DATE and
                    // SPARE_DATE. A value that cannot be converted to a DateTime throws here
                    // before anything is stored.
                    paramSQLsapriupd[3].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                    break;

                    case 5 :
                    paramSQLsapriupd[4].Value = value;
                    break;

                    case 6 :
                    paramSQLsapriupd[5].Value = value;
                    break;

                    case 7 :
                    paramSQLsapriupd[6].Value = value;
                    break;

                    case 8 :
                    paramSQLsapriupd[7].Value = value;
                    break;

                    case 9 :
                    paramSQLsapriupd[8].Value = value;
                    break;

                    case 10 :
                    paramSQLsapriupd[9].Value = value;
                    break;

                    case 11 :
                    paramSQLsapriupd[10].Value = value;
                    break;

                    case 12 :
                    paramSQLsapriupd[11].Value = value;
                    break;

                    case 13 :
                    paramSQLsapriupd[12].Value = value;
                    break;

                    case 14 :
                    paramSQLsapriupd[13].Value = value;
                    break;

                    case 15 :
                    paramSQLsapriupd[14].Value = value;
                    break;

                    case 16 :
                    paramSQLsapriupd[15].Value = value;
                    break;

                    case 17 :
                    paramSQLsapriupd[16].Value = value;
                    break;

                    case 18 :
                    paramSQLsapriupd[17].Value = value;
                    break;

                    case 19 :
                    paramSQLsapriupd[18].Value = value;
                    break;

                    case 20 :
                    paramSQLsapriupd[19].Value = value;
                    break;

                    case 21 :
                    paramSQLsapriupd[20].Value = value;
                    break;

                    case 22 :
                    paramSQLsapriupd[21].Value = value;
                    break;

                    case 23 :
                    paramSQLsapriupd[22].Value = value;
                    break;

                    case 24 :
                    paramSQLsapriupd[23].Value = value;
                    break;

                    case 25 :
                    paramSQLsapriupd[24].Value = value;
                    break;

                    case 26 :
                    paramSQLsapriupd[25].Value = value;
                    break;

                    case 27 :
                    paramSQLsapriupd[26].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                    break;
                    case 28 :
                    paramSQLsapriupd[27].Value = value;
                        break;

                        // An index outside 0 to 28 is ignored on write, and nothing is stored.
                        default:
                        break;
                    }
            }

        }

    }
}
