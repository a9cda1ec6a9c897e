/*
 * Keeps one row of the sysmdule table in eleven SqlParameter objects and moves it to and from the
 * database through a shared SqlInterface. Callers fill fields through typed properties or the
 * integer indexer. Save, Find, Reread and Delete then hand the array and _tableNumber to
 * SqlInterface, and their bool results set _found and _status. _tableNumber is assigned only in
 * Open, so earlier calls use table 0. Schema queries (ordinal, length, precision, scale, DataTable
 * shape) pass the same array to Utilities.
 */
using System;
using System.Data.SqlClient;

namespace Brarara
{
    public class Sysmdule : AbstractTable
    {
        /// <summary>
        /// Received by ref in the constructor and shared with the caller, so other table objects
        /// can use the same interface and table numbering.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();

        internal bool _fileIsOpen;
        /// <summary>
        /// _found and _status are set true by a successful Find, Save or Reread, and false by
        /// Clear, Close, Delete and ZeroFile. They are separate from the STATUS column property.
        /// </summary>
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        /// <summary>
        /// Not assigned anywhere in this class, so FileStat reports 0 unless other assembly code
        /// sets it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Holds 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that hit.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// The row buffer, in which an array position is the field's ordinal for the indexer. Its
        /// length of 11 is the column count given to Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLsysmdule = new SqlParameter[11];
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// The date setters' floor: a value not later than this is stored as this value, which is
        /// SQL Server datetime's lowest accepted value.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal String _fileName = "sysmdule";
        /// <summary>
        /// Empty, so the column count passed on is the array length alone.
        /// </summary>
        internal Int32[] overlapFieldNumbers = { };

        /// <summary>
        /// The names, types and VarChar sizes set here (5 for MODULE, 100 for SPARE_STR) are what
        /// MaxLength, Precision, Scale and CreateDataTable work from through Utilities.
        /// </summary>
        public Sysmdule(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLsysmdule[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLsysmdule[1] = new SqlParameter("@MODULE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsysmdule[2] = new SqlParameter("@FIN_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLsysmdule[3] = new SqlParameter("@FIN_PERIOD", System.Data.SqlDbType.Decimal);
            paramSQLsysmdule[4] = new SqlParameter("@STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsysmdule[5] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsysmdule[6] = new SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLsysmdule[7] = new SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLsysmdule[8] = new SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLsysmdule[9] = new SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsysmdule[10] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // The Value of a new SqlParameter is null, and the string getters call
            // Value.ToString(). Calling Clear gives every slot a value first.
            Clear();
        }

        /// <summary>
        /// Resets the buffer and flags only: numbers to 0, strings to empty, SPARE_DATE to
        /// _baseDate. The table number and open state are left alone.
        /// </summary>
        public override void Clear()
        {
            paramSQLsysmdule[0].Value = 0;
            paramSQLsysmdule[1].Value = String.Empty;
            paramSQLsysmdule[2].Value = 0;
            paramSQLsysmdule[3].Value = 0;
            paramSQLsysmdule[4].Value = 0;
            paramSQLsysmdule[5].Value = 0;
            paramSQLsysmdule[6].Value = 0;
            paramSQLsysmdule[7].Value = 0;
            paramSQLsysmdule[8].Value = 0;
            paramSQLsysmdule[9].Value = _baseDate;
            paramSQLsysmdule[10].Value = String.Empty;

            _status = false;
            _found = false;
        }

        /// <summary>
        /// Makes no SqlInterface call and leaves _tableNumber as it was.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes using whatever the buffer holds, then clears both flags whatever the outcome.
        /// The buffer values remain.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsysmdule, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// The shorter overloads fill the trailing outputs with local dummies and delegate to the
        /// seven-argument version, so callers get only the outputs they ask for.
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
        /// Flags 0, FileVersion 1 and an empty CompressionTable are constants here. The row count,
        /// maximum rows, column count and row length come from SqlGetTableStats.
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
        /// Drops FileMode through a local dummy.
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
            // Filename is always "sysmdule".
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// The relativeOperator and index are passed to SqlGetRecord without being checked, and the
        /// result sets both flags. A miss leaves _openStatus unchanged, so a 3 from an earlier hit
        /// persists.
        /// </summary>
        public override void Find(
            ref Boolean FOUND,
            Int32 relativeOperator,
            Int32 index
        )
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsysmdule, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found == true)
                _openStatus = 3;
            FOUND = _found;
        }

        public override void Open()
        {
            // The table number returned here is reused by every later SqlInterface call. The
            // buffer is not cleared.
            _tableNumber = SqlInterface.SqlOpenTable("sysmdule");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        { }

        /// <summary>
        /// Only goes to the database while _status is true. Otherwise _status is just set from the
        /// unchanged _found.
        /// </summary>
        public override void Reread()
        {
            if (_status == true)
                _found = SqlInterface.SqlReread(ref paramSQLsysmdule, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Success sets both flags true, so a following Reread reaches the database.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsysmdule, _tableNumber); ;
            _status = _found;
        }

        public override void Unlock()
        {
            // Passes no table number, so it is not limited to this table.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then puts the object back in the just-opened state (open status 1,
        /// flags false) and resets the buffer.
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
        /// Appends the buffer's current values as a row of dt.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysmdule);
        }

        public Boolean Contains(String ColumnName)
        {
            // Passes column count 11 + 0 = 11 and _tableNumber to look up the name in
            // SqlInterface.NexusFieldNames.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmdule.Length + overlapFieldNumbers.Length);
        }


        public System.Data.DataTable CreateDataTable()
        {
            // The DataTable is named "sysmdule" and shaped from the parameter array.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsysmdule);
        }

        public Boolean Found()
        {
            return _found;
        }

        public Int32 MaxLength(String ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsysmdule);
        }

        public Int32 Ordinal(String ColumnName)
        {
            // Uses the same name list and count as Contains. Ordinals follow the parameter array
            // order used by the indexer.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysmdule.Length + overlapFieldNumbers.Length);
        }

        public Int32 Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsysmdule);
        }

