/*
 * Holds one row of the sysmodul table in a 10-slot SqlParameter array that serves both as the
 * in-memory record and as the parameters sent through SqlInterface. Properties and the integer
 * indexer map to fixed slots, so the order set in the constructor must agree with Clear, each
 * property and the indexer. Open fetches the table number used by all later table calls. Find,
 * Save, Reread and Delete then exchange data with the table and keep _found, _status and
 * _openStatus consistent, while Clear restores defaults without closing the table.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class Sysmodul : AbstractTable
    {
        /// <summary>
        /// Supplied by the constructor; all record, statistics and field-name calls run through it.
        /// </summary>
        internal SqlInterface         SqlInterface = null;
        internal bool                 _fileIsOpen  = false;
        /// <summary>
        /// Set by Find, Save and Reread from their SqlInterface results and reset by Clear, Close,
        /// Delete and ZeroFile; Found() returns it.
        /// </summary>
        internal bool                 _found       = false;
        /// <summary>
        /// Gate for Reread: true only when the last Find, Save or Reread reported a row.
        /// </summary>
        internal bool                 _status      = false;
        internal int					        _tableNumber = 0;
        internal int                  _fileMode    = 0;
        /// <summary>
        /// Moves from 0 to 1 on Open, to 3 on a successful Find, back to 1 on ZeroFile and to 0 on
        /// Close.
        /// </summary>
        internal int					        _openStatus  = 0;
        internal Utilities            Utilities    = new Utilities();

        /// <summary>
        /// Slot 0 is RECNUM and slot 9 is SPARE_STR; the indexer uses the same numbers.
        /// </summary>
        internal SqlParameter[]       paramSQLsysmodul = new SqlParameter[10];

        internal DateTime             _baseDate    = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for SPARE_DATE writes; _baseDate (1900-01-01) lies above it, so Clear's default is
        /// stored unchanged.
        /// </summary>
        internal DateTime             _sqlMinDate  = Convert.ToDateTime("1753-01-01 00:00:00");
        internal String               _fileName	   = "sysmodul";
        /// <summary>
        /// No overlap fields, so Contains and Ordinal pass a column count of 10.
        /// </summary>
        internal int[]                overlapFieldNumbers = new int[] { };
                
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsysmodul[0].Value); }
            set { paramSQLsysmodul[0].Value = value; }
        }

        public int MODULE_NUMBER
        {
            get { return Convert.ToInt32(paramSQLsysmodul[1].Value); }
            set { paramSQLsysmodul[1].Value = value; }
        }

        public string MODULE_CODE
        {
            // Trailing blanks are removed on read only, so a two-character code "A " comes back as
            // "A".
            get { return paramSQLsysmodul[2].Value.ToString().TrimEnd(); }
            set { paramSQLsysmodul[2].Value = value; }
        }

        public string MODULE_DESC
        {
            get { return paramSQLsysmodul[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysmodul[3].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsysmodul[4].Value); }
            set { paramSQLsysmodul[4].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLsysmodul[5].Value); }
            set { paramSQLsysmodul[5].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsysmodul[6].Value); }
            set { paramSQLsysmodul[6].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsysmodul[7].Value); }
            set { paramSQLsysmodul[7].Value = value; }
        }

        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsysmodul[8].Value); }
            // Because the comparison is strictly greater, 1753-01-01 00:00 and anything earlier,
            // such as default(DateTime), is stored as _sqlMinDate.
            set { paramSQLsysmodul[8].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        public string SPARE_STR
        {
            get { return paramSQLsysmodul[9].Value.ToString().TrimEnd(); }
            set { paramSQLsysmodul[9].Value = value; }
        }

        /// <summary>
        /// Creates the ten parameters with their names and SQL types, with lengths 2, 60 and 100
        /// for the VarChar ones. Clear then fills every Value, so the property getters have
        /// something to convert before any row is read.
        /// </summary>
        public Sysmodul(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLsysmodul[0] = new System.Data.SqlClient.SqlParameter("@RECNUM",System.Data.SqlDbType.Int     );
            paramSQLsysmodul[1] = new System.Data.SqlClient.SqlParameter("@MODULE_NUMBER",System.Data.SqlDbType.Int     );
            paramSQLsysmodul[2] = new System.Data.SqlClient.SqlParameter("@MODULE_CODE",System.Data.SqlDbType.VarChar,   2);
            paramSQLsysmodul[3] = new System.Data.SqlClient.SqlParameter("@MODULE_DESC",System.Data.SqlDbType.VarChar,  60);
            paramSQLsysmodul[4] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal);
            paramSQLsysmodul[5] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal);
            paramSQLsysmodul[6] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal);
            paramSQLsysmodul[7] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal);
            paramSQLsysmodul[8] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE",System.Data.SqlDbType.DateTime);
            paramSQLsysmodul[9] = new System.Data.SqlClient.SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar, 100);

            Clear();
        }
        
        /// <summary>
        /// Resets only the buffer and the two row flags; the open state and the table number are
        /// kept.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysmodul[0].Value = 0;
            paramSQLsysmodul[1].Value = 0;
            paramSQLsysmodul[2].Value = String.Empty;
            paramSQLsysmodul[3].Value = String.Empty;
            paramSQLsysmodul[4].Value = 0;
            paramSQLsysmodul[5].Value = 0;
            paramSQLsysmodul[6].Value = 0;
            paramSQLsysmodul[7].Value = 0;
            paramSQLsysmodul[8].Value = _baseDate;
            paramSQLsysmodul[9].Value = String.Empty;
            _status = false;
            _found  = false;
        }

        /// <summary>
        /// Makes no SqlInterface call; the stored table number is kept, so a later Open overwrites
        /// it.
        /// </summary>
        public override void Close()
        {
            _status     = false;
            _found      = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// The flags are cleared regardless of what SqlDeleteRecord did, and the buffer still holds
        /// the deleted row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysmodul, _tableNumber);
            _status = false;
            _found  = false;
        }

        /// <summary>
        /// Like the other short overloads, it discards the extra outputs of the seven-argument form
        /// and returns only CurrentNumberOfRows.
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
        /// Flags 0, FileVersion 1 and an empty CompressionTable are constants here; the row and
        /// column figures come from SqlGetTableStats.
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


        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports stored state only; FileMode comes back 0 because nothing in this class assigns
        /// _fileMode.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename   = _fileName;
            OpenStatus = _openStatus;
            FileMode   = _fileMode;
        }   
                
        /// <summary>
        /// On a hit, _openStatus becomes 3 and FOUND, _found and _status all become true. On a miss
        /// they become false and _openStatus keeps its value.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysmodul, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Gets the table number for "sysmodul"; call this before any other table operation.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysmodul");
            _fileIsOpen = true; 
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {

        }
        
        /// <summary>
        /// Skips the table call when _status is false, and in that case _status is just copied from
        /// _found.
        /// </summary>
        public override void Reread()
        {
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsysmodul, _tableNumber);
            _status = _found;
        }
        
        /// <summary>
        /// A true result from SqlPutRecord marks the buffer as a current row, which lets a later
        /// Reread go ahead.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysmodul, _tableNumber);
            _status = _found;
        }
        
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        
        /// <summary>
        /// Leaves the object as it was right after Open, with _openStatus 1 and a cleared buffer.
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
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysmodul);
        }

        public bool Contains(String ColumnName)
        {
            // Searches SqlInterface.NexusFieldNames for the current table number with a field
            // count of 10, so Open must have run first.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmodul.Length + overlapFieldNumbers.Length);
        }
        
        public DataTable CreateDataTable()
        {
            // Needs only _fileName and the parameter array, not an open table.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysmodul);
        }

        public bool Found()
        {
            return _found;
        }
        
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysmodul);
        }
        
        public int Ordinal(string ColumnName)
        {
            // Uses the same table number and field count of 10 as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmodul.Length + overlapFieldNumbers.Length);
        }

        public int Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysmodul);
        }

        public int Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysmodul);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Each getter case converts like the matching property, and an index outside 0–9 gives
        /// String.Empty.
        /// </summary>
        public Object this[int index]
        {            
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsysmodul[0].Value);
                    case 1: return Convert.ToInt32(paramSQLsysmodul[1].Value);
                    case 2: return paramSQLsysmodul[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLsysmodul[3].Value.ToString().TrimEnd();
                    case 4: return Convert.ToDecimal(paramSQLsysmodul[4].Value);
                    case 5: return Convert.ToDecimal(paramSQLsysmodul[5].Value);
                    case 6: return Convert.ToDecimal(paramSQLsysmodul[6].Value);
                    case 7: return Convert.ToDecimal(paramSQLsysmodul[7].Value);
                    case 8: return Convert.ToDateTime(paramSQLsysmodul[8].Value);
                    case 9: return paramSQLsysmodul[9].Value.ToString().TrimEnd();
                    default: return String.Empty;
                }
            }

            // Stores values without conversion except slot 8, which is floored at _sqlMinDate; an
            // index outside 0–9 is silently skipped.
            set
            {
                switch (index)
                {
                    case 0: paramSQLsysmodul[0].Value = value; break;
                    case 1: paramSQLsysmodul[1].Value = value; break;
                    case 2: paramSQLsysmodul[2].Value = value; break;
                    case 3: paramSQLsysmodul[3].Value = value; break;
                    case 4: paramSQLsysmodul[4].Value = value; break;
                    case 5: paramSQLsysmodul[5].Value = value; break;
                    case 6: paramSQLsysmodul[6].Value = value; break;
                    case 7: paramSQLsysmodul[7].Value = value; break;
                    case 8: paramSQLsysmodul[8].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 9: paramSQLsysmodul[9].Value = value; break;
                }
            }
        }
    }
}
