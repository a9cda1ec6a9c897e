/*
 * Holds one row of the jcdetail table in a fixed array of 44 SqlParameter objects, which is both
 * the in-memory record and the parameter set handed to SqlInterface for record reads, writes,
 * deletes and rereads. A caller builds it with a shared SqlInterface and calls Open to get the
 * table number that later calls pass on. It then uses Find, Save, Delete or Reread, and reads and
 * writes columns in between through the typed properties or the integer indexer. _found and
 * _status keep the outcome of the last call, and _openStatus moves through 0 (closed), 1 (opened
 * or truncated) and 3 (after a successful find), which FileStat reports. The indexer has 45
 * positions, one more than the array, because position 11 is a computed WAREHOUSE plus STOCK_CODE
 * composite and shifts every later column up by one.
 */
using System;
using System.Data;

namespace Brarara
{
    public class Jcdetail : AbstractTable
    {
        /// <summary>
        /// Shared connection object whose reference is taken in the constructor; every table
        /// operation here goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile reset it to
        /// false, and the public Found method returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True while a record is current. Reread consults it to decide whether to go back to the
        /// database at all.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open. It stays 0 until Open runs and is passed to
        /// every SqlInterface call that targets this table.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Lifecycle code that FileStat reports: Close sets 0, Open and ZeroFile set 1, and a
        /// successful Find sets 3.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One slot per table column, in the column order set in the constructor. Every property
        /// and indexer case reads and writes a fixed slot here, so reordering slots breaks those
        /// mappings.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLjcdetail = new System.Data.SqlClient.SqlParameter[44];
        /// <summary>
        /// Value that Clear puts in both date columns. Clear assigns it directly, so the
        /// _sqlMinDate floor in the date setters does not apply to it.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound applied by the date setters; 1753-01-01 is the earliest value SQL Server's
        /// datetime type accepts. A date at or before it is replaced by this value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "jcdetail";

