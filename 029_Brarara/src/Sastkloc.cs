/*
 * Holds one row of the sastkloc table in 21 SQL parameters and moves it to and from the database
 * through the shared SqlInterface, in the same Open, Find, Save and Delete cycle as Salocmas. Open
 * obtains the table number that every later call uses, and Find, Reread and Save record the
 * interface's boolean result in _found and _status. Besides the stored columns it exposes
 * WH_STOCK_CODE, a 30-character value with no parameter of its own. It is built from WAREHOUSE (5
 * characters) and STOCK_CODE (25) and written back by splitting. That column sits at indexer
 * position 3, so every later indexer position is one higher than its parameter position. The date
 * setters raise values below the SQL minimum date to that minimum.
 */
using System;
using System.Data;

namespace Brarara
{
    #region class Sastkloc
    public class Sastkloc:AbstractTable
    {
        /// <summary>
        /// Database access object handed in by the caller. This class only keeps the reference.
        /// </summary>
        internal SqlInterface SqlInterface;

        internal bool _fileIsOpen = false;
        /// <summary>
        /// Find, Save and Reread give _found and _status the same value, and Clear, Close, Delete
        /// and ZeroFile set both to false. Open clears only _status, and Reread checks _status.
        /// </summary>
        internal bool _found = false;
        internal bool _status = false;

        /// <summary>
        /// Set from SqlOpenTable in Open. It stays 0 until then, and Close leaves it unchanged.
        /// </summary>
        internal int _tableNumber = 0;
        internal int _fileMode = 0;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that succeeds. FileStat
        /// reports it together with _fileMode, which nothing here changes from 0.
        /// </summary>
        internal int _openStatus = 0;

        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Current-record buffer with parameter positions 0 to 20 in column order. Indexer
        /// positions run 0 to 21 because of the extra WH_STOCK_CODE slot.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLsastkloc = new System.Data.SqlClient.SqlParameter[21];

        /// <summary>
        /// _baseDate is the value Clear puts into both date columns. _sqlMinDate is the floor the
        /// date setters enforce. Both are parsed from fixed text when the object is built.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        internal string _fileName = "sastkloc";
        /// <summary>
        /// Indexer position 3 is WH_STOCK_CODE, which has no parameter. Contains and Ordinal
        /// therefore get 21 + 1 = 22 as the column count.
        /// </summary>
        internal int[] overlapFieldNumbers = { 3 };

