/*
 * Keeps one row of the cdsubjec table, with the columns RECNUM, CODE and DESCRIPTION, in a
 * three-slot SqlParameter array. The row is exchanged with the database through the SqlInterface
 * handed to the constructor. Open must be called before Find, Save, Delete, Reread, ZeroFile or
 * FileDef, because they all pass the table number it obtains. The properties and the indexer read
 * and write the same slots. _found, _status and _openStatus carry the result of the last operation
 * to Found and FileStat.
 */
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Cdsubjec : AbstractTable
    {
        /// <summary>
        /// The constructor keeps the reference it is given here. Database calls and the
        /// NexusFieldNames list used by Contains and Ordinal all go through this one object.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal bool _fileIsOpen;
        /// <summary>
        /// The bool from the last Find, Save or Reread. Clear, Close, Delete and ZeroFile set it to
        /// false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Follows _found after Find and Save, and gates whether Reread makes a database call.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Zero until Open assigns the value returned by SqlOpenTable.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 initially and after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Slot 0 is RECNUM, 1 is CODE and 2 is DESCRIPTION. The properties, indexer and Utilities
        /// helpers all rely on this order.
        /// </summary>
        internal SqlParameter[] paramSQLcdsubjec = new SqlParameter[3];
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// No column in this table is a date, so nothing here reads this value.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "cdsubjec";
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Clear runs last, so every slot holds 0 or an empty string before the first read.
        /// </summary>
        public Cdsubjec(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            paramSQLcdsubjec[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLcdsubjec[1] = new SqlParameter("@CODE", SqlDbType.VarChar, 3);
            paramSQLcdsubjec[2] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 20);
            Clear();
        }
        /// <summary>
        /// Resets the three slots and the found state without touching the database.
        /// </summary>
        override public void Clear()
        {
            paramSQLcdsubjec[0].Value = 0;
            paramSQLcdsubjec[1].Value = string.Empty;
            paramSQLcdsubjec[2].Value = string.Empty;
            _status = false;
            _found = false;
        }
        override public void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes using the values currently in the slots, then marks the row as not found. The
        /// slot values are kept.
        /// </summary>
        override public void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLcdsubjec, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Fills any statistics the caller omits with zeroed locals, then delegates to the
        /// seven-argument overload and discards the extras.
        /// </summary>
        override public void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0; int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0; int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0; int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0; int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0; string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable are constants. The first four outputs come from
        /// SqlGetTableStats.
        /// </summary>
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0; FileVersion = 1; CompressionTable = string.Empty;
            this.SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        override public void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports cached fields only; no method in this class assigns _fileMode.
        /// </summary>
        override public void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// A true result from SqlGetRecord sets _openStatus to 3. A false result clears _found and
        /// _status but leaves _openStatus at its previous value.
        /// </summary>
        override public void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLcdsubjec, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true) _openStatus = 3;
            FOUND = _found;
        }

        override public void Open()
        {
            _tableNumber = this.SqlInterface.SqlOpenTable("cdsubjec");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        override public void Relate()
        {
            // No relations on this Table if this is called
        }
        /// <summary>
        /// Calls SqlReread only while _status is true. Otherwise _status just copies _found.
        /// </summary>
        override public void Reread()
        {
            if (_status == true) _found = this.SqlInterface.SqlReread(ref paramSQLcdsubjec, _tableNumber);
            _status = _found;
        }
        /// <summary>
        /// The bool returned by SqlPutRecord becomes both _found and _status.
        /// </summary>
        override public void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLcdsubjec, _tableNumber);
            _status = _found;
        }
        override public void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Resets flags and slots whatever SqlTruncateTable returns, and sets _openStatus back to
        /// 1.
        /// </summary>
        override public void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            this.Clear();
        }
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLcdsubjec);
        }
        public bool Contains(string ColumnName)
        {
            // Passes 3 + 0 = 3 as the column count for looking up ColumnName in NexusFieldNames.
            return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLcdsubjec.Length + this.overlapFieldNumbers.Length);
        }
        public System.Data.DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(this._fileName, ref this.paramSQLcdsubjec);
        }
        public bool Found()
        {
            return this._found;
        }
        public int MaxLength(string ColumnName)
        {
            // Returns the declared size of the matching parameter, for example 3 for CODE or 20
            // for DESCRIPTION.
            return Brarara.Utilities.MaxLength(ColumnName, ref this.paramSQLcdsubjec);
        }
        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLcdsubjec.Length + this.overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref this.paramSQLcdsubjec);
        }
        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref this.paramSQLcdsubjec);
        }
        public int TableNumber()
        {
            return this._tableNumber;
        }
        #region Properties

        public int RECNUM { get { return System.Convert.ToInt32(this.paramSQLcdsubjec[0].Value); } set { paramSQLcdsubjec[0].Value = value; } }
        /// <summary>
        /// Trims trailing spaces on read only. For example, a stored "AB " reads back as "AB".
        /// </summary>
        public string CODE { get { return this.paramSQLcdsubjec[1].Value.ToString().TrimEnd(); } set { paramSQLcdsubjec[1].Value = value; } }
        public string DESCRIPTION { get { return this.paramSQLcdsubjec[2].Value.ToString().TrimEnd(); } set { paramSQLcdsubjec[2].Value = value; } }
        /// <summary>
        /// Indexes 0 to 2 map to the slots. Reads go through the typed properties, while writes
        /// store the object unconverted.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return this.RECNUM;
                    case 1:
                        return this.CODE;
                    case 2:
                        return this.DESCRIPTION;
                    // Any other index reads back as an empty string.
                    default:
                        return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLcdsubjec[0].Value = value;
                        break;
                    case 1:
                        paramSQLcdsubjec[1].Value = value;
                        break;
                    case 2:
                        // Indexes outside 0 to 2 are ignored by the setter.
                        paramSQLcdsubjec[2].Value = value;
                        break;
                }
            }
        }
        #endregion
    }
}
