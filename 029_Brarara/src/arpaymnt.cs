/*
 * Holds one row of the arpaymnt table in a fixed array of 21 SQL parameters and moves it to and
 * from the database through a shared SqlInterface. Open gets a table number from the interface,
 * and Find, Save, Delete, Reread, ZeroFile and FileDef pass that number back on each call. Find
 * and Reread fill the parameter values, while Save and Delete send them. Typed properties and an
 * integer indexer read and write the same array slots, so a value set through one is seen through
 * the other. _found and _status record whether the last database call succeeded, and Clear resets
 * every slot to an empty default.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace Brarara
{
    public class Arpaymnt : AbstractTable
    {
        /// <summary>
        /// Shared gateway supplied by the caller; every database read, write, lock release and
        /// field-name lookup here goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Boolean _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread; Found() returns it, and Clear, Close, Delete
        /// and ZeroFile set it false.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// Reread contacts the database only while this is true, so it marks whether the buffer
        /// holds a row that can be fetched again.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle returned by SqlOpenTable; it stays 0 until Open runs, so database calls made
        /// before Open pass 0 to the interface.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Set to 1 by Open and ZeroFile, to 3 by a successful Find, and to 0 by Close; FileStat
        /// reports it to callers.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per column, in column order; the array index is the ordinal used by the
        /// indexer, by the property getters and by Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLarpaymnt = new SqlParameter[21];
        /// <summary>
        /// Default DATE_PAID written by Clear; it lies after _sqlMinDate, so a cleared row never
        /// needs clamping.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound for DATE_PAID, matching the earliest value SQL Server's datetime type
        /// accepts; the property setter and indexer slot 5 raise anything earlier to this date.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Table name passed to SqlOpenTable, used as the name of the DataTable that
        /// CreateDataTable builds, and reported by FileStat.
        /// </summary>
        internal string _fileName = "arpaymnt";
        /// <summary>
        /// Empty, so the column count that Contains and Ordinal pass on is 21 + 0 = 21.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// Builds the parameter set once per instance; the caller's SqlInterface reference is kept
        /// and shared rather than replaced.
        /// </summary>
        public Arpaymnt(ref SqlInterface SQLInt)
        {
            this.SqlInterface = SQLInt;
			
		// VarChar parameters carry a declared length, while the Int, DateTime and Decimal ones are
		// created without a size.
		paramSQLarpaymnt[0] = new SqlParameter("@RECNUM",SqlDbType.Int);
		paramSQLarpaymnt[1] = new SqlParameter("@BRANCH",SqlDbType.VarChar,5);
		paramSQLarpaymnt[2] = new SqlParameter("@DEBTOR",SqlDbType.VarChar,10);
		paramSQLarpaymnt[3] = new SqlParameter("@TRAN_NO",SqlDbType.VarChar,20);
		paramSQLarpaymnt[4] = new SqlParameter("@TYPE",SqlDbType.VarChar,2);
		paramSQLarpaymnt[5] = new SqlParameter("@DATE_PAID",SqlDbType.DateTime);
		paramSQLarpaymnt[6] = new SqlParameter("@PERIOD_PAID",SqlDbType.Decimal);
		paramSQLarpaymnt[7] = new SqlParameter("@YEAR_PAID",SqlDbType.Decimal);
		paramSQLarpaymnt[8] = new SqlParameter("@REFERENCE",SqlDbType.VarChar,20);
		paramSQLarpaymnt[9] = new SqlParameter("@CROSS_REF",SqlDbType.VarChar,20);
		paramSQLarpaymnt[10] = new SqlParameter("@DESCRIPTION",SqlDbType.VarChar,30);
		paramSQLarpaymnt[11] = new SqlParameter("@INVOICE_NO",SqlDbType.VarChar,20);
		paramSQLarpaymnt[12] = new SqlParameter("@BFWD_INV_NO",SqlDbType.VarChar,20);
		paramSQLarpaymnt[13] = new SqlParameter("@SALESMAN",SqlDbType.VarChar,5);
		paramSQLarpaymnt[14] = new SqlParameter("@COMMISSION",SqlDbType.Decimal);
		paramSQLarpaymnt[15] = new SqlParameter("@PAYMENT_TOTAL",SqlDbType.Decimal);
		paramSQLarpaymnt[16] = new SqlParameter("@PAYMENT_RATE",SqlDbType.Decimal);
		paramSQLarpaymnt[17] = new SqlParameter("@INVOICE_TOTAL",SqlDbType.Decimal);
		paramSQLarpaymnt[18] = new SqlParameter("@INVOICE_RATE",SqlDbType.Decimal);
		paramSQLarpaymnt[19] = new SqlParameter("@EDIT_STATUS",SqlDbType.Decimal);
		paramSQLarpaymnt[20] = new SqlParameter("@SPARE_STR",SqlDbType.VarChar,100);

            // A new SqlParameter has a null Value, and the string getters call Value.ToString(),
            // so Clear must run before any getter to avoid a NullReferenceException.
            Clear();
        }

        /// <summary>
        /// Resets only the in-memory buffer, without a database call. Numeric slots receive a boxed
        /// int 0 rather than a decimal; the getters convert it, so DEBTOR reads "" and
        /// PAYMENT_TOTAL reads 0m. Clearing _status also makes a later Reread do nothing.
        /// </summary>
        public override void Clear()
        {
            paramSQLarpaymnt[0].Value = 0;
		paramSQLarpaymnt[1].Value = string.Empty;
		paramSQLarpaymnt[2].Value = string.Empty;
		paramSQLarpaymnt[3].Value = string.Empty;
		paramSQLarpaymnt[4].Value = string.Empty;
		paramSQLarpaymnt[5].Value = _baseDate;
		paramSQLarpaymnt[6].Value = 0;
		paramSQLarpaymnt[7].Value = 0;
		paramSQLarpaymnt[8].Value = string.Empty;
		paramSQLarpaymnt[9].Value = string.Empty;
		paramSQLarpaymnt[10].Value = string.Empty;
		paramSQLarpaymnt[11].Value = string.Empty;
		paramSQLarpaymnt[12].Value = string.Empty;
		paramSQLarpaymnt[13].Value = string.Empty;
		paramSQLarpaymnt[14].Value = 0;
		paramSQLarpaymnt[15].Value = 0;
		paramSQLarpaymnt[16].Value = 0;
		paramSQLarpaymnt[17].Value = 0;
		paramSQLarpaymnt[18].Value = 0;
		paramSQLarpaymnt[19].Value = 0;
		paramSQLarpaymnt[20].Value = string.Empty;
            
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets local flags only: no call reaches SqlInterface, _tableNumber is kept and the
        /// buffered values stay as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Sends the whole parameter array, and SqlDeleteRecord decides from it which row to
        /// remove. The flags are then cleared, so Reread will not refetch, but the buffer still
        /// holds the deleted row's values.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarpaymnt, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload declares locals for the outputs it does not expose and
        /// forwards to the seven-argument version, so callers receive only the values they passed
        /// in.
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
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty for this table
        /// whatever is passed in; only the row counts, column count and row length come from
        /// SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

        }

        /// <summary>
        /// Forwards with a local FileMode, so callers of this overload get only the name and open
        /// status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0; 
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached state without touching the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index go unchanged to SqlGetRecord, which fills the parameter
        /// values when a row matches. On a miss, _openStatus keeps its earlier value (for example 1
        /// after Open) and FOUND is set false.
        /// </summary>
        public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarpaymnt, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any other database call here, since it sets the _tableNumber those calls
        /// use; _status is cleared, so Reread does nothing until a Find or Save succeeds.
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
        /// With _status true, the row is fetched again and the result replaces both flags. With
        /// _status false, no call is made and _status takes _found, which after Clear, Delete or a
        /// failed Find is false as well.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLarpaymnt, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// The put result becomes both _found and _status, so after a successful Save a following
        /// Reread fetches the stored row again.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarpaymnt, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// No table number is passed, so the interface decides which locks are released.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the whole table. Afterwards Found() returns false whatever SqlTruncateTable
        /// returned, _openStatus goes back to 1 as after Open, and the buffer is reset to defaults.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            this.Clear();
        }

        /// <summary>
        /// Appends the current buffer values as a row of dt, which is normally a table made by
        /// CreateDataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarpaymnt);
        }

        /// <summary>
        /// Checks the name against the interface's field-name list for this table, limited to the
        /// 21 columns counted from the parameter array.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarpaymnt.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds an empty DataTable named arpaymnt whose columns come from the parameter
        /// definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLarpaymnt);
        }

        public Boolean Found()
        {
            return _found;
        }

        /// <summary>
        /// Reads the column's declared length from its parameter definition, not from the database.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLarpaymnt);
        }

        /// <summary>
        /// Returns the column position from the same field-name list that Contains searches; that
        /// position matches the indexer slot.
        /// </summary>
        public int Ordinal(String ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarpaymnt.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Taken from the parameter definition; the Decimal parameters here are created without a
        /// precision being set.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLarpaymnt);
        }

        /// <summary>
        /// Taken from the parameter definition; the Decimal parameters here are created without a
        /// scale being set.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLarpaymnt);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Convert.ToInt32 accepts the boxed int that Clear writes as well as whatever numeric type
        /// the database load leaves in the slot.
        /// </summary>
        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLarpaymnt[0].Value);
            }
            set
            {
                paramSQLarpaymnt[0].Value = value;
            }
        }

        /// <summary>
        /// Every string getter trims trailing spaces, so a value set as "AB  " reads back as "AB".
        /// Setters store the value as given.
        /// </summary>
        public string BRANCH
        {
            get
            {
                return paramSQLarpaymnt[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[1].Value = value;
            }
        }

        public string DEBTOR
        {
            get
            {
                return paramSQLarpaymnt[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[2].Value = value;
            }
        }

        public string TRAN_NO
        {
            get
            {
                return paramSQLarpaymnt[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[3].Value = value;
            }
        }

        public string TYPE
        {
            get
            {
                return paramSQLarpaymnt[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[4].Value = value;
            }
        }

        /// <summary>
        /// Returns whatever DateTime the slot holds; after Clear it is 1900-01-01.
        /// </summary>
        public DateTime DATE_PAID
        {
            get
            {
                return Convert.ToDateTime(paramSQLarpaymnt[5].Value);
            }
            set
            {
                // Comparison is strict: 1700-06-30 is stored as 1753-01-01, while 2020-03-15 is
                // stored unchanged.
                paramSQLarpaymnt[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        /// Convert.ToDecimal turns the boxed int 0 left by Clear into 0m; every decimal getter
        /// reads its slot the same way.
        /// </summary>
        public decimal PERIOD_PAID
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[6].Value);
            }
            set
            {
                paramSQLarpaymnt[6].Value = value;
            }
        }

        public decimal YEAR_PAID
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[7].Value);
            }
            set
            {
                paramSQLarpaymnt[7].Value = value;
            }
        }

        public string REFERENCE
        {
            get
            {
                return paramSQLarpaymnt[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[8].Value = value;
            }
        }

        public string CROSS_REF
        {
            get
            {
                return paramSQLarpaymnt[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[9].Value = value;
            }
        }

        public string DESCRIPTION
        {
            get
            {
                return paramSQLarpaymnt[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[10].Value = value;
            }
        }

        public string INVOICE_NO
        {
            get
            {
                return paramSQLarpaymnt[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[11].Value = value;
            }
        }

        public string BFWD_INV_NO
        {
            get
            {
                return paramSQLarpaymnt[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[12].Value = value;
            }
        }

        public string SALESMAN
        {
            get
            {
                return paramSQLarpaymnt[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[13].Value = value;
            }
        }

        public decimal COMMISSION
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[14].Value);
            }
            set
            {
                paramSQLarpaymnt[14].Value = value;
            }
        }

        public decimal PAYMENT_TOTAL
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[15].Value);
            }
            set
            {
                paramSQLarpaymnt[15].Value = value;
            }
        }

        public decimal PAYMENT_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[16].Value);
            }
            set
            {
                paramSQLarpaymnt[16].Value = value;
            }
        }

        public decimal INVOICE_TOTAL
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[17].Value);
            }
            set
            {
                paramSQLarpaymnt[17].Value = value;
            }
        }

        public decimal INVOICE_RATE
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[18].Value);
            }
            set
            {
                paramSQLarpaymnt[18].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLarpaymnt[19].Value);
            }
            set
            {
                paramSQLarpaymnt[19].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return paramSQLarpaymnt[20].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarpaymnt[20].Value = value;
            }
        }

        /// <summary>
        /// Ordinals 0 to 20 map one-to-one onto the parameter slots and return the same typed
        /// values as the named properties.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLarpaymnt[0].Value);
				case 1: return paramSQLarpaymnt[1].Value.ToString().TrimEnd();
				case 2: return paramSQLarpaymnt[2].Value.ToString().TrimEnd();
				case 3: return paramSQLarpaymnt[3].Value.ToString().TrimEnd();
				case 4: return paramSQLarpaymnt[4].Value.ToString().TrimEnd();
				case 5: return Convert.ToDateTime(paramSQLarpaymnt[5].Value);
				case 6: return Convert.ToDecimal(paramSQLarpaymnt[6].Value);
				case 7: return Convert.ToDecimal(paramSQLarpaymnt[7].Value);
				case 8: return paramSQLarpaymnt[8].Value.ToString().TrimEnd();
				case 9: return paramSQLarpaymnt[9].Value.ToString().TrimEnd();
				case 10: return paramSQLarpaymnt[10].Value.ToString().TrimEnd();
				case 11: return paramSQLarpaymnt[11].Value.ToString().TrimEnd();
				case 12: return paramSQLarpaymnt[12].Value.ToString().TrimEnd();
				case 13: return paramSQLarpaymnt[13].Value.ToString().TrimEnd();
				case 14: return Convert.ToDecimal(paramSQLarpaymnt[14].Value);
				case 15: return Convert.ToDecimal(paramSQLarpaymnt[15].Value);
				case 16: return Convert.ToDecimal(paramSQLarpaymnt[16].Value);
				case 17: return Convert.ToDecimal(paramSQLarpaymnt[17].Value);
				case 18: return Convert.ToDecimal(paramSQLarpaymnt[18].Value);
				case 19: return Convert.ToDecimal(paramSQLarpaymnt[19].Value);
				case 20: return paramSQLarpaymnt[20].Value.ToString().TrimEnd();

                    // Out-of-range reads return an empty string rather than throwing, and
                    // out-of-range writes are ignored.
                    default: return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
				// Values are stored without type conversion, so a mismatched object such as the
				// string "abc" in a decimal slot is kept, and only a later getter's Convert call
				// throws.
				case 0:
					paramSQLarpaymnt[0].Value = value;
					break;
				case 1:
					paramSQLarpaymnt[1].Value = value;
					break;
				case 2:
					paramSQLarpaymnt[2].Value = value;
					break;
				case 3:
					paramSQLarpaymnt[3].Value = value;
					break;
				case 4:
					paramSQLarpaymnt[4].Value = value;
					break;
				case 5:
					// Same clamp as the DATE_PAID setter; a null value converts to
					// DateTime.MinValue and is stored as 1753-01-01.
					paramSQLarpaymnt[5].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
					break;
				case 6:
					paramSQLarpaymnt[6].Value = value;
					break;
				case 7:
					paramSQLarpaymnt[7].Value = value;
					break;
				case 8:
					paramSQLarpaymnt[8].Value = value;
					break;
				case 9:
					paramSQLarpaymnt[9].Value = value;
					break;
				case 10:
					paramSQLarpaymnt[10].Value = value;
					break;
				case 11:
					paramSQLarpaymnt[11].Value = value;
					break;
				case 12:
					paramSQLarpaymnt[12].Value = value;
					break;
				case 13:
					paramSQLarpaymnt[13].Value = value;
					break;
				case 14:
					paramSQLarpaymnt[14].Value = value;
					break;
				case 15:
					paramSQLarpaymnt[15].Value = value;
					break;
				case 16:
					paramSQLarpaymnt[16].Value = value;
					break;
				case 17:
					paramSQLarpaymnt[17].Value = value;
					break;
				case 18:
					paramSQLarpaymnt[18].Value = value;
					break;
				case 19:
					paramSQLarpaymnt[19].Value = value;
					break;
				case 20:
					paramSQLarpaymnt[20].Value = value;
					break;
                }
            }
        }
    }
}
