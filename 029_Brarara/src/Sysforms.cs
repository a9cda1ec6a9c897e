/*
 * Wraps one row of the sysforms table as an array of 21 typed SqlParameter objects, which serves
 * as the current-record buffer. Named properties and an integer indexer read and write the values
 * in that buffer. Open, Find, Save, Reread, Delete and ZeroFile hand the buffer and the table
 * number to the shared SqlInterface. Open must run before those table calls, because it sets the
 * table number they pass along. The _found and _status flags record whether the last lookup or
 * write succeeded, and Reread checks _status before it goes to the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations for the sysforms table on top of SqlInterface. All
    /// row values live in the parameter array rather than in separate fields.
    /// </summary>
    public class Sysforms : AbstractTable
    {
        /// <summary>
        /// Connection helper received by ref in the constructor. Every database call, and the
        /// NexusFieldNames lookup in Contains and Ordinal, goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();
        internal Boolean _fileIsOpen;
        /// <summary>
        /// Holds the boolean result of the last Find, Save or Reread, and is reset to false by
        /// Clear, Close, Delete and ZeroFile.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// Set to match _found after Find, Save and Reread, and forced to false by Clear, Close,
        /// Delete, Open and ZeroFile. Reread only queries the database while it is true.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// The array index is the column position, from 0 for RECNUM to 20 for SPARE_STR. The
        /// properties, the indexer and every Utilities helper depend on this fixed order, so
        /// inserting or reordering an entry shifts them all.
        /// </summary>
        internal SqlParameter[] paramSQLsysforms = new SqlParameter[21];
        /// <summary>
        /// Value that Clear puts into SPARE_DATE, so a cleared row carries 1900-01-01 rather than
        /// an unset date.
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor enforced by both SPARE_DATE setters: any date that is not later than this one is
        /// stored as this one. It matches the earliest date that the SQL Server datetime type
        /// accepts.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name reported by FileStat and passed to CreateDataTable. Open passes its own literal
        /// instead of this field.
        /// </summary>
        internal String _fileName = "sysforms";
        /// <summary>
        /// Handle returned by SqlOpenTable. It stays 0 until Open runs, and every table-level call
        /// passes it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Reported through FileStat: 0 after Close, 1 after Open or ZeroFile, and 3 after a
        /// successful Find.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Empty, so the column count in Contains and Ordinal comes to 21 + 0 = 21.
        /// </summary>
        internal Int32[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Builds the 21 parameters once, with their SQL types and sizes, and the buffer keeps them
        /// for the object's lifetime. Clear then gives every parameter a Value before any getter
        /// can run.
        /// </summary>
        public Sysforms(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsysforms[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsysforms[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLsysforms[2] = new SqlParameter("@USER", SqlDbType.VarChar, 10);
            paramSQLsysforms[3] = new SqlParameter("@PROGRAM", SqlDbType.VarChar, 8);
            paramSQLsysforms[4] = new SqlParameter("@SEQUENCE", SqlDbType.Decimal);
            paramSQLsysforms[5] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLsysforms[6] = new SqlParameter("@MODE", SqlDbType.VarChar, 1);
            paramSQLsysforms[7] = new SqlParameter("@TEMPLATE", SqlDbType.VarChar, 8);
            paramSQLsysforms[8] = new SqlParameter("@OUTPUTTYPE", SqlDbType.VarChar, 20);
            paramSQLsysforms[9] = new SqlParameter("@OUTFILETYPE", SqlDbType.VarChar, 10);
            paramSQLsysforms[10] = new SqlParameter("@PRINTER", SqlDbType.VarChar, 150);
            paramSQLsysforms[11] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsysforms[12] = new SqlParameter("@DOCCENTRE", SqlDbType.VarChar, 1);
            paramSQLsysforms[13] = new SqlParameter("@CONTACTNO", SqlDbType.Decimal);
            paramSQLsysforms[14] = new SqlParameter("@NOOFCOPIES", SqlDbType.Decimal);
            paramSQLsysforms[15] = new SqlParameter("@OVER_WRITE_FLAG", SqlDbType.VarChar, 1);
            paramSQLsysforms[16] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsysforms[17] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsysforms[18] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsysforms[19] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLsysforms[20] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Without this call the Values would be unset, and the string getters would call
            // ToString on null.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to blank values: 0 for numbers, empty strings for text and _baseDate
        /// for the date. It also marks no row as found, and leaves the table and open state
        /// untouched.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysforms[0].Value = (System.Int32)0;
            paramSQLsysforms[1].Value = (System.String)String.Empty;
            paramSQLsysforms[2].Value = (System.String)String.Empty;
            paramSQLsysforms[3].Value = (System.String)String.Empty;
            paramSQLsysforms[4].Value = (System.Int32)0;
            paramSQLsysforms[5].Value = (System.String)String.Empty;
            paramSQLsysforms[6].Value = (System.String)String.Empty;
            paramSQLsysforms[7].Value = (System.String)String.Empty;
            paramSQLsysforms[8].Value = (System.String)String.Empty;
            paramSQLsysforms[9].Value = (System.String)String.Empty;
            paramSQLsysforms[10].Value = (System.String)String.Empty;
            paramSQLsysforms[11].Value = (System.Int32)0;
            paramSQLsysforms[12].Value = (System.String)String.Empty;
            paramSQLsysforms[13].Value = (System.Int32)0;
            paramSQLsysforms[14].Value = (System.Int32)0;
            paramSQLsysforms[15].Value = (System.String)String.Empty;
            paramSQLsysforms[16].Value = (System.Int32)0;
            paramSQLsysforms[17].Value = (System.Int32)0;
            paramSQLsysforms[18].Value = (System.Int32)0;
            // Assigns _baseDate directly, bypassing the SPARE_DATE setter; 1900-01-01 is above the
            // floor in any case.
            paramSQLsysforms[19].Value = (System.DateTime)_baseDate;
            paramSQLsysforms[20].Value = (System.String)String.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets the flags and sets the open status to 0. No SqlInterface call is made, and
        /// _tableNumber and the buffer values are kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the current buffer and table number to SqlDeleteRecord, then clears both flags.
        /// The buffer values themselves are left as they were.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysforms, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it lacks with local dummies and
        /// forwards to the seven-argument version. Callers therefore receive only the statistics
        /// they ask for.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            Int32 MaximumNumberOfRows = 0;
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            Int32 FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are overwritten with 0, 1 and an empty string,
        /// whatever the caller passed. The four size figures come from SqlGetTableStats for this
        /// table's number.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a throwaway file mode, so only the name and the open status reach the
        /// caller.
        /// </summary>
        public override void FileStat (ref string Filename, ref int OpenStatus)
        {
            Int32 fileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref fileMode);
        }

        /// <summary>
        /// Reports the fixed name "sysforms", the current open status and _fileMode. No code here
        /// assigns _fileMode, so it reads 0.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Asks SqlGetRecord for a row using relativeOperator and index, passing the buffer by ref.
        /// The boolean result becomes _found, _status and the caller's FOUND.
        /// </summary>
        public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysforms, _tableNumber, relativeOperator, index);
            _status = _found;
            // A failed lookup leaves _openStatus unchanged. So a miss right after Open still
            // reports 1, and a miss after an earlier hit still reports 3.
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Must precede Find, Save, Delete, Reread, FileDef and ZeroFile, since it sets the
        /// _tableNumber that they pass to SqlInterface. It clears _status but leaves _found as it
        /// was.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sysforms");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Does nothing for this table.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Queries the database only while _status is true, which holds after a successful Find,
        /// Save or Reread with no reset in between. Otherwise no call is made, and _status simply
        /// takes the current _found.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsysforms, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Writes the buffer through SqlPutRecord, and the boolean result sets both flags. A
        /// successful save therefore lets a following Reread go to the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysforms, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Calls SqlUnlock without a table number.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then leaves the object as if freshly opened:
        /// both flags false, open status 1 and a cleared buffer.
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
        /// Copies the current buffer into dt through Utilities, which receives the full
        /// 21-parameter array.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysforms);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table over 21 columns. The
        /// parameter names in the buffer take no part in the lookup.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            Int32 NumberOfColumns = paramSQLsysforms.Length + overlapFieldNumbers.Length;
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, NumberOfColumns);
        }

        /// <summary>
        /// Hands the table name and the parameter definitions to Utilities, which builds the
        /// DataTable from them.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysforms);
        }

        /// <summary>
        /// Result of the last Find, Save or Reread, or false after Clear, Close, Delete or
        /// ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale pass only the parameter array to Utilities. Their answers
        /// can come only from the definitions made in the constructor.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysforms);
        }

        /// <summary>
        /// Same lookup as Contains, over the same count of 21 columns, but returns the position
        /// that Utilities finds in NexusFieldNames.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            Int32 NumberOfColumns = paramSQLsysforms.Length + overlapFieldNumbers.Length;
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, NumberOfColumns);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysforms);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysforms);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Each named property reads or writes one fixed slot of the buffer. The setters store the
        /// value as given, with no length or type check, and the getters convert on each read.
        /// </summary>
        public Int32 RECNUM
        {
            get
            {
                // Convert.ToInt32 turns the stored object back into an int. A cleared row reads 0.
                return System.Convert.ToInt32(paramSQLsysforms[0].Value);
            }
            set
            {
                paramSQLsysforms[0].Value = value;
            }
        }

        public string BRANCH
        {
            get
            {
                // TrimEnd removes trailing spaces, so a stored "AB   " reads back as "AB". A
                // DBNull value reads as an empty string, since DBNull.ToString returns one.
                return paramSQLsysforms[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[1].Value = value;
            }
        }

        public string USER
        {
            get
            {
                return paramSQLsysforms[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[2].Value = value;
            }
        }

        public string PROGRAM
        {
            get
            {
                return paramSQLsysforms[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[3].Value = value;
            }
        }

        public Decimal SEQUENCE
        {
            get
            {
                // Clear stores an Int32 0 in this Decimal slot, and Convert.ToDecimal turns it
                // into 0m on read.
                return System.Convert.ToDecimal(paramSQLsysforms[4].Value);
            }
            set
            {
                paramSQLsysforms[4].Value = value;
            }
        }

        public string TYPE
        {
            get
            {
                return paramSQLsysforms[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[5].Value = value;
            }
        }

        public string MODE
        {
            get
            {
                return paramSQLsysforms[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[6].Value = value;
            }
        }

        public string TEMPLATE
        {
            get
            {
                return paramSQLsysforms[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[7].Value = value;
            }
        }

        public string OUTPUTTYPE
        {
            get
            {
                return paramSQLsysforms[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[8].Value = value;
            }
        }

        public string OUTFILETYPE
        {
            get
            {
                return paramSQLsysforms[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[9].Value = value;
            }
        }

        public string PRINTER
        {
            get
            {
                return paramSQLsysforms[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[10].Value = value;
            }
        }

        public Decimal EDIT_STATUS
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsysforms[11].Value);
            }
            set
            {
                paramSQLsysforms[11].Value = value;
            }
        }

        public string DOCCENTRE
        {
            get
            {
                return paramSQLsysforms[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[12].Value = value;
            }
        }

        public Decimal CONTACTNO
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsysforms[13].Value);
            }
            set
            {
                paramSQLsysforms[13].Value = value;
            }
        }

        public Decimal NOOFCOPIES
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsysforms[14].Value);
            }
            set
            {
                paramSQLsysforms[14].Value = value;
            }
        }

        public string OVER_WRITE_FLAG
        {
            get
            {
                return paramSQLsysforms[15].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[15].Value = value;
            }
        }

        public Decimal SPARE_NUM_1
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsysforms[16].Value);
            }
            set
            {
                paramSQLsysforms[16].Value = value;
            }
        }

        public Decimal SPARE_NUM_2
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsysforms[17].Value);
            }
            set
            {
                paramSQLsysforms[17].Value = value;
            }
        }

        public Decimal SPARE_NUM_3
        {
            get
            {
                return System.Convert.ToDecimal(paramSQLsysforms[18].Value);
            }
            set
            {
                paramSQLsysforms[18].Value = value;
            }
        }

        public DateTime SPARE_DATE
        {
            get
            {
                // A cleared row reads back as 1900-01-01 from _baseDate.
                return System.Convert.ToDateTime(paramSQLsysforms[19].Value);
            }
            set
            {
                // Date floor: DateTime.MinValue (0001-01-01) is stored as 1753-01-01, and
                // 1753-01-01 itself ends up with the same value. A date such as 1900-01-01 is kept
                // as given.
                paramSQLsysforms[19].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLsysforms[20].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsysforms[20].Value = value;
            }
        }

        /// <summary>
        /// Positional access in the same 0 to 20 order as the buffer. The getter converts exactly
        /// as the named properties do and returns the result boxed as object.
        /// </summary>
        public object this [int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return System.Convert.ToInt32(paramSQLsysforms[0].Value);
                    case 1:
                        return paramSQLsysforms[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsysforms[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLsysforms[3].Value.ToString().TrimEnd();
                    case 4:
                        return System.Convert.ToDecimal(paramSQLsysforms[4].Value);
                    case 5:
                        return paramSQLsysforms[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLsysforms[6].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLsysforms[7].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLsysforms[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLsysforms[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLsysforms[10].Value.ToString().TrimEnd();
                    case 11:
                        return System.Convert.ToDecimal(paramSQLsysforms[11].Value);
                    case 12:
                        return paramSQLsysforms[12].Value.ToString().TrimEnd();
                    case 13:
                        return System.Convert.ToDecimal(paramSQLsysforms[13].Value);
                    case 14:
                        return System.Convert.ToDecimal(paramSQLsysforms[14].Value);
                    case 15:
                        return paramSQLsysforms[15].Value.ToString().TrimEnd();
                    case 16:
                        return System.Convert.ToDecimal(paramSQLsysforms[16].Value);
                    case 17:
                        return System.Convert.ToDecimal(paramSQLsysforms[17].Value);
                    case 18:
                        return System.Convert.ToDecimal(paramSQLsysforms[18].Value);
                    case 19:
                        return System.Convert.ToDateTime(paramSQLsysforms[19].Value);
                    case 20:
                        return paramSQLsysforms[20].Value.ToString().TrimEnd();
                    // An index outside 0 to 20 yields an empty string rather than an exception.
                    default:
                        return System.String.Empty;
                }
            }
            set
            {
                // An index outside 0 to 20 matches no case, so the assignment is silently ignored.
                switch (index)
                {
                    case 0:
                        paramSQLsysforms[0].Value = value;
                        break;
                    case 1:
                        paramSQLsysforms[1].Value = value;
                        break;
                    case 2:
                        paramSQLsysforms[2].Value = value;
                        break;
                    case 3:
                        paramSQLsysforms[3].Value = value;
                        break;
                    case 4:
                        paramSQLsysforms[4].Value = value;
                        break;
                    case 5:
                        paramSQLsysforms[5].Value = value;
                        break;
                    case 6:
                        paramSQLsysforms[6].Value = value;
                        break;
                    case 7:
                        paramSQLsysforms[7].Value = value;
                        break;
                    case 8:
                        paramSQLsysforms[8].Value = value;
                        break;
                    case 9:
                        paramSQLsysforms[9].Value = value;
                        break;
                    case 10:
                        paramSQLsysforms[10].Value = value;
                        break;
                    case 11:
                        paramSQLsysforms[11].Value = value;
                        break;
                    case 12:
                        paramSQLsysforms[12].Value = value;
                        break;
                    case 13:
                        paramSQLsysforms[13].Value = value;
                        break;
                    case 14:
                        paramSQLsysforms[14].Value = value;
                        break;
                    case 15:
                        paramSQLsysforms[15].Value = value;
                        break;
                    case 16:
                        paramSQLsysforms[16].Value = value;
                        break;
                    case 17:
                        paramSQLsysforms[17].Value = value;
                        break;
                    case 18:
                        paramSQLsysforms[18].Value = value;
                        break;
                    case 19:
                        // Same floor as SPARE_DATE. Convert.ToDateTime is used only for the
                        // comparison, so a null value converts to DateTime.MinValue and is
                        // replaced by 1753-01-01.
                        paramSQLsysforms[19].Value = (System.Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 20:
                        paramSQLsysforms[20].Value = value;
                        break;
                }
            }
        }

    }
}
