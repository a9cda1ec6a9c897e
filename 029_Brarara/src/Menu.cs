/*
 * Maps one row of the table opened under the name "menu" onto a fixed array of 43 SqlParameter
 * objects, which serves both as the current-record buffer and as the argument list handed to
 * SqlInterface. Open obtains a table number, and the later table calls pass that number and the
 * array to SqlInterface. Find, Save and Reread record SqlInterface's boolean result in _found and
 * _status. Typed properties and an integer indexer read and write the Value at a fixed array
 * position, trimming trailing blanks from text. Column metadata and DataTable work is delegated to
 * Utilities with the same array, and Open has to run first because _tableNumber stays 0 until
 * then.
 */
#pragma warning disable 1591

namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlTypes;

    
    /// <summary>
    /// Each record operation carries the override keyword, so AbstractTable declares them and code
    /// holding only an AbstractTable reference reaches these bodies. State lives in instance
    /// fields, so two Menu objects on the same SqlInterface keep separate buffers, flags and table
    /// numbers.
    /// </summary>
    public class Menu : AbstractTable
    {
        /// <summary>
        /// Shared gateway received from the constructor. Every table operation goes through it, and
        /// Contains and Ordinal also read its NexusFieldNames member instead of the local parameter
        /// array.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; no member of this class reads it, so it does not
        /// gate any operation here.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the boolean from the last Find, Save or Reread and is what Found() returns. Clear,
        /// Close, Delete and ZeroFile set it back to false, but Open leaves it alone, so a hit from
        /// before Open is still reported.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Tracks whether the buffer is considered loaded: it copies _found after Find and Save,
        /// and Reread only calls the database while it is true. Open, Clear, Close, Delete and
        /// ZeroFile set it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call except
        /// SqlUnlock; until Open runs it is the int default 0, and that 0 is what those calls
        /// receive.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Only FileStat reads it, and nothing in this class assigns it, so unless other code does
        /// it is reported as the default 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Set to 1 by Open and ZeroFile, to 3 by a successful Find and to 0 by Close; FileStat
        /// hands the current value out unchanged, and a failed Find leaves it as it was.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Each Menu creates its own Utilities instance; the metadata and DataTable helpers below
        /// pass it the parameter array rather than letting it read fields directly.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer of 43 parameters at positions 0 to 42. The constructor fixes the name,
        /// type and size at each position, and the properties, the indexer, Clear and the Utilities
        /// calls all address columns by these positions, so inserting or reordering an entry shifts
        /// every later column.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLmenu = new System.Data.SqlClient.SqlParameter[43];
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Reported by FileStat and used as the name for CreateDataTable; Open passes its own
        /// literal "menu" instead of this field, so changing one does not change the other.
        /// </summary>
        internal string _fileName = "menu";
        /// <summary>
        /// Empty array whose length is added to the parameter count in Contains and Ordinal; with
        /// zero entries the count passed is 43.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        
        /// <summary>
        /// Keeps the SqlInterface reference and defines all 43 parameters. SQLInt is taken by ref,
        /// but the body only reads it, so the caller's variable is never replaced.
        /// </summary>
        public Menu(ref SqlInterface SQLInt)
        {
            
            SqlInterface = SQLInt;
            // Int and Decimal parameters are created with size 0, text parameters with their
            // column width, e.g. 30 for HEADER1 and 8 for PW1. Positions 4 to 30 repeat a PR, AC,
            // PW triple nine times with widths 30, 30 and 8.
            this.paramSQLmenu[0] = new System.Data.SqlClient.SqlParameter("@RECNUM"                    , System.Data.SqlDbType.Int, 0);               
            this.paramSQLmenu[1] = new System.Data.SqlClient.SqlParameter("@HEADER1"                   , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[2] = new System.Data.SqlClient.SqlParameter("@HEADER2"                   , System.Data.SqlDbType.VarChar, 30);          
            // DEFAULT is the only Decimal column; no precision or scale is set on it here, and
            // Precision() and Scale() answer from whatever the parameter object holds.
            this.paramSQLmenu[3] = new System.Data.SqlClient.SqlParameter("@DEFAULT"                   , System.Data.SqlDbType.Decimal, 0);           
            this.paramSQLmenu[4] = new System.Data.SqlClient.SqlParameter("@PR1"                       , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[5] = new System.Data.SqlClient.SqlParameter("@AC1"                       , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[6] = new System.Data.SqlClient.SqlParameter("@PW1"                       , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[7] = new System.Data.SqlClient.SqlParameter("@PR2"                       , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[8] = new System.Data.SqlClient.SqlParameter("@AC2"                       , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[9] = new System.Data.SqlClient.SqlParameter("@PW2"                       , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[10] = new System.Data.SqlClient.SqlParameter("@PR3"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[11] = new System.Data.SqlClient.SqlParameter("@AC3"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[12] = new System.Data.SqlClient.SqlParameter("@PW3"                      , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[13] = new System.Data.SqlClient.SqlParameter("@PR4"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[14] = new System.Data.SqlClient.SqlParameter("@AC4"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[15] = new System.Data.SqlClient.SqlParameter("@PW4"                      , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[16] = new System.Data.SqlClient.SqlParameter("@PR5"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[17] = new System.Data.SqlClient.SqlParameter("@AC5"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[18] = new System.Data.SqlClient.SqlParameter("@PW5"                      , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[19] = new System.Data.SqlClient.SqlParameter("@PR6"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[20] = new System.Data.SqlClient.SqlParameter("@AC6"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[21] = new System.Data.SqlClient.SqlParameter("@PW6"                      , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[22] = new System.Data.SqlClient.SqlParameter("@PR7"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[23] = new System.Data.SqlClient.SqlParameter("@AC7"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[24] = new System.Data.SqlClient.SqlParameter("@PW7"                      , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[25] = new System.Data.SqlClient.SqlParameter("@PR8"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[26] = new System.Data.SqlClient.SqlParameter("@AC8"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[27] = new System.Data.SqlClient.SqlParameter("@PW8"                      , System.Data.SqlDbType.VarChar, 8);           
            this.paramSQLmenu[28] = new System.Data.SqlClient.SqlParameter("@PR9"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[29] = new System.Data.SqlClient.SqlParameter("@AC9"                      , System.Data.SqlDbType.VarChar, 30);          
            this.paramSQLmenu[30] = new System.Data.SqlClient.SqlParameter("@PW9"                      , System.Data.SqlDbType.VarChar, 8);           
            // Positions 31 to 42 are twelve 52-wide text parameters alternating QA and QB for
            // numbers 1 to 6, the last block in the array.
            this.paramSQLmenu[31] = new System.Data.SqlClient.SqlParameter("@QA1"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[32] = new System.Data.SqlClient.SqlParameter("@QB1"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[33] = new System.Data.SqlClient.SqlParameter("@QA2"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[34] = new System.Data.SqlClient.SqlParameter("@QB2"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[35] = new System.Data.SqlClient.SqlParameter("@QA3"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[36] = new System.Data.SqlClient.SqlParameter("@QB3"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[37] = new System.Data.SqlClient.SqlParameter("@QA4"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[38] = new System.Data.SqlClient.SqlParameter("@QB4"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[39] = new System.Data.SqlClient.SqlParameter("@QA5"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[40] = new System.Data.SqlClient.SqlParameter("@QB5"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[41] = new System.Data.SqlClient.SqlParameter("@QA6"                      , System.Data.SqlDbType.VarChar, 52);          
            this.paramSQLmenu[42] = new System.Data.SqlClient.SqlParameter("@QB6"                      , System.Data.SqlDbType.VarChar, 52);          
            // Clear has to run here because a newly built SqlParameter has a null Value, and the
            // text getters call Value.ToString(), which throws on null. After Clear a fresh Menu
            // reads RECNUM 0, DEFAULT 0 and every text column as an empty string.
            Clear();
        }
        
        /// <summary>
        /// Resets the buffer in place: the parameter objects, names, types and sizes stay, only
        /// their Values change. Both flags drop to false, so Reread after Clear makes no database
        /// call.
        /// </summary>
        public override void Clear()
        {
            // RECNUM goes back to Int32 0, which RECNUM and this[0] read through Convert.ToInt32
            // as 0.
            this.paramSQLmenu[0].Value = (Int32) 0;
            this.paramSQLmenu[1].Value = String.Empty;
            this.paramSQLmenu[2].Value = String.Empty;
            // DEFAULT is typed Decimal yet receives an Int32 zero; the DEFAULT getter passes it
            // through Convert.ToDecimal, so it reads back as 0m.
            this.paramSQLmenu[3].Value = (Int32) 0;
            // From here to position 42 every remaining parameter is text and gets String.Empty, so
            // the text getters return "" and no ToString() call meets a null.
            this.paramSQLmenu[4].Value = String.Empty;
            this.paramSQLmenu[5].Value = String.Empty;
            this.paramSQLmenu[6].Value = String.Empty;
            this.paramSQLmenu[7].Value = String.Empty;
            this.paramSQLmenu[8].Value = String.Empty;
            this.paramSQLmenu[9].Value = String.Empty;
            this.paramSQLmenu[10].Value = String.Empty;
            this.paramSQLmenu[11].Value = String.Empty;
            this.paramSQLmenu[12].Value = String.Empty;
            this.paramSQLmenu[13].Value = String.Empty;
            this.paramSQLmenu[14].Value = String.Empty;
            this.paramSQLmenu[15].Value = String.Empty;
            this.paramSQLmenu[16].Value = String.Empty;
            this.paramSQLmenu[17].Value = String.Empty;
            this.paramSQLmenu[18].Value = String.Empty;
            this.paramSQLmenu[19].Value = String.Empty;
            this.paramSQLmenu[20].Value = String.Empty;
            this.paramSQLmenu[21].Value = String.Empty;
            this.paramSQLmenu[22].Value = String.Empty;
            this.paramSQLmenu[23].Value = String.Empty;
            this.paramSQLmenu[24].Value = String.Empty;
            this.paramSQLmenu[25].Value = String.Empty;
            this.paramSQLmenu[26].Value = String.Empty;
            this.paramSQLmenu[27].Value = String.Empty;
            this.paramSQLmenu[28].Value = String.Empty;
            this.paramSQLmenu[29].Value = String.Empty;
            this.paramSQLmenu[30].Value = String.Empty;
            this.paramSQLmenu[31].Value = String.Empty;
            this.paramSQLmenu[32].Value = String.Empty;
            this.paramSQLmenu[33].Value = String.Empty;
            this.paramSQLmenu[34].Value = String.Empty;
            this.paramSQLmenu[35].Value = String.Empty;
            this.paramSQLmenu[36].Value = String.Empty;
            this.paramSQLmenu[37].Value = String.Empty;
            this.paramSQLmenu[38].Value = String.Empty;
            this.paramSQLmenu[39].Value = String.Empty;
            this.paramSQLmenu[40].Value = String.Empty;
            this.paramSQLmenu[41].Value = String.Empty;
            this.paramSQLmenu[42].Value = String.Empty;
            // _status is cleared together with _found, so the Reread guard and Found() agree that
            // no record is loaded after Clear.
            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// Only resets local flags and the open status; no SqlInterface call is made, so
        /// _tableNumber and the buffer Values survive, and a later Find still sends the old table
        /// number.
        /// </summary>
        public override void Close()
        {
            
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        
        /// <summary>
        /// Hands the whole buffer and the table number to SqlDeleteRecord; no return value is read.
        /// Both flags end up false afterwards regardless of the outcome, so Reread will not query
        /// again until a Find or Save succeeds.
        /// </summary>
        public override void Delete()
        {
            
            SqlInterface.SqlDeleteRecord(ref paramSQLmenu, _tableNumber);
            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// Overload for callers that want only the current row count: it makes throwaway locals for
        /// the other six outputs and forwards to the seven-argument overload, so only
        /// CurrentNumberOfRows reaches the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            Int32 MaximumNumberOfRows=0;                                                    
            Int32 NumberOfColumns=0;                                                        
            Int32 RowLength=0;                                                              
            Int32 Flags=0;                                                                  
            Int32 FileVersion=0;                                                            
            string CompressionTable=String.Empty;                                           
            // Every shorter FileDef ends in this same seven-argument call; only the arguments the
            // caller supplied are passed through by ref, the rest are locals dropped on return.
            FileDef(
                    ref CurrentNumberOfRows,                                                
                    ref MaximumNumberOfRows,                                                
                    ref NumberOfColumns,                                                    
                    ref RowLength,                                                          
                    ref Flags,                                                              
                    ref FileVersion,                                                        
                    ref CompressionTable);                                                  
        }
        
        /// <summary>
        /// Same forwarding pattern returning two counts; a caller gets CurrentNumberOfRows and
        /// MaximumNumberOfRows, while NumberOfColumns, RowLength, Flags, FileVersion and
        /// CompressionTable are discarded with the locals.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            Int32 NumberOfColumns=0;                                                        
            Int32 RowLength=0;                                                              
            Int32 Flags=0;                                                                  
            Int32 FileVersion=0;                                                            
            string CompressionTable=String.Empty;                                           
            FileDef(
                    ref CurrentNumberOfRows,                                                
                    ref MaximumNumberOfRows,                                                
                    ref NumberOfColumns,                                                    
                    ref RowLength,                                                          
                    ref Flags,                                                              
                    ref FileVersion,                                                        
                    ref CompressionTable);                                                  
        }
        
        /// <summary>
        /// Forwards with three caller outputs; the column count filled by SqlGetTableStats now
        /// reaches the caller, while RowLength and the three constant outputs stay local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            Int32 RowLength=0;                                                              
            Int32 Flags=0;                                                                  
            Int32 FileVersion=0;                                                            
            string CompressionTable=String.Empty;                                           
            FileDef(
                    ref CurrentNumberOfRows,                                                
                    ref MaximumNumberOfRows,                                                
                    ref NumberOfColumns,                                                    
                    ref RowLength,                                                          
                    ref Flags,                                                              
                    ref FileVersion,                                                        
                    ref CompressionTable);                                                  
        }
        
        /// <summary>
        /// Forwards with four caller outputs, which are exactly the four values SqlGetTableStats
        /// fills, so this overload returns all the database-derived figures and drops only the
        /// constants.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            Int32 Flags=0;                                                                  
            Int32 FileVersion=0;                                                            
            string CompressionTable=String.Empty;                                           
            FileDef(
                    ref CurrentNumberOfRows,                                                
                    ref MaximumNumberOfRows,                                                
                    ref NumberOfColumns,                                                    
                    ref RowLength,                                                          
                    ref Flags,                                                              
                    ref FileVersion,                                                        
                    ref CompressionTable);                                                  
        }
        
        /// <summary>
        /// Adds Flags to the caller's outputs; in the full overload that is the constant 0,
        /// whatever the caller passed in.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            Int32 FileVersion=0;                                                            
            string CompressionTable=String.Empty;                                           
            FileDef(
                    ref CurrentNumberOfRows,                                                
                    ref MaximumNumberOfRows,                                                
                    ref NumberOfColumns,                                                    
                    ref RowLength,                                                          
                    ref Flags,                                                              
                    ref FileVersion,                                                        
                    ref CompressionTable);                                                  
        }
        
        /// <summary>
        /// Adds FileVersion to the caller's outputs; the full overload sets it to 1 before the
        /// stats call, so the caller always receives 1 from this path.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable=String.Empty;                                           
            FileDef(
                    ref CurrentNumberOfRows,                                                
                    ref MaximumNumberOfRows,                                                
                    ref NumberOfColumns,                                                    
                    ref RowLength,                                                          
                    ref Flags,                                                              
                    ref FileVersion,                                                        
                    ref CompressionTable);                                                  
        }
        
        /// <summary>
        /// Flags, FileVersion and CompressionTable are set in this method to 0, 1 and an empty
        /// string, while the four counts come from SqlGetTableStats for _tableNumber, which is 0 if
        /// Open has not run.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            // The four count arguments go to SqlGetTableStats by ref as received; this method does
            // not reset them first, so what the caller gets depends only on what that call writes.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        
        /// <summary>
        /// Two-output variant that forwards with a local FileMode and drops it, returning only the
        /// file name and open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            Int32 FileMode=0;                                                               
            FileStat(
            		ref Filename, 
            		ref OpenStatus, 
            		ref FileMode
            		);
        }
        
        /// <summary>
        /// Reports cached state without touching the database: Filename becomes "menu", OpenStatus
        /// the current _openStatus (0, 1 or 3 in the shown code) and FileMode the current
        /// _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        
        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged and are not checked here. The
        /// boolean it returns becomes _found, _status and the FOUND output, and the properties then
        /// read whatever Values the call left in the buffer.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLmenu, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a hit changes _openStatus; on a miss it keeps its previous value, e.g. 1 right
            // after Open.
            if (_found)
            {
                // A successful Find sets the open status to 3, which FileStat will then report.
                _openStatus = 3;
            }
            // FOUND is written last so it equals _found for both hit and miss.
            FOUND = _found;
        }
        
        /// <summary>
        /// Has to run before the table operations, since they all pass _tableNumber. It stores the
        /// number SqlOpenTable returns for "menu", marks the file open and sets the open status to
        /// 1.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("menu");
            _fileIsOpen = true;
            // Only _status is reset; _found is not, so Found() can still return true from an
            // earlier Find while Reread is blocked until the flags change.
            _status = false;
            _openStatus = 1;
        }
        
        public override void Relate()
        {
            
        }
        
        /// <summary>
        /// Refreshes the buffer from the table only while _status is true; otherwise no database
        /// call is made and the buffer keeps its current Values.
        /// </summary>
        public override void Reread()
        {
            
            if (_status)
            {
                // The buffer and table number go to SqlReread, and its boolean result replaces
                // _found.
                _found = SqlInterface.SqlReread(ref paramSQLmenu, _tableNumber);
            }
            // Runs in both branches. With _status false it copies the old _found, so after Open
            // following a successful Find (_status false, _found true) the SQL call is skipped but
            // _status becomes true again.
            _status = _found;
        }
        
        /// <summary>
        /// Sends the full buffer to SqlPutRecord and makes its boolean result both _found and
        /// _status, so a successful Save lets a following Reread go to the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLmenu, _tableNumber);
            _status = _found;
        }
        
        /// <summary>
        /// Calls SqlUnlock with no table number and touches no field here, so flags, open status
        /// and buffer are unchanged.
        /// </summary>
        public override void Unlock()
        {
            
            SqlInterface.SqlUnlock();
        }
        
        /// <summary>
        /// Truncates the table through SqlTruncateTable for _tableNumber, then resets flags and
        /// buffer so no row appears to be loaded.
        /// </summary>
        public override void ZeroFile()
        {
            
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            // Both flags end false and _openStatus goes back to 1, the same value Open sets,
            // whatever SqlTruncateTable returned.
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clear resets every buffer Value to 0 or an empty string and sets both flags false
            // again.
            Clear();
        }
        
        /// <summary>
        /// Hands the DataTable and the current buffer to Utilities, so the row added reflects the
        /// Values held at call time, e.g. the last found or assigned record.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLmenu);
        }
        
        /// <summary>
        /// Looks the name up through SqlInterface.NexusFieldNames for this table number rather than
        /// in the parameter array; the count passed is 43 parameters plus 0 overlap entries, i.e.
        /// 43.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLmenu.Length + this.overlapFieldNumbers.Length);
        }
        
        /// <summary>
        /// Builds the DataTable from the name "menu" and the parameter array, so its shape follows
        /// the constructor's 43 definitions rather than anything read from the table.
        /// </summary>
        public DataTable CreateDataTable()
        {
            
            return Utilities.CreateDataTable(_fileName, ref paramSQLmenu);
        }
        
        /// <summary>
        /// Returns the cached result of the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile; no database call is made.
        /// </summary>
        public bool Found()
        {
            
            return _found;
        }
        
        /// <summary>
        /// Utilities receives only the column name and the parameter array, not SqlInterface or the
        /// table number, so the answer comes from the definitions made in the constructor.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            
            return Utilities.MaxLength(ColumnName, ref paramSQLmenu);
        }
        
        /// <summary>
        /// Uses the same lookup inputs as Contains, NexusFieldNames, the table number and the count
        /// 43, so the two agree on which names exist.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLmenu.Length + this.overlapFieldNumbers.Length);
        }
        
        /// <summary>
        /// Like MaxLength, works from the parameter array alone; DEFAULT is the only Decimal column
        /// here, and its parameter was created without precision or scale.
        /// </summary>
        public int Precision(string ColumnName)
        {
            
            return Utilities.Precision(ColumnName, ref paramSQLmenu);
        }
        
        /// <summary>
        /// Passes the same inputs as Precision, so it reflects the same parameter definitions and
        /// not the stored data.
        /// </summary>
        public int Scale(string ColumnName)
        {
            
            return Utilities.Scale(ColumnName, ref paramSQLmenu);
        }
        
        /// <summary>
        /// Exposes the handle from Open, or 0 before Open has run.
        /// </summary>
        public int TableNumber()
        {
            
            return _tableNumber;
        }
        
        /// <summary>
        /// Position 0. The getter converts through Convert.ToInt32, so a value stored via the
        /// indexer as a long or as the string "12" still reads as the int 12; the setter stores the
        /// int boxed.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(this.paramSQLmenu[0].Value);
            }
            set { this.paramSQLmenu[0].Value = (value); }
        }
        
        /// <summary>
        /// Position 1. Text getters turn the stored Value into a string and strip trailing blanks,
        /// so "Main   " reads back as "Main" while leading blanks stay. The setter stores the given
        /// string as is, and a null set here makes Value.ToString() in the getter throw.
        /// </summary>
        public string HEADER1
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[1].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[1].Value = (value); }
        }
        
        /// <summary>
        /// Position 2, read and written the same way as HEADER1 with the same 30 width in its
        /// definition.
        /// </summary>
        public string HEADER2
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[2].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[2].Value = (value); }
        }
        
        /// <summary>
        /// Position 3, the only decimal property. Convert.ToDecimal turns the Int32 0 left by Clear
        /// into 0m, and an int stored through the indexer, e.g. 5, reads as 5m.
        /// </summary>
        public decimal DEFAULT
        {
            get
            {
                return Convert.ToDecimal(this.paramSQLmenu[3].Value);
            }
            set { this.paramSQLmenu[3].Value = (value); }
        }
        
        /// <summary>
        /// Positions 4 to 30 hold nine triples in the order PR, AC, PW, so triple n starts at
        /// position 3n+1; e.g. PR4 is at 13, AC4 at 14 and PW4 at 15.
        /// </summary>
        public string PR1
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[4].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[4].Value = (value); }
        }
        
        public string AC1
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[5].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[5].Value = (value); }
        }
        
        /// <summary>
        /// Position 6, defined 8 wide instead of 30, the narrowest text column; read and written
        /// like the other text properties.
        /// </summary>
        public string PW1
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[6].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[6].Value = (value); }
        }
        
        /// <summary>
        /// Second triple starts here at position 7 (3 times 2 plus 1), followed by AC2 at 8 and PW2
        /// at 9.
        /// </summary>
        public string PR2
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[7].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[7].Value = (value); }
        }
        
        public string AC2
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[8].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[8].Value = (value); }
        }
        
        public string PW2
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[9].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[9].Value = (value); }
        }
        
        public string PR3
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[10].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[10].Value = (value); }
        }
        
        public string AC3
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[11].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[11].Value = (value); }
        }
        
        public string PW3
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[12].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[12].Value = (value); }
        }
        
        public string PR4
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[13].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[13].Value = (value); }
        }
        
        public string AC4
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[14].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[14].Value = (value); }
        }
        
        /// <summary>
        /// Position 15, the fourth 8-wide column; every PW property sits at 3n+3, e.g. PW4 at 15.
        /// </summary>
        public string PW4
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[15].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[15].Value = (value); }
        }
        
        public string PR5
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[16].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[16].Value = (value); }
        }
        
        public string AC5
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[17].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[17].Value = (value); }
        }
        
        public string PW5
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[18].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[18].Value = (value); }
        }
        
        public string PR6
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[19].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[19].Value = (value); }
        }
        
        public string AC6
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[20].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[20].Value = (value); }
        }
        
        public string PW6
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[21].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[21].Value = (value); }
        }
        
        public string PR7
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[22].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[22].Value = (value); }
        }
        
        public string AC7
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[23].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[23].Value = (value); }
        }
        
        public string PW7
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[24].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[24].Value = (value); }
        }
        
        public string PR8
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[25].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[25].Value = (value); }
        }
        
        public string AC8
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[26].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[26].Value = (value); }
        }
        
        public string PW8
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[27].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[27].Value = (value); }
        }
        
        /// <summary>
        /// Position 28, start of the ninth and last triple (3 times 9 plus 1).
        /// </summary>
        public string PR9
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[28].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[28].Value = (value); }
        }
        
        public string AC9
        {
            get
            {
                var tmp = new String(' ', 30);
                
                tmp = this.paramSQLmenu[29].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[29].Value = (value); }
        }
        
        /// <summary>
        /// Position 30 closes the triples; the next position begins the 52-wide QA and QB block.
        /// </summary>
        public string PW9
        {
            get
            {
                var tmp = new String(' ', 8);
                
                tmp = this.paramSQLmenu[30].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[30].Value = (value); }
        }
        
        /// <summary>
        /// Positions 31 to 42 alternate QA and QB, so QAn sits at 29+2n and QBn at 30+2n; e.g. QA3
        /// is at 35 and QB3 at 36.
        /// </summary>
        public string QA1
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[31].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[31].Value = (value); }
        }
        
        public string QB1
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[32].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[32].Value = (value); }
        }
        
        public string QA2
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[33].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[33].Value = (value); }
        }
        
        public string QB2
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[34].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[34].Value = (value); }
        }
        
        public string QA3
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[35].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[35].Value = (value); }
        }
        
        public string QB3
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[36].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[36].Value = (value); }
        }
        
        public string QA4
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[37].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[37].Value = (value); }
        }
        
        public string QB4
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[38].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[38].Value = (value); }
        }
        
        public string QA5
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[39].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[39].Value = (value); }
        }
        
        public string QB5
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[40].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[40].Value = (value); }
        }
        
        public string QA6
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[41].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[41].Value = (value); }
        }
        
        /// <summary>
        /// Position 42, the last slot in the array and the highest index the indexer's switch
        /// handles.
        /// </summary>
        public string QB6
        {
            get
            {
                var tmp = new String(' ', 52);
                
                tmp = this.paramSQLmenu[42].Value.ToString().TrimEnd();
                return tmp;
            }
            set { this.paramSQLmenu[42].Value = (value); }
        }
        
        /// <summary>
        /// Positional access to the same 43 Values the named properties use, with the same
        /// conversions: 0 comes back as int, 3 as decimal and every other position from 1 to 42 as
        /// a trimmed string.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Case numbers match array positions one to one, so case n always reads
                // paramSQLmenu[n].
                switch (index)
                {
                    case 0:
                    {
                        // Same conversion as the RECNUM getter, boxed as object; a stored "abc"
                        // would make Convert.ToInt32 throw FormatException.
                        return Convert.ToInt32(this.paramSQLmenu[0].Value);
                    }
                    case 1:
                    {
                        return this.paramSQLmenu[1].Value.ToString().TrimEnd();
                    }
                    case 2:
                    {
                        return this.paramSQLmenu[2].Value.ToString().TrimEnd();
                    }
                    case 3:
                    {
                        // Same conversion as the DEFAULT getter, returned boxed as a decimal.
                        return Convert.ToDecimal(this.paramSQLmenu[3].Value);
                    }
                    case 4:
                    {
                        // From here on every case trims trailing blanks like the named text
                        // getters, so this[4] and PR1 always return the same string.
                        return this.paramSQLmenu[4].Value.ToString().TrimEnd();
                    }
                    case 5:
                    {
                        return this.paramSQLmenu[5].Value.ToString().TrimEnd();
                    }
                    case 6:
                    {
                        return this.paramSQLmenu[6].Value.ToString().TrimEnd();
                    }
                    case 7:
                    {
                        return this.paramSQLmenu[7].Value.ToString().TrimEnd();
                    }
                    case 8:
                    {
                        return this.paramSQLmenu[8].Value.ToString().TrimEnd();
                    }
                    case 9:
                    {
                        return this.paramSQLmenu[9].Value.ToString().TrimEnd();
                    }
                    case 10:
                    {
                        return this.paramSQLmenu[10].Value.ToString().TrimEnd();
                    }
                    case 11:
                    {
                        return this.paramSQLmenu[11].Value.ToString().TrimEnd();
                    }
                    case 12:
                    {
                        return this.paramSQLmenu[12].Value.ToString().TrimEnd();
                    }
                    case 13:
                    {
                        return this.paramSQLmenu[13].Value.ToString().TrimEnd();
                    }
                    case 14:
                    {
                        return this.paramSQLmenu[14].Value.ToString().TrimEnd();
                    }
                    case 15:
                    {
                        return this.paramSQLmenu[15].Value.ToString().TrimEnd();
                    }
                    case 16:
                    {
                        return this.paramSQLmenu[16].Value.ToString().TrimEnd();
                    }
                    case 17:
                    {
                        return this.paramSQLmenu[17].Value.ToString().TrimEnd();
                    }
                    case 18:
                    {
                        return this.paramSQLmenu[18].Value.ToString().TrimEnd();
                    }
                    case 19:
                    {
                        return this.paramSQLmenu[19].Value.ToString().TrimEnd();
                    }
                    case 20:
                    {
                        return this.paramSQLmenu[20].Value.ToString().TrimEnd();
                    }
                    case 21:
                    {
                        return this.paramSQLmenu[21].Value.ToString().TrimEnd();
                    }
                    case 22:
                    {
                        return this.paramSQLmenu[22].Value.ToString().TrimEnd();
                    }
                    case 23:
                    {
                        return this.paramSQLmenu[23].Value.ToString().TrimEnd();
                    }
                    case 24:
                    {
                        return this.paramSQLmenu[24].Value.ToString().TrimEnd();
                    }
                    case 25:
                    {
                        return this.paramSQLmenu[25].Value.ToString().TrimEnd();
                    }
                    case 26:
                    {
                        return this.paramSQLmenu[26].Value.ToString().TrimEnd();
                    }
                    case 27:
                    {
                        return this.paramSQLmenu[27].Value.ToString().TrimEnd();
                    }
                    case 28:
                    {
                        return this.paramSQLmenu[28].Value.ToString().TrimEnd();
                    }
                    case 29:
                    {
                        return this.paramSQLmenu[29].Value.ToString().TrimEnd();
                    }
                    case 30:
                    {
                        return this.paramSQLmenu[30].Value.ToString().TrimEnd();
                    }
                    case 31:
                    {
                        return this.paramSQLmenu[31].Value.ToString().TrimEnd();
                    }
                    case 32:
                    {
                        return this.paramSQLmenu[32].Value.ToString().TrimEnd();
                    }
                    case 33:
                    {
                        return this.paramSQLmenu[33].Value.ToString().TrimEnd();
                    }
                    case 34:
                    {
                        return this.paramSQLmenu[34].Value.ToString().TrimEnd();
                    }
                    case 35:
                    {
                        return this.paramSQLmenu[35].Value.ToString().TrimEnd();
                    }
                    case 36:
                    {
                        return this.paramSQLmenu[36].Value.ToString().TrimEnd();
                    }
                    case 37:
                    {
                        return this.paramSQLmenu[37].Value.ToString().TrimEnd();
                    }
                    case 38:
                    {
                        return this.paramSQLmenu[38].Value.ToString().TrimEnd();
                    }
                    case 39:
                    {
                        return this.paramSQLmenu[39].Value.ToString().TrimEnd();
                    }
                    case 40:
                    {
                        return this.paramSQLmenu[40].Value.ToString().TrimEnd();
                    }
                    case 41:
                    {
                        return this.paramSQLmenu[41].Value.ToString().TrimEnd();
                    }
                    case 42:
                    {
                        return this.paramSQLmenu[42].Value.ToString().TrimEnd();
                    }
                }
                // Any index outside 0 to 42, such as -1 or 43, falls through the switch and yields
                // an empty string rather than an exception, so a caller cannot tell an unknown
                // index from an empty text column.
                return String.Empty;
            }
            // Stores the object as given with no conversion or type check, so any type can land in
            // any position; the typed getters convert on the way out, e.g. this[3] = 5 stores
            // Int32 5 and DEFAULT then reads 5m.
            set 
            { 
                // An index outside 0 to 42 matches no case, so the assignment is dropped without
                // effect or error.
                switch (index)
                {
                    case 0:
                    {
                        // Position 0 accepts any object; RECNUM and this[0] read it through
                        // Convert.ToInt32, so "12" reads as 12 while a non-numeric string throws
                        // when read.
                        this.paramSQLmenu[0].Value = value;
                        return;
                    }
                    case 1:
                    {
                        this.paramSQLmenu[1].Value = value;
                        return;
                    }
                    case 2:
                    {
                        this.paramSQLmenu[2].Value = value;
                        return;
                    }
                    case 3:
                    {
                        // DEFAULT's position takes any object as well; reads go through
                        // Convert.ToDecimal, so anything it cannot convert fails on read, not
                        // here.
                        this.paramSQLmenu[3].Value = value;
                        return;
                    }
                    case 4:
                    {
                        // Text positions store the object directly; the getters call ToString(),
                        // so storing the int 7 here reads back as "7", and storing null makes the
                        // later read throw.
                        this.paramSQLmenu[4].Value = value;
                        return;
                    }
                    case 5:
                    {
                        this.paramSQLmenu[5].Value = value;
                        return;
                    }
                    case 6:
                    {
                        this.paramSQLmenu[6].Value = value;
                        return;
                    }
                    case 7:
                    {
                        this.paramSQLmenu[7].Value = value;
                        return;
                    }
                    case 8:
                    {
                        this.paramSQLmenu[8].Value = value;
                        return;
                    }
                    case 9:
                    {
                        this.paramSQLmenu[9].Value = value;
                        return;
                    }
                    case 10:
                    {
                        this.paramSQLmenu[10].Value = value;
                        return;
                    }
                    case 11:
                    {
                        this.paramSQLmenu[11].Value = value;
                        return;
                    }
                    case 12:
                    {
                        this.paramSQLmenu[12].Value = value;
                        return;
                    }
                    case 13:
                    {
                        this.paramSQLmenu[13].Value = value;
                        return;
                    }
                    case 14:
                    {
                        this.paramSQLmenu[14].Value = value;
                        return;
                    }
                    case 15:
                    {
                        this.paramSQLmenu[15].Value = value;
                        return;
                    }
                    case 16:
                    {
                        this.paramSQLmenu[16].Value = value;
                        return;
                    }
                    case 17:
                    {
                        this.paramSQLmenu[17].Value = value;
                        return;
                    }
                    case 18:
                    {
                        this.paramSQLmenu[18].Value = value;
                        return;
                    }
                    case 19:
                    {
                        this.paramSQLmenu[19].Value = value;
                        return;
                    }
                    case 20:
                    {
                        this.paramSQLmenu[20].Value = value;
                        return;
                    }
                    case 21:
                    {
                        this.paramSQLmenu[21].Value = value;
                        return;
                    }
                    case 22:
                    {
                        this.paramSQLmenu[22].Value = value;
                        return;
                    }
                    case 23:
                    {
                        this.paramSQLmenu[23].Value = value;
                        return;
                    }
                    case 24:
                    {
                        this.paramSQLmenu[24].Value = value;
                        return;
                    }
                    case 25:
                    {
                        this.paramSQLmenu[25].Value = value;
                        return;
                    }
                    case 26:
                    {
                        this.paramSQLmenu[26].Value = value;
                        return;
                    }
                    case 27:
                    {
                        this.paramSQLmenu[27].Value = value;
                        return;
                    }
                    case 28:
                    {
                        this.paramSQLmenu[28].Value = value;
                        return;
                    }
                    case 29:
                    {
                        this.paramSQLmenu[29].Value = value;
                        return;
                    }
                    case 30:
                    {
                        this.paramSQLmenu[30].Value = value;
                        return;
                    }
                    case 31:
                    {
                        // First of the 52-wide positions; as with all text slots, the indexer
                        // applies no width check before storing.
                        this.paramSQLmenu[31].Value = value;
                        return;
                    }
                    case 32:
                    {
                        this.paramSQLmenu[32].Value = value;
                        return;
                    }
                    case 33:
                    {
                        this.paramSQLmenu[33].Value = value;
                        return;
                    }
                    case 34:
                    {
                        this.paramSQLmenu[34].Value = value;
                        return;
                    }
                    case 35:
                    {
                        this.paramSQLmenu[35].Value = value;
                        return;
                    }
                    case 36:
                    {
                        this.paramSQLmenu[36].Value = value;
                        return;
                    }
                    case 37:
                    {
                        this.paramSQLmenu[37].Value = value;
                        return;
                    }
                    case 38:
                    {
                        this.paramSQLmenu[38].Value = value;
                        return;
                    }
                    case 39:
                    {
                        this.paramSQLmenu[39].Value = value;
                        return;
                    }
                    case 40:
                    {
                        this.paramSQLmenu[40].Value = value;
                        return;
                    }
                    case 41:
                    {
                        this.paramSQLmenu[41].Value = value;
                        return;
                    }
                    case 42:
                    {
                        // Last handled position, matching QB6; writes to index 43 or beyond reach
                        // no case and are ignored.
                        this.paramSQLmenu[42].Value = value;
                        return;
                    }
                }
            }
        }
    }
}

#pragma warning restore 1591
