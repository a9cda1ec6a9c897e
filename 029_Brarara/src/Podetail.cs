using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;



namespace Brarara
{
    /// <summary>
    /// Class for Podetail.
    /// </summary>
    public class Podetail : AbstractTable
    {
        internal SqlInterface SqlInterface;

        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// There is one slot per stored column, 0 to 53, in the order the constructor builds them.
        /// The typed properties and the indexer address slots by fixed number, so inserting or
        /// moving a slot shifts every mapping after it. The array is passed by ref to each
        /// SqlInterface call and serves as the record buffer.
        /// </summary>
        internal SqlParameter[] paramSQLpodetail = new SqlParameter[54];


        /// <summary>
        /// Clear writes this date directly into both date slots, without going through the clamp.
        /// It lies above _sqlMinDate, so a cleared record's dates need no adjustment.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        /// This is the lowest date SQL Server datetime accepts. The date setters raise anything
        /// earlier to this value.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        internal bool _fileIsOpen;

        internal bool _found;

        /// <summary>
        /// FileStat reports this name and CreateDataTable receives it. Open passes the same name as
        /// its own literal, so the two must be changed together.
        /// </summary>
        internal string _fileName = "podetail";

        /// <summary>
        /// Indexer position 7 is WH_AND_STKCODE, which has no parameter slot of its own and is
        /// built from slots 5 and 6. This count is added to the parameter count wherever fields are
        /// looked up by name.
        /// </summary>
        internal int[] overlapFieldNumbers = { 7 };

        /// <summary>
        /// This is true only after a successful Find, Save or Reread. Reread does nothing unless it
        /// is set, and Clear, Delete, Close, Open and ZeroFile all reset it.
        /// </summary>
        internal bool _status;


    /// <summary>
    /// This is the handle returned by SqlOpenTable. Every database call here and both name lookups
    /// pass it, so Open must run before any of them.
    /// </summary>
    internal int _tableNumber;



    internal int _fileMode;

    /// <summary>
    /// This is 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find. FileStat
    /// reports it.
    /// </summary>
    internal int _openStatus;




    /// <summary>
    /// Representation of the Supplier Purchase Order Detail file. Each purchase order has multiple order lines; each containing a stock item description, order quantity,  price etc. Purchase Order Lines will be the records in this file.
    /// </summary>
    /// <param name="SQLInt">SqlInterface object representing the database connection.</param>
    public Podetail(ref SqlInterface SQLInt)
    {
        // Every slot has to be created before Clear runs at the end of the constructor, because
        // Clear writes a value into each of the 54.
        this.SqlInterface = SQLInt;

        // Setup SQL parameters

                    paramSQLpodetail[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
        paramSQLpodetail[1] = new SqlParameter("@ORDER_NO", SqlDbType.VarChar, 10);
        paramSQLpodetail[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
        paramSQLpodetail[3] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);
        paramSQLpodetail[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
        paramSQLpodetail[5] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
        paramSQLpodetail[6] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
        paramSQLpodetail[7] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
        paramSQLpodetail[8] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
        paramSQLpodetail[9] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
        paramSQLpodetail[10] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime);
        paramSQLpodetail[11] = new SqlParameter("@ORDER_QTY", SqlDbType.Decimal);
        paramSQLpodetail[12] = new SqlParameter("@PRICE", SqlDbType.Decimal);
        paramSQLpodetail[13] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);
        paramSQLpodetail[14] = new SqlParameter("@OS_PRICE", SqlDbType.Decimal);
        paramSQLpodetail[15] = new SqlParameter("@OS_EXTENSION", SqlDbType.Decimal);
        paramSQLpodetail[16] = new SqlParameter("@CW_PRICE", SqlDbType.Decimal);
        paramSQLpodetail[17] = new SqlParameter("@CW_PRICE_INCL", SqlDbType.Decimal);
        paramSQLpodetail[18] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
        paramSQLpodetail[19] = new SqlParameter("@UNSHIPPED_QTY", SqlDbType.Decimal);
        paramSQLpodetail[20] = new SqlParameter("@IN_TRANSIT_QTY", SqlDbType.Decimal);
        paramSQLpodetail[21] = new SqlParameter("@LANDED_QTY", SqlDbType.Decimal);
        paramSQLpodetail[22] = new SqlParameter("@RECEIVED_QTY", SqlDbType.Decimal);
        paramSQLpodetail[23] = new SqlParameter("@INVOICE_QTY", SqlDbType.Decimal);
        paramSQLpodetail[24] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
        paramSQLpodetail[25] = new SqlParameter("@JOB_CH_CODE", SqlDbType.VarChar, 5);
        paramSQLpodetail[26] = new SqlParameter("@JOB_LINENO", SqlDbType.Decimal);
        paramSQLpodetail[27] = new SqlParameter("@JOB_DISSN", SqlDbType.VarChar, 10);
        paramSQLpodetail[28] = new SqlParameter("@JOB_RET_QTY", SqlDbType.Decimal);
        paramSQLpodetail[29] = new SqlParameter("@CREDIT_FOR", SqlDbType.VarChar, 10);
        paramSQLpodetail[30] = new SqlParameter("@CR_FOR_LINE", SqlDbType.Decimal);
        paramSQLpodetail[31] = new SqlParameter("@TAX_TYPE", SqlDbType.VarChar, 1);
        paramSQLpodetail[32] = new SqlParameter("@OS_TAX", SqlDbType.Decimal);
        paramSQLpodetail[33] = new SqlParameter("@OS_NR_TAX", SqlDbType.Decimal);
        paramSQLpodetail[34] = new SqlParameter("@OS_PRICE_INCL", SqlDbType.Decimal);
        paramSQLpodetail[35] = new SqlParameter("@COST", SqlDbType.Decimal);
        paramSQLpodetail[36] = new SqlParameter("@SHIP", SqlDbType.VarChar, 5);
        paramSQLpodetail[37] = new SqlParameter("@SHIPMENT_NO", SqlDbType.VarChar, 10);
        paramSQLpodetail[38] = new SqlParameter("@SHIPMENT_LINE", SqlDbType.Decimal);
        paramSQLpodetail[39] = new SqlParameter("@EXTERNAL_REF", SqlDbType.VarChar, 15);
        paramSQLpodetail[40] = new SqlParameter("@CONTAINER", SqlDbType.VarChar, 15);
        paramSQLpodetail[41] = new SqlParameter("@SUPP_SA_EXTRA", SqlDbType.VarChar, 1);
        paramSQLpodetail[42] = new SqlParameter("@LINE_STATUS", SqlDbType.VarChar, 1);
        paramSQLpodetail[43] = new SqlParameter("@PURCH_VOL", SqlDbType.Decimal);
        paramSQLpodetail[44] = new SqlParameter("@W_LINK_LN_TYPE", SqlDbType.VarChar, 1);
        paramSQLpodetail[45] = new SqlParameter("@W_LINK_INV_NO", SqlDbType.VarChar, 10);
        paramSQLpodetail[46] = new SqlParameter("@W_LINK_INV_LN", SqlDbType.Decimal);
        paramSQLpodetail[47] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
        paramSQLpodetail[48] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
        paramSQLpodetail[49] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
        paramSQLpodetail[50] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
        paramSQLpodetail[51] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
        paramSQLpodetail[52] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
        paramSQLpodetail[53] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

        // Initialise class variables to default values
        Clear();

    }

