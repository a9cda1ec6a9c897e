/*
 * Keeps one row of the SQL table opened under the name "syscolor" in an array of 25 SqlParameter
 * objects. That array is both the current record buffer and the argument handed to SqlInterface
 * for reads, writes, deletes and rereads. Typed properties and an integer indexer read and write
 * the parameter Values directly, so an assignment changes what the next Save or Delete sends. Open
 * assigns the table handle that every later SqlInterface call passes; before Open that handle is
 * 0. Each record operation updates the _found and _status flags, and metadata helpers hand the
 * same array to Utilities.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Record operations report their outcome through the flag fields rather than return values, so
    /// callers read Found() or the FOUND argument after each call.
    /// </summary>
    public class Syscolor : AbstractTable
    {
        /// <summary>
        /// Reference stored by the constructor; also supplies NexusFieldNames for Contains and
        /// Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Index order is fixed: 0 is RECNUM, 1 and 2 are the two strings, and 3 through 24 are
        /// decimals. The properties and both indexer switches depend on this order, and its Length
        /// (25) is the column count given to Utilities.
        /// </summary>
        internal SqlParameter[] paramSQLsyscolor = new System.Data.SqlClient.SqlParameter[25];

        /// <summary>
        /// Set true by Open and false by Close; no other code in this class changes it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save; Clear, Close, Delete and ZeroFile reset it to
        /// false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True only while the buffer holds a row known to be in the table; Reread queries the
        /// database only when this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable and passed to every SqlInterface call; Close does not
        /// reset it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Only read by FileStat and never assigned here, so it reports 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, 3 after a successful Find; a failed Find leaves
        /// it unchanged.
        /// </summary>
        internal int _openStatus;
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Used as the table name for SqlOpenTable, the name reported by FileStat and the name of
        /// the DataTable from CreateDataTable.
        /// </summary>
        internal string _fileName = "syscolor";
        /// <summary>
        /// Empty, so it adds 0 to the column count in Contains and Ordinal, which therefore is 25 +
        /// 0 = 25.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };
 
        /// <summary>
        /// The SqlInterface argument is taken by ref but only its reference is kept. The parameters
        /// are built first and Clear runs last, so every Value is non-null before any getter
        /// converts it.
        /// </summary>
        public Syscolor(ref SqlInterface SQLInt)
        {

            this.SqlInterface = SQLInt;
            paramSQLsyscolor[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // The sizes 10 and 30 are the declared VarChar lengths of the two string parameters.
            paramSQLsyscolor[1] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyscolor[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
            // Indices 3 through 24 are all created as Decimal with no precision or scale set here,
            // matching the decimal properties and indexer cases.
            paramSQLsyscolor[3] = new System.Data.SqlClient.SqlParameter("@MODE_IMAGE", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[4] = new System.Data.SqlClient.SqlParameter("@MODE_WINDOW", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[5] = new System.Data.SqlClient.SqlParameter("@MODE_GRAPHICS", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[6] = new System.Data.SqlClient.SqlParameter("@MODE_HELP", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[7] = new System.Data.SqlClient.SqlParameter("@MODE_MENU_OPTN", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[8] = new System.Data.SqlClient.SqlParameter("@MODE_CURRENT_HI", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[9] = new System.Data.SqlClient.SqlParameter("@MODE_RESPONSE", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[10] = new System.Data.SqlClient.SqlParameter("@MODE_ERROR", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[11] = new System.Data.SqlClient.SqlParameter("@MODE_POP_BORDER", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[12] = new System.Data.SqlClient.SqlParameter("@MODE_POP_TITLE", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[13] = new System.Data.SqlClient.SqlParameter("@MODE_POP_IMAGE", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[14] = new System.Data.SqlClient.SqlParameter("@MODE_POP_WINDOW", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[15] = new System.Data.SqlClient.SqlParameter("@MODE_POP_SELECT", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[16] = new System.Data.SqlClient.SqlParameter("@MODE_POP_SHADOW", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[17] = new System.Data.SqlClient.SqlParameter("@MODE_GR_AXIS", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[18] = new System.Data.SqlClient.SqlParameter("@MODE_GR_SET1", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[19] = new System.Data.SqlClient.SqlParameter("@MODE_GR_SET2", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[20] = new System.Data.SqlClient.SqlParameter("@MODE_EXTRA1", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[21] = new System.Data.SqlClient.SqlParameter("@MODE_EXTRA2", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[22] = new System.Data.SqlClient.SqlParameter("@MODE_EXTRA3", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[23] = new System.Data.SqlClient.SqlParameter("@MODE_EXTRA4", System.Data.SqlDbType.Decimal);
            paramSQLsyscolor[24] = new System.Data.SqlClient.SqlParameter("@MODE_EXTRA5", System.Data.SqlDbType.Decimal);

            // Without this call the Values would start null and the property getters would run
            // ToString or Convert on null.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to defaults: numbers to 0, strings to empty. The table handle and open
        /// state are not touched, so the table stays open.
        /// </summary>
        public override void Clear()
        {
            // Integer 0 is stored here and in the decimal slots; the getters convert it, so
            // MODE_IMAGE reads back as 0m.
            paramSQLsyscolor[0].Value = 0;
            paramSQLsyscolor[1].Value = string.Empty;
            paramSQLsyscolor[2].Value = string.Empty;
            paramSQLsyscolor[3].Value = 0;
            paramSQLsyscolor[4].Value = 0;
            paramSQLsyscolor[5].Value = 0;
            paramSQLsyscolor[6].Value = 0;
            paramSQLsyscolor[7].Value = 0;
            paramSQLsyscolor[8].Value = 0;
            paramSQLsyscolor[9].Value = 0;
            paramSQLsyscolor[10].Value = 0;
            paramSQLsyscolor[11].Value = 0;
            paramSQLsyscolor[12].Value = 0;
            paramSQLsyscolor[13].Value = 0;
            paramSQLsyscolor[14].Value = 0;
            paramSQLsyscolor[15].Value = 0;
            paramSQLsyscolor[16].Value = 0;
            paramSQLsyscolor[17].Value = 0;
            paramSQLsyscolor[18].Value = 0;
            paramSQLsyscolor[19].Value = 0;
            paramSQLsyscolor[20].Value = 0;
            paramSQLsyscolor[21].Value = 0;
            paramSQLsyscolor[22].Value = 0;
            paramSQLsyscolor[23].Value = 0;
            paramSQLsyscolor[24].Value = 0;
            // With both flags false, a following Reread makes no database call until a new Find or
            // Save succeeds.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets local state and makes no SqlInterface call. The buffer values and
        /// _tableNumber are kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Sends the whole parameter array for the current table to SqlDeleteRecord. The flags are
        /// cleared afterwards in every case, but the buffer keeps its values, so a following Save
        /// sends the same row data.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsyscolor, _tableNumber);
            _status = false;
            _found = false;
}

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not take with throwaway locals
        /// and delegates to the seven-argument version. The caller gets back only the values it
        /// passed by ref.
        /// </summary>
        public override void FileDef
          (
          ref int CurrentNumberOfRows
          )
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef
          (
          ref int CurrentNumberOfRows,
          ref int MaximumNumberOfRows
          )
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef
          (
          ref int CurrentNumberOfRows,
          ref int MaximumNumberOfRows,
          ref int NumberOfColumns
          )
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef
          (
          ref int CurrentNumberOfRows,
          ref int MaximumNumberOfRows,
          ref int NumberOfColumns,
          ref int RowLength
          )
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef
          (
          ref int CurrentNumberOfRows,
          ref int MaximumNumberOfRows,
          ref int NumberOfColumns,
          ref int RowLength,
          ref int Flags
          )
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef
          (
          ref int CurrentNumberOfRows,
          ref int MaximumNumberOfRows,
          ref int NumberOfColumns,
          ref int RowLength,
          ref int Flags,
          ref int FileVersion
          )
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

          /// <summary>
          /// Flags, FileVersion and CompressionTable are fixed values here (0, 1 and empty),
          /// whatever the caller passed in. Only the four size figures come from the database.
          /// </summary>
          public override void FileDef
          (
          ref int CurrentNumberOfRows,
          ref int MaximumNumberOfRows,
          ref int NumberOfColumns,
          ref int RowLength,
          ref int Flags,
          ref int FileVersion,
          ref string CompressionTable
          )
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Fills the row count, maximum rows, column count and row length for this table's
            // handle in place through the ref arguments.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// The file mode is read into a local and discarded, so this overload returns only the name
        /// and open status.
        /// </summary>
        public override void FileStat
          (
          ref string Filename,
          ref int OpenStatus
          )
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached fields without querying the database. For example, after Open it gives
        /// "syscolor", 1 and 0.
        /// </summary>
        public override void FileStat
          (
          ref string Filename,
          ref int OpenStatus,
          ref int FileMode
          )
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are forwarded unchanged to SqlGetRecord together with the
        /// buffer. _status follows the result, so Reread works only after a hit, and FOUND mirrors
        /// _found for callers that use the ref argument.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsyscolor, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Marks that a record is current. A miss keeps the previous value, for example 1
                // after Open.
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any record operation so _tableNumber holds the handle from SqlOpenTable.
        /// _found is not reset here, but _status is, so Reread does nothing until the next Find or
        /// Save succeeds.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the buffer for the current row only when _status is true. After a successful
        /// Find, _status is true and the reread result sets both flags. If the row is gone, both
        /// become false. When _status is false, _found is copied into _status without a query.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsyscolor, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Writes the whole buffer through SqlPutRecord. A true result sets both flags, so a Reread
        /// right after a successful Save queries the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsyscolor, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// No table handle is passed, so what is released is decided inside SqlInterface, not per
        /// table here.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through its handle, then resets the flags, sets the open status back
        /// to 1 and clears the buffer. Afterwards the object looks freshly opened with default
        /// field values.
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
        /// Appends the current buffer values to the given DataTable as one row through Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyscolor);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table's handle, using 25 as
        /// the column count.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames,
                        _tableNumber, paramSQLsyscolor.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds a DataTable named "syscolor" with columns described by the parameter array.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsyscolor);
        }

        /// <summary>
        /// Returns the flag as left by the last operation; Clear, Close, Delete and ZeroFile set it
        /// to false.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Length, precision and scale are looked up from the parameter array, not from the
        /// database.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsyscolor);
        }

        /// <summary>
        /// Uses the same field-name list, table handle and column count of 25 as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames,
                        _tableNumber, paramSQLsyscolor.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsyscolor);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsyscolor);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Clear stores 0 here, so before any Find this returns 0 rather than failing on null.
        /// </summary>
        public int RECNUM
        {
            get { return (System.Convert.ToInt32(paramSQLsyscolor[0].Value)); }
            set { paramSQLsyscolor[0].Value = value; }
        }
        /// <summary>
        /// TrimEnd removes trailing padding, so a stored "RED      " reads back as "RED". The
        /// setter stores the value as given, with no trimming or length check here.
        /// </summary>
        public string CODE
        {
            get { return (paramSQLsyscolor[1].Value.ToString().TrimEnd()); }
            set { paramSQLsyscolor[1].Value = value; }
        }
        /// <summary>
        /// Same trimming as CODE. A null assigned through the setter would make this getter throw
        /// on ToString.
        /// </summary>
        public string DESCRIPTION
        {
            get { return (paramSQLsyscolor[2].Value.ToString().TrimEnd()); }
            set { paramSQLsyscolor[2].Value = value; }
        }
        /// <summary>
        /// This getter and each decimal getter below use Convert.ToDecimal, so an integer 0 left by
        /// Clear reads as 0m, and a numeric string set through the indexer is parsed.
        /// </summary>
        public decimal MODE_IMAGE
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[3].Value)); }
            set { paramSQLsyscolor[3].Value = value; }
        }
        public decimal MODE_WINDOW
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[4].Value)); }
            set { paramSQLsyscolor[4].Value = value; }
        }
        public decimal MODE_GRAPHICS
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[5].Value)); }
            set { paramSQLsyscolor[5].Value = value; }
        }
        public decimal MODE_HELP
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[6].Value)); }
            set { paramSQLsyscolor[6].Value = value; }
        }
        public decimal MODE_MENU_OPTN
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[7].Value)); }
            set { paramSQLsyscolor[7].Value = value; }
        }
        public decimal MODE_CURRENT_HI
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[8].Value)); }
            set { paramSQLsyscolor[8].Value = value; }
        }
        public decimal MODE_RESPONSE
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[9].Value)); }
            set { paramSQLsyscolor[9].Value = value; }
        }
        public decimal MODE_ERROR
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[10].Value)); }
            set { paramSQLsyscolor[10].Value = value; }
        }
        public decimal MODE_POP_BORDER
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[11].Value)); }
            set { paramSQLsyscolor[11].Value = value; }
        }
        public decimal MODE_POP_TITLE
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[12].Value)); }
            set { paramSQLsyscolor[12].Value = value; }
        }
        public decimal MODE_POP_IMAGE
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[13].Value)); }
            set { paramSQLsyscolor[13].Value = value; }
        }
        public decimal MODE_POP_WINDOW
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[14].Value)); }
            set { paramSQLsyscolor[14].Value = value; }
        }
        public decimal MODE_POP_SELECT
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[15].Value)); }
            set { paramSQLsyscolor[15].Value = value; }
        }
        public decimal MODE_POP_SHADOW
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[16].Value)); }
            set { paramSQLsyscolor[16].Value = value; }
        }
        public decimal MODE_GR_AXIS
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[17].Value)); }
            set { paramSQLsyscolor[17].Value = value; }
        }
        public decimal MODE_GR_SET1
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[18].Value)); }
            set { paramSQLsyscolor[18].Value = value; }
        }
        public decimal MODE_GR_SET2
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[19].Value)); }
            set { paramSQLsyscolor[19].Value = value; }
        }
        public decimal MODE_EXTRA1
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[20].Value)); }
            set { paramSQLsyscolor[20].Value = value; }
        }
        public decimal MODE_EXTRA2
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[21].Value)); }
            set { paramSQLsyscolor[21].Value = value; }
        }
        public decimal MODE_EXTRA3
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[22].Value)); }
            set { paramSQLsyscolor[22].Value = value; }
        }
        public decimal MODE_EXTRA4
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[23].Value)); }
            set { paramSQLsyscolor[23].Value = value; }
        }
        public decimal MODE_EXTRA5
        {
            get { return (System.Convert.ToDecimal(paramSQLsyscolor[24].Value)); }
            set { paramSQLsyscolor[24].Value = value; }
        }

        /// <summary>
        /// Gives positional access in the same order as the parameter array: 0 is RECNUM, 1 and 2
        /// are CODE and DESCRIPTION, and 3 through 24 are the decimals, matching the ordinals used
        /// by the table metadata.
        /// </summary>
        public object this[int index]
        {
            get
            {
                // Each case applies the same conversion as the matching named property, so this[3]
                // and MODE_IMAGE return equal values.
                switch (index)
                {
                    case 0: return (System.Convert.ToInt32(paramSQLsyscolor[0].Value));
                    case 1: return (paramSQLsyscolor[1].Value.ToString().TrimEnd());
                    case 2: return (paramSQLsyscolor[2].Value.ToString().TrimEnd());
                    case 3: return (System.Convert.ToDecimal(paramSQLsyscolor[3].Value));
                    case 4: return (System.Convert.ToDecimal(paramSQLsyscolor[4].Value));
                    case 5: return (System.Convert.ToDecimal(paramSQLsyscolor[5].Value));
                    case 6: return (System.Convert.ToDecimal(paramSQLsyscolor[6].Value));
                    case 7: return (System.Convert.ToDecimal(paramSQLsyscolor[7].Value));
                    case 8: return (System.Convert.ToDecimal(paramSQLsyscolor[8].Value));
                    case 9: return (System.Convert.ToDecimal(paramSQLsyscolor[9].Value));
                    case 10: return (System.Convert.ToDecimal(paramSQLsyscolor[10].Value));
                    case 11: return (System.Convert.ToDecimal(paramSQLsyscolor[11].Value));
                    case 12: return (System.Convert.ToDecimal(paramSQLsyscolor[12].Value));
                    case 13: return (System.Convert.ToDecimal(paramSQLsyscolor[13].Value));
                    case 14: return (System.Convert.ToDecimal(paramSQLsyscolor[14].Value));
                    case 15: return (System.Convert.ToDecimal(paramSQLsyscolor[15].Value));
                    case 16: return (System.Convert.ToDecimal(paramSQLsyscolor[16].Value));
                    case 17: return (System.Convert.ToDecimal(paramSQLsyscolor[17].Value));
                    case 18: return (System.Convert.ToDecimal(paramSQLsyscolor[18].Value));
                    case 19: return (System.Convert.ToDecimal(paramSQLsyscolor[19].Value));
                    case 20: return (System.Convert.ToDecimal(paramSQLsyscolor[20].Value));
                    case 21: return (System.Convert.ToDecimal(paramSQLsyscolor[21].Value));
                    case 22: return (System.Convert.ToDecimal(paramSQLsyscolor[22].Value));
                    case 23: return (System.Convert.ToDecimal(paramSQLsyscolor[23].Value));
                    case 24: return (System.Convert.ToDecimal(paramSQLsyscolor[24].Value));
                    // An index outside 0 to 24 returns an empty string instead of throwing, so
                    // callers cannot tell a bad index from an empty text field.
                    default: return (string.Empty);
                }
            }
            set
            {
                // Values are stored without conversion. For example, this[5] = "12" stores a
                // string that the getter later converts to 12m. An index outside 0 to 24 is
                // ignored without any error.
                switch (index)
                {
                    case 0: paramSQLsyscolor[0].Value = value; break;
                    case 1: paramSQLsyscolor[1].Value = value; break;
                    case 2: paramSQLsyscolor[2].Value = value; break;
                    case 3: paramSQLsyscolor[3].Value = value; break;
                    case 4: paramSQLsyscolor[4].Value = value; break;
                    case 5: paramSQLsyscolor[5].Value = value; break;
                    case 6: paramSQLsyscolor[6].Value = value; break;
                    case 7: paramSQLsyscolor[7].Value = value; break;
                    case 8: paramSQLsyscolor[8].Value = value; break;
                    case 9: paramSQLsyscolor[9].Value = value; break;
                    case 10: paramSQLsyscolor[10].Value = value; break;
                    case 11: paramSQLsyscolor[11].Value = value; break;
                    case 12: paramSQLsyscolor[12].Value = value; break;
                    case 13: paramSQLsyscolor[13].Value = value; break;
                    case 14: paramSQLsyscolor[14].Value = value; break;
                    case 15: paramSQLsyscolor[15].Value = value; break;
                    case 16: paramSQLsyscolor[16].Value = value; break;
                    case 17: paramSQLsyscolor[17].Value = value; break;
                    case 18: paramSQLsyscolor[18].Value = value; break;
                    case 19: paramSQLsyscolor[19].Value = value; break;
                    case 20: paramSQLsyscolor[20].Value = value; break;
                    case 21: paramSQLsyscolor[21].Value = value; break;
                    case 22: paramSQLsyscolor[22].Value = value; break;
                    case 23: paramSQLsyscolor[23].Value = value; break;
                    case 24: paramSQLsyscolor[24].Value = value; break;
                }
            }
        }

    }
}