        /// <summary>
        /// Extra field positions that are not backed by an array slot; 11 is the composite
        /// WAREHOUSE plus STOCK_CODE position in the indexer. Its length is added to the array
        /// length in Contains and Ordinal, giving 44 + 1 = 45 positions, matching the indexer's 0
        /// to 44.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]
            {11 };
        
        
    	/// <summary>
    	/// The SqlInterface reference is stored, not copied, so this object shares it with the
    	/// caller. The declared VarChar sizes are what MaxLength, Precision and Scale can inspect
    	/// through Utilities.
    	/// </summary>
    	public Jcdetail(ref SqlInterface SQLInt)
	    {
            SqlInterface = SQLInt; 
            paramSQLjcdetail[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLjcdetail[1] = new System.Data.SqlClient.SqlParameter("@JOB_NO", SqlDbType.VarChar,10);
            paramSQLjcdetail[2] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_CODE", SqlDbType.VarChar,10);
            paramSQLjcdetail[3] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_BRANCH", SqlDbType.VarChar,5);
            paramSQLjcdetail[4] = new System.Data.SqlClient.SqlParameter("@COST_HEAD", SqlDbType.VarChar,5);
            paramSQLjcdetail[5] = new System.Data.SqlClient.SqlParameter("@LINE", SqlDbType.Decimal);
            paramSQLjcdetail[6] = new System.Data.SqlClient.SqlParameter("@TRAN_TYPE", SqlDbType.VarChar,2);
            paramSQLjcdetail[7] = new System.Data.SqlClient.SqlParameter("@PERIOD", SqlDbType.Decimal);
            paramSQLjcdetail[8] = new System.Data.SqlClient.SqlParameter("@YEAR", SqlDbType.Decimal);
            paramSQLjcdetail[9] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", SqlDbType.VarChar,5);
            paramSQLjcdetail[10] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", SqlDbType.VarChar,25);
            paramSQLjcdetail[11] = new System.Data.SqlClient.SqlParameter("@DISSECTION", SqlDbType.VarChar,10);
            paramSQLjcdetail[12] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", SqlDbType.VarChar,60);
            paramSQLjcdetail[13] = new System.Data.SqlClient.SqlParameter("@JOB_QTY", SqlDbType.Decimal);
            paramSQLjcdetail[14] = new System.Data.SqlClient.SqlParameter("@ORIG_JOB_QTY", SqlDbType.Decimal);
            paramSQLjcdetail[15] = new System.Data.SqlClient.SqlParameter("@QTY_ALLOCATED", SqlDbType.Decimal);
            paramSQLjcdetail[16] = new System.Data.SqlClient.SqlParameter("@EST_COST", SqlDbType.Decimal);
            paramSQLjcdetail[17] = new System.Data.SqlClient.SqlParameter("@ORIG_EST_COST", SqlDbType.Decimal);
            paramSQLjcdetail[18] = new System.Data.SqlClient.SqlParameter("@ACTUAL_COST", SqlDbType.Decimal);
            paramSQLjcdetail[19] = new System.Data.SqlClient.SqlParameter("@BILLING_PRICE", SqlDbType.Decimal);
            paramSQLjcdetail[20] = new System.Data.SqlClient.SqlParameter("@BILLING_EXTN", SqlDbType.Decimal);
            paramSQLjcdetail[21] = new System.Data.SqlClient.SqlParameter("@BILLED_TO_DATE", SqlDbType.Decimal);
            paramSQLjcdetail[22] = new System.Data.SqlClient.SqlParameter("@BILLING_STATUS", SqlDbType.VarChar,1);
            paramSQLjcdetail[23] = new System.Data.SqlClient.SqlParameter("@BILLED_TAX", SqlDbType.Decimal);
            paramSQLjcdetail[24] = new System.Data.SqlClient.SqlParameter("@B_TO_DATE_QTY", SqlDbType.Decimal);
            paramSQLjcdetail[25] = new System.Data.SqlClient.SqlParameter("@PCNT_COMPLETE", SqlDbType.Decimal);
            paramSQLjcdetail[26] = new System.Data.SqlClient.SqlParameter("@PICK_STATUS", SqlDbType.Decimal);
            paramSQLjcdetail[27] = new System.Data.SqlClient.SqlParameter("@STATUS", SqlDbType.VarChar,1);
            paramSQLjcdetail[28] = new System.Data.SqlClient.SqlParameter("@DUE_COMPLETE", SqlDbType.DateTime);
            paramSQLjcdetail[29] = new System.Data.SqlClient.SqlParameter("@ASSOCIATED_LINE", SqlDbType.Decimal);
            paramSQLjcdetail[30] = new System.Data.SqlClient.SqlParameter("@ASSEMBLY_QTY", SqlDbType.Decimal);
            paramSQLjcdetail[31] = new System.Data.SqlClient.SqlParameter("@LINE_SOURCE", SqlDbType.Decimal);
            paramSQLjcdetail[32] = new System.Data.SqlClient.SqlParameter("@SOURCE_REF", SqlDbType.VarChar,20);
            paramSQLjcdetail[33] = new System.Data.SqlClient.SqlParameter("@SOURCE_NAME", SqlDbType.VarChar,10);
            paramSQLjcdetail[34] = new System.Data.SqlClient.SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
            paramSQLjcdetail[35] = new System.Data.SqlClient.SqlParameter("@WH_TRANSFER_QTY", SqlDbType.Decimal);
            paramSQLjcdetail[36] = new System.Data.SqlClient.SqlParameter("@MTD_MOVEMENT", SqlDbType.Decimal);
            paramSQLjcdetail[37] = new System.Data.SqlClient.SqlParameter("@GL_TRANSFER", SqlDbType.Decimal);
            paramSQLjcdetail[38] = new System.Data.SqlClient.SqlParameter("@AR_TYPE", SqlDbType.VarChar,2);
            paramSQLjcdetail[39] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLjcdetail[40] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLjcdetail[41] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLjcdetail[42] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLjcdetail[43] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", SqlDbType.VarChar,100);
            // Every Value starts out null. Clear fills all 44 slots, so the getters'
            // Value.ToString() and Convert calls have a value to work on from the first access.
            Clear();
	    }
        /// <summary>
        /// Resets the record buffer to blanks: empty strings for text, 0 for numbers and _baseDate
        /// for dates. It also marks no record as current, without touching the database or
        /// _openStatus.
        /// </summary>
        public override void Clear()
        {
            paramSQLjcdetail[0].Value = 0;
            paramSQLjcdetail[1].Value = string.Empty;
            paramSQLjcdetail[2].Value = string.Empty;
            paramSQLjcdetail[3].Value = string.Empty;
            paramSQLjcdetail[4].Value = string.Empty;
            paramSQLjcdetail[5].Value = 0;
            paramSQLjcdetail[6].Value = string.Empty;
            paramSQLjcdetail[7].Value = 0;
            paramSQLjcdetail[8].Value = 0;
            paramSQLjcdetail[9].Value = string.Empty;
            paramSQLjcdetail[10].Value = string.Empty;
            paramSQLjcdetail[11].Value = string.Empty;
            paramSQLjcdetail[12].Value = string.Empty;
            paramSQLjcdetail[13].Value = 0;
            paramSQLjcdetail[14].Value = 0;
            paramSQLjcdetail[15].Value = 0;
            paramSQLjcdetail[16].Value = 0;
            paramSQLjcdetail[17].Value = 0;
            paramSQLjcdetail[18].Value = 0;
            paramSQLjcdetail[19].Value = 0;
            paramSQLjcdetail[20].Value = 0;
            paramSQLjcdetail[21].Value = 0;
            paramSQLjcdetail[22].Value = string.Empty;
            paramSQLjcdetail[23].Value = 0;
            paramSQLjcdetail[24].Value = 0;
            paramSQLjcdetail[25].Value = 0;
            paramSQLjcdetail[26].Value = 0;
            paramSQLjcdetail[27].Value = string.Empty;
            paramSQLjcdetail[28].Value = _baseDate;
            paramSQLjcdetail[29].Value = 0;
            paramSQLjcdetail[30].Value = 0;
            paramSQLjcdetail[31].Value = 0;
            paramSQLjcdetail[32].Value = string.Empty;
            paramSQLjcdetail[33].Value = string.Empty;
            paramSQLjcdetail[34].Value = 0;
            paramSQLjcdetail[35].Value = 0;
            paramSQLjcdetail[36].Value = 0;
            paramSQLjcdetail[37].Value = 0;
            paramSQLjcdetail[38].Value = string.Empty;
            paramSQLjcdetail[39].Value = 0;
            paramSQLjcdetail[40].Value = 0;
            paramSQLjcdetail[41].Value = 0;
            paramSQLjcdetail[42].Value = _baseDate;
            paramSQLjcdetail[43].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Only resets local flags; nothing is sent to SqlInterface and the table number is kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Deletes using whatever values the buffer holds now, so the buffer must describe the
        /// intended row, typically after a successful Find. Afterwards no record counts as current,
        /// but the buffer values are left in place.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLjcdetail, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// The shorter FileDef overloads each supply local dummies for the outputs the caller did
        /// not ask for and forward to the seven-argument form. Those extra results are discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = default(int);
            int NumberOfColumns = default(int);
            int RowLength = default(int);
            int Flags = default(int);
            int FileVersion = default(int);
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = default(int);
            int RowLength = default(int);
            int Flags = default(int);
            int FileVersion = default(int);
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = default(int);
            int Flags = default(int);
            int FileVersion = default(int);
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = default(int);
            int FileVersion = default(int);
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = default(int);
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty here. Only the row
        /// count, maximum rows, column count and row length come from SqlGetTableStats for the open
        /// table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Forwards to the three-argument form with a throwaway FileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = default(int);
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports the fixed table name and the cached lifecycle and mode values without querying
        /// the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index are passed straight to SqlGetRecord along with the buffer,
        /// whose current values serve as the search input. The boolean result becomes both _found
        /// and _status, and _openStatus moves to 3 only on a hit. On a miss, _openStatus keeps its
        /// previous value.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLjcdetail, _tableNumber, relativeOperator, index);
            _status = _found;
            if ( _found )
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }
        public override void Open()
        {
            // The table number obtained here must exist before Find, Save, Delete, Reread,
            // ZeroFile, FileDef, Contains or Ordinal give meaningful results, because each of them
            // passes it on.
            _tableNumber = SqlInterface.SqlOpenTable("jcdetail");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate() { }
        /// <summary>
        /// SqlReread runs only when a record is current. Otherwise nothing is fetched and _status
        /// takes whatever _found already holds, so a failed reread also clears _status.
        /// </summary>
        public override void Reread()
        {
            if ( _status )
            {
                _found = SqlInterface.SqlReread(ref paramSQLjcdetail, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Writes the current buffer values and keeps the returned success flag as both _found and
        /// _status.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLjcdetail, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// No table number is passed, so this call is not tied to jcdetail specifically.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// After the truncate, the object is left as if just opened: flags false, _openStatus 1 and
        /// the buffer cleared. The boolean from SqlTruncateTable is overwritten straight away and
        /// not kept.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Appends the buffer's current values as a row of dt by passing the parameter array to
        /// Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt,ref paramSQLjcdetail);
        }
        /// <summary>
        /// The position count passed is 45 (44 slots plus the one overlap field), the same range
        /// the indexer accepts.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLjcdetail.Length + overlapFieldNumbers.Length);
        }
        /// <summary>
        /// The columns are built from the parameter array, so they follow the 44 slots and do not
        /// include the composite position 11.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName,ref paramSQLjcdetail);
        }
        public bool Found()
        {
            return _found;
        }
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName,ref paramSQLjcdetail);
        }
        public int Ordinal(string ColumnName)
        {
            // Uses the same 45-position count as Contains. The resulting ordinal is only
            // meaningful with this class's indexer when it follows the indexer's numbering, where
            // slot n maps to index n + 1 from slot 11 on.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjcdetail.Length + overlapFieldNumbers.Length);
        }
    	public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLjcdetail);
        }
    	public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLjcdetail);
        }
        public int TableNumber()
        {
            return _tableNumber;
        }
        public int RECNUM { get  { return Convert.ToInt32(paramSQLjcdetail[0].Value); } set { paramSQLjcdetail[0].Value = value; }  }
        /// <summary>
        /// Text getters trim trailing whitespace, since TrimEnd with an empty character array trims
        /// whitespace. Setters store the value as given, padding included.
        /// </summary>
        public string JOB_NO { get  { return paramSQLjcdetail[1].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[1].Value = value; }  }
        public string CUSTOMER_CODE { get  { return paramSQLjcdetail[2].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[2].Value = value; }  }
        public string CUSTOMER_BRANCH { get  { return paramSQLjcdetail[3].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[3].Value = value; }  }
        public string COST_HEAD { get  { return paramSQLjcdetail[4].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[4].Value = value; }  }
        /// <summary>
        /// Numeric getters convert the stored object with Convert.ToDecimal, so a value set through
        /// the indexer as an int or a numeric string still reads back as a decimal.
        /// </summary>
        public decimal LINE { get  { return Convert.ToDecimal(paramSQLjcdetail[5].Value); } set { paramSQLjcdetail[5].Value = value; }  }
        public string TRAN_TYPE { get  { return paramSQLjcdetail[6].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[6].Value = value; }  }
        public decimal PERIOD { get  { return Convert.ToDecimal(paramSQLjcdetail[7].Value); } set { paramSQLjcdetail[7].Value = value; }  }
        public decimal YEAR { get  { return Convert.ToDecimal(paramSQLjcdetail[8].Value); } set { paramSQLjcdetail[8].Value = value; }  }
        public string WAREHOUSE { get  { return paramSQLjcdetail[9].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[9].Value = value; }  }
        public string STOCK_CODE { get  { return paramSQLjcdetail[10].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[10].Value = value; }  }
        /// <summary>
        /// The warehouse is padded or cut to exactly 5 characters, and the stock code is padded to
        /// 25 and then trimmed. Example: WAREHOUSE "W1" and STOCK_CODE "ABC" give "W1   " + "ABC" =
        /// "W1   ABC". An empty stock code gives the warehouse padded to 5.
        /// </summary>
        public string WH_AND_STKCODE { get { return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(new char[0]); } 
                                         set
                                         {
                                                // The old warehouse is padded to at least 5
                                                // characters and Remove(0,5) drops those first 5,
                                                // leaving nothing for a normal 5-character value.
                                                // The first 5 characters of value, padded to 30, are
                                                // then inserted and the result cut to 5. Example:
                                                // value "W1   ABC" stores "W1   ", trailing spaces
                                                // kept.
                                                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0,5);
                                                // Same splice for characters 5 to 29 of value padded
                                                // to 30. Example: "W1   ABC" stores "ABC" followed
                                                // by 22 spaces. Characters past position 29 of value
                                                // are dropped, and a value shorter than 5 clears the
                                                // stock code to spaces.
                                                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0,25);            
                                         }  }
        public string DISSECTION { get  { return paramSQLjcdetail[11].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[11].Value = value; }  }
        public string DESCRIPTION { get  { return paramSQLjcdetail[12].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[12].Value = value; }  }
        public decimal JOB_QTY { get  { return Convert.ToDecimal(paramSQLjcdetail[13].Value); } set { paramSQLjcdetail[13].Value = value; }  }
        public decimal ORIG_JOB_QTY { get  { return Convert.ToDecimal(paramSQLjcdetail[14].Value); } set { paramSQLjcdetail[14].Value = value; }  }
        public decimal QTY_ALLOCATED { get  { return Convert.ToDecimal(paramSQLjcdetail[15].Value); } set { paramSQLjcdetail[15].Value = value; }  }
        public decimal EST_COST { get  { return Convert.ToDecimal(paramSQLjcdetail[16].Value); } set { paramSQLjcdetail[16].Value = value; }  }
        public decimal ORIG_EST_COST { get  { return Convert.ToDecimal(paramSQLjcdetail[17].Value); } set { paramSQLjcdetail[17].Value = value; }  }
        public decimal ACTUAL_COST { get  { return Convert.ToDecimal(paramSQLjcdetail[18].Value); } set { paramSQLjcdetail[18].Value = value; }  }
        public decimal BILLING_PRICE { get  { return Convert.ToDecimal(paramSQLjcdetail[19].Value); } set { paramSQLjcdetail[19].Value = value; }  }
        public decimal BILLING_EXTN { get  { return Convert.ToDecimal(paramSQLjcdetail[20].Value); } set { paramSQLjcdetail[20].Value = value; }  }
        public decimal BILLED_TO_DATE { get  { return Convert.ToDecimal(paramSQLjcdetail[21].Value); } set { paramSQLjcdetail[21].Value = value; }  }
        public string BILLING_STATUS { get  { return paramSQLjcdetail[22].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[22].Value = value; }  }
        public decimal BILLED_TAX { get  { return Convert.ToDecimal(paramSQLjcdetail[23].Value); } set { paramSQLjcdetail[23].Value = value; }  }
        public decimal B_TO_DATE_QTY { get  { return Convert.ToDecimal(paramSQLjcdetail[24].Value); } set { paramSQLjcdetail[24].Value = value; }  }
        public decimal PCNT_COMPLETE { get  { return Convert.ToDecimal(paramSQLjcdetail[25].Value); } set { paramSQLjcdetail[25].Value = value; }  }
        public decimal PICK_STATUS { get  { return Convert.ToDecimal(paramSQLjcdetail[26].Value); } set { paramSQLjcdetail[26].Value = value; }  }
        public string STATUS { get  { return paramSQLjcdetail[27].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[27].Value = value; }  }
        /// <summary>
        /// Any date at or before 1753-01-01 is stored as 1753-01-01. For example, DateTime.MinValue
        /// reads back as 1753-01-01, not as the date that was set.
        /// </summary>
        public DateTime DUE_COMPLETE { get  { return Convert.ToDateTime(paramSQLjcdetail[28].Value); } set { paramSQLjcdetail[28].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }  }
        public decimal ASSOCIATED_LINE { get  { return Convert.ToDecimal(paramSQLjcdetail[29].Value); } set { paramSQLjcdetail[29].Value = value; }  }
        public decimal ASSEMBLY_QTY { get  { return Convert.ToDecimal(paramSQLjcdetail[30].Value); } set { paramSQLjcdetail[30].Value = value; }  }
        public decimal LINE_SOURCE { get  { return Convert.ToDecimal(paramSQLjcdetail[31].Value); } set { paramSQLjcdetail[31].Value = value; }  }
        public string SOURCE_REF { get  { return paramSQLjcdetail[32].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[32].Value = value; }  }
        public string SOURCE_NAME { get  { return paramSQLjcdetail[33].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[33].Value = value; }  }
        public decimal DECIMAL_PLACES { get  { return Convert.ToDecimal(paramSQLjcdetail[34].Value); } set { paramSQLjcdetail[34].Value = value; }  }
        public decimal WH_TRANSFER_QTY { get  { return Convert.ToDecimal(paramSQLjcdetail[35].Value); } set { paramSQLjcdetail[35].Value = value; }  }
        public decimal MTD_MOVEMENT { get  { return Convert.ToDecimal(paramSQLjcdetail[36].Value); } set { paramSQLjcdetail[36].Value = value; }  }
        public decimal GL_TRANSFER { get  { return Convert.ToDecimal(paramSQLjcdetail[37].Value); } set { paramSQLjcdetail[37].Value = value; }  }
        public string AR_TYPE { get  { return paramSQLjcdetail[38].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[38].Value = value; }  }
        public decimal EDIT_STATUS { get  { return Convert.ToDecimal(paramSQLjcdetail[39].Value); } set { paramSQLjcdetail[39].Value = value; }  }
        public decimal SPARE_NUM_1 { get  { return Convert.ToDecimal(paramSQLjcdetail[40].Value); } set { paramSQLjcdetail[40].Value = value; }  }
        public decimal SPARE_NUM_2 { get  { return Convert.ToDecimal(paramSQLjcdetail[41].Value); } set { paramSQLjcdetail[41].Value = value; }  }
        /// <summary>
        /// Same floor as DUE_COMPLETE: dates at or before _sqlMinDate are stored as _sqlMinDate.
        /// </summary>
        public DateTime SPARE_DATE_1 { get  { return Convert.ToDateTime(paramSQLjcdetail[42].Value); } set { paramSQLjcdetail[42].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }  }
        public string SPARE_STR { get  { return paramSQLjcdetail[43].Value.ToString().TrimEnd(new char[0]); } set { paramSQLjcdetail[43].Value = value; }  }
        /// <summary>
        /// Positional access used alongside Contains and Ordinal. Indexes 0 to 10 map to the same
        /// array slot, 11 is the composite, and 12 to 44 map to slot index - 1. For example, index
        /// 29 is slot 28 (DUE_COMPLETE) and index 44 is slot 43 (SPARE_STR).
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch ( index )
                {
                    // Each case repeats the conversion of the matching typed property:
                    // Convert.ToInt32 for RECNUM, trimmed strings for text and Convert.ToDecimal
                    // or Convert.ToDateTime for the rest.
                    case 0: 
                        return Convert.ToInt32(paramSQLjcdetail[0].Value);
                    case 1: 
                        return paramSQLjcdetail[1].Value.ToString().TrimEnd(new char[0]);
                    case 2: 
                        return paramSQLjcdetail[2].Value.ToString().TrimEnd(new char[0]);
                    case 3: 
                        return paramSQLjcdetail[3].Value.ToString().TrimEnd(new char[0]);
                    case 4: 
                        return paramSQLjcdetail[4].Value.ToString().TrimEnd(new char[0]);
                    case 5: 
                        return Convert.ToDecimal(paramSQLjcdetail[5].Value);
                    case 6: 
                        return paramSQLjcdetail[6].Value.ToString().TrimEnd(new char[0]);
                    case 7: 
                        return Convert.ToDecimal(paramSQLjcdetail[7].Value);
                    case 8: 
                        return Convert.ToDecimal(paramSQLjcdetail[8].Value);
                    case 9: 
                        return paramSQLjcdetail[9].Value.ToString().TrimEnd(new char[0]);
                    case 10: 
                        return paramSQLjcdetail[10].Value.ToString().TrimEnd(new char[0]);
                    // Same composition as the WH_AND_STKCODE getter; it has no slot of its own.
                    case 11: 
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd(new char[0]);
                    // From here on the index is one higher than the array slot because of the
                    // composite at 11.
                    case 12: 
                        return paramSQLjcdetail[11].Value.ToString().TrimEnd(new char[0]);
                    case 13: 
                        return paramSQLjcdetail[12].Value.ToString().TrimEnd(new char[0]);
                    case 14: 
                        return Convert.ToDecimal(paramSQLjcdetail[13].Value);
                    case 15: 
                        return Convert.ToDecimal(paramSQLjcdetail[14].Value);
                    case 16: 
                        return Convert.ToDecimal(paramSQLjcdetail[15].Value);
                    case 17: 
                        return Convert.ToDecimal(paramSQLjcdetail[16].Value);
                    case 18: 
                        return Convert.ToDecimal(paramSQLjcdetail[17].Value);
                    case 19: 
                        return Convert.ToDecimal(paramSQLjcdetail[18].Value);
                    case 20: 
                        return Convert.ToDecimal(paramSQLjcdetail[19].Value);
                    case 21: 
                        return Convert.ToDecimal(paramSQLjcdetail[20].Value);
                    case 22: 
                        return Convert.ToDecimal(paramSQLjcdetail[21].Value);
                    case 23: 
                        return paramSQLjcdetail[22].Value.ToString().TrimEnd(new char[0]);
                    case 24: 
                        return Convert.ToDecimal(paramSQLjcdetail[23].Value);
                    case 25: 
                        return Convert.ToDecimal(paramSQLjcdetail[24].Value);
                    case 26: 
                        return Convert.ToDecimal(paramSQLjcdetail[25].Value);
                    case 27: 
                        return Convert.ToDecimal(paramSQLjcdetail[26].Value);
                    case 28: 
                        return paramSQLjcdetail[27].Value.ToString().TrimEnd(new char[0]);
                    case 29: 
                        return Convert.ToDateTime(paramSQLjcdetail[28].Value);
                    case 30: 
                        return Convert.ToDecimal(paramSQLjcdetail[29].Value);
                    case 31: 
                        return Convert.ToDecimal(paramSQLjcdetail[30].Value);
                    case 32: 
                        return Convert.ToDecimal(paramSQLjcdetail[31].Value);
                    case 33: 
                        return paramSQLjcdetail[32].Value.ToString().TrimEnd(new char[0]);
                    case 34: 
                        return paramSQLjcdetail[33].Value.ToString().TrimEnd(new char[0]);
                    case 35: 
                        return Convert.ToDecimal(paramSQLjcdetail[34].Value);
                    case 36: 
                        return Convert.ToDecimal(paramSQLjcdetail[35].Value);
                    case 37: 
                        return Convert.ToDecimal(paramSQLjcdetail[36].Value);
                    case 38: 
                        return Convert.ToDecimal(paramSQLjcdetail[37].Value);
                    case 39: 
                        return paramSQLjcdetail[38].Value.ToString().TrimEnd(new char[0]);
                    case 40: 
                        return Convert.ToDecimal(paramSQLjcdetail[39].Value);
                    case 41: 
                        return Convert.ToDecimal(paramSQLjcdetail[40].Value);
                    case 42: 
                        return Convert.ToDecimal(paramSQLjcdetail[41].Value);
                    case 43: 
                        return Convert.ToDateTime(paramSQLjcdetail[42].Value);
                    case 44: 
                        return paramSQLjcdetail[43].Value.ToString().TrimEnd(new char[0]);
                    // Any index outside 0 to 44, negative ones included, yields an empty string
                    // instead of throwing.
                    default: 
                        return string.Empty;
                }
            }
            set
            {
                // Values are stored as passed, without type conversion, except for the composite
                // and date cases. A mismatched type surfaces only later, when a getter converts it
                // or when SqlInterface sends the parameter. An index outside 0 to 44 matches no
                // case and is ignored.
                switch ( index )
                {
                    case 0: 
                        paramSQLjcdetail[0].Value = value;
                        break;
                    case 1: 
                        paramSQLjcdetail[1].Value = value;
                        break;
                    case 2: 
                        paramSQLjcdetail[2].Value = value;
                        break;
                    case 3: 
                        paramSQLjcdetail[3].Value = value;
                        break;
                    case 4: 
                        paramSQLjcdetail[4].Value = value;
                        break;
                    case 5: 
                        paramSQLjcdetail[5].Value = value;
                        break;
                    case 6: 
                        paramSQLjcdetail[6].Value = value;
                        break;
                    case 7: 
                        paramSQLjcdetail[7].Value = value;
                        break;
                    case 8: 
                        paramSQLjcdetail[8].Value = value;
                        break;
                    case 9: 
                        paramSQLjcdetail[9].Value = value;
                        break;
                    case 10: 
                        paramSQLjcdetail[10].Value = value;
                        break;
                    // Same splice as the WH_AND_STKCODE setter. It goes through the WAREHOUSE and
                    // STOCK_CODE properties, which write slots 9 and 10.
                    case 11: 
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0,5);
                        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0,25);                        break;
                    case 12: 
                        paramSQLjcdetail[11].Value = value;
                        break;
                    case 13: 
                        paramSQLjcdetail[12].Value = value;
                        break;
                    case 14: 
                        paramSQLjcdetail[13].Value = value;
                        break;
                    case 15: 
                        paramSQLjcdetail[14].Value = value;
                        break;
                    case 16: 
                        paramSQLjcdetail[15].Value = value;
                        break;
                    case 17: 
                        paramSQLjcdetail[16].Value = value;
                        break;
                    case 18: 
                        paramSQLjcdetail[17].Value = value;
                        break;
                    case 19: 
                        paramSQLjcdetail[18].Value = value;
                        break;
                    case 20: 
                        paramSQLjcdetail[19].Value = value;
                        break;
                    case 21: 
                        paramSQLjcdetail[20].Value = value;
                        break;
                    case 22: 
                        paramSQLjcdetail[21].Value = value;
                        break;
                    case 23: 
                        paramSQLjcdetail[22].Value = value;
                        break;
                    case 24: 
                        paramSQLjcdetail[23].Value = value;
                        break;
                    case 25: 
                        paramSQLjcdetail[24].Value = value;
                        break;
                    case 26: 
                        paramSQLjcdetail[25].Value = value;
                        break;
                    case 27: 
                        paramSQLjcdetail[26].Value = value;
                        break;
                    case 28: 
                        paramSQLjcdetail[27].Value = value;
                        break;
                    // Convert.ToDateTime is used only for the comparison. The stored object is the
                    // original value, so a date string that is accepted stays a string in the
                    // parameter.
                    case 29: 
                        paramSQLjcdetail[28].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 30: 
                        paramSQLjcdetail[29].Value = value;
                        break;
                    case 31: 
                        paramSQLjcdetail[30].Value = value;
                        break;
                    case 32: 
                        paramSQLjcdetail[31].Value = value;
                        break;
                    case 33: 
                        paramSQLjcdetail[32].Value = value;
                        break;
                    case 34: 
                        paramSQLjcdetail[33].Value = value;
                        break;
                    case 35: 
                        paramSQLjcdetail[34].Value = value;
                        break;
                    case 36: 
                        paramSQLjcdetail[35].Value = value;
                        break;
                    case 37: 
                        paramSQLjcdetail[36].Value = value;
                        break;
                    case 38: 
                        paramSQLjcdetail[37].Value = value;
                        break;
                    case 39: 
                        paramSQLjcdetail[38].Value = value;
                        break;
                    case 40: 
                        paramSQLjcdetail[39].Value = value;
                        break;
                    case 41: 
                        paramSQLjcdetail[40].Value = value;
                        break;
                    case 42: 
                        paramSQLjcdetail[41].Value = value;
                        break;
                    // Same date floor and as-passed storage as index 29, applied to SPARE_DATE_1
                    // in slot 42.
                    case 43: 
                        paramSQLjcdetail[42].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    // The highest valid index: 44 array slots plus the one overlap position give
                    // indexes 0 to 44.
                    case 44: 
                        paramSQLjcdetail[43].Value = value;
                        break;
                }
            }
        }
    }
}
