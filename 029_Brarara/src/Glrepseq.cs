using System;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// GLOBAL MGT system GLREPSEQ record layout </summary>

namespace Brarara
{
    public class Glrepseq : AbstractTable
    {
        internal SqlInterface SqlInterface;
        /// <summary>
        /// There is one parameter per column, in table order. Index n here is the same index used
        /// by the indexer, by the named properties and by the column count in Contains and Ordinal.
        /// Adding a column means updating all of these together.
        /// </summary>
        internal SqlParameter[] paramSQLglrepseq = new SqlParameter[11];
        internal Utilities Utilities = new Utilities();

        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;

        /// <summary>
        /// Clear puts this date into SPARE_DATE_1, so a cleared record holds 1900-01-01 rather than
        /// a null or the SQL minimum. Code that tests for an empty date has to compare against this
        /// value.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        internal string _fileName = "glrepseq"; 

        internal int[] overlapFieldNumbers = new int[0];

        /// <summary>
        /// class constructor.
        /// </summary>
        /// 
        /// <param name="SQLInt"> reference to SqlInterface object
        /// This is assigned in the constructor for each table and is used in 
        /// each class method as required for sql command.  
        /// </param>

        public Glrepseq(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // The names, types and sizes here set the column widths reported by MaxLength,
            // Precision and Scale and used by CreateDataTable. A longer string assigned through a
            // property is not cut here; it is sent at the size set here.
            paramSQLglrepseq[0] = new SqlParameter("@RECNUM",  SqlDbType.Int);
            paramSQLglrepseq[1] = new SqlParameter("@REPORT_ID",  SqlDbType.VarChar, 10);
            paramSQLglrepseq[2] = new SqlParameter("@REPORT_TYPE",  SqlDbType.VarChar, 1);
            paramSQLglrepseq[3] = new SqlParameter("@REPORT_LEVEL",  SqlDbType.Decimal);
            paramSQLglrepseq[4] = new SqlParameter("@PARENT_TREE",  SqlDbType.VarChar, 15);
            paramSQLglrepseq[5] = new SqlParameter("@REPORT_SEQ",  SqlDbType.VarChar, 1);
            paramSQLglrepseq[6] = new SqlParameter("@REPORT_NAME",  SqlDbType.VarChar, 60);
            paramSQLglrepseq[7] = new SqlParameter("@EDIT_STATUS",  SqlDbType.Decimal);
            paramSQLglrepseq[8] = new SqlParameter("@SPARE_NUM_1",  SqlDbType.Decimal);
            paramSQLglrepseq[9] = new SqlParameter("@SPARE_DATE_1",  SqlDbType.DateTime);
            paramSQLglrepseq[10] = new SqlParameter("@SPARE_STR",  SqlDbType.VarChar, 28);

            // initialise all fields and SQL parameters

            Clear();
        }

        /// <summary> Make every character of every field a space and every digit a zero.
        /// </summary>

        public override void Clear()
        {
            // Numbers are reset to 0, strings to empty, and the date to _baseDate. This way no
            // parameter Value is ever null, which the getters rely on: ToString and the Convert
            // calls depend on a value being present.
            paramSQLglrepseq[0].Value = 0;
            paramSQLglrepseq[1].Value = string.Empty;
            paramSQLglrepseq[2].Value = string.Empty;
            paramSQLglrepseq[3].Value = 0;
            paramSQLglrepseq[4].Value = string.Empty;
            paramSQLglrepseq[5].Value = string.Empty;
            paramSQLglrepseq[6].Value = string.Empty;
            paramSQLglrepseq[7].Value = 0;
            paramSQLglrepseq[8].Value = 0;
            paramSQLglrepseq[9].Value = _baseDate;
            paramSQLglrepseq[10].Value = string.Empty;

            // clear file status
            _status = false;
            _found = false;
        }

        /// <summary>Close the file.
        /// </summary>

