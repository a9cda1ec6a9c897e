/*
 * Sysfmext holds one row of the "sysfmext" table in five SqlParameter objects, four integer
 * columns and one string column, reached through typed properties and an int indexer. Open gets a
 * table number from the shared SqlInterface, and each record call (Find, Save, Delete, Reread,
 * ZeroFile) then passes the array and that number to SqlInterface and updates the _found and
 * _status flags. Clear, which the constructor runs, gives every slot a non-null value. The
 * metadata helpers forward to Utilities, and Contains and Ordinal also depend on the table number
 * that Open sets.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
    {
    public class Sysfmext : AbstractTable
        {
        // Structures and local variables
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// _status allows Reread only after a successful Find, Save or Reread. Clear, Close,
        /// Delete, Open and ZeroFile all set it to false.
        /// </summary>
        internal bool _found, _status, _fileIsOpen;
        /// <summary>
        /// Slots 0 to 4 line up with the properties, the indexer cases, the constructor and Clear,
        /// so a column change must update all of them together.
        /// </summary>
        internal SqlParameter[] paramSQLsysfmext = new SqlParameter[5];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sysfmext";
        /// <summary>
        /// This array is empty, so the column count passed to Contains and Ordinal is 5.
        /// </summary>
        internal int[] overlapFieldNumbers = {};

        /// <summary>
        /// _tableNumber stays 0 until Open runs. _openStatus moves between 0, READY and DATA as
        /// Close, Open and Find run.
        /// </summary>
        internal int _tableNumber, _fileMode, _openStatus;

        // Database field accessors
        public int RECNUM
            {
            // Convert.ToInt32 copes with any numeric or numeric-string object stored in Value, and
            // throws on text such as "A1".
            get     { return Convert.ToInt32(paramSQLsysfmext[0].Value);            }
            set     { paramSQLsysfmext[0].Value = value;                            }
            }
            
        public int MASTERCODETYPE
            {
            get     { return Convert.ToInt32(paramSQLsysfmext[1].Value);            }
            set     { paramSQLsysfmext[1].Value = value;                            }
            }
            
        public string MASTERCODE
            {
            // TrimEnd removes trailing blanks, so "C100  " reads back as "C100".
            get     { return paramSQLsysfmext[2].Value.ToString().TrimEnd();        }
            set     { paramSQLsysfmext[2].Value = value;                            }
            }
            
        public int CONTACTNO
            {
            get     { return Convert.ToInt32(paramSQLsysfmext[3].Value);            }
            set     { paramSQLsysfmext[3].Value = value;                            }
            }
            
        public int CONTACTSUBTYPENO
            {
            get     { return Convert.ToInt32(paramSQLsysfmext[4].Value);            }
            set     { paramSQLsysfmext[4].Value = value;                            }
            }
            

        /// <summary>
        /// The getter converts with the same rules as the properties. An index outside 0 to 4
        /// returns "" on read and is ignored on write.
        /// </summary>
        public object this[int index]
            {
            get
                {
                switch (index)
                    {
                    case 0 : return Convert.ToInt32(paramSQLsysfmext[0].Value);
                    case 1 : return Convert.ToInt32(paramSQLsysfmext[1].Value);
                    case 2 : return paramSQLsysfmext[2].Value.ToString().TrimEnd();
                    case 3 : return Convert.ToInt32(paramSQLsysfmext[3].Value);
                    case 4 : return Convert.ToInt32(paramSQLsysfmext[4].Value);
                    default: return "";
                    }
                }
            set
                {
                switch (index)
                    {
                    // The indexer setter stores the object as given, and conversion only happens
                    // on the next read.
                    case 0 : paramSQLsysfmext[0].Value = value; break;
                    case 1 : paramSQLsysfmext[1].Value = value; break;
                    case 2 : paramSQLsysfmext[2].Value = value; break;
                    case 3 : paramSQLsysfmext[3].Value = value; break;
                    case 4 : paramSQLsysfmext[4].Value = value; break;
                    }
                }
            }

        // Standard class constructor
        public Sysfmext(ref SqlInterface SQLInt)
            {
            // The SqlInterface given here is shared, and every later database call goes through
            // it.
            SqlInterface = SQLInt;

            paramSQLsysfmext[0] = new SqlParameter("@RECNUM", SqlDbType.Int); 
            paramSQLsysfmext[1] = new SqlParameter("@MASTERCODETYPE", SqlDbType.Int); 
            // MASTERCODE is the only VarChar column, with size 10. The other four are Int.
            paramSQLsysfmext[2] = new SqlParameter("@MASTERCODE", SqlDbType.VarChar,10); 
            paramSQLsysfmext[3] = new SqlParameter("@CONTACTNO", SqlDbType.Int); 
            paramSQLsysfmext[4] = new SqlParameter("@CONTACTSUBTYPENO", SqlDbType.Int); 
            // Clear must follow the constructor's parameter setup so that each Value is non-null
            // before any getter is used.
            Clear();
            }

        // Methods to conform with Ctree's hierarchial set
        public override void Clear()
            {
            // Clear resets the local values to 0 or the empty string without a database call, and
            // disables Reread until the next successful Find or Save.
            paramSQLsysfmext[0].Value = 0;
            paramSQLsysfmext[1].Value = 0;
            paramSQLsysfmext[2].Value = String.Empty;
            paramSQLsysfmext[3].Value = 0;
            paramSQLsysfmext[4].Value = 0;
             _status = false;
            _found = false;
            }

        public override void Close()
            {
            // Close only resets the local fields and keeps _tableNumber.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
            }

        public override void Delete()
            {
            // SqlDeleteRecord receives the current parameter array. Both flags are then cleared
            // regardless of the outcome.
            SqlInterface.SqlDeleteRecord(ref paramSQLsysfmext, _tableNumber);
            _status = false;
            _found = false;
            }

        /// <summary>
        /// Each shorter FileDef overload fills the missing outputs with throwaway locals and passes
        /// them down to the seven-argument version.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
            {
            int x1=0, x2=0, x3=0, x4=0, x5=0;
            string x6=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref x1,ref x2,ref x3,ref x4,ref x5,ref x6);
            }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
            {
            int x1=0, x2=0, x3=0, x4=0;
            string x5=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x1,ref x2,ref x3,ref x4,ref x5);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
            {
            int x1=0, x2=0, x3=0;
            string x4=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref x1, ref x2, ref x3, ref x4);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
            {
            int x1=0, x2=0;
            string x3=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref x1, ref x2, ref x3);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
            {
            int x1=0;
            string x2=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref x1, ref x2);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
            {
            string x1=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref x1);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
            {
            // Flags, version and compression table are fixed values, and the four counts come from
            // SqlGetTableStats.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
            }

        public override void FileStat(ref string Filename, ref int OpenStatus)
            {
            int x1=0;

            FileStat(ref Filename, ref OpenStatus, ref x1);
            }
            
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
            {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
            {
            // The relative operator and index pass straight to SqlGetRecord. Only a hit sets
            // _openStatus to FILE_OPEN_DATA.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysfmext, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = Convert.ToInt32(AbstractTable.eCtreeFileOpenState.FILE_OPEN_DATA);
            FOUND = _found;
            }

        public override void Open()
            {
            // The returned table number keys every later SqlInterface call, including the
            // field-name lookups.
            _tableNumber = SqlInterface.SqlOpenTable("sysfmext");
            _fileIsOpen = true;
            _status = false;
            _openStatus = Convert.ToInt32(AbstractTable.eCtreeFileOpenState.FILE_OPEN_READY);
            }

        public override void Relate()
            {
            }

        public override void Reread()
            {
            // With _status false nothing is read, and _status is then taken from the current
            // _found.
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLsysfmext, _tableNumber);
            _status = _found;
            }

        public override void Save()
            {
            // A successful SqlPutRecord sets both flags, so Reread becomes available.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysfmext, _tableNumber);
            _status = _found;
            }

        public override void Unlock()
            {
            SqlInterface.SqlUnlock();
            }

        public override void ZeroFile()
            {
            // Whatever the truncate returns is replaced by false two lines later. Clear then
            // empties the local row.
            _found = SqlInterface.SqlTruncateTable (_tableNumber);
            _status = false;
            _found = false;
            _openStatus = Convert.ToInt32(AbstractTable.eCtreeFileOpenState.FILE_OPEN_READY);
            Clear();
            }

        // SQL utilities
        public void AddCurrentRowToTable(ref DataTable dt)
            {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysfmext);
            }

        public bool Contains(string ColumnName)
            {
            // Looks up the SqlInterface field names for this table number with a count of 5
            // columns.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysfmext.Length + overlapFieldNumbers.Length);
            }

        public DataTable CreateDataTable()
            {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysfmext);
            }
            
        public bool Found()
            {
            return _found;
            }

        public int MaxLength(string ColumnName)
            {
            // MaxLength, Precision and Scale read only the local parameter array.
            return Utilities.MaxLength(ColumnName, ref paramSQLsysfmext);
            }
            
        public int Ordinal(string ColumnName)
            {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysfmext.Length + overlapFieldNumbers.Length);
            }
            
        public int Precision(string ColumnName)
            {
            return Utilities.Precision(ColumnName, ref paramSQLsysfmext);
            }
            
        public int Scale(string ColumnName)
            {
            return Utilities.Scale(ColumnName, ref paramSQLsysfmext);
            }
            
        public int TableNumber()
            {
            // TableNumber returns 0 if Open has not yet been called.
            return _tableNumber;
            }

    }
}
