/*
 * Holds one row of the arcrdmas table as the Values of 28 SqlParameter objects and passes that
 * array by reference to SqlInterface for each find, save, reread, delete or truncate, so the
 * database layer both reads from and writes into the same buffer. Open must run before the other
 * data calls, because it fetches the table number that every later SqlInterface call uses. Find,
 * Save and Reread copy their boolean result into _found and _status, and Reread only queries when
 * _status is already true. Typed properties and an integer indexer read and write the same
 * parameter Values, and the Utilities helpers take column metadata from that array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// The current record lives only in the parameter array: nothing else holds field data, so any
    /// call that changes parameter Values changes the record.
    /// </summary>
    public class Arcrdmas : AbstractTable
    {
        /// <summary>
        /// Each table object has its own helper instance, and every helper call receives the
        /// parameter array by reference.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The database layer given to the constructor; its NexusFieldNames list is also read by
        /// Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// Set true by Open and false by Close; no other method here reads it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile force it to
        /// false, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gates Reread: it becomes true after a successful Find or Save, and false after Open,
        /// Clear, Close, Delete, ZeroFile or any failed lookup.
        /// </summary>
        internal bool _status;

        /// <summary>
        /// Handle returned by SqlOpenTable in Open; it stays 0 until Open runs, and every
        /// SqlInterface call here passes it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Values set here are 0 after Close, 1 after Open or ZeroFile, and 3 after a successful
        /// Find; a failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Position in this array is the field number: the indexer cases and each property use the
        /// same index, so the order must not change without changing both.
        /// </summary>
        internal SqlParameter[] paramSQLarcrdmas = new SqlParameter[28];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Reported by FileStat and used by CreateDataTable as the DataTable name; Open passes its
        /// own literal table name to SqlOpenTable.
        /// </summary>
        internal string _fileName = "arcrdmas";
        /// <summary>
        /// Empty, so the column count that Contains and Ordinal pass on is 28 + 0 = 28.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };
        #region Constructor/Clear

        /// <summary>
        /// Builds each parameter with the name, SQL type and, for VarChar, the maximum length that
        /// MaxLength later reports. The reference is only copied into SqlInterface, so the table
        /// shares the caller's database layer.
        /// </summary>
        public Arcrdmas(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLarcrdmas[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLarcrdmas[1] = new SqlParameter("@CARD_CODE", SqlDbType.VarChar, 5);
            paramSQLarcrdmas[2] = new SqlParameter("@NAME", SqlDbType.VarChar, 35);
            paramSQLarcrdmas[3] = new SqlParameter("@TYPE", SqlDbType.VarChar, 1);
            paramSQLarcrdmas[4] = new SqlParameter("@ELEC_OR_VOUCHER", SqlDbType.VarChar, 1);
            paramSQLarcrdmas[5] = new SqlParameter("@COMM_PERCENTAGE", SqlDbType.Decimal);
            paramSQLarcrdmas[6] = new SqlParameter("@COMM_DISSECTION", SqlDbType.VarChar, 10);
            paramSQLarcrdmas[7] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
            paramSQLarcrdmas[8] = new SqlParameter("@CREATE_JOURNALS", SqlDbType.VarChar, 1);
            paramSQLarcrdmas[9] = new SqlParameter("@MERCHANT", SqlDbType.VarChar, 35);
            paramSQLarcrdmas[10] = new SqlParameter("@VAL_PHONE", SqlDbType.VarChar, 15);
            paramSQLarcrdmas[11] = new SqlParameter("@ADDRESS1", SqlDbType.VarChar, 30);
            paramSQLarcrdmas[12] = new SqlParameter("@ADDRESS2", SqlDbType.VarChar, 30);
            paramSQLarcrdmas[13] = new SqlParameter("@ADDRESS3", SqlDbType.VarChar, 30);
            paramSQLarcrdmas[14] = new SqlParameter("@SUBURB", SqlDbType.VarChar, 15);
            paramSQLarcrdmas[15] = new SqlParameter("@POST_CODE", SqlDbType.VarChar, 10);
            paramSQLarcrdmas[16] = new SqlParameter("@COUNTRY", SqlDbType.VarChar, 20);
            paramSQLarcrdmas[17] = new SqlParameter("@PHONE", SqlDbType.VarChar, 15);
            paramSQLarcrdmas[18] = new SqlParameter("@CONTACT", SqlDbType.VarChar, 20);
            paramSQLarcrdmas[19] = new SqlParameter("@MTD", SqlDbType.Decimal);
            paramSQLarcrdmas[20] = new SqlParameter("@YTD", SqlDbType.Decimal);
            paramSQLarcrdmas[21] = new SqlParameter("@LY", SqlDbType.Decimal);
            paramSQLarcrdmas[22] = new SqlParameter("@DISP_SEQ", SqlDbType.Decimal);
            paramSQLarcrdmas[23] = new SqlParameter("@SURCHARGE", SqlDbType.Decimal);
            paramSQLarcrdmas[24] = new SqlParameter("@SUR_DISSECTION", SqlDbType.VarChar, 10);
            paramSQLarcrdmas[25] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLarcrdmas[26] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLarcrdmas[27] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 64);
            // A new SqlParameter has a null Value, so without this call every string getter would
            // throw on Value.ToString() and every numeric getter would return 0 only by conversion
            // of null.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to an empty record: VarChar fields get string.Empty and numeric fields
        /// get a boxed int 0, which the decimal getters turn into 0m through Convert.ToDecimal.
        /// Clearing _status also means a Reread straight after Clear runs no query.
        /// </summary>
        public override void Clear()
        {
            paramSQLarcrdmas[0].Value = 0;
            paramSQLarcrdmas[1].Value = string.Empty;
            paramSQLarcrdmas[2].Value = string.Empty;
            paramSQLarcrdmas[3].Value = string.Empty;
            paramSQLarcrdmas[4].Value = string.Empty;
            paramSQLarcrdmas[5].Value = 0;
            paramSQLarcrdmas[6].Value = string.Empty;
            paramSQLarcrdmas[7].Value = string.Empty;
            paramSQLarcrdmas[8].Value = string.Empty;
            paramSQLarcrdmas[9].Value = string.Empty;
            paramSQLarcrdmas[10].Value = string.Empty;
            paramSQLarcrdmas[11].Value = string.Empty;
            paramSQLarcrdmas[12].Value = string.Empty;
            paramSQLarcrdmas[13].Value = string.Empty;
            paramSQLarcrdmas[14].Value = string.Empty;
            paramSQLarcrdmas[15].Value = string.Empty;
            paramSQLarcrdmas[16].Value = string.Empty;
            paramSQLarcrdmas[17].Value = string.Empty;
            paramSQLarcrdmas[18].Value = string.Empty;
            paramSQLarcrdmas[19].Value = 0;
            paramSQLarcrdmas[20].Value = 0;
            paramSQLarcrdmas[21].Value = 0;
            paramSQLarcrdmas[22].Value = 0;
            paramSQLarcrdmas[23].Value = 0;
            paramSQLarcrdmas[24].Value = string.Empty;
            paramSQLarcrdmas[25].Value = 0;
            paramSQLarcrdmas[26].Value = 0;
            paramSQLarcrdmas[27].Value = string.Empty;

            _status = false;
            _found = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only resets flags and sets _openStatus to 0; the parameter Values are kept, so the last
        /// record's fields can still be read after Close.
        /// </summary>
        public override void Close()
        {
            // No need to close SQL Server files.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Sends the whole current buffer to SqlDeleteRecord, which decides which row to remove.
        /// Both flags are then cleared, so Reread does nothing until another successful Find or
        /// Save.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarcrdmas, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it lacks with throwaway locals and
        /// forwards to the next longer one. For example, this one passes z1 to z5 as the maximum
        /// rows, columns, row length, flags and version, so only CurrentNumberOfRows reaches the
        /// caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int z1 = 0;
            int z2 = 0;
            int z3 = 0;
            int z4 = 0;
            int z5 = 0;
            string z6 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref z1, ref z2, ref z3, ref z4, ref z5, ref z6);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int z1 = 0;
            int z2 = 0;
            int z3 = 0;
            int z4 = 0;
            string z5 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref z1, ref z2, ref z3, ref z4, ref z5);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int z1 = 0;
            int z2 = 0;
            int z3 = 0;
            string z4 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref z1, ref z2, ref z3, ref z4);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int z1 = 0;
            int z2 = 0;
            string z3 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref z1, ref z2, ref z3);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int z1 = 0;
            string z2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref z1, ref z2);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string z1 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref z1);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable always get the fixed values 0, 1 and empty. The
        /// four counts come from SqlGetTableStats for the table opened in Open.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards to the three-argument version and discards the file mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int z = 0;
            FileStat(ref Filename, ref OpenStatus, ref z);
        }

        /// <summary>
        /// Copies cached fields only and makes no database call.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// SqlGetRecord receives the buffer by reference together with relativeOperator and index,
        /// and fills the Values when it finds a row. The result goes into _found, _status and
        /// FOUND. Only a hit changes _openStatus, to 3.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarcrdmas, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// Obtains the table handle that every later call needs. The buffer is not cleared, so
        /// values from before Open remain until a Find or Clear. Clearing _status keeps Reread from
        /// querying until a record has been found or saved.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("arcrdmas");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {

        }

        /// <summary>
        /// Refreshes the buffer from the database only when _status shows a current record. When no
        /// query runs, _status takes the current _found value instead.
        /// </summary>
        public override void Reread()
        {
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLarcrdmas, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Sends the current buffer to SqlPutRecord, which decides how the row is written. Its
        /// result sets both flags, so a successful Save lets a later Reread refresh the same
        /// record.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarcrdmas, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// SqlUnlock takes no table number, so the call is not limited to this table's handle.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// After the truncate both flags become false and _openStatus returns to 1, the same state
        /// as just after Open. Clear then empties the buffer so no values from removed rows stay
        /// readable.
        /// </summary>
        public override void ZeroFile()
        {
            //TRUNCATE TABLE
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Appends the current parameter Values as one row. The DataTable should come from
        /// CreateDataTable so that its columns line up with the array.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarcrdmas);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, not in the
        /// parameter array, checking 28 fields.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarcrdmas.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds a DataTable named arcrdmas whose columns come from the parameter array, in array
        /// order.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLarcrdmas);
        }

        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale read the metadata of the parameter objects built in the
        /// constructor, not the live database schema.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLarcrdmas);
        }

        /// <summary>
        /// Uses the same field name list and count as Contains, so an ordinal it returns refers to
        /// SqlInterface's field list rather than to this array.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarcrdmas.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLarcrdmas);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLarcrdmas);
        }

        /// <summary>
        /// Returns 0 before Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        #endregion

        #region Field Properties

        /// <summary>
        /// Convert.ToInt32 accepts the boxed int from Clear as well as any convertible value stored
        /// through the setter or the indexer.
        /// </summary>
        public int RECNUM
        {
            get { return (Convert.ToInt32(paramSQLarcrdmas[0].Value)); }
            set { paramSQLarcrdmas[0].Value = value; }
        }

        /// <summary>
        /// Each string getter trims trailing spaces only, so "AB   " reads as "AB" while leading
        /// spaces stay. The setter stores the value untrimmed, and storing null makes a later get
        /// throw, because Value.ToString() is called on null.
        /// </summary>
        public String CARD_CODE
        {
            get { return (paramSQLarcrdmas[1].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[1].Value = value; }
        }

        public String NAME
        {
            get { return (paramSQLarcrdmas[2].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[2].Value = value; }
        }

        public String TYPE
        {
            get { return (paramSQLarcrdmas[3].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[3].Value = value; }
        }

        public String ELEC_OR_VOUCHER
        {
            get { return (paramSQLarcrdmas[4].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[4].Value = value; }
        }

        /// <summary>
        /// Each decimal getter converts whatever is stored, so the int 0 from Clear reads as 0m,
        /// and a string such as "12.5" stored through the indexer reads as 12.5m.
        /// </summary>
        public decimal COMM_PERCENTAGE
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[5].Value)); }
            set { paramSQLarcrdmas[5].Value = value; }
        }

        public String COMM_DISSECTION
        {
            get { return (paramSQLarcrdmas[6].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[6].Value = value; }
        }

        public String DEBTOR
        {
            get { return (paramSQLarcrdmas[7].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[7].Value = value; }
        }

        public String CREATE_JOURNALS
        {
            get { return (paramSQLarcrdmas[8].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[8].Value = value; }
        }

        public String MERCHANT
        {
            get { return (paramSQLarcrdmas[9].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[9].Value = value; }
        }

        public String VAL_PHONE
        {
            get { return (paramSQLarcrdmas[10].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[10].Value = value; }
        }

        public String ADDRESS1
        {
            get { return (paramSQLarcrdmas[11].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[11].Value = value; }
        }

        public String ADDRESS2
        {
            get { return (paramSQLarcrdmas[12].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[12].Value = value; }
        }

        public String ADDRESS3
        {
            get { return (paramSQLarcrdmas[13].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[13].Value = value; }
        }

        public String SUBURB
        {
            get { return (paramSQLarcrdmas[14].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[14].Value = value; }
        }

        public String POST_CODE
        {
            get { return (paramSQLarcrdmas[15].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[15].Value = value; }
        }

        public String COUNTRY
        {
            get { return (paramSQLarcrdmas[16].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[16].Value = value; }
        }

        public String PHONE
        {
            get { return (paramSQLarcrdmas[17].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[17].Value = value; }
        }

        public String CONTACT
        {
            get { return (paramSQLarcrdmas[18].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[18].Value = value; }
        }

        /// <summary>
        /// MTD, YTD and LY share the same convert-on-read pattern; the setter stores the decimal as
        /// given.
        /// </summary>
        public decimal MTD
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[19].Value)); }
            set { paramSQLarcrdmas[19].Value = value; }
        }

        public decimal YTD
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[20].Value)); }
            set { paramSQLarcrdmas[20].Value = value; }
        }

        public decimal LY
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[21].Value)); }
            set { paramSQLarcrdmas[21].Value = value; }
        }

        public decimal DISP_SEQ
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[22].Value)); }
            set { paramSQLarcrdmas[22].Value = value; }
        }

        public decimal SURCHARGE
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[23].Value)); }
            set { paramSQLarcrdmas[23].Value = value; }
        }

        public String SUR_DISSECTION
        {
            get { return (paramSQLarcrdmas[24].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[24].Value = value; }
        }

        /// <summary>
        /// Like the other decimal fields, this reads as 0m after Clear.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[25].Value)); }
            set { paramSQLarcrdmas[25].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return (Convert.ToDecimal(paramSQLarcrdmas[26].Value)); }
            set { paramSQLarcrdmas[26].Value = value; }
        }

        /// <summary>
        /// Last slot of the array; the VarChar size of 64 set in the constructor is what MaxLength
        /// reports for this column.
        /// </summary>
        public String SPARE_STR
        {
            get { return (paramSQLarcrdmas[27].Value.ToString().TrimEnd()); }
            set { paramSQLarcrdmas[27].Value = value; }
        }
        #endregion

        #region Indexer

        /// <summary>
        /// Gives positional access to the same 28 slots as the named properties, with the same
        /// conversions on read. For example, this[5] returns COMM_PERCENTAGE as a boxed decimal and
        /// this[1] returns the trimmed CARD_CODE.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLarcrdmas[0].Value);
                    case 1:
                        return (paramSQLarcrdmas[1].Value.ToString().TrimEnd());
                    case 2:
                        return (paramSQLarcrdmas[2].Value.ToString().TrimEnd());
                    case 3:
                        return (paramSQLarcrdmas[3].Value.ToString().TrimEnd());
                    case 4:
                        return (paramSQLarcrdmas[4].Value.ToString().TrimEnd());
                    case 5:
                        return Convert.ToDecimal(paramSQLarcrdmas[5].Value);
                    case 6:
                        return (paramSQLarcrdmas[6].Value.ToString().TrimEnd());
                    case 7:
                        return (paramSQLarcrdmas[7].Value.ToString().TrimEnd());
                    case 8:
                        return (paramSQLarcrdmas[8].Value.ToString().TrimEnd());
                    case 9:
                        return (paramSQLarcrdmas[9].Value.ToString().TrimEnd());
                    case 10:
                        return (paramSQLarcrdmas[10].Value.ToString().TrimEnd());
                    case 11:
                        return (paramSQLarcrdmas[11].Value.ToString().TrimEnd());
                    case 12:
                        return (paramSQLarcrdmas[12].Value.ToString().TrimEnd());
                    case 13:
                        return (paramSQLarcrdmas[13].Value.ToString().TrimEnd());
                    case 14:
                        return (paramSQLarcrdmas[14].Value.ToString().TrimEnd());
                    case 15:
                        return (paramSQLarcrdmas[15].Value.ToString().TrimEnd());
                    case 16:
                        return (paramSQLarcrdmas[16].Value.ToString().TrimEnd());
                    case 17:
                        return (paramSQLarcrdmas[17].Value.ToString().TrimEnd());
                    case 18:
                        return (paramSQLarcrdmas[18].Value.ToString().TrimEnd());
                    case 19:
                        return Convert.ToDecimal(paramSQLarcrdmas[19].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLarcrdmas[20].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLarcrdmas[21].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLarcrdmas[22].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLarcrdmas[23].Value);
                    case 24:
                        return (paramSQLarcrdmas[24].Value.ToString().TrimEnd());
                    case 25:
                        return Convert.ToDecimal(paramSQLarcrdmas[25].Value);
                    case 26:
                        return Convert.ToDecimal(paramSQLarcrdmas[26].Value);
                    case 27:
                        return (paramSQLarcrdmas[27].Value.ToString().TrimEnd());
                    // Any index outside 0 to 27, negative ones included, returns an empty string
                    // instead of throwing.
                    default:
                        return string.Empty;
                }
            }
            // Stores the object without conversion, so the type is only checked when the field is
            // read. For example, this[0] = "12" stores a string, and RECNUM then returns 12
            // through Convert.ToInt32. An index outside 0 to 27 matches no case and is ignored.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLarcrdmas[0].Value = value;
                        break;
                    case 1:
                        paramSQLarcrdmas[1].Value = value;
                        break;
                    case 2:
                        paramSQLarcrdmas[2].Value = value;
                        break;
                    case 3:
                        paramSQLarcrdmas[3].Value = value;
                        break;
                    case 4:
                        paramSQLarcrdmas[4].Value = value;
                        break;
                    case 5:
                        paramSQLarcrdmas[5].Value = value;
                        break;
                    case 6:
                        paramSQLarcrdmas[6].Value = value;
                        break;
                    case 7:
                        paramSQLarcrdmas[7].Value = value;
                        break;
                    case 8:
                        paramSQLarcrdmas[8].Value = value;
                        break;
                    case 9:
                        paramSQLarcrdmas[9].Value = value;
                        break;
                    case 10:
                        paramSQLarcrdmas[10].Value = value;
                        break;
                    case 11:
                        paramSQLarcrdmas[11].Value = value;
                        break;
                    case 12:
                        paramSQLarcrdmas[12].Value = value;
                        break;
                    case 13:
                        paramSQLarcrdmas[13].Value = value;
                        break;
                    case 14:
                        paramSQLarcrdmas[14].Value = value;
                        break;
                    case 15:
                        paramSQLarcrdmas[15].Value = value;
                        break;
                    case 16:
                        paramSQLarcrdmas[16].Value = value;
                        break;
                    case 17:
                        paramSQLarcrdmas[17].Value = value;
                        break;
                    case 18:
                        paramSQLarcrdmas[18].Value = value;
                        break;
                    case 19:
                        paramSQLarcrdmas[19].Value = value;
                        break;
                    case 20:
                        paramSQLarcrdmas[20].Value = value;
                        break;
                    case 21:
                        paramSQLarcrdmas[21].Value = value;
                        break;
                    case 22:
                        paramSQLarcrdmas[22].Value = value;
                        break;
                    case 23:
                        paramSQLarcrdmas[23].Value = value;
                        break;
                    case 24:
                        paramSQLarcrdmas[24].Value = value;
                        break;
                    case 25:
                        paramSQLarcrdmas[25].Value = value;
                        break;
                    case 26:
                        paramSQLarcrdmas[26].Value = value;
                        break;
                    case 27:
                        paramSQLarcrdmas[27].Value = value;
                        break;
                }
            }
        }
        #endregion
    }
}
