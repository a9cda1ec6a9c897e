/*
 * Keeps one row of the cbrecdet table in memory as an array of 28 typed SqlParameter objects and
 * hands that array, together with a table handle, to SqlInterface for every read, write, delete,
 * reread and truncate. The constructor builds the parameters and calls Clear, so each slot starts
 * with a default value. Open must run first, because it is the only place that sets _tableNumber;
 * before then the handle is 0. Find, Reread and Save store whether SqlInterface succeeded in
 * _found and _status, and Reread relies on _status to decide whether there is a row to refresh.
 * The typed properties and the integer indexer read and write the same array slots, so both views
 * always show the same row.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Table wrapper that implements the AbstractTable operations for cbrecdet; callers move data
    /// in and out only through the parameter array this class owns.
    /// </summary>
    public class Cbrecdet:AbstractTable
    {
        /// <summary>
        /// Shared database gateway taken from the caller by reference; every data operation in this
        /// class goes through it, so it must be usable before Open or Find is called.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// True after the last Find, Reread or Save reported success to SqlInterface; Clear, Close,
        /// Delete and ZeroFile set it back to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Marks that the buffer holds a row that can be reread; Reread checks this flag before it
        /// contacts SqlInterface.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call; it stays
        /// at its default of 0 until Open runs.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Holds an OpenModes value stored as an int: Open and ZeroFile set Open, a successful Find
        /// sets OpenedForRead, and Close sets Closed.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The current record. Slot order is the column order: the constructor, Clear, every
        /// property and both halves of the indexer use the same fixed index for each column, so
        /// adding or moving a column means changing all of them together.
        /// </summary>
        internal SqlParameter[] paramSQLcbrecdet = new SqlParameter[28];

        /// <summary>
        /// Default for the two date slots set by Clear. It is later than _sqlMinDate, so a cleared
        /// date passes the clamp if it is written back through a setter.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lowest date the date setters will store; 1753-01-01 is the lower limit of the SQL Server
        /// datetime type.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "cbrecdet";
        /// <summary>
        /// Empty here, so Contains and Ordinal search 28 + 0 = 28 field positions.
        /// </summary>
        internal int[] overlapFieldNumbers = {  };

        /// <summary>
        /// The parameter names and sizes set here (for example VarChar 20 for the statement
        /// reference and Text for the two Nexus lists) are sent with each SqlInterface call. The
        /// Decimal parameters are created without a precision or scale.
        /// </summary>
        public Cbrecdet(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;

            paramSQLcbrecdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLcbrecdet[1] = new SqlParameter("@STATEMENTREFERENCE", SqlDbType.VarChar, 20);
            paramSQLcbrecdet[2] = new SqlParameter("@NEXUSBANK", SqlDbType.VarChar, 5);
            paramSQLcbrecdet[3] = new SqlParameter("@BANKDATE", SqlDbType.DateTime);
            paramSQLcbrecdet[4] = new SqlParameter("@BANKDESCRIPTION", SqlDbType.VarChar, 100);
            paramSQLcbrecdet[5] = new SqlParameter("@BANKREFERENCE", SqlDbType.VarChar, 50);
            paramSQLcbrecdet[6] = new SqlParameter("@DEBITAMOUNT", SqlDbType.Decimal);
            paramSQLcbrecdet[7] = new SqlParameter("@CREDITAMOUNT", SqlDbType.Decimal);
            paramSQLcbrecdet[8] = new SqlParameter("@MATCHSTATUS", SqlDbType.VarChar, 50);
            paramSQLcbrecdet[9] = new SqlParameter("@MATCHED", SqlDbType.Bit);
            paramSQLcbrecdet[10] = new SqlParameter("@LINESTATUS", SqlDbType.VarChar, 1);
            paramSQLcbrecdet[11] = new SqlParameter("@NEXUSRECNUMS", SqlDbType.Text);
            paramSQLcbrecdet[12] = new SqlParameter("@NEXUSCHEQUENUMS", SqlDbType.Text);
            paramSQLcbrecdet[13] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
            paramSQLcbrecdet[14] = new SqlParameter("@REFERENCE", SqlDbType.VarChar, 50);
            paramSQLcbrecdet[15] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 50);
            paramSQLcbrecdet[16] = new SqlParameter("@ISTAXABLE", SqlDbType.Bit);
            paramSQLcbrecdet[17] = new SqlParameter("@APPLYOLDEST", SqlDbType.Bit);
            paramSQLcbrecdet[18] = new SqlParameter("@NEXUSTYPE", SqlDbType.VarChar, 1);
            paramSQLcbrecdet[19] = new SqlParameter("@PRESENTEDAMOUNT", SqlDbType.Decimal);
            paramSQLcbrecdet[20] = new SqlParameter("@SPLITAMOUNT", SqlDbType.Decimal);
            paramSQLcbrecdet[21] = new SqlParameter("@JOURNALCODE", SqlDbType.VarChar, 10);
            paramSQLcbrecdet[22] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLcbrecdet[23] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLcbrecdet[24] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLcbrecdet[25] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLcbrecdet[26] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            paramSQLcbrecdet[27] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Gives every slot a non-null Value, so the string getters can call ToString and the
            // numeric getters can convert before any row has been read.
            Clear();
        }

        #region Overrides

        /// <summary>
        /// Resets the record buffer to defaults: 0 for numbers, empty strings, false for bits and
        /// _baseDate for dates, and clears both flags. It does not change _tableNumber, _fileIsOpen
        /// or _openStatus, so the table stays open.
        /// </summary>
        public override void Clear()
        {
            paramSQLcbrecdet[0].Value = 0;
            paramSQLcbrecdet[1].Value = string.Empty;
            paramSQLcbrecdet[2].Value = string.Empty;
            paramSQLcbrecdet[3].Value = _baseDate;
            paramSQLcbrecdet[4].Value = string.Empty;
            paramSQLcbrecdet[5].Value = string.Empty;
            paramSQLcbrecdet[6].Value = 0;
            paramSQLcbrecdet[7].Value = 0;
            paramSQLcbrecdet[8].Value = string.Empty;
            paramSQLcbrecdet[9].Value = false;
            paramSQLcbrecdet[10].Value = string.Empty;
            paramSQLcbrecdet[11].Value = string.Empty;
            paramSQLcbrecdet[12].Value = string.Empty;
            paramSQLcbrecdet[13].Value = string.Empty;
            paramSQLcbrecdet[14].Value = string.Empty;
            paramSQLcbrecdet[15].Value = string.Empty;
            // Chained assignment: ISTAXABLE and APPLYOLDEST are both set to false.
            paramSQLcbrecdet[16].Value = paramSQLcbrecdet[17].Value = false;
            paramSQLcbrecdet[18].Value = string.Empty;
            paramSQLcbrecdet[19].Value = 0;
            paramSQLcbrecdet[20].Value = 0;
            paramSQLcbrecdet[21].Value = string.Empty;
            paramSQLcbrecdet[22].Value = 0;
            paramSQLcbrecdet[23].Value = 0;
            paramSQLcbrecdet[24].Value = 0;
            paramSQLcbrecdet[25].Value = 0;
            paramSQLcbrecdet[26].Value = _baseDate;
            paramSQLcbrecdet[27].Value = string.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets only the local flags and sets the mode to Closed. It makes no SqlInterface call,
        /// and the record buffer and _tableNumber stay as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = (int)OpenModes.Closed;
        }

        /// <summary>
        /// SqlInterface receives the whole buffer and the table handle. Its return value is not
        /// used, so both flags end as false whatever the outcome, and a Reread afterwards does
        /// nothing.
        /// </summary>
        public override void Delete()
        {
            this.SqlInterface.SqlDeleteRecord(ref paramSQLcbrecdet, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload declares zeroed locals for the arguments the caller left
        /// out and forwards to the seven-argument version, so only that version fills in results.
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
        /// Flags, FileVersion and CompressionTable are fixed here at 0, 1 and empty. The row and
        /// column figures come from SqlGetTableStats for the open table handle.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
		    SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards to the three-argument overload with a local FileMode, so the caller receives
        /// only the name and the open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports cached values and does not query the database: the fixed table name, the
        /// OpenModes value last stored and _fileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Fills the buffer through SqlGetRecord, using the comparison code and index number the
        /// caller passes in. On success the mode becomes OpenedForRead; on failure _openStatus
        /// keeps its earlier value and FOUND is returned as false.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = this.SqlInterface.SqlGetRecord(ref paramSQLcbrecdet, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = (int)OpenModes.OpenedForRead;
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any data call. It obtains the table handle by name and sets _status to
        /// false, but it leaves _found and the buffer unchanged.
        /// </summary>
        public override void Open()
        {
            _tableNumber = this.SqlInterface.SqlOpenTable("cbrecdet");
            _fileIsOpen = true;
            _status = false;
            _openStatus = (int)OpenModes.Open;
        }

        public override void Relate()
        {
        }
 
        /// <summary>
        /// Refreshes the buffer only when _status is true. For example, after a successful Find and
        /// a Reread that succeeds, both flags stay true; after Delete, _status is false, so nothing
        /// is read and _status takes the old _found, which is false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = this.SqlInterface.SqlReread(ref paramSQLcbrecdet, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Sends the buffer to SqlPutRecord; a failed save leaves both flags false, so a later
        /// Reread is skipped.
        /// </summary>
        public override void Save()
        {
            _found = this.SqlInterface.SqlPutRecord(ref paramSQLcbrecdet, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Passes the call straight to SqlInterface and touches no local state.
        /// </summary>
        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table and then sets the state to match an empty table: the truncate result
        /// is overwritten, both flags end false, the mode returns to Open and Clear resets the
        /// buffer.
        /// </summary>
        public override void ZeroFile()
        {
            _found = this.SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = (int)OpenModes.Open;
            Clear();
        }

        #endregion //Overrides
        #region Added
        /// <summary>
        /// Copies the current parameter values into a new row of the given DataTable through the
        /// shared Utilities helper.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLcbrecdet);
        }

        /// <summary>
        /// Looks up the column among the field names SqlInterface holds for this table handle,
        /// using a field count of 28 parameters plus 0 overlap fields.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLcbrecdet.Length + overlapFieldNumbers.Length);
        }

	    /// <summary>
	    /// Builds the DataTable schema from the parameter definitions, so its columns follow the
	    /// slot order of paramSQLcbrecdet.
	    /// </summary>
	    public DataTable CreateDataTable()
	    {
		    return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLcbrecdet);
	    }

        public bool Found()
        {
		    return _found;
	    }

        /// <summary>
        /// The size, precision and scale lookups read the SqlParameter definitions set in the
        /// constructor, not the database schema.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLcbrecdet);
	    }

        /// <summary>
        /// Uses the same name list and field count as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLcbrecdet.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLcbrecdet);
	    }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLcbrecdet);
	    }

	    public int TableNumber()
	    {
		    return _tableNumber;
	    }
        #endregion //Added
        #region Properties
        /// <summary>
        /// Every property reads or writes one fixed slot of paramSQLcbrecdet, so a change made here
        /// is what the next Save or Delete sends.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLcbrecdet[0].Value); }
            set { paramSQLcbrecdet[0].Value = value; }
        }

        /// <summary>
        /// String getters call ToString and trim trailing spaces, so padded values read back
        /// without them. A null Value would throw on the ToString call.
        /// </summary>
        public string STATEMENTREFERENCE
        {
            get { return paramSQLcbrecdet[1].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[1].Value = value; }
        }

        public string NEXUSBANK
        {
            get { return paramSQLcbrecdet[2].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[2].Value = value; }
        }

        /// <summary>
        /// Values on or before _sqlMinDate are replaced by _sqlMinDate. For example,
        /// DateTime.MinValue (0001-01-01) is stored as 1753-01-01, while 2024-03-15 is stored
        /// unchanged.
        /// </summary>
        public DateTime BANKDATE
        {
            get { return Convert.ToDateTime(paramSQLcbrecdet[3].Value); }
            set { paramSQLcbrecdet[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string BANKDESCRIPTION
        {
            get { return paramSQLcbrecdet[4].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[4].Value = value; }
        }

        public string BANKREFERENCE
        {
            get { return paramSQLcbrecdet[5].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[5].Value = value; }
        }

        /// <summary>
        /// Numeric getters use Convert, so a DBNull value in the slot would throw
        /// InvalidCastException rather than return 0.
        /// </summary>
        public decimal DEBITAMOUNT
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[6].Value); }
            set { paramSQLcbrecdet[6].Value = value; }
        }

        public decimal CREDITAMOUNT
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[7].Value); }
            set { paramSQLcbrecdet[7].Value = value; }
        }

        public string MATCHSTATUS
        {
            get { return paramSQLcbrecdet[8].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[8].Value = value; }
        }

        /// <summary>
        /// Convert.ToBoolean accepts the false default set by Clear as well as any bool value
        /// stored by the setter.
        /// </summary>
        public bool MATCHED
        {
            get { return Convert.ToBoolean(paramSQLcbrecdet[9].Value); }
            set { paramSQLcbrecdet[9].Value = value; }
        }

        public string LINESTATUS
        {
            get { return paramSQLcbrecdet[10].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[10].Value = value; }
        }

        public string NEXUSRECNUMS
        {
            get { return paramSQLcbrecdet[11].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[11].Value = value; }
        }

        public string NEXUSCHEQUENUMS
        {
            get { return paramSQLcbrecdet[12].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[12].Value = value; }
        }

        public string DISSECTION
        {
            get { return paramSQLcbrecdet[13].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[13].Value = value; }
        }

        public string REFERENCE
        {
            get { return paramSQLcbrecdet[14].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[14].Value = value; }
        }

        public string DESCRIPTION
        {
            get { return paramSQLcbrecdet[15].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[15].Value = value; }
        }

        public bool ISTAXABLE
        {
            get { return Convert.ToBoolean(paramSQLcbrecdet[16].Value); }
            set { paramSQLcbrecdet[16].Value = value; }
        }

        public bool APPLYOLDEST
        {
            get { return Convert.ToBoolean(paramSQLcbrecdet[17].Value); }
            set { paramSQLcbrecdet[17].Value = value; }
        }

        public string NEXUSTYPE
        {
            get { return paramSQLcbrecdet[18].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[18].Value = value; }
        }

        public decimal PRESENTEDAMOUNT
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[19].Value); }
            set { paramSQLcbrecdet[19].Value = value; }
        }

        public decimal SPLITAMOUNT
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[20].Value); }
            set { paramSQLcbrecdet[20].Value = value; }
        }

        public string JOURNALCODE
        {
            get { return paramSQLcbrecdet[21].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[21].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[22].Value); }
            set { paramSQLcbrecdet[22].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[23].Value); }
            set { paramSQLcbrecdet[23].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[24].Value); }
            set { paramSQLcbrecdet[24].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLcbrecdet[25].Value); }
            set { paramSQLcbrecdet[25].Value = value; }
        }

        /// <summary>
        /// Uses the same _sqlMinDate clamp as BANKDATE, so both date slots follow one rule.
        /// </summary>
        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLcbrecdet[26].Value); }
            set { paramSQLcbrecdet[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public string SPARE_STR
        {
            get { return paramSQLcbrecdet[27].Value.ToString().TrimEnd(); }
            set { paramSQLcbrecdet[27].Value = value; }
        }

        /// <summary>
        /// Index n maps to slot n in the order the constructor declares. The getter converts to the
        /// same types as the named properties; for example, index 6 returns a boxed decimal, just
        /// as DEBITAMOUNT does.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLcbrecdet[0].Value);
                    case 1:
                        return paramSQLcbrecdet[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLcbrecdet[2].Value.ToString().TrimEnd();
                    case 3:
                        return Convert.ToDateTime(paramSQLcbrecdet[3].Value);
                    case 4:
                        return paramSQLcbrecdet[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLcbrecdet[5].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(paramSQLcbrecdet[6].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLcbrecdet[7].Value);
                    case 8:
                        return paramSQLcbrecdet[8].Value.ToString().TrimEnd();
                    case 9:
                        return Convert.ToBoolean(paramSQLcbrecdet[9].Value);
                    case 10:
                        return paramSQLcbrecdet[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLcbrecdet[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLcbrecdet[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLcbrecdet[13].Value.ToString().TrimEnd();
                    case 14:
                        return paramSQLcbrecdet[14].Value.ToString().TrimEnd();
                    case 15:
                        return paramSQLcbrecdet[15].Value.ToString().TrimEnd();
                    case 16:
                        return Convert.ToBoolean(paramSQLcbrecdet[16].Value);
                    case 17:
                        return Convert.ToBoolean(paramSQLcbrecdet[17].Value);
                    case 18:
                        return paramSQLcbrecdet[18].Value.ToString().TrimEnd();
                    case 19:
                        return Convert.ToDecimal(paramSQLcbrecdet[19].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLcbrecdet[20].Value);
                    case 21:
                        return paramSQLcbrecdet[21].Value.ToString().TrimEnd();
                    case 22:
                        return Convert.ToDecimal(paramSQLcbrecdet[22].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLcbrecdet[23].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLcbrecdet[24].Value);
                    case 25:
                        return Convert.ToDecimal(paramSQLcbrecdet[25].Value);
                    case 26:
                        return Convert.ToDateTime(paramSQLcbrecdet[26].Value);
                    case 27:
                        return paramSQLcbrecdet[27].Value.ToString().TrimEnd();
                }
                // Any index outside 0 to 27, such as 28 or -1, returns an empty string instead of
                // throwing.
                return string.Empty;
            }
            set
            {
                // The setter stores the object as given, without type conversion, except for the
                // two date slots. An out-of-range index changes nothing and raises no error.
                switch (index)
                {
                    case 0:
                        paramSQLcbrecdet[0].Value = value;
                        break;
                    case 1:
                        paramSQLcbrecdet[1].Value = value;
                        break;
                    case 2:
                        paramSQLcbrecdet[2].Value = value;
                        break;
                    case 3:
                        // Convert.ToDateTime throws if the value is not a date or a parsable
                        // string. A null value converts to DateTime.MinValue, so it is stored as
                        // _sqlMinDate.
                        paramSQLcbrecdet[3].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 4:
                        paramSQLcbrecdet[4].Value = value;
                        break;
                    case 5:
                        paramSQLcbrecdet[5].Value = value;
                        break;
                    case 6:
                        paramSQLcbrecdet[6].Value = value;
                        break;
                    case 7:
                        paramSQLcbrecdet[7].Value = value;
                        break;
                    case 8:
                        paramSQLcbrecdet[8].Value = value;
                        break;
                    case 9:
                        paramSQLcbrecdet[9].Value = value;
                        break;
                    case 10:
                        paramSQLcbrecdet[10].Value = value;
                        break;
                    case 11:
                        paramSQLcbrecdet[11].Value = value;
                        break;
                    case 12:
                        paramSQLcbrecdet[12].Value = value;
                        break;
                    case 13:
                        paramSQLcbrecdet[13].Value = value;
                        break;
                    case 14:
                        paramSQLcbrecdet[14].Value = value;
                        break;
                    case 15:
                        paramSQLcbrecdet[15].Value = value;
                        break;
                    case 16:
                        paramSQLcbrecdet[16].Value = value;
                        break;
                    case 17:
                        paramSQLcbrecdet[17].Value = value;
                        break;
                    case 18:
                        paramSQLcbrecdet[18].Value = value;
                        break;
                    case 19:
                        paramSQLcbrecdet[19].Value = value;
                        break;
                    case 20:
                        paramSQLcbrecdet[20].Value = value;
                        break;
                    case 21:
                        paramSQLcbrecdet[21].Value = value;
                        break;
                    case 22:
                        paramSQLcbrecdet[22].Value = value;
                        break;
                    case 23:
                        paramSQLcbrecdet[23].Value = value;
                        break;
                    case 24:
                        paramSQLcbrecdet[24].Value = value;
                        break;
                    case 25:
                        paramSQLcbrecdet[25].Value = value;
                        break;
                    case 26:
                        // The same clamp as index 3, so writing through the indexer and through
                        // SPARE_DATE stores the same date.
                        paramSQLcbrecdet[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 27:
                        paramSQLcbrecdet[27].Value = value;
                        break;
                }
            }
        }

        #endregion //Properties
    }
}
