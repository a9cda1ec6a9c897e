using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Wrapper for the ardsatmp table, which holds index text plus a pointer to a record number.
    /// There is one record buffer in paramSQLardsatmp, and all I/O goes through SqlInterface using
    /// the table number returned by Open.
    /// </summary>
    public class Ardsatmp : AbstractTable
    {
        /// <summary>
        /// This is shared with the caller and with other wrappers that were given the same
        /// instance.
        /// </summary>
        internal SqlInterface SqlInterface;

        // Standard Variables
        internal Boolean _fileIsOpen;
        internal Boolean _found;
        /// <summary>
        /// True only while the buffer holds a row from a successful Find, Save or Reread. Reread
        /// does nothing when this is false.
        /// </summary>
        internal Boolean _status;
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Values set here are 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that
        /// succeeded.
        /// </summary>
        internal int _openStatus;

        internal Utilities Utilities=new Utilities();    // miscellaneous utility methods

        // Sql Parameter Array
        internal SqlParameter[] paramSQLardsatmp = new System.Data.SqlClient.SqlParameter[3];

        // Handy Constants
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        // memo pic is 0 ..30-12-1899, but Sql returns DateTime error if less than 1753
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal String _fileName = "ardsatmp";

        /// <summary>
        /// This table has no overlay fields, so column lookups search just the 3 parameter names.
        /// </summary>
        internal Int32[] overlapFieldNumbers = { };

        /// <summary>
        /// constructor
        /// </summary>
        public Ardsatmp(ref SqlInterface SQLInt)
        {
            // Slot order 0..2 has to match the indexer, Clear and the properties.
            SqlInterface=SQLInt;

            // RECNUM Field
            paramSQLardsatmp[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);

            // INDEX_FIELD Field
            paramSQLardsatmp[1] = new System.Data.SqlClient.SqlParameter("@INDEX_FIELD", System.Data.SqlDbType.VarChar, 240);

            // RECNUM_POINTER Field
            paramSQLardsatmp[2] = new System.Data.SqlClient.SqlParameter("@RECNUM_POINTER", System.Data.SqlDbType.Decimal);

            // Make sure the fields are as they should be to start with
            Clear();
        }

        /// <summary>
        /// Property RECNUM : Int32  integer record number for the tabl
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 throws on DBNull or on a value that is not numeric.
            get { return System.Convert.ToInt32(paramSQLardsatmp[0].Value); }
            set { paramSQLardsatmp[0].Value = value; }
        }

        /// <summary>
        /// Property INDEX_FIELD : String
        /// </summary>
        public String INDEX_FIELD
        {
            // TrimEnd removes fixed-width padding. A null value in the slot throws.
            get { return paramSQLardsatmp[1].Value.ToString().TrimEnd(); }
            set { paramSQLardsatmp[1].Value = value; }
        }

        /// <summary>
        /// Property RECNUM_POINTER : Decimal
        /// </summary>
        public decimal RECNUM_POINTER
        {
            // RECNUM_POINTER is stored as Decimal although it refers to a record number.
            // Convert.ToDecimal throws on DBNull.
            get { return System.Convert.ToDecimal(paramSQLardsatmp[2].Value); }
            set { paramSQLardsatmp[2].Value = value; }
        }
        /// <summary>
        /// Resets the buffer to 0, an empty string and 0 (not DBNull), and clears the found and
        /// status flags.
        /// </summary>
        public override void Clear()
        {
            // SET THE RECORD BUFFER TO NULL

            paramSQLardsatmp[0].Value = 0; /* RECNUM  */
            paramSQLardsatmp[1].Value = string.Empty; /* INDEX_FIELD  */
            paramSQLardsatmp[2].Value = 0; /* RECNUM_POINTER  */
            _status = false;
            _found = false;
        }


        /// <summary>
        /// callable method virtual void Close()  closes a file or a disk-based queue file
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }


        /// <summary>
        /// callable method virtual void Delete()  deletes a record from a file to which the currently active record pointer is pointing
        /// </summary>
        public override void Delete()
        {
            // The buffer is left in place after a delete, but both flags are cleared regardless of
            // the result.
            SqlInterface.SqlDeleteRecord(ref paramSQLardsatmp, _tableNumber);
            _status = false;
            _found = false;
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows)  returns the current number of rows in the table
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            // The shorter overloads pass dummy locals for the fields they do not need and forward
            // to the full form.
            Int32 _MaximumNumberOfRows2 = 0;
            Int32 _NumberOfColumns2 = 0;
            Int32 _RowLength2 = 0;
            Int32 _Flags2 = 0;
            Int32 _FileVersion2 = 0;
            string _CompressionTable2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref _MaximumNumberOfRows2, ref _NumberOfColumns2, ref _RowLength2, ref _Flags2, ref _FileVersion2, ref _CompressionTable2);
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)  returns the current number of rows and maximum number of rows in the table
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
        {
            Int32 _NumberOfColumns2 = 0;
            Int32 _RowLength2 = 0;
            Int32 _Flags2 = 0;
            Int32 _FileVersion2 = 0;
            string _CompressionTable2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref _NumberOfColumns2, ref _RowLength2, ref _Flags2, ref _FileVersion2, ref _CompressionTable2);
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)  returns the current number of rows, maximum number of rows, and number of columns in the table
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
        {
            Int32 _RowLength2 = 0;
            Int32 _Flags2 = 0;
            Int32 _FileVersion2 = 0;
            string _CompressionTable2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref _RowLength2, ref _Flags2, ref _FileVersion2, ref _CompressionTable2);
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)  returns the current number of rows, maximum number of rows, number of columns, and length of each row in the file/table. Note that Sql returns additional columns for delete and record date/time modified
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)
        {
            Int32 _Flags2 = 0;
            Int32 _FileVersion2 = 0;
            string _CompressionTable2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref _Flags2, ref _FileVersion2, ref _CompressionTable2);
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags)  returns the current number of rows, maximum number of rows, number of columns, length of each row, and additional flags for the file/table. Note that Sql returns additional columns for delete and record date/time modified
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags)
        {
            Int32 _FileVersion2 = 0;
            string _CompressionTable2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref _FileVersion2, ref _CompressionTable2);
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)  returns the current number of rows, maximum number of rows, number of columns, length of each row, and additional flags for the file/table. Note that Sql returns additional columns for delete and record date/time modified
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
        {
            string _CompressionTable2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref _CompressionTable2);
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref String CompressionTable)  returns the current number of rows, maximum number of rows, number of columns, length of each row, additional flags, file version, and compression table for the file/table. Note that Sql returns additional columns for delete and record date/time modified
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref String CompressionTable)
        {
            // Flags, version and compression table are constants. Only the row and column figures
            // come from SQL.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }


        /// <summary>
        /// callable method virtual void FileStat(ref String Filename, ref Int32 OpenStatus)  determines if a specified file is open or closed in the current application instance, and also determines if record locking is in effect or not
        /// </summary>
        public override void FileStat(ref String Filename, ref Int32 OpenStatus)
        {
            Int32 _FileMode2 = 0;
            FileStat(ref Filename, ref OpenStatus, ref _FileMode2);
        }


        /// <summary>
        /// callable method virtual void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode)  determines if a specified file is open or closed in the current application instance, and also determines if record locking is in effect or not
        /// </summary>
        public override void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode)
        {
            Filename = _fileName;
            OpenStatus = (int) _openStatus;
            FileMode = _fileMode;
        }


        /// <summary>
        /// callable method virtual void Find(ref Boolean FOUND, int relativeOperator, int index)  finds the first/next/previous/last record when processing a file sequentially
        /// </summary>
        public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
            // The result fills the shared buffer. A miss leaves _openStatus unchanged.
            _found = SqlInterface.SqlGetRecord(ref paramSQLardsatmp, _tableNumber, relativeOperator, index);
            _status=_found;
            if (_found){
                _openStatus=3;
            }
            FOUND=_found;
        }


        /// <summary>
        /// callable method virtual void Open()  opens a file already defined with a FILE declaration and provides access to the overall level of access for the file, which is either read-only, Read/Write, or Append
        ///  or,
        /// opening a disk-based queue file. It is now in the single user mode, for both readers and writers, and is now opened for read-only, or write-only access
        ///  or,
        /// obtain an open and access to a shared, disk-based queue file. It is in multi-user mode for both readers and writers, and is opened for read-only, or write-only access
        /// </summary>
        public override void Open()
        {
            // The number returned here keys every later call. Calling Open again replaces it.
            _tableNumber = SqlInterface.SqlOpenTable("ardsatmp");
            _fileIsOpen = true;
            _status = false;
            _openStatus= 1;
        }


        /// <summary>
        /// callable method virtual void Relate()  links a Child file in a relationship to a Parent file
        /// </summary>
        public override void Relate()
        {
        }


        /// <summary>
        /// callable method virtual void Reread()  Refetches the current record from the File's driver back into the Record Buffer
        /// </summary>
        public override void Reread()
        {
            // If there is no current row, the fetch is skipped.
            if (_status){
                _found = SqlInterface.SqlReread(ref paramSQLardsatmp, _tableNumber);
            }
            _status=_found;
        }


        /// <summary>
        /// callable method virtual void Save()  Writes the current Record Buffer to the Current Selected index position
        /// </summary>
        public override void Save()
        {
            // _found reports whether the put succeeded.
            _found = SqlInterface.SqlPutRecord(ref paramSQLardsatmp, _tableNumber);
            _status=_found;
        }


        /// <summary>
        /// callable method virtual void Unlock()  Unlocks all records in a shared file locked by the current program instance with either a PUT or GET statement
        /// </summary>
        public override void Unlock()
        {
            // This releases every lock held through the shared interface, not only the locks on
            // this table.
            SqlInterface.SqlUnlock();
        }


        /// <summary>
        /// callable method virtual void ZeroFile()  deletes all records of a file or a disk-based queue file
        /// </summary>
        public override void ZeroFile()
        {
            // The truncate result is overwritten straight away, so _found always ends up false
            // after a zero.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;      // in CLW, assume opened file here...
            Clear();
        }

        /// <summary>
        /// callable method void AddCurrentRowToTable(ref DataTable dt)  
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLardsatmp);
        }

        /// <summary>
        /// callable method Boolean Contains(string ColumnName)  returns true if the string passed is a valid column name, false if it is not.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardsatmp.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// callable method DataTable CreateDataTable() returns an empty datatable with the schema standards defined in Nexus
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLardsatmp);
        }

        /// <summary>
        /// callable method Boolean Found()  returns true if the last database query was successful 
        /// </summary>
        public Boolean Found()
        {
            return _found;
        }

        /// <summary>
        /// callable method Int32 MaxLength(string ColumnName)  returns the maximum length of a string column 
        /// </summary>
        public Int32 MaxLength(String ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLardsatmp);
        }

        /// <summary>
        /// callable method Int32 Ordinal(string ColumnName)  returns the index position of a column.
        /// </summary>
        public Int32 Ordinal(String ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardsatmp.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// callable method Int32 Precision(string ColumnName)  returns the precision of a decimal column 
        /// </summary>
        public Int32 Precision(String ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLardsatmp);
        }

        /// <summary>
        /// callable method Int32 Scale(string ColumnName)  returns the scale (number of digits to the right of the decimal point) of a decimal column
        /// </summary>
        public Int32 Scale(String ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLardsatmp);
        }

        /// <summary>
        /// callable method int TableNumber()  returns a unique number assigned to this file's SqlTable instance
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// callable indexer object this[int index]  Array Indexer for Ardsatmp.  0: RECNUM, 1: INDEX_FIELD, 2: RECNUM_POINTER
        /// </summary>
        public object this[int index]
        {
            get {
                switch (index){
                case 0: // RECNUM
                    return System.Convert.ToInt32(paramSQLardsatmp[0].Value);
                case 1: // INDEX_FIELD
                    return paramSQLardsatmp[1].Value.ToString().TrimEnd();
                case 2: // RECNUM_POINTER
                    return System.Convert.ToDecimal(paramSQLardsatmp[2].Value);
                    default: return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                case 0: // RECNUM
                    paramSQLardsatmp[0].Value = value; break;
                case 1: // INDEX_FIELD
                    paramSQLardsatmp[1].Value = value; break;
                case 2: // RECNUM_POINTER
                    // The value is stored without conversion. A value that is not numeric only
                    // fails later, when the getter converts it or when SQL sends it.
                    paramSQLardsatmp[2].Value = value; break;
                }
            }
        }
    }
}
