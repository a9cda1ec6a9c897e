/*
 * Wraps the faglint table as a single in-memory row buffer: fifteen SqlParameter objects hold the
 * current row's column values, and typed properties plus an integer indexer read and write them.
 * Open asks the shared SqlInterface for a table number, and Find, Save, Delete, Reread and
 * ZeroFile then pass that number and the whole parameter array to SqlInterface. A hit from Find or
 * Save sets _found and _status, and Reread relies on that. Clear resets every value to a typed
 * default and drops both flags. Call Open before any record operation, because _tableNumber stays
 * 0 until then.
 */
namespace Brarara
{
    public class Faglint : AbstractTable
    {
        /// <summary>
        /// Shared database gateway passed in by reference at construction. Every record, stats,
        /// truncate and unlock call goes through it, along with the field-name list used by
        /// Contains and Ordinal.
        /// </summary>
        internal Brarara.SqlInterface SqlInterface;
        /// <summary>
        /// Set by Open and cleared by Close. Nothing in this class reads it, so it does not block
        /// record calls made on a closed table.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread. It is false after Clear, Close, Delete and
        /// ZeroFile, and Found and the Find out-argument report it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Says whether the buffer holds a row that can be reread. Reread only goes back to the
        /// database while this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable, which identifies this table in every SqlInterface call.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Returned by FileStat as FileMode. This class never assigns it, so it keeps its default
        /// unless other code sets it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat: 0 after Close, 1 after Open or ZeroFile, 3 after a successful
        /// Find. A failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The row buffer. Slot order is fixed, runs from 0 for RECNUM to 14 for SPARE_STR, and
        /// matches the properties, the indexer and the array length used by Contains and Ordinal.
        /// The VarChar sizes give the maximum lengths.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLfaglint = new System.Data.SqlClient.SqlParameter[15];
        /// <summary>
        /// Default DATE_RAISED that Clear writes directly, without the setter's clamp.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound enforced by the DATE_RAISED setters. It matches the earliest value the SQL
        /// Server datetime type can store.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "faglint";
        /// <summary>
        /// Empty, so it adds nothing to the column count that Contains and Ordinal pass on.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] {};
        /// <summary>
        /// Builds all fifteen parameters with their SQL types first, because Clear assigns to every
        /// slot and would fail on a null entry.
        /// </summary>
        public Faglint(ref Brarara.SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
            this.paramSQLfaglint[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            this.paramSQLfaglint[1] = new System.Data.SqlClient.SqlParameter("@ASSET_ID", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLfaglint[2] = new System.Data.SqlClient.SqlParameter("@TRAN_NUM", System.Data.SqlDbType.VarChar, 10);
            this.paramSQLfaglint[3] = new System.Data.SqlClient.SqlParameter("@LINE_NUM", System.Data.SqlDbType.Decimal);
            this.paramSQLfaglint[4] = new System.Data.SqlClient.SqlParameter("@DATE_RAISED", System.Data.SqlDbType.DateTime);
            this.paramSQLfaglint[5] = new System.Data.SqlClient.SqlParameter("@CR_DR", System.Data.SqlDbType.VarChar, 2);
            this.paramSQLfaglint[6] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLfaglint[7] = new System.Data.SqlClient.SqlParameter("@ACCOUNT", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLfaglint[8] = new System.Data.SqlClient.SqlParameter("@AMOUNT", System.Data.SqlDbType.Decimal);
            this.paramSQLfaglint[9] = new System.Data.SqlClient.SqlParameter("@GL_REF", System.Data.SqlDbType.VarChar, 8);
            this.paramSQLfaglint[10] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.Decimal);
            this.paramSQLfaglint[11] = new System.Data.SqlClient.SqlParameter("@CONTRA_BRANCH", System.Data.SqlDbType.VarChar, 5);
            this.paramSQLfaglint[12] = new System.Data.SqlClient.SqlParameter("@CONTRA_ACCOUNT", System.Data.SqlDbType.VarChar, 15);
            this.paramSQLfaglint[13] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            this.paramSQLfaglint[14] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 17);
            // Gives a new object typed default values rather than null Values, so the getters can
            // convert them right away.
            this.Clear();
            return;
        }

        /// <summary>
        /// Resets the buffer to typed defaults: 0 for numerics, empty for strings, _baseDate for
        /// the date. Both flags go false, so a following Reread does not touch the database.
        /// </summary>
        public override void Clear()
        {
            this.paramSQLfaglint[0].Value = 0;
            this.paramSQLfaglint[1].Value = string.Empty;
            this.paramSQLfaglint[2].Value = string.Empty;
            this.paramSQLfaglint[3].Value = 0;
            this.paramSQLfaglint[4].Value = this._baseDate;
            this.paramSQLfaglint[5].Value = string.Empty;
            this.paramSQLfaglint[6].Value = string.Empty;
            this.paramSQLfaglint[7].Value = string.Empty;
            this.paramSQLfaglint[8].Value = 0;
            this.paramSQLfaglint[9].Value = string.Empty;
            this.paramSQLfaglint[10].Value = 0;
            this.paramSQLfaglint[11].Value = string.Empty;
            this.paramSQLfaglint[12].Value = string.Empty;
            this.paramSQLfaglint[13].Value = 0;
            this.paramSQLfaglint[14].Value = string.Empty;
            this._status = false;
            this._found = false;
            return;
        }

        /// <summary>
        /// Only resets local flags and status. It makes no SqlInterface call and leaves the buffer
        /// values and _tableNumber as they are.
        /// </summary>
        public override void Close()
        {
            this._status = false;
            this._found = false;
            this._fileIsOpen = false;
            this._openStatus = 0;
            return;
        }

        /// <summary>
        /// Deletes whatever row the current buffer values identify, as SqlDeleteRecord reads them
        /// from the array.
        /// </summary>
        public override void Delete()
        {
            // The return value is not kept. The flags are forced to false afterwards whether or
            // not a row was removed.
            this.SqlInterface.SqlDeleteRecord(ref this.paramSQLfaglint, this._tableNumber);
            this._status = false;
            this._found = false;
            return;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it lacks with throwaway locals and
        /// delegates to the seven-argument version, so that version is the only place the values
        /// come from.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            return;
        }

        /// <summary>
        /// Row count, maximum rows, columns and row length come from SqlGetTableStats. Flags,
        /// FileVersion and CompressionTable are fixed here, and any values the caller passes in for
        /// them are overwritten.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three are set before the stats call, so they hold 0, 1 and empty even if
            // SqlGetTableStats leaves the other outputs alone.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            this.SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
            return;
        }

