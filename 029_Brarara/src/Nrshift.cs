using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    
    public class Nrshift : AbstractTable
    {
        //Variables
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per column, in column order. Index N here must match case N in the
        /// indexer, the property that reads slot N, and the slot Clear resets. The array length is
        /// also used in Contains and Ordinal, so adding or removing a column means updating all of
        /// these together.
        /// </summary>
        internal SqlParameter[] paramSQLnrshift = new SqlParameter[46];
        /// <summary>
        /// Initial value for both date fields after Clear. It lies inside SQL Server's datetime
        /// range, so a cleared buffer can be saved without a date error.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound applied by the date setters. This is the earliest value SQL Server's
        /// datetime type accepts.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "nrshift";
        /// <summary>
        /// Empty here, so Contains and Ordinal search exactly paramSQLnrshift.Length (46) field
        /// names.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };
        //Constructor
        /// <summary>
        /// nrshift constructor 
        /// </summary>
        /// <param name="SQLInt"></param>
        public Nrshift(ref SqlInterface SQLInt)
        {
            // This instance shares the SqlInterface passed in with the other table classes. Its
            // NexusFieldNames is read by Contains and Ordinal.
            this.SqlInterface = SQLInt;
            paramSQLnrshift[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLnrshift[1] = new SqlParameter("@SHIFT_NUM", SqlDbType.Decimal);
            paramSQLnrshift[2] = new SqlParameter("@NR_OPERATOR", SqlDbType.VarChar, 10);
            paramSQLnrshift[3] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
            paramSQLnrshift[4] = new SqlParameter("@START_DATE", SqlDbType.DateTime);
            paramSQLnrshift[5] = new SqlParameter("@START_HR", SqlDbType.Decimal);
            paramSQLnrshift[6] = new SqlParameter("@START_MIN", SqlDbType.Decimal);
            paramSQLnrshift[7] = new SqlParameter("@END_DATE", SqlDbType.DateTime);
            paramSQLnrshift[8] = new SqlParameter("@END_HR", SqlDbType.Decimal);
            paramSQLnrshift[9] = new SqlParameter("@END_MIN", SqlDbType.Decimal);
            paramSQLnrshift[10] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLnrshift[11] = new SqlParameter("@SALESPERSON", SqlDbType.VarChar, 5);
            paramSQLnrshift[12] = new SqlParameter("@ARP_RN", SqlDbType.Decimal);
            paramSQLnrshift[13] = new SqlParameter("@ARD_RN", SqlDbType.Decimal);
            paramSQLnrshift[14] = new SqlParameter("@ART_RN", SqlDbType.Decimal);
            paramSQLnrshift[15] = new SqlParameter("@ARG_RN", SqlDbType.Decimal);
            paramSQLnrshift[16] = new SqlParameter("@CBH_RN", SqlDbType.Decimal);
            paramSQLnrshift[17] = new SqlParameter("@FLOAT", SqlDbType.Decimal);
            paramSQLnrshift[18] = new SqlParameter("@CASH", SqlDbType.Decimal);
            paramSQLnrshift[19] = new SqlParameter("@CHEQUE", SqlDbType.Decimal);
            paramSQLnrshift[20] = new SqlParameter("@EFTPOS", SqlDbType.Decimal);
            paramSQLnrshift[21] = new SqlParameter("@CARD1", SqlDbType.Decimal);
            paramSQLnrshift[22] = new SqlParameter("@CARD_CRED1", SqlDbType.Decimal);
            paramSQLnrshift[23] = new SqlParameter("@CARD2", SqlDbType.Decimal);
            paramSQLnrshift[24] = new SqlParameter("@CARD_CRED2", SqlDbType.Decimal);
            paramSQLnrshift[25] = new SqlParameter("@CARD3", SqlDbType.Decimal);
            paramSQLnrshift[26] = new SqlParameter("@CARD_CRED3", SqlDbType.Decimal);
            paramSQLnrshift[27] = new SqlParameter("@CARD4", SqlDbType.Decimal);
            paramSQLnrshift[28] = new SqlParameter("@CARD_CRED4", SqlDbType.Decimal);
            paramSQLnrshift[29] = new SqlParameter("@CARD5", SqlDbType.Decimal);
            paramSQLnrshift[30] = new SqlParameter("@CARD_CRED5", SqlDbType.Decimal);
            paramSQLnrshift[31] = new SqlParameter("@CARD6", SqlDbType.Decimal);
            paramSQLnrshift[32] = new SqlParameter("@CARD_CRED6", SqlDbType.Decimal);
            paramSQLnrshift[33] = new SqlParameter("@CARD7", SqlDbType.Decimal);
            paramSQLnrshift[34] = new SqlParameter("@CARD_CRED7", SqlDbType.Decimal);
            paramSQLnrshift[35] = new SqlParameter("@ACCT", SqlDbType.Decimal);
            paramSQLnrshift[36] = new SqlParameter("@ACCT_CRED", SqlDbType.Decimal);
            paramSQLnrshift[37] = new SqlParameter("@DISCOUNTS", SqlDbType.Decimal);
            paramSQLnrshift[38] = new SqlParameter("@ROUNDINGS", SqlDbType.Decimal);
            paramSQLnrshift[39] = new SqlParameter("@LAYBY", SqlDbType.Decimal);
            paramSQLnrshift[40] = new SqlParameter("@LAYBY_PAYMENTS", SqlDbType.Decimal);
            paramSQLnrshift[41] = new SqlParameter("@UNDER_OVER", SqlDbType.Decimal);
            paramSQLnrshift[42] = new SqlParameter("@FUTURE", SqlDbType.VarChar, 1);
            paramSQLnrshift[43] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLnrshift[44] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLnrshift[45] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Clear runs after every slot has been created, because it writes a Value to all 46
            // parameters and would fail on a missing one.
            Clear();
        }//end of constructor

        /// <summary>
        /// <para>Reset record buffer to initial values</para>        
        /// </summary>        
        public override void Clear()
        {
            paramSQLnrshift[0].Value = 0;
            paramSQLnrshift[1].Value = 0;
            paramSQLnrshift[2].Value = string.Empty;
            paramSQLnrshift[3].Value = string.Empty;
            // The cleared date is _baseDate (1900-01-01), not _sqlMinDate. A blank buffer
            // therefore reads back 1900-01-01, while a date set through the property can never go
            // below 1753-01-01.
            paramSQLnrshift[4].Value = _baseDate;
            paramSQLnrshift[5].Value = 0;
            paramSQLnrshift[6].Value = 0;
            paramSQLnrshift[7].Value = _baseDate;
            paramSQLnrshift[8].Value = 0;
            paramSQLnrshift[9].Value = 0;
            paramSQLnrshift[10].Value = string.Empty;
            paramSQLnrshift[11].Value = string.Empty;
            paramSQLnrshift[12].Value = 0;
            paramSQLnrshift[13].Value = 0;
            paramSQLnrshift[14].Value = 0;
            paramSQLnrshift[15].Value = 0;
            paramSQLnrshift[16].Value = 0;
            paramSQLnrshift[17].Value = 0;
            paramSQLnrshift[18].Value = 0;
            paramSQLnrshift[19].Value = 0;
            paramSQLnrshift[20].Value = 0;
            paramSQLnrshift[21].Value = 0;
            paramSQLnrshift[22].Value = 0;
            paramSQLnrshift[23].Value = 0;
            paramSQLnrshift[24].Value = 0;
            paramSQLnrshift[25].Value = 0;
            paramSQLnrshift[26].Value = 0;
            paramSQLnrshift[27].Value = 0;
            paramSQLnrshift[28].Value = 0;
            paramSQLnrshift[29].Value = 0;
            paramSQLnrshift[30].Value = 0;
            paramSQLnrshift[31].Value = 0;
            paramSQLnrshift[32].Value = 0;
            paramSQLnrshift[33].Value = 0;
            paramSQLnrshift[34].Value = 0;
            paramSQLnrshift[35].Value = 0;
            paramSQLnrshift[36].Value = 0;
            paramSQLnrshift[37].Value = 0;
            paramSQLnrshift[38].Value = 0;
            paramSQLnrshift[39].Value = 0;
            paramSQLnrshift[40].Value = 0;
            paramSQLnrshift[41].Value = 0;
            paramSQLnrshift[42].Value = string.Empty;
            paramSQLnrshift[43].Value = 0;
            paramSQLnrshift[44].Value = 0;
            paramSQLnrshift[45].Value = string.Empty;
            // Clearing the buffer also drops the found state, so Reread will not run again until
            // the next successful Find or Save.
            _status = false;
            _found = false;
        }//end of method Clear
        
        /// <summary>
        /// <para>Remove reference to a file</para>
        /// </summary>		
        public override void Close()
        {
            // Close only resets local flags and makes no call to SqlInterface. _tableNumber and
            // the buffer values are kept, so a later Open gets a fresh table number anyway.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }//end of method Close
        
        /// <summary>
        /// <para>Deletes the currently read record</para>
        /// </summary>		
        public override void Delete()
        {
            // The row to delete is identified from the current buffer, so the buffer should still
            // hold the row last found. The flags are cleared afterwards, but the field values are
            // not, so the buffer still holds the deleted row's data.
            SqlInterface.SqlDeleteRecord(ref paramSQLnrshift, _tableNumber);
            _status = false;
            _found = false;
        }//end of method Delete		
        
        /// <summary>
        /// <para>Returns table information</para>
        /// </summary>			
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // The shorter FileDef overloads fill the outputs they do not return with placeholders
            // and forward to the seven-argument version. Only the ref arguments the caller passed
            // receive values.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//end of method FileDef
        
        /// <summary>
        /// <para>Returns table information</para>
        /// </summary>		
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//end of method FileDef
        
        /// <summary>
        /// <para>Returns table information</para>
        /// </summary>		
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//end of method FileDef
        
        /// <summary>
        /// <para>Returns table information</para>
        /// </summary>		
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//end of method FileDef
        
        /// <summary>
        /// <para>Returns table information</para>
        /// </summary>		
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//end of method FileDef
        
        /// <summary>
        /// <para>Returns table information</para>
        /// </summary>		
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//end of method FileDef
        
        /// <summary>
        /// <para>Returns table information</para>
        /// </summary>		
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, version and compression are fixed for this table. Only the row count, maximum
            // rows, column count and row length come from SQL Server.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }//end of method FileDef		

        /// <summary>
        /// <para>Provides file information</para>
        /// </summary>		
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // FileMode is discarded. _fileMode is never assigned in this class, so it reads as 0.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }//end of method FileStat
        
        /// <summary>
        /// <para>Provides file information</para>
        /// </summary>		
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }//end of method FileStat        

        /// <summary>
        /// <para>Gets/sets/modifies record buffer from/to database</para>
        /// </summary>		
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The found flag drives _status, so Reread and the state checks after a Find all
            // depend on this result. On a miss, the buffer contents are whatever SqlGetRecord
            // leaves in them.
            _found = SqlInterface.SqlGetRecord(ref paramSQLnrshift, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // _openStatus becomes 3 only on a hit. A miss leaves it unchanged, so after Open
                // it stays 1 until some Find succeeds.
                _openStatus = 3;
            }
            FOUND = _found;
        }//end of method Find
        
        /// <summary>
        /// <para>Reference a file</para>
        /// </summary>		
        public override void Open()
        {
            // The table number returned here is used by every later call to the SQL interface.
            // Methods called before Open use _tableNumber's default value of 0.
            _tableNumber = SqlInterface.SqlOpenTable("nrshift");
            _fileIsOpen = true;
            _status = false;
            // 1 marks the table as opened with no row read yet. Find raises it to 3 on a hit, and
            // Close resets it to 0.
            _openStatus = 1;
        }//end of method Open
        
        /// <summary>
        /// <para>Check buffered index data is unique</para>
        /// </summary>		
        public override void Relate()
        {
        }//end of method Relate
        
        /// <summary>
        /// <para>Rereads the currently read record</para>
        /// </summary>		
        public override void Reread()
        {
            // A reread is attempted only when the last Find or Save succeeded. Otherwise _found is
            // left as it was, and _status is copied from it below.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLnrshift, _tableNumber);
            }
            // This runs even when no reread happened. If _status was false, _status takes the
            // current _found, which after Clear, Delete, Close or ZeroFile is false.
            _status = _found;
        }//end of method Reread

        /// <summary>
        /// <para>Writes the record buffer to database</para>
        /// </summary>		
        public override void Save()
        {
            // _status follows the outcome of the put, so a failed save leaves _status false and
            // blocks a later Reread.
            _found = SqlInterface.SqlPutRecord(ref paramSQLnrshift, _tableNumber);
            _status = _found;
        }//end of method Save
                
        /// <summary>
        /// <para>Unlock current record</para>
        /// </summary>		
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }//end of method Unlock
        
        /// <summary>
        /// <para>Remove all data from the file</para>
        /// </summary>		
        public override void ZeroFile()
        {
            // The result of the truncate is overwritten two lines below, so ZeroFile reports no
            // success or failure through Found.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // This returns the table to the same open state Open sets (1), since no row is current
            // after the table is emptied.
            _openStatus = 1;
            // The buffer is reset after the truncate, so no values from the removed rows remain in
            // the parameters.
            Clear();
        }//end of method ZeroFile
        
        /// <summary>
        /// <para>Add the current row to a data table</para>
        /// </summary>		
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLnrshift);
        }//end of method AddCurrentRowToTable
        
        /// <summary>
        /// <para>Returns whether the specified column name exists or not.</para> <para>ColumnName = field name</para>
        /// </summary>		
        public bool Contains(string ColumnName)
        {
            // The count passed is 46 + 0 = 46, the number of names searched for this table in
            // SqlInterface.NexusFieldNames. It is looked up by _tableNumber, so results only make
            // sense after Open has set it.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLnrshift.Length + overlapFieldNumbers.Length));
        }//end of method Contains
        
        /// <summary>
        /// <para>Returns a DataTable this table's columns</para>
        /// </summary>		
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLnrshift);
        }//end of method CreateDataTable
        
        /// <summary>
        /// <para>Returns True/False depending on whether the record has been found or not found in a Find operation</para>
        /// </summary>		
        public bool Found()
        {
            return _found;
        }//end of method Found
        
        /// <summary>
        /// <para>Returns the max length of the field.</para> <para>ColumnName = field name</para>
        /// </summary>		
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLnrshift);
        }//end of method MaxLength
        
        /// <summary>
        /// <para>Get the zero based record index of the column name</para> <para>ColumnName = column name</para>
        /// </summary>		
        public int Ordinal(string ColumnName)
        {
            // Uses the same count as Contains (46 + 0). The returned ordinal should line up with
            // the indexer's cases 0..45 for as long as the parameter array and the field-name list
            // are kept in the same order.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLnrshift.Length + overlapFieldNumbers.Length));
        }//end of method Ordinal
        
        /// <summary>
        /// <para>Returns the precision of the field given the column name</para> <para>ColumnName = field name</para>
        /// </summary>		
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLnrshift);
        }//end of method Precision

        /// <summary>
        /// <para>Returns the scale of a field given the column name</para> <para>ColumnName = field name</para>
        /// </summary>		
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLnrshift);
        }//end of method Scale
        
        /// <summary>
        /// <para>Returns the table number.</para>
        /// </summary>        
        public int TableNumber()
        {
            return _tableNumber;
        }//end of method TableNumber
        
        /// <summary>
        /// <para>DEFINE FIELD RECNUM AS DECIMAL INITIAL 0</para> 
        /// </summary>        
        public int RECNUM
        {
            // Convert.ToInt32 accepts whatever numeric type the reader placed in the slot. A
            // DBNull value here makes the conversion throw, since none of these getters check for
            // it.
            get { return Convert.ToInt32(paramSQLnrshift[0].Value); }
            set { paramSQLnrshift[0].Value = value; }
        }
        
        /// <summary>
        /// <para>DEFINE FIELD SHIFT-NUM AS DECIMAL</para> 
        /// </summary>        
        public decimal SHIFT_NUM
        {
            get { return Convert.ToDecimal(paramSQLnrshift[1].Value); }
            set { paramSQLnrshift[1].Value = value; }
        }
        
        /// <summary>
        /// <para>DEFINE FIELD NR_OPERATOR AS CHARACTER FORMAT 'x(10)' </para> 
        /// </summary>        
        public string NR_OPERATOR
        {
            // Trailing blanks are dropped on read, so a value padded out to the column's length
            // comes back unpadded. A DBNull value would read as an empty string, because
            // DBNull.ToString() returns "".
            get { return paramSQLnrshift[2].Value.ToString().TrimEnd(); }
            set { paramSQLnrshift[2].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ACTIVE AS CHARACTER FORMAT 'x'</para> 
        /// </summary>        
        public string ACTIVE
        {
            get { return paramSQLnrshift[3].Value.ToString().TrimEnd(); }
            set { paramSQLnrshift[3].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD START_DATE AS DATE FORMAT '99/99/99'</para> 
        /// </summary>        
        public DateTime START_DATE
        {
            get { return Convert.ToDateTime(paramSQLnrshift[4].Value); }
            // Values at or below _sqlMinDate are replaced by _sqlMinDate, because SQL Server's
            // datetime type starts at 1753-01-01 and an earlier value could not be sent. For
            // example, DateTime.MinValue (0001-01-01) is stored as 1753-01-01. The comparison is
            // strict, so a value equal to the minimum is also stored as the minimum.
            set { paramSQLnrshift[4].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD START_HR AS DECIMAL FORMAT 'Z99'</para> 
        /// </summary>        
        public decimal START_HR
        {
            get { return Convert.ToDecimal(paramSQLnrshift[5].Value); }
            set { paramSQLnrshift[5].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD START_MIN AS DECIMAL</para> 
        /// </summary>        
        public decimal START_MIN
        {
            get { return Convert.ToDecimal(paramSQLnrshift[6].Value); }
            set { paramSQLnrshift[6].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD END_DATE AS DATE FORMAT '99/99/99'</para> 
        /// </summary>        
        public DateTime END_DATE
        {
            get { return Convert.ToDateTime(paramSQLnrshift[7].Value); }
            // Same clamp as START_DATE: anything not later than 1753-01-01 is stored as
            // 1753-01-01, so the DateTime parameter never carries a value below SQL Server's
            // datetime range.
            set { paramSQLnrshift[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD END_HR AS DECIMAL FORMAT 'Z99'</para> 
        /// </summary>        
        public decimal END_HR
        {
            get { return Convert.ToDecimal(paramSQLnrshift[8].Value); }
            set { paramSQLnrshift[8].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD END_MIN AS DECIMAL</para> 
        /// </summary>        
        public decimal END_MIN
        {
            get { return Convert.ToDecimal(paramSQLnrshift[9].Value); }
            set { paramSQLnrshift[9].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD WAREHOUSE AS CHARACTER</para> 
        /// </summary>        
        public string WAREHOUSE
        {
            get { return paramSQLnrshift[10].Value.ToString().TrimEnd(); }
            set { paramSQLnrshift[10].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD SALESPERSON AS CHARACTER</para> 
        /// </summary>        
        public string SALESPERSON
        {
            get { return paramSQLnrshift[11].Value.ToString().TrimEnd(); }
            set { paramSQLnrshift[11].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ARP_RN AS DECIMAL</para> 
        /// </summary>        
        public decimal ARP_RN
        {
            get { return Convert.ToDecimal(paramSQLnrshift[12].Value); }
            set { paramSQLnrshift[12].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ARD_RN AS DECIMAL</para> 
        /// </summary>        
        public decimal ARD_RN
        {
            get { return Convert.ToDecimal(paramSQLnrshift[13].Value); }
            set { paramSQLnrshift[13].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ART_RN AS DECIMAL</para> 
        /// </summary>        
        public decimal ART_RN
        {
            get { return Convert.ToDecimal(paramSQLnrshift[14].Value); }
            set { paramSQLnrshift[14].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ARG_RN AS DECIMAL</para> 
        /// </summary>        
        public decimal ARG_RN
        {
            get { return Convert.ToDecimal(paramSQLnrshift[15].Value); }
            set { paramSQLnrshift[15].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CBH_RN AS DECIMAL</para> 
        /// </summary>        
        public decimal CBH_RN
        {
            get { return Convert.ToDecimal(paramSQLnrshift[16].Value); }
            set { paramSQLnrshift[16].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD FLOAT AS DECIMAL FORMAT 'zzzz9.99-' LABEL 'FLOAT'</para> 
        /// </summary>        
        public decimal FLOAT
        {
            get { return Convert.ToDecimal(paramSQLnrshift[17].Value); }
            set { paramSQLnrshift[17].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CASH AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CASH
        {
            get { return Convert.ToDecimal(paramSQLnrshift[18].Value); }
            set { paramSQLnrshift[18].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CHEQUE AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CHEQUE
        {
            get { return Convert.ToDecimal(paramSQLnrshift[19].Value); }
            set { paramSQLnrshift[19].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD EFTPOS AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal EFTPOS
        {
            get { return Convert.ToDecimal(paramSQLnrshift[20].Value); }
            set { paramSQLnrshift[20].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD1 AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD1
        {
            get { return Convert.ToDecimal(paramSQLnrshift[21].Value); }
            set { paramSQLnrshift[21].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD-CRED1 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD_CRED1
        {
            get { return Convert.ToDecimal(paramSQLnrshift[22].Value); }
            set { paramSQLnrshift[22].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD2 AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD2
        {
            get { return Convert.ToDecimal(paramSQLnrshift[23].Value); }
            set { paramSQLnrshift[23].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD-CRED2 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD_CRED2
        {
            get { return Convert.ToDecimal(paramSQLnrshift[24].Value); }
            set { paramSQLnrshift[24].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD3 AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD3
        {
            get { return Convert.ToDecimal(paramSQLnrshift[25].Value); }
            set { paramSQLnrshift[25].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD-CRED3 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD_CRED3
        {
            get { return Convert.ToDecimal(paramSQLnrshift[26].Value); }
            set { paramSQLnrshift[26].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD4 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD4
        {
            get { return Convert.ToDecimal(paramSQLnrshift[27].Value); }
            set { paramSQLnrshift[27].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD-CRED4 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD_CRED4
        {
            get { return Convert.ToDecimal(paramSQLnrshift[28].Value); }
            set { paramSQLnrshift[28].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD5 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD5
        {
            get { return Convert.ToDecimal(paramSQLnrshift[29].Value); }
            set { paramSQLnrshift[29].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD-CRED5 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD_CRED5
        {
            get { return Convert.ToDecimal(paramSQLnrshift[30].Value); }
            set { paramSQLnrshift[30].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD6 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD6
        {
            get { return Convert.ToDecimal(paramSQLnrshift[31].Value); }
            set { paramSQLnrshift[31].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD-CRED6 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD_CRED6
        {
            get { return Convert.ToDecimal(paramSQLnrshift[32].Value); }
            set { paramSQLnrshift[32].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD7 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD7
        {
            get { return Convert.ToDecimal(paramSQLnrshift[33].Value); }
            set { paramSQLnrshift[33].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD CARD-CRED7 AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal CARD_CRED7
        {
            get { return Convert.ToDecimal(paramSQLnrshift[34].Value); }
            set { paramSQLnrshift[34].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ACCT AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal ACCT
        {
            get { return Convert.ToDecimal(paramSQLnrshift[35].Value); }
            set { paramSQLnrshift[35].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ACCT-CRED AS DECIMAL FORMAT 'zzzzz9.99-'</para> 
        /// </summary>        
        public decimal ACCT_CRED
        {
            get { return Convert.ToDecimal(paramSQLnrshift[36].Value); }
            set { paramSQLnrshift[36].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD DISCOUNTS AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal DISCOUNTS
        {
            get { return Convert.ToDecimal(paramSQLnrshift[37].Value); }
            set { paramSQLnrshift[37].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD ROUNDINGS AS DECIMAL FORMAT '9.99-'</para> 
        /// </summary>        
        public decimal ROUNDINGS
        {
            get { return Convert.ToDecimal(paramSQLnrshift[38].Value); }
            set { paramSQLnrshift[38].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD LAYBY AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal LAYBY
        {
            get { return Convert.ToDecimal(paramSQLnrshift[39].Value); }
            set { paramSQLnrshift[39].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD LAYBY-PAYMENTS AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal LAYBY_PAYMENTS
        {
            get { return Convert.ToDecimal(paramSQLnrshift[40].Value); }
            set { paramSQLnrshift[40].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD UNDER-OVER AS DECIMAL FORMAT 'zzzzzz9.99-'</para> 
        /// </summary>        
        public decimal UNDER_OVER
        {
            get { return Convert.ToDecimal(paramSQLnrshift[41].Value); }
            set { paramSQLnrshift[41].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD FUTURE AS CHARACTER FORMAT 'x'</para> 
        /// </summary>        
        public string FUTURE
        {
            get { return paramSQLnrshift[42].Value.ToString().TrimEnd(); }
            set { paramSQLnrshift[42].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD EDIT_STATUS AS DECIMAL</para> 
        /// </summary>        
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLnrshift[43].Value); }
            set { paramSQLnrshift[43].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD SPARE_NUM_1 AS DECIMAL</para> 
        /// </summary>        
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLnrshift[44].Value); }
            set { paramSQLnrshift[44].Value = value; }
        }
        
        /// <summary>
        /// <para> DEFINE FIELD SPARE_STR AS CHARACTER</para> 
        /// </summary>        
        public string SPARE_STR
        {
            get { return paramSQLnrshift[45].Value.ToString().TrimEnd(); }
            set { paramSQLnrshift[45].Value = value; }
        }
        
        /// <summary>
        /// <para>Field Index</para>
        /// ..... 0=RECNUM
        /// ..... 1=SHIFT_NUM
        /// ..... 2=NR_OPERATOR
        /// ..... 3=ACTIVE
        /// ..... 4=START_DATE
        /// ..... 5=START_HR
        /// ..... 6=START_MIN
        /// ..... 7=END_DATE
        /// ..... 8=END_HR
        /// ..... 9=END_MIN
        /// ..... 10=WAREHOUSE
        /// ..... 11=SALESPERSON
        /// ..... 12=ARP_RN
        /// ..... 13=ARD_RN
        /// ..... 14=ART_RN
        /// ..... 15=ARG_RN
        /// ..... 16=CBH_RN
        /// ..... 17=FLOAT
        /// ..... 18=CASH
        /// ..... 19=CHEQUE
        /// ..... 20=EFTPOS
        /// ..... 21=CARD1
        /// ..... 22=CARD_CRED1
        /// ..... 23=CARD2
        /// ..... 24=CARD_CRED2
        /// ..... 25=CARD3
        /// ..... 26=CARD_CRED3
        /// ..... 27=CARD4
        /// ..... 28=CARD_CRED4
        /// ..... 29=CARD5
        /// ..... 30=CARD_CRED5
        /// ..... 31=CARD6
        /// ..... 32=CARD_CRED6
        /// ..... 33=CARD7
        /// ..... 34=CARD_CRED7
        /// ..... 35=ACCT
        /// ..... 36=ACCT_CRED
        /// ..... 37=DISCOUNTS
        /// ..... 38=ROUNDINGS
        /// ..... 39=LAYBY
        /// ..... 40=LAYBY_PAYMENTS
        /// ..... 41=UNDER_OVER
        /// ..... 42=FUTURE
        /// ..... 43=EDIT_STATUS
        /// ..... 44=SPARE_NUM_1
        /// ..... 45=SPARE_STR
        /// </summary>		
        public object this[int index]
        {
            get
            {
                // Each case returns the same typed value as the matching property, so callers must
                // cast the returned object to that type.
                switch (index)
                {
                    case 0: //RECNUM
                        return Convert.ToInt32(paramSQLnrshift[0].Value);                    
                    case 1: //SHIFT_NUM
                        return Convert.ToDecimal(paramSQLnrshift[1].Value);                    
                    case 2: //NR_OPERATOR
                        return paramSQLnrshift[2].Value.ToString().TrimEnd();                    
                    case 3: //ACTIVE
                        return paramSQLnrshift[3].Value.ToString().TrimEnd();                    
                    case 4: //START_DATE
                        return Convert.ToDateTime(paramSQLnrshift[4].Value);                    
                    case 5: //START_HR
                        return Convert.ToDecimal(paramSQLnrshift[5].Value);                    
                    case 6: //START_MIN
                        return Convert.ToDecimal(paramSQLnrshift[6].Value);                    
                    case 7: //END_DATE
                        return Convert.ToDateTime(paramSQLnrshift[7].Value);                    
                    case 8: //END_HR
                        return Convert.ToDecimal(paramSQLnrshift[8].Value);                    
                    case 9: //END_MIN
                        return Convert.ToDecimal(paramSQLnrshift[9].Value);                    
                    case 10: //WAREHOUSE
                        return paramSQLnrshift[10].Value.ToString().TrimEnd();                    
                    case 11: //SALESPERSON
                        return paramSQLnrshift[11].Value.ToString().TrimEnd();                    
                    case 12: //ARP_RN
                        return Convert.ToDecimal(paramSQLnrshift[12].Value);                    
                    case 13: //ARD_RN
                        return Convert.ToDecimal(paramSQLnrshift[13].Value);                    
                    case 14: //ART_RN
                        return Convert.ToDecimal(paramSQLnrshift[14].Value);                    
                    case 15: //ARG_RN
                        return Convert.ToDecimal(paramSQLnrshift[15].Value);                    
                    case 16: //CBH_RN
                        return Convert.ToDecimal(paramSQLnrshift[16].Value);                    
                    case 17: //FLOAT
                        return Convert.ToDecimal(paramSQLnrshift[17].Value);                    
                    case 18: //CASH
                        return Convert.ToDecimal(paramSQLnrshift[18].Value);                    
                    case 19: //CHEQUE
                        return Convert.ToDecimal(paramSQLnrshift[19].Value);                    
                    case 20: //EFTPOS
                        return Convert.ToDecimal(paramSQLnrshift[20].Value);                    
                    case 21: //CARD1
                        return Convert.ToDecimal(paramSQLnrshift[21].Value);                    
                    case 22: //CARD_CRED1
                        return Convert.ToDecimal(paramSQLnrshift[22].Value);                    
                    case 23: //CARD2
                        return Convert.ToDecimal(paramSQLnrshift[23].Value);                    
                    case 24: //CARD_CRED2
                        return Convert.ToDecimal(paramSQLnrshift[24].Value);                    
                    case 25: //CARD3
                        return Convert.ToDecimal(paramSQLnrshift[25].Value);                    
                    case 26: //CARD_CRED3
                        return Convert.ToDecimal(paramSQLnrshift[26].Value);                    
                    case 27: //CARD4
                        return Convert.ToDecimal(paramSQLnrshift[27].Value);                    
                    case 28: //CARD_CRED4
                        return Convert.ToDecimal(paramSQLnrshift[28].Value);                    
                    case 29: //CARD5
                        return Convert.ToDecimal(paramSQLnrshift[29].Value);                    
                    case 30: //CARD_CRED5
                        return Convert.ToDecimal(paramSQLnrshift[30].Value);                    
                    case 31: //CARD6
                        return Convert.ToDecimal(paramSQLnrshift[31].Value);                    
                    case 32: //CARD_CRED6
                        return Convert.ToDecimal(paramSQLnrshift[32].Value);                    
                    case 33: //CARD7
                        return Convert.ToDecimal(paramSQLnrshift[33].Value);                    
                    case 34: //CARD_CRED7
                        return Convert.ToDecimal(paramSQLnrshift[34].Value);                    
                    case 35: //ACCT
                        return Convert.ToDecimal(paramSQLnrshift[35].Value);                    
                    case 36: //ACCT_CRED
                        return Convert.ToDecimal(paramSQLnrshift[36].Value);                    
                    case 37: //DISCOUNTS
                        return Convert.ToDecimal(paramSQLnrshift[37].Value);                    
                    case 38: //ROUNDINGS
                        return Convert.ToDecimal(paramSQLnrshift[38].Value);                    
                    case 39: //LAYBY
                        return Convert.ToDecimal(paramSQLnrshift[39].Value);                    
                    case 40: //LAYBY_PAYMENTS
                        return Convert.ToDecimal(paramSQLnrshift[40].Value);                    
                    case 41: //UNDER_OVER
                        return Convert.ToDecimal(paramSQLnrshift[41].Value);                    
                    case 42: //FUTURE
                        return paramSQLnrshift[42].Value.ToString().TrimEnd();                    
                    case 43: //EDIT_STATUS
                        return Convert.ToDecimal(paramSQLnrshift[43].Value);                    
                    case 44: //SPARE_NUM_1
                        return Convert.ToDecimal(paramSQLnrshift[44].Value);                    
                    case 45: //SPARE_STR
                        return paramSQLnrshift[45].Value.ToString().TrimEnd();                    
                    // An index outside 0..45 returns an empty string rather than throwing.
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // The setter stores value without converting it. The getter later converts it with
                // Convert.To*, so a value that cannot be converted only fails when it is read
                // back. An unknown index is silently ignored.
                switch (index)
                {
                    case 0: //RECNUM
                        paramSQLnrshift[0].Value = value;
                        break;                    
                    case 1: //SHIFT_NUM
                        paramSQLnrshift[1].Value = value;
                        break;                    
                    case 2: //NR_OPERATOR
                        paramSQLnrshift[2].Value = value;
                        break;                    
                    case 3: //ACTIVE
                        paramSQLnrshift[3].Value = value;
                        break;                    
                    case 4: //START_DATE
                        // Dates at or before the SQL minimum are clamped to it, matching the
                        // START_DATE setter. Any value Convert.ToDateTime cannot read throws here
                        // before the buffer is touched.
                        paramSQLnrshift[4].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;                    
                    case 5: //START_HR
                        paramSQLnrshift[5].Value = value;
                        break;                    
                    case 6: //START_MIN
                        paramSQLnrshift[6].Value = value;
                        break;                    
                    case 7: //END_DATE
                        // Clamped to the SQL minimum date in the same way as the END_DATE
                        // property, so the indexer and the property store the same value for the
                        // same input.
                        paramSQLnrshift[7].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;                    
                    case 8: //END_HR
                        paramSQLnrshift[8].Value = value;
                        break;                    
                    case 9: //END_MIN
                        paramSQLnrshift[9].Value = value;
                        break;                    
                    case 10: //WAREHOUSE
                        paramSQLnrshift[10].Value = value;
                        break;                    
                    case 11: //SALESPERSON
                        paramSQLnrshift[11].Value = value;
                        break;                    
                    case 12: //ARP_RN
                        paramSQLnrshift[12].Value = value;
                        break;                    
                    case 13: //ARD_RN
                        paramSQLnrshift[13].Value = value;
                        break;                    
                    case 14: //ART_RN
                        paramSQLnrshift[14].Value = value;
                        break;                    
                    case 15: //ARG_RN
                        paramSQLnrshift[15].Value = value;
                        break;                    
                    case 16: //CBH_RN
                        paramSQLnrshift[16].Value = value;
                        break;                    
                    case 17: //FLOAT
                        paramSQLnrshift[17].Value = value;
                        break;                    
                    case 18: //CASH
                        paramSQLnrshift[18].Value = value;
                        break;                    
                    case 19: //CHEQUE
                        paramSQLnrshift[19].Value = value;
                        break;                    
                    case 20: //EFTPOS
                        paramSQLnrshift[20].Value = value;
                        break;                    
                    case 21: //CARD1
                        paramSQLnrshift[21].Value = value;
                        break;                    
                    case 22: //CARD_CRED1
                        paramSQLnrshift[22].Value = value;
                        break;                    
                    case 23: //CARD2
                        paramSQLnrshift[23].Value = value;
                        break;                    
                    case 24: //CARD_CRED2
                        paramSQLnrshift[24].Value = value;
                        break;                    
                    case 25: //CARD3
                        paramSQLnrshift[25].Value = value;
                        break;                    
                    case 26: //CARD_CRED3
                        paramSQLnrshift[26].Value = value;
                        break;                    
                    case 27: //CARD4
                        paramSQLnrshift[27].Value = value;
                        break;                    
                    case 28: //CARD_CRED4
                        paramSQLnrshift[28].Value = value;
                        break;                    
                    case 29: //CARD5
                        paramSQLnrshift[29].Value = value;
                        break;                    
                    case 30: //CARD_CRED5
                        paramSQLnrshift[30].Value = value;
                        break;                    
                    case 31: //CARD6
                        paramSQLnrshift[31].Value = value;
                        break;                    
                    case 32: //CARD_CRED6
                        paramSQLnrshift[32].Value = value;
                        break;                    
                    case 33: //CARD7
                        paramSQLnrshift[33].Value = value;
                        break;                    
                    case 34: //CARD_CRED7
                        paramSQLnrshift[34].Value = value;
                        break;                    
                    case 35: //ACCT
                        paramSQLnrshift[35].Value = value;
                        break;                    
                    case 36: //ACCT_CRED
                        paramSQLnrshift[36].Value = value;
                        break;                    
                    case 37: //DISCOUNTS
                        paramSQLnrshift[37].Value = value;
                        break;                    
                    case 38: //ROUNDINGS
                        paramSQLnrshift[38].Value = value;
                        break;                    
                    case 39: //LAYBY
                        paramSQLnrshift[39].Value = value;
                        break;                    
                    case 40: //LAYBY_PAYMENTS
                        paramSQLnrshift[40].Value = value;
                        break;                    
                    case 41: //UNDER_OVER
                        paramSQLnrshift[41].Value = value;
                        break;                    
                    case 42: //FUTURE
                        paramSQLnrshift[42].Value = value;
                        break;                    
                    case 43: //EDIT_STATUS
                        paramSQLnrshift[43].Value = value;
                        break;                    
                    case 44: //SPARE_NUM_1
                        paramSQLnrshift[44].Value = value;
                        break;                    
                    case 45: //SPARE_STR
                        paramSQLnrshift[45].Value = value;
                        break;
                }
            }
        }  
      
    }//end of Class Nrshift
    
}