        // Constructor
        public Sastkloc(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLsastkloc[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // The WAREHOUSE width of 5 and the STOCK_CODE width of 25 are the same widths that
            // WH_STOCK_CODE pads and cuts each part to.
            paramSQLsastkloc[1] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLsastkloc[2] = new System.Data.SqlClient.SqlParameter("@STOCK_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLsastkloc[3] = new System.Data.SqlClient.SqlParameter("@BATCH", System.Data.SqlDbType.VarChar, 20);
            paramSQLsastkloc[4] = new System.Data.SqlClient.SqlParameter("@LOCATION", System.Data.SqlDbType.VarChar, 15);
            paramSQLsastkloc[5] = new System.Data.SqlClient.SqlParameter("@OPENING_STOCK", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[6] = new System.Data.SqlClient.SqlParameter("@OP_DAMAGED", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[7] = new System.Data.SqlClient.SqlParameter("@OP_HELD", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[8] = new System.Data.SqlClient.SqlParameter("@QUANTITY", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[9] = new System.Data.SqlClient.SqlParameter("@ALLOCATED", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[10] = new System.Data.SqlClient.SqlParameter("@BUILT", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[11] = new System.Data.SqlClient.SqlParameter("@DAMAGED", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[12] = new System.Data.SqlClient.SqlParameter("@HELD", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[13] = new System.Data.SqlClient.SqlParameter("@STOCKTAKE_QTY", System.Data.SqlDbType.Decimal);
            // STOCKTAKE_DATE and FREEZE_DATE are the only DateTime columns, and the only setters
            // with range checks.
            paramSQLsastkloc[14] = new System.Data.SqlClient.SqlParameter("@STOCKTAKE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsastkloc[15] = new System.Data.SqlClient.SqlParameter("@FREEZE_QTY", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[16] = new System.Data.SqlClient.SqlParameter("@FREEZE_DATE", System.Data.SqlDbType.DateTime);
            paramSQLsastkloc[17] = new System.Data.SqlClient.SqlParameter("@COMP_ADJ_QTY", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[18] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[19] = new System.Data.SqlClient.SqlParameter("@SPARE_QTY_1", System.Data.SqlDbType.Decimal);
            paramSQLsastkloc[20] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // Clear runs last so that no parameter Value is null when a getter first runs. The
            // string getters call ToString on Value and would throw on null.
            this.Clear();
        }

        //----------------------------------------------------------------------------------
        // Method - Clear
        //
        // This clears the current record.
        //----------------------------------------------------------------------------------
        public override void Clear()
        {
            paramSQLsastkloc[0].Value = 0;
            paramSQLsastkloc[1].Value = string.Empty;
            paramSQLsastkloc[2].Value = string.Empty;
            paramSQLsastkloc[3].Value = string.Empty;
            paramSQLsastkloc[4].Value = string.Empty;
            paramSQLsastkloc[5].Value = 0;
            paramSQLsastkloc[6].Value = 0;
            paramSQLsastkloc[7].Value = 0;
            paramSQLsastkloc[8].Value = 0;
            paramSQLsastkloc[9].Value = 0;
            paramSQLsastkloc[10].Value = 0;
            paramSQLsastkloc[11].Value = 0;
            paramSQLsastkloc[12].Value = 0;
            paramSQLsastkloc[13].Value = 0;
            // Both dates start at _baseDate (1900-01-01). That value is already above _sqlMinDate,
            // so it would pass the setters' floor unchanged.
            paramSQLsastkloc[14].Value = _baseDate;
            paramSQLsastkloc[15].Value = 0;
            paramSQLsastkloc[16].Value = _baseDate;
            paramSQLsastkloc[17].Value = 0;
            paramSQLsastkloc[18].Value = 0;
            paramSQLsastkloc[19].Value = 0;
            paramSQLsastkloc[20].Value = string.Empty;

            // A cleared buffer counts as no current record, so a following Reread makes no
            // database call.
            _status = false;
            _found = false;
        }

        //----------------------------------------------------------------------------------
        // Method - Close
        //
        // This closes access to the table.
        //----------------------------------------------------------------------------------
        public override void Close()
        {
            _status = false;
            _found = false;
            // Only resets flags and status. No SqlInterface call is made.
            _fileIsOpen = false;

            _openStatus = 0;
        }

        //----------------------------------------------------------------------------------
        // Method - Delete
        //
        // This deletes the current record and/or deletes index records.
        //----------------------------------------------------------------------------------
        public override void Delete()
        {
            // The whole current buffer goes to SqlDeleteRecord with the table number. The buffer
            // keeps its values afterwards.
            SqlInterface.SqlDeleteRecord(ref paramSQLsastkloc, _tableNumber);

            _status = false;
            _found = false;
        }

        //----------------------------------------------------------------------------------
        // Method - FileDef
        //
        // This returns the file definition
        //----------------------------------------------------------------------------------
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // new int() is 0. Each shorter overload fills its hidden outputs with such locals and
            // forwards to the seven-argument form, so all overloads go through one
            // SqlGetTableStats call.
            int  MaximumNumberOfRows = new int();
            int  NumberofColumns = new int();
            int  RowLength = new int();
            int  Flags = new int();
            int  FileVersion = new int();
            string  CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberofColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int   NumberofColumns = new int();
            int   RowLength = new int();
            int   Flags = new int();
            int   FileVersion = new int();
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberofColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int   RowLength = new int();
            int   Flags = new int();
            int   FileVersion = new int();
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int   Flags = new int();
            int   FileVersion = new int();
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int   FileVersion = new int();
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string   CompressionTable =  string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, version and compression are fixed values. Only the four statistics come from
            // SqlGetTableStats for the table number Open obtained.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        //----------------------------------------------------------------------------------
        // Method - FileStat
        //
        // This returns the file status
        //----------------------------------------------------------------------------------
        public override void FileStat(ref string  Filename, ref int  OpenStatus)
        {
            // Throwaway local so that the two-argument form can reuse the three-argument one.
            int  FileMode = new int();
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        //----------------------------------------------------------------------------------
        // Method - Find
        //
        // This permits you to find a record in a specific index.
        //----------------------------------------------------------------------------------
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index go unchanged to SqlGetRecord, with the buffer passed by
            // reference. The boolean result becomes both flags and the FOUND output.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsastkloc, _tableNumber, relativeOperator, index);
            _status = _found;
            // A miss leaves _openStatus as it was: 1 after Open, or 3 from an earlier hit.
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        //----------------------------------------------------------------------------------
        // Method - Open
        //
        // This opens access to the table and its associated index files.
        //----------------------------------------------------------------------------------
        public override void Open()
        {
            // The returned number identifies this table in every later SqlInterface call made by
            // this object.
            _tableNumber = SqlInterface.SqlOpenTable("sastkloc");

            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        //----------------------------------------------------------------------------------
        // Method - Relate
        //
        // This relates a value in one database table to another.
        //----------------------------------------------------------------------------------
        public override void Relate()
        {
        }

        //----------------------------------------------------------------------------------
        // Method - Reread
        //
        // This rereads the last read record with an exclusive lock.
        //----------------------------------------------------------------------------------
        public override void Reread()
        {
            // With no current record (_status false) no database call is made, and _status just
            // takes the current value of _found.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsastkloc, _tableNumber);
            _status = _found;
        }

        //----------------------------------------------------------------------------------
        // Method - Save
        //
        // This writes a new record.
        //----------------------------------------------------------------------------------
        public override void Save()
        {
            // SqlPutRecord's boolean result goes to both flags, so Found() afterwards returns
            // whether the put succeeded.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsastkloc, _tableNumber);
            _status = _found;
        }

        //----------------------------------------------------------------------------------
        // Method - Unlock
        //
        // This unlocks the record lock.
        //----------------------------------------------------------------------------------
        public override void Unlock()
        {
            // SqlUnlock takes no table number, so this call is not tied to _tableNumber.
            SqlInterface.SqlUnlock();
        }

        //----------------------------------------------------------------------------------
        // Method - ZeroFile
        //
        // This deletes all of the records in the table.
        //----------------------------------------------------------------------------------
        public override void ZeroFile()
        {
            // Afterwards the object is in the same state as right after Open: no current record,
            // _openStatus 1 and a cleared buffer.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);

            _status = false;
            _found = false;

            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Hands dt and the 21 current parameter values to the shared helper. WH_STOCK_CODE is
            // not among them.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsastkloc);
        }

        public bool Contains(string ColumnName)
        {
            // The lookup goes through SqlInterface's field-name list for this table with a limit
            // of 22, which counts the overlap column as well as the 21 parameters.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsastkloc.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLsastkloc);
        }

        public bool Found()
        {
            return this._found;
        }

        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale read only the parameter definitions, and those have
            // no entry for WH_STOCK_CODE.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsastkloc);
        }

        public int Ordinal(string ColumnName)
        {
            // Uses the same field-name list and 22-column limit as Contains.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsastkloc.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLsastkloc);
        }

        public int Scale(string ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLsastkloc);
        }

        public int TableNumber()
        {
            return this._tableNumber;
        }

        //----------------------------------------------------------------------------------
        // Table Columns
        //----------------------------------------------------------------------------------
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLsastkloc[0].Value); }
            set { paramSQLsastkloc[0].Value = value; }
        }

        public string WAREHOUSE
        {
            get { return paramSQLsastkloc[1].Value.ToString().TrimEnd(); }
            set { paramSQLsastkloc[1].Value = value; }
        } // end WAREHOUSE

        public string STOCK_CODE
        {
            get { return paramSQLsastkloc[2].Value.ToString().TrimEnd(); }
            set { paramSQLsastkloc[2].Value = value; }
        } // end STOCK_CODE

        public string WH_STOCK_CODE
        {
            // The warehouse part is always exactly five characters, padded or cut, and only the
            // stock part's trailing blanks are trimmed. For example, WAREHOUSE "W1" and STOCK_CODE
            // "AB12" give "W1   AB12" (three blanks after W1), and an empty record gives five
            // blanks.
            get { return (WAREHOUSE.PadRight(5).Substring(0,5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd()); }
            set 
            {
                // The value is padded to 30 characters. Characters 0 to 4 become WAREHOUSE, and
                // Remove(0, 5) on the padded old value means the old value has no effect on the
                // result. For example, "W1   AB12" sets WAREHOUSE to "W1   ". A null value throws
                // from ToString.
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                // Characters 5 to 29 become STOCK_CODE, and anything past 30 characters is
                // dropped. "W1   AB12" stores "AB12" plus 21 blanks. A value of five characters or
                // fewer leaves STOCK_CODE all blanks, which the getter reads back as an empty
                // string.
                STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);  
            }
        } // end WH_STOCK_CODE

        public string BATCH
        {
            // BATCH is parameter 3 but indexer position 4, because of the overlap column.
            get { return paramSQLsastkloc[3].Value.ToString().TrimEnd(); }
            set { paramSQLsastkloc[3].Value = value; }
        } // end BATCH

        public string LOCATION
        {
            get { return paramSQLsastkloc[4].Value.ToString().TrimEnd(); }
            set { paramSQLsastkloc[4].Value = value; }
        } // end LOCATION

        public decimal OPENING_STOCK
        {
            // The getters accept the int 0 that Clear stores, because Convert.ToDecimal converts
            // it.
            get { return Convert.ToDecimal(paramSQLsastkloc[5].Value); }
            set { paramSQLsastkloc[5].Value = value; }
        }

        public decimal OP_DAMAGED
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[6].Value); }
            set { paramSQLsastkloc[6].Value = value; }
        }

        public decimal OP_HELD
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[7].Value); }
            set { paramSQLsastkloc[7].Value = value; }
        }

        public decimal QUANTITY
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[8].Value); }
            set { paramSQLsastkloc[8].Value = value; }
        }