        public override void Close()
        {
            // clear file status
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>Delete current record.
        /// </summary>

        public override void Delete()
        {
            // Which row is deleted is decided from the current parameter values. The status is
            // cleared afterwards whatever the result, so Reread does nothing until a new find
            // succeeds.
            SqlInterface.SqlDeleteRecord(ref paramSQLglrepseq, _tableNumber);

            // clear file status
            _status = false;
            _found = false;
        }

        /// <summary>Obtains file's configuration information. The record definition is 
        /// updated by the SQL database when records are inserted or 
        /// deleted.  In this case, the CurrentNumberOfRows variable will 
        /// be updated.
        /// </summary>

        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter overload fills the outputs it does not expose with dummy locals and
            // forwards to the seven-argument form. The results for those outputs are thrown away.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
                        ref CurrentNumberOfRows,
                        ref MaximumNumberOfRows,
                        ref NumberOfColumns,
                        ref RowLength,
                        ref Flags,
                        ref FileVersion,
                        ref CompressionTable
                    );
        }

        /// <summary>Obtains file's configuration information. The record definition is 
        /// updated by the SQL database when records are inserted or 
        /// deleted.  In this case, the CurrentNumberOfRows variable will 
        /// be updated.
        /// </summary>

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
                        ref CurrentNumberOfRows,
                        ref MaximumNumberOfRows,
                        ref NumberOfColumns,
                        ref RowLength,
                        ref Flags,
                        ref FileVersion,
                        ref CompressionTable
                    );
        }

        /// <summary>Obtains file's configuration information. The record definition is 
        /// updated by the SQL database when records are inserted or 
        /// deleted.  In this case, the CurrentNumberOfRows variable will 
        /// be updated.
        /// </summary>

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
                        ref CurrentNumberOfRows,
                        ref MaximumNumberOfRows,
                        ref NumberOfColumns,
                        ref RowLength,
                        ref Flags,
                        ref FileVersion,
                        ref CompressionTable
                    );
        }

        /// <summary>Obtains file's configuration information. The record definition is 
        /// updated by the SQL database when records are inserted or 
        /// deleted.  In this case, the CurrentNumberOfRows variable will 
        /// be updated.
        /// </summary>

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
                        ref CurrentNumberOfRows,
                        ref MaximumNumberOfRows,
                        ref NumberOfColumns,
                        ref RowLength,
                        ref Flags,
                        ref FileVersion,
                        ref CompressionTable
                    );
        }

        /// <summary>Obtains file's configuration information. The record definition is 
        /// updated by the SQL database when records are inserted or 
        /// deleted.  In this case, the CurrentNumberOfRows variable will 
        /// be updated.
        /// </summary>

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(
                        ref CurrentNumberOfRows,
                        ref MaximumNumberOfRows,
                        ref NumberOfColumns,
                        ref RowLength,
                        ref Flags,
                        ref FileVersion,
                        ref CompressionTable
                    );
        }

        /// <summary>Obtains file's configuration information. The record definition is 
        /// updated by the SQL database when records are inserted or 
        /// deleted.  In this case, the CurrentNumberOfRows variable will 
        /// be updated.
        /// </summary>

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(
                        ref CurrentNumberOfRows,
                        ref MaximumNumberOfRows,
                        ref NumberOfColumns,
                        ref RowLength,
                        ref Flags,
                        ref FileVersion,
                        ref CompressionTable
                    );
        }

        /// <summary>Obtains file's configuration information. The record definition is 
        /// updated by the SQL database when records are inserted or 
        /// deleted.  In this case, the CurrentNumberOfRows variable will 
        /// be updated.
        /// </summary>

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, version and compression table are fixed values for a SQL table. Only the four
            // size figures come from the database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>Obtains file's status information.
        /// </summary>

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(
                        ref Filename,
                        ref OpenStatus,
                        ref FileMode
                    );
        }

        /// <summary>Obtains file's status information.
        /// </summary>

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>This method does the same for non-KEY operators
        /// </summary>

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLglrepseq, _tableNumber, relativeOperator, index);
            _status = _found;
            // _openStatus goes to 3 only on a successful find and is never lowered when a later
            // find fails. It drops back only through Open or ZeroFile (to 1) or Close (to 0).
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>Opens file. Attempts to create file if does not already exist.
        /// </summary>

        public override void Open()
        {
            // The table number returned here is used by every later database call, so Find, Save,
            // Delete and FileDef must not be called before Open.
            _tableNumber = SqlInterface.SqlOpenTable("glrepseq"); 
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>Establishes the current row on a master file prior to duplicate checking on a Relative 
        /// Organisation file.  
        /// </summary>

        public override void Relate()
        {
            // do nothing
        }

        /// <summary>Reread the current record.
        /// </summary>

        public override void Reread()
        {
            // The record is reread only while _status is true, which means after a successful
            // Find, Reread or Save. After Clear, Delete, Close or ZeroFile, _found is false, so
            // this call leaves _status false and never reaches the database.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLglrepseq, _tableNumber);
            _status = _found;
        }

        /// <summary>Insert or Update record in file, depending on whether it is a new record or not.
        /// </summary>

        public override void Save()
        {
            // The same call is used for both insert and update. On success _status lets a later
            // Reread fetch the saved row again. On failure both flags become false.
            _found = SqlInterface.SqlPutRecord(ref paramSQLglrepseq, _tableNumber);
            _status = _found;
        }

        /// <summary>Unlocks all records previously locked by a current stored procedure or SQL transaction.
        /// Any changes made subsequent to the lock have to be UNDO'd by the program.
        /// The function reverses any changes made by the current database transaction.
        /// </summary>

        public override void Unlock()
        {           
            SqlInterface.SqlUnlock();
        }

        /// <summary>Truncate the file.
        /// </summary>

        public override void ZeroFile()
        {
            // The truncate result is written to _found and then overwritten two lines below, so
            // the caller never sees whether the truncate succeeded. Clear then also resets the row
            // buffer, which means that after a truncate no stale field values can be saved back.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        /// <summary>Column Name</summary>
        public bool Contains(string ColumnName)
        {
            // The column count passed is the number of parameters plus the overlap fields. This
            // record has no overlap fields, so the count is 11. Resizing paramSQLglrepseq changes
            // the range searched in NexusFieldNames for this table.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglrepseq.Length + overlapFieldNumbers.Length);
        }
        /// <summary>Column Name</summary>
        public int Ordinal(string ColumnName)
        {
            // This uses the same column count as Contains (11 here). It has to stay in step with
            // the parameter array, or ordinals for later columns will not be found.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLglrepseq.Length + overlapFieldNumbers.Length);
        }
        /// <summary>Column Name</summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLglrepseq);
        }
        /// <summary>Column Name</summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLglrepseq);
        }
        /// <summary>Column Name</summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLglrepseq);
        }
        /// <summary>Create datatable for this row structure</summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLglrepseq);
        }
        /// <summary>Add Row To Table</summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLglrepseq);
        }
        /// <summary>Found</summary>
         public bool Found()
        {
            return _found;
        }
        /// <summary>Table Number</summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        // SQL utility methods
        /// <summary>field Name or column_name RECNUM</summary>
        public int RECNUM
        {
            get
            {
                // A value assigned through the indexer that cannot be converted to Int32 throws
                // here on read, not when it was set.
                return Convert.ToInt32(paramSQLglrepseq[0].Value);
            }
            set
            {
                paramSQLglrepseq[0].Value = value;
            }
        }
        /// <summary>field Name or column_name REPORT_ID</summary>
        public string REPORT_ID
        {
            get
            {
                // Values are returned with trailing spaces removed, so fixed-width padding from
                // the database never reaches callers. Leading spaces are kept.
                return paramSQLglrepseq[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepseq[1].Value = value;
            }
        }
        /// <summary>field Name or column_name REPORT_TYPE</summary>
        public string REPORT_TYPE
        {
            get
            {
                return paramSQLglrepseq[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepseq[2].Value = value;
            }
        }
        /// <summary>field Name or column_name REPORT_LEVEL</summary>
        public decimal REPORT_LEVEL
        {
            get
            {
                return Convert.ToDecimal(paramSQLglrepseq[3].Value);
            }
            set
            {
                paramSQLglrepseq[3].Value = value;
            }
        }
        /// <summary>field Name or column_name PARENT_TREE</summary>
        public string PARENT_TREE
        {
            get
            {
                return paramSQLglrepseq[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepseq[4].Value = value;
            }
        }
        /// <summary>field Name or column_name REPORT_SEQ</summary>
        public string REPORT_SEQ
        {
            get
            {
                return paramSQLglrepseq[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepseq[5].Value = value;
            }
        }
        /// <summary>field Name or column_name REPORT_NAME</summary>
        public string REPORT_NAME
        {
            get
            {
                return paramSQLglrepseq[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepseq[6].Value = value;
            }
        }
        /// <summary>field Name or column_name EDIT_STATUS</summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLglrepseq[7].Value);
            }
            set
            {
                paramSQLglrepseq[7].Value = value;
            }
        }
        /// <summary>field Name or column_name SPARE_NUM_1</summary>
        public decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLglrepseq[8].Value);
            }
            set
            {
                paramSQLglrepseq[8].Value = value;
            }
        }
        /// <summary>field Name or column_name SPARE_DATE_1</summary>
        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLglrepseq[9].Value);
            }
            set
            {
              // Dates on or before _sqlMinDate are stored as _sqlMinDate, because
              // SqlDbType.DateTime cannot hold earlier values. For example, 0001-01-01 becomes
              // 1753-01-01, and 1753-01-01 itself is kept as it is.
              paramSQLglrepseq[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }
        /// <summary>field Name or column_name SPARE_STR</summary>
        public string SPARE_STR
        {
            get
            {
                return paramSQLglrepseq[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLglrepseq[10].Value = value;
            }
        }
        /// <summary> Value of field by index (0..)</summary>

        public object this[int index]
        { 
            get
            {
                switch (index)
                {
                case 0:
                    return Convert.ToInt32(paramSQLglrepseq[0].Value);
                case 1:
                    return paramSQLglrepseq[1].Value.ToString().TrimEnd();
                case 2:
                    return paramSQLglrepseq[2].Value.ToString().TrimEnd();
                case 3:
                    return Convert.ToDecimal(paramSQLglrepseq[3].Value);
                case 4:
                    return paramSQLglrepseq[4].Value.ToString().TrimEnd();
                case 5:
                    return paramSQLglrepseq[5].Value.ToString().TrimEnd();
                case 6:
                    return paramSQLglrepseq[6].Value.ToString().TrimEnd();
                case 7:
                    return Convert.ToDecimal(paramSQLglrepseq[7].Value);
                case 8:
                    return Convert.ToDecimal(paramSQLglrepseq[8].Value);
                case 9:
                    return Convert.ToDateTime(paramSQLglrepseq[9].Value);
                case 10:
                    return paramSQLglrepseq[10].Value.ToString().TrimEnd();
                default:
                    // An index outside 0 to 10 returns an empty string instead of throwing. In the
                    // setter below, such an index is ignored without any error.
                    return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                case 0:
                    // Apart from index 9, the setter stores the object unchanged with no type
                    // check. A wrong type shows up only in the getter or when the parameter is
                    // sent to SQL Server.
                    paramSQLglrepseq[0].Value = value;
                    break;
                case 1:
                    paramSQLglrepseq[1].Value = value;
                    break;
                case 2:
                    paramSQLglrepseq[2].Value = value;
                    break;
                case 3:
                    paramSQLglrepseq[3].Value = value;
                    break;
                case 4:
                    paramSQLglrepseq[4].Value = value;
                    break;
                case 5:
                    paramSQLglrepseq[5].Value = value;
                    break;
                case 6:
                    paramSQLglrepseq[6].Value = value;
                    break;
                case 7:
                    paramSQLglrepseq[7].Value = value;
                    break;
                case 8:
                    paramSQLglrepseq[8].Value = value;
                    break;
                case 9:
                    // Index 9 is clamped to _sqlMinDate in the same way as the SPARE_DATE_1
                    // setter. For example, writing DateTime.MinValue stores 1753-01-01. Any value
                    // that Convert.ToDateTime cannot turn into a date throws here before the field
                    // is changed.
                    paramSQLglrepseq[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                    break;
                case 10:
                    paramSQLglrepseq[10].Value = value;
                    break;
                }
            }
        }
    }
}
