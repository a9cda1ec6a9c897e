/*
 * Holds one row of a SQL table as nine SqlParameter objects, whose Value slots act as the record
 * buffer. The typed properties and the integer indexer read and write those slots, and string
 * reads trim trailing spaces. Open gets a table number from the shared SqlInterface. Find, Save,
 * Reread, Delete, ZeroFile and FileDef all pass that number to it, and it stays 0 until Open runs.
 * The _found and _status flags show whether the buffer holds a row that the last call located or
 * stored, and Reread reaches the database only when _status is set.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Brarara
{
    public class Syscndrv : AbstractTable
    {
        /// <summary>
        /// Shared gateway given by reference to the constructor; every database call and the
        /// field-name lookups in Contains and Ordinal go through it.
        /// </summary>
        internal SqlInterface SqlInterface;

        //********************* File variables *********************
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat returns this name and CreateDataTable names its table with it; Open passes its
        /// own literal of the same text.
        /// </summary>
        internal string _fileName = "syscndrv";
        internal bool _fileIsOpen;
        internal bool _found;
        /// <summary>
        /// Set from the result of Find, Reread or Save and cleared by Clear, Close, Delete and
        /// ZeroFile; Reread goes to the database only while this is true.
        /// </summary>
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Holds 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds;
        /// FileStat reports it.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Empty, so Contains and Ordinal pass a field count of 9 plus 0.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot position is the field number used by the indexer and by Clear: 0 is RECNUM and 1 to
        /// 8 are the string columns in declaration order.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsyscndrv = new System.Data.SqlClient.SqlParameter[9];


        public Syscndrv(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // The VarChar sizes set here are the declared column widths, such as 30 for
            // DESCRIPTION; the setters below store values without checking them against these
            // widths.
            paramSQLsyscndrv[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsyscndrv[1] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscndrv[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
            paramSQLsyscndrv[3] = new System.Data.SqlClient.SqlParameter("@CON_ESC_SEQ", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscndrv[4] = new System.Data.SqlClient.SqlParameter("@DEVICE_LOC", System.Data.SqlDbType.VarChar, 50);
            paramSQLsyscndrv[5] = new System.Data.SqlClient.SqlParameter("@COLOR_SET", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscndrv[6] = new System.Data.SqlClient.SqlParameter("@GRAPHICS", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyscndrv[7] = new System.Data.SqlClient.SqlParameter("@GRAPHICS_SET", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscndrv[8] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 7);

            // A new SqlParameter starts with a null Value, and the string getters call ToString on
            // Value, so Clear has to run before any property is read.
            Clear();
        }


        /// <summary>
        /// The getter converts whatever object is stored, so the string "42" set through the
        /// indexer reads back as 42.
        /// </summary>
        public int RECNUM
        {
            get { return System.Convert.ToInt32(paramSQLsyscndrv[0].Value); }
            set { paramSQLsyscndrv[0].Value = value; }
        }
        public string CODE
        {
            // Stored values keep any padding and only reads trim it: a stored "AB" followed by
            // eight spaces reads back as "AB".
            get { return paramSQLsyscndrv[1].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[1].Value = value; }
        }
        public string DESCRIPTION
        {
            get { return paramSQLsyscndrv[2].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[2].Value = value; }
        }
        public string CON_ESC_SEQ
        {
            get { return paramSQLsyscndrv[3].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[3].Value = value; }
        }
        public string DEVICE_LOC
        {
            get { return paramSQLsyscndrv[4].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[4].Value = value; }
        }
        public string COLOR_SET
        {
            get { return paramSQLsyscndrv[5].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[5].Value = value; }
        }
        public string GRAPHICS
        {
            get { return paramSQLsyscndrv[6].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[6].Value = value; }
        }
        public string GRAPHICS_SET
        {
            get { return paramSQLsyscndrv[7].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[7].Value = value; }
        }
        public string SPARE_STR
        {
            get { return paramSQLsyscndrv[8].Value.ToString().TrimEnd(); }
            set { paramSQLsyscndrv[8].Value = value; }
        }
        /// <summary>
        /// Positions 0 to 8 follow the parameter order. A get outside that range returns an empty
        /// string, and a set outside it is ignored without error.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return System.Convert.ToInt32(paramSQLsyscndrv[0].Value);
                    case 1: return paramSQLsyscndrv[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLsyscndrv[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLsyscndrv[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLsyscndrv[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLsyscndrv[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLsyscndrv[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLsyscndrv[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLsyscndrv[8].Value.ToString().TrimEnd();
                    default: return string.Empty;
                }
            }
            // The object is stored as given with no conversion; a RECNUM value is converted to int
            // only when read.
            set
            {
                switch (index)
                {
                    case 0: paramSQLsyscndrv[0].Value = value; break;
                    case 1: paramSQLsyscndrv[1].Value = value; break;
                    case 2: paramSQLsyscndrv[2].Value = value; break;
                    case 3: paramSQLsyscndrv[3].Value = value; break;
                    case 4: paramSQLsyscndrv[4].Value = value; break;
                    case 5: paramSQLsyscndrv[5].Value = value; break;
                    case 6: paramSQLsyscndrv[6].Value = value; break;
                    case 7: paramSQLsyscndrv[7].Value = value; break;
                    case 8: paramSQLsyscndrv[8].Value = value; break;
                }
            }
        }
        /// <summary>
        /// Appends the buffer values as one row to dt, which is meant to come from CreateDataTable
        /// so the columns line up.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyscndrv);
        }
        public bool Contains(string ColumnName)
        {
            // Looks the name up in the field names registered for this table number, so the result
            // depends on Open having run.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscndrv.Length + overlapFieldNumbers.Length);
        }
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsyscndrv);
        }
        /// <summary>
        /// Puts the buffer back to RECNUM 0 and all strings empty, and clears both flags so a
        /// following Reread makes no database call.
        /// </summary>
        public override void Clear()
        {
            paramSQLsyscndrv[0].Value = 0;
            paramSQLsyscndrv[1].Value = string.Empty;
            paramSQLsyscndrv[2].Value = string.Empty;
            paramSQLsyscndrv[3].Value = string.Empty;
            paramSQLsyscndrv[4].Value = string.Empty;
            paramSQLsyscndrv[5].Value = string.Empty;
            paramSQLsyscndrv[6].Value = string.Empty;
            paramSQLsyscndrv[7].Value = string.Empty;
            paramSQLsyscndrv[8].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Resets only local state and makes no database call; the buffer keeps its last values.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        public override void Delete()
        {
            // Both flags are cleared whatever the delete returns, but the deleted row's values
            // stay in the buffer until Clear or Find.
            SqlInterface.SqlDeleteRecord(ref paramSQLsyscndrv, _tableNumber);
            _status = false;
            _found = false;
        }
        public bool Found()
        {
            return _found;
        }
        /// <summary>
        /// Each shorter overload fills the missing outputs with local dummies and forwards to the
        /// seven-argument form, so callers get back only what they passed.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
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
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, FileVersion and CompressionTable are fixed here; only the row and column
            // figures come from the database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Copies the cached name and state out; nothing is queried.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The buffer is passed by reference together with relativeOperator and index. The
            // returned bool drives _found, _status and FOUND together, and a miss leaves
            // _openStatus unchanged.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsyscndrv, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        public override void Open()
        {
            // The table number stored here is used by every later database call on this object.
            _tableNumber = SqlInterface.SqlOpenTable("syscndrv");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        public override void Relate()
        {
        }
        public override void Reread()
        {
            // When _status is false there is no database call, and _status simply takes the
            // current _found. For example, right after Clear both stay false.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsyscndrv, _tableNumber);
            _status = _found;
        }
        public override void Save()
        {
            // A successful put marks the buffer as holding a current row, which makes a later
            // Reread possible.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsyscndrv, _tableNumber);
            _status = _found;
        }
        public override void Unlock()
        {
            // Releases locks through the shared interface and leaves the flags and buffer
            // untouched.
            SqlInterface.SqlUnlock();
        }
        public int TableNumber()
        {
            return _tableNumber;
        }
        public int MaxLength(string ColumnName)
        {
            // Utilities gets the same parameter array, so column sizes come from the declarations
            // in the constructor.
            return Utilities.MaxLength(ColumnName, ref paramSQLsyscndrv);
        }
        public int Ordinal(string ColumnName)
        {
            // Uses the same lookup and field count as Contains, so it also depends on the table
            // number set by Open.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscndrv.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsyscndrv);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsyscndrv);
        }
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            // After truncation the flags are cleared, _openStatus goes back to 1, and the buffer
            // is emptied so no removed row stays visible.
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
    }
}
