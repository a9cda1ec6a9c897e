/*
 * Keeps one row of the sysclndr table in twelve SqlParameter objects and moves it to and from the
 * database through a shared SqlInterface. Callers fill fields through the typed properties or the
 * integer indexer. Save, Find, Reread and Delete then hand the whole parameter array and
 * _tableNumber to SqlInterface, and their bool results set _found and _status. _tableNumber comes
 * only from Open, so until Open runs every call uses table 0. Schema questions (ordinal, length,
 * precision, scale, DataTable shape) go to Utilities with the same array.
 */
using System;
using System.Data.SqlClient;

namespace Brarara
{
    public class Sysclndr : AbstractTable
    {
        /// <summary>
        /// Received by ref in the constructor, so several table objects can work through one
        /// SqlInterface and its table numbering.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// _found and _status are true after a successful Find, Save or Reread, and false after
        /// Clear, Close, Delete or ZeroFile.
        /// </summary>
        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        /// <summary>
        /// No method in this class assigns _fileMode, so FileStat reports the int default of 0
        /// unless other code in the assembly sets it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a successful Find. FileStat reports
        /// this value.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// The row buffer. An array position is also the field's ordinal for the indexer, and the
        /// array length (12) is the column count given to Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLsysclndr = new SqlParameter[12];
        /// <summary>
        /// The value Clear gives every date field.
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// The floor for date setters: a value not later than this is stored as this value, which
        /// is the lowest value SQL Server datetime accepts.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal String _fileName = "sysclndr";
        /// <summary>
        /// Empty, so Contains and Ordinal get a column count equal to the parameter array length
        /// alone.
        /// </summary>
        internal Int32[] overlapFieldNumbers = { };

        /// <summary>
        /// The names, SqlDbTypes and VarChar sizes (50 for PERIOD_DESC, 100 for SPARE_STR) set here
        /// are what MaxLength, Precision, Scale and CreateDataTable receive through Utilities.
        /// </summary>
        public Sysclndr(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsysclndr[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysclndr[1] = new SqlParameter("@FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsysclndr[2] = new SqlParameter("@FIN_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsysclndr[3] = new SqlParameter("@PERIOD_DESC", System.Data.SqlDbType.VarChar, 50);
            paramSQLsysclndr[4] = new SqlParameter("@START_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysclndr[5] = new SqlParameter("@END_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysclndr[6] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsysclndr[7] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsysclndr[8] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsysclndr[9] = new SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsysclndr[10] = new SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysclndr[11] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // A new SqlParameter has a null Value, and the string getters call Value.ToString().
            // Running Clear here gives each slot a value before any getter runs.
            Clear();
        }

        /// <summary>
        /// Resets only the row buffer and the found/status flags: numbers become 0, strings empty,
        /// dates _baseDate. The open state and table number are kept.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysclndr[0].Value = 0;
            paramSQLsysclndr[1].Value = 0;
            paramSQLsysclndr[2].Value = 0;
            paramSQLsysclndr[3].Value = String.Empty;
            paramSQLsysclndr[4].Value = _baseDate;
            paramSQLsysclndr[5].Value = _baseDate;
            paramSQLsysclndr[6].Value = 0;
            paramSQLsysclndr[7].Value = 0;
            paramSQLsysclndr[8].Value = 0;
            paramSQLsysclndr[9].Value = 0;
            paramSQLsysclndr[10].Value = _baseDate;
            paramSQLsysclndr[11].Value = String.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Changes flags only. It makes no SqlInterface call and keeps _tableNumber, so a later
        /// Open gets a fresh table number.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Hands the current buffer to SqlDeleteRecord, then clears both flags whatever the call
        /// did. The field values stay in the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysclndr, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload passes the caller's refs first and local dummies for the
        /// rest, then calls the seven-argument version. The dummies' results are thrown away.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            Int32 dummyINT1 = new Int32();
            Int32 dummyINT2 = new Int32();
            Int32 dummyINT3 = new Int32();
            Int32 dummyINT4 = new Int32();
            Int32 dummyINT5 = new Int32();
            String dummySTR = String.Empty;

            FileDef(
                    ref CurrentNumberOfRows,
                ref dummyINT1,
                ref dummyINT2,
                ref dummyINT3,
                ref dummyINT4,
                ref dummyINT5,
                ref dummySTR
            );
        }

        public override void FileDef(
            ref Int32 CurrentNumberOfRows,
            ref Int32 MaximumNumberOfRows
        )
        {
            Int32 dummyINT1 = new Int32();
            Int32 dummyINT2 = new Int32();
            Int32 dummyINT3 = new Int32();
            Int32 dummyINT4 = new Int32();
            String dummySTR = String.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref dummyINT1,
                ref dummyINT2,
                ref dummyINT3,
                ref dummyINT4,
                ref dummySTR
            );
        }

        public override void FileDef(
            ref Int32 CurrentNumberOfRows,
            ref Int32 MaximumNumberOfRows,
            ref Int32 NumberOfColumns
        )
        {
            Int32 dummyINT1 = new Int32();
            Int32 dummyINT2 = new Int32();
            Int32 dummyINT3 = new Int32();
            String dummySTR = String.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref dummyINT1,
                ref dummyINT2,
                ref dummyINT3,
                ref dummySTR
            );
        }