    /// <summary>
    /// Clears the table.
    /// </summary>
    public override void Clear()
    {
        // Strings default to empty, numbers to 0 and dates to 1900-01-01, so no slot is left null.
        // This keeps the ToString calls in the string getters from failing on a cleared record.
        paramSQLpodetail[0].Value = 0;
        paramSQLpodetail[1].Value = string.Empty;
        paramSQLpodetail[2].Value = 0;
        paramSQLpodetail[3].Value = string.Empty;
        paramSQLpodetail[4].Value = string.Empty;
        paramSQLpodetail[5].Value = string.Empty;
        paramSQLpodetail[6].Value = string.Empty;
        paramSQLpodetail[7].Value = string.Empty;
        paramSQLpodetail[8].Value = string.Empty;
        paramSQLpodetail[9].Value = 0;
        paramSQLpodetail[10].Value = _baseDate;
        paramSQLpodetail[11].Value = 0;
        paramSQLpodetail[12].Value = 0;
        paramSQLpodetail[13].Value = 0;
        paramSQLpodetail[14].Value = 0;
        paramSQLpodetail[15].Value = 0;
        paramSQLpodetail[16].Value = 0;
        paramSQLpodetail[17].Value = 0;
        paramSQLpodetail[18].Value = 0;
        paramSQLpodetail[19].Value = 0;
        paramSQLpodetail[20].Value = 0;
        paramSQLpodetail[21].Value = 0;
        paramSQLpodetail[22].Value = 0;
        paramSQLpodetail[23].Value = 0;
        paramSQLpodetail[24].Value = string.Empty;
        paramSQLpodetail[25].Value = string.Empty;
        paramSQLpodetail[26].Value = 0;
        paramSQLpodetail[27].Value = string.Empty;
        paramSQLpodetail[28].Value = 0;
        paramSQLpodetail[29].Value = string.Empty;
        paramSQLpodetail[30].Value = 0;
        paramSQLpodetail[31].Value = string.Empty;
        paramSQLpodetail[32].Value = 0;
        paramSQLpodetail[33].Value = 0;
        paramSQLpodetail[34].Value = 0;
        paramSQLpodetail[35].Value = 0;
        paramSQLpodetail[36].Value = string.Empty;
        paramSQLpodetail[37].Value = string.Empty;
        paramSQLpodetail[38].Value = 0;
        paramSQLpodetail[39].Value = string.Empty;
        paramSQLpodetail[40].Value = string.Empty;
        paramSQLpodetail[41].Value = string.Empty;
        paramSQLpodetail[42].Value = string.Empty;
        paramSQLpodetail[43].Value = 0;
        paramSQLpodetail[44].Value = string.Empty;
        paramSQLpodetail[45].Value = string.Empty;
        paramSQLpodetail[46].Value = 0;
        paramSQLpodetail[47].Value = 0;
        paramSQLpodetail[48].Value = 0;
        paramSQLpodetail[49].Value = 0;
        paramSQLpodetail[50].Value = 0;
        paramSQLpodetail[51].Value = 0;
        paramSQLpodetail[52].Value = _baseDate;
        paramSQLpodetail[53].Value = string.Empty;

        // Clearing also drops the found state, so a Reread straight after Clear does nothing.
        _status = false;
        _found = false;
    }

