/*
 * Keeps the current row of one SQL table in three SqlParameter objects, which act both as the
 * record buffer that the properties and indexer read and write and as the parameter set handed to
 * every SqlInterface call. Open obtains a table number from SqlInterface, and Find, Reread, Save,
 * Delete, FileDef and ZeroFile all pass that number on. Each of these operations records its
 * outcome in the _found and _status flags. _openStatus is 0 after Close, 1 after Open or ZeroFile,
 * and 3 after a Find that hits; FileStat reports it. The Utilities helpers derive column metadata
 * and DataTable rows from the same parameter array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Flexerrs : AbstractTable
    {
        /// <summary>
        /// Supplied by reference through the constructor; all database work in this class goes
        /// through this one instance.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the result of the last Find, Reread or Save; Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Controls Reread: only a true value lets Reread query the database.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Stays at the int default of 0 until Open assigns the number returned by SqlOpenTable.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
        
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// The array position is the column position: RECNUM is at 0, ERROR_DESCR at 1 and NOTE at
        /// 2, and the properties and the indexer rely on these fixed indices.
        /// </summary>
        internal SqlParameter[] paramSQLflexerrs = new SqlParameter[3];

        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        internal String _fileName = "flexerrs";

        /// <summary>
        /// Because this array is empty, Contains and Ordinal pass a column count of 3 + 0 = 3.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[]
        {
        };
        
        public Flexerrs(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLflexerrs[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The declared sizes of 40 and 24 set how much string data each parameter transmits.
            paramSQLflexerrs[1] = new SqlParameter("@ERROR_DESCR", SqlDbType.VarChar, 40);
            paramSQLflexerrs[2] = new SqlParameter("@NOTE", SqlDbType.VarChar, 24);

            // Filling every Value here means the string getters never call ToString on a null
            // Value.
            Clear();
        }

        public override void Clear()
        {
            // Only the buffer and the two result flags are reset; _fileIsOpen, _openStatus and
            // _tableNumber keep their values.
            paramSQLflexerrs[0].Value = 0;
            paramSQLflexerrs[1].Value = String.Empty;
            paramSQLflexerrs[2].Value = String.Empty;

            _status = false;
            _found = false;
        }

        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public override void Delete()
        {
            // The delete works from whatever the buffer currently holds. Afterwards only the flags
            // are cleared, so the deleted row's values stay readable.
            SqlInterface.SqlDeleteRecord(ref paramSQLflexerrs, _tableNumber);

            _status = false;
            _found = false;

        }

        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = String.Empty;

            // Each shorter overload fills the outputs it does not return with locals and forwards
            // them to the seven-argument version.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = String.Empty;


            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            // These three outputs are fixed values; only the row and column figures come from the
            // database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

        }

        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;

        }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {

            // The operator and index are forwarded unchanged, and the hit or miss sets both flags.
            _found = SqlInterface.SqlGetRecord(ref paramSQLflexerrs, _tableNumber, relativeOperator, index);

            _status = _found;

            // A miss leaves _openStatus at its previous value, 1 or 3.
            if (_found) _openStatus = 3;

            FOUND = _found;
        }

        public override void Open()
        {

            // This literal matches _fileName, which FileStat reports.
            _tableNumber = SqlInterface.SqlOpenTable("flexerrs");

            _fileIsOpen = true;
            // Open resets neither _found nor the buffer.
            _status = false;

            _openStatus = 1;

        }

        public override void Relate()
        {
        }

        public override void Reread()
        {
            // When _status is false no query runs; _found keeps its old value and is then copied
            // into _status.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLflexerrs, _tableNumber);

            _status = _found;
        }

        public override void Save()
        {

            // Storing the put result in _found lets Found() report afterwards whether the save
            // succeeded.
            _found = SqlInterface.SqlPutRecord(ref paramSQLflexerrs, _tableNumber);

            _status = _found;

        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // Both flags end up false whatever the truncate returns. The buffer is then cleared
            // and _openStatus returns to 1.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            _status = false;
            _found = false;

            _openStatus = 1;

            Clear();

        }

        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLflexerrs);
        }

        public bool Contains(String ColumnName)
        {
            // The count is 3 here, as with Ordinal.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLflexerrs.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLflexerrs);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(String ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLflexerrs);
        }

        public int Ordinal(String ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLflexerrs.Length + overlapFieldNumbers.Length);
        }

        public int Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLflexerrs);
        }

        public int Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLflexerrs);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }


        public int RECNUM
        {
            // Convert.ToInt32 copes with any object stored through the indexer setter, for example
            // the string "42" read back as 42.
            get { return (int)Convert.ToInt32(paramSQLflexerrs[0].Value); }
            set { paramSQLflexerrs[0].Value = value; }
        }

        public String ERROR_DESCR
        {
            // Trailing spaces are dropped on read, so "ABC  " reads as "ABC". The setter stores
            // values untrimmed.
            get { return paramSQLflexerrs[1].Value.ToString().TrimEnd(); }
            set { paramSQLflexerrs[1].Value = value; }
        }

        public String NOTE
        {
            get { return paramSQLflexerrs[2].Value.ToString().TrimEnd(); }
            set { paramSQLflexerrs[2].Value = value; }
        }


        /// <summary>
        /// Indices 0 to 2 map onto the same parameters as the named properties. Any other index
        /// reads as String.Empty, and setting it does nothing.
        /// </summary>
        public Object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLflexerrs[0].Value);
                    case 1: return paramSQLflexerrs[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLflexerrs[2].Value.ToString().TrimEnd();

                    default: break;
                }
                return String.Empty;
            }
            set
            {
                switch (index)
                {
                    // The setter stores the object without conversion; the getters convert it only
                    // when it is read.
                    case 0: paramSQLflexerrs[0].Value = value; break;
                    case 1: paramSQLflexerrs[1].Value = value; break;
                    case 2: paramSQLflexerrs[2].Value = value; break;

                    default: break;
                }
            }
        }

    }
}
