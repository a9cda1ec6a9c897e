/*
 * Holds one row of the sysqueue table as an array of 38 SqlParameter objects and moves that row to
 * and from the database through a shared SqlInterface. Open gets a table number from SqlOpenTable,
 * and the calls that touch the table (Find, Reread, Save, Delete, ZeroFile, FileDef, Contains,
 * Ordinal) pass that number along, so Open must run before them. Find, Reread and Save hand the
 * parameter array to SqlInterface by ref and store the boolean outcome in _found and _status,
 * which Found() reports and Reread checks. The typed properties and the integer indexer read and
 * write the same array slots, so a write through either is seen by both and by the next Save.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Brarara
{
    /// <summary>
    /// Row buffer plus status flags for sysqueue; each AbstractTable operation either changes these
    /// flags locally or delegates to SqlInterface with the buffer and table number.
    /// </summary>
    public class Sysqueue : AbstractTable
    {
        /// <summary>
        /// Shared database gateway taken from the constructor; the same instance also supplies
        /// NexusFieldNames for Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// _found holds the outcome of the last Find, Reread or Save; _status mirrors it after
        /// those calls and gates Reread, so a Reread reaches the database only when _status is
        /// true.
        /// </summary>
        internal bool _found;
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable; it stays 0 until Open runs, and that 0 is what any
        /// table call made before Open would pass.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Moves between 0 (new or after Close), 1 (after Open or ZeroFile) and 3 (after a Find
        /// that located a row); FileStat reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Column buffer: slot 0 is RECNUM as Int and slots 1 to 37 are Decimal columns; the
        /// constructor, Clear, the properties and the indexer all use these same slot numbers, so
        /// they must change together.
        /// </summary>
        internal SqlParameter[] paramSQLsysqueue = new SqlParameter[38];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name reported by FileStat and used as the DataTable name in CreateDataTable; Open passes
        /// the same text as a literal.
        /// </summary>
        internal string _fileName = "sysqueue";
        /// <summary>
        /// Empty, so the column count passed to Contains and Ordinal is 38 + 0 = 38.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Keeps the reference passed in, builds each named and typed parameter, then calls Clear
        /// so every Value starts as a numeric 0 before any property, the indexer or Save reads it.
        /// </summary>
        public Sysqueue(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // RECNUM is the only Int parameter; every one after it is Decimal with no precision or
            // scale set here, and these definitions are what MaxLength, Precision, Scale and
            // CreateDataTable hand to Utilities.
            paramSQLsysqueue[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysqueue[1] = new SqlParameter("@LC_SYS", SqlDbType.Decimal);
            paramSQLsysqueue[2] = new SqlParameter("@WC_SYS", SqlDbType.Decimal);
            paramSQLsysqueue[3] = new SqlParameter("@LC_GL", SqlDbType.Decimal);
            paramSQLsysqueue[4] = new SqlParameter("@WC_GL", SqlDbType.Decimal);
            paramSQLsysqueue[5] = new SqlParameter("@LC_CB", SqlDbType.Decimal);
            paramSQLsysqueue[6] = new SqlParameter("@WC_CB", SqlDbType.Decimal);
            paramSQLsysqueue[7] = new SqlParameter("@LC_AR", SqlDbType.Decimal);
            paramSQLsysqueue[8] = new SqlParameter("@WC_AR", SqlDbType.Decimal);
            paramSQLsysqueue[9] = new SqlParameter("@LC_AP", SqlDbType.Decimal);
            paramSQLsysqueue[10] = new SqlParameter("@WC_AP", SqlDbType.Decimal);
            paramSQLsysqueue[11] = new SqlParameter("@LC_SA", SqlDbType.Decimal);
            paramSQLsysqueue[12] = new SqlParameter("@WC_SA", SqlDbType.Decimal);
            paramSQLsysqueue[13] = new SqlParameter("@LC_SO", SqlDbType.Decimal);
            paramSQLsysqueue[14] = new SqlParameter("@WC_SO", SqlDbType.Decimal);
            paramSQLsysqueue[15] = new SqlParameter("@LC_PO", SqlDbType.Decimal);
            paramSQLsysqueue[16] = new SqlParameter("@WC_PO", SqlDbType.Decimal);
            paramSQLsysqueue[17] = new SqlParameter("@LC_JC", SqlDbType.Decimal);
            paramSQLsysqueue[18] = new SqlParameter("@WC_JC", SqlDbType.Decimal);
            paramSQLsysqueue[19] = new SqlParameter("@LC_PR", SqlDbType.Decimal);
            paramSQLsysqueue[20] = new SqlParameter("@WC_PR", SqlDbType.Decimal);
            paramSQLsysqueue[21] = new SqlParameter("@LC_FA", SqlDbType.Decimal);
            paramSQLsysqueue[22] = new SqlParameter("@WC_FA", SqlDbType.Decimal);
            paramSQLsysqueue[23] = new SqlParameter("@LC_CD", SqlDbType.Decimal);
            paramSQLsysqueue[24] = new SqlParameter("@WC_CD", SqlDbType.Decimal);
            paramSQLsysqueue[25] = new SqlParameter("@LC_PC", SqlDbType.Decimal);
            paramSQLsysqueue[26] = new SqlParameter("@WC_PC", SqlDbType.Decimal);
            paramSQLsysqueue[27] = new SqlParameter("@LC_MD", SqlDbType.Decimal);
            paramSQLsysqueue[28] = new SqlParameter("@WC_MD", SqlDbType.Decimal);
            paramSQLsysqueue[29] = new SqlParameter("@LC_S1", SqlDbType.Decimal);
            paramSQLsysqueue[30] = new SqlParameter("@WC_S1", SqlDbType.Decimal);
            paramSQLsysqueue[31] = new SqlParameter("@LC_S2", SqlDbType.Decimal);
            paramSQLsysqueue[32] = new SqlParameter("@WC_S2", SqlDbType.Decimal);
            paramSQLsysqueue[33] = new SqlParameter("@LC_SM", SqlDbType.Decimal);
            paramSQLsysqueue[34] = new SqlParameter("@WC_SM", SqlDbType.Decimal);
            // The last three slots sit after the LC_/WC_ pairs that fill slots 1 through 34.
            paramSQLsysqueue[35] = new SqlParameter("@FLUSH_COUNT", SqlDbType.Decimal);
            paramSQLsysqueue[36] = new SqlParameter("@FLUSH_LIMIT", SqlDbType.Decimal);
            paramSQLsysqueue[37] = new SqlParameter("@DELAY_TIME", SqlDbType.Decimal);
            Clear();
        }

        /// <summary>
        /// Zeros every slot, RECNUM included, with a boxed int 0; the decimal getters convert it,
        /// so LC_SYS reads back as 0m. Also drops _status and _found, so a following Reread skips
        /// the database until a Find or Save succeeds.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysqueue[0].Value = 0;
            paramSQLsysqueue[1].Value = 0;
            paramSQLsysqueue[2].Value = 0;
            paramSQLsysqueue[3].Value = 0;
            paramSQLsysqueue[4].Value = 0;
            paramSQLsysqueue[5].Value = 0;
            paramSQLsysqueue[6].Value = 0;
            paramSQLsysqueue[7].Value = 0;
            paramSQLsysqueue[8].Value = 0;
            paramSQLsysqueue[9].Value = 0;
            paramSQLsysqueue[10].Value = 0;
            paramSQLsysqueue[11].Value = 0;
            paramSQLsysqueue[12].Value = 0;
            paramSQLsysqueue[13].Value = 0;
            paramSQLsysqueue[14].Value = 0;
            paramSQLsysqueue[15].Value = 0;
            paramSQLsysqueue[16].Value = 0;
            paramSQLsysqueue[17].Value = 0;
            paramSQLsysqueue[18].Value = 0;
            paramSQLsysqueue[19].Value = 0;
            paramSQLsysqueue[20].Value = 0;
            paramSQLsysqueue[21].Value = 0;
            paramSQLsysqueue[22].Value = 0;
            paramSQLsysqueue[23].Value = 0;
            paramSQLsysqueue[24].Value = 0;
            paramSQLsysqueue[25].Value = 0;
            paramSQLsysqueue[26].Value = 0;
            paramSQLsysqueue[27].Value = 0;
            paramSQLsysqueue[28].Value = 0;
            paramSQLsysqueue[29].Value = 0;
            paramSQLsysqueue[30].Value = 0;
            paramSQLsysqueue[31].Value = 0;
            paramSQLsysqueue[32].Value = 0;
            paramSQLsysqueue[33].Value = 0;
            paramSQLsysqueue[34].Value = 0;
            paramSQLsysqueue[35].Value = 0;
            paramSQLsysqueue[36].Value = 0;
            paramSQLsysqueue[37].Value = 0;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only local flags and sets _openStatus to 0; there is no SqlInterface call, and
        /// the buffer and _tableNumber are left as they were, so values read before Close are still
        /// readable afterwards.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer and the table number to SqlDeleteRecord, then clears both flags
        /// so Found() returns false and Reread is skipped.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysqueue, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it does not expose with throwaway
        /// locals and forwards to the seven-argument version, so every overload ends in the same
        /// SqlGetTableStats call.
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
        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty and overwrite
        /// whatever the caller passed in; the four size values come only from SqlGetTableStats for
        /// _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a local FileMode and discards what comes back in it.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies cached state only and makes no database call; OpenStatus is 0, 1 or 3 as set by
        /// Close, Open, ZeroFile and Find.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go straight to SqlGetRecord along with the buffer by ref; the
        /// returned bool becomes _found, _status and the FOUND value. Only a hit moves _openStatus
        /// to 3, and a miss leaves it unchanged, for example still 1 right after Open.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysqueue, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Sets _tableNumber, so it must come before the other table calls. It resets _status so
        /// that Reread does not query the database on the strength of an earlier hit, but it leaves
        /// _found and the buffer as they were.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysqueue");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
            //no relations
        }

        /// <summary>
        /// When _status is false the database is not touched and _status just takes the current
        /// _found. Trace: after Clear both are false, so nothing changes; after a successful Find
        /// both are true, so SqlReread runs and its result sets both; after Open that follows an
        /// earlier hit, _status is false but _found is true, so the reread is skipped yet _status
        /// ends true.
        /// </summary>
        public override void Reread()
        {
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLsysqueue, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Sends the full buffer, RECNUM included, to SqlPutRecord; its bool sets _found and
        /// _status, so a successful save lets a following Reread go to the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysqueue, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Passes neither the buffer nor the table number to SqlUnlock.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table for _tableNumber, then forces both flags false whatever the truncate
        /// returned, sets _openStatus back to 1 as after Open, and zeros the buffer via Clear so no
        /// row values from before the truncate remain.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        /// <summary>
        /// Appends the current buffer values as a new row of dt through Utilities, using the
        /// parameter array for both names and values.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysqueue);
        }

        /// <summary>
        /// Looks the name up through SqlInterface.NexusFieldNames for this table number, bounded by
        /// the column count of 38, so it depends on Open having set _tableNumber.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysqueue.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds a table named sysqueue from the parameter definitions; AddCurrentRowToTable can
        /// then copy buffer rows into it.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysqueue);
        }

        /// <summary>
        /// Outcome of the latest Find, Reread or Save; false after Clear, Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale look only at the parameter definitions, not at the field
        /// names held by SqlInterface, so they need no table number.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysqueue);
        }

        /// <summary>
        /// Uses the same name list, table number and column count of 38 as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysqueue.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysqueue);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysqueue);
        }
        /// <summary>
        /// Stays 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Each property maps to one fixed buffer slot; RECNUM reads slot 0 through
        /// Convert.ToInt32, so a value stored there through the indexer as 7m reads back as 7.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsysqueue[0].Value); }
            set { paramSQLsysqueue[0].Value = value; }
        }
        /// <summary>
        /// The LC_/WC_ columns come in pairs across slots 1 to 34; each getter converts the stored
        /// object with Convert.ToDecimal, so the int 0 left by Clear reads as 0m.
        /// </summary>
        public decimal LC_SYS
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[1].Value); }
            set { paramSQLsysqueue[1].Value = value; }
        }
        public decimal WC_SYS
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[2].Value); }
            set { paramSQLsysqueue[2].Value = value; }
        }
        public decimal LC_GL
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[3].Value); }
            set { paramSQLsysqueue[3].Value = value; }
        }
        public decimal WC_GL
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[4].Value); }
            set { paramSQLsysqueue[4].Value = value; }
        }
        public decimal LC_CB
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[5].Value); }
            set { paramSQLsysqueue[5].Value = value; }
        }
        public decimal WC_CB
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[6].Value); }
            set { paramSQLsysqueue[6].Value = value; }
        }
        public decimal LC_AR
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[7].Value); }
            set { paramSQLsysqueue[7].Value = value; }
        }
        public decimal WC_AR
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[8].Value); }
            set { paramSQLsysqueue[8].Value = value; }
        }
        public decimal LC_AP
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[9].Value); }
            set { paramSQLsysqueue[9].Value = value; }
        }
        public decimal WC_AP
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[10].Value); }
            set { paramSQLsysqueue[10].Value = value; }
        }
        public decimal LC_SA
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[11].Value); }
            set { paramSQLsysqueue[11].Value = value; }
        }
        public decimal WC_SA
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[12].Value); }
            set { paramSQLsysqueue[12].Value = value; }
        }
        public decimal LC_SO
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[13].Value); }
            set { paramSQLsysqueue[13].Value = value; }
        }
        public decimal WC_SO
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[14].Value); }
            set { paramSQLsysqueue[14].Value = value; }
        }
        public decimal LC_PO
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[15].Value); }
            set { paramSQLsysqueue[15].Value = value; }
        }
        public decimal WC_PO
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[16].Value); }
            set { paramSQLsysqueue[16].Value = value; }
        }
        public decimal LC_JC
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[17].Value); }
            set { paramSQLsysqueue[17].Value = value; }
        }
        public decimal WC_JC
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[18].Value); }
            set { paramSQLsysqueue[18].Value = value; }
        }
        public decimal LC_PR
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[19].Value); }
            set { paramSQLsysqueue[19].Value = value; }
        }
        public decimal WC_PR
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[20].Value); }
            set { paramSQLsysqueue[20].Value = value; }
        }
        public decimal LC_FA
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[21].Value); }
            set { paramSQLsysqueue[21].Value = value; }
        }
        public decimal WC_FA
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[22].Value); }
            set { paramSQLsysqueue[22].Value = value; }
        }
        public decimal LC_CD
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[23].Value); }
            set { paramSQLsysqueue[23].Value = value; }
        }
        public decimal WC_CD
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[24].Value); }
            set { paramSQLsysqueue[24].Value = value; }
        }
        public decimal LC_PC
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[25].Value); }
            set { paramSQLsysqueue[25].Value = value; }
        }
        public decimal WC_PC
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[26].Value); }
            set { paramSQLsysqueue[26].Value = value; }
        }
        public decimal LC_MD
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[27].Value); }
            set { paramSQLsysqueue[27].Value = value; }
        }
        public decimal WC_MD
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[28].Value); }
            set { paramSQLsysqueue[28].Value = value; }
        }
        public decimal LC_S1
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[29].Value); }
            set { paramSQLsysqueue[29].Value = value; }
        }
        public decimal WC_S1
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[30].Value); }
            set { paramSQLsysqueue[30].Value = value; }
        }
        public decimal LC_S2
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[31].Value); }
            set { paramSQLsysqueue[31].Value = value; }
        }
        public decimal WC_S2
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[32].Value); }
            set { paramSQLsysqueue[32].Value = value; }
        }
        public decimal LC_SM
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[33].Value); }
            set { paramSQLsysqueue[33].Value = value; }
        }
        public decimal WC_SM
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[34].Value); }
            set { paramSQLsysqueue[34].Value = value; }
        }
        /// <summary>
        /// FLUSH_COUNT, FLUSH_LIMIT and DELAY_TIME use slots 35 to 37 and behave like the decimal
        /// columns above.
        /// </summary>
        public decimal FLUSH_COUNT
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[35].Value); }
            set { paramSQLsysqueue[35].Value = value; }
        }
        public decimal FLUSH_LIMIT
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[36].Value); }
            set { paramSQLsysqueue[36].Value = value; }
        }
        public decimal DELAY_TIME
        {
            get { return Convert.ToDecimal(paramSQLsysqueue[37].Value); }
            set { paramSQLsysqueue[37].Value = value; }
        }
        /// <summary>
        /// Position-based access to the same 38 slots as the properties; for example this[3] and
        /// LC_GL share slot 3, so a write through one shows in the other.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Converts like the matching property, returning a boxed int for slot 0 and a
                // boxed decimal for slots 1 to 37.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsysqueue[0].Value);
                    case 1:
                        return Convert.ToDecimal(paramSQLsysqueue[1].Value);
                    case 2:
                        return Convert.ToDecimal(paramSQLsysqueue[2].Value);
                    case 3:
                        return Convert.ToDecimal(paramSQLsysqueue[3].Value);
                    case 4:
                        return Convert.ToDecimal(paramSQLsysqueue[4].Value);
                    case 5:
                        return Convert.ToDecimal(paramSQLsysqueue[5].Value);
                    case 6:
                        return Convert.ToDecimal(paramSQLsysqueue[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsysqueue[7].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsysqueue[8].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsysqueue[9].Value);
                    case 10:
                        return Convert.ToDecimal(paramSQLsysqueue[10].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLsysqueue[11].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLsysqueue[12].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLsysqueue[13].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLsysqueue[14].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLsysqueue[15].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsysqueue[16].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLsysqueue[17].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLsysqueue[18].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLsysqueue[19].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLsysqueue[20].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLsysqueue[21].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLsysqueue[22].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLsysqueue[23].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLsysqueue[24].Value);
                    case 25:
                        return Convert.ToDecimal(paramSQLsysqueue[25].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLsysqueue[26].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLsysqueue[27].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLsysqueue[28].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLsysqueue[29].Value);
                    case 30:
                        return Convert.ToDecimal(paramSQLsysqueue[30].Value);
                    case 31:
                        return Convert.ToDecimal(paramSQLsysqueue[31].Value);
                    case 32:
                        return Convert.ToDecimal(paramSQLsysqueue[32].Value);
                    case 33:
                        return Convert.ToDecimal(paramSQLsysqueue[33].Value);
                    case 34:
                        return Convert.ToDecimal(paramSQLsysqueue[34].Value);
                    case 35:
                        return Convert.ToDecimal(paramSQLsysqueue[35].Value);
                    case 36:
                        return Convert.ToDecimal(paramSQLsysqueue[36].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLsysqueue[37].Value);
                    // Any index outside 0 to 37, such as 38 or -1, yields an empty string instead
                    // of throwing, so a caller has to check the type of the result.
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Stores the object unconverted, so the column type is only applied when a getter
                // converts it or the buffer goes to the database; a non-numeric string stored here
                // makes the matching getter throw a FormatException from Convert.
                switch (index)
                {
                    case 0:
                        paramSQLsysqueue[0].Value = value;
                        break;
                    case 1:
                        paramSQLsysqueue[1].Value = value;
                        break;
                    case 2:
                        paramSQLsysqueue[2].Value = value;
                        break;
                    case 3:
                        paramSQLsysqueue[3].Value = value;
                        break;
                    case 4:
                        paramSQLsysqueue[4].Value = value;
                        break;
                    case 5:
                        paramSQLsysqueue[5].Value = value;
                        break;
                    case 6:
                        paramSQLsysqueue[6].Value = value;
                        break;
                    case 7:
                        paramSQLsysqueue[7].Value = value;
                        break;
                    case 8:
                        paramSQLsysqueue[8].Value = value;
                        break;
                    case 9:
                        paramSQLsysqueue[9].Value = value;
                        break;
                    case 10:
                        paramSQLsysqueue[10].Value = value;
                        break;
                    case 11:
                        paramSQLsysqueue[11].Value = value;
                        break;
                    case 12:
                        paramSQLsysqueue[12].Value = value;
                        break;
                    case 13:
                        paramSQLsysqueue[13].Value = value;
                        break;
                    case 14:
                        paramSQLsysqueue[14].Value = value;
                        break;
                    case 15:
                        paramSQLsysqueue[15].Value = value;
                        break;
                    case 16:
                        paramSQLsysqueue[16].Value = value;
                        break;
                    case 17:
                        paramSQLsysqueue[17].Value = value;
                        break;
                    case 18:
                        paramSQLsysqueue[18].Value = value;
                        break;
                    case 19:
                        paramSQLsysqueue[19].Value = value;
                        break;
                    case 20:
                        paramSQLsysqueue[20].Value = value;
                        break;
                    case 21:
                        paramSQLsysqueue[21].Value = value;
                        break;
                    case 22:
                        paramSQLsysqueue[22].Value = value;
                        break;
                    case 23:
                        paramSQLsysqueue[23].Value = value;
                        break;
                    case 24:
                        paramSQLsysqueue[24].Value = value;
                        break;
                    case 25:
                        paramSQLsysqueue[25].Value = value;
                        break;
                    case 26:
                        paramSQLsysqueue[26].Value = value;
                        break;
                    case 27:
                        paramSQLsysqueue[27].Value = value;
                        break;
                    case 28:
                        paramSQLsysqueue[28].Value = value;
                        break;
                    case 29:
                        paramSQLsysqueue[29].Value = value;
                        break;
                    case 30:
                        paramSQLsysqueue[30].Value = value;
                        break;
                    case 31:
                        paramSQLsysqueue[31].Value = value;
                        break;
                    case 32:
                        paramSQLsysqueue[32].Value = value;
                        break;
                    case 33:
                        paramSQLsysqueue[33].Value = value;
                        break;
                    case 34:
                        paramSQLsysqueue[34].Value = value;
                        break;
                    case 35:
                        paramSQLsysqueue[35].Value = value;
                        break;
                    case 36:
                        paramSQLsysqueue[36].Value = value;
                        break;
                    // Slot 37 is the last; an index beyond it matches no case, so the write is
                    // dropped and no exception is raised.
                    case 37:
                        paramSQLsysqueue[37].Value = value;
                        break;
                }
            }
        }
    }
}