    /// <summary>
    /// Close the table.
    /// </summary>
    public override void Close ()
    {
        // Only the flags are reset. The buffer values and the table number stay as they were.
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }

    /// <summary>
    /// Delete the current record.
    /// </summary>
    public override void Delete ()
    {
        // This works from the values currently in the buffer. Afterwards those values remain, but
        // the found state is cleared, so Reread will not reload them.
        SqlInterface.SqlDeleteRecord(ref paramSQLpodetail, _tableNumber);
        _status = false;
        _found = false;
    }

    /// <param name="CurrentNumberOfRows">Returns number of records currently in this table.</param>
    public override void FileDef (ref int CurrentNumberOfRows)
    {
        // Each shorter overload fills throwaway locals and hands everything to the seven-argument
        // form, which does the work.
        int MaximumNumberOfRows = default(int);
        int NumberOfColumns = default(int);
        int RowLength = default(int);
        int Flags = default(int);
        int FileVersion = default(int);
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
    }

    /// <param name="CurrentNumberOfRows">Returns number of records currently in this table.</param>
    /// <param name="MaximumNumberOfRows">Returns number of records allowed in this table.</param>
    public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
        int NumberOfColumns = default(int);
        int RowLength = default(int);
        int Flags = default(int);
        int FileVersion = default(int);
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
    }