        public decimal ALLOCATED
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[9].Value); }
            set { paramSQLsastkloc[9].Value = value; }
        }

        public decimal BUILT
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[10].Value); }
            set { paramSQLsastkloc[10].Value = value; }
        }

        public decimal DAMAGED
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[11].Value); }
            set { paramSQLsastkloc[11].Value = value; }
        }

        public decimal HELD
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[12].Value); }
            set { paramSQLsastkloc[12].Value = value; }
        }

        public decimal STOCKTAKE_QTY
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[13].Value); }
            set { paramSQLsastkloc[13].Value = value; }
        }

        public DateTime STOCKTAKE_DATE
        {
            // Returns whatever DateTime the parameter holds. After Clear that is _baseDate.
            get { return Convert.ToDateTime(paramSQLsastkloc[14].Value); }
            // Only values later than _sqlMinDate are kept. DateTime.MinValue, or any earlier date,
            // is stored as 1753-01-01, and 1753-01-01 itself stays the same. Convert.ToDateTime on
            // a DateTime returns it as is.
            set { paramSQLsastkloc[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        } // end STOCKTAKE_DATE

        public decimal FREEZE_QTY
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[15].Value); }
            set { paramSQLsastkloc[15].Value = value; }
        }

        public DateTime FREEZE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsastkloc[16].Value); }
            // Same floor as STOCKTAKE_DATE: anything not later than 1753-01-01 is stored as
            // 1753-01-01.
            set { paramSQLsastkloc[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        } // end FREEZE_DATE

        public decimal COMP_ADJ_QTY
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[17].Value); }
            set { paramSQLsastkloc[17].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[18].Value); }
            set { paramSQLsastkloc[18].Value = value; }
        }

        public decimal SPARE_QTY_1
        {
            get { return Convert.ToDecimal(paramSQLsastkloc[19].Value); }
            set { paramSQLsastkloc[19].Value = value; }
        }

        public string SPARE_STR
        {
            // Trailing blanks are trimmed only on read, as for every text column.
            get { return paramSQLsastkloc[20].Value.ToString().TrimEnd(); }
            set { paramSQLsastkloc[20].Value = value; }
        }



        //This indexer permits you to reference a property by its index value in an enumerated list.
        public object this[int index]
        {
            // Positions 0 to 2 map to parameters 0 to 2, position 3 is the computed WH_STOCK_CODE,
            // and positions 4 to 21 map to parameters 3 to 20. For example, index 15 returns
            // parameter 14, STOCKTAKE_DATE. Any other index returns an empty string.
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsastkloc[0].Value);
                    case 1:
                        return paramSQLsastkloc[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLsastkloc[2].Value.ToString().TrimEnd();
                    case 3:
                        // Same composition as the WH_STOCK_CODE getter: a five-character warehouse
                        // part followed by the trimmed stock code.
                        return (WAREHOUSE.PadRight(5).Substring(0, 5) + STOCK_CODE.PadRight(25).Substring(0, 25).TrimEnd());
                    case 4:
                        return paramSQLsastkloc[3].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLsastkloc[4].Value.ToString().TrimEnd();
                    case 6:
                        return Convert.ToDecimal(paramSQLsastkloc[5].Value);
                    case 7:
                        return Convert.ToDecimal(paramSQLsastkloc[6].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLsastkloc[7].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLsastkloc[8].Value);
                    case 10:
                        return Convert.ToDecimal(paramSQLsastkloc[9].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLsastkloc[10].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLsastkloc[11].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLsastkloc[12].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLsastkloc[13].Value);
                    case 15:
                        return Convert.ToDateTime(paramSQLsastkloc[14].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLsastkloc[15].Value);
                    case 17:
                        return Convert.ToDateTime(paramSQLsastkloc[16].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLsastkloc[17].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLsastkloc[18].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLsastkloc[19].Value);
                    case 21:
                        return paramSQLsastkloc[20].Value.ToString().TrimEnd();
                    default:
                        return string.Empty;
                }
            }
            set
            {
                // Values are stored without conversion except at positions 3, 15 and 17. An
                // unknown index is silently ignored.
                switch (index)
                {
                    case 0:
                        paramSQLsastkloc[0].Value = value;
                        break;
                    case 1:
                        paramSQLsastkloc[1].Value = value;
                        break;
                    case 2:
                        paramSQLsastkloc[2].Value = value;
                        break;
                    case 3:
                        // Splits the text form of any object the same way as the WH_STOCK_CODE
                        // setter, so a non-string value is cut by its ToString result.
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);  
                        break;
                    case 4:
                        paramSQLsastkloc[3].Value = value;
                        break;
                    case 5:
                        paramSQLsastkloc[4].Value = value;
                        break;
                    case 6:
                        paramSQLsastkloc[5].Value = value;
                        break;
                    case 7:
                        paramSQLsastkloc[6].Value = value;
                        break;
                    case 8:
                        paramSQLsastkloc[7].Value = value;
                        break;
                    case 9:
                        paramSQLsastkloc[8].Value = value;
                        break;
                    case 10:
                        paramSQLsastkloc[9].Value = value;
                        break;
                    case 11:
                        paramSQLsastkloc[10].Value = value;
                        break;
                    case 12:
                        paramSQLsastkloc[11].Value = value;
                        break;
                    case 13:
                        paramSQLsastkloc[12].Value = value;
                        break;
                    case 14:
                        paramSQLsastkloc[13].Value = value;
                        break;
                    case 15:
                        // Convert.ToDateTime turns a null object into DateTime.MinValue, so null
                        // is stored as 1753-01-01. A string that parses to a later date is stored
                        // as the original string, and text that does not parse throws.
                        paramSQLsastkloc[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 16:
                        paramSQLsastkloc[15].Value = value;
                        break;
                    case 17:
                        // Same floor and conversion rules as position 15, applied to FREEZE_DATE.
                        paramSQLsastkloc[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                        break;
                    case 18:
                        paramSQLsastkloc[17].Value = value;
                        break;
                    case 19:
                        paramSQLsastkloc[18].Value = value;
                        break;
                    case 20:
                        paramSQLsastkloc[19].Value = value;
                        break;
                    case 21:
                        paramSQLsastkloc[20].Value = value;
                        break;
                    }
            }
        }
    } // end of class
    #endregion class Sastkloc
}
