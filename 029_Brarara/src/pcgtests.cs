/*
 * Holds one row of the pcglint table as an array of 19 SQL parameters and moves that row to and
 * from the database through SqlInterface. Open gets a table number from SqlInterface, and Find,
 * Save, Delete, Reread, ZeroFile and FileDef all pass that number, and usually the whole parameter
 * array, back to it. The typed properties and the integer indexer read and write the same array
 * slots, so a row fetched by Find can be read at once and a row built through the setters is what
 * Save sends. The _found and _status flags record whether the last fetch or write succeeded, and
 * Reread goes to the database only while _status is true.
 */
using System;

namespace Brarara
{
    #region public class pcglint : AbstractTable
    public class Pcglint:AbstractTable
    {
        /// <summary>
        /// Set once by the constructor; every database call in this class goes through it.
        /// </summary>
        internal SqlInterface      SqlInterface;               // Database interface
        internal Utilities         Utilities = new Utilities();
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool              _fileIsOpen = false;
        /// <summary>
        /// Result of the last Find, Save or Reread; Clear, Close, Delete and ZeroFile reset it to
        /// false, and Found returns it.
        /// </summary>
        internal bool              _found = false;
        /// <summary>
        /// True only after a successful Find, Save or Reread; it gates whether Reread contacts the
        /// database.
        /// </summary>
        internal bool              _status = false;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open. It stays 0 until Open runs, and every call that
        /// passes it hands SqlInterface that value.
        /// </summary>
        internal int               _tableNumber;
        /// <summary>
        /// Reported to callers through the three-argument FileStat.
        /// </summary>
        internal int               _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open and ZeroFile, and 3 by a Find that finds a row.
        /// </summary>
        internal int               _openStatus;
        /// <summary>
        /// Date that Clear writes into the DATE slot. It is later than _sqlMinDate, so it is kept
        /// as it is.
        /// </summary>
        internal DateTime          _baseDate    = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lowest date the DATE setter and indexer slot 10 will store, the minimum of the SQL
        /// Server datetime type; any earlier or equal date is replaced by it.
        /// </summary>
        internal DateTime          _sqlMinDate  = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name reported by FileStat and given to the DataTable built by CreateDataTable.
        /// </summary>
        internal string            _fileName    = "pcglint";
        /// <summary>
        /// Its length is added to the parameter count in Contains and Ordinal; being empty, the
        /// count stays 19.
        /// </summary>
        internal int[]             overlapFieldNumbers = new int[]{}; 
        /// <summary>
        /// The row buffer: slot n is column n, and the array is passed by ref to SqlInterface,
        /// which reads it for writes and fills it on reads.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLpcglint = new System.Data.SqlClient.SqlParameter[19];
        