        /// <summary>
        /// Shorter form that discards FileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
            return;
        }

        /// <summary>
        /// Reports cached state only. Filename is always "faglint", and nothing here queries the
        /// database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
            return;
        }

        /// <summary>
        /// relativeOperator and index are passed straight to SqlGetRecord, which reads search
        /// values from the buffer. The returned flag becomes _found, _status and the FOUND
        /// out-argument.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            this._found = this.SqlInterface.SqlGetRecord(ref this.paramSQLfaglint, this._tableNumber, relativeOperator, index);
            this._status = this._found;
            // Only a hit raises _openStatus to 3. A miss keeps the earlier status, for example 1
            // right after Open.
            if (this._found)
            {
                this._openStatus = 3;
            }
            FOUND = this._found;
            return;
        }

        /// <summary>
        /// Obtains the table handle, resets _status so an immediate Reread is a no-op, and sets
        /// status 1.
        /// </summary>
        public override void Open()
        {
            this._tableNumber = this.SqlInterface.SqlOpenTable("faglint");
            this._fileIsOpen = true;
            this._status = false;
            this._openStatus = 1;
            return;
        }

        /// <summary>
        /// Has no body here, so related tables are not loaded.
        /// </summary>
        public override void Relate()
        {
            return;
        }

        /// <summary>
        /// Refreshes the buffer only when the last operation left a row in it. Otherwise the flags
        /// stay false.
        /// </summary>
        public override void Reread()
        {
            // After a successful Find or Save, _status is true and SqlReread runs. After Clear or
            // Delete it is false, so the call is skipped and _found stays false.
            if (this._status)
            {
                this._found = this.SqlInterface.SqlReread(ref this.paramSQLfaglint, this._tableNumber);
            }
            // When SqlReread fails, _status drops to false, and further Reread calls do nothing
            // until a Find or Save succeeds.
            this._status = this._found;
            return;
        }

        /// <summary>
        /// Writes the whole buffer through SqlPutRecord. Success is kept in both flags, so a
        /// following Reread will refresh the same row.
        /// </summary>
        public override void Save()
        {
            this._found = this.SqlInterface.SqlPutRecord(ref this.paramSQLfaglint, this._tableNumber);
            this._status = this._found;
            return;
        }

        public override void Unlock()
        {
            this.SqlInterface.SqlUnlock();
            return;
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then leaves both flags false, status 1 and
        /// the buffer cleared, whatever the truncate call returns.
        /// </summary>
        public override void ZeroFile()
        {
            this._found = this.SqlInterface.SqlTruncateTable(this._tableNumber);
            this._status = false;
            this._found = false;
            this._openStatus = 1;
            this.Clear();
            return;
        }

        /// <summary>
        /// Appends the buffer's current values as a row of dt, in the slot order of the parameter
        /// array.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLfaglint);
            return;
        }

        /// <summary>
        /// The column count passed is 15 here (array length plus zero overlap fields), and it goes
        /// along with the table number and SqlInterface's field-name list.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLfaglint.Length + this.overlapFieldNumbers.Length);
        }

        public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(this._fileName, ref this.paramSQLfaglint);
        }

        public bool Found()
        {
            return this._found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale take their answers from the parameter definitions, not
        /// from the database.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref this.paramSQLfaglint);
        }

        /// <summary>
        /// Uses the same field-name list and count of 15 as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, this.paramSQLfaglint.Length + this.overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref this.paramSQLfaglint);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref this.paramSQLfaglint);
        }

        public int TableNumber()
        {
            return this._tableNumber;
        }

        /// <summary>
        /// Each property reads or writes one fixed slot of the buffer. Numeric getters convert with
        /// System.Convert, and string getters trim trailing spaces.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return System.Convert.ToInt32(this.paramSQLfaglint[0].Value);
            }
            set
            {
                this.paramSQLfaglint[0].Value = value;
            }
        }

        /// <summary>
        /// The getter strips trailing padding, so a stored "A1   " reads back as "A1". The setter
        /// stores the value untrimmed.
        /// </summary>
        public string ASSET_ID
        {
            get
            {
                return this.paramSQLfaglint[1].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[1].Value = value;
            }
        }

        public string TRAN_NUM
        {
            get
            {
                return this.paramSQLfaglint[2].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[2].Value = value;
            }
        }

        public decimal LINE_NUM
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLfaglint[3].Value);
            }
            set
            {
                this.paramSQLfaglint[3].Value = value;
            }
        }

        /// <summary>
        /// The setter replaces any date at or before _sqlMinDate with _sqlMinDate. For example,
        /// DateTime.MinValue is stored as _sqlMinDate, while _baseDate is later and is stored
        /// unchanged.
        /// </summary>
        public System.DateTime DATE_RAISED
        {
            get
            {
                return System.Convert.ToDateTime(this.paramSQLfaglint[4].Value);
            }
            set
            {
                object[] objectValue = new object[] {
                    (object)System.Convert.ToDateTime(value),
                    (object)this._sqlMinDate
                };
                // Uses a strict greater-than, so a value equal to _sqlMinDate takes the else
                // branch, which stores the same date anyway.
                this.paramSQLfaglint[4].Value = (object)(System.Convert.ToDateTime(objectValue[0]) > System.Convert.ToDateTime(objectValue[1]) ? value : this._sqlMinDate);
            }
        }

        public string CR_DR
        {
            get
            {
                return this.paramSQLfaglint[5].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[5].Value = value;
            }
        }

        public string BRANCH
        {
            get
            {
                return this.paramSQLfaglint[6].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[6].Value = value;
            }
        }

        public string ACCOUNT
        {
            get
            {
                return this.paramSQLfaglint[7].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[7].Value = value;
            }
        }

        public decimal AMOUNT
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLfaglint[8].Value);
            }
            set
            {
                this.paramSQLfaglint[8].Value = value;
            }
        }

        public string GL_REF
        {
            get
            {
                return this.paramSQLfaglint[9].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[9].Value = value;
            }
        }

        public decimal STATUS
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLfaglint[10].Value);
            }
            set
            {
                this.paramSQLfaglint[10].Value = value;
            }
        }

        public string CONTRA_BRANCH
        {
            get
            {
                return this.paramSQLfaglint[11].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[11].Value = value;
            }
        }

        public string CONTRA_ACCOUNT
        {
            get
            {
                return this.paramSQLfaglint[12].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[12].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return System.Convert.ToDecimal(this.paramSQLfaglint[13].Value);
            }
            set
            {
                this.paramSQLfaglint[13].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return this.paramSQLfaglint[14].Value.ToString().TrimEnd();
            }
            set
            {
                this.paramSQLfaglint[14].Value = value;
            }
        }

        /// <summary>
        /// Gives positional access by slot number 0 to 14, with the same conversions and trimming
        /// as the named properties. This lets callers loop over columns.
        /// </summary>
        public System.Object this[System.Int32 index]

        {
            get
            {
                switch (index)
                {
                    case 0:
                        return System.Convert.ToInt32(this.paramSQLfaglint[0].Value);
                    case 1:
                        return this.paramSQLfaglint[1].Value.ToString().TrimEnd();
                    case 2:
                        return this.paramSQLfaglint[2].Value.ToString().TrimEnd();
                    case 3:
                        return System.Convert.ToDecimal(this.paramSQLfaglint[3].Value);
                    case 4:
                        return System.Convert.ToDateTime(this.paramSQLfaglint[4].Value);
                    case 5:
                        return this.paramSQLfaglint[5].Value.ToString().TrimEnd();
                    case 6:
                        return this.paramSQLfaglint[6].Value.ToString().TrimEnd();
                    case 7:
                        return this.paramSQLfaglint[7].Value.ToString().TrimEnd();
                    case 8:
                        return System.Convert.ToDecimal(this.paramSQLfaglint[8].Value);
                    case 9:
                        return this.paramSQLfaglint[9].Value.ToString().TrimEnd();
                    case 10:
                        return System.Convert.ToDecimal(this.paramSQLfaglint[10].Value);
                    case 11:
                        return this.paramSQLfaglint[11].Value.ToString().TrimEnd();
                    case 12:
                        return this.paramSQLfaglint[12].Value.ToString().TrimEnd();
                    case 13:
                        return System.Convert.ToDecimal(this.paramSQLfaglint[13].Value);
                    case 14:
                        return this.paramSQLfaglint[14].Value.ToString().TrimEnd();
                }
                // An index outside 0 to 14 returns an empty string instead of throwing.
                return string.Empty;
            }
            // Setting an index outside 0 to 14 matches no case and is silently ignored.
            set
            {
                switch (index)
                {
                    case 0:
                        this.paramSQLfaglint[0].Value = value;
                        return;
                    case 1:
                        this.paramSQLfaglint[1].Value = value;
                        return;
                    case 2:
                        this.paramSQLfaglint[2].Value = value;
                        return;
                    case 3:
                        this.paramSQLfaglint[3].Value = value;
                        return;
                    // Applies the same _sqlMinDate clamp as DATE_RAISED. The value is converted
                    // only for the comparison, and when it is later than the minimum the original
                    // object is stored, not the converted DateTime.
                    case 4:
                        object[] objectValue = new object[] {
                            (object)System.Convert.ToDateTime(value),
                            (object)this._sqlMinDate
                        };
                        // For example, a value of DateTime.MinValue fails the comparison, so
                        // _sqlMinDate is stored in slot 4.
                        this.paramSQLfaglint[4].Value = System.Convert.ToDateTime(objectValue[0]) > System.Convert.ToDateTime(objectValue[1]) ? value : (object)this._sqlMinDate;
                        return;
                    case 5:
                        this.paramSQLfaglint[5].Value = value;
                        return;
                    case 6:
                        this.paramSQLfaglint[6].Value = value;
                        return;
                    case 7:
                        this.paramSQLfaglint[7].Value = value;
                        return;
                    case 8:
                        this.paramSQLfaglint[8].Value = value;
                        return;
                    case 9:
                        this.paramSQLfaglint[9].Value = value;
                        return;
                    case 10:
                        this.paramSQLfaglint[10].Value = value;
                        return;
                    case 11:
                        this.paramSQLfaglint[11].Value = value;
                        return;
                    case 12:
                        this.paramSQLfaglint[12].Value = value;
                        return;
                    case 13:
                        this.paramSQLfaglint[13].Value = value;
                        return;
                    case 14:
                        this.paramSQLfaglint[14].Value = value;
                        return;
                }
            }
        }
    }
}