    /// <param name="CurrentNumberOfRows">Returns number of records currently in this table.</param>
    /// <param name="MaximumNumberOfRows">Returns number of records allowed in this table.</param>
    /// <param name="NumberOfColumns">Returns number of columns in this table.</param>
    public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
        int RowLength = default(int);
        int Flags = default(int);
        int FileVersion = default(int);
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
    }

    /// <param name="CurrentNumberOfRows">Returns number of records currently in this table.</param>
    /// <param name="MaximumNumberOfRows">Returns number of records allowed in this table.</param>
    /// <param name="NumberOfColumns">Returns number of columns in this table.</param>
    /// <param name="RowLength">Returns length of record in bytes for this table.</param>
    public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
        int Flags = default(int);
        int FileVersion = default(int);
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
    }

    /// <param name="CurrentNumberOfRows">Returns number of records currently in this table.</param>
    /// <param name="MaximumNumberOfRows">Returns number of records allowed in this table.</param>
    /// <param name="NumberOfColumns">Returns number of columns in this table.</param>
    /// <param name="RowLength">Returns length of record in bytes for this table.</param>
    /// <param name="Flags">Returns flags for this table.</param>
    public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
        int FileVersion = default(int);
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
    }

    /// <param name="CurrentNumberOfRows">Returns number of records currently in this table.</param>
    /// <param name="MaximumNumberOfRows">Returns number of records allowed in this table.</param>
    /// <param name="NumberOfColumns">Returns number of columns in this table.</param>
    /// <param name="RowLength">Returns length of record in bytes for this table.</param>
    /// <param name="Flags">Returns flags for this table.</param>
    /// <param name="FileVersion">Returns file version for this table.</param>
    public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
        string CompressionTable = string.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
    }

    /// <param name="CurrentNumberOfRows">Returns number of records currently in this table.</param>
    /// <param name="MaximumNumberOfRows">Returns number of records allowed in this table.</param>
    /// <param name="NumberOfColumns">Returns number of columns in this table.</param>
    /// <param name="RowLength">Returns length of record in bytes for this table.</param>
    /// <param name="Flags">Returns flags for this table.</param>
    /// <param name="FileVersion">Returns file version for this table.</param>
    /// <param name="CompressionTable">Returns compression table for this table.</param>
    public override void FileDef (ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
        // Flags, version and compression table are fixed values here. Only the four counts come
        // from SqlGetTableStats.
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        
        SqlInterface.SqlGetTableStats ( _tableNumber, ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }

    public override void FileStat (ref string Filename, ref int OpenStatus)
    {
        // The file mode is fetched and then discarded.
        int FileMode = default(int);
        FileStat(ref Filename, ref OpenStatus, ref FileMode);
    }

    public override void FileStat (ref string Filename, ref int OpenStatus, ref int FileMode)
    {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }

    public override void Find (ref bool FOUND, int relativeOperator, int index)
    {
                    // _status follows the result, so a failed Find also stops Reread from doing
                    // anything until a later success.
                    _found = SqlInterface.SqlGetRecord(ref paramSQLpodetail , _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found )
            {
                // The open status moves to 3 only on success. A failed Find leaves the previous
                // value in place.
                _openStatus = 3;
            }
        FOUND =  _found;
    }

    public override void Open ()
    {
        _tableNumber = SqlInterface.SqlOpenTable("podetail");
        _fileIsOpen = true;
        // A fresh open holds no found row, so Reread does nothing until Find or Save succeeds.
        _status = false;
        
        // Open file in index mode, eliminates the need to open indexes
        _openStatus = 1;
    }

    /// <summary>
    /// Does nothing in this class.
    /// </summary>
    public override void Relate ()
    {
    }

    public override void Reread ()
    {
            // The reread runs only while _status is set. When it is skipped, the buffer is left as
            // it is and _status takes whatever _found already holds.
            if ( _status ) 
            {
                _found = SqlInterface.SqlReread ( ref paramSQLpodetail, _tableNumber );
            }
            _status = _found ;
    }

    public override void Save ()
    {
        // Found and status both follow the result of the write, so a failed save also stops Reread
        // from doing anything.
        _found = SqlInterface.SqlPutRecord(ref paramSQLpodetail , _tableNumber);
        _status = _found;
    }

    public override void Unlock ()
    {
        SqlInterface.SqlUnlock();
    }

        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable( _tableNumber);
        // After the table is emptied, the object returns to its just-opened state: no found row,
        // open status 1 and a cleared buffer.
        _status = false;
        _found = false;
        _openStatus = 1;
        Clear ();
    }

    /// <summary>
    /// Adds the current row into a DataTable.
    /// </summary>
    /// <param name="dt">DataTable to add row to.</param>
    public void AddCurrentRowToTable (ref DataTable dt)
    {
        // Only the 54 parameter slots are handed over, not the overlap field.
        Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpodetail);
    }

    /// <summary>
    /// Checks whether of a field exists.
    /// </summary>
    /// <param name="ColumnName">The name of the column to check.</param>
    /// <returns>True if the column exists.</returns>
    public bool Contains (string ColumnName)
    {
        // The count passed is 54 parameters plus 1 overlap, which gives 55. That matches indexer
        // positions 0 to 54 rather than the parameter slots.
        return Utilities.Contains ( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpodetail.Length + overlapFieldNumbers.Length);
    } 

    /// <summary>
    /// Generates an empty DataTable.
    /// </summary>
    /// <returns>A populated DataTable.</returns>
    public DataTable CreateDataTable ()
    {
        // Built from the table name and the 54 parameter slots only, not the overlap field.
        return Utilities.CreateDataTable (_fileName, ref paramSQLpodetail);
    }

    /// <summary>
    /// Returns whether the last Find operation was successful.
    /// </summary>
    /// <returns>True if the item was found.</returns>
    public bool Found ()
    {
        return _found;
    }

    /// <summary>
    /// Gets the maximum length of a field.
    /// </summary>
    /// <param name="ColumnName">The field to examine.</param>
    /// <returns>Maximum length of the field.</returns>
    public int MaxLength (string ColumnName)
    {
        // Only the parameter slots are given to the lookup here, unlike Contains and Ordinal,
        // which also count the overlap.
        return Utilities.MaxLength (ColumnName, ref paramSQLpodetail);
    }

    /// <summary>
    /// Gets the ordinal number of a specified field.
    /// </summary>
    /// <param name="ColumnName">The name of the field.</param>
    /// <returns>The ordinal number of the field.</returns>
    public int Ordinal (string ColumnName)
    {
        // Passes the same count of 55 as Contains, so both lookups work over the same set of field
        // positions.
        return Utilities.Ordinal (ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpodetail.Length + overlapFieldNumbers.Length);
    }

    /// <summary>
    /// Gets the precision applied to a field.
    /// </summary>
    /// <param name="ColumnName">Name of the field to examine.</param>
    /// <returns>The precision of the field.</returns>
    public int Precision (string ColumnName)
    {
        return Utilities.Precision (ColumnName, ref paramSQLpodetail);
    }

    /// <summary>
    /// Gets the scale applied to the field.
    /// </summary>
    /// <param name="ColumnName">The name of the field.</param>
    /// <returns>The scale.</returns>
    public int Scale (string ColumnName)
    {
        return Utilities.Scale (ColumnName, ref paramSQLpodetail);
    }

    /// <summary>
    /// Gets the table number as known the the SQL server.
    /// </summary>
    /// <returns>The table number.</returns>
    public int TableNumber ()
    {
        return _tableNumber;
    }

    /// <summary>
    /// A system provided unique number for every record<br />
    /// Type: Integer, Length 4 Default '0x00000000'
    /// </summary>
        public int RECNUM
    {
        get
        {
            return Convert.ToInt32(paramSQLpodetail[0].Value);
        }
        set
        {
            paramSQLpodetail[0].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 1, MaxLength = 6
    /// </summary>
    public string ORDER_NO
    {
        get
        {
            // TrimEnd strips the trailing spaces that padded values carry, such as those written
            // through WH_AND_STKCODE, so they read the same as unpadded ones.
            return paramSQLpodetail[1].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[1].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 0
    /// </summary>
    public decimal LINE_NO
    {
        get
        {
            // Convert.ToDecimal returns 0 for null but throws on DBNull. Clear stores 0 in every
            // numeric slot.
            return Convert.ToDecimal(paramSQLpodetail[2].Value);
        }
        set
        {
            paramSQLpodetail[2].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 1, MaxLength = 7
    /// </summary>
    public string SUPPLIER
    {
        get
        {
            return paramSQLpodetail[3].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[3].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 5<br />
    /// Compressed: MinLength = 0, MaxLength = 2
    /// </summary>
    public string BRANCH
    {
        get
        {
            return paramSQLpodetail[4].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[4].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 5<br />
    /// Compressed: MinLength = 1, MaxLength = 4
    /// </summary>
    public string WAREHOUSE
    {
        get
        {
            return paramSQLpodetail[5].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[5].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 25<br />
    /// Compressed: MinLength = 1, MaxLength = 25
    /// </summary>
    public string STOCK_CODE
    {
        get
        {
            return paramSQLpodetail[6].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[6].Value = value;
        }
    }

    /// <summary>
    /// Type: String<br />
    /// Size: 30 (Overlap on WAREHOUSE,STOCK_CODE)
    /// </summary>
    public string WH_AND_STKCODE
    {
        get
        {
            // WAREHOUSE is padded or cut to exactly 5 characters so the stock code always starts
            // at character 5. Only the stock code part is trimmed. For example, "W1" and "ABC"
            // read as "W1   ABC", while an empty stock code reads as "W1" with its 3 padding
            // spaces.
            return WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd();
        }
        set
        {
            // Only the first 30 characters of the value count. Characters 0 to 4 go to WAREHOUSE
            // and characters 5 to 29 go to STOCK_CODE, each padded with spaces, so nothing of the
            // old contents survives. For example, "W1   ABC" stores WAREHOUSE as "W1" plus 3
            // spaces and STOCK_CODE as "ABC" plus 22 spaces. A null value throws here.
            WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
            STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25); 
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 0, MaxLength = 6
    /// </summary>
    public string DISSECTION
    {
        get
        {
            return paramSQLpodetail[7].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[7].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 60<br />
    /// Compressed: MinLength = 5, MaxLength = 32
    /// </summary>
    public string DESCRIPTION
    {
        get
        {
            return paramSQLpodetail[8].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[8].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 0
    /// </summary>
    public decimal DECIMAL_PLACES
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[9].Value);
        }
        set
        {
            paramSQLpodetail[9].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Date, Length 8 Date is before 1900-01-01 00:00:00
    /// </summary>
    public DateTime DELIVERY_DATE
    {
        get
        {
            // A record that was cleared and never set reads back as 1900-01-01 here, not
            // 1753-01-01.
            return Convert.ToDateTime(paramSQLpodetail[10].Value);
        }
        set
        {
            // SQL Server datetime cannot hold dates before 1753-01-01, so any value at or before
            // that date, including DateTime.MinValue, is stored as exactly 1753-01-01. Reading
            // back then returns 1753-01-01, not the value that was set.
            paramSQLpodetail[10].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 3
    /// </summary>
    public decimal ORDER_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[11].Value);
        }
        set
        {
            paramSQLpodetail[11].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 7
    /// </summary>
    public decimal PRICE
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[12].Value);
        }
        set
        {
            paramSQLpodetail[12].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal EXTENSION
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[13].Value);
        }
        set
        {
            paramSQLpodetail[13].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 7
    /// </summary>
    public decimal OS_PRICE
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[14].Value);
        }
        set
        {
            paramSQLpodetail[14].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal OS_EXTENSION
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[15].Value);
        }
        set
        {
            paramSQLpodetail[15].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 7
    /// </summary>
    public decimal CW_PRICE
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[16].Value);
        }
        set
        {
            paramSQLpodetail[16].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 7
    /// </summary>
    public decimal CW_PRICE_INCL
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[17].Value);
        }
        set
        {
            paramSQLpodetail[17].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 4
    /// </summary>
    public decimal DISCOUNT
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[18].Value);
        }
        set
        {
            paramSQLpodetail[18].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 3
    /// </summary>
    public decimal UNSHIPPED_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[19].Value);
        }
        set
        {
            paramSQLpodetail[19].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 3
    /// </summary>
    public decimal IN_TRANSIT_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[20].Value);
        }
        set
        {
            paramSQLpodetail[20].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 3
    /// </summary>
    public decimal LANDED_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[21].Value);
        }
        set
        {
            paramSQLpodetail[21].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 3
    /// </summary>
    public decimal RECEIVED_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[22].Value);
        }
        set
        {
            paramSQLpodetail[22].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 3
    /// </summary>
    public decimal INVOICE_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[23].Value);
        }
        set
        {
            paramSQLpodetail[23].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 1, MaxLength = 6
    /// </summary>
    public string JOB_NO
    {
        get
        {
            return paramSQLpodetail[24].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[24].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 5<br />
    /// Compressed: MinLength = 1, MaxLength = 2
    /// </summary>
    public string JOB_CH_CODE
    {
        get
        {
            return paramSQLpodetail[25].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[25].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal JOB_LINENO
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[26].Value);
        }
        set
        {
            paramSQLpodetail[26].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 1, MaxLength = 6
    /// </summary>
    public string JOB_DISSN
    {
        get
        {
            return paramSQLpodetail[27].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[27].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 3
    /// </summary>
    public decimal JOB_RET_QTY
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[28].Value);
        }
        set
        {
            paramSQLpodetail[28].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 1, MaxLength = 7
    /// </summary>
    public string CREDIT_FOR
    {
        get
        {
            return paramSQLpodetail[29].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[29].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 0
    /// </summary>
    public decimal CR_FOR_LINE
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[30].Value);
        }
        set
        {
            paramSQLpodetail[30].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 1<br />
    /// Compressed: MinLength = 0, MaxLength = 1
    /// </summary>
    public string TAX_TYPE
    {
        get
        {
            return paramSQLpodetail[31].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[31].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal OS_TAX
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[32].Value);
        }
        set
        {
            paramSQLpodetail[32].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal OS_NR_TAX
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[33].Value);
        }
        set
        {
            paramSQLpodetail[33].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 7
    /// </summary>
    public decimal OS_PRICE_INCL
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[34].Value);
        }
        set
        {
            paramSQLpodetail[34].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 7
    /// </summary>
    public decimal COST
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[35].Value);
        }
        set
        {
            paramSQLpodetail[35].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 5<br />
    /// Compressed: MinLength = 1, MaxLength = 2
    /// </summary>
    public string SHIP
    {
        get
        {
            return paramSQLpodetail[36].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[36].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 1, MaxLength = 6
    /// </summary>
    public string SHIPMENT_NO
    {
        get
        {
            return paramSQLpodetail[37].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[37].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal SHIPMENT_LINE
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[38].Value);
        }
        set
        {
            paramSQLpodetail[38].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 15<br />
    /// Compressed: MinLength = 0, MaxLength = 0
    /// </summary>
    public string EXTERNAL_REF
    {
        get
        {
            return paramSQLpodetail[39].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[39].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 15<br />
    /// Compressed: MinLength = 0, MaxLength = 0
    /// </summary>
    public string CONTAINER
    {
        get
        {
            return paramSQLpodetail[40].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[40].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 1<br />
    /// Compressed: MinLength = 0, MaxLength = 0
    /// </summary>
    public string SUPP_SA_EXTRA
    {
        get
        {
            return paramSQLpodetail[41].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[41].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 1<br />
    /// Compressed: MinLength = 0, MaxLength = 1
    /// </summary>
    public string LINE_STATUS
    {
        get
        {
            return paramSQLpodetail[42].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[42].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal PURCH_VOL
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[43].Value);
        }
        set
        {
            paramSQLpodetail[43].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 1<br />
    /// Compressed: MinLength = 0, MaxLength = 1
    /// </summary>
    public string W_LINK_LN_TYPE
    {
        get
        {
            return paramSQLpodetail[44].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[44].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 10<br />
    /// Compressed: MinLength = 1, MaxLength = 7
    /// </summary>
    public string W_LINK_INV_NO
    {
        get
        {
            return paramSQLpodetail[45].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[45].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal W_LINK_INV_LN
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[46].Value);
        }
        set
        {
            paramSQLpodetail[46].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2
    /// </summary>
    public decimal EDIT_STATUS
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[47].Value);
        }
        set
        {
            paramSQLpodetail[47].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2<br />
    /// Compressed: 
    /// Minimum: 0.00, Maximum: 32288.00 
    /// </summary>
    public decimal SPARE_NUM_1
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[48].Value);
        }
        set
        {
            paramSQLpodetail[48].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2<br />
    /// Compressed: 
    /// Minimum: 0.00, Maximum: 2.00 Initial: 0.00
    /// </summary>
    public decimal SPARE_NUM_2
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[49].Value);
        }
        set
        {
            paramSQLpodetail[49].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2<br />
    /// Compressed: 
    /// </summary>
    public decimal SPARE_NUM_3
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[50].Value);
        }
        set
        {
            paramSQLpodetail[50].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Float, Length 8 Decimal 2<br />
    /// Compressed: 
    /// Minimum: 0.00, Maximum: 32288.00 
    /// </summary>
    public decimal SPARE_NUM_4
    {
        get
        {
            return Convert.ToDecimal(paramSQLpodetail[51].Value);
        }
        set
        {
            paramSQLpodetail[51].Value = value;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: Date, Length 8 Date is before 1900-01-01 00:00:00
    /// </summary>
    public DateTime SPARE_DATE
    {
        get
        {
            return Convert.ToDateTime(paramSQLpodetail[52].Value);
        }
        set
        {
            // The same clamp as DELIVERY_DATE applies, so an earlier date reads back as
            // 1753-01-01.
            paramSQLpodetail[52].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
        }
    }

    /// <summary>
    /// Field description not found<br />
    /// Type: String, Size is 100<br />
    /// Compressed: MinLength = 0, MaxLength = 10
    /// </summary>
    public string SPARE_STR
    {
        get
        {
            return paramSQLpodetail[53].Value.ToString().TrimEnd();
        }
        set
        {
            paramSQLpodetail[53].Value = value;
        }
    }

    /// <summary>
    /// Type: Variant, Index position 1 to totalNumberOfColumns (overlapping fields included)
    /// Sets or gets the field by an index position.
    /// </summary>
    public object this[int index]
    {
        get
        {
            // Positions run from 0 to 54. These are the 54 parameter slots plus the overlap at
            // position 7. A position outside that range reads as an empty string and does not
            // throw.
            switch (index)
            {
                case 0:
                    return RECNUM;

                case 1:
                    return ORDER_NO;

                case 2:
                    return LINE_NO;

                case 3:
                    return SUPPLIER;

                case 4:
                    return BRANCH;

                case 5:
                    return WAREHOUSE;

                case 6:
                    return STOCK_CODE;

                case 7:
                    // This is the only position that is computed rather than read straight from a
                    // slot.
                    return WH_AND_STKCODE;

                case 8:
                    return DISSECTION;

                case 9:
                    return DESCRIPTION;

                case 10:
                    return DECIMAL_PLACES;

                case 11:
                    return DELIVERY_DATE;

                case 12:
                    return ORDER_QTY;

                case 13:
                    return PRICE;

                case 14:
                    return EXTENSION;

                case 15:
                    return OS_PRICE;

                case 16:
                    return OS_EXTENSION;

                case 17:
                    return CW_PRICE;

                case 18:
                    return CW_PRICE_INCL;

                case 19:
                    return DISCOUNT;

                case 20:
                    return UNSHIPPED_QTY;

                case 21:
                    return IN_TRANSIT_QTY;

                case 22:
                    return LANDED_QTY;

                case 23:
                    return RECEIVED_QTY;

                case 24:
                    return INVOICE_QTY;

                case 25:
                    return JOB_NO;

                case 26:
                    return JOB_CH_CODE;

                case 27:
                    return JOB_LINENO;

                case 28:
                    return JOB_DISSN;

                case 29:
                    return JOB_RET_QTY;

                case 30:
                    return CREDIT_FOR;

                case 31:
                    return CR_FOR_LINE;

                case 32:
                    return TAX_TYPE;

                case 33:
                    return OS_TAX;

                case 34:
                    return OS_NR_TAX;

                case 35:
                    return OS_PRICE_INCL;

                case 36:
                    return COST;

                case 37:
                    return SHIP;

                case 38:
                    return SHIPMENT_NO;

                case 39:
                    return SHIPMENT_LINE;

                case 40:
                    return EXTERNAL_REF;

                case 41:
                    return CONTAINER;

                case 42:
                    return SUPP_SA_EXTRA;

                case 43:
                    return LINE_STATUS;

                case 44:
                    return PURCH_VOL;

                case 45:
                    return W_LINK_LN_TYPE;

                case 46:
                    return W_LINK_INV_NO;

                case 47:
                    return W_LINK_INV_LN;

                case 48:
                    return EDIT_STATUS;

                case 49:
                    return SPARE_NUM_1;

                case 50:
                    return SPARE_NUM_2;

                case 51:
                    return SPARE_NUM_3;

                case 52:
                    return SPARE_NUM_4;

                case 53:
                    return SPARE_DATE;

                case 54:
                    return SPARE_STR;

                default:    
                    // Unknown positions return an empty string, whatever type the caller expects.
                    return string.Empty;
            }
        }
        set
        {
            // Apart from the overlap and the two date positions, the value is stored exactly as
            // given, with no type conversion. A position outside 0 to 54 is ignored without any
            // error.
            switch (index)
            {
                case 0:
                    paramSQLpodetail[0].Value = value;
                    break;

                case 1:
                    paramSQLpodetail[1].Value = value;
                    break;

                case 2:
                    paramSQLpodetail[2].Value = value;
                    break;

                case 3:
                    paramSQLpodetail[3].Value = value;
                    break;

                case 4:
                    paramSQLpodetail[4].Value = value;
                    break;

                case 5:
                    paramSQLpodetail[5].Value = value;
                    break;

                case 6:
                    paramSQLpodetail[6].Value = value;
                    break;

                case 7:
                    // Position 7 is the overlap field, so from here on each indexer position is
                    // one higher than its parameter slot. Position 8 writes slot 7, and position
                    // 54 writes slot 53.
                    WH_AND_STKCODE = value.ToString();
                    break;

                case 8:
                    paramSQLpodetail[7].Value = value;
                    break;

                case 9:
                    paramSQLpodetail[8].Value = value;
                    break;

                case 10:
                    paramSQLpodetail[9].Value = value;
                    break;

                case 11:
                    // Convert.ToDateTime turns null into DateTime.MinValue, which is then clamped
                    // to 1753-01-01. A string is parsed, and a value that is not a date throws.
                    // The object cast gives both branches of the conditional one type.
                    paramSQLpodetail[10].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : (object)_sqlMinDate;
                    break;

                case 12:
                    paramSQLpodetail[11].Value = value;
                    break;

                case 13:
                    paramSQLpodetail[12].Value = value;
                    break;

                case 14:
                    paramSQLpodetail[13].Value = value;
                    break;

                case 15:
                    paramSQLpodetail[14].Value = value;
                    break;

                case 16:
                    paramSQLpodetail[15].Value = value;
                    break;

                case 17:
                    paramSQLpodetail[16].Value = value;
                    break;

                case 18:
                    paramSQLpodetail[17].Value = value;
                    break;

                case 19:
                    paramSQLpodetail[18].Value = value;
                    break;

                case 20:
                    paramSQLpodetail[19].Value = value;
                    break;

                case 21:
                    paramSQLpodetail[20].Value = value;
                    break;

                case 22:
                    paramSQLpodetail[21].Value = value;
                    break;

                case 23:
                    paramSQLpodetail[22].Value = value;
                    break;

                case 24:
                    paramSQLpodetail[23].Value = value;
                    break;

                case 25:
                    paramSQLpodetail[24].Value = value;
                    break;

                case 26:
                    paramSQLpodetail[25].Value = value;
                    break;

                case 27:
                    paramSQLpodetail[26].Value = value;
                    break;

                case 28:
                    paramSQLpodetail[27].Value = value;
                    break;

                case 29:
                    paramSQLpodetail[28].Value = value;
                    break;

                case 30:
                    paramSQLpodetail[29].Value = value;
                    break;

                case 31:
                    paramSQLpodetail[30].Value = value;
                    break;

                case 32:
                    paramSQLpodetail[31].Value = value;
                    break;

                case 33:
                    paramSQLpodetail[32].Value = value;
                    break;

                case 34:
                    paramSQLpodetail[33].Value = value;
                    break;

                case 35:
                    paramSQLpodetail[34].Value = value;
                    break;

                case 36:
                    paramSQLpodetail[35].Value = value;
                    break;

                case 37:
                    paramSQLpodetail[36].Value = value;
                    break;

                case 38:
                    paramSQLpodetail[37].Value = value;
                    break;

                case 39:
                    paramSQLpodetail[38].Value = value;
                    break;

                case 40:
                    paramSQLpodetail[39].Value = value;
                    break;

                case 41:
                    paramSQLpodetail[40].Value = value;
                    break;

                case 42:
                    paramSQLpodetail[41].Value = value;
                    break;

                case 43:
                    paramSQLpodetail[42].Value = value;
                    break;

                case 44:
                    paramSQLpodetail[43].Value = value;
                    break;

                case 45:
                    paramSQLpodetail[44].Value = value;
                    break;

                case 46:
                    paramSQLpodetail[45].Value = value;
                    break;

                case 47:
                    paramSQLpodetail[46].Value = value;
                    break;

                case 48:
                    paramSQLpodetail[47].Value = value;
                    break;

                case 49:
                    paramSQLpodetail[48].Value = value;
                    break;

                case 50:
                    paramSQLpodetail[49].Value = value;
                    break;

                case 51:
                    paramSQLpodetail[50].Value = value;
                    break;

                case 52:
                    paramSQLpodetail[51].Value = value;
                    break;

                case 53:
                    // The same conversion and 1753-01-01 clamp as position 11, here for
                    // SPARE_DATE.
                    paramSQLpodetail[52].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : (object)_sqlMinDate;
                    break;

                case 54:
                    paramSQLpodetail[53].Value = value;
                    break;

            }
        }
    }

    } // End of podetail_lib class

} // End of Brarara namespace
