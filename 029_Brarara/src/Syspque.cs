/*
 * Holds one row of the syspque table in memory as 23 SqlParameter objects and moves it to and from
 * the database through a shared SqlInterface. Typed properties and an int indexer read and write
 * the parameter values. Seven more properties carve fixed-width sub-fields out of the OTHER_INFO
 * and OTHER_INFO2 strings, and the indexer exposes them as positions 23 to 29. Open must run first
 * because it sets _tableNumber, which every database call and the Contains and Ordinal lookups
 * pass along. After Open, Find, Reread, Save and Delete hand the parameter array to SqlInterface
 * and record the outcome in _found and _status, which Found reports.
 */
using System;
using Brarara;

namespace Brarara
{

    /// <summary>
    /// A row buffer behind the AbstractTable lifecycle (Open, Find, Save, Delete, Close). Each
    /// override forwards to SqlInterface using the table number that Open obtained.
    /// </summary>
    public class Syspque : AbstractTable //Generic Table
    {
        /// <summary>
        /// Shared connection object passed in by reference at construction. Every database call
        /// goes through it, and Contains and Ordinal read its NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The empty date that Clear writes into both date parameters.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound enforced by the date setters, matching the start of the SQL Server datetime
        /// range. A value not later than it is replaced: DateTime.MinValue is stored as 1753-01-01,
        /// while the 1900-01-01 default passes through.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Positions 0 to 22 are the column order shared by the indexer, Clear and the property
        /// accessors. The whole array is passed by ref to SqlInterface and Utilities.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsyspque = new System.Data.SqlClient.SqlParameter[23];

        internal bool _fileIsOpen = false;
        internal bool _found = false;
        internal bool _status = false;
        /// <summary>
        /// Stays 0 until Open assigns the number returned by SqlOpenTable.
        /// </summary>
        internal int _tableNumber = 0;
        internal string _fileName = "syspque";
        internal int _fileMode = 0;
        /// <summary>
        /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 after a successful Find.
        /// </summary>
        internal int _openStatus = 0;

