/*
 * Keeps one row of the SQL Server table "glchart" in memory as nine SqlParameter objects, and the
 * typed properties and the integer indexer read and write those parameter values directly. Open
 * gets a table number from SqlInterface, and Find, Save, Delete, Reread, ZeroFile and FileDef all
 * pass that number with the whole parameter array, so Open must run before any of them. The _found
 * and _status flags record whether the last find or save produced a row, and Reread acts only
 * while _status is true. The column metadata helpers hand the same array to Utilities, so array
 * position and column order must stay in step.
 */
namespace Brarara
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Row buffer for one table: every database call takes the whole parameter array by reference,
    /// and any values SqlInterface returns arrive in those same parameters.
    /// </summary>
    public class Glchart : AbstractTable
    {
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen = false;
        internal bool _found = false;
        internal bool _status = false;
        internal int _tableNumber = 0;
        internal int _fileMode = 0;
        internal int _openStatus = 0;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The slot number is the column number: slots 0 to 8 are used the same way by Clear, the
        /// properties and the indexer, and the length of 9 is the field count given to Contains and
        /// Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLglchart = new SqlParameter[9];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "glchart";
 #pragma warning disable 169
        /// <summary>
        /// Because its length is 0, the field count passed to Utilities stays at 9 + 0 = 9.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0]; // There are no overlaps so the array will stay empty.

        /// <summary>
        /// Keeps the shared SqlInterface, then declares each column's SQL type and, for strings,
        /// its maximum length, in slot order.
        /// </summary>
        public Glchart(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLglchart[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLglchart[1] = new SqlParameter("@COMPANY_TYPE", SqlDbType.Decimal);
            paramSQLglchart[2] = new SqlParameter("@RECORD_TYPE", SqlDbType.VarChar, 4);
            paramSQLglchart[3] = new SqlParameter("@ACCOUNT", SqlDbType.VarChar, 15);
            paramSQLglchart[4] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            paramSQLglchart[5] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
            paramSQLglchart[6] = new SqlParameter("@USAGE", SqlDbType.Decimal);
            paramSQLglchart[7] = new SqlParameter("@LINK", SqlDbType.VarChar, 15);
            paramSQLglchart[8] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 5);
            // Clear must run here because SqlParameter.Value starts out null, and the string
            // getters call Value.ToString(), which would throw on null.
            Clear();
        }

        // Method to clear the current buffer
        public override void Clear()
        {
            // Numeric slots go back to 0 and string slots to empty, so every getter returns a
            // value, and both flags are cleared so Found reports false.
            paramSQLglchart[0].Value = 0;
            paramSQLglchart[1].Value = 0;
            paramSQLglchart[2].Value = String.Empty;
            paramSQLglchart[3].Value = String.Empty;
            paramSQLglchart[4].Value = String.Empty;
            paramSQLglchart[5].Value = String.Empty;
            paramSQLglchart[6].Value = 0;
            paramSQLglchart[7].Value = String.Empty;
            paramSQLglchart[8].Value = String.Empty;
            _status = false;
            _found = false;
        }

        // Method to close the file
        public override void Close()
        {
            // Resets only the local flags and sets the open status back to 0; nothing is sent to
            // SqlInterface and _tableNumber is kept.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        // Method to delete the current row
        public override void Delete()
        {
            // Both flags are cleared whatever SqlDeleteRecord does, but the buffer values stay in
            // place.
            SqlInterface.SqlDeleteRecord(ref paramSQLglchart, _tableNumber);
            _status = false;
            _found = false;
        }

        // Routine to get the Filedef
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload creates locals for the outputs its caller did not ask
            // for and passes them all to the seven-argument form.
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
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, FileVersion and CompressionTable are fixed values here; only the row, column
            // and length figures come from the database for the open table number.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        // Routine to retrieve File status
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // FileStat reports cached fields without a database call: OpenStatus is 0 after
            // construction or Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        // Routine to find a row
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index are passed through unchanged; a result of true also sets
            // _status so Reread will work, and on false _openStatus keeps its earlier value.
            _found = SqlInterface.SqlGetRecord(ref paramSQLglchart, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        // Method to open the file (only tables can be opened)
        public override void Open()
        {
            // The returned table number is stored for all later calls; _status is set to false, so
            // Reread does nothing until a Find or Save succeeds.
            _tableNumber = SqlInterface.SqlOpenTable("glchart");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        // Routine to establish file relationships, not supported for Sql Server Tables
        public override void Relate() { }

        // Routine to re-read current record
        public override void Reread()
        {
            // With _status false no database call is made, and _status then takes whatever _found
            // already holds.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLglchart, _tableNumber);
            _status = _found;
        }

        // Routine to write the current record, can do either update or insert
        // depending on if record is new or current
        public override void Save()
        {
            // The boolean returned by SqlPutRecord becomes both flags, so Found() after a Save
            // reports whether the write succeeded.
            _found = SqlInterface.SqlPutRecord(ref paramSQLglchart, _tableNumber);
            _status = _found;
        }

        // Method to unlock current file
        public override void Unlock() { SqlInterface.SqlUnlock(); }

        // Routine to clear the file
        public override void ZeroFile()
        {
            // After truncating, the flags and buffer are cleared because no row remains, and the
            // open status returns to 1, the same value Open sets.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        // The following routines are the same regardless of table
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Adds a row to the caller's DataTable from the current parameter values.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLglchart);
        }

        public Boolean Contains(String ColumnName)
        {
            // Looks the name up in SqlInterface.NexusFieldNames for this table number, using a
            // field count of 9.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglchart.Length + overlapFieldNumbers.Length);
        }


        public DataTable CreateDataTable()
        {
            // Builds the DataTable from the parameter definitions under the name "glchart".
            return Utilities.CreateDataTable(_fileName, ref paramSQLglchart);
        }

        public Boolean Found()
        {
            return _found;
        }

        public int MaxLength(String ColumnName)
        {
            // Reads length information from the parameter definitions, not from the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLglchart);
        }
        public int Ordinal(String ColumnName)
        {
            // Uses the same lookup and field count as Contains, so the two agree on which names
            // exist.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglchart.Length + overlapFieldNumbers.Length);
        }

        public int Precision(String ColumnName)
        {
            // Precision, like Scale below, comes from the SqlParameter definitions made in the
            // constructor.
            return Utilities.Precision(ColumnName, ref paramSQLglchart);
        }

        public int Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLglchart);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }


        // Getters and setters for all fields in row buffer
        public Int32 RECNUM
        {
            // Convert.ToInt32 turns whatever object the setter or a Find stored into an int, for
            // example the 0 that Clear stores.
            get { return Convert.ToInt32(paramSQLglchart[0].Value); }
            set { paramSQLglchart[0].Value = value; }
        }

        public Decimal COMPANY_TYPE
        {
            get { return Convert.ToDecimal(paramSQLglchart[1].Value); }
            set { paramSQLglchart[1].Value = value; }
        }

        public String RECORD_TYPE
        {
            // Trailing spaces are trimmed on read, so a stored "GL  " comes back as "GL", while
            // the setter stores the value exactly as given.
            get { return paramSQLglchart[2].Value.ToString().TrimEnd(); }
            set { paramSQLglchart[2].Value = value; }
        }

        public String ACCOUNT
        {
            get { return paramSQLglchart[3].Value.ToString().TrimEnd(); }
            set { paramSQLglchart[3].Value = value; }
        }

        public String DESCRIPTION
        {
            get { return paramSQLglchart[4].Value.ToString().TrimEnd(); }
            set { paramSQLglchart[4].Value = value; }
        }

        public String TYPE
        {
            get { return paramSQLglchart[5].Value.ToString().TrimEnd(); }
            set { paramSQLglchart[5].Value = value; }
        }

        public Decimal USAGE
        {
            get { return Convert.ToDecimal(paramSQLglchart[6].Value); }
            set { paramSQLglchart[6].Value = value; }
        }

        public String LINK
        {
            get { return paramSQLglchart[7].Value.ToString().TrimEnd(); }
            set { paramSQLglchart[7].Value = value; }
        }

        public String SPARE_STR
        {
            get { return paramSQLglchart[8].Value.ToString().TrimEnd(); }
            set { paramSQLglchart[8].Value = value; }
        }

        /// <summary>
        /// Index n maps to slot n with the same conversions as the named properties, so indexer[3]
        /// and ACCOUNT return the same string.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLglchart[0].Value);
                    case 1:
                        return Convert.ToDecimal(paramSQLglchart[1].Value);
                    case 2:
                        return paramSQLglchart[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLglchart[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLglchart[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLglchart[5].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(paramSQLglchart[6].Value);
                    case 7:
                        return paramSQLglchart[7].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLglchart[8].Value.ToString().TrimEnd();
                    default:
                        // For an index outside 0 to 8 the getter returns an empty string and does
                        // not throw.
                        return String.Empty;
                }
            }
           set
           {
                switch (index)
                {
                    case 0:
                        // The setter stores the object with no conversion, so a wrong type is only
                        // noticed when a getter converts it or the database receives it.
                        paramSQLglchart[0].Value = value;
                        break;
                    case 1:
                        paramSQLglchart[1].Value = value;
                        break;
                    case 2:
                        paramSQLglchart[2].Value = value;
                        break;
                    case 3:
                        paramSQLglchart[3].Value = value;
                        break;
                    case 4:
                        paramSQLglchart[4].Value = value;
                        break;
                    case 5:
                        paramSQLglchart[5].Value = value;
                        break;
                    case 6:
                        paramSQLglchart[6].Value = value;
                        break;
                    case 7:
                        paramSQLglchart[7].Value = value;
                        break;
                    case 8:
                        paramSQLglchart[8].Value = value;
                        break;
                    // Writes to an index outside 0 to 8 are ignored without any error.
                    default:
                        break;
                }            }
        }
    }
}
