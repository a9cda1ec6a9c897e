/*
 * Keeps one row of the sysccmnu table in a 16-slot SqlParameter array that is both the in-memory
 * record and the parameter set handed to SqlInterface. The typed properties and the integer
 * indexer each read or write the Value of a fixed slot. The slot order set in the constructor must
 * therefore match Clear, every property and both indexer switches. Open must run first, because it
 * obtains the table number that every later SqlInterface call receives. Find, Save, Reread and
 * Delete move data between that buffer and the table and keep _found, _status and _openStatus in
 * step, while Clear restores the buffer's defaults.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class Sysccmnu : AbstractTable
    {
        /// <summary>
        /// Shared connection object, stored by reference in the constructor; every table operation
        /// and the field-name lookups in Contains and Ordinal go through it.
        /// </summary>
        internal SqlInterface         SqlInterface = null;
        internal bool                 _fileIsOpen  = false;
        /// <summary>
        /// Set from the result of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile
        /// reset it to false, and Found() returns it.
        /// </summary>
        internal bool                 _found       = false;
        /// <summary>
        /// True only while the last Find, Save or Reread reported a row; Reread checks it before
        /// going back to the table.
        /// </summary>
        internal bool                 _status      = false;
        /// <summary>
        /// Handle returned by Open; it stays 0 until Open runs, and 0 is what the other calls pass
        /// on if they run before it.
        /// </summary>
        internal int					        _tableNumber = 0;
        internal int                  _fileMode    = 0;
        /// <summary>
        /// Starts at 0 and returns to 0 after Close, becomes 1 after Open or ZeroFile and 3 after a
        /// Find that succeeds; FileStat reports it.
        /// </summary>
        internal int					        _openStatus  = 0;
        internal Utilities            Utilities    = new Utilities();

        /// <summary>
        /// One slot per column in column order, using the same numbers as the indexer: slot 0 is
        /// RECNUM and slot 15 is SPARE_STR.
        /// </summary>
        internal SqlParameter[]       paramSQLsysccmnu = new SqlParameter[16];

        /// <summary>
        /// Default that Clear puts into SPARE_DATE; it lies above _sqlMinDate, so it is stored as
        /// is.
        /// </summary>
        internal DateTime             _baseDate    = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lowest date the SPARE_DATE setters will store, matching the lower bound of the SQL
        /// Server datetime type.
        /// </summary>
        internal DateTime             _sqlMinDate  = Convert.ToDateTime("1753-01-01 00:00:00");
        internal String               _fileName	   = "sysccmnu";
        /// <summary>
        /// Empty, so the column count that Contains and Ordinal pass on is 16 + 0 = 16.
        /// </summary>
        internal int[]                overlapFieldNumbers = new int[] { };
                
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsysccmnu[0].Value); }
            set { paramSQLsysccmnu[0].Value = value; }
        }

        public int NODE_ID
        {
            get { return Convert.ToInt32(paramSQLsysccmnu[1].Value); }
            set { paramSQLsysccmnu[1].Value = value; }
        }

        public int PARENT_NODE_ID
        {
            get { return Convert.ToInt32(paramSQLsysccmnu[2].Value); }
            set { paramSQLsysccmnu[2].Value = value; }
        }

        public int SEQ_IN_PARENT
        {
            get { return Convert.ToInt32(paramSQLsysccmnu[3].Value); }
            set { paramSQLsysccmnu[3].Value = value; }
        }

        public string ITEM_DESC
        {
            // TrimEnd strips trailing spaces only on read, so a stored "Main   " comes back as
            // "Main" while the Value itself keeps the spaces.
            get { return paramSQLsysccmnu[4].Value.ToString().TrimEnd(); }
            set { paramSQLsysccmnu[4].Value = value; }
        }

        public string ITEM_SHORT_DESC
        {
            get { return paramSQLsysccmnu[5].Value.ToString().TrimEnd(); }
            set { paramSQLsysccmnu[5].Value = value; }
        }

        public string ITEM_TYPE
        {
            get { return paramSQLsysccmnu[6].Value.ToString().TrimEnd(); }
            set { paramSQLsysccmnu[6].Value = value; }
        }

        public string ITEM_NAME
        {
            get { return paramSQLsysccmnu[7].Value.ToString().TrimEnd(); }
            set { paramSQLsysccmnu[7].Value = value; }
        }

        public string CONFIG
        {
            get { return paramSQLsysccmnu[8].Value.ToString().TrimEnd(); }
            set { paramSQLsysccmnu[8].Value = value; }
        }

        public int DISABLED
        {
            get { return Convert.ToInt32(paramSQLsysccmnu[9].Value); }
            set { paramSQLsysccmnu[9].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysccmnu[10].Value); }
            set { paramSQLsysccmnu[10].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysccmnu[11].Value); }
            set { paramSQLsysccmnu[11].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsysccmnu[12].Value); }
            set { paramSQLsysccmnu[12].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsysccmnu[13].Value); }
            set { paramSQLsysccmnu[13].Value = value; }
        }

        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsysccmnu[14].Value); }
            // The comparison is strictly greater, so 1753-01-01 00:00 itself and any earlier date
            // are stored as _sqlMinDate: DateTime.MinValue (0001-01-01) becomes 1753-01-01, while
            // 1900-01-01 passes through unchanged.
            set { paramSQLsysccmnu[14].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        public string SPARE_STR
        {
            get { return paramSQLsysccmnu[15].Value.ToString().TrimEnd(); }
            set { paramSQLsysccmnu[15].Value = value; }
        }

        /// <summary>
        /// Builds each parameter with its name and SQL type and gives the VarChar ones their
        /// lengths (128, 64, 1, 64, 64, 100). It then calls Clear so that the getters, which call
        /// ToString or Convert on each Value, have a value to work on before any row is read.
        /// </summary>
        public Sysccmnu(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLsysccmnu[0] = new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int     );
            paramSQLsysccmnu[1] = new System.Data.SqlClient.SqlParameter("@NODE_ID",System.Data.SqlDbType.Int     );
            paramSQLsysccmnu[2] = new System.Data.SqlClient.SqlParameter("@PARENT_NODE_ID",System.Data.SqlDbType.Int     );
            paramSQLsysccmnu[3] = new System.Data.SqlClient.SqlParameter("@SEQ_IN_PARENT",System.Data.SqlDbType.Int     );
            paramSQLsysccmnu[4] = new System.Data.SqlClient.SqlParameter("@ITEM_DESC",System.Data.SqlDbType.VarChar, 128);
            paramSQLsysccmnu[5] = new System.Data.SqlClient.SqlParameter("@ITEM_SHORT_DESC",System.Data.SqlDbType.VarChar,  64);
            paramSQLsysccmnu[6] = new System.Data.SqlClient.SqlParameter("@ITEM_TYPE",System.Data.SqlDbType.VarChar,   1);
            paramSQLsysccmnu[7] = new System.Data.SqlClient.SqlParameter("@ITEM_NAME",System.Data.SqlDbType.VarChar,  64);
            paramSQLsysccmnu[8] = new System.Data.SqlClient.SqlParameter("@CONFIG",System.Data.SqlDbType.VarChar,  64);
            paramSQLsysccmnu[9] = new System.Data.SqlClient.SqlParameter("@DISABLED",System.Data.SqlDbType.Int     );
            paramSQLsysccmnu[10] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
            paramSQLsysccmnu[11] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
            paramSQLsysccmnu[12] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
            paramSQLsysccmnu[13] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal);
            paramSQLsysccmnu[14] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE",System.Data.SqlDbType.DateTime);
            paramSQLsysccmnu[15] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar, 100);

            Clear();
        }
        
        /// <summary>
        /// Puts zero in the numeric slots, empty strings in the text slots and _baseDate in
        /// SPARE_DATE, and clears _found and _status. _fileIsOpen, _openStatus and _tableNumber are
        /// left alone, so the table stays open.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysccmnu[0].Value = 0;
            paramSQLsysccmnu[1].Value = 0;
            paramSQLsysccmnu[2].Value = 0;
            paramSQLsysccmnu[3].Value = 0;
            paramSQLsysccmnu[4].Value = String.Empty;
            paramSQLsysccmnu[5].Value = String.Empty;
            paramSQLsysccmnu[6].Value = String.Empty;
            paramSQLsysccmnu[7].Value = String.Empty;
            paramSQLsysccmnu[8].Value = String.Empty;
            paramSQLsysccmnu[9].Value = 0;
            paramSQLsysccmnu[10].Value = 0;
            paramSQLsysccmnu[11].Value = 0;
            paramSQLsysccmnu[12].Value = 0;
            paramSQLsysccmnu[13].Value = 0;
            paramSQLsysccmnu[14].Value = _baseDate;
            paramSQLsysccmnu[15].Value = String.Empty;
            _status = false;
            _found  = false;
        }

        /// <summary>
        /// Only resets flags; no SqlInterface call is made and _tableNumber keeps its value until
        /// the next Open overwrites it.
        /// </summary>
        public override void Close()
        {
            _status     = false;
            _found      = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer to SqlDeleteRecord, then clears the flags whether or not a row
        /// was removed; the buffer still holds the deleted row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysccmnu, _tableNumber);
            _status = false;
            _found  = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not return with local variables
        /// and forwards to the seven-argument form, so the caller gets back only the leading values
        /// it asked for.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int     MaximumNumberOfRows = 0;
            int     NumberOfColumns     = 0;
            int     RowLength           = 0;
            int     Flags               = 0;
            int     FileVersion         = 0;
            String  CompressionTable    = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, 
                    ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int     NumberOfColumns     = 0;
            int     RowLength           = 0;
            int     Flags               = 0;
            int     FileVersion         = 0;
            String  CompressionTable    = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, 
                    ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int     RowLength           = 0;
            int     Flags               = 0;
            int     FileVersion         = 0;
            String  CompressionTable    = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, 
                    ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int     Flags               = 0;
            int     FileVersion         = 0;
            String  CompressionTable    = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, 
                    ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, 
                                     ref int RowLength, ref int Flags)
        {
            int     FileVersion         = 0;
            String  CompressionTable    = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, 
                    ref FileVersion, ref CompressionTable);
        }
        
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, 
                                     ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String  CompressionTable    = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, 
                    ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty for this table; only
        /// the four row and column figures come from SqlGetTableStats for the current table number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, 
                                     ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            Flags            = 0;
            FileVersion      = 1;
            CompressionTable = String.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows,
                                          ref NumberOfColumns, ref RowLength);
        }


        /// <summary>
        /// Forwards to the three-argument form and drops FileMode, which stays 0 because nothing in
        /// this class assigns _fileMode.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename   = _fileName;
            OpenStatus = _openStatus;
            FileMode   = _fileMode;
        }   
                
        /// <summary>
        /// The buffer is passed by reference together with relativeOperator and index. The boolean
        /// result sets _found, _status and the FOUND argument, and a hit also moves _openStatus to
        /// 3. A miss leaves _openStatus as it was.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysccmnu, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Must run before Find, Save, Delete, Reread, FileDef and ZeroFile, which all use the
        /// table number stored here; _found is not touched.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysccmnu");
            _fileIsOpen = true; 
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {

        }
        
        /// <summary>
        /// When _status is false no call is made and _status simply takes the current _found. After
        /// Open, which clears _status but not _found, an earlier hit can turn _status back on
        /// without a reread.
        /// </summary>
        public override void Reread()
        {
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsysccmnu, _tableNumber);
            _status = _found;
        }
        
        /// <summary>
        /// The boolean result of SqlPutRecord becomes both _found and _status, so a successful save
        /// counts as a current row for a later Reread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysccmnu, _tableNumber);
            _status = _found;
        }
        
        /// <summary>
        /// Takes no table number, so the call is not tied to this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        
        /// <summary>
        /// After the truncate call the object returns to its just-opened state: both flags false,
        /// _openStatus 1 and the buffer cleared.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status     = false;
            _found      = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysccmnu);
        }

        /// <summary>
        /// The lookup runs against SqlInterface.NexusFieldNames for the current table number with a
        /// count of 16 (slots plus overlap fields), so it relies on Open having set _tableNumber.
        /// </summary>
        public bool Contains(String ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysccmnu.Length + overlapFieldNumbers.Length);
        }
        
        /// <summary>
        /// Built only from _fileName and the parameter array, so it does not need an open table.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysccmnu);
        }

        public bool Found()
        {
            return _found;
        }
        
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysccmnu);
        }
        
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysccmnu.Length + overlapFieldNumbers.Length);
        }

        public int Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysccmnu);
        }

        public int Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysccmnu);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Each getter case converts the same way as the matching property, and an index outside
        /// 0–15 returns String.Empty rather than throwing.
        /// </summary>
        public Object this[int index]
        {            
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsysccmnu[0].Value);
                    case 1: return Convert.ToInt32(paramSQLsysccmnu[1].Value);
                    case 2: return Convert.ToInt32(paramSQLsysccmnu[2].Value);
                    case 3: return Convert.ToInt32(paramSQLsysccmnu[3].Value);
                    case 4: return paramSQLsysccmnu[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLsysccmnu[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLsysccmnu[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLsysccmnu[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLsysccmnu[8].Value.ToString().TrimEnd();
                    case 9: return Convert.ToInt32(paramSQLsysccmnu[9].Value);
                    case 10: return Convert.ToDecimal(paramSQLsysccmnu[10].Value);
                    case 11: return Convert.ToDecimal(paramSQLsysccmnu[11].Value);
                    case 12: return Convert.ToDecimal(paramSQLsysccmnu[12].Value);
                    case 13: return Convert.ToDecimal(paramSQLsysccmnu[13].Value);
                    case 14: return Convert.ToDateTime(paramSQLsysccmnu[14].Value);
                    case 15: return paramSQLsysccmnu[15].Value.ToString().TrimEnd();
                    default: return String.Empty;
                }
            }

            // Values are stored as given, without conversion; an index outside 0–15 is silently
            // ignored.
            set
            {
                switch (index)
                {
                    case 0: paramSQLsysccmnu[0].Value = value; break;
                    case 1: paramSQLsysccmnu[1].Value = value; break;
                    case 2: paramSQLsysccmnu[2].Value = value; break;
                    case 3: paramSQLsysccmnu[3].Value = value; break;
                    case 4: paramSQLsysccmnu[4].Value = value; break;
                    case 5: paramSQLsysccmnu[5].Value = value; break;
                    case 6: paramSQLsysccmnu[6].Value = value; break;
                    case 7: paramSQLsysccmnu[7].Value = value; break;
                    case 8: paramSQLsysccmnu[8].Value = value; break;
                    case 9: paramSQLsysccmnu[9].Value = value; break;
                    case 10: paramSQLsysccmnu[10].Value = value; break;
                    case 11: paramSQLsysccmnu[11].Value = value; break;
                    case 12: paramSQLsysccmnu[12].Value = value; break;
                    case 13: paramSQLsysccmnu[13].Value = value; break;
                    // Applies the same 1753-01-01 floor as the SPARE_DATE property;
                    // Convert.ToDateTime also lets a date string through here.
                    case 14: paramSQLsysccmnu[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 15: paramSQLsysccmnu[15].Value = value; break;
                }
            }
        }
    }
}
