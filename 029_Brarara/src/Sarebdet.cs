/*
 * Keeps one row of the sarebdet table in memory as an array of typed SqlParameters, and moves it
 * to and from the database through a shared SqlInterface. Open asks SqlInterface for a table
 * number. Find, Save, Delete, Reread, ZeroFile and FileDef all pass that number back, so Open has
 * to run before them. Find, Save and Reread fill or write the parameter array and copy the boolean
 * SqlInterface returns into _found and _status, while Clear resets the array to blanks, zeros and
 * the base date. Typed properties and an integer indexer read and write the same array, and the
 * indexer adds a composite column at position 3 that joins SUPPLIER and DEBTOR.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable operations for sarebdet. The record lives in paramSQLsarebdet
    /// and the flags below, so one instance holds exactly one current row at a time.
    /// </summary>
    public class Sarebdet : AbstractTable
    {
        /// <summary>
        /// Database gateway handed in by the constructor; every read, write, unlock and table
        /// statistic in this class goes through it.
        /// </summary>
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        /// <summary>
        /// True when the last Find, Save or Reread reported success; Clear, Delete, Close and
        /// ZeroFile set it back to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Follows _found after each Find, Save and Reread, and decides whether Reread queries the
        /// database at all.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open; it stays 0 until then and is passed to every
        /// table-specific SqlInterface call and to Contains and Ordinal.
        /// </summary>
        internal int _tableNumber;

        internal int _fileMode;
        /// <summary>
        /// Value FileStat reports: 0 after Close, 1 after Open or ZeroFile, and 3 after a Find that
        /// hits.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// One parameter per stored column, in the order 0 to 21. Their values are the current
        /// record, so the property setters change only memory until Save sends them.
        /// </summary>
        internal SqlParameter[] paramSQLsarebdet = new SqlParameter[22];
        /// <summary>
        /// Placed in both date columns by Clear.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for dates written through DATE, SPARE_DATE_1 and the indexer, matching the lowest
        /// value of SQL Server's datetime type; for example, DateTime.MinValue is stored as
        /// 1753-01-01 00:00:00.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sarebdet";
        /// <summary>
        /// Indexer positions with no parameter of their own: position 3 is the composite
        /// SUPPLIER+DEBTOR column, so Contains and Ordinal are told there are 22 + 1 = 23 columns.
        /// </summary>
        internal int[] overlapFieldNumbers = {3};

        /// <summary>
        /// Declares each column's name, SQL type and, for VarChar, its length; the array position
        /// fixes the column order that the indexer, CreateDataTable and AddCurrentRowToTable all
        /// rely on.
        /// </summary>
        public Sarebdet(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            paramSQLsarebdet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            paramSQLsarebdet[1] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);
            paramSQLsarebdet[2] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
            paramSQLsarebdet[3] = new SqlParameter("@DATE", SqlDbType.DateTime);
            paramSQLsarebdet[4] = new SqlParameter("@CONTRACT_NO", SqlDbType.VarChar, 10);
            paramSQLsarebdet[5] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
            paramSQLsarebdet[6] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            paramSQLsarebdet[7] = new SqlParameter("@PERIOD", SqlDbType.Decimal);
            paramSQLsarebdet[8] = new SqlParameter("@YEAR", SqlDbType.Decimal);
            paramSQLsarebdet[9] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsarebdet[10] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
            paramSQLsarebdet[11] = new SqlParameter("@UNIT_COST", SqlDbType.Decimal);
            paramSQLsarebdet[12] = new SqlParameter("@UNIT_SELL", SqlDbType.Decimal);
            paramSQLsarebdet[13] = new SqlParameter("@MARGIN_DOLLAR", SqlDbType.Decimal);
            paramSQLsarebdet[14] = new SqlParameter("@MARGIN_PCT", SqlDbType.Decimal);
            paramSQLsarebdet[15] = new SqlParameter("@TRAN_TYPE", SqlDbType.VarChar, 2);
            paramSQLsarebdet[16] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsarebdet[17] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsarebdet[18] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsarebdet[19] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsarebdet[20] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsarebdet[21] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Gives every parameter a non-null value, so the getters' ToString and Convert calls
            // work on a fresh instance before any Find.
            Clear();
        }

        /// <summary>
        /// Resets only the in-memory record and the found flags; the database, the open state and
        /// _tableNumber are untouched.
        /// </summary>
        public override void Clear()
        {
            paramSQLsarebdet[0].Value = 0;
            paramSQLsarebdet[1].Value = String.Empty;
            paramSQLsarebdet[2].Value = String.Empty;
            // Assigned directly, not through the DATE setter, so the floor check is skipped; 1900
            // is later than the floor anyway.
            paramSQLsarebdet[3].Value = _baseDate;
            paramSQLsarebdet[4].Value = String.Empty;
            paramSQLsarebdet[5].Value = String.Empty;
            paramSQLsarebdet[6].Value = 0;
            paramSQLsarebdet[7].Value = 0;
            paramSQLsarebdet[8].Value = 0;
            paramSQLsarebdet[9].Value = String.Empty;
            paramSQLsarebdet[10].Value = 0;
            paramSQLsarebdet[11].Value = 0;
            paramSQLsarebdet[12].Value = 0;
            paramSQLsarebdet[13].Value = 0;
            paramSQLsarebdet[14].Value = 0;
            paramSQLsarebdet[15].Value = String.Empty;
            paramSQLsarebdet[16].Value = 0;
            paramSQLsarebdet[17].Value = 0;
            paramSQLsarebdet[18].Value = 0;
            paramSQLsarebdet[19].Value = 0;
            paramSQLsarebdet[20].Value = _baseDate;
            paramSQLsarebdet[21].Value = String.Empty;
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Only resets flags: no SqlInterface call is made, and both _tableNumber and the parameter
        /// values are kept.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Sends the whole current buffer with the table number; the field values stay in memory
        /// afterwards, and only the flags are cleared.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsarebdet, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the arguments it lacks with local dummies and
        /// forwards to the seven-argument form, so callers receive only the figures they asked for.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            var MaximumNumberOfRows = 0;
            var NumberOfColumns = 0;
            var RowLength = 0;
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            var NumberOfColumns = 0;
            var RowLength = 0;
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            var RowLength = 0;
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            var Flags = 0;
            var FileVersion = 0;
            var CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength,
            ref int Flags)
        {
            var FileVersion = 0;
            var CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength,
            ref int Flags, ref int FileVersion)
        {
            var CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion,
                ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength,
            ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, FileVersion and CompressionTable are fixed values here; only the row and
            // column figures come from the database.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;

            // The four counts are written straight into the caller's ref variables by
            // SqlGetTableStats for this table number.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Short form that drops the mode value.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            var FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            // Reports cached state only and makes no database call.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index are passed through unchanged; on a hit SqlGetRecord fills
            // paramSQLsarebdet, which is passed by ref.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsarebdet, _tableNumber, relativeOperator, index);
            _status = _found;
            // A miss leaves _openStatus at its previous value.
            if (_found) _openStatus = 3;
            FOUND = _found;
        }

        public override void Open()
        {
            // The literal matches _fileName. The returned number keys all later calls, so a second
            // Open replaces it.
            _tableNumber = SqlInterface.SqlOpenTable("sarebdet");
            _fileIsOpen = true;
            // Resets _status but not _found or the buffer, so Found() can still report the state
            // from before Open.
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        public override void Reread()
        {
            // Queries the database only when the last Find, Save or Reread succeeded; otherwise no
            // call is made and _status just takes the current _found.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsarebdet, _tableNumber);
            }
            _status = _found;
        }

        public override void Save()
        {
            // A failed write shows up as Found() returning false, because both flags take the
            // SqlPutRecord result.
            _found = SqlInterface.SqlPutRecord(ref paramSQLsarebdet, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // Takes no table number, so any lock release is left entirely to SqlInterface.
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // The truncate result is overwritten two lines down. Afterwards the table reports
            // status 1, as if just opened, and the buffer is blank.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }


        //TableClassBody
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Appends the current buffer as one new row of dt; dt should have the layout
            // CreateDataTable builds from the same array.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsarebdet);
        }

        public bool Contains(String ColumnName)
        {
            // Name lookups use SqlInterface's field-name list for this table and count 23 columns,
            // so the composite SUPP_DEBTOR column counts as a column too.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsarebdet.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            // Builds the table schema from the parameter definitions, named after _fileName.
            return Utilities.CreateDataTable(_fileName, ref paramSQLsarebdet);
        }

        public bool Found()
        {
            // Result of the last Find, Save or Reread, or false after Clear, Delete, Close or
            // ZeroFile.
            return _found;
        }

        public int MaxLength(String ColumnName)
        {
            // MaxLength, Precision and Scale read the parameter definitions made in the
            // constructor, not the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLsarebdet);
        }

        public int Ordinal(String ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsarebdet.Length + overlapFieldNumbers.Length);
        }

        public int Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsarebdet);
        }

        public int Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsarebdet);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        
        public Int32 RECNUM
        {
            get
            {
                // Convert.ToInt32 lets the getter accept the int 0 that Clear stores as well as
                // whatever value Find loads.
                return Convert.ToInt32(paramSQLsarebdet[0].Value);
            }
            set
            {
                paramSQLsarebdet[0].Value = value;
            }
        }
        public String SUPPLIER
        {
            get
            {
                // String getters trim trailing spaces, so fixed-width values come back unpadded;
                // the setters store the value as given.
                return paramSQLsarebdet[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebdet[1].Value = value;
            }
        }
        public String DEBTOR
        {
            get
            {
                return paramSQLsarebdet[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebdet[2].Value = value;
            }
        }
        /// <summary>
        /// Composite 20-character key: SUPPLIER in characters 0 to 9 and DEBTOR in characters 10 to
        /// 19. It has no parameter of its own.
        /// </summary>
        public String SUPP_DEBTOR
        {
            get
            {
                // TrimEnd applies to the debtor half only. For example, SUPPLIER "AB" with DEBTOR
                // "X12" gives "AB" + 8 spaces + "X12", and with an empty DEBTOR it gives "AB"
                // followed by 8 spaces.
                return SUPPLIER.PadRight(10).Substring(0, 10) + DEBTOR.PadRight(10).Substring(0, 10).TrimEnd();
            }
            set
            {
                // Remove(0, 10) throws away the padded old supplier, so the result is always
                // characters 0 to 9 of value padded to 20. For example, "ACME      D100" sets
                // SUPPLIER to "ACME      ".
                SUPPLIER = SUPPLIER.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                // Characters 10 to 19 go to DEBTOR, so the example gives "D100      ". Characters
                // past 20 are dropped, and a value of 10 characters or fewer sets DEBTOR to 10
                // spaces.
                DEBTOR = DEBTOR.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
            }
        }
        public DateTime DATE
        {
            get
            {
                return Convert.ToDateTime(paramSQLsarebdet[3].Value);
            }
            set
            {
                // The check is strictly greater, so a date at or before the floor is replaced by
                // the floor itself.
                paramSQLsarebdet[3].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }
        public String CONTRACT_NO
        {
            get
            {
                return paramSQLsarebdet[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebdet[4].Value = value;
            }
        }
        public String TRAN_NO
        {
            get
            {
                return paramSQLsarebdet[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebdet[5].Value = value;
            }
        }
        public Decimal LINE_NO
        {
            get
            {
                // Decimal getters convert on read, so the int 0 that Clear stores comes back as
                // 0m.
                return Convert.ToDecimal(paramSQLsarebdet[6].Value);
            }
            set
            {
                paramSQLsarebdet[6].Value = value;
            }
        }
        public Decimal PERIOD
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[7].Value);
            }
            set
            {
                // Stored as passed; no range check applies to numeric columns.
                paramSQLsarebdet[7].Value = value;
            }
        }
        public Decimal YEAR
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[8].Value);
            }
            set
            {
                paramSQLsarebdet[8].Value = value;
            }
        }
        public String STOCK_CODE
        {
            get
            {
                return paramSQLsarebdet[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebdet[9].Value = value;
            }
        }
        public Decimal QUANTITY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[10].Value);
            }
            set
            {
                paramSQLsarebdet[10].Value = value;
            }
        }
        public Decimal UNIT_COST
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[11].Value);
            }
            set
            {
                paramSQLsarebdet[11].Value = value;
            }
        }
        public Decimal UNIT_SELL
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[12].Value);
            }
            set
            {
                paramSQLsarebdet[12].Value = value;
            }
        }
        public Decimal MARGIN_DOLLAR
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[13].Value);
            }
            set
            {
                paramSQLsarebdet[13].Value = value;
            }
        }
        public Decimal MARGIN_PCT
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[14].Value);
            }
            set
            {
                paramSQLsarebdet[14].Value = value;
            }
        }
        public String TRAN_TYPE
        {
            get
            {
                return paramSQLsarebdet[15].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLsarebdet[15].Value = value;
            }
        }
        public Decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[16].Value);
            }
            set
            {
                paramSQLsarebdet[16].Value = value;
            }
        }
        public Decimal SPARE_NUM_1
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[17].Value);
            }
            set
            {
                paramSQLsarebdet[17].Value = value;
            }
        }
        public Decimal SPARE_NUM_2
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[18].Value);
            }
            set
            {
                paramSQLsarebdet[18].Value = value;
            }
        }
        public Decimal SPARE_NUM_3
        {
            get
            {
                return Convert.ToDecimal(paramSQLsarebdet[19].Value);
            }
            set
            {
                paramSQLsarebdet[19].Value = value;
            }
        }
        public DateTime SPARE_DATE_1
        {
            get
            {
                return Convert.ToDateTime(paramSQLsarebdet[20].Value);
            }
            set
            {
                // Same floor rule as DATE.
                paramSQLsarebdet[20].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }
        public String SPARE_STR
        {
            get
            {
                return paramSQLsarebdet[21].Value.ToString().TrimEnd();
            }
            set
            {
                // No length is enforced here, although the column is declared as VarChar 100.
                paramSQLsarebdet[21].Value = value;
            }
        }
        //TableClassBodyEnds

        //IndexerBody
        public Object this[Int32 index]
        {
            get
            {
                // Positions 0 to 2 map to parameters 0 to 2, and position 3 is the composite key.
                // Positions 4 to 22 map to parameter index minus one; for example, [10] reads
                // parameter 9, STOCK_CODE.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLsarebdet[0].Value);

                    case 1:
                        return paramSQLsarebdet[1].Value.ToString().TrimEnd();

                    case 2:
                        return paramSQLsarebdet[2].Value.ToString().TrimEnd();

                    case 3:
                        // Same expression as the SUPP_DEBTOR getter, so both give identical text.
                        return SUPPLIER.PadRight(10).Substring(0, 10) + DEBTOR.PadRight(10).Substring(0, 10).TrimEnd();

                    case 4:
                        return Convert.ToDateTime(paramSQLsarebdet[3].Value);

                    case 5:
                        return paramSQLsarebdet[4].Value.ToString().TrimEnd();

                    case 6:
                        return paramSQLsarebdet[5].Value.ToString().TrimEnd();

                    case 7:
                        return Convert.ToDecimal(paramSQLsarebdet[6].Value);

                    case 8:
                        return Convert.ToDecimal(paramSQLsarebdet[7].Value);

                    case 9:
                        return Convert.ToDecimal(paramSQLsarebdet[8].Value);

                    case 10:
                        return paramSQLsarebdet[9].Value.ToString().TrimEnd();

                    case 11:
                        return Convert.ToDecimal(paramSQLsarebdet[10].Value);

                    case 12:
                        return Convert.ToDecimal(paramSQLsarebdet[11].Value);

                    case 13:
                        return Convert.ToDecimal(paramSQLsarebdet[12].Value);

                    case 14:
                        return Convert.ToDecimal(paramSQLsarebdet[13].Value);

                    case 15:
                        return Convert.ToDecimal(paramSQLsarebdet[14].Value);

                    case 16:
                        return paramSQLsarebdet[15].Value.ToString().TrimEnd();

                    case 17:
                        return Convert.ToDecimal(paramSQLsarebdet[16].Value);

                    case 18:
                        return Convert.ToDecimal(paramSQLsarebdet[17].Value);

                    case 19:
                        return Convert.ToDecimal(paramSQLsarebdet[18].Value);

                    case 20:
                        return Convert.ToDecimal(paramSQLsarebdet[19].Value);

                    case 21:
                        return Convert.ToDateTime(paramSQLsarebdet[20].Value);

                    case 22:
                        return paramSQLsarebdet[21].Value.ToString().TrimEnd();

                }

                // Any index outside 0 to 22 returns an empty string instead of throwing.
                return String.Empty;
            }
            set
            {
                // An index outside 0 to 22 is ignored without error.
                switch (index)
                {
                    case 0:
                        // The indexer setters store the object as passed without converting it;
                        // the getters convert when reading. For example, setting [7] to "5" stores
                        // the string, and [7] then reads 5m.
                        paramSQLsarebdet[0].Value = value;
                        break;

                    case 1:
                        paramSQLsarebdet[1].Value = value;
                        break;

                    case 2:
                        paramSQLsarebdet[2].Value = value;
                        break;

                    case 3:
                        // Splits value exactly like the SUPP_DEBTOR setter: characters 0 to 9
                        // become SUPPLIER and characters 10 to 19 become DEBTOR.
                        SUPPLIER = SUPPLIER.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                        DEBTOR = DEBTOR.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
                        break;

                    case 4:
                        // Convert.ToDateTime is used only for the comparison. When value is later
                        // than the floor, the object as passed is stored, which may be a string;
                        // text that won't parse throws FormatException.
                        paramSQLsarebdet[3].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;

                    case 5:
                        paramSQLsarebdet[4].Value = value;
                        break;

                    case 6:
                        paramSQLsarebdet[5].Value = value;
                        break;

                    case 7:
                        paramSQLsarebdet[6].Value = value;
                        break;

                    case 8:
                        paramSQLsarebdet[7].Value = value;
                        break;

                    case 9:
                        paramSQLsarebdet[8].Value = value;
                        break;

                    case 10:
                        paramSQLsarebdet[9].Value = value;
                        break;

                    case 11:
                        paramSQLsarebdet[10].Value = value;
                        break;

                    case 12:
                        paramSQLsarebdet[11].Value = value;
                        break;

                    case 13:
                        paramSQLsarebdet[12].Value = value;
                        break;

                    case 14:
                        paramSQLsarebdet[13].Value = value;
                        break;

                    case 15:
                        paramSQLsarebdet[14].Value = value;
                        break;

                    case 16:
                        paramSQLsarebdet[15].Value = value;
                        break;

                    case 17:
                        paramSQLsarebdet[16].Value = value;
                        break;

                    case 18:
                        paramSQLsarebdet[17].Value = value;
                        break;

                    case 19:
                        paramSQLsarebdet[18].Value = value;
                        break;

                    case 20:
                        paramSQLsarebdet[19].Value = value;
                        break;

                    case 21:
                        // Same floor rule and storage behaviour as position 4, applied to
                        // SPARE_DATE_1.
                        paramSQLsarebdet[20].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;

                    case 22:
                        // Last position: 22 maps to parameter 21, the final array slot, which is
                        // why the array has 22 entries while the indexer has 23.
                        paramSQLsarebdet[21].Value = value;
                        break;

                }
            }
        }
        //IndexerBodyEnds
    }
}