        /// <summary>
        /// Builds every parameter with its SQL type and declared size, then calls Clear. A new
        /// SqlParameter has a null Value, and the string getters call ToString on Value, so Clear
        /// must run before any read.
        /// </summary>
        public Syspque(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;

            paramSQLsyspque[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsyspque[1] = new System.Data.SqlClient.SqlParameter("@SEQID", System.Data.SqlDbType.Decimal);
            paramSQLsyspque[2] = new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyspque[3] = new System.Data.SqlClient.SqlParameter("@SUB_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyspque[4] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyspque[5] = new System.Data.SqlClient.SqlParameter("@FILE", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyspque[6] = new System.Data.SqlClient.SqlParameter("@SUBMITTED_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsyspque[7] = new System.Data.SqlClient.SqlParameter("@SUBMITTED_HOUR", System.Data.SqlDbType.Decimal);
            paramSQLsyspque[8] = new System.Data.SqlClient.SqlParameter("@SUBMITTED_MIN", System.Data.SqlDbType.Decimal);
            paramSQLsyspque[9] = new System.Data.SqlClient.SqlParameter("@SUBMITTED_SEC", System.Data.SqlDbType.Decimal);
            paramSQLsyspque[10] = new System.Data.SqlClient.SqlParameter("@USER", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyspque[11] = new System.Data.SqlClient.SqlParameter("@SEARCH_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyspque[12] = new System.Data.SqlClient.SqlParameter("@SEARCH_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLsyspque[13] = new System.Data.SqlClient.SqlParameter("@TRANSACTION", System.Data.SqlDbType.VarChar, 20);
            paramSQLsyspque[14] = new System.Data.SqlClient.SqlParameter("@ACTION_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsyspque[15] = new System.Data.SqlClient.SqlParameter("@ACTION_HOUR", System.Data.SqlDbType.Decimal);
            paramSQLsyspque[16] = new System.Data.SqlClient.SqlParameter("@ACTION_MIN", System.Data.SqlDbType.Decimal);
            paramSQLsyspque[17] = new System.Data.SqlClient.SqlParameter("@ACTION_SEC", System.Data.SqlDbType.Decimal);
            paramSQLsyspque[18] = new System.Data.SqlClient.SqlParameter("@MESSAGE_TEXT", System.Data.SqlDbType.Text);
            paramSQLsyspque[19] = new System.Data.SqlClient.SqlParameter("@ERROR_REASON", System.Data.SqlDbType.VarChar, 80);
            paramSQLsyspque[20] = new System.Data.SqlClient.SqlParameter("@AUDITED", System.Data.SqlDbType.VarChar, 1);
            paramSQLsyspque[21] = new System.Data.SqlClient.SqlParameter("@OTHER_INFO", System.Data.SqlDbType.VarChar, 255);
            paramSQLsyspque[22] = new System.Data.SqlClient.SqlParameter("@OTHER_INFO2", System.Data.SqlDbType.VarChar, 255);

            Clear();
        }

        /// <summary>
        /// Numeric getters go through Convert, so a Value stored as a string such as "12" still
        /// reads back as 12. The setters store the value as given.
        /// </summary>
        public Int32 RECNUM
        {
            set { this.paramSQLsyspque[0].Value = value; }
            get { return System.Convert.ToInt32(paramSQLsyspque[0].Value); }
        }
        public decimal SEQID
        {
            set { this.paramSQLsyspque[1].Value = value; }
            get { return System.Convert.ToDecimal(paramSQLsyspque[1].Value); }
        }
        /// <summary>
        /// String getters strip trailing spaces, so a padded "A   " reads as "A". A null Value
        /// would throw here. Setters do not cut the value to the declared size of 1.
        /// </summary>
        public string TYPE
        {
            set { this.paramSQLsyspque[2].Value = value; }
            get { return paramSQLsyspque[2].Value.ToString().TrimEnd(); }
        }
        public string SUB_TYPE
        {
            set { this.paramSQLsyspque[3].Value = value; }
            get { return paramSQLsyspque[3].Value.ToString().TrimEnd(); }
        }
        public string STATUS
        {
            set { this.paramSQLsyspque[4].Value = value; }
            get { return paramSQLsyspque[4].Value.ToString().TrimEnd(); }
        }
        public string FILE
        {
            set { this.paramSQLsyspque[5].Value = value; }
            get { return paramSQLsyspque[5].Value.ToString().TrimEnd(); }
        }
        public System.DateTime SUBMITTED_DATE
        {
            // Clamps to _sqlMinDate before storing. A default DateTime becomes 1753-01-01, so the
            // getter never returns a date earlier than that after a set.
            set { this.paramSQLsyspque[6].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
            get { return System.Convert.ToDateTime(paramSQLsyspque[6].Value); }
        }
        public decimal SUBMITTED_HOUR
        {
            set { this.paramSQLsyspque[7].Value = value; }
            get { return System.Convert.ToDecimal(paramSQLsyspque[7].Value); }
        }
        public decimal SUBMITTED_MIN
        {
            set { this.paramSQLsyspque[8].Value = value; }
            get { return System.Convert.ToDecimal(paramSQLsyspque[8].Value); }
        }
        public decimal SUBMITTED_SEC
        {
            set { this.paramSQLsyspque[9].Value = value; }
            get { return System.Convert.ToDecimal(paramSQLsyspque[9].Value); }
        }
        public string USER
        {
            set { this.paramSQLsyspque[10].Value = value; }
            get { return paramSQLsyspque[10].Value.ToString().TrimEnd(); }
        }
        public string SEARCH_TYPE
        {
            set { this.paramSQLsyspque[11].Value = value; }
            get { return paramSQLsyspque[11].Value.ToString().TrimEnd(); }
        }
        public string SEARCH_CODE
        {
            set { this.paramSQLsyspque[12].Value = value; }
            get { return paramSQLsyspque[12].Value.ToString().TrimEnd(); }
        }
        public string TRANSACTION
        {
            set { this.paramSQLsyspque[13].Value = value; }
            get { return paramSQLsyspque[13].Value.ToString().TrimEnd(); }
        }
        /// <summary>
        /// Same clamp as SUBMITTED_DATE.
        /// </summary>
        public System.DateTime ACTION_DATE
        {
            set { this.paramSQLsyspque[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
            get { return System.Convert.ToDateTime(paramSQLsyspque[14].Value); }
        }
        public decimal ACTION_HOUR
        {
            set { this.paramSQLsyspque[15].Value = value; }
            get { return System.Convert.ToDecimal(paramSQLsyspque[15].Value); }
        }
        public decimal ACTION_MIN
        {
            set { this.paramSQLsyspque[16].Value = value; }
            get { return System.Convert.ToDecimal(paramSQLsyspque[16].Value); }
        }
        public decimal ACTION_SEC
        {
            set { this.paramSQLsyspque[17].Value = value; }
            get { return System.Convert.ToDecimal(paramSQLsyspque[17].Value); }
        }
        public string MESSAGE_TEXT
        {
            set { this.paramSQLsyspque[18].Value = value; }
            get { return paramSQLsyspque[18].Value.ToString().TrimEnd(); }
        }
        public string ERROR_REASON
        {
            set { this.paramSQLsyspque[19].Value = value; }
            get { return paramSQLsyspque[19].Value.ToString().TrimEnd(); }
        }
        public string AUDITED
        {
            set { this.paramSQLsyspque[20].Value = value; }
            get { return paramSQLsyspque[20].Value.ToString().TrimEnd(); }
        }
        public string OTHER_INFO
        {
            set { this.paramSQLsyspque[21].Value = value; }
            get { return paramSQLsyspque[21].Value.ToString().TrimEnd(); }
        }
        public string OTHER_INFO2
        {
            set { this.paramSQLsyspque[22].Value = value; }
            get { return paramSQLsyspque[22].Value.ToString().TrimEnd(); }
        }

        /// <summary>
        /// OTHER_INFO is treated as a 255-character fixed-width record. Name occupies 0–34, contact
        /// 35–69, ID 70–129, branch 130–134 and sender ID 135–194; positions 195–254 are not used
        /// by any property here. Because the getter pads to 255 first, a short or empty OTHER_INFO
        /// reads as blanks rather than throwing.
        /// </summary>
        public string RECIPIENT_NAME
        {
            // Pads the record to 255, removes the 35-character slot, then inserts the value padded
            // or cut to exactly 35, so the neighbouring slots keep their offsets. Setting "ACME"
            // on an empty OTHER_INFO stores "ACME" plus 251 spaces. A 40-character name keeps only
            // its first 35. A null value throws on ToString.
            set { this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(0, 35).Insert(0, value.ToString().PadRight(35).Substring(0, 35)).Substring(0, 255); }
            get { return OTHER_INFO.PadRight(255).Substring(0, 35).TrimEnd(); }
        }
        public string RECIPIENT_CONTACT
        {
            // Same splice at offset 35, width 35. After any sub-field set, OTHER_INFO is exactly
            // 255 characters, which matches the parameter size.
            set { this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(35, 35).Insert(35, value.ToString().PadRight(35).Substring(0, 35)).Substring(0, 255); }
            get { return OTHER_INFO.PadRight(255).Substring(35, 35).TrimEnd(); }
        }
        public string RECIPIENT_ID
        {
            // Slot 70–129 is 60 characters wide, so a value is padded or cut to 60.
            set { this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(70, 60).Insert(70, value.ToString().PadRight(60).Substring(0, 60)).Substring(0, 255); }
            get { return OTHER_INFO.PadRight(255).Substring(70, 60).TrimEnd(); }
        }
        public string SENDER_BRANCH
        {
            // Five-character slot at 130. "LONDON1" is stored as "LONDO".
            set { this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(130, 5).Insert(130, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 255); }
            get { return OTHER_INFO.PadRight(255).Substring(130, 5).TrimEnd(); }
        }
        public string SENDER_ID
        {
            // Sixty-character slot at 135, ending at 194.
            set { this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(135, 60).Insert(135, value.ToString().PadRight(60).Substring(0, 60)).Substring(0, 255); }
            get { return OTHER_INFO.PadRight(255).Substring(135, 60).TrimEnd(); }
        }
        /// <summary>
        /// OTHER_INFO2 uses the same fixed-width scheme: subject in 0–79 and attachment type in
        /// 80–89, with 90–254 untouched by these properties.
        /// </summary>
        public string SUBJECT
        {
            set { this.OTHER_INFO2 = this.OTHER_INFO2.PadRight(255).Remove(0, 80).Insert(0, value.ToString().PadRight(80).Substring(0, 80)).Substring(0, 255); }
            get { return OTHER_INFO2.PadRight(255).Substring(0, 80).TrimEnd(); }
        }
        public string ATTACH_TYPE
        {
            // Ten-character slot at 80. The rest of OTHER_INFO2 is preserved by the pad, remove
            // and insert sequence.
            set { this.OTHER_INFO2 = this.OTHER_INFO2.PadRight(255).Remove(80, 10).Insert(80, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 255); }
            get { return OTHER_INFO2.PadRight(255).Substring(80, 10).TrimEnd(); }
        }

        /// <summary>
        /// The seven virtual positions the indexer maps onto sub-fields. Its length is added to the
        /// 23 parameters so that Contains and Ordinal work over 30 fields.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 23, 24, 25, 26, 27, 28, 29 };

        /// <summary>
        /// Positions 0–22 address parameters directly and 23–29 address the packed sub-fields in
        /// the same order as the named properties. Reading any other index returns String.Empty,
        /// and writing one does nothing.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        // Converted on read, like the RECNUM property, so the boxed result is
                        // always an Int32.
                        return Convert.ToInt32(paramSQLsyspque[index].Value);
                    case 1:
                        return Convert.ToDecimal(paramSQLsyspque[index].Value);
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                        // Returned as trimmed strings, matching the named string properties.
                        return paramSQLsyspque[index].Value.ToString().TrimEnd();
                    case 6:
                    case 14:
                        return Convert.ToDateTime(paramSQLsyspque[index].Value);
                    case 7:
                    case 8:
                    case 9:
                    case 15:
                    case 16:
                    case 17:
                        // Hour, minute and second parts of both timestamps, boxed as decimal.
                        return Convert.ToDecimal(paramSQLsyspque[index].Value);
                    case 23:
                        // Indexes 23–27 repeat the OTHER_INFO slot offsets of the RECIPIENT and
                        // SENDER properties. Any layout change must be made in both places.
                        return this.OTHER_INFO.PadRight(255).Substring(0, 35).TrimEnd();
                    case 24:
                        return this.OTHER_INFO.PadRight(255).Substring(35, 35).TrimEnd();
                    case 25:
                        return this.OTHER_INFO.PadRight(255).Substring(70, 60).TrimEnd();
                    case 26:
                        return this.OTHER_INFO.PadRight(255).Substring(130, 5).TrimEnd();
                    case 27:
                        return this.OTHER_INFO.PadRight(255).Substring(135, 60).TrimEnd();
                    case 28:
                        // Indexes 28 and 29 mirror SUBJECT and ATTACH_TYPE.
                        return this.OTHER_INFO2.PadRight(255).Substring(0, 80).TrimEnd();
                    case 29:
                        return this.OTHER_INFO2.PadRight(255).Substring(80, 10).TrimEnd();
                    default:
                        return String.Empty;
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        // Stored unconverted. An object of another type stays as it is until a
                        // getter runs Convert on it.
                        paramSQLsyspque[index].Value = value;
                        break;
                    case 1:
                        paramSQLsyspque[index].Value = value;
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                        paramSQLsyspque[index].Value = value;
                        break;
                    case 7:
                    case 8:
                    case 9:
                    case 15:
                    case 16:
                    case 17:
                        paramSQLsyspque[index].Value = value;
                        break;
                    case 6:
                    case 14:
                        // Applies the same clamp as the date properties. Convert.ToDateTime throws
                        // if value cannot be read as a date.
                        paramSQLsyspque[index].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 23:
                        // Same splice as the RECIPIENT_NAME setter. Slot widths and offsets for
                        // 23–29 must stay in step with the named properties.
                        this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(0, 35).Insert(0, value.ToString().PadRight(35).Substring(0, 35)).Substring(0, 255);
                        break;
                    case 24:
                        this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(35, 35).Insert(35, value.ToString().PadRight(35).Substring(0, 35)).Substring(0, 255);
                        break;
                    case 25:
                        this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(70, 60).Insert(70, value.ToString().PadRight(60).Substring(0, 60)).Substring(0, 255);
                        break;
                    case 26:
                        this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(130, 5).Insert(130, value.ToString().PadRight(5).Substring(0, 5)).Substring(0, 255);
                        break;
                    case 27:
                        this.OTHER_INFO = this.OTHER_INFO.PadRight(255).Remove(135, 60).Insert(135, value.ToString().PadRight(60).Substring(0, 60)).Substring(0, 255);
                        break;
                    case 28:
                        // Same splice as the SUBJECT setter, at offset 0 and width 80.
                        this.OTHER_INFO2 = this.OTHER_INFO2.PadRight(255).Remove(0, 80).Insert(0, value.ToString().PadRight(80).Substring(0, 80)).Substring(0, 255);
                        break;
                    case 29:
                        this.OTHER_INFO2 = this.OTHER_INFO2.PadRight(255).Remove(80, 10).Insert(80, value.ToString().PadRight(10).Substring(0, 10)).Substring(0, 255);
                        break;
                }
            }
        }

        /// <summary>
        /// Appends the current parameter values to dt as a new row, by way of Utilities.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyspque);
        }

        public bool Contains(string ColumnName)
        {
            // The field count passed is 23 + 7 = 30, so the virtual sub-fields count as columns.
            // The lookup is keyed by _tableNumber, so results depend on Open having run.
            return Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyspque.Length + overlapFieldNumbers.Length);
        }

        public System.Data.DataTable CreateDataTable()
        {
            // Builds a DataTable named after _fileName with columns derived from the parameter
            // array.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsyspque);
        }

        public bool Found()
        {
            // Reports the outcome of the last Find, Save or Reread. Clear, Close, Delete and
            // ZeroFile reset it to false.
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            // Size, precision and scale come from the parameter definitions set in the
            // constructor, not from the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLsyspque);
        }

        public int Ordinal(string ColumnName)
        {
            // Uses the same 30-field count and table number as Contains.
            return Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyspque.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsyspque);
        }
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsyspque);
        }