        public Int32 Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsysmdule);
        }

        public Int32 TableNumber()
        {
            return _tableNumber;
        }

        /* Properties */

        public Int32 RECNUM
        {
            get { return System.Convert.ToInt32(paramSQLsysmdule[0].Value); }
            set { paramSQLsysmdule[0].Value = value; }
        }

        public String MODULE
        {
            // TrimEnd removes trailing spaces on read, so "GL   " comes back as "GL". The setter
            // stores the string as given.
            get { return paramSQLsysmdule[1].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdule[1].Value = value; }
        }

        public Decimal FIN_YEAR
        {
            get { return System.Convert.ToDecimal(paramSQLsysmdule[2].Value); }
            set { paramSQLsysmdule[2].Value = value; }
        }

        public Decimal FIN_PERIOD
        {
            get { return System.Convert.ToDecimal(paramSQLsysmdule[3].Value); }
            set { paramSQLsysmdule[3].Value = value; }
        }

        public Decimal STATUS
        {
            // The STATUS column of the row, separate from the _status flag.
            get { return System.Convert.ToDecimal(paramSQLsysmdule[4].Value); }
            set { paramSQLsysmdule[4].Value = value; }
        }

        public Decimal EDIT_STATUS
        {
            get { return System.Convert.ToDecimal(paramSQLsysmdule[5].Value); }
            set { paramSQLsysmdule[5].Value = value; }
        }

        public Decimal SPARE_NUM_1
        {
            get { return System.Convert.ToDecimal(paramSQLsysmdule[6].Value); }
            set { paramSQLsysmdule[6].Value = value; }
        }

        public Decimal SPARE_NUM_2
        {
            get { return System.Convert.ToDecimal(paramSQLsysmdule[7].Value); }
            set { paramSQLsysmdule[7].Value = value; }
        }

        public Decimal SPARE_NUM_3
        {
            get { return System.Convert.ToDecimal(paramSQLsysmdule[8].Value); }
            set { paramSQLsysmdule[8].Value = value; }
        }

        public DateTime SPARE_DATE
        {
            get { return System.Convert.ToDateTime(paramSQLsysmdule[9].Value); }
            // A value not later than _sqlMinDate is stored as _sqlMinDate. For example,
            // DateTime.MinValue becomes _sqlMinDate, and any later date is kept.
            set { paramSQLsysmdule[9].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
        }

        public String SPARE_STR
        {
            get { return paramSQLsysmdule[10].Value.ToString().TrimEnd(); }
            set { paramSQLsysmdule[10].Value = value; }
        }

        /// <summary>
        /// Positional access to slots 0 to 10 in parameter array order. Reads convert the same way
        /// as the properties.
        /// </summary>
        public object this[Int32 index]
        {
            get
            {
                {
                    switch (index)
                    {
                        case 0: return System.Convert.ToInt32(paramSQLsysmdule[0].Value);
                        case 1: return paramSQLsysmdule[1].Value.ToString().TrimEnd();
                        case 2: return System.Convert.ToDecimal(paramSQLsysmdule[2].Value);
                        case 3: return System.Convert.ToDecimal(paramSQLsysmdule[3].Value);
                        case 4: return System.Convert.ToDecimal(paramSQLsysmdule[4].Value);
                        case 5: return System.Convert.ToDecimal(paramSQLsysmdule[5].Value);
                        case 6: return System.Convert.ToDecimal(paramSQLsysmdule[6].Value);
                        case 7: return System.Convert.ToDecimal(paramSQLsysmdule[7].Value);
                        case 8: return System.Convert.ToDecimal(paramSQLsysmdule[8].Value);
                        case 9: return System.Convert.ToDateTime(paramSQLsysmdule[9].Value);
                        case 10: return paramSQLsysmdule[10].Value.ToString().TrimEnd();
                        // An index outside 0 to 10 reads as an empty string instead of throwing.
                        default: return String.Empty;
                    }
                }
            }
            // A write to an index outside 0 to 10 is silently dropped.
            set
            {
                {
                    switch (index)
                    {
                        case 0: paramSQLsysmdule[0].Value = value; break;
                        case 1: paramSQLsysmdule[1].Value = value; break;
                        case 2: paramSQLsysmdule[2].Value = value; break;
                        case 3: paramSQLsysmdule[3].Value = value; break;
                        case 4: paramSQLsysmdule[4].Value = value; break;
                        case 5: paramSQLsysmdule[5].Value = value; break;
                        case 6: paramSQLsysmdule[6].Value = value; break;
                        case 7: paramSQLsysmdule[7].Value = value; break;
                        case 8: paramSQLsysmdule[8].Value = value; break;
                        // Only the comparison converts the value. When it passes, the original
                        // object is stored, so a string that parses to a later date is kept as a
                        // string.
                        case 9: paramSQLsysmdule[9].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
                        case 10: paramSQLsysmdule[10].Value = value; break;
                    }
                }
            }
        }
    }
}
