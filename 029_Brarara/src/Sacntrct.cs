/*
 * Holds one row of the sacntrct table as a fixed array of 20 SqlParameter objects. That array is
 * both the current record buffer and the parameter set that every SqlInterface read, write, delete
 * and reread call receives. Open obtains the table number that those calls and the column lookups
 * use, so it has to run before them. Typed properties and an int indexer read and write the
 * parameter values. USR_ATTRB_NUM and USR_ATTRB are not parameters of their own but views over
 * slices of CODE, which gives the indexer 22 positions over 20 parameters. The _found, _status and
 * _openStatus flags record the outcome of the last operation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Overrides the AbstractTable members (Clear, Close, Delete, FileDef, FileStat, Find, Open,
    /// Relate, Reread, Save, Unlock, ZeroFile), each mapped onto a call to the shared SqlInterface
    /// or onto local state.
    /// </summary>
    public class Sacntrct : AbstractTable
    {
        //Local class objects

        internal SqlInterface SqlInterface;

        /// <summary>
        /// Helper for column metadata and DataTable work. Every call passes it this class's
        /// parameter array, so the answers follow the parameter definitions made in the
        /// constructor.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        // internal variables
        internal bool _fileIsOpen;

        /// <summary>
        /// Result of the last Find, Reread or Save. Clear, Close, Delete and ZeroFile reset it to
        /// false.
        /// </summary>
        internal bool _found;

        /// <summary>
        /// Copied from _found after Find, Save and Reread. Reread only queries the database while
        /// this is true.
        /// </summary>
        internal bool _status;

        /// <summary>
        /// Assigned only by Open, from SqlOpenTable. Every SqlInterface record call, FileDef,
        /// Contains and Ordinal use it, so before Open they all work with the default 0.
        /// </summary>
        internal int _tableNumber;

        /// <summary>
        /// Never assigned in this class, so FileStat reports 0 for the file mode.
        /// </summary>
        internal int _fileMode;

        /// <summary>
        /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a Find that succeeds. A Find that
        /// misses leaves it unchanged.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Array order is parameter order, not indexer order. Indexer positions 3 and 4 are slices
        /// of CODE, so from position 5 on the indexer position is the parameter index plus 2; for
        /// example, position 7 maps to parameter 5, AGREED_SELL_PRC.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsacntrct = new System.Data.SqlClient.SqlParameter[20];

        //DefineTable constant variables
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        /// Lower bound used by every date setter. SQL Server's datetime type cannot hold earlier
        /// dates, so a DateTime.MinValue assignment is stored as 1753-01-01.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Reported by FileStat and passed to CreateDataTable. Open passes the same name as a
        /// separate literal, so both must change together.
        /// </summary>
        internal string _fileName = "sacntrct";

        // This variable determines if and which column-numbers overlap with each other and are therefore
        // not viewable in the nexusFieldNames arrays
        // To add overlapping fields seperate numbers with comma eg  {1,2}
        internal int[] overlapFieldNumbers = new int[] { 3, 4 };
  
        // Table Constructor
        // Used to initialize all necessary class elements

        public Sacntrct(ref SqlInterface SQLInt)
        {
            // Keeps a reference to the caller's SqlInterface, so table numbers and NexusFieldNames
            // are shared with the other table classes that use the same instance.
            this.SqlInterface = SQLInt;
            //Define parameters for SQL access

            paramSQLsacntrct[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);

            paramSQLsacntrct[1] = new System.Data.SqlClient.SqlParameter("@REBATE_TYPE", System.Data.SqlDbType.VarChar, 1);

            // The VarChar sizes limit the string columns: REBATE_TYPE 1, CODE 10, STOCK_CODE 25,
            // CONTRACT_NO 10, SPARE_STR 100. CODE's 10 characters are exactly the 1 + 9 split that
            // USR_ATTRB_NUM and USR_ATTRB rely on.
            paramSQLsacntrct[2] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);

            paramSQLsacntrct[3] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);

            paramSQLsacntrct[4] = new System.Data.SqlClient.SqlParameter("@CONTRACT_NO", System.Data.SqlDbType.VarChar, 10);

            // The Decimal parameters are created without precision or scale. Precision and Scale
            // read whatever these parameter objects hold, through Utilities.
            paramSQLsacntrct[5] = new System.Data.SqlClient.SqlParameter("@AGREED_SELL_PRC", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[6] = new System.Data.SqlClient.SqlParameter("@MARGIN_PCT", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[7] = new System.Data.SqlClient.SqlParameter("@MARGIN_DOLLAR", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[8] = new System.Data.SqlClient.SqlParameter("@BASE_COST", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[9] = new System.Data.SqlClient.SqlParameter("@COST_DEDUCTIONS", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[10] = new System.Data.SqlClient.SqlParameter("@EXTAX_SELL_PRC", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[11] = new System.Data.SqlClient.SqlParameter("@PROFIT_PCT", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[12] = new System.Data.SqlClient.SqlParameter("@FROM_DATE", System.Data.SqlDbType.DateTime);

            paramSQLsacntrct[13] = new System.Data.SqlClient.SqlParameter("@TO_DATE", System.Data.SqlDbType.DateTime);

            paramSQLsacntrct[14] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[15] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[16] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[17] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);

            paramSQLsacntrct[18] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);

            paramSQLsacntrct[19] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // Gives every parameter a non-null value, so the getters' ToString and Convert calls
            // have something to work on before the first Find.
            Clear();
        }

        // This Method clears fields

        public override void Clear()
        {
            // Strings are reset to empty, numbers to 0 and dates to _baseDate rather than
            // _sqlMinDate.
            paramSQLsacntrct[0].Value = 0;

            paramSQLsacntrct[1].Value = string.Empty;

            paramSQLsacntrct[2].Value = string.Empty;

            paramSQLsacntrct[3].Value = string.Empty;

            paramSQLsacntrct[4].Value = string.Empty;

            paramSQLsacntrct[5].Value = 0;

            paramSQLsacntrct[6].Value = 0;

            paramSQLsacntrct[7].Value = 0;

            paramSQLsacntrct[8].Value = 0;

            paramSQLsacntrct[9].Value = 0;

            paramSQLsacntrct[10].Value = 0;

            paramSQLsacntrct[11].Value = 0;

            paramSQLsacntrct[12].Value = _baseDate;

            paramSQLsacntrct[13].Value = _baseDate;

            paramSQLsacntrct[14].Value = 0;

            paramSQLsacntrct[15].Value = 0;

            paramSQLsacntrct[16].Value = 0;

            paramSQLsacntrct[17].Value = 0;

            paramSQLsacntrct[18].Value = _baseDate;

            paramSQLsacntrct[19].Value = string.Empty;
            // Resetting both flags stops a later Reread from querying until a Find or Save
            // succeeds again.
            _status = false;
            _found = false;

        }

        // Router function to emulate Close that is in both SQL and Nexus
        public override void Close()
        {
            // Only local state is reset and SqlInterface is not called. _tableNumber keeps its
            // value, and the buffer keeps the last record.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        //This Method deletes current row from a database
        public override void Delete()
        {
            // The whole current buffer is passed, so the row removed is determined by whatever
            // values it holds at this point. Afterwards the buffer still holds those values, but
            // both flags are false.
            SqlInterface.SqlDeleteRecord(ref paramSQLsacntrct, _tableNumber);
            _status = false;
            _found = false;
        }

        // FileDef Router Functions

        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter overload fills the outputs the caller did not ask for with locals and
            // forwards to the seven-argument version. Only the caller's own ref arguments get
            // values back.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        //This Method gets file statistices of a database.
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags and CompressionTable are fixed values and FileVersion is always 1. Only the
            // four row and column figures come from SqlGetTableStats.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        // FileStat Router Function
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // The mode value is fetched into a local and then discarded.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        //This Method obtains file status

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Copies cached state without calling the database. The file name is the fixed
            // _fileName, whatever the caller passed in.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        //This Method finds an SQL record from a table.
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index are forwarded unchanged. On a hit, SqlGetRecord leaves
            // the row in the parameter array, so the properties read the found record afterwards.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsacntrct, _tableNumber, relativeOperator, index);
            _status = _found; //Normally status code is returned but in this case not.

            if (_found)
            {
                _openStatus = 3; //file read via a key search
            }

            // The caller gets the same value as Found() would return.
            FOUND = _found; ;
        }

        //This Method Opens the table.
        public override void Open()
        {
            // The returned number identifies this table in every later SqlInterface call made by
            // this instance.
            _tableNumber = SqlInterface.SqlOpenTable("sacntrct");
            _fileIsOpen = true;
            // _status is set false so that Reread does nothing until a Find or Save succeeds.
            // _found is left as it was.
            _status = false;
            _openStatus = 1;//file is open
        }

        //This Method is only being used to comply with Nexus//
        public override void Relate()
        {
        }

        //This Method re-reads SQL records from a table.
        public override void Reread()
        {
            // The database is queried only when the previous Find, Save or Reread succeeded.
            // Otherwise no query is made, and _status takes whatever _found currently holds.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsacntrct, _tableNumber);
            }
            _status = _found;
        }

        //This Method updates and inserts records of a table
        public override void Save()
        {
            // Whether the row is inserted or updated is decided inside SqlPutRecord from the
            // current buffer. Its boolean result sets both flags.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsacntrct, _tableNumber);
            _status = _found;
        }

        //This Method used unlocks table.
        public override void Unlock()
        {
            // No table number is passed, so the unlock is not tied to this table.
            SqlInterface.SqlUnlock();
        }

        // This Method used to remove all records from a table.

        public override void ZeroFile()
        {
            // After truncation, both flags read false, _openStatus goes back to 1 (open) and the
            // buffer is cleared to default values.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        //This Method adds the current row to a datatable
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Appends the current buffer values to dt through Utilities. The dt from
            // CreateDataTable is built from the same parameter array.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsacntrct);
        }

        //This Method returns True or False if a column exists.
        public bool Contains(string ColumnName)
        {
            // Column names are looked up in SqlInterface.NexusFieldNames for this table number,
            // with a field count of 22 that includes the two CODE slices. Before Open, the lookup
            // uses table 0.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsacntrct.Length + overlapFieldNumbers.Length);
        }

        //This Method returns a copy of database schema
        public DataTable CreateDataTable()
        {
            // The schema is built from the parameter definitions, not queried from the database.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsacntrct);
        }

        //This Method returns record FOUND status
        public bool Found()
        {
            return _found;
        }

        //This method returns the length of a column
#pragma warning disable  0665
        public int MaxLength(string ColumnName)
        {
            // Answers from the parameter definitions, for example 25 for STOCK_CODE.
            return Utilities.MaxLength(ColumnName, ref paramSQLsacntrct);
        }
#pragma warning restore 0665

        //This Method returns the order number of a column
        public int Ordinal(string ColumnName)
        {
            // Uses the same NexusFieldNames lookup and count of 22 as Contains, so the ordinals
            // follow the field-name list for this table.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsacntrct.Length + overlapFieldNumbers.Length);
        }

        //This Method returns the precision of a decimal column.
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsacntrct);
        }

        //This Method returns the scale of a decimal column.
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsacntrct);
        }

        //This Method returns table number.
        public int TableNumber()
        {
            return _tableNumber;
        }



        // Properties

        public int RECNUM
        {
            get
            {
                // Convert.ToInt32 accepts the int that Clear stores as well as other numeric types
                // a read may leave there.
                return Convert.ToInt32(paramSQLsacntrct[0].Value);
            }
            set
            {
                paramSQLsacntrct[0].Value = value;
            }
        }

        public string REBATE_TYPE
        {
            get
            {
                // TrimEnd(null) strips trailing whitespace, such as padding in a fixed-width
                // value, on read. The setter stores the value exactly as given.
                return paramSQLsacntrct[1].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsacntrct[1].Value = value;
            }
        }

        public string CODE
        {
            get
            {
                return paramSQLsacntrct[2].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsacntrct[2].Value = value;
            }
        }

        public string USR_ATTRB_NUM
        {
            get
            {
                // First character of CODE. For example, CODE "7ABC" is padded to "7ABC      " and
                // yields "7"; an empty CODE yields "".
                return CODE.PadRight(10).Substring(0, 1).TrimEnd(null);
            }
            set
            {
                // Rewrites only the first character of CODE. For example, with CODE "7ABC" and
                // value "5X": "7ABC      " has its first character removed, "5" (the value cut to
                // one character) is inserted, and "5ABC      " is stored. An empty value inserts a
                // space.
                CODE = CODE.PadRight(10).Remove(0, 1).Insert(0, value.ToString().PadRight(1).Substring(0, 1)).Substring(0, 10);
            }
        }

        public string USR_ATTRB
        {
            get
            {
                // Characters 1 to 9 of CODE, trimmed. For example, CODE "7ABC" gives "ABC".
                return CODE.PadRight(10).Substring(1, 9).TrimEnd(null);
            }
            set
            {
                // Rewrites characters 1 to 9 and keeps character 0. For example, with CODE "7ABC"
                // and value "LONGERTHANNINE", the value is cut to "LONGERTHA" and "7LONGERTHA" is
                // stored. Shorter values are space-padded to 9 characters.
                CODE = CODE.PadRight(10).Remove(1, 9).Insert(1, value.ToString().PadRight(9).Substring(0, 9)).Substring(0, 10);
            }
        }

        public string STOCK_CODE
        {
            get
            {
                return paramSQLsacntrct[3].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsacntrct[3].Value = value;
            }
        }

        public string CONTRACT_NO
        {
            get
            {
                return paramSQLsacntrct[4].Value.ToString().TrimEnd(null);
            }
            set
            {
                paramSQLsacntrct[4].Value = value;
            }
        }

        public decimal AGREED_SELL_PRC
        {
            get
            {
                // The decimal getters use Convert.ToDecimal, so the int 0 that Clear stores reads
                // back as 0m.
                return Convert.ToDecimal(paramSQLsacntrct[5].Value);
            }
            set
            {
                paramSQLsacntrct[5].Value = value;
            }
        }

        public decimal MARGIN_PCT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[6].Value);
            }
            set
            {
                paramSQLsacntrct[6].Value = value;
            }
        }

        public decimal MARGIN_DOLLAR
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[7].Value);
            }
            set
            {
                paramSQLsacntrct[7].Value = value;
            }
        }

        public decimal BASE_COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[8].Value);
            }
            set
            {
                paramSQLsacntrct[8].Value = value;
            }
        }

        public decimal COST_DEDUCTIONS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[9].Value);
            }
            set
            {
                paramSQLsacntrct[9].Value = value;
            }
        }

        public decimal EXTAX_SELL_PRC
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[10].Value);
            }
            set
            {
                paramSQLsacntrct[10].Value = value;
            }
        }

        public decimal PROFIT_PCT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[11].Value);
            }
            set
            {
                paramSQLsacntrct[11].Value = value;
            }
        }

        public DateTime FROM_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsacntrct[12].Value);
            }
            set
            {
                // The value is kept only if it is later than 1753-01-01; anything else, including
                // exactly that date, is stored as _sqlMinDate. The getter applies no bound, so
                // after Clear it returns 1900-01-01.
                paramSQLsacntrct[12].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }

        public DateTime TO_DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsacntrct[13].Value);
            }
            set
            {
                // Same 1753-01-01 floor as FROM_DATE.
                paramSQLsacntrct[13].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[14].Value);
            }
            set
            {
                paramSQLsacntrct[14].Value = value;
            }
        }

        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[15].Value);
            }
            set
            {
                paramSQLsacntrct[15].Value = value;
            }
        }

        public decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[16].Value);
            }
            set
            {
                paramSQLsacntrct[16].Value = value;
            }
        }

        public decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsacntrct[17].Value);
            }
            set
            {
                paramSQLsacntrct[17].Value = value;
            }
        }

        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLsacntrct[18].Value);
            }
            set
            {
                // Same 1753-01-01 floor as the other date setters.
                paramSQLsacntrct[18].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLsacntrct[19].Value.ToString().TrimEnd(null);
            }
            set
            {
                // No length check is made here. The parameter size of 100 is the only limit
                // declared in this class.
                paramSQLsacntrct[19].Value = value;
            }
        }

        //Return column data by index
        public object this[int index]
        {

            get
            {

                // Positions 0 to 2 map straight to parameters 0 to 2, and positions 3 and 4 are
                // the CODE slices. Positions 5 to 21 map to parameter index minus 2, and each
                // returns the same typed value as the matching property.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsacntrct[0].Value);
                    case 1:
                        return paramSQLsacntrct[1].Value.ToString().TrimEnd(null);
                    case 2:
                        return paramSQLsacntrct[2].Value.ToString().TrimEnd(null);
                    case 3:
                        // Same derivations as USR_ATTRB_NUM and USR_ATTRB, so CODE is read again
                        // for each access.
                        return CODE.PadRight(10).Substring(0, 1).TrimEnd(null);
                    case 4:
                        return CODE.PadRight(10).Substring(1, 9).TrimEnd(null);
                    case 5:
                        return paramSQLsacntrct[3].Value.ToString().TrimEnd(null);
                    case 6:
                        return paramSQLsacntrct[4].Value.ToString().TrimEnd(null);
                    case 7:
                        return Convert.ToDecimal(paramSQLsacntrct[5].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsacntrct[6].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsacntrct[7].Value);
                    case 10:
                        return Convert.ToDecimal(paramSQLsacntrct[8].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLsacntrct[9].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLsacntrct[10].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLsacntrct[11].Value);
                    case 14:
                        return Convert.ToDateTime(paramSQLsacntrct[12].Value);
                    case 15:
                        return Convert.ToDateTime(paramSQLsacntrct[13].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsacntrct[14].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsacntrct[15].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLsacntrct[16].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLsacntrct[17].Value);
                    case 20:
                        return Convert.ToDateTime(paramSQLsacntrct[18].Value);
                    case 21:
                        return paramSQLsacntrct[19].Value.ToString().TrimEnd(null);
                }
                // No match found so;
                return string.Empty;
            }
            set
            {
                // Values are stored as the given object with no type conversion, except for the
                // CODE slices (cut via ToString) and the three dates (floored). An index outside 0
                // to 21 is ignored without error.
                switch (index)
                {
                    case 0:
                        {
                            paramSQLsacntrct[0].Value = value;
                            break;
                        }
                    case 1:
                        {
                            paramSQLsacntrct[1].Value = value;
                            break;
                        }
                    case 2:
                        {
                            paramSQLsacntrct[2].Value = value;
                            break;
                        }
                    case 3:
                        {
                            // Goes through the CODE property, so the change lands in parameter 2,
                            // exactly as the USR_ATTRB_NUM setter does.
                            CODE = CODE.PadRight(10).Remove(0, 1).Insert(0, value.ToString().PadRight(1).Substring(0, 1)).Substring(0, 10);
                            break;
                        }
                    case 4:
                        {
                            CODE = CODE.PadRight(10).Remove(1, 9).Insert(1, value.ToString().PadRight(9).Substring(0, 9)).Substring(0, 10);
                            break;
                        }
                    case 5:
                        {
                            paramSQLsacntrct[3].Value = value;
                            break;
                        }
                    case 6:
                        {
                            paramSQLsacntrct[4].Value = value;
                            break;
                        }
                    case 7:
                        {
                            paramSQLsacntrct[5].Value = value;
                            break;
                        }
                    case 8:
                        {
                            paramSQLsacntrct[6].Value = value;
                            break;
                        }
                    case 9:
                        {
                            paramSQLsacntrct[7].Value = value;
                            break;
                        }
                    case 10:
                        {
                            paramSQLsacntrct[8].Value = value;
                            break;
                        }
                    case 11:
                        {
                            paramSQLsacntrct[9].Value = value;
                            break;
                        }
                    case 12:
                        {
                            paramSQLsacntrct[10].Value = value;
                            break;
                        }
                    case 13:
                        {
                            paramSQLsacntrct[11].Value = value;
                            break;
                        }
                    case 14:
                        {
                            // The value is converted only for the comparison. If it is later than
                            // the floor, the original object is stored, not the converted
                            // DateTime.
                            paramSQLsacntrct[12].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                        }
                    case 15:
                        {
                            paramSQLsacntrct[13].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                        }
                    case 16:
                        {
                            paramSQLsacntrct[14].Value = value;
                            break;
                        }
                    case 17:
                        {
                            paramSQLsacntrct[15].Value = value;
                            break;
                        }
                    case 18:
                        {
                            paramSQLsacntrct[16].Value = value;
                            break;
                        }
                    case 19:
                        {
                            paramSQLsacntrct[17].Value = value;
                            break;
                        }
                    case 20:
                        {
                            paramSQLsacntrct[18].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                            break;
                        }
                    case 21:
                        {
                            // Position 21 maps to parameter 19, SPARE_STR, keeping the offset of 2
                            // caused by the two CODE slices.
                            paramSQLsacntrct[19].Value = value;
                            break;
                        }
                }
            }
        }
    }
}