        public int TableNumber()
        {
            return this._tableNumber;
        }

        /// <summary>
        /// Resets every column to a neutral value: 0 for numbers, empty string for text and
        /// _baseDate for dates. It leaves _tableNumber and _openStatus alone, so the table stays
        /// open while the row is emptied.
        /// </summary>
        override public void Clear()
        {
            paramSQLsyspque[0].Value = 0;
            paramSQLsyspque[1].Value = 0;
            paramSQLsyspque[2].Value = String.Empty;
            paramSQLsyspque[3].Value = String.Empty;
            paramSQLsyspque[4].Value = String.Empty;
            paramSQLsyspque[5].Value = String.Empty;
            paramSQLsyspque[6].Value = _baseDate;
            paramSQLsyspque[7].Value = 0;
            paramSQLsyspque[8].Value = 0;
            paramSQLsyspque[9].Value = 0;
            paramSQLsyspque[10].Value = String.Empty;
            paramSQLsyspque[11].Value = String.Empty;
            paramSQLsyspque[12].Value = String.Empty;
            paramSQLsyspque[13].Value = String.Empty;
            paramSQLsyspque[14].Value = _baseDate;
            paramSQLsyspque[15].Value = 0;
            paramSQLsyspque[16].Value = 0;
            paramSQLsyspque[17].Value = 0;
            paramSQLsyspque[18].Value = String.Empty;
            paramSQLsyspque[19].Value = String.Empty;
            paramSQLsyspque[20].Value = String.Empty;
            paramSQLsyspque[21].Value = String.Empty;
            paramSQLsyspque[22].Value = String.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Drops the state flags and open status but keeps the row values and _tableNumber.
        /// </summary>
        override public void Close()
        {
            this._status = false;
            this._found = false;
            this._fileIsOpen = false;
            this._openStatus = 0;
        }

        /// <summary>
        /// Hands the whole parameter array to SqlDeleteRecord with the table number. Afterwards the
        /// flags are false, but the buffer still holds the deleted row's values until Clear.
        /// </summary>
        override public void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsyspque, _tableNumber);
            this._status = false;
            this._found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it lacks with local dummies and forwards
        /// to the seven-argument version, so all of them reach SqlGetTableStats.
        /// </summary>
        override public void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are set here to fixed values (0, 1 and empty).
        /// Only the row, column and length figures come from the database.
        /// </summary>
        override public void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Fills the file mode with a dummy and forwards to the three-argument overload.
        /// </summary>
        override public void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        override public void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports cached state only. Filename is always "syspque", with no database call.
            Filename = this._fileName;
            OpenStatus = this._openStatus;
            FileMode = this._fileMode;
        }