        public override void FileDef(
            ref Int32 CurrentNumberOfRows,
            ref Int32 MaximumNumberOfRows,
            ref Int32 NumberOfColumns,
            ref Int32 RowLength
        )
        {
            Int32 dummyINT1 = new Int32();
            Int32 dummyINT2 = new Int32();
            String dummySTR = String.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref RowLength,
                ref dummyINT1,
                ref dummyINT2,
                ref dummySTR
            );
        }

        public override void FileDef(
            ref Int32 CurrentNumberOfRows,
            ref Int32 MaximumNumberOfRows,
            ref Int32 NumberOfColumns,
            ref Int32 RowLength,
            ref Int32 Flags
        )
        {
            Int32 dummyINT1 = new Int32();
            String dummySTR = String.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref RowLength,
                ref Flags,
                ref dummyINT1,
                ref dummySTR
            );
        }

        public override void FileDef(
            ref Int32 CurrentNumberOfRows,
            ref Int32 MaximumNumberOfRows,
            ref Int32 NumberOfColumns,
            ref Int32 RowLength,
            ref Int32 Flags,
            ref Int32 FileVersion
        )
        {
            String dummySTR = String.Empty;

            FileDef(
                ref CurrentNumberOfRows,
                ref MaximumNumberOfRows,
                ref NumberOfColumns,
                ref RowLength,
                ref Flags,
                ref FileVersion,
                ref dummySTR
            );
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed here (0, 1, empty). Only the four row
        /// and column figures come from SqlGetTableStats for _tableNumber.
        /// </summary>
        public override void FileDef(
        ref Int32 CurrentNumberOfRows,
        ref Int32 MaximumNumberOfRows,
        ref Int32 NumberOfColumns,
        ref Int32 RowLength,
        ref Int32 Flags,
        ref Int32 FileVersion,
        ref String CompressionTable
    )
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Passes a dummy for FileMode and returns only the name and open status.
        /// </summary>
        public override void FileStat(
            ref String Filename,
            ref Int32 OpenStatus
        )
        {
            Int32 dummyINT = new Int32();

            FileStat(
                    ref Filename,
                ref OpenStatus,
                ref dummyINT);
        }

        public override void FileStat(ref
            String Filename,
            ref Int32 OpenStatus,
            ref Int32 FileMode
        )
        {
            // Filename is always "sysclndr", and OpenStatus is 0, 1 or 3 (see _openStatus).
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// relativeOperator and index are passed to SqlGetRecord without being checked. The result
        /// becomes both _found and _status. Because a failed Find does not reset _openStatus, a 3
        /// from an earlier hit stays.
        /// </summary>
        public override void Find(
            ref Boolean FOUND,
            Int32 relativeOperator,
            Int32 index
        )
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysclndr, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true)
                _openStatus = 3;
            FOUND = _found;
        }

        public override void Open()
        {
            // Whatever SqlOpenTable returns becomes the number every later SqlInterface call uses.
            // Open does not clear the buffer or _found.
            _tableNumber = SqlInterface.SqlOpenTable("sysclndr");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        { }

        /// <summary>
        /// Calls the database only while a record is current. For example, after a failed Save both
        /// flags are false, the call is skipped, and _status stays false.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
                _found = SqlInterface.SqlReread(ref paramSQLsysclndr, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// On success both flags become true, so a following Reread goes to the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysclndr, _tableNumber); ;
            _status = _found;
        }

        public override void Unlock()
        {
            // Passes no table number, so it is not tied to this table.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table, then leaves the object as if just opened: open status 1, flags false,
        /// and buffer reset by Clear.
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
        /// Appends the current buffer values as a row of dt, which is passed by ref and may be
        /// replaced.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysclndr);
        }

        public Boolean Contains(String ColumnName)
        {
            // The column count is 12 + 0 = 12, together with _tableNumber, which selects this
            // table's names in SqlInterface.NexusFieldNames.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysclndr.Length + overlapFieldNumbers.Length);
        }


        public System.Data.DataTable CreateDataTable()
        {
            // Builds a DataTable named "sysclndr" shaped from the parameter array.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysclndr);
        }

        public Boolean Found()
        {
            return _found;
        }

        public Int32 MaxLength(String ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysclndr);
        }

        public Int32 Ordinal(String ColumnName)
        {
            // Uses the same name list and count as Contains. Positions match the parameter array
            // order and the indexer.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysclndr.Length + overlapFieldNumbers.Length);
        }

        public Int32 Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysclndr);
        }

        public Int32 Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysclndr);
        }

        public Int32 TableNumber()
        {
            return _tableNumber;
        }

        /* Properties */

        public Int32 RECNUM
        {
            // Convert.ToInt32 accepts whatever the buffer holds, such as the 0 from Clear or a
            // value passed to the object indexer.
            get { return System.Convert.ToInt32(paramSQLsysclndr[0].Value); }
            set { paramSQLsysclndr[0].Value = value; }
        }

        public Decimal FIN_YEAR
        {
            get { return System.Convert.ToDecimal(paramSQLsysclndr[1].Value); }
            set { paramSQLsysclndr[1].Value = value; }
        }

        public Decimal FIN_PERIOD
        {
            get { return System.Convert.ToDecimal(paramSQLsysclndr[2].Value); }
            set { paramSQLsysclndr[2].Value = value; }
        }

        public String PERIOD_DESC
        {
            // Trailing spaces are removed on read, so a stored "Jan   " comes back as "Jan". The
            // setter stores the value unchanged.
            get { return paramSQLsysclndr[3].Value.ToString().TrimEnd(); }
            set { paramSQLsysclndr[3].Value = value; }
        }

        public DateTime START_DATE
        {
            get { return System.Convert.ToDateTime(paramSQLsysclndr[4].Value); }
            // A value not later than _sqlMinDate is replaced by it. For example, DateTime.MinValue
            // is stored as _sqlMinDate, while a later date is stored as given.
            set { paramSQLsysclndr[4].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        public DateTime END_DATE
        {
            get { return System.Convert.ToDateTime(paramSQLsysclndr[5].Value); }
            // Uses the same floor as START_DATE. No ordering between START_DATE and END_DATE is
            // enforced here.
            set { paramSQLsysclndr[5].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        public Decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLsysclndr[6].Value); }
            set { paramSQLsysclndr[6].Value = value; }
        }

        public Decimal SPARE_NUM_1
        {
            get { return System.Convert.ToDecimal(paramSQLsysclndr[7].Value); }
            set { paramSQLsysclndr[7].Value = value; }
        }

        public Decimal SPARE_NUM_2
        {
            get { return System.Convert.ToDecimal(paramSQLsysclndr[8].Value); }
            set { paramSQLsysclndr[8].Value = value; }
        }

        public Decimal SPARE_NUM_3
        {
            get { return System.Convert.ToDecimal(paramSQLsysclndr[9].Value); }
            set { paramSQLsysclndr[9].Value = value; }
        }

        public DateTime SPARE_DATE
        {
            get { return System.Convert.ToDateTime(paramSQLsysclndr[10].Value); }
            // Uses the same floor as START_DATE.
            set { paramSQLsysclndr[10].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        public String SPARE_STR
        {
            get { return paramSQLsysclndr[11].Value.ToString().TrimEnd(); }
            set { paramSQLsysclndr[11].Value = value; }
        }

        /// <summary>
        /// Positional access in parameter array order, 0 to 11. Reads return the same converted
        /// types as the properties.
        /// </summary>
        public object this[Int32 index]
        {
            get
            {
                {
                    switch (index)
                    {
                        case 0: return System.Convert.ToInt32(paramSQLsysclndr[0].Value);
                        case 1: return System.Convert.ToDecimal(paramSQLsysclndr[1].Value);
                        case 2: return System.Convert.ToDecimal(paramSQLsysclndr[2].Value);
                        case 3: return paramSQLsysclndr[3].Value.ToString().TrimEnd();
                        case 4: return System.Convert.ToDateTime(paramSQLsysclndr[4].Value);
                        case 5: return System.Convert.ToDateTime(paramSQLsysclndr[5].Value);
                        case 6: return System.Convert.ToDecimal(paramSQLsysclndr[6].Value);
                        case 7: return System.Convert.ToDecimal(paramSQLsysclndr[7].Value);
                        case 8: return System.Convert.ToDecimal(paramSQLsysclndr[8].Value);
                        case 9: return System.Convert.ToDecimal(paramSQLsysclndr[9].Value);
                        case 10: return System.Convert.ToDateTime(paramSQLsysclndr[10].Value);
                        case 11: return paramSQLsysclndr[11].Value.ToString().TrimEnd();
                        // An index outside 0 to 11 returns an empty string rather than throwing.
                        default: return String.Empty;
                    }
                }
            }
            // An index outside 0 to 11 matches no case, so the write is silently ignored.
            set
            {
                {
                    switch (index)
                    {
                        case 0: paramSQLsysclndr[0].Value = value; break;
                        case 1: paramSQLsysclndr[1].Value = value; break;
                        case 2: paramSQLsysclndr[2].Value = value; break;
                        case 3: paramSQLsysclndr[3].Value = value; break;
                        // The date slots convert the value only for the comparison. When it
                        // passes, the original object is stored, so a string that parses to a
                        // later date stays a string in the buffer.
                        case 4: paramSQLsysclndr[4].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                        case 5: paramSQLsysclndr[5].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                        case 6: paramSQLsysclndr[6].Value = value; break;
                        case 7: paramSQLsysclndr[7].Value = value; break;
                        case 8: paramSQLsysclndr[8].Value = value; break;
                        case 9: paramSQLsysclndr[9].Value = value; break;
                        case 10: paramSQLsysclndr[10].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                        case 11: paramSQLsysclndr[11].Value = value; break;
                    }
                }
            }
        }
    }
}
