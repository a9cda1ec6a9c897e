using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Brarara
{
    /// <summary>
    /// Wrapper for the zzzz table. It holds a single record buffer in paramSQLzzzz, and every read,
    /// save and delete goes through SqlInterface using the table number returned by Open. Calling
    /// any data method before Open passes table number 0.
    /// </summary>
    public class Zzzz : AbstractTable
    {
        /// <summary>
        /// This instance is shared with the caller, so any state it holds (including
        /// NexusFieldNames) is shared as well.
        /// </summary>
        internal SqlInterface SqlInterface;

        // Standard Variables
        internal Boolean _fileIsOpen;
        internal Boolean _found;
        /// <summary>
        /// True only while the buffer holds a row from a successful Find, Save or Reread. Reread
        /// refuses to run when this is false.
        /// </summary>
        internal Boolean _status;
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Values set here are 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that
        /// succeeded. FileStat reports this value back unchanged.
        /// </summary>
        internal int _openStatus;

        internal Utilities Utilities=new Utilities();    // miscellaneous utility methods

        // Sql Parameter Array
        internal SqlParameter[] paramSQLzzzz = new System.Data.SqlClient.SqlParameter[4];

        // Handy Constants
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        // memo pic is 0 ..30-12-1899, but Sql returns DateTime error if less than 1753
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal String _fileName = "zzzz";

        /// <summary>
        /// These are field numbers for the virtual fields that overlay real columns. Contains and
        /// Ordinal add the count of this array to the parameter count, so with 4 parameters plus 1
        /// overlap they search 5 names.
        /// </summary>
        internal Int32[] overlapFieldNumbers = { 4 /* IDXOLAP */ };

        /// <summary>
        /// constructor
        /// </summary>
        public Zzzz(ref SqlInterface SQLInt)
        {
            // The parameter array is filled in slot order 0..3. The indexer, Clear and the
            // properties all use these same slot numbers, so changing the order here breaks all of
            // them.
            SqlInterface=SQLInt;

            // RECNUM Field
            paramSQLzzzz[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);

            // DATA Field
            paramSQLzzzz[1] = new System.Data.SqlClient.SqlParameter("@DATA", System.Data.SqlDbType.VarChar, 10);

            // DESCRIPTION Field
            paramSQLzzzz[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 50);

            // FILENAME Field
            paramSQLzzzz[3] = new System.Data.SqlClient.SqlParameter("@FILENAME", System.Data.SqlDbType.VarChar, 40);

            // Make sure the fields are as they should be to start with
            Clear();
        }

        /// <summary>
        /// Property RECNUM : Int32  integer record number for the tabl
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 throws if the slot holds DBNull or a value that is not numeric, for
            // example after the indexer sets something arbitrary.
            get { return System.Convert.ToInt32(paramSQLzzzz[0].Value); }
            set { paramSQLzzzz[0].Value = value; }
        }

        /// <summary>
        /// Property DATA : String
        /// </summary>
        public String DATA
        {
            // TrimEnd strips the padding that fixed-width columns carry. If the slot value is null
            // (not DBNull), this throws NullReferenceException.
            get { return paramSQLzzzz[1].Value.ToString().TrimEnd(); }
            set { paramSQLzzzz[1].Value = value; }
        }

        /// <summary>
        /// Property DESCRIPTION : String
        /// </summary>
        public String DESCRIPTION
        {
            get { return paramSQLzzzz[2].Value.ToString().TrimEnd(); }
            set { paramSQLzzzz[2].Value = value; }
        }

        /// <summary>
        /// Property FILENAME : String
        /// </summary>
        public String FILENAME
        {
            get { return paramSQLzzzz[3].Value.ToString().TrimEnd(); }
            set { paramSQLzzzz[3].Value = value; }
        }
        /// <summary>
        /// Resets the buffer to zero and empty strings rather than DBNull, so the getters never see
        /// DBNull right after a clear. It also clears _found and _status, so Reread will not fetch
        /// until the next Find.
        /// </summary>
        public override void Clear()
        {
            // SET THE RECORD BUFFER TO NULL

            paramSQLzzzz[0].Value = 0; /* RECNUM  */
            paramSQLzzzz[1].Value = string.Empty; /* DATA  */
            paramSQLzzzz[2].Value = string.Empty; /* DESCRIPTION  */
            paramSQLzzzz[3].Value = string.Empty; /* FILENAME  */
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
            // The row to delete is identified by the buffer passed in. The buffer itself is left
            // as it is, but _found and _status are cleared whatever the outcome of the delete.
            SqlInterface.SqlDeleteRecord(ref paramSQLzzzz, _tableNumber);
            _status = false;
            _found = false;
        }


        /// <summary>
        /// callable method virtual void FileDef(ref Int32 CurrentNumberOfRows)  returns the current number of rows in the table
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            // The overloads with fewer arguments fill the unused out-values with dummy locals and
            // forward to the seven-argument form.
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
            // Flags, version and compression table are fixed constants here. Only the row and
            // column figures come from SQL.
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
            // The new row is written straight into the shared buffer. When nothing is found, the
            // buffer contents depend on SqlGetRecord.
            _found = SqlInterface.SqlGetRecord(ref paramSQLzzzz, _tableNumber, relativeOperator, index);
            _status=_found;
            if (_found){
                // Open status moves to 3 only on a hit. A miss leaves the earlier value in place.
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
            // The number returned here keys every later SqlInterface call for this wrapper.
            // Opening again replaces it.
            _tableNumber = SqlInterface.SqlOpenTable("zzzz");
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
            // Without a current row from a successful Find or Save, nothing is fetched and _status
            // stays equal to the old _found.
            if (_status){
                _found = SqlInterface.SqlReread(ref paramSQLzzzz, _tableNumber);
            }
            _status=_found;
        }


        /// <summary>
        /// callable method virtual void Save()  Writes the current Record Buffer to the Current Selected index position
        /// </summary>
        public override void Save()
        {
            // A failed put leaves _found false, so Found() reports whether the write succeeded.
            _found = SqlInterface.SqlPutRecord(ref paramSQLzzzz, _tableNumber);
            _status=_found;
        }


        /// <summary>
        /// callable method virtual void Unlock()  Unlocks all records in a shared file locked by the current program instance with either a PUT or GET statement
        /// </summary>
        public override void Unlock()
        {
            // This is not scoped to this table. It calls the shared interface unlock.
            SqlInterface.SqlUnlock();
        }


        /// <summary>
        /// callable method virtual void ZeroFile()  deletes all records of a file or a disk-based queue file
        /// </summary>
        public override void ZeroFile()
        {
            // The truncate result is assigned and then immediately overwritten on the next line,
            // so callers always see _found false after a zero.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;      // in CLW, assume opened file here...
            // The buffer is cleared too, so no stale row survives after the table is emptied.
            Clear();
        }

        /// <summary>
        /// callable method void AddCurrentRowToTable(ref DataTable dt)  
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLzzzz);
        }

        /// <summary>
        /// callable method Boolean Contains(string ColumnName)  returns true if the string passed is a valid column name, false if it is not.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            // The column count passed in includes the overlap field, so IDXOLAP counts as a valid
            // name.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLzzzz.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// callable method DataTable CreateDataTable() returns an empty datatable with the schema standards defined in Nexus
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLzzzz);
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
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLzzzz);
        }

        /// <summary>
        /// callable method Int32 Ordinal(string ColumnName)  returns the index position of a column.
        /// </summary>
        public Int32 Ordinal(String ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLzzzz.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// callable method Int32 Precision(string ColumnName)  returns the precision of a decimal column 
        /// </summary>
        public Int32 Precision(String ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLzzzz);
        }

        /// <summary>
        /// callable method Int32 Scale(string ColumnName)  returns the scale (number of digits to the right of the decimal point) of a decimal column
        /// </summary>
        public Int32 Scale(String ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLzzzz);
        }

        /// <summary>
        /// callable method int TableNumber()  returns a unique number assigned to this file's SqlTable instance
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// callable method string IDXOLAP  returns a variable, IDXOLAP which protects other users from accessing data on a dataset while it is being built
        ///  or
        /// initializes a variable, IDXOLAP that protects other users from accessing data on a dataset while it is being built
        /// </summary>
        public String IDXOLAP
        {
            // IDXOLAP is a 60-character view of the record: DATA padded to 10, followed by
            // DESCRIPTION padded to 50, with only the end trimmed. For example, DATA "AB" and
            // DESCRIPTION "Cat" give "AB" + 8 spaces + "Cat".
            get { return DATA.PadRight(10).Substring(0,10) + DESCRIPTION.PadRight(50).Substring(0,50).TrimEnd(); }
            // Setting IDXOLAP pads the value to 60 characters and splits it. Characters 0-9 go to
            // DATA and 10-59 go to DESCRIPTION, and anything past 60 is dropped. A null value
            // throws. The Remove/Insert on the old field contents keeps nothing from them, because
            // the whole width is replaced.
            set { DATA = DATA.PadRight(10).Remove(0,10).Insert(0,value.PadRight(60).Substring(0,10)).Substring(0,10);
                  DESCRIPTION = DESCRIPTION.PadRight(50).Remove(0,50).Insert(0,value.PadRight(60).Substring(10,50)).Substring(0,50);
            }
        }

        /// <summary>
        /// callable indexer object this[int index]  Array Indexer for Zzzz.  0: RECNUM, 1: DATA, 2: DESCRIPTION, 3: FILENAME, 4: IDXOLAP
        /// </summary>
        public object this[int index]
        {
            get {
                switch (index){
                case 0: // RECNUM
                    return System.Convert.ToInt32(paramSQLzzzz[0].Value);
                case 1: // DATA
                    return paramSQLzzzz[1].Value.ToString().TrimEnd();
                case 2: // DESCRIPTION
                    return paramSQLzzzz[2].Value.ToString().TrimEnd();
                case 3: // FILENAME
                    return paramSQLzzzz[3].Value.ToString().TrimEnd();
                case 4: // IDXOLAP
                    // This must stay identical to the IDXOLAP getter so that both access paths
                    // give the same result.
                    return DATA.PadRight(10).Substring(0,10) + DESCRIPTION.PadRight(50).Substring(0,50).TrimEnd();
                    default: return string.Empty;
                }
            }
            set
            {
                switch (index)
                {
                case 0: // RECNUM
                    // Values are stored without conversion. The type is only checked when a getter
                    // converts the value or when SQL sends it.
                    paramSQLzzzz[0].Value = value; break;
                case 1: // DATA
                    paramSQLzzzz[1].Value = value; break;
                case 2: // DESCRIPTION
                    paramSQLzzzz[2].Value = value; break;
                case 3: // FILENAME
                    paramSQLzzzz[3].Value = value; break;
                case 4: // IDXOLAP
                    // A null value throws at ToString(). This repeats the split done by the
                    // IDXOLAP setter, so keep the two in step.
                    DATA = DATA.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(60).Substring(0,10)).Substring(0,10);
                    DESCRIPTION = DESCRIPTION.PadRight(50).Remove(0,50).Insert(0,value.ToString().PadRight(60).Substring(10,50)).Substring(0,50);
                    break;
                }
            }
        }
    }
}
