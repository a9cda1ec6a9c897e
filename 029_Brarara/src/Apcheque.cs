/*
 * Holds one row of the apcheque table as an array of eighteen typed SqlParameter objects and
 * exposes it through named properties and an integer indexer. Open gets a table number from the
 * shared SqlInterface. Find, Save, Reread, Delete and ZeroFile pass that number and the parameter
 * array to SqlInterface and record the outcome in the _found and _status flags. The table number
 * stays 0 until Open runs, so Open has to come before the data calls. FileDef, Contains and
 * Ordinal forward to SqlInterface or the Utilities helper using the same array and table number.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.CompilerServices;

namespace Brarara
{
    public class Apcheque : AbstractTable
    {
        /// <summary>
        /// Connection object passed in by the caller; every record operation in this class goes
        /// through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Row buffer: each slot holds one column, and its position is the index used by the
        /// properties, by the indexer and by Clear. Reads fill these values, and Save and Delete
        /// send them.
        /// </summary>
        internal SqlParameter[] paramSQLapcheque = new SqlParameter[18];
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Set by Open and reset by Close; nothing in this class reads it back.
        /// </summary>
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Result of the last Find, Save or Reread; Found() returns it and Reread copies it into
        /// _status.
        /// </summary>
        internal bool _found = false;
        /// <summary>
        /// Marks whether the buffer holds a record that may be reread; Reread only calls the
        /// database while this is true.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Handle returned by SqlOpenTable; it is 0 before Open and is passed to every SqlInterface
        /// and Utilities call that needs the table.
        /// </summary>
        internal int _tableNumber = 0;
        internal int _fileMode;
        /// <summary>
        /// Takes the value 0 after Close, 1 after Open or ZeroFile, and 3 after a successful Find;
        /// FileStat reports it.
        /// </summary>
        internal int _openStatus = 0;
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "apcheque";
        /// <summary>
        /// Empty, so its length adds 0 to the column count that Contains and Ordinal pass on,
        /// giving 18 + 0 = 18.
        /// </summary>
        internal int[] overlapFieldNumbers = { };

        public Apcheque(ref SqlInterface SQLInt)
        {
            // Stores the caller's SqlInterface so all tables built on the same object share it.
            SqlInterface = SQLInt;
            paramSQLapcheque[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLapcheque[1] = new SqlParameter("@BANK_ACCOUNT", SqlDbType.VarChar, 5);
            paramSQLapcheque[2] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLapcheque[3] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
            paramSQLapcheque[4] = new SqlParameter("@NAME", SqlDbType.VarChar, 35);
            paramSQLapcheque[5] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            paramSQLapcheque[6] = new SqlParameter("@CHEQUE_NO", SqlDbType.VarChar, 20);
            paramSQLapcheque[7] = new SqlParameter("@FUTURE_FLAG", SqlDbType.VarChar, 1);
            paramSQLapcheque[8] = new SqlParameter("@SOURCE", SqlDbType.VarChar, 1);
            paramSQLapcheque[9] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
            paramSQLapcheque[10] = new SqlParameter("@AMOUNT", SqlDbType.Decimal);
            paramSQLapcheque[11] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
            paramSQLapcheque[12] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal);
            paramSQLapcheque[13] = new SqlParameter("@OS_AMOUNT", SqlDbType.Decimal);
            paramSQLapcheque[14] = new SqlParameter("@EFT_PAYMENT", SqlDbType.VarChar, 1);
            paramSQLapcheque[15] = new SqlParameter("@ATO_EFT_CODE", SqlDbType.VarChar, 18);
            paramSQLapcheque[16] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLapcheque[17] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // SqlParameter.Value starts as null, and the string getters call ToString on it; Clear
            // puts a value in every slot before any getter can run.
            Clear();
        }

        /// <summary>
        /// Resets the buffer to zeros and empty strings and marks it as holding no found record, so
        /// a following Reread does not go to the database.
        /// </summary>
        public override void Clear()
        {
            paramSQLapcheque[0].Value = 0;
            paramSQLapcheque[1].Value = String.Empty;
            paramSQLapcheque[2].Value = String.Empty;
            paramSQLapcheque[3].Value = String.Empty;
            paramSQLapcheque[4].Value = String.Empty;
            paramSQLapcheque[5].Value = 0;
            paramSQLapcheque[6].Value = String.Empty;
            paramSQLapcheque[7].Value = String.Empty;
            paramSQLapcheque[8].Value = String.Empty;
            paramSQLapcheque[9].Value = String.Empty;
            paramSQLapcheque[10].Value = 0;
            paramSQLapcheque[11].Value = String.Empty;
            paramSQLapcheque[12].Value = 0;
            paramSQLapcheque[13].Value = 0;
            paramSQLapcheque[14].Value = String.Empty;
            paramSQLapcheque[15].Value = String.Empty;
            paramSQLapcheque[16].Value = 0;
            paramSQLapcheque[17].Value = String.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets the local flags and open status; it makes no call to SqlInterface, and the
        /// table number is kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the whole buffer and table number to SqlDeleteRecord, then marks the row as not
        /// found and not current; the field values stay in the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLapcheque, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not expose with local dummies
        /// and forwards to the seven-argument version, so callers get only the counts they ask for.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {

            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {

            int Flags = 0;
            int FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,ref Flags, ref FileVersion, ref CompressionTable);

        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,ref Flags, ref FileVersion, ref CompressionTable);
		}

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

        /// <summary>
        /// Only the four size values come from SqlGetTableStats. Flags is 0, FileVersion is 1 and
        /// CompressionTable is empty on every call.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);

        }

        /// <summary>
        /// Forwards with a dummy FileMode, so the mode is dropped.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
            return;
        }

        /// <summary>
        /// Reports the stored name and status without touching the database; for example, after a
        /// successful Find, OpenStatus comes back as 3.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            return;
        }

        /// <summary>
        /// relativeOperator and index go to SqlGetRecord unchanged. Its boolean result sets _found
        /// and _status and is copied to FOUND. Only a hit moves _openStatus to 3; a miss leaves the
        /// earlier value.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLapcheque, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }

            FOUND = _found;
        }

        /// <summary>
        /// Takes the handle from SqlOpenTable, which is called with a literal table name rather
        /// than _fileName, and clears _status so no reread happens before a Find.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("apcheque");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {

        }

        /// <summary>
        /// When _status is false, for example after Clear, Delete or a failed Find, no call is made
        /// and _status simply takes the current _found. After a successful reread both flags follow
        /// the SqlReread result.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLapcheque, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// The SqlPutRecord result sets both flags, so a successful save leaves the row eligible
        /// for Reread and a failed one does not.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLapcheque, _tableNumber);
            _status = _found;

        }

        /// <summary>
        /// No table number is passed, so from here the unlock is not tied to this table.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// The truncate result is stored and then overwritten by the reset that follows, so both
        /// flags end up false whatever SqlTruncateTable returns. Open status goes back to 1 and the
        /// buffer is cleared.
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
        /// Hands the current buffer to Utilities, which appends it to the caller's DataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLapcheque);
        }

        /// <summary>
        /// Looks the name up in SqlInterface.NexusFieldNames for this table number, passing 18
        /// columns, so the result depends on Open having set the table number.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLapcheque.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Builds a DataTable named after _fileName whose columns come from the parameter
        /// definitions.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLapcheque);
        }

        public Boolean Found()
        {
            return _found;
        }

        /// <summary>
        /// Reads from the parameter definitions in the buffer rather than from the database, like
        /// Precision and Scale below.
        /// </summary>
        public int MaxLength(String ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLapcheque);
        }

        /// <summary>
        /// Uses the same lookup inputs as Contains: NexusFieldNames, the table number and a count
        /// of 18.
        /// </summary>
        public int Ordinal(String ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLapcheque.Length + overlapFieldNumbers.Length);
        }

        public int Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLapcheque);
        }

        public int Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLapcheque);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Each property reads or writes one buffer slot. The integer and decimal getters go
        /// through Convert, and the setters store the given value without conversion.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLapcheque[0].Value); }
            set { paramSQLapcheque[0].Value = value; }
        }

        /// <summary>
        /// String getters drop trailing spaces, so a stored "AB   " is read back as "AB". Leading
        /// spaces and the setter's value are left untouched, and no length check against the
        /// VarChar size is made here.
        /// </summary>
        public String BANK_ACCOUNT
        {
            get { return paramSQLapcheque[1].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[1].Value = value; }
        }

        public String BRANCH
        {
            get { return paramSQLapcheque[2].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[2].Value = value; }
        }

        public String CREDITOR
        {
            get { return paramSQLapcheque[3].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[3].Value = value; }
        }

        public String NAME
        {
            get { return paramSQLapcheque[4].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[4].Value = value; }
        }

        /// <summary>
        /// Convert.ToDecimal on the cleared value 0 gives 0m, so a cleared row reads as zero.
        /// </summary>
        public decimal STATUS
        {
            get { return (Convert.ToDecimal(paramSQLapcheque[5].Value)); }
            set { paramSQLapcheque[5].Value = value; }
        }

        public String CHEQUE_NO
        {
            get { return paramSQLapcheque[6].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[6].Value = value; }
        }

        public String FUTURE_FLAG
        {
            get { return paramSQLapcheque[7].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[7].Value = value; }
        }

        public String SOURCE
        {
            get { return paramSQLapcheque[8].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[8].Value = value; }
        }

        public String TRAN_NO
        {
            get { return paramSQLapcheque[9].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[9].Value = value; }
        }

        public decimal AMOUNT
        {
            get { return (Convert.ToDecimal(paramSQLapcheque[10].Value)); }
            set { paramSQLapcheque[10].Value = value; }
        }

        public String EXCHANGE_CODE
        {
            get { return paramSQLapcheque[11].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[11].Value = value; }
        }

        public decimal EXCHANGE_RATE
        {
            get { return (Convert.ToDecimal(paramSQLapcheque[12].Value)); }
            set { paramSQLapcheque[12].Value = value; }
        }

        public decimal OS_AMOUNT
        {
            get { return (Convert.ToDecimal(paramSQLapcheque[13].Value)); }
            set { paramSQLapcheque[13].Value = value; }
        }

        public String EFT_PAYMENT
        {
            get { return paramSQLapcheque[14].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[14].Value = value; }
        }

        public String ATO_EFT_CODE
        {
            get { return paramSQLapcheque[15].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[15].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return (Convert.ToDecimal(paramSQLapcheque[16].Value)); }
            set { paramSQLapcheque[16].Value = value; }
        }

        public String SPARE_STR
        {
            get { return paramSQLapcheque[17].Value.ToString().TrimEnd(); }
            set { paramSQLapcheque[17].Value = value; }
        }

        /// <summary>
        /// The indexer uses the same slot numbers as the constructor, so index 5 reads STATUS as a
        /// decimal and index 10 reads AMOUNT.
        /// </summary>
        public object this[int index]
        {
            get
            {
                {
                    // Each case converts or trims exactly as the matching named property does. Any
                    // index outside 0 to 17, for example 18 or -1, returns String.Empty rather
                    // than throwing.
                    switch (index)
                    {
                        case 0: return Convert.ToInt32(paramSQLapcheque[0].Value);
                        case 1: return paramSQLapcheque[1].Value.ToString().TrimEnd();
                        case 2: return paramSQLapcheque[2].Value.ToString().TrimEnd();
                        case 3: return paramSQLapcheque[3].Value.ToString().TrimEnd();
                        case 4: return paramSQLapcheque[4].Value.ToString().TrimEnd();
                        case 5: return (Convert.ToDecimal(paramSQLapcheque[5].Value));
                        case 6: return paramSQLapcheque[6].Value.ToString().TrimEnd();
                        case 7: return paramSQLapcheque[7].Value.ToString().TrimEnd();
                        case 8: return paramSQLapcheque[8].Value.ToString().TrimEnd();
                        case 9: return paramSQLapcheque[9].Value.ToString().TrimEnd();
                        case 10: return (Convert.ToDecimal(paramSQLapcheque[10].Value));
                        case 11: return paramSQLapcheque[11].Value.ToString().TrimEnd();
                        case 12: return (Convert.ToDecimal(paramSQLapcheque[12].Value));
                        case 13: return (Convert.ToDecimal(paramSQLapcheque[13].Value));
                        case 14: return paramSQLapcheque[14].Value.ToString().TrimEnd();
                        case 15: return paramSQLapcheque[15].Value.ToString().TrimEnd();
                        case 16: return (Convert.ToDecimal(paramSQLapcheque[16].Value));
                        case 17: return paramSQLapcheque[17].Value.ToString().TrimEnd();
	                        default: return String.Empty;
                    }

                }
            }

            set
            {
                {
                    // Values are stored as passed with no conversion, and an index outside 0 to 17
                    // falls through the switch, so the write is ignored.
                    switch (index)
                    {
                        case 0: paramSQLapcheque[0].Value = value;  break;
                        case 1: paramSQLapcheque[1].Value = value;  break;
                        case 2: paramSQLapcheque[2].Value = value;  break;
                        case 3: paramSQLapcheque[3].Value = value;  break;
                        case 4: paramSQLapcheque[4].Value = value;  break;
                        case 5: paramSQLapcheque[5].Value = value;  break;
                        case 6: paramSQLapcheque[6].Value = value;  break;
                        case 7: paramSQLapcheque[7].Value = value;  break;
                        case 8: paramSQLapcheque[8].Value = value;  break;
                        case 9: paramSQLapcheque[9].Value = value;  break;
                        case 10: paramSQLapcheque[10].Value = value;  break;
                        case 11: paramSQLapcheque[11].Value = value;  break;
                        case 12: paramSQLapcheque[12].Value = value;  break;
                        case 13: paramSQLapcheque[13].Value = value;  break;
                        case 14: paramSQLapcheque[14].Value = value;  break;
                        case 15: paramSQLapcheque[15].Value = value;  break;
                        case 16: paramSQLapcheque[16].Value = value;  break;
                        case 17: paramSQLapcheque[17].Value = value;  break;
                    }
                }
            }
        }


    }
}
