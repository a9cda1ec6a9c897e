/*
 * Holds one row of the glpendet table in a fixed array of 21 SqlParameters, which serves as the
 * record buffer. Named properties and the integer indexer read and write that buffer. Find, Save,
 * Delete and Reread pass the whole array to SqlInterface along with the table number set in Open.
 * Open must therefore run before any record operation, because _tableNumber is assigned only
 * there. The _found and _status flags record whether the last lookup or save succeeded, and Reread
 * goes to the database only while _status is true.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.IO;

namespace Brarara
{
    /// <summary>
    /// Table wrapper whose state lives in the parameter buffer and the flags below; every database
    /// call goes through the shared SqlInterface.
    /// </summary>
    public class Glpendet : AbstractTable
    {

        #region members

        /// <summary>
        /// Connection-level helper shared with other table objects; it is handed in by reference
        /// and stored, not created here.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// _found and _status are set together by Find, Save and Reread, and reset by Clear, Close,
        /// Delete and ZeroFile; _fileIsOpen becomes true in Open and false in Close.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;
        /// <summary>
        /// _openStatus is 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find;
        /// _tableNumber is the handle returned by SqlOpenTable.
        /// </summary>
        internal Int32 _tableNumber, _fileMode, _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer: array position equals column order and the indexer's index, so slot 5 is
        /// ACCOUNT both here and in this[5]; its length of 21 is also the field count given to
        /// Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLglpendet = new SqlParameter[21];
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Reported by FileStat and used as the DataTable name in CreateDataTable; Open passes its
        /// own literal to SqlOpenTable rather than this field.
        /// </summary>
        internal string _fileName = "glpendet";
        /// <summary>
        /// Empty, so the field count passed to Contains and Ordinal is 21 + 0 = 21.
        /// </summary>
        internal Int32[] overlapFieldNumbers = new Int32[] {};

        #endregion

        #region constructor

        /// <summary>
        /// Builds every parameter once, with VarChar sizes matching the column widths, for example
        /// 60 for DESCRIPTION; the Decimal parameters get no precision or scale here.
        /// </summary>
        public Glpendet(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;

            paramSQLglpendet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLglpendet[1] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLglpendet[2] = new SqlParameter("@NUMBER", SqlDbType.Decimal);
            paramSQLglpendet[3] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            paramSQLglpendet[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLglpendet[5] = new SqlParameter("@ACCOUNT", SqlDbType.VarChar, 15);
            paramSQLglpendet[6] = new SqlParameter("@CONTRA_BRANCH", SqlDbType.VarChar, 5);
            paramSQLglpendet[7] = new SqlParameter("@CONTRA", SqlDbType.VarChar, 15);
            paramSQLglpendet[8] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            paramSQLglpendet[9] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 30);
            paramSQLglpendet[10] = new SqlParameter("@REFERENCE2", SqlDbType.VarChar, 30);
            paramSQLglpendet[11] = new SqlParameter("@REFERENCE3", SqlDbType.VarChar, 30);
            paramSQLglpendet[12] = new SqlParameter("@SOURCE_TRAN", SqlDbType.VarChar, 20);
            paramSQLglpendet[13] = new SqlParameter("@SOURCE_LINE", SqlDbType.Decimal);
            paramSQLglpendet[14] = new SqlParameter("@SL_SOURCE", SqlDbType.VarChar, 30);
            paramSQLglpendet[15] = new SqlParameter("@SL_TYPE", SqlDbType.VarChar, 2);
            paramSQLglpendet[16] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
            paramSQLglpendet[17] = new SqlParameter("@BALANCE_TYPE", SqlDbType.VarChar, 1);
            paramSQLglpendet[18] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLglpendet[19] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLglpendet[20] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 41);
            // Gives every parameter a non-null Value, since the string getters call
            // Value.ToString() and would throw on a null Value.
            Clear();
        }

        #endregion

        /// <summary>
        /// Resets the buffer to blanks: numeric slots to 0 and text slots to empty strings. It also
        /// clears both flags, so a later Reread will not query the database; _openStatus and
        /// _tableNumber are left as they are.
        /// </summary>
        public override void Clear()
        {
            paramSQLglpendet[0].Value = 0;
            paramSQLglpendet[1].Value = string.Empty;
            paramSQLglpendet[2].Value = 0;
            paramSQLglpendet[3].Value = 0;
            paramSQLglpendet[4].Value = string.Empty;
            paramSQLglpendet[5].Value = string.Empty;
            paramSQLglpendet[6].Value = string.Empty;
            paramSQLglpendet[7].Value = string.Empty;
            paramSQLglpendet[8].Value = string.Empty;
            paramSQLglpendet[9].Value = string.Empty;
            paramSQLglpendet[10].Value = string.Empty;
            paramSQLglpendet[11].Value = string.Empty;
            paramSQLglpendet[12].Value = string.Empty;
            paramSQLglpendet[13].Value = 0;
            paramSQLglpendet[14].Value = string.Empty;
            paramSQLglpendet[15].Value = string.Empty;
            paramSQLglpendet[16].Value = 0;
            paramSQLglpendet[17].Value = string.Empty;
            paramSQLglpendet[18].Value = 0;
            paramSQLglpendet[19].Value = 0;
            paramSQLglpendet[20].Value = string.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local state; it makes no SqlInterface call and keeps _tableNumber, so the
        /// handle from the last Open remains stored.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes using the current buffer as the key data, and the call's result is not
        /// inspected; afterwards both flags are false, so Reread will not try to fetch the removed
        /// row, although the buffer still holds its values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLglpendet, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs the caller did not ask for with
        /// throwaway locals and forwards to the seven-argument version, so all of them end in the
        /// same SqlGetTableStats call.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = ""; FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = ""; FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = ""; FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = ""; FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = ""; FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = ""; FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed values set here (0, 1 and empty); only
        /// the row and column statistics come from the database for _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // Fills the four size outputs for this table; what they hold when the table is not
            // open depends on SqlInterface.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Convenience overload that discards the file mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Returns cached state only, with no database call: the fixed file name, _openStatus, and
        /// _fileMode as currently stored.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Passes the comparison mode and index number straight to SqlGetRecord together with the
        /// buffer. On success _openStatus becomes 3; on failure it keeps its previous value while
        /// _found and _status become false. FOUND mirrors the result for callers that use the
        /// ref-argument style.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLglpendet, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Stores the handle that every later call depends on and sets _openStatus to 1. _found is
        /// not reset here, so Found() can still report the result of an earlier lookup.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("glpendet");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// No related-record loading is done for this table.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Refetches the current row only after a successful Find, Save or Reread. When _status is
        /// false no query runs and _status simply takes _found's current value; for example, after
        /// Clear both stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLglpendet, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Writes the whole buffer; the returned success flag becomes both _found and _status, so
        /// after a failed save Reread will not refetch.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLglpendet, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Delegates without a table number, so this call is not tied to glpendet in the shown
        /// code.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then forces both flags false, sets
        /// _openStatus back to 1 and blanks the buffer. The object ends up in the same state as
        /// right after Open with an empty record.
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
        /// Appends the buffer's current values as a row of dt; a table from CreateDataTable has
        /// matching columns.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLglpendet);
        }

        /// <summary>
        /// Checks the name against this table's entries in SqlInterface.NexusFieldNames, searching
        /// the first 21 fields.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglpendet.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds the DataTable layout from the parameter definitions rather than from the
        /// database.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLglpendet);
        }

        /// <summary>
        /// Returns the flag from the last Find, Save or Reread, or false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale are answered from the parameter definitions built in the
        /// constructor, not by querying the table.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLglpendet);
        }

        public int Ordinal(string ColumnName)
        {
            // Field position comes from NexusFieldNames for this table, limited to the same
            // 21-field count as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglpendet.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLglpendet);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLglpendet);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        #region fields

        /// <summary>
        /// Converted with Convert.ToInt32 on read, so a stored decimal or string holding a number
        /// also comes back as an int; the setter stores the value unchanged.
        /// </summary>
        public Int32 RECNUM
        {
            get { return System.Convert.ToInt32(paramSQLglpendet[0].Value); }
            set { paramSQLglpendet[0].Value = value; }
        }

        /// <summary>
        /// Text getters trim trailing whitespace with TrimEnd(null), so a stored "AB   " reads back
        /// as "AB"; setters store the value untrimmed.
        /// </summary>
        public String TYPE
        {
            get { return paramSQLglpendet[1].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[1].Value = value; }
        }

        /// <summary>
        /// Numeric getters go through Convert.ToDecimal, so the 0 that Clear stores reads back as
        /// 0m.
        /// </summary>
        public decimal NUMBER
        {
            get { return System.Convert.ToDecimal(paramSQLglpendet[2].Value); }
            set { paramSQLglpendet[2].Value = value; }
        }

        public decimal LINE_NO
        {
            get { return System.Convert.ToDecimal(paramSQLglpendet[3].Value); }
            set { paramSQLglpendet[3].Value = value; }
        }

        public String BRANCH
        {
            get { return paramSQLglpendet[4].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[4].Value = value; }
        }

        public String ACCOUNT
        {
            get { return paramSQLglpendet[5].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[5].Value = value; }
        }

        public String CONTRA_BRANCH
        {
            get { return paramSQLglpendet[6].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[6].Value = value; }
        }

        public String CONTRA
        {
            get { return paramSQLglpendet[7].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[7].Value = value; }
        }

        public String DESCRIPTION
        {
            get { return paramSQLglpendet[8].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[8].Value = value; }
        }

        public String REFERENCE
        {
            get { return paramSQLglpendet[9].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[9].Value = value; }
        }

        public String REFERENCE2
        {
            get { return paramSQLglpendet[10].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[10].Value = value; }
        }

        public String REFERENCE3
        {
            get { return paramSQLglpendet[11].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[11].Value = value; }
        }

        public String SOURCE_TRAN
        {
            get { return paramSQLglpendet[12].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[12].Value = value; }
        }

        public decimal SOURCE_LINE
        {
            get { return System.Convert.ToDecimal(paramSQLglpendet[13].Value); }
            set { paramSQLglpendet[13].Value = value; }
        }

        public String SL_SOURCE
        {
            get { return paramSQLglpendet[14].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[14].Value = value; }
        }

        public String SL_TYPE
        {
            get { return paramSQLglpendet[15].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[15].Value = value; }
        }

        /// <summary>
        /// Stored in a Decimal parameter with no precision or scale given in the constructor.
        /// </summary>
        public decimal AMOUNT
        {
            get { return System.Convert.ToDecimal(paramSQLglpendet[16].Value); }
            set { paramSQLglpendet[16].Value = value; }
        }

        public String BALANCE_TYPE
        {
            get { return paramSQLglpendet[17].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[17].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLglpendet[18].Value); }
            set { paramSQLglpendet[18].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return System.Convert.ToDecimal(paramSQLglpendet[19].Value); }
            set { paramSQLglpendet[19].Value = value; }
        }

        public String SPARE_STR
        {
            get { return paramSQLglpendet[20].Value.ToString().TrimEnd(null); }
            set { paramSQLglpendet[20].Value = value; }
        }

        #endregion

        #region IndexerProperty

        /// <summary>
        /// Untyped access by column position, using the same order as the buffer and the named
        /// properties. Getters apply the same conversion and trimming as the matching property, so
        /// this[1] equals TYPE.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return System.Convert.ToInt32(paramSQLglpendet[0].Value);
                    case 1: return paramSQLglpendet[1].Value.ToString().TrimEnd(null);
                    case 2: return System.Convert.ToDecimal(paramSQLglpendet[2].Value);
                    case 3: return System.Convert.ToDecimal(paramSQLglpendet[3].Value);
                    case 4: return paramSQLglpendet[4].Value.ToString().TrimEnd(null);
                    case 5: return paramSQLglpendet[5].Value.ToString().TrimEnd(null);
                    case 6: return paramSQLglpendet[6].Value.ToString().TrimEnd(null);
                    case 7: return paramSQLglpendet[7].Value.ToString().TrimEnd(null);
                    case 8: return paramSQLglpendet[8].Value.ToString().TrimEnd(null);
                    case 9: return paramSQLglpendet[9].Value.ToString().TrimEnd(null);
                    case 10: return paramSQLglpendet[10].Value.ToString().TrimEnd(null);
                    case 11: return paramSQLglpendet[11].Value.ToString().TrimEnd(null);
                    case 12: return paramSQLglpendet[12].Value.ToString().TrimEnd(null);
                    case 13: return System.Convert.ToDecimal(paramSQLglpendet[13].Value);
                    case 14: return paramSQLglpendet[14].Value.ToString().TrimEnd(null);
                    case 15: return paramSQLglpendet[15].Value.ToString().TrimEnd(null);
                    case 16: return System.Convert.ToDecimal(paramSQLglpendet[16].Value);
                    case 17: return paramSQLglpendet[17].Value.ToString().TrimEnd(null);
                    case 18: return System.Convert.ToDecimal(paramSQLglpendet[18].Value);
                    case 19: return System.Convert.ToDecimal(paramSQLglpendet[19].Value);
                    case 20: return paramSQLglpendet[20].Value.ToString().TrimEnd(null);
                    // Any index outside 0 to 20 yields an empty string instead of throwing.
                    default: return string.Empty;
                }
            }
            set
            {
                // Stores the value without converting it, as the property setters do; an index
                // outside 0 to 20 matches no case and changes nothing.
                switch (index)
                {
                    case 0:  paramSQLglpendet[0].Value  = value;  break;
                    case 1:  paramSQLglpendet[1].Value  = value;  break;
                    case 2:  paramSQLglpendet[2].Value  = value;  break;
                    case 3:  paramSQLglpendet[3].Value  = value;  break;
                    case 4:  paramSQLglpendet[4].Value  = value;  break;
                    case 5:  paramSQLglpendet[5].Value  = value;  break;
                    case 6:  paramSQLglpendet[6].Value  = value;  break;
                    case 7:  paramSQLglpendet[7].Value  = value;  break;
                    case 8:  paramSQLglpendet[8].Value  = value;  break;
                    case 9:  paramSQLglpendet[9].Value  = value;  break;
                    case 10:  paramSQLglpendet[10].Value  = value;  break;
                    case 11:  paramSQLglpendet[11].Value  = value;  break;
                    case 12:  paramSQLglpendet[12].Value  = value;  break;
                    case 13:  paramSQLglpendet[13].Value  = value;  break;
                    case 14:  paramSQLglpendet[14].Value  = value;  break;
                    case 15:  paramSQLglpendet[15].Value  = value;  break;
                    case 16:  paramSQLglpendet[16].Value  = value;  break;
                    case 17:  paramSQLglpendet[17].Value  = value;  break;
                    case 18:  paramSQLglpendet[18].Value  = value;  break;
                    case 19:  paramSQLglpendet[19].Value  = value;  break;
                    case 20:  paramSQLglpendet[20].Value  = value;  break;
                }
            }
        }
    }
    #endregion
}
