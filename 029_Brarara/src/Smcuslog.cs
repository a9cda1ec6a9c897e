/*
 * Holds one smcuslog row as fourteen SQL parameters and exchanges it with the database through a
 * shared SqlInterface. Construction builds the parameters and clears them, and Open sets the table
 * number that the table-level SqlInterface calls use. Find, Reread, Save, Delete and ZeroFile
 * drive those calls and track their results in the _found and _status flags, and Reread depends on
 * _status from an earlier call. Named properties and an indexer over positions 0 to 13 share the
 * same parameter values: trailing spaces are trimmed on read, and both date fields are raised to
 * the SQL minimum on write.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Smcuslog : AbstractTable
    {
        #region declarations

        /// <summary>
        /// _found is what Found() returns; _status gates Reread. Both follow the result of Find,
        /// Save or a queried Reread, and are set to false by Clear, Close, Delete and ZeroFile.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;

        /// <summary>
        /// _openStatus moves between fileStatus OPEN (Open, ZeroFile), Closed (Close) and
        /// FILE_IN_USE_WITH_RECORD_LOCKED (a Find that hits); _fileMode is handed out by FileStat.
        /// </summary>
        internal int _fileMode, _openStatus, _tableNumber;
        internal Utilities Utilities = new Utilities();
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Fourteen-slot row buffer addressed through the smcuslog enum. The same array object is
        /// given by ref to every SqlInterface and Utilities call, so anything written into it is
        /// what the next Save or Delete sends.
        /// </summary>
        internal SqlParameter[] paramSQLsmcuslog = new SqlParameter[14];
        /// <summary>
        /// Used by Clear as the empty value of DATE_TRAN and SPARE_DATE_1, and written directly
        /// without the clamp.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00"); // sets the base date for dates
        /// <summary>
        /// Lower bound for both date setters. DATE_TRAN and SPARE_DATE_1 never receive a value at
        /// or before it through a setter.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00"); // sets the base date permitted in SQL for comparisons
        /// <summary>
        /// Name returned by FileStat and given to Utilities.CreateDataTable; Open uses its own copy
        /// of the literal.
        /// </summary>
        internal string _fileName = "smcuslog";
        /// <summary>
        /// No overlap fields, so Contains and Ordinal work with a count of 14 + 0 = 14.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        #endregion


        #region public methods

        #region SQL constructor
        /// <summary>
        /// Keeps the passed SqlInterface for all later database work of this instance, then defines
        /// the fourteen parameters before clearing them.
        /// </summary>
        public Smcuslog(ref Brarara.SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsmcuslog[(int)smcuslog.RECNUM] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The VarChar lengths are 25 for the stock codes, 10 for customer code and operator, 5
            // for category, 1 for STATUS and 100 for SPARE_STR.
            paramSQLsmcuslog[(int)smcuslog.STOCK_CODE] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsmcuslog[(int)smcuslog.CUSTOMER_CODE] = new SqlParameter("@CUSTOMER_CODE", SqlDbType.VarChar, 10);
            paramSQLsmcuslog[(int)smcuslog.CUST_CATEGORY] = new SqlParameter("@CUST_CATEGORY", SqlDbType.VarChar, 5);
            paramSQLsmcuslog[(int)smcuslog.NEW_STOCK_CODE] = new SqlParameter("@NEW_STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsmcuslog[(int)smcuslog.DATE_TRAN] = new SqlParameter("@DATE_TRAN", SqlDbType.DateTime);
            paramSQLsmcuslog[(int)smcuslog.OPERATOR] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
            paramSQLsmcuslog[(int)smcuslog.STATUS] = new SqlParameter("@STATUS", SqlDbType.VarChar, 1);
            paramSQLsmcuslog[(int)smcuslog.EDIT_STATUS] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_1] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_2] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_3] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsmcuslog[(int)smcuslog.SPARE_DATE_1] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsmcuslog[(int)smcuslog.SPARE_STR] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Without this the parameter Values would be null, and the getters that call
            // Value.ToString() or Convert would not return the empty defaults.
            Clear();


        }

        #endregion

        /// <summary>
        /// Puts the buffer into its empty state and clears both flags, so Reread makes no query
        /// until a later Find or Save succeeds.
        /// </summary>
        public override void Clear()
        {
            paramSQLsmcuslog[(int)smcuslog.RECNUM].Value=0;
            paramSQLsmcuslog[(int)smcuslog.STOCK_CODE].Value=string.Empty;
            paramSQLsmcuslog[(int)smcuslog.CUSTOMER_CODE].Value=string.Empty;
            paramSQLsmcuslog[(int)smcuslog.CUST_CATEGORY].Value=string.Empty;
            paramSQLsmcuslog[(int)smcuslog.NEW_STOCK_CODE].Value=string.Empty;
            // DATE_TRAN starts at _baseDate (1900-01-01), not at _sqlMinDate.
            paramSQLsmcuslog[(int)smcuslog.DATE_TRAN].Value=_baseDate;
            paramSQLsmcuslog[(int)smcuslog.OPERATOR].Value=string.Empty;
            paramSQLsmcuslog[(int)smcuslog.STATUS].Value=string.Empty;
            paramSQLsmcuslog[(int)smcuslog.EDIT_STATUS].Value=0;
            paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_1].Value=0;
            paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_2].Value=0;
            paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_3].Value=0;
            paramSQLsmcuslog[(int)smcuslog.SPARE_DATE_1].Value=_baseDate;
            paramSQLsmcuslog[(int)smcuslog.SPARE_STR].Value=string.Empty;
            

            // Clearing _status here is what makes a following Reread skip the database.
            _status = false; _found = false;
         
        } // Clear

        /// <summary>
        /// Makes no database call and keeps _tableNumber; only the flags and _openStatus change.
        /// </summary>
        public override void Close()
        {
            _status = false; _found = false;
            _fileIsOpen = false; _openStatus = (int) fileStatus.Closed; 

        } // Close

        /// <summary>
        /// Hands the current buffer to SqlDeleteRecord and then clears the flags, but keeps the
        /// field values. A Save right after would therefore send the same values again.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsmcuslog, _tableNumber);

            _status = false; _found = false;

        } // Delete

        /// <summary>
        /// The shorter overloads all forward to the seven-argument FileDef, passing locals for the
        /// outputs the caller did not ask for and discarding them afterwards.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        } // FileDef

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        } //  FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//  FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//  FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//  FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }//  FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref FileVersion)

        /// <summary>
        /// Only the four size outputs depend on the database. The other three are constants: Flags
        /// 0, FileVersion 1 and an empty CompressionTable.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Uses _tableNumber, so the counts are only for smcuslog after Open has run.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }//  FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref FileVersion, ref string CompressionTable)

        /// <summary>
        /// Discards the mode and otherwise behaves like the three-argument overload.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);

            
        } // FileStat(ref string Filename, ref int OpenStatus)

        /// <summary>
        /// Copies cached fields to the outputs without touching the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            
        } // FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)

        /// <summary>
        /// Forwards relativeOperator and index as given, together with the buffer by ref, to
        /// SqlGetRecord. Its boolean is copied into _found, _status and the FOUND argument.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {           
             _found = SqlInterface.SqlGetRecord(ref paramSQLsmcuslog, _tableNumber, relativeOperator, index);
             _status = _found;
             // Only a hit changes _openStatus. After a miss, a locked status from an earlier hit
             // stays until Open, Close or ZeroFile resets it.
             if (_found) { _openStatus = (int)fileStatus.FILE_IN_USE_WITH_RECORD_LOCKED; }
             FOUND = _found;
            
        } // Find

        /// <summary>
        /// Call before Find, Save, Delete, FileDef, ZeroFile, Contains or Ordinal, since those use
        /// _tableNumber, which is 0 until this runs.
        /// </summary>
        public override void Open()
        {
           
				// Returns the number that identifies smcuslog in later SqlInterface calls and in
				// the NexusFieldNames lookup.
				_tableNumber = SqlInterface.SqlOpenTable("smcuslog");
            
            _fileIsOpen = true; _status = false; _openStatus = (int) fileStatus.OPEN;


        } // Open

        /// <summary>
        /// Empty; calling it changes nothing.
        /// </summary>
        public override void Relate()
        {
         
        } // Relate

        /// <summary>
        /// Asks SqlReread for fresh values only while _status is true, and then mirrors _found into
        /// _status.
        /// </summary>
        public override void Reread()
        {
            // Example: after a successful Save, _status is true, so this queries. After Delete or
            // Clear it is false, so the call is skipped.
            if (_status)
            {
       
                _found = SqlInterface.SqlReread(ref paramSQLsmcuslog, _tableNumber);

            }
            // On the skipped path _status copies an unchanged _found. Open clears _status but not
            // _found, so this can turn _status true again.
            _status = _found;
          
        } // Reread

        /// <summary>
        /// The result of SqlPutRecord drives both flags, so a failed save also disables Reread
        /// until the next success.
        /// </summary>
        public override void Save()
        {

                _found = SqlInterface.SqlPutRecord(ref paramSQLsmcuslog, _tableNumber);
                _status = _found;

                     
        } // Save

        /// <summary>
        /// Delegates to SqlUnlock without a table number; local flags and _openStatus stay as they
        /// are.
        /// </summary>
        public override void Unlock()
        {
        SqlInterface.SqlUnlock();

        } // Unlock

        /// <summary>
        /// Truncates smcuslog, then returns this object to an open, empty, not-found state.
        /// </summary>
        public override void ZeroFile()
        {

            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            // Both flags are forced to false regardless of what SqlTruncateTable returned, and
            // _openStatus goes back to OPEN.
            _status = false; _found = false; _openStatus = (int) fileStatus.OPEN;
            // Empties the buffer so that no values from before the truncation remain for a later
            // Save.
            Clear();
        } // ZeroFile


       
        /// <summary>
        /// Passes dt and the buffer to Utilities, which adds the current field values to dt.
        /// </summary>
        public void AddCurrentRowToTable(ref  DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmcuslog);
        } // AddCurrentRowToTable

        /// <summary>
        /// Searches SqlInterface.NexusFieldNames under this table number, with a field count of 14.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmcuslog.Length + overlapFieldNumbers.Length);
        } // Contains

        /// <summary>
        /// Builds a DataTable through Utilities from _fileName and the buffer's parameter
        /// definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsmcuslog);
        } // CreateDataTable

        /// <summary>
        /// Returns the last result kept by Find, Save or Reread; Clear, Close, Delete and ZeroFile
        /// reset it to false.
        /// </summary>
        public bool Found()
        {
            return _found;
        } // Found

        /// <summary>
        /// MaxLength, Precision and Scale pass the buffer and the name to Utilities without a table
        /// number, so they do not depend on Open.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsmcuslog);
        } // MaxLength

        /// <summary>
        /// Same lookup inputs as Contains: NexusFieldNames, _tableNumber and a field count of 14.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmcuslog.Length + overlapFieldNumbers.Length);
        } // Ordinal

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsmcuslog);
        } // Precision

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsmcuslog);
        } // Scale

        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        } // TableNumber
     

        #endregion

        #region public properties

        /// <summary>
        /// Every property wraps one buffer slot. Strings are returned with trailing spaces trimmed,
        /// and numbers and dates pass through Convert, so RECNUM always comes back as an int.
        /// </summary>
        public int RECNUM { set { paramSQLsmcuslog[(int)smcuslog.RECNUM].Value = value; } get { return Convert.ToInt32(paramSQLsmcuslog[(int)smcuslog.RECNUM].Value); } }
        public string STOCK_CODE { set { paramSQLsmcuslog[(int)smcuslog.STOCK_CODE].Value = value; } get { return paramSQLsmcuslog[(int)smcuslog.STOCK_CODE].Value.ToString().TrimEnd(); } }
        public string CUSTOMER_CODE { set { paramSQLsmcuslog[(int)smcuslog.CUSTOMER_CODE].Value = value; } get { return paramSQLsmcuslog[(int)smcuslog.CUSTOMER_CODE].Value.ToString().TrimEnd(); } }
        public string CUST_CATEGORY { set { paramSQLsmcuslog[(int)smcuslog.CUST_CATEGORY].Value = value; } get { return paramSQLsmcuslog[(int)smcuslog.CUST_CATEGORY].Value.ToString().TrimEnd(); } }
        public string NEW_STOCK_CODE { set { paramSQLsmcuslog[(int)smcuslog.NEW_STOCK_CODE].Value = value; } get { return paramSQLsmcuslog[(int)smcuslog.NEW_STOCK_CODE].Value.ToString().TrimEnd(); } }
        /// <summary>
        /// Values not later than 1753-01-01 are stored as 1753-01-01. For example,
        /// DateTime.MinValue becomes _sqlMinDate, while 2000-03-15 is stored unchanged.
        /// </summary>
        public DateTime DATE_TRAN { set { paramSQLsmcuslog[(int)smcuslog.DATE_TRAN].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; } get { return Convert.ToDateTime(paramSQLsmcuslog[(int)smcuslog.DATE_TRAN].Value); } }
        public string OPERATOR { set { paramSQLsmcuslog[(int)smcuslog.OPERATOR].Value = value; } get { return paramSQLsmcuslog[(int)smcuslog.OPERATOR].Value.ToString().TrimEnd(); } }
        /// <summary>
        /// STATUS is declared with length 1, and reading trims trailing spaces, so a single space
        /// reads back as empty.
        /// </summary>
        public string STATUS { set { paramSQLsmcuslog[(int)smcuslog.STATUS].Value = value; } get { return paramSQLsmcuslog[(int)smcuslog.STATUS].Value.ToString().TrimEnd(); } }
        public decimal EDIT_STATUS { set { paramSQLsmcuslog[(int)smcuslog.EDIT_STATUS].Value = value; } get { return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.EDIT_STATUS].Value); } }
        public decimal SPARE_NUM_1 { set { paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_1].Value = value; } get { return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_1].Value); } }
        public decimal SPARE_NUM_2 { set { paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_2].Value = value; } get { return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_2].Value); } }
        public decimal SPARE_NUM_3 { set { paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_3].Value = value; } get { return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_3].Value); } }
        public DateTime SPARE_DATE_1 { set { paramSQLsmcuslog[(int)smcuslog.SPARE_DATE_1].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; } get { return Convert.ToDateTime(paramSQLsmcuslog[(int)smcuslog.SPARE_DATE_1].Value); } }
        public string SPARE_STR { set { paramSQLsmcuslog[(int)smcuslog.SPARE_STR].Value = value; } get { return paramSQLsmcuslog[(int)smcuslog.SPARE_STR].Value.ToString().TrimEnd(); } }


        /// <summary>
        /// Changes the field to the provided index attribute
        /// </summary>
        /// <param name="index">A numeric index</param>
        /// <returns>The value of the field</returns>
        public object this[int index]
        {
            // Position 0 is RECNUM through to 13 for SPARE_STR, in the same order as the
            // properties. Out-of-range positions are ignored.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsmcuslog[(int)smcuslog.RECNUM].Value = value;
                        break;
                    case 1:
                        paramSQLsmcuslog[(int)smcuslog.STOCK_CODE].Value = value;
                        break;
                    case 2:
                        paramSQLsmcuslog[(int)smcuslog.CUSTOMER_CODE].Value = value;
                        break;
                    case 3:
                        paramSQLsmcuslog[(int)smcuslog.CUST_CATEGORY].Value = value;
                        break;
                    case 4:
                        paramSQLsmcuslog[(int)smcuslog.NEW_STOCK_CODE].Value = value;
                        break;
                    case 5:
                        // DATE_TRAN gets the same clamp as its property. A null value converts to
                        // DateTime.MinValue and is stored as _sqlMinDate.
                        paramSQLsmcuslog[(int)smcuslog.DATE_TRAN].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 6:
                        paramSQLsmcuslog[(int)smcuslog.OPERATOR].Value = value;
                        break;
                    case 7:
                        paramSQLsmcuslog[(int)smcuslog.STATUS].Value = value;
                        break;
                    case 8:
                        paramSQLsmcuslog[(int)smcuslog.EDIT_STATUS].Value = value;
                        break;
                    case 9:
                        paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_1].Value = value;
                        break;
                    case 10:
                        paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_2].Value = value;
                        break;
                    case 11:
                        paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_3].Value = value;
                        break;
                    case 12:
                        // SPARE_DATE_1 is clamped the same way. All the other positions store the
                        // object exactly as passed, without conversion.
                        paramSQLsmcuslog[(int)smcuslog.SPARE_DATE_1].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 13:
                        paramSQLsmcuslog[(int)smcuslog.SPARE_STR].Value = value;
                        break;

                }
                
            }
            // Each case applies the same conversion or trimming as the matching property and
            // returns the result as object.
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsmcuslog[(int)smcuslog.RECNUM].Value);
                    case 1:
                        return paramSQLsmcuslog[(int)smcuslog.STOCK_CODE].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsmcuslog[(int)smcuslog.CUSTOMER_CODE].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsmcuslog[(int)smcuslog.CUST_CATEGORY].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLsmcuslog[(int)smcuslog.NEW_STOCK_CODE].Value.ToString().TrimEnd();
                    case 5:
                        return Convert.ToDateTime(paramSQLsmcuslog[(int)smcuslog.DATE_TRAN].Value);
                    case 6:
                        return paramSQLsmcuslog[(int)smcuslog.OPERATOR].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLsmcuslog[(int)smcuslog.STATUS].Value.ToString().TrimEnd();
                    case 8:
                        return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.EDIT_STATUS].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_1].Value);
                    case 10:
                        return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_2].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLsmcuslog[(int)smcuslog.SPARE_NUM_3].Value);
                    case 12:
                        return Convert.ToDateTime(paramSQLsmcuslog[(int)smcuslog.SPARE_DATE_1].Value);
                    case 13:
                        return paramSQLsmcuslog[(int)smcuslog.SPARE_STR].Value.ToString().TrimEnd();

                }
            // Positions outside 0 to 13 yield an empty string instead of an exception.
            return string.Empty;    
        
                       
            }
        }
  
  
        #endregion
    }
}
