/*
 * Holds one row of the SQL table opened under the name "jcdefdis" in an array of fifteen
 * SqlParameter objects, whose Value fields act as the record buffer for every property, the
 * indexer and each SqlInterface call. A caller first calls Open to get a table number. Find, Save,
 * Reread and Delete then pass the whole array by reference along with that number, and store
 * whether the call produced a row in _found and _status. Typed properties and the indexer read and
 * write the buffer, and KEY (indexer position 3) joins BRANCH and CODE into one fifteen-character
 * key. Clear empties the buffer and ZeroFile truncates the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    public class Jcdefdis : AbstractTable
    {
        /// <summary>
        /// Shared interface passed in through the constructor; every database call in this class
        /// goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find or Save; Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// True while the buffer holds a row that Reread may refresh; Reread makes no database call
        /// while this is false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable; it keeps the int default of 0 until Open runs, and
        /// every SqlInterface call here receives it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that hits; FileStat reports
        /// it.
        /// </summary>
        internal int _openStatus;

        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Record buffer in column order with RECNUM at 0; indexer positions from 4 upward are one
        /// higher than these slots because position 3 is the KEY.
        /// </summary>
        internal SqlParameter[] paramSQLjcdefdis = new SqlParameter[15];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Returned by FileStat and used to name the DataTable from CreateDataTable; Open passes
        /// its own literal table name.
        /// </summary>
        internal string _fileName = "jcdefdis";
        /// <summary>
        /// Lists the single overlap position (KEY at 3); its length is added to the fifteen
        /// parameters, so Contains and Ordinal work over 16 positions.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 3 };
        /// <summary>
        /// Declares each parameter's SQL type and size, then calls Clear so that no Value is null;
        /// the string getters call Value.ToString() and would throw on a null.
        /// </summary>
        public Jcdefdis(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLjcdefdis[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLjcdefdis[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLjcdefdis[2] = new SqlParameter("@CODE", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[3] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
            paramSQLjcdefdis[4] = new SqlParameter("@STOCK_DISSN", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[5] = new SqlParameter("@NON_STOCK_DISSN", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[6] = new SqlParameter("@LABOR_DISSN", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[7] = new SqlParameter("@PORDERS_DISSN", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[8] = new SqlParameter("@OVERHEADS_DISSN", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[9] = new SqlParameter("@BILLING_DISSN", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[10] = new SqlParameter("@SPARE1", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[11] = new SqlParameter("@SPARE2", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[12] = new SqlParameter("@SPARE3", SqlDbType.VarChar, 10);
            paramSQLjcdefdis[13] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLjcdefdis[14] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 50);
            Clear();
        }
        #region DataClassMethods
        /// <summary>
        /// Sets numeric slots to 0 and string slots to empty, and clears _found and _status so
        /// Reread does nothing until the next Find or Save; _tableNumber and _openStatus are left
        /// as they are.
        /// </summary>
        public override void Clear()
        {
            // Fields...
            paramSQLjcdefdis[0].Value = 0;
            paramSQLjcdefdis[1].Value = string.Empty;
            paramSQLjcdefdis[2].Value = string.Empty;
            paramSQLjcdefdis[3].Value = string.Empty;
            paramSQLjcdefdis[4].Value = string.Empty;
            paramSQLjcdefdis[5].Value = string.Empty;
            paramSQLjcdefdis[6].Value = string.Empty;
            paramSQLjcdefdis[7].Value = string.Empty;
            paramSQLjcdefdis[8].Value = string.Empty;
            paramSQLjcdefdis[9].Value = string.Empty;
            paramSQLjcdefdis[10].Value = string.Empty;
            paramSQLjcdefdis[11].Value = string.Empty;
            paramSQLjcdefdis[12].Value = string.Empty;
            paramSQLjcdefdis[13].Value = 0;
            paramSQLjcdefdis[14].Value = string.Empty;
            // Internal state..
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Makes no database call; it only resets the flags, and _tableNumber keeps its value.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
            return;
        }

        /// <summary>
        /// Sends the whole buffer to SqlDeleteRecord without checking a result, then clears the
        /// flags so Reread skips; the buffer values stay in place.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLjcdefdis, _tableNumber);
            _status = false;
            _found = false;
            return;
        }

        #region FileDef Functions
        /// <summary>
        /// Each shorter FileDef overload fills the outputs it does not expose with locals and
        /// forwards to the seven-argument version.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            string CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Used to determine the number of rows in the specified table (file) along with the number of columns.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            String CompressionTable = String.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty here; only the four
        /// counts come from SqlGetTableStats.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        #endregion

        #region FileStat Functions
        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref  OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports the stored name, open status and mode straight from fields, with no database
        /// call.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            return;
        }
        #endregion

        /// <summary>
        /// SqlGetRecord fills the buffer for the given index and relative operator; its result goes
        /// to _found, _status and FOUND, and _openStatus moves to 3 only on a hit, so a miss leaves
        /// it as it was.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLjcdefdis, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        /// <summary>
        /// _status is set false so that Reread does not run before a Find or Save has loaded a row.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("jcdefdis");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
            // Not currently used.
            return;
        }

        /// <summary>
        /// When _status is false no call is made, and _status then takes whatever _found already
        /// holds.
        /// </summary>
        public override void Reread()
        {
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLjcdefdis, _tableNumber);
            _status = _found;
            return;
        }

        /// <summary>
        /// SqlPutRecord writes the current buffer; its result becomes both _found and _status, so a
        /// successful save lets a later Reread refresh the row.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLjcdefdis, _tableNumber);
            _status = _found;
            return;
        }

        /// <summary>
        /// Calls SqlUnlock without a table number.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
            return;
        }

        /// <summary>
        /// After truncation the flags are cleared, _openStatus returns to 1 as after Open, and the
        /// buffer is emptied.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        #endregion

        #region DataClassUtilities
        /// <summary>
        /// Appends the buffer values as one row to a DataTable whose columns come from
        /// CreateDataTable.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjcdefdis);
        }

        /// <summary>
        /// Passes the table number and 16 positions, so the KEY position is included in the lookup
        /// against NexusFieldNames.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLjcdefdis.Length + overlapFieldNumbers.Length));
        }

        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLjcdefdis);
        }

        public Boolean Found()
        {
            return _found;
        }

        /// <summary>
        /// MaxLength, Precision and Scale work from the parameter array alone, so they know nothing
        /// of the KEY position.
        /// </summary>
        public int MaxLength(String ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLjcdefdis);
        }

        public int Ordinal(String ColumnName)
        {
            // Uses the same 16-position count as Contains, so its result can differ from a
            // parameter slot index.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLjcdefdis.Length + overlapFieldNumbers.Length));
        }

        public int Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLjcdefdis);
        }

        public int Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLjcdefdis);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }
        #endregion

        #region DataClassFields
        /// <summary>
        /// Convert.ToInt32 reads the 0 that Clear leaves in the slot as zero.
        /// </summary>
        public Int32 RECNUM { get { return Convert.ToInt32(paramSQLjcdefdis[0].Value); } set { paramSQLjcdefdis[0].Value = value; } }

        /// <summary>
        /// String getters strip trailing spaces, so padded values read back trimmed; setters store
        /// the value as given, with no trimming or truncation.
        /// </summary>
        public String BRANCH { get { return paramSQLjcdefdis[1].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[1].Value = value; } }

        public String CODE { get { return paramSQLjcdefdis[2].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[2].Value = value; } }
        #region Overlap Propertys

        /// <summary>
        /// Get: BRANCH is padded to 5 so CODE always starts at offset 5; with BRANCH "AB" and CODE
        /// "X1" it gives "AB   X1". Only trailing spaces of the CODE part are trimmed.
        /// </summary>
        public String KEY{ 
            get { 
                return (BRANCH.PadRight(5).Substring(0,5) + CODE.PadRight(10).Substring(0, 10).TrimEnd()); 
                } 
            set { 
                // Remove(0, 5) on the padded current BRANCH drops all of the old value, so the new
                // BRANCH is characters 0 to 4 of the value padded to 15. "AB   X1" becomes "AB
                // ", and characters past 15 are lost.
                BRANCH = BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(0, 5)).Substring(0, 5);
                // Same pattern for characters 5 to 14; "AB   X1" sets CODE to "X1" padded to ten
                // spaces, which the getter trims back to "X1".
                CODE = CODE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(5, 10)).Substring(0, 10);
                } 
            }
        #endregion

        public String DESCRIPTION { get { return paramSQLjcdefdis[3].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[3].Value = value; } }

        public String STOCK_DISSN { get { return paramSQLjcdefdis[4].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[4].Value = value; } }

        public String NON_STOCK_DISSN { get { return paramSQLjcdefdis[5].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[5].Value = value; } }

        public String LABOR_DISSN { get { return paramSQLjcdefdis[6].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[6].Value = value; } }

        public String PORDERS_DISSN { get { return paramSQLjcdefdis[7].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[7].Value = value; } }

        public String OVERHEADS_DISSN { get { return paramSQLjcdefdis[8].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[8].Value = value; } }

        public String BILLING_DISSN { get { return paramSQLjcdefdis[9].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[9].Value = value; } }

        public String SPARE1 { get { return paramSQLjcdefdis[10].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[10].Value = value; } }

        public String SPARE2 { get { return paramSQLjcdefdis[11].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[11].Value = value; } }

        public String SPARE3 { get { return paramSQLjcdefdis[12].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[12].Value = value; } }

        /// <summary>
        /// Convert.ToDecimal turns the 0 that Clear stores into 0m; the parameter itself has no
        /// precision or scale set here.
        /// </summary>
        public Decimal EDIT_STATUS { get { return Convert.ToDecimal(paramSQLjcdefdis[13].Value); } set { paramSQLjcdefdis[13].Value = value; } }

        public String SPARE_STR { get { return paramSQLjcdefdis[14].Value.ToString().TrimEnd(); } set { paramSQLjcdefdis[14].Value = value; } }
        #endregion
        /// <summary>
        /// Positions 0 to 15, with 3 as the derived KEY and 4 to 15 mapped to parameter slots 3 to
        /// 14. The getter converts types as the properties do, while the setter stores the object
        /// unconverted.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLjcdefdis[0].Value);
                    case 1:
                        return paramSQLjcdefdis[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLjcdefdis[2].Value.ToString().TrimEnd();
                    case 3:
                        return (BRANCH.PadRight(5).Substring(0, 5) + CODE.PadRight(10).Substring(0, 10).TrimEnd());
                    case 4:
                        return paramSQLjcdefdis[3].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLjcdefdis[4].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLjcdefdis[5].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLjcdefdis[6].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLjcdefdis[7].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLjcdefdis[8].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLjcdefdis[9].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLjcdefdis[10].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLjcdefdis[11].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLjcdefdis[12].Value.ToString().TrimEnd();
                    case 14:
                        return Convert.ToDecimal(paramSQLjcdefdis[13].Value);
                    case 15:
                        return paramSQLjcdefdis[14].Value.ToString().TrimEnd();
                }
                // Any index outside 0 to 15, negatives included, reads as an empty string rather
                // than throwing.
                return string.Empty;
            }
            set
            {
                // An index outside 0 to 15 falls through the switch, and the assignment has no
                // effect.
                switch (index)
                {
                    case 0:
                        paramSQLjcdefdis[0].Value = value;
                        break;
                    case 1:
                        paramSQLjcdefdis[1].Value = value;
                        break;
                    case 2:
                        paramSQLjcdefdis[2].Value = value;
                        break;
                    case 3:
                        // Splits the value the same way as the KEY setter: the first five
                        // characters go to BRANCH and the next ten go to CODE.
                        BRANCH = BRANCH.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(0, 5)).Substring(0, 5);
                        CODE = CODE.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(5, 10)).Substring(0, 10);
                        break;
                    case 4:
                        paramSQLjcdefdis[3].Value = value;
                        break;
                    case 5:
                        paramSQLjcdefdis[4].Value = value;
                        break;
                    case 6:
                        paramSQLjcdefdis[5].Value = value;
                        break;
                    case 7:
                        paramSQLjcdefdis[6].Value = value;
                        break;
                    case 8:
                        paramSQLjcdefdis[7].Value = value;
                        break;
                    case 9:
                        paramSQLjcdefdis[8].Value = value;
                        break;
                    case 10:
                        paramSQLjcdefdis[9].Value = value;
                        break;
                    case 11:
                        paramSQLjcdefdis[10].Value = value;
                        break;
                    case 12:
                        paramSQLjcdefdis[11].Value = value;
                        break;
                    case 13:
                        paramSQLjcdefdis[12].Value = value;
                        break;
                    case 14:
                        paramSQLjcdefdis[13].Value = value;
                        break;
                    case 15:
                        paramSQLjcdefdis[14].Value = value;
                        break;
                }
            }
        }
    }
}
