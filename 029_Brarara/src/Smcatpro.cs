/*
 * Keeps one row of the smcatpro table in memory as an array of ten SQL parameters and moves it to
 * and from the database through a shared SqlInterface. The constructor builds the parameters and
 * calls Clear, and Open obtains the table number that the table-level calls pass along. Find,
 * Reread, Save and Delete then exchange the parameter array with SqlInterface and update the
 * _found and _status flags. Typed properties and an integer indexer read and write the same
 * parameter values, trimming trailing spaces from strings and raising early dates to the SQL
 * minimum. Close only resets flags and status; it makes no database call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Smcatpro : AbstractTable
    {
        #region declarations

        /// <summary>
        /// _status tells Reread whether the buffer came from a successful Find, Save or Reread, and
        /// Reread only queries while it is true. _found holds the last lookup or save result that
        /// Found() returns. Clear, Close, Delete and ZeroFile set both to false.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;

        /// <summary>
        /// _openStatus holds fileStatus values: OPEN after Open or ZeroFile, Closed after Close,
        /// and FILE_IN_USE_WITH_RECORD_LOCKED after a Find that hits. FileStat reports _fileMode as
        /// it stands.
        /// </summary>
        internal int _fileMode, _openStatus, _tableNumber;
        internal Utilities Utilities = new Utilities();
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Row buffer with one SqlParameter per column, indexed by casting smcatpro enum members to
        /// int. It is passed by ref to SqlInterface and Utilities, and its length of 10 sets the
        /// column count used by Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLsmcatpro = new SqlParameter[10];
        /// <summary>
        /// Clear writes this as the empty date. It is later than _sqlMinDate, so it would also pass
        /// the setters' clamp unchanged.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00"); // sets the base date for dates
        /// <summary>
        /// The date setters compare against this and store it in place of any date that is not
        /// strictly later.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00"); // sets the base date permitted in SQL for comparisons
        /// <summary>
        /// Reported by FileStat and passed to Utilities.CreateDataTable; Open passes the same
        /// literal on its own.
        /// </summary>
        internal string _fileName = "smcatpro";
        /// <summary>
        /// Empty here, so it adds 0 to the field count that Contains and Ordinal pass to Utilities.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        #endregion


        #region public methods

        #region SQL constructor
        /// <summary>
        /// Stores the passed SqlInterface, and this instance sends all its later database calls
        /// through it.
        /// </summary>
        public Smcatpro(ref Brarara.SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // The VarChar parameters get declared lengths of 5, 25 and 100; the Decimal parameters
            // get no precision or scale here.
            paramSQLsmcatpro[(int)smcatpro.RECNUM] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsmcatpro[(int)smcatpro.CUST_CAT] = new SqlParameter("@CUST_CAT", SqlDbType.VarChar, 5);
            paramSQLsmcatpro[(int)smcatpro.STOCK_CODE] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsmcatpro[(int)smcatpro.CYCLE_DAYS] = new SqlParameter("@CYCLE_DAYS", SqlDbType.Decimal);
            paramSQLsmcatpro[(int)smcatpro.EDIT_STATUS] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_1] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_2] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_3] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsmcatpro[(int)smcatpro.SPARE_DATE_1] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsmcatpro[(int)smcatpro.SPARE_STR] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Gives every parameter a non-null empty value so the typed getters can convert at
            // once. For example, CUST_CAT reads as empty and CYCLE_DAYS as 0.
            Clear();


        }

        #endregion

        /// <summary>
        /// Resets the buffer: 0 for numbers, empty for strings and _baseDate for the date. Clearing
        /// both flags stops Reread from querying until a new Find or Save succeeds.
        /// </summary>
        public override void Clear()
        {
            paramSQLsmcatpro[(int)smcatpro.RECNUM].Value=0;
            paramSQLsmcatpro[(int)smcatpro.CUST_CAT].Value=string.Empty;
            paramSQLsmcatpro[(int)smcatpro.STOCK_CODE].Value=string.Empty;
            paramSQLsmcatpro[(int)smcatpro.CYCLE_DAYS].Value=0;
            paramSQLsmcatpro[(int)smcatpro.EDIT_STATUS].Value=0;
            paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_1].Value=0;
            paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_2].Value=0;
            paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_3].Value=0;
            paramSQLsmcatpro[(int)smcatpro.SPARE_DATE_1].Value=_baseDate;
            paramSQLsmcatpro[(int)smcatpro.SPARE_STR].Value=string.Empty;
            

            _status = false; _found = false;
         
        } // Clear

        /// <summary>
        /// Resets flags and marks the status Closed; _tableNumber is left as it was.
        /// </summary>
        public override void Close()
        {
            _status = false; _found = false;
            _fileIsOpen = false; _openStatus = (int) fileStatus.Closed; 

        } // Close

        /// <summary>
        /// Sends the whole buffer to SqlDeleteRecord. The buffer values stay in place, but the
        /// cleared flags stop Reread from querying again.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsmcatpro, _tableNumber);

            _status = false; _found = false;

        } // Delete

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it lacks with throwaway locals and calls
        /// the seven-argument version, so callers receive only the values they asked for.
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
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. Only the four size
        /// values come from SqlGetTableStats for the opened table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }//  FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref FileVersion, ref string CompressionTable)

        /// <summary>
        /// Same as the three-argument FileStat, with the mode discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);

            
        } // FileStat(ref string Filename, ref int OpenStatus)

        /// <summary>
        /// Reports cached state only and makes no database call. Before Open, _openStatus and
        /// _fileMode hold their default of 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            
        } // FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)

        /// <summary>
        /// Passes the buffer by ref to SqlGetRecord, with relativeOperator and index forwarded
        /// unchanged. The boolean result goes to _found, _status and FOUND alike.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {           
             _found = SqlInterface.SqlGetRecord(ref paramSQLsmcatpro, _tableNumber, relativeOperator, index);
             _status = _found;
             // A miss leaves _openStatus as it was, so the status set by an earlier hit stays
             // until Open, Close or ZeroFile sets it again.
             if (_found) { _openStatus = (int)fileStatus.FILE_IN_USE_WITH_RECORD_LOCKED; }
             FOUND = _found;
            
        } // Find

        /// <summary>
        /// Must run before any table-level call, because it sets _tableNumber, which otherwise
        /// stays 0.
        /// </summary>
        public override void Open()
        {
           
				_tableNumber = SqlInterface.SqlOpenTable("smcatpro");
            
            _fileIsOpen = true; _status = false; _openStatus = (int) fileStatus.OPEN;


        } // Open

        /// <summary>
        /// Does nothing for this table.
        /// </summary>
        public override void Relate()
        {
         
        } // Relate

        /// <summary>
        /// Refreshes the buffer only after a successful Find, Save or Reread. Example: Find hits
        /// (_status true), then Reread returns false, so both flags become false and a further
        /// Reread makes no call.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
       
                _found = SqlInterface.SqlReread(ref paramSQLsmcatpro, _tableNumber);

            }
            // When the query was skipped, _status takes the existing _found value. That value can
            // be true, for example after Open, which clears _status but not _found.
            _status = _found;
          
        } // Reread

        /// <summary>
        /// Sends the whole buffer to SqlPutRecord. Its result becomes both _found and _status, so
        /// after a successful save Reread will query.
        /// </summary>
        public override void Save()
        {

                _found = SqlInterface.SqlPutRecord(ref paramSQLsmcatpro, _tableNumber);
                _status = _found;

                     
        } // Save

        /// <summary>
        /// Calls SqlUnlock with no table number or buffer, and changes neither the flags nor
        /// _openStatus.
        /// </summary>
        public override void Unlock()
        {
        SqlInterface.SqlUnlock();

        } // Unlock

        /// <summary>
        /// Truncates the table through SqlInterface, then resets local state and clears the buffer.
        /// </summary>
        public override void ZeroFile()
        {

            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            // Both flags end false whatever SqlTruncateTable returned, and the status goes back to
            // OPEN.
            _status = false; _found = false; _openStatus = (int) fileStatus.OPEN;
            // Clear follows so that the buffer no longer holds a row from before the truncation.
            Clear();
        } // ZeroFile


       
        /// <summary>
        /// Uses Utilities to add the current buffer values to dt as a row.
        /// </summary>
        public void AddCurrentRowToTable(ref  DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmcatpro);
        } // AddCurrentRowToTable

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, with a count of
        /// 10 + 0 = 10 fields. It therefore depends on Open having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmcatpro.Length + overlapFieldNumbers.Length);
        } // Contains

        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsmcatpro);
        } // CreateDataTable

        public bool Found()
        {
            return _found;
        } // Found

        /// <summary>
        /// MaxLength, Precision and Scale pass only the column name and the buffer to Utilities,
        /// with no table number.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsmcatpro);
        } // MaxLength

        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmcatpro.Length + overlapFieldNumbers.Length);
        } // Ordinal

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsmcatpro);
        } // Precision

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsmcatpro);
        } // Scale

        public int TableNumber()
        {
            return _tableNumber;
        } // TableNumber
     

        #endregion

        #region public properties

        /// <summary>
        /// Each property reads and writes the same parameter Value as the indexer. The getters
        /// convert with Convert or trim trailing spaces, so a stored AB followed by three spaces
        /// reads as AB.
        /// </summary>
        public int RECNUM { set { paramSQLsmcatpro[(int)smcatpro.RECNUM].Value = value; } get { return Convert.ToInt32(paramSQLsmcatpro[(int)smcatpro.RECNUM].Value); } }
        public string CUST_CAT { set { paramSQLsmcatpro[(int)smcatpro.CUST_CAT].Value = value; } get { return paramSQLsmcatpro[(int)smcatpro.CUST_CAT].Value.ToString().TrimEnd(); } }
        public string STOCK_CODE { set { paramSQLsmcatpro[(int)smcatpro.STOCK_CODE].Value = value; } get { return paramSQLsmcatpro[(int)smcatpro.STOCK_CODE].Value.ToString().TrimEnd(); } }
        public decimal CYCLE_DAYS { set { paramSQLsmcatpro[(int)smcatpro.CYCLE_DAYS].Value = value; } get { return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.CYCLE_DAYS].Value); } }
        public decimal EDIT_STATUS { set { paramSQLsmcatpro[(int)smcatpro.EDIT_STATUS].Value = value; } get { return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.EDIT_STATUS].Value); } }
        public decimal SPARE_NUM_1 { set { paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_1].Value = value; } get { return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_1].Value); } }
        public decimal SPARE_NUM_2 { set { paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_2].Value = value; } get { return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_2].Value); } }
        public decimal SPARE_NUM_3 { set { paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_3].Value = value; } get { return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_3].Value); } }
        /// <summary>
        /// A date not later than _sqlMinDate is stored as _sqlMinDate. For example, setting
        /// 1700-06-01 stores 1753-01-01, while 1900-01-01 is stored as given.
        /// </summary>
        public DateTime SPARE_DATE_1 { set { paramSQLsmcatpro[(int)smcatpro.SPARE_DATE_1].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; } get { return Convert.ToDateTime(paramSQLsmcatpro[(int)smcatpro.SPARE_DATE_1].Value); } }
        public string SPARE_STR { set { paramSQLsmcatpro[(int)smcatpro.SPARE_STR].Value = value; } get { return paramSQLsmcatpro[(int)smcatpro.SPARE_STR].Value.ToString().TrimEnd(); } }


        /// <summary>
        /// Changes the field to the provided index attribute
        /// </summary>
        /// <param name="index">A numeric index</param>
        /// <returns>The value of the field</returns>
        public object this[int index]
        {
            // Indexes 0 to 9 select the fields in declaration order, and any other index is
            // ignored without error.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLsmcatpro[(int)smcatpro.RECNUM].Value = value;
                        break;
                    case 1:
                        paramSQLsmcatpro[(int)smcatpro.CUST_CAT].Value = value;
                        break;
                    case 2:
                        paramSQLsmcatpro[(int)smcatpro.STOCK_CODE].Value = value;
                        break;
                    case 3:
                        paramSQLsmcatpro[(int)smcatpro.CYCLE_DAYS].Value = value;
                        break;
                    case 4:
                        paramSQLsmcatpro[(int)smcatpro.EDIT_STATUS].Value = value;
                        break;
                    case 5:
                        paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_1].Value = value;
                        break;
                    case 6:
                        paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_2].Value = value;
                        break;
                    case 7:
                        paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_3].Value = value;
                        break;
                    case 8:
                        // Uses the same clamp as SPARE_DATE_1. A null value converts to
                        // DateTime.MinValue and is therefore stored as _sqlMinDate. The other
                        // cases store the object as given, with no conversion.
                        paramSQLsmcatpro[(int)smcatpro.SPARE_DATE_1].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 9:
                        paramSQLsmcatpro[(int)smcatpro.SPARE_STR].Value = value;
                        break;

                }
                
            }
            get
            {
                // Returns the same converted values as the typed properties, boxed as object.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsmcatpro[(int)smcatpro.RECNUM].Value);
                    case 1:
                        return paramSQLsmcatpro[(int)smcatpro.CUST_CAT].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsmcatpro[(int)smcatpro.STOCK_CODE].Value.ToString().TrimEnd();
                    case 3:
                        return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.CYCLE_DAYS].Value);
                    case 4:
                        return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.EDIT_STATUS].Value);
                    case 5:
                        return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_1].Value);
                    case 6:
                        return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_2].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsmcatpro[(int)smcatpro.SPARE_NUM_3].Value);
                    case 8:
                        return Convert.ToDateTime(paramSQLsmcatpro[(int)smcatpro.SPARE_DATE_1].Value);
                    case 9:
                        return paramSQLsmcatpro[(int)smcatpro.SPARE_STR].Value.ToString().TrimEnd();

                }
            // An index outside 0 to 9 returns an empty string instead of throwing.
            return string.Empty;    
        
                       
            }
        }
  
  
        #endregion
    }
}
