/*
 * Smprmtpl holds one row of the "smprmtpl" table as an array of 14 SqlParameter objects, and each
 * parameter's Value carries one column's current value. Typed properties and an int indexer read
 * these values with a conversion and write them back, raising dates below the SQL floor to that
 * floor. Open gets a table number from the shared SqlInterface, and Find, Save, Delete, Reread and
 * ZeroFile then hand the same array and that number to SqlInterface and update the _found and
 * _status flags from the result. The constructor runs Clear so that every Value is non-null before
 * a getter reads it. The metadata helpers at the end pass the array to Utilities.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
    {
    public class Smprmtpl : AbstractTable
        {
        // Structures and local variables
        internal SqlInterface SqlInterface;
        /// <summary>
        /// One Utilities instance per table object, used only by the SQL utilities section at the
        /// end of the class.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// _found holds the result of the last Find, Save or Reread, and Found returns it. Reread
        /// runs its database call only while _status is true. _status is set from a successful
        /// Find, Save or Reread and is cleared by Clear, Close, Delete, Open and ZeroFile.
        /// </summary>
        internal bool _found, _status, _fileIsOpen;
        /// <summary>
        /// Slot n is the same column everywhere: in the properties, the indexer cases, the
        /// constructor and Clear. A column added or moved has to change all four places together.
        /// The array is passed by ref so that SqlInterface and Utilities work on these same
        /// parameter objects.
        /// </summary>
        internal SqlParameter[] paramSQLsmprmtpl = new SqlParameter[14];
        /// <summary>
        /// Default value that Clear writes into the three date columns.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound used by the date setters: a value at or below it is stored as this date. For
        /// example, setting DATE_FROM to DateTime.MinValue stores 1753-01-01, which is the earliest
        /// value the SQL Server datetime type accepts.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "smprmtpl";
        /// <summary>
        /// This array is empty, so Contains and Ordinal pass a column count of 14 + 0.
        /// </summary>
        internal int[] overlapFieldNumbers = {};

        /// <summary>
        /// _tableNumber is 0 until Open assigns it, and every SqlInterface call uses it.
        /// _openStatus is 0 after Close, READY after Open or ZeroFile, and DATA after a successful
        /// Find. FileStat reports _fileMode as it is, and nothing in this class assigns it.
        /// </summary>
        internal int _tableNumber, _fileMode, _openStatus;

        // Database field accessors
        public int RECNUM
            {
            // Convert.ToInt32 accepts whatever boxed type was stored in Value, so the string "7"
            // set through the indexer reads back as 7. A non-numeric string throws.
            get     { return Convert.ToInt32(paramSQLsmprmtpl[0].Value);            }
            set     { paramSQLsmprmtpl[0].Value = value;                            }
            }
            
        public string TEMPLATE
            {
            // TrimEnd drops trailing blanks, so "T1   " reads back as "T1". A null Value would
            // throw on ToString, which is why Clear seeds every slot with String.Empty or 0.
            get     { return paramSQLsmprmtpl[1].Value.ToString().TrimEnd();        }
            set     { paramSQLsmprmtpl[1].Value = value;                            }
            }
            
        public string DEBTOR_FROM
            {
            get     { return paramSQLsmprmtpl[2].Value.ToString().TrimEnd();        }
            set     { paramSQLsmprmtpl[2].Value = value;                            }
            }
            
        public string DEBTOR_TO
            {
            get     { return paramSQLsmprmtpl[3].Value.ToString().TrimEnd();        }
            set     { paramSQLsmprmtpl[3].Value = value;                            }
            }
            
        public DateTime DATE_FROM
            {
            get     { return Convert.ToDateTime(paramSQLsmprmtpl[4].Value);         }
            // Convert.ToDateTime(value) is only used for the comparison. For example, 1600-05-01
            // is not above _sqlMinDate, so 1753-01-01 is stored instead.
            set     { paramSQLsmprmtpl[4].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);                }
            }
            
        public DateTime DATE_TO
            {
            get     { return Convert.ToDateTime(paramSQLsmprmtpl[5].Value);         }
            set     { paramSQLsmprmtpl[5].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);                }
            }
            
        public decimal SEQUENCE
            {
            // Clear stores the int 0 here, and Convert.ToDecimal turns it into 0m on read.
            get     { return Convert.ToDecimal(paramSQLsmprmtpl[6].Value);          }
            set     { paramSQLsmprmtpl[6].Value = value;                            }
            }
            
        public string WAREHOUSE
            {
            get     { return paramSQLsmprmtpl[7].Value.ToString().TrimEnd();        }
            set     { paramSQLsmprmtpl[7].Value = value;                            }
            }
            
        public string STOCK_CODE
            {
            get     { return paramSQLsmprmtpl[8].Value.ToString().TrimEnd();        }
            set     { paramSQLsmprmtpl[8].Value = value;                            }
            }
            
        public decimal PRICE
            {
            get     { return Convert.ToDecimal(paramSQLsmprmtpl[9].Value);          }
            set     { paramSQLsmprmtpl[9].Value = value;                            }
            }
            
        public decimal EDIT_STATUS
            {
            get     { return Convert.ToDecimal(paramSQLsmprmtpl[10].Value);         }
            set     { paramSQLsmprmtpl[10].Value = value;                           }
            }
            
        public decimal SPARE_NUM_1
            {
            get     { return Convert.ToDecimal(paramSQLsmprmtpl[11].Value);         }
            set     { paramSQLsmprmtpl[11].Value = value;                           }
            }
            
        public DateTime SPARE_DATE_1
            {
            get     { return Convert.ToDateTime(paramSQLsmprmtpl[12].Value);        }
            set     { paramSQLsmprmtpl[12].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate);               }
            }
            
        public string SPARE_STR
            {
            get     { return paramSQLsmprmtpl[13].Value.ToString().TrimEnd();       }
            set     { paramSQLsmprmtpl[13].Value = value;                           }
            }
            

        /// <summary>
        /// Positions 0 to 13 match the array slots and use the same conversions as the named
        /// properties. A read with any other index returns an empty string instead of throwing, and
        /// a write with any other index is silently ignored.
        /// </summary>
        public object this[int index]
            {
            get
                {
                switch (index)
                    {
                    case 0 : return Convert.ToInt32(paramSQLsmprmtpl[0].Value);
                    case 1 : return paramSQLsmprmtpl[1].Value.ToString().TrimEnd();
                    case 2 : return paramSQLsmprmtpl[2].Value.ToString().TrimEnd();
                    case 3 : return paramSQLsmprmtpl[3].Value.ToString().TrimEnd();
                    case 4 : return Convert.ToDateTime(paramSQLsmprmtpl[4].Value);
                    case 5 : return Convert.ToDateTime(paramSQLsmprmtpl[5].Value);
                    case 6 : return Convert.ToDecimal(paramSQLsmprmtpl[6].Value);
                    case 7 : return paramSQLsmprmtpl[7].Value.ToString().TrimEnd();
                    case 8 : return paramSQLsmprmtpl[8].Value.ToString().TrimEnd();
                    case 9 : return Convert.ToDecimal(paramSQLsmprmtpl[9].Value);
                    case 10 : return Convert.ToDecimal(paramSQLsmprmtpl[10].Value);
                    case 11 : return Convert.ToDecimal(paramSQLsmprmtpl[11].Value);
                    case 12 : return Convert.ToDateTime(paramSQLsmprmtpl[12].Value);
                    case 13 : return paramSQLsmprmtpl[13].Value.ToString().TrimEnd();
                    // An out-of-range read such as this[14] lands here and yields "".
                    default: return "";
                    }
                }
            set
                {
                switch (index)
                    {
                    // Setter values are stored as the object passed in, with no conversion. The
                    // type conversion happens only when the value is read back.
                    case 0 : paramSQLsmprmtpl[0].Value = value; break;
                    case 1 : paramSQLsmprmtpl[1].Value = value; break;
                    case 2 : paramSQLsmprmtpl[2].Value = value; break;
                    case 3 : paramSQLsmprmtpl[3].Value = value; break;
                    // Only the date slots 4, 5 and 12 clamp. Their Convert.ToDateTime call throws
                    // when the value cannot be read as a date. When the date is above the floor,
                    // the original object is stored rather than the converted one.
                    case 4 : paramSQLsmprmtpl[4].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break;
                    case 5 : paramSQLsmprmtpl[5].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break;
                    case 6 : paramSQLsmprmtpl[6].Value = value; break;
                    case 7 : paramSQLsmprmtpl[7].Value = value; break;
                    case 8 : paramSQLsmprmtpl[8].Value = value; break;
                    case 9 : paramSQLsmprmtpl[9].Value = value; break;
                    case 10 : paramSQLsmprmtpl[10].Value = value; break;
                    case 11 : paramSQLsmprmtpl[11].Value = value; break;
                    case 12 : paramSQLsmprmtpl[12].Value = ((Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate); break;
                    case 13 : paramSQLsmprmtpl[13].Value = value; break;
                    }
                }
            }

        // Standard class constructor
        public Smprmtpl(ref SqlInterface SQLInt)
            {
            // The caller's SqlInterface is kept and shared. Every record operation and both
            // field-name lookups go through it.
            SqlInterface = SQLInt;

            // Each parameter gets its "@"-prefixed column name and SqlDbType, and the VarChar
            // columns also get a size, for example 35 for TEMPLATE.
            paramSQLsmprmtpl[0] = new SqlParameter("@RECNUM", SqlDbType.Int); 
            paramSQLsmprmtpl[1] = new SqlParameter("@TEMPLATE", SqlDbType.VarChar,35); 
            paramSQLsmprmtpl[2] = new SqlParameter("@DEBTOR_FROM", SqlDbType.VarChar,10); 
            paramSQLsmprmtpl[3] = new SqlParameter("@DEBTOR_TO", SqlDbType.VarChar,10); 
            paramSQLsmprmtpl[4] = new SqlParameter("@DATE_FROM", SqlDbType.DateTime); 
            paramSQLsmprmtpl[5] = new SqlParameter("@DATE_TO", SqlDbType.DateTime); 
            paramSQLsmprmtpl[6] = new SqlParameter("@SEQUENCE", SqlDbType.Decimal); 
            paramSQLsmprmtpl[7] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar,5); 
            paramSQLsmprmtpl[8] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar,25); 
            paramSQLsmprmtpl[9] = new SqlParameter("@PRICE", SqlDbType.Decimal); 
            paramSQLsmprmtpl[10] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal); 
            paramSQLsmprmtpl[11] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal); 
            paramSQLsmprmtpl[12] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime); 
            paramSQLsmprmtpl[13] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,100); 
            // Clear has to come after all 14 parameters exist, because it writes each Value and
            // would fail on a null slot.
            Clear();
            }

        // Methods to conform with Ctree's hierarchial set
        public override void Clear()
            {
            // Clear only resets the local values, to 0, the empty string or _baseDate, and makes
            // no database call. It also clears both flags, so Reread does nothing until the next
            // successful Find or Save.
            paramSQLsmprmtpl[0].Value = 0;
            paramSQLsmprmtpl[1].Value = String.Empty;
            paramSQLsmprmtpl[2].Value = String.Empty;
            paramSQLsmprmtpl[3].Value = String.Empty;
            paramSQLsmprmtpl[4].Value = _baseDate;
            paramSQLsmprmtpl[5].Value = _baseDate;
            paramSQLsmprmtpl[6].Value = 0;
            paramSQLsmprmtpl[7].Value = String.Empty;
            paramSQLsmprmtpl[8].Value = String.Empty;
            paramSQLsmprmtpl[9].Value = 0;
            paramSQLsmprmtpl[10].Value = 0;
            paramSQLsmprmtpl[11].Value = 0;
            paramSQLsmprmtpl[12].Value = _baseDate;
            paramSQLsmprmtpl[13].Value = String.Empty;
             _status = false;
            _found = false;
            }

        public override void Close()
            {
            // Close only resets local state. _tableNumber is kept and SqlInterface is not called.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
            }

        public override void Delete()
            {
            // The whole parameter array goes to SqlDeleteRecord with the table number. Both flags
            // are cleared afterwards, whatever the call did.
            SqlInterface.SqlDeleteRecord(ref paramSQLsmprmtpl, _tableNumber);
            _status = false;
            _found = false;
            }

        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not ask for with throwaway
        /// locals and forwards to the next longer one, ending at the seven-argument version, so the
        /// caller gets only the values it passed in.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
            {
            int x1=0, x2=0, x3=0, x4=0, x5=0;
            string x6=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref x1,ref x2,ref x3,ref x4,ref x5,ref x6);
            }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
            {
            int x1=0, x2=0, x3=0, x4=0;
            string x5=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref x1,ref x2,ref x3,ref x4,ref x5);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
            {
            int x1=0, x2=0, x3=0;
            string x4=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref x1, ref x2, ref x3, ref x4);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
            {
            int x1=0, x2=0;
            string x3=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref x1, ref x2, ref x3);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
            {
            int x1=0;
            string x2=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref x1, ref x2);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
            {
            string x1=String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref x1);
            }
            
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
            {
            // Flags, version and compression table are fixed values. Only the four counts come
            // from SqlGetTableStats for the current table number.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
            }

        public override void FileStat(ref string Filename, ref int OpenStatus)
            {
            int x1=0;

            FileStat(ref Filename, ref OpenStatus, ref x1);
            }
            
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
            {
            // FileStat reports the stored fields and does not query the database.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
            {
            // The array is passed by ref with the caller's relative operator and index number. On
            // failure _openStatus keeps its previous value, and only a hit moves it to
            // FILE_OPEN_DATA.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsmprmtpl, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = Convert.ToInt32(AbstractTable.eCtreeFileOpenState.FILE_OPEN_DATA);
            FOUND = _found;
            }

        public override void Open()
            {
            // The literal matches _fileName. The returned number identifies this table in every
            // later SqlInterface call and in the field-name lookups.
            _tableNumber = SqlInterface.SqlOpenTable("smprmtpl");
            _fileIsOpen = true;
            // Open resets _status but leaves _found as it was.
            _status = false;
            _openStatus = Convert.ToInt32(AbstractTable.eCtreeFileOpenState.FILE_OPEN_READY);
            }

        /// <summary>
        /// Relate does nothing for this table.
        /// </summary>
        public override void Relate()
            {
            }

        public override void Reread()
            {
            // When _status is false, no database call is made and _status is then copied from the
            // existing _found value.
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLsmprmtpl, _tableNumber);
            _status = _found;
            }

        public override void Save()
            {
            // The result of SqlPutRecord sets both flags, so a successful Save also enables
            // Reread.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsmprmtpl, _tableNumber);
            _status = _found;
            }

        public override void Unlock()
            {
            // SqlUnlock is called without the table number.
            SqlInterface.SqlUnlock();
            }

        public override void ZeroFile()
            {
            // _found is forced to false just after, whatever the truncate returned. Clear then
            // empties the local row.
            _found = SqlInterface.SqlTruncateTable (_tableNumber);
            _status = false;
            _found = false;
            _openStatus = Convert.ToInt32(AbstractTable.eCtreeFileOpenState.FILE_OPEN_READY);
            Clear();
            }

        // SQL utilities
        public void AddCurrentRowToTable(ref DataTable dt)
            {
            // Utilities receives both the DataTable and the parameter array by ref.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmprmtpl);
            }

        public bool Contains(string ColumnName)
            {
            // The lookup uses the SqlInterface field-name list for _tableNumber, so it depends on
            // Open having run first.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmprmtpl.Length + overlapFieldNumbers.Length);
            }

        public DataTable CreateDataTable()
            {
            // Utilities builds the table from _fileName and the parameter array.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsmprmtpl);
            }
            
        /// <summary>
        /// Found returns the flag from the last Find, Save or Reread, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
            {
            return _found;
            }

        public int MaxLength(string ColumnName)
            {
            // MaxLength, Precision and Scale read only from the local parameter array and need no
            // open table.
            return Utilities.MaxLength(ColumnName, ref paramSQLsmprmtpl);
            }
            
        public int Ordinal(string ColumnName)
            {
            // Ordinal uses the same field-name list and 14-column count as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsmprmtpl.Length + overlapFieldNumbers.Length);
            }
            
        public int Precision(string ColumnName)
            {
            return Utilities.Precision(ColumnName, ref paramSQLsmprmtpl);
            }
            
        public int Scale(string ColumnName)
            {
            return Utilities.Scale(ColumnName, ref paramSQLsmprmtpl);
            }
            
        public int TableNumber()
            {
            // TableNumber returns 0 before Open has been called.
            return _tableNumber;
            }

    }
}