        #region public Pcglint(ref SqlInterface SQLInt)
        /// <summary>
        /// Defines each column's parameter with its SQL type and, for VarChar columns, its length.
        /// It then calls Clear so that every slot holds a typed value before any getter calls
        /// ToString or Convert on it.
        /// </summary>
        public Pcglint(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLpcglint[ 0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLpcglint[ 1] = new System.Data.SqlClient.SqlParameter("@TRAN_NO", System.Data.SqlDbType.VarChar,10);
            paramSQLpcglint[ 2] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            paramSQLpcglint[ 3] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar,5);
            paramSQLpcglint[ 4] = new System.Data.SqlClient.SqlParameter("@DISSECTION", System.Data.SqlDbType.VarChar,10);
            paramSQLpcglint[ 5] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar,30);
            paramSQLpcglint[ 6] = new System.Data.SqlClient.SqlParameter("@CREDIT_BRANCH", System.Data.SqlDbType.VarChar,5);
            paramSQLpcglint[ 7] = new System.Data.SqlClient.SqlParameter("@CREDIT_ACCOUNT", System.Data.SqlDbType.VarChar,15);
            paramSQLpcglint[ 8] = new System.Data.SqlClient.SqlParameter("@DEBIT_BRANCH", System.Data.SqlDbType.VarChar,5);
            paramSQLpcglint[ 9] = new System.Data.SqlClient.SqlParameter("@DEBIT_ACCOUNT", System.Data.SqlDbType.VarChar,15);
            paramSQLpcglint[10] = new System.Data.SqlClient.SqlParameter("@DATE", System.Data.SqlDbType.DateTime);
            paramSQLpcglint[11] = new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.VarChar,2);
            paramSQLpcglint[12] = new System.Data.SqlClient.SqlParameter("@STATUS", System.Data.SqlDbType.Decimal);
            paramSQLpcglint[13] = new System.Data.SqlClient.SqlParameter("@SOURCE", System.Data.SqlDbType.VarChar,10);
            paramSQLpcglint[14] = new System.Data.SqlClient.SqlParameter("@AMOUNT", System.Data.SqlDbType.Decimal);
            paramSQLpcglint[15] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLpcglint[16] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLpcglint[17] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLpcglint[18] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar,30);
            Clear();
        }
        #endregion

        #region public override void Clear()
        /// <summary>
        /// Resets every column to an empty value: 0 for numbers, "" for strings, _baseDate for
        /// DATE. Numeric slots get an Int32 0 even where the column is Decimal; the getters use
        /// Convert.ToDecimal, so they read back 0m. Clearing _status also stops Reread until the
        /// next successful Find or Save. It does not change _tableNumber or _openStatus.
        /// </summary>
        public override void Clear()
        {
            paramSQLpcglint[ 0].Value = (Int32)0;
            paramSQLpcglint[ 1].Value = (String)"";
            paramSQLpcglint[ 2].Value = (Int32)0;
            paramSQLpcglint[ 3].Value = (String)"";
            paramSQLpcglint[ 4].Value = (String)"";
            paramSQLpcglint[ 5].Value = (String)"";
            paramSQLpcglint[ 6].Value = (String)"";
            paramSQLpcglint[ 7].Value = (String)"";
            paramSQLpcglint[ 8].Value = (String)"";
            paramSQLpcglint[ 9].Value = (String)"";
            paramSQLpcglint[10].Value = (DateTime)_baseDate;
            paramSQLpcglint[11].Value = (String)"";
            paramSQLpcglint[12].Value = (Int32)0;
            paramSQLpcglint[13].Value = (String)"";
            paramSQLpcglint[14].Value = (Int32)0;
            paramSQLpcglint[15].Value = (Int32)0;
            paramSQLpcglint[16].Value = (Int32)0;
            paramSQLpcglint[17].Value = (Int32)0;
            paramSQLpcglint[18].Value = (String)"";
            _status = false;
            _found  = false;
        }
        #endregion

        #region public override void Close()
        /// <summary>
        /// Resets the flags only. It makes no SqlInterface call and keeps _tableNumber, so Open is
        /// called again before further data calls.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found  = false;
            _fileIsOpen = false;       
            _openStatus = 0;       
        }
        #endregion

        #region public int RECNUM
        public int RECNUM
        {
            // Convert.ToInt32 copes with whatever numeric type SqlInterface put in the slot after
            // a fetch.
            get {return Convert.ToInt32(paramSQLpcglint[ 0].Value);      }
            set {paramSQLpcglint[ 0].Value = (Int32)value;}
        }
        #endregion

        #region public string TRAN_NO
        public string TRAN_NO
        {
            // String getters trim trailing spaces, so a stored "T100      " reads as "T100".
            // Setters store the value unchanged, with no length check against the VarChar size.
            get {return paramSQLpcglint[ 1].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 1].Value = value;}
        }
        #endregion

        #region public decimal LINE_NO
        public decimal LINE_NO
        {
            // Decimal getters use Convert.ToDecimal, so the Int32 0 left by Clear reads as 0m.
            get {return Convert.ToDecimal(paramSQLpcglint[ 2].Value);      }
            set {paramSQLpcglint[ 2].Value = (Decimal)value;}
        }
        #endregion

        #region public string BRANCH
        public string BRANCH
        {
            get {return paramSQLpcglint[ 3].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 3].Value = value;}
        }
        #endregion

        #region public string DISSECTION
        public string DISSECTION
        {
            get {return paramSQLpcglint[ 4].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 4].Value = value;}
        }
        #endregion

        #region public string DESCRIPTION
        public string DESCRIPTION
        {
            get {return paramSQLpcglint[ 5].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 5].Value = value;}
        }
        #endregion

        #region public string CREDIT_BRANCH
        public string CREDIT_BRANCH
        {
            get {return paramSQLpcglint[ 6].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 6].Value = value;}
        }
        #endregion

        #region public string CREDIT_ACCOUNT
        public string CREDIT_ACCOUNT
        {
            get {return paramSQLpcglint[ 7].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 7].Value = value;}
        }
        #endregion

        #region public string DEBIT_BRANCH
        public string DEBIT_BRANCH
        {
            get {return paramSQLpcglint[ 8].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 8].Value = value;}
        }
        #endregion

        #region public string DEBIT_ACCOUNT
        public string DEBIT_ACCOUNT
        {
            get {return paramSQLpcglint[ 9].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[ 9].Value = value;}
        }
        #endregion

        #region public DateTime DATE
        public DateTime DATE
        {
            get {return Convert.ToDateTime(paramSQLpcglint[10].Value);      }
            // Clamps early dates. DateTime.MinValue (0001-01-01) is stored as 1753-01-01, and
            // 1900-01-01 is stored unchanged. The comparison is strict, so 1753-01-01 itself is
            // replaced by the same value.
            set {paramSQLpcglint[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;}
        }
        #endregion

        #region public string TYPE
        public string TYPE
        {
            get {return paramSQLpcglint[11].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[11].Value = value;}
        }
        #endregion

        #region public decimal STATUS
        public decimal STATUS
        {
            // Reads the same Decimal slot 12 that Clear sets to an Int32 0.
            get {return Convert.ToDecimal(paramSQLpcglint[12].Value);      }
            set {paramSQLpcglint[12].Value = (Decimal)value;}
        }
        #endregion

        #region public string SOURCE
        public string SOURCE
        {
            get {return paramSQLpcglint[13].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[13].Value = value;}
        }
        #endregion

        #region public decimal AMOUNT
        public decimal AMOUNT
        {
            // Setting 12.50m stores a Decimal in slot 14, and the getter returns it as 12.50m.
            get {return Convert.ToDecimal(paramSQLpcglint[14].Value);      }
            set {paramSQLpcglint[14].Value = (Decimal)value;}
        }
        #endregion

        #region public decimal EDIT_STATUS
        public decimal EDIT_STATUS
        {
            get {return Convert.ToDecimal(paramSQLpcglint[15].Value);      }
            set {paramSQLpcglint[15].Value = (Decimal)value;}
        }
        #endregion

        #region public decimal SPARE_NUM_1
        public decimal SPARE_NUM_1
        {
            // Spare numeric columns behave like the other Decimal columns.
            get {return Convert.ToDecimal(paramSQLpcglint[16].Value);      }
            set {paramSQLpcglint[16].Value = (Decimal)value;}
        }
        #endregion

        #region public decimal SPARE_NUM_2
        public decimal SPARE_NUM_2
        {
            get {return Convert.ToDecimal(paramSQLpcglint[17].Value);      }
            set {paramSQLpcglint[17].Value = (Decimal)value;}
        }
        #endregion

        #region public string SPARE_STR
        public string SPARE_STR
        {
            // Last column, slot 18, declared VarChar 30.
            get {return paramSQLpcglint[18].Value.ToString().TrimEnd();      }
            set {paramSQLpcglint[18].Value = value;}
        }
        #endregion

        #region public override void Delete()
        /// <summary>
        /// SqlInterface decides which row to delete from the parameter array it is given. The flags
        /// are cleared whatever the outcome, but the buffer values are left in place.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLpcglint, _tableNumber);
            _status = false;
            _found = false;
        }
        #endregion
            
        #region public override void FileStat(ref string Filename,ref int OpenStatus)
        /// <summary>
        /// Shorter form: it fetches the file mode through the full overload and then drops it.
        /// </summary>
        public override void FileStat(ref string Filename,ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename,ref OpenStatus,ref FileMode);
        }
        /// <summary>
        /// Copies the stored name, open status and file mode into the caller's variables; nothing
        /// is queried from the database.
        /// </summary>
        public override void FileStat(ref string Filename,ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        #endregion

        #region public override void Find(ref bool FOUND,int relativeOperator,int index)
        /// <summary>
        /// SqlGetRecord fills the buffer with the row selected by relativeOperator and index, and
        /// its bool becomes _found, _status and FOUND. _openStatus becomes 3 only on a hit; after a
        /// miss it keeps its earlier value.
        /// </summary>
        public override void Find(ref bool FOUND,int relativeOperator,int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLpcglint, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
        #endregion

        #region public bool Found()
        /// <summary>
        /// Reports the outcome of the last Find, Save or Reread without another database call.
        /// </summary>
        public bool Found()
        {
            return _found;
        }
        #endregion
            
        #region public override void Open()
        /// <summary>
        /// Must run before any call that uses _tableNumber. It resets _status so that Reread waits
        /// for a fresh Find or Save, but it leaves the buffer and _found as they were.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("pcglint");
            _fileIsOpen = true;            
            _status = false;            
            _openStatus = 1;
        }
        #endregion
 
        #region public override void Relate()
        /// <summary>
        /// The base class requires this override; for this table it does nothing.
        /// </summary>
        public override void Relate()
        {
        }
        #endregion

        #region public override void Reread()
        public override void Reread()
        {
            // When _status is true, the buffer is refreshed from the database and _found takes the
            // result. When _status is false, no call is made, _found keeps its value, and _status
            // is then copied from it.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLpcglint, _tableNumber);
            _status = _found;
        }
        #endregion

        #region public override void Save()
        public override void Save()
        {
            // Writes the whole buffer. On success both flags become true, so a following Reread is
            // allowed.
            _found = SqlInterface.SqlPutRecord(ref paramSQLpcglint, _tableNumber);
            _status = _found;
        }
        #endregion

        #region public override void Unlock()
        public override void Unlock()
        {
            // Passes no table number, so this class decides nothing about which lock is released.
            SqlInterface.SqlUnlock();
        }
        #endregion

        #region public override void ZeroFile()
        public override void ZeroFile()
        {
            // Empties the table. The flags are then forced to false, _openStatus goes back to 1 as
            // after Open, and the buffer is cleared. The bool returned by the truncate is
            // overwritten by the next line.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;                                    
            _found = false;                                        
            _openStatus = 1;                                                                    
            Clear();
        }
        #endregion

        #region public override void FileDef(ref int CurrentNumberOfRows)
        /// <summary>
        /// Each shorter FileDef overload fills the outputs it lacks with throwaway locals and
        /// forwards to the seven-argument version, so only the caller's variables are written back.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows=0 , NumberOfColumns=0 , RowLength=0 , Flags=0 , FileVersion=0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength
                   , ref Flags , ref FileVersion , ref CompressionTable);
        }
        #endregion

        #region public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows)
        /// <summary>
        /// Same forwarding, returning current and maximum row counts.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows)
        {
            int NumberOfColumns=0 , RowLength=0 , Flags=0 , FileVersion=0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength
                   , ref Flags , ref FileVersion , ref CompressionTable);
         }
        #endregion

        #region public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns)
        /// <summary>
        /// Same forwarding, adding the column count.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns)
        {
            int RowLength=0 , Flags=0 , FileVersion=0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength
                   , ref Flags , ref FileVersion , ref CompressionTable);
         }
        #endregion

        #region public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength)
        /// <summary>
        /// Same forwarding, adding the row length.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength)
        {
            int Flags = 0 , FileVersion = 0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength
                   , ref Flags , ref FileVersion , ref CompressionTable);
         }
        #endregion

        #region public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags)
        /// <summary>
        /// Same forwarding, adding the flags value, which is always 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags)
        {
            int FileVersion=0;
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength
                   , ref Flags , ref FileVersion , ref CompressionTable);
         }
        #endregion

        #region public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion)
        /// <summary>
        /// Same forwarding, adding the file version, which is always 1.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion)
        {
            string CompressionTable = "";
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength
                   , ref Flags , ref FileVersion , ref CompressionTable);
         }
        #endregion

        #region public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion,ref string CompressionTable)
        public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows
                                    ,ref int NumberOfColumns    ,ref int RowLength,ref int Flags
                                    ,ref int FileVersion        ,ref string CompressionTable)
        {
           // Flags, version and compression table are fixed values. Only the four row and column
           // figures come from the database.
           Flags = 0;
           FileVersion = 1;
           CompressionTable = "";
           SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows ,ref NumberOfColumns ,ref RowLength);
        }
        #endregion

        #region public bool Contains(string ColumnName)
        public bool Contains(string ColumnName)
        {
           // Looks the name up in SqlInterface.NexusFieldNames for this table number, passing 19 +
           // 0 = 19 as the column count.
           return Brarara.Utilities.Contains(ColumnName ,ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcglint.Length + overlapFieldNumbers.Length);
        }
        #endregion

        #region public int Ordinal(string ColumnName)
        public int Ordinal(string ColumnName)
        {
           // Same lookup as Contains, returning a position instead of a bool, with the same count
           // of 19.
           return Brarara.Utilities.Ordinal(ColumnName ,ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLpcglint.Length + overlapFieldNumbers.Length);
        }
        #endregion

        #region public int MaxLength(string ColumnName)
        public int MaxLength(string ColumnName)
        {
           // Answered from the parameter definitions made in the constructor, not from the
           // database; for example, TRAN_NO was declared VarChar 10.
           return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLpcglint);
        }
        #endregion
        
        #region public int Precision(string ColumnName)
        public int Precision(string ColumnName)
        {
           // Also drawn from the parameter array, like MaxLength.
           return Brarara.Utilities.Precision(ColumnName, ref paramSQLpcglint);
        }
        #endregion
        
        #region public int Scale(string ColumnName)
        public int Scale(string ColumnName)
        {
           // Also drawn from the parameter array, like MaxLength.
           return Brarara.Utilities.Scale(ColumnName, ref paramSQLpcglint);
        }
        #endregion
        
        #region public object this[int index] 
        public object this[int index] 
        {
          // Index n gives the same slot and the same conversion as the matching property, so
          // this[1] equals TRAN_NO.
          get { switch (index)
                {
                    case  0:    return Convert.ToInt32(paramSQLpcglint[ 0].Value);
                    case  1:    return paramSQLpcglint[ 1].Value.ToString().TrimEnd();
                    case  2:    return Convert.ToDecimal(paramSQLpcglint[ 2].Value);
                    case  3:    return paramSQLpcglint[ 3].Value.ToString().TrimEnd();
                    case  4:    return paramSQLpcglint[ 4].Value.ToString().TrimEnd();
                    case  5:    return paramSQLpcglint[ 5].Value.ToString().TrimEnd();
                    case  6:    return paramSQLpcglint[ 6].Value.ToString().TrimEnd();
                    case  7:    return paramSQLpcglint[ 7].Value.ToString().TrimEnd();
                    case  8:    return paramSQLpcglint[ 8].Value.ToString().TrimEnd();
                    case  9:    return paramSQLpcglint[ 9].Value.ToString().TrimEnd();
                    case 10:    return Convert.ToDateTime(paramSQLpcglint[10].Value);
                    case 11:    return paramSQLpcglint[11].Value.ToString().TrimEnd();
                    case 12:    return Convert.ToDecimal(paramSQLpcglint[12].Value);
                    case 13:    return paramSQLpcglint[13].Value.ToString().TrimEnd();
                    case 14:    return Convert.ToDecimal(paramSQLpcglint[14].Value);
                    case 15:    return Convert.ToDecimal(paramSQLpcglint[15].Value);
                    case 16:    return Convert.ToDecimal(paramSQLpcglint[16].Value);
                    case 17:    return Convert.ToDecimal(paramSQLpcglint[17].Value);
                    case 18:    return paramSQLpcglint[18].Value.ToString().TrimEnd();
                }
                // Any index outside 0–18, negative ones included, reads as "".
                return "";
          }
          set { switch (index)
                {
                    // The setter stores the object as given, without converting it to the column's
                    // type. For example, this[14] = "3" leaves a string in slot 14, and the
                    // getter's Convert.ToDecimal turns it into 3m. An index outside 0–18 is
                    // ignored.
                    case  0:    paramSQLpcglint[ 0].Value = value; break;
                    case  1:    paramSQLpcglint[ 1].Value = value; break;
                    case  2:    paramSQLpcglint[ 2].Value = value; break;
                    case  3:    paramSQLpcglint[ 3].Value = value; break;
                    case  4:    paramSQLpcglint[ 4].Value = value; break;
                    case  5:    paramSQLpcglint[ 5].Value = value; break;
                    case  6:    paramSQLpcglint[ 6].Value = value; break;
                    case  7:    paramSQLpcglint[ 7].Value = value; break;
                    case  8:    paramSQLpcglint[ 8].Value = value; break;
                    case  9:    paramSQLpcglint[ 9].Value = value; break;
                    // Applies the same 1753-01-01 floor as the DATE setter.
                    case 10:    paramSQLpcglint[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 11:    paramSQLpcglint[11].Value = value; break;
                    case 12:    paramSQLpcglint[12].Value = value; break;
                    case 13:    paramSQLpcglint[13].Value = value; break;
                    case 14:    paramSQLpcglint[14].Value = value; break;
                    case 15:    paramSQLpcglint[15].Value = value; break;
                    case 16:    paramSQLpcglint[16].Value = value; break;
                    case 17:    paramSQLpcglint[17].Value = value; break;
                    case 18:    paramSQLpcglint[18].Value = value; break;
                }
            } 
        }
        #endregion
        #region public void AddCurrentRowToTable(ref DataTable dt)
        /// <summary>
        /// Appends the current buffer values as a row of dt, which is passed by ref.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpcglint);
        }
        #endregion

        #region public DataTable CreateDataTable()
        public System.Data.DataTable CreateDataTable()
        {
            // Builds an empty table named "pcglint" from the parameter definitions; pair it with
            // AddCurrentRowToTable to collect fetched rows.
            return Brarara.Utilities.CreateDataTable(_fileName , ref paramSQLpcglint);
        }
        #endregion
       
        #region public int TableNumber()
        /// <summary>
        /// Returns 0 until Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }
        #endregion

  }
  #endregion
}