        /// <summary>
        /// Passes relativeOperator and index straight through to SqlGetRecord, along with the
        /// parameter array by ref. The boolean result drives _found, _status and the FOUND output
        /// together.
        /// </summary>
        override public void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = (SqlInterface.SqlGetRecord(ref paramSQLsyspque, _tableNumber, relativeOperator, index));
            _status = (_found);
            if (_found)
            {
                // Only a hit moves _openStatus to 3. A miss leaves it at whatever it was, usually
                // 1 from Open.
                _openStatus = 3;
            }
            FOUND = _found;
        }

        override public void Open()
        {
            // Resolves the table name to the number that every later SqlInterface call needs.
            // Calling Find or Save before this uses table number 0.
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        override public void Relate()
        {
        }

        /// <summary>
        /// Asks the database again only if the last operation succeeded. For example, after Clear
        /// or a failed Find, _status is false, no call is made, and both flags stay false.
        /// </summary>
        override public void Reread()
        {
            if (_status)
            {
                _found = (SqlInterface.SqlReread(ref paramSQLsyspque, _tableNumber));
            }
            // Keeps _status in step with _found, so a failed reread stops further rereads until
            // another successful Find or Save.
            this._status = _found;
        }

        override public void Save()
        {
            // The put result sets both flags, so a successful save lets a following Reread go
            // ahead.
            _found = (SqlInterface.SqlPutRecord(ref paramSQLsyspque, _tableNumber));
            _status = _found;
        }

        override public void Unlock()
        {
            // No table number is passed; the unlock is handled entirely inside SqlInterface.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Leaves the object as it is right after Open: flags false, _openStatus 1 and the row
        /// buffer cleared. The truncate result is not kept, so Found reports false afterwards
        /// either way.
        /// </summary>
        override public void ZeroFile()
        {
            _found = (SqlInterface.SqlTruncateTable(_tableNumber));
            this._status = false;
            this._found = false;
            this._openStatus = 1;
            Clear();
        }
    }
}
