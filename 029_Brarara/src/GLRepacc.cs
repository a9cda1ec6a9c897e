/*
 * Holds one row of the glrepacc table in twelve SqlParameter objects, and typed properties and an
 * integer indexer read and write those values. Open gets a table number from the shared
 * SqlInterface. Find, Reread, Save, Delete and ZeroFile then pass the parameter array and that
 * number to the interface, which fills in or consumes the values. _found and _status record the
 * result of the last call, and Reread goes to the database only while _status is true. The
 * remaining public methods hand column metadata and DataTable work to Utilities.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Every database operation in this class goes through SqlInterface with the same parameter
    /// array, so the array is both the input and the output buffer for the current row.
    /// </summary>
    public class Glrepacc : AbstractTable
    {
        #region Variables
        /// <summary>
        /// Assigned once in the constructor and shared with the caller's instance; supplies the
        /// table number at Open and performs every read, write, delete and truncate.
        /// </summary>
        internal SqlInterface  SqlInterface;  // A local instance of the SQL interface object 

	    /// <summary>
	    /// The table name that Open passes to SqlOpenTable; FileStat and CreateDataTable also use
	    /// it.
	    /// </summary>
	    internal String _fileName = "glrepacc";

        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal  bool          _fileIsOpen;
        /// <summary>
        /// Takes the boolean result of SqlGetRecord, SqlReread or SqlPutRecord and is returned by
        /// Found(); Clear, Close, Delete and ZeroFile reset it to false.
        /// </summary>
        internal  bool          _found   ;   // Was record found?
        /// <summary>
        /// Mirrors _found after Find, Reread and Save, and is the precondition Reread checks before
        /// going to the database.
        /// </summary>
        internal  bool          _status  ;   // Current status of Nexus file command
        /// <summary>
        /// Stays 0 until Open stores the value from SqlOpenTable; every SqlInterface call that
        /// needs a table receives it, and Close leaves it unchanged.
        /// </summary>
        internal  int           _tableNumber; // Table number returned when opened
        /// <summary>
        /// FileStat reports this value; nothing in this class assigns it, so it keeps its default
        /// of 0.
        /// </summary>
        internal  int           _fileMode;
        /// <summary>
        /// Reported by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that
        /// succeeds.
        /// </summary>
        internal  int           _openStatus;

        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Clear writes this into SPARE_DATE_1; it is later than _sqlMinDate.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00"); // Base date for DM    
        /// <summary>
        /// The lower bound of SQL Server's datetime type; both date setters replace any value at or
        /// before it with this value, so DateTime.MinValue is stored as 1753-01-01.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00"); // SQL min DateTime
        #endregion

        // Fixed fields (i.e. fields that can be computed at compile time)
        #region Fixed fields
        #region Storage
        internal SqlParameter[] paramSQLglrepacc = new SqlParameter[ 12];
        #endregion

        #region Properties
        /// <summary>
        /// The number in brackets is the 1-based field number, so this field uses array slot 0; the
        /// other properties follow the same rule.
        /// </summary>
        public  int     RECNUM  // [1]: Int      (4:10:0)
        {
            get
            {
                return Convert.ToInt32(paramSQLglrepacc[0].Value);
            }
            set
            {
                paramSQLglrepacc[0].Value = value;
            }
        }
        
        /// <summary>
        /// String getters trim only trailing spaces, so a stored "AB  " reads back as "AB"; setters
        /// store the string unchanged, and the VarChar size given in the constructor applies to it.
        /// </summary>
        public  String  REPORT_ID  // [2]: Char     (10:20:0)
        {
            get
            {
                return paramSQLglrepacc[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepacc[1].Value = value;
            }
        }
        
        public  String  REPORT_TYPE  // [3]: Char     (1:21:0)
        {
            get
            {
                return paramSQLglrepacc[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepacc[2].Value = value;
            }
        }
        
        /// <summary>
        /// Clear stores the int 0 here, which Convert.ToDecimal turns into 0m; a null Value would
        /// also read as 0.
        /// </summary>
        public  Decimal  REPORT_LEVEL  // [4]: Decimal  (2:22:0)
        {
            get
            {
                return Convert.ToDecimal(paramSQLglrepacc[3].Value);
            }
            set
            {
                paramSQLglrepacc[3].Value = value;
            }
        }
        
        public  String  PARENT_TREE  // [5]: Char     (15:24:0)
        {
            get
            {
                return paramSQLglrepacc[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepacc[4].Value = value;
            }
        }
        
        public  String  REPORT_SEQ  // [6]: Char     (1:39:0)
        {
            get
            {
                return paramSQLglrepacc[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepacc[5].Value = value;
            }
        }
        
        public  String  ACCOUNT_FROM  // [7]: Char     (15:40:0)
        {
            get
            {
                return paramSQLglrepacc[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepacc[6].Value = value;
            }
        }
        
        public  String  ACCOUNT_TO  // [8]: Char     (15:55:0)
        {
            get
            {
                return paramSQLglrepacc[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepacc[7].Value = value;
            }
        }
        
        public  Decimal  EDIT_STATUS  // [9]: Decimal  (1:70:0)
        {
            get
            {
                return Convert.ToDecimal(paramSQLglrepacc[8].Value);
            }
            set
            {
                paramSQLglrepacc[8].Value = value;
            }
        }
        
        public  Decimal  SPARE_NUM_1  // [10]: Decimal  (10:71:2)
        {
            get
            {
                return Convert.ToDecimal(paramSQLglrepacc[9].Value);
            }
            set
            {
                paramSQLglrepacc[9].Value = value;
            }
        }
        
        /// <summary>
        /// The getter converts whatever is stored, so a value set through the indexer as a string
        /// is parsed on read.
        /// </summary>
        public  DateTime  SPARE_DATE_1  // [11]: Date     (4:82:0)
        {
            get
            {
                return Convert.ToDateTime(paramSQLglrepacc[10].Value);
            }
            set
            {
                // The comparison is strict, so setting exactly 1753-01-01 stores _sqlMinDate,
                // which is the same moment, and any earlier date also becomes _sqlMinDate.
                paramSQLglrepacc[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
            }
        }
        
        public  String  SPARE_STR  // [12]: Char     (32:86:0)
        {
            get
            {
                return paramSQLglrepacc[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepacc[11].Value = value;
            }
        }

        #endregion

        #endregion

        #region Flexible fields (that will have values referenced by variables)
        #region Storage
        /// <summary>
        /// This array is empty, so Contains and Ordinal pass a column count of 12 + 0.
        /// </summary>
        internal   int [] overlapFieldNumbers = new int[] {   };
        #endregion

        #region Properties
        /// <summary>
        /// Index 0 to 11 maps to the same slot as the property with field number index + 1; a get
        /// outside that range returns an empty string and a set outside it is ignored, and neither
        /// throws.
        /// </summary>
        public object this[ int index ]
        {
            get
            {
                switch (index)
                {
                    case  0: return Convert.ToInt32(paramSQLglrepacc[0].Value);
                    // String slots are returned trimmed, the same as the properties, so a caller
                    // sees the same value whichever way it reads.
                    case  1: return paramSQLglrepacc[1].Value.ToString().TrimEnd();
                    case  2: return paramSQLglrepacc[2].Value.ToString().TrimEnd();
                    case  3: return Convert.ToDecimal(paramSQLglrepacc[3].Value);
                    case  4: return paramSQLglrepacc[4].Value.ToString().TrimEnd();
                    case  5: return paramSQLglrepacc[5].Value.ToString().TrimEnd();
                    case  6: return paramSQLglrepacc[6].Value.ToString().TrimEnd();
                    case  7: return paramSQLglrepacc[7].Value.ToString().TrimEnd();
                    case  8: return Convert.ToDecimal(paramSQLglrepacc[8].Value);
                    case  9: return Convert.ToDecimal(paramSQLglrepacc[9].Value);
                    case 10: return Convert.ToDateTime(paramSQLglrepacc[10].Value);
                    case 11: return paramSQLglrepacc[11].Value.ToString().TrimEnd();
                    // An out-of-range index returns an empty string rather than throwing, so a
                    // caller cannot tell it apart from an empty Char field.
                    default: return "";
                }
            }
            set
            {
                switch (index)
                {
                   // Apart from slot 10, the setter stores the object as given without converting
                   // it, so a value of the wrong type shows up only when a getter converts it or
                   // when SqlInterface sends it.
                   case  0: paramSQLglrepacc[ 0].Value =       value ; break;
                   case  1: paramSQLglrepacc[ 1].Value =       value ; break;
                   case  2: paramSQLglrepacc[ 2].Value =       value ; break;
                   case  3: paramSQLglrepacc[ 3].Value =       value ; break;
                   case  4: paramSQLglrepacc[ 4].Value =       value ; break;
                   case  5: paramSQLglrepacc[ 5].Value =       value ; break;
                   case  6: paramSQLglrepacc[ 6].Value =       value ; break;
                   case  7: paramSQLglrepacc[ 7].Value =       value ; break;
                   case  8: paramSQLglrepacc[ 8].Value =       value ; break;
                   case  9: paramSQLglrepacc[ 9].Value =       value ; break;
                   // Convert.ToDateTime throws when value cannot be converted. A string later than
                   // the minimum is stored as the original string, not as a DateTime.
                   case 10: paramSQLglrepacc[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate ; break;
                   case 11: paramSQLglrepacc[11].Value =       value ; break;
                   default:  return;
                }

            }
        }
        #endregion

        #endregion

        #region Methods
      /// <summary>
      /// Only the reference is copied, so changes the caller makes later to its variable do not
      /// reach this instance; the constructor builds the parameters and then clears them.
      /// </summary>
      public Glrepacc(ref SqlInterface SQLInt)
      {
         this.SqlInterface = SQLInt; //Branching this to localscope

         #region Define sql parameter array
         // The array order sets the slot used by each property and indexer case; the VarChar sizes
         // 10, 1, 15, 1, 15, 15 and 32 bound the string columns, and the Decimal parameters are
         // created here without precision or scale.
         paramSQLglrepacc[0] = new SqlParameter ("@RECNUM", System.Data.SqlDbType.Int);
         paramSQLglrepacc[1] = new SqlParameter ("@REPORT_ID", System.Data.SqlDbType.VarChar,10);
         paramSQLglrepacc[2] = new SqlParameter ("@REPORT_TYPE", System.Data.SqlDbType.VarChar,1);
         paramSQLglrepacc[3] = new SqlParameter ("@REPORT_LEVEL", System.Data.SqlDbType.Decimal);
         paramSQLglrepacc[4] = new SqlParameter ("@PARENT_TREE", System.Data.SqlDbType.VarChar,15);
         paramSQLglrepacc[5] = new SqlParameter ("@REPORT_SEQ", System.Data.SqlDbType.VarChar,1);
         paramSQLglrepacc[6] = new SqlParameter ("@ACCOUNT_FROM", System.Data.SqlDbType.VarChar,15);
         paramSQLglrepacc[7] = new SqlParameter ("@ACCOUNT_TO", System.Data.SqlDbType.VarChar,15);
         paramSQLglrepacc[8] = new SqlParameter ("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
         paramSQLglrepacc[9] = new SqlParameter ("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
         paramSQLglrepacc[10] = new SqlParameter ("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
         paramSQLglrepacc[11] = new SqlParameter ("@SPARE_STR", System.Data.SqlDbType.VarChar,32);
         #endregion

         // Without Clear every Value would be null, and the string getters would throw when they
         // call ToString.
         Clear();
      }
        /// <summary>
        /// This method clears parameter blocks for Glrepacc
        /// </summary>
        public override void Clear()
        {
            // Reset variables
            paramSQLglrepacc[ 0].Value = 0;
            // Empty strings rather than null keep ToString().TrimEnd() in the getters from
            // throwing.
            paramSQLglrepacc[ 1].Value = string.Empty;
            paramSQLglrepacc[ 2].Value = string.Empty;
            paramSQLglrepacc[ 3].Value = 0;
            paramSQLglrepacc[ 4].Value = string.Empty;
            paramSQLglrepacc[ 5].Value = string.Empty;
            paramSQLglrepacc[ 6].Value = string.Empty;
            paramSQLglrepacc[ 7].Value = string.Empty;
            paramSQLglrepacc[ 8].Value = 0;
            paramSQLglrepacc[ 9].Value = 0;
            // The base date is used instead of _sqlMinDate, so a cleared date column holds
            // 1900-01-01.
            paramSQLglrepacc[10].Value = _baseDate;
            paramSQLglrepacc[11].Value = string.Empty;

            // With _status false, Reread makes no database call until a Find or Save succeeds.
            _status   = false;
            _found    = false;
        }
        /// <summary>
        /// Close Glrepacc file
        /// </summary>
        public override void Close()
        {
            // Resets only local state and makes no SqlInterface call; _tableNumber and the field
            // values are kept.
            _status   = false;
            _found    = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Delete a Locked Glrepacc Record
        /// </summary>
        public override void Delete()
        {
            // Deletes using the current parameter values and _tableNumber; afterwards both flags
            // are false, so Reread does nothing until the next successful Find or Save.
            _status = SqlInterface.SqlDeleteRecord(ref paramSQLglrepacc,_tableNumber);
            _status = false;
            _found    = false;
        }
        /// <summary>
        /// Each shorter FileDef overload supplies throwaway locals for the arguments it omits and
        /// forwards to the seven-argument version, so the caller gets back only what it passed by
        /// ref.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows) 
        { 
            int MaximumNumberOfRows = 0;
            int NumberOfColumns     = 0;
            int RowLength           = 0;
            int Flags               = 0;
            int FileVersion         = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows, ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) 
        { 
            int NumberOfColumns     = 0;
            int RowLength           = 0;
            int Flags               = 0;
            int FileVersion         = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows, ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) 
        { 
            int RowLength           = 0;
            int Flags               = 0;
            int FileVersion         = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows, ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) 
        { 
            int Flags               = 0;
            int FileVersion         = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows, ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) 
        { 
            int FileVersion         = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows, ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) 
        { 
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows, ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) 
        { 
            // Only the row and column figures come from SqlGetTableStats; Flags, FileVersion and
            // CompressionTable are always set to 0, 1 and an empty string.
            SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
        }
        /// <summary>
        /// Return info about Nexus file control information
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // FileMode is a local that is thrown away, so this overload returns only the name and
            // the open status.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename   = _fileName;
            OpenStatus = _openStatus;
            FileMode   = _fileMode;
        }
        /// <summary>
        /// Do a direct find of Glrepacc.
        /// </summary>
        /// <param name="FOUND">Record found</param>
        /// <param name="relativeOperator">
        /// SeekFTEqual          		
        /// SeekFTGreater        		
        /// SeekFTGreaterOrEqual 		
        /// SeekFTLess           		
        /// SeekFTLessOrEqual    		
        /// SeekFTFirst          		
        /// SeekFTPrevious       		
        /// SeekFTNext           		
        /// SeekFTLast           		
        /// SeekFTGoto           		
        /// SeekFTRead           		
        /// SeekFTGetPosition    		
        /// SeekFTCount          		
        /// SeekFTOrderedGoto    		
        /// SeekFTDropConnection 		
        /// SeekFTBufferedCount  		
        /// SeekFTShutdown       		
        /// SeekFTProbabilityCount       
        /// SeekFTBlockCount             
        /// SeekFTRemoteShutdown 		
        /// SeekFTFirstProbablyNotLocked 
        /// SeekFTNextProbablyNotLocked  
        /// SeekFTFirstRecord0       	
        /// SeekFTIndexSummary       	
        /// SeekFTProgramVersion     	
        /// SeekFTValidateServer
        /// </param>
        /// <param name="index">
        /// index   =   0 -> Index by RECNUM
        /// index   =   1 -> Index by KEY1
        /// </param>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index are passed through unchanged; on success SqlGetRecord
            // fills the parameter values, which become the current row that the properties read.
            _found = SqlInterface.SqlGetRecord(ref paramSQLglrepacc,_tableNumber,relativeOperator,index);  // Get me the row
            _status          = _found;
            // A failed Find leaves _openStatus at its previous value.
            if( _found){_openStatus = 3;}

            // The ref argument and Found() report the same result.
            FOUND            = _found;
        }
        /// <summary>
        /// Open Glrepacc file
        /// </summary>
        public override void Open()
        {
            // Must run before any call that uses _tableNumber; it sets _status false but leaves
            // _found as it was.
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status      = false ;
            _openStatus = 1;
        }
        public override void Relate()
        {
            // Does nothing for this table.
            ;
        }
        /// <summary>
        /// Re-Read Glrepacc parameters
        /// </summary>
        public override void Reread()
        {
            // Reread only if record was already found
            if (_status){_found = SqlInterface.SqlReread(ref paramSQLglrepacc,_tableNumber);}
            // When _status is false there is no database call and _status takes the current
            // _found. Because Open does not clear _found, a true _found left from before a reopen
            // makes _status true here.
            _status          = _found;
        }
        /// <summary>
        /// Save Glrepacc record
        /// </summary>
        public override void Save()
        {
            // Writes the current parameter values; a true result marks the record found, so a
            // following Reread will refresh it.
            _found = SqlInterface.SqlPutRecord(ref paramSQLglrepacc,_tableNumber);
            _status = _found;
        }
        /// <summary>
        /// Clear pending Sql Server Locks
        /// </summary>
        public override void Unlock()
        {
            // Takes no table number, so it acts on whatever locks SqlInterface holds rather than
            // only this table's.
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empty Glrepacc file
        /// </summary>
        public override void ZeroFile()
        {
            // After the truncate, both flags are cleared, _openStatus returns to 1 as after Open,
            // and Clear empties the buffer, leaving no current row.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status  = false;
            _found   = false;
            _openStatus = 1;
            Clear();
        }
        /// <summary>
        /// Appends the current parameter values to dt as one row; CreateDataTable gives a matching
        /// table.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt,ref paramSQLglrepacc);
        }
        public bool Contains(string ColumnName)
        {
            // Searches SqlInterface.NexusFieldNames for this table, limited to the first 12
            // columns (12 parameters plus 0 overlap fields); this needs a valid _tableNumber from
            // Open.
            return Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLglrepacc.Length + overlapFieldNumbers.Length);
        }
        public System.Data.DataTable CreateDataTable()
        {
            // Builds the table from the parameter definitions and _fileName, so it needs no open
            // table.
            return Utilities.CreateDataTable(_fileName,ref paramSQLglrepacc);
        }
        /// <summary>
        /// Gives the result of the last Find, Reread or Save, or false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        public int MaxLength(string ColumnName)
        {
            // Works from the parameter definitions alone, so it needs no open table.
            return Utilities.MaxLength(ColumnName,ref paramSQLglrepacc);
        }
        public int Ordinal(string ColumnName)
        {
            // Uses the same field-name lookup and column limit as Contains.
            return Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLglrepacc.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            // Taken from the parameter definitions, which set no precision for the Decimal
            // columns.
            return Utilities.Precision(ColumnName,ref paramSQLglrepacc);
        }
        public int Scale(string ColumnName)
        {
            // Taken from the parameter definitions, which set no scale for the Decimal columns.
            return Utilities.Scale(ColumnName,ref paramSQLglrepacc);
        }
        public int TableNumber()
        {
            // Returns 0 until Open has run.
            return _tableNumber;
        }
        #endregion
    }
}
