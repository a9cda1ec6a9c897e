/*
 * Holds one row of a SQL table in an array of 31 SqlParameter objects, and drives reads and writes
 * of that row through a shared SqlInterface. The same array is both the in-memory record and the
 * argument list handed to SqlInterface. Open gets a table number, which Find, Save, Delete,
 * Reread, ZeroFile and FileDef then pass to SqlInterface. Find and Save copy the bool each call
 * returns into _found and _status, and Reread only goes to the database while _status is true.
 * Typed properties and an integer indexer read and write the parameter values: string reads drop
 * trailing spaces, and the one date column has a floor. The indexer has 32 slots because slot 5 is
 * a warehouse-plus-item value that spans parameters 5 and 6, so from slot 6 on each slot number is
 * one higher than its parameter index.
 */
#pragma warning disable 1591

using System;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable record operations for this table, keeping all state in the
    /// fields below rather than in a cursor.
    /// </summary>
    public class Arlbydet : AbstractTable
    {
        /// <summary>
        /// Supplied by the constructor and used for every database call; its NexusFieldNames also
        /// drives Contains and Ordinal.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set to true by Open and back to false by Close.
        /// </summary>
        internal Boolean _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Save or Reread, returned by Found(); Clear, Close, Delete and
        /// ZeroFile reset it to false.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// True while the buffer is believed to match a stored row; Reread makes its SqlReread call
        /// only when this is true.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle returned by SqlOpenTable; it is 0 until Open runs and is passed to every
        /// table-level SqlInterface call.
        /// </summary>
        internal Int32 _tableNumber;
        internal Int32 _fileMode;
        /// <summary>
        /// 0 at start and after Close, 1 after Open or ZeroFile, 3 after a Find that hit; FileStat
        /// reports it.
        /// </summary>
        internal Int32 _openStatus;
        /// <summary>
        /// Builds DataTables and answers column-metadata questions from the parameter array.
        /// </summary>
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The record buffer, with one parameter per column at fixed positions; Clear, the
        /// properties and the indexer all address it by index, so the order here must not change.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarlbydet = new System.Data.SqlClient.SqlParameter[31];
        /// <summary>
        /// Value that Clear puts into the date column.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for the date column: SPARE_DATE_1 and indexer slot 30 replace any value not later
        /// than this with this value, because SQL Server's datetime type cannot hold earlier dates.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat returns this as Filename and CreateDataTable uses it as the DataTable name;
        /// Open passes its own "arlbydet" literal instead.
        /// </summary>
        internal string _fileName = "arlbydet";
        /// <summary>
        /// Indexer slots that have no parameter of their own; Contains and Ordinal add its length
        /// to the parameter count, giving 31 + 1 = 32 columns.
        /// </summary>
        internal Int32[] overlapFieldNumbers = new Int32[] {5};
        /// <summary>
        /// Creates each parameter with its SQL type and, for varchar, its length, then fills in
        /// starting values.
        /// </summary>
        public Arlbydet(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            paramSQLarlbydet[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLarlbydet[1] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLarlbydet[2] = new System.Data.SqlClient.SqlParameter("@DEBTOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbydet[3] = new System.Data.SqlClient.SqlParameter("@LAY_BY_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbydet[4] = new System.Data.SqlClient.SqlParameter("@LINE_NO", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[5] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLarlbydet[6] = new System.Data.SqlClient.SqlParameter("@ITEM", System.Data.SqlDbType.VarChar, 25);
            paramSQLarlbydet[7] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 60);
            paramSQLarlbydet[8] = new System.Data.SqlClient.SqlParameter("@WEIGHT", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[9] = new System.Data.SqlClient.SqlParameter("@VOLUME", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[10] = new System.Data.SqlClient.SqlParameter("@QUANTITY", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[11] = new System.Data.SqlClient.SqlParameter("@DECIMAL_PLACES", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[12] = new System.Data.SqlClient.SqlParameter("@PRICE_CODE", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[13] = new System.Data.SqlClient.SqlParameter("@PRICE", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[14] = new System.Data.SqlClient.SqlParameter("@GROSS", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[15] = new System.Data.SqlClient.SqlParameter("@TAX", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[16] = new System.Data.SqlClient.SqlParameter("@DISC_PERCENT", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[17] = new System.Data.SqlClient.SqlParameter("@DISCOUNT", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[18] = new System.Data.SqlClient.SqlParameter("@TRADE_DISC_RATE", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[19] = new System.Data.SqlClient.SqlParameter("@TRADE_DISC_AMT", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[20] = new System.Data.SqlClient.SqlParameter("@EXTENSION", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[21] = new System.Data.SqlClient.SqlParameter("@COST", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[22] = new System.Data.SqlClient.SqlParameter("@ORIG_COST", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[23] = new System.Data.SqlClient.SqlParameter("@DISSECTION", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbydet[24] = new System.Data.SqlClient.SqlParameter("@DISSECTION_COS", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbydet[25] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[26] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[27] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[28] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLarlbydet[29] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            paramSQLarlbydet[30] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
            // Without this call every Value would be null, and the string getters call
            // Value.ToString(), which throws on null.
            Clear();
        }
        /// <summary>
        /// Resets every column to 0, an empty string or _baseDate, and clears both flags, so Reread
        /// does nothing until a Find or Save succeeds.
        /// </summary>
        public override void Clear()
        {
            paramSQLarlbydet[0].Value = 0;
            paramSQLarlbydet[1].Value = string.Empty;
            paramSQLarlbydet[2].Value = string.Empty;
            paramSQLarlbydet[3].Value = string.Empty;
            paramSQLarlbydet[4].Value = 0;
            paramSQLarlbydet[5].Value = string.Empty;
            paramSQLarlbydet[6].Value = string.Empty;
            paramSQLarlbydet[7].Value = string.Empty;
            paramSQLarlbydet[8].Value = 0;
            paramSQLarlbydet[9].Value = 0;
            paramSQLarlbydet[10].Value = 0;
            paramSQLarlbydet[11].Value = 0;
            paramSQLarlbydet[12].Value = 0;
            paramSQLarlbydet[13].Value = 0;
            paramSQLarlbydet[14].Value = 0;
            paramSQLarlbydet[15].Value = 0;
            paramSQLarlbydet[16].Value = 0;
            paramSQLarlbydet[17].Value = 0;
            paramSQLarlbydet[18].Value = 0;
            paramSQLarlbydet[19].Value = 0;
            paramSQLarlbydet[20].Value = 0;
            paramSQLarlbydet[21].Value = 0;
            paramSQLarlbydet[22].Value = 0;
            paramSQLarlbydet[23].Value = string.Empty;
            paramSQLarlbydet[24].Value = string.Empty;
            paramSQLarlbydet[25].Value = 0;
            paramSQLarlbydet[26].Value = 0;
            paramSQLarlbydet[27].Value = 0;
            paramSQLarlbydet[28].Value = 0;
            // Set directly rather than through SPARE_DATE_1; 1900-01-01 is later than _sqlMinDate,
            // so the floor would not change it anyway.
            paramSQLarlbydet[29].Value = _baseDate;
            paramSQLarlbydet[30].Value = string.Empty;
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Only resets local state; no SqlInterface call is made, and both _tableNumber and the
        /// column values are left as they were.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }
        /// <summary>
        /// Hands the whole buffer to SqlDeleteRecord, then clears both flags so Reread will not try
        /// to reload the deleted row; the column values stay in the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarlbydet, _tableNumber);
            _status = false;
            _found = false;
        }
        /// <summary>
        /// Each shorter FileDef overload fills the arguments it lacks with throwaway locals and
        /// forwards to the seven-argument version, so the caller gets back only the counts it asked
        /// for.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows)
        {
            // Throwaway local; the seven-argument FileDef writes to it and the value is discarded.
            Int32 MaximumNumberOfRows = 0;
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
        {
            Int32 NumberOfColumns = 0;
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
        {
            Int32 RowLength = 0;
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)
        {
            Int32 Flags = 0;
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags)
        {
            Int32 FileVersion = 0;
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
        {
            string CompressionTable = string.Empty;
            this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Flags, FileVersion and CompressionTable always come back as 0, 1 and an empty string;
        /// only the four counts come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        /// <summary>
        /// Both FileStat overloads fill the caller's references from the cached fields, without
        /// touching the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref Int32 OpenStatus)
        {
            // Local sink for the file mode, which this overload does not return.
            Int32 FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        public override void FileStat(ref string Filename, ref Int32 OpenStatus, ref Int32 FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// relativeOperator and index pass unchanged to SqlGetRecord, which receives the buffer by
        /// reference; FOUND, _found and _status all take its result.
        /// </summary>
        public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarlbydet, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Marks a record as current for FileStat; after a miss, _openStatus keeps whatever
                // value it had before.
                _openStatus = 3;
            }
            FOUND = _found;
        }
        /// <summary>
        /// Must run before any table operation, because _tableNumber stays 0 until now; afterwards
        /// no row is current and the open status is 1.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("arlbydet");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
        /// <summary>
        /// This table relates to no other table, so the override is empty.
        /// </summary>
        public override void Relate()
        {
        }
        /// <summary>
        /// Reloads the buffer only after a successful Find, Save or Reread; otherwise _status just
        /// takes the current _found.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                // SqlReread receives the buffer by reference, and its bool result becomes the new
                // _found.
                _found = SqlInterface.SqlReread(ref paramSQLarlbydet, _tableNumber);
            }
            _status = _found;
        }
        /// <summary>
        /// Writes the buffer through SqlPutRecord; its result becomes both _found and _status, so
        /// after a failed save Reread will not reload the row.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarlbydet, _tableNumber);
            _status = _found;
        }
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the table, then resets the flags, the open status and the buffer; Found()
        /// returns false afterwards, whatever SqlTruncateTable returned.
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
        /// Hands the current buffer to Utilities, which adds it as a row of dt.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarlbydet);
        }
        public Boolean Contains(string ColumnName)
        {
            // Passes 32 as the column count (31 parameters plus one overlap slot), the same range
            // as indexer slots 0 to 31.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (Int32)paramSQLarlbydet.Length + overlapFieldNumbers.Length);
        }
        public System.Data.DataTable CreateDataTable()
        {
            // The schema comes from the parameter array and _fileName, with no database call.
            return Utilities.CreateDataTable(_fileName, ref paramSQLarlbydet);
        }
        public Boolean Found()
        {
            return _found;
        }
        /// <summary>
        /// MaxLength, Precision and Scale all read the metadata of the constructed parameters, not
        /// the live table.
        /// </summary>
        public Int32 MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLarlbydet);
        }
        public Int32 Ordinal(string ColumnName)
        {
            // Uses the same 32-column count as Contains, so ordinals can include the overlap slot.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (Int32)paramSQLarlbydet.Length + overlapFieldNumbers.Length);
        }
        public Int32 Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLarlbydet);
        }
        public Int32 Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLarlbydet);
        }
        public Int32 TableNumber()
        {
            return _tableNumber;
        }
        public Int32 RECNUM
        {
            // Convert handles the int the buffer holds after Clear and any numeric value a read
            // stores.
            get { return Convert.ToInt32(paramSQLarlbydet[0].Value); }
            set { paramSQLarlbydet[0].Value = value; }
        }
        public string BRANCH
        {
            // String getters drop trailing spaces, so padded values such as those the WH_AND_ITEM
            // setter writes come back trimmed.
            get { return paramSQLarlbydet[1].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[1].Value = value; }
        }
        public string DEBTOR
        {
            get { return paramSQLarlbydet[2].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[2].Value = value; }
        }
        public string LAY_BY_NO
        {
            get { return paramSQLarlbydet[3].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[3].Value = value; }
        }
        public Decimal LINE_NO
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[4].Value); }
            set { paramSQLarlbydet[4].Value = value; }
        }
        public string WH_AND_ITEM
        {
            // Pads or cuts the warehouse to exactly 5 characters, then appends the trimmed item;
            // for example WAREHOUSE "W1" and ITEM "ABC" give "W1   ABC".
            get { return WAREHOUSE.PadRight(5).Substring(0, 5) + ITEM.PadRight(25).Substring(0, 25).TrimEnd(); }
            // Pads value to 30 characters: the first 5 become WAREHOUSE and the next 25 become
            // ITEM. The Remove/Insert chain removes all of the old text, so only these substrings
            // remain; for example "W1   ABC" stores "W1   " and "ABC" padded to 25. Characters
            // beyond 30 are dropped, and a null value throws on ToString.
            set { WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5); ITEM = ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25); }
        }
        public string WAREHOUSE
        {
            // Stored values may still carry the padding the WH_AND_ITEM setter added; reading
            // trims it.
            get { return paramSQLarlbydet[5].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[5].Value = value; }
        }
        public string ITEM
        {
            get { return paramSQLarlbydet[6].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[6].Value = value; }
        }
        public string DESCRIPTION
        {
            get { return paramSQLarlbydet[7].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[7].Value = value; }
        }
        public Decimal WEIGHT
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[8].Value); }
            set { paramSQLarlbydet[8].Value = value; }
        }
        public Decimal VOLUME
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[9].Value); }
            set { paramSQLarlbydet[9].Value = value; }
        }
        public Decimal QUANTITY
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[10].Value); }
            set { paramSQLarlbydet[10].Value = value; }
        }
        public Decimal DECIMAL_PLACES
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[11].Value); }
            set { paramSQLarlbydet[11].Value = value; }
        }
        public Decimal PRICE_CODE
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[12].Value); }
            set { paramSQLarlbydet[12].Value = value; }
        }
        public Decimal PRICE
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[13].Value); }
            set { paramSQLarlbydet[13].Value = value; }
        }
        public Decimal GROSS
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[14].Value); }
            set { paramSQLarlbydet[14].Value = value; }
        }
        public Decimal TAX
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[15].Value); }
            set { paramSQLarlbydet[15].Value = value; }
        }
        public Decimal DISC_PERCENT
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[16].Value); }
            set { paramSQLarlbydet[16].Value = value; }
        }
        public Decimal DISCOUNT
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[17].Value); }
            set { paramSQLarlbydet[17].Value = value; }
        }
        public Decimal TRADE_DISC_RATE
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[18].Value); }
            set { paramSQLarlbydet[18].Value = value; }
        }
        public Decimal TRADE_DISC_AMT
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[19].Value); }
            set { paramSQLarlbydet[19].Value = value; }
        }
        public Decimal EXTENSION
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[20].Value); }
            set { paramSQLarlbydet[20].Value = value; }
        }
        public Decimal COST
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[21].Value); }
            set { paramSQLarlbydet[21].Value = value; }
        }
        public Decimal ORIG_COST
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[22].Value); }
            set { paramSQLarlbydet[22].Value = value; }
        }
        public string DISSECTION
        {
            get { return paramSQLarlbydet[23].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[23].Value = value; }
        }
        public string DISSECTION_COS
        {
            get { return paramSQLarlbydet[24].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[24].Value = value; }
        }
        public Decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[25].Value); }
            set { paramSQLarlbydet[25].Value = value; }
        }
        public Decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[26].Value); }
            set { paramSQLarlbydet[26].Value = value; }
        }
        public Decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[27].Value); }
            set { paramSQLarlbydet[27].Value = value; }
        }
        public Decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLarlbydet[28].Value); }
            set { paramSQLarlbydet[28].Value = value; }
        }
        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLarlbydet[29].Value); }
            // Any date not later than 1753-01-01 is stored as 1753-01-01; for example
            // DateTime.MinValue is saved as the floor, and 1900-01-01 is kept as it is.
            set { paramSQLarlbydet[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SPARE_STR
        {
            get { return paramSQLarlbydet[30].Value.ToString().TrimEnd(); }
            set { paramSQLarlbydet[30].Value = value; }
        }
        /// <summary>
        /// Slots 0 to 4 map to the parameters with the same index, slot 5 is WH_AND_ITEM, and slots
        /// 6 to 31 map to parameter slot − 1; for example slot 14 is PRICE, which is parameter 13.
        /// </summary>
        public object this[Int32 index]
        {
            // Get or sets the field value for a given index.
            get
            {
                // Each case converts in the same way as the matching typed property, so the boxed
                // type matches the property type.
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(paramSQLarlbydet[0].Value);
                    case 1:
                        return paramSQLarlbydet[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLarlbydet[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLarlbydet[3].Value.ToString().TrimEnd();
                    case 4:
                        return Convert.ToDecimal(paramSQLarlbydet[4].Value);
                    case 5:
                        // Same combination as the WH_AND_ITEM getter.
                        return WAREHOUSE.PadRight(5).Substring(0, 5) + ITEM.PadRight(25).Substring(0, 25).TrimEnd();
                    case 6:
                        return paramSQLarlbydet[5].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLarlbydet[6].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLarlbydet[7].Value.ToString().TrimEnd();
                    case 9:
                        return Convert.ToDecimal(paramSQLarlbydet[8].Value);
                    case 10:
                        return Convert.ToDecimal(paramSQLarlbydet[9].Value);
                    case 11:
                        return Convert.ToDecimal(paramSQLarlbydet[10].Value);
                    case 12:
                        return Convert.ToDecimal(paramSQLarlbydet[11].Value);
                    case 13:
                        return Convert.ToDecimal(paramSQLarlbydet[12].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLarlbydet[13].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLarlbydet[14].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLarlbydet[15].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLarlbydet[16].Value);
                    case 18:
                        return Convert.ToDecimal(paramSQLarlbydet[17].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLarlbydet[18].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLarlbydet[19].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLarlbydet[20].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLarlbydet[21].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLarlbydet[22].Value);
                    case 24:
                        return paramSQLarlbydet[23].Value.ToString().TrimEnd();
                    case 25:
                        return paramSQLarlbydet[24].Value.ToString().TrimEnd();
                    case 26:
                        return Convert.ToDecimal(paramSQLarlbydet[25].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLarlbydet[26].Value);
                    case 28:
                        return Convert.ToDecimal(paramSQLarlbydet[27].Value);
                    case 29:
                        return Convert.ToDecimal(paramSQLarlbydet[28].Value);
                    case 30:
                        return Convert.ToDateTime(paramSQLarlbydet[29].Value);
                    case 31:
                        return paramSQLarlbydet[30].Value.ToString().TrimEnd();
                    default:
                        // An index outside 0 to 31 returns an empty string instead of throwing.
                        return string.Empty;
                }
            }
            set
            {
                // Values are stored as given, without type conversion; only slot 5 is split and
                // only slot 30 has the floor, so a wrong type appears only later, when a getter
                // converts it.
                switch (index)
                {
                    case 0:
                        paramSQLarlbydet[0].Value = value;
                        return;
                    case 1:
                        paramSQLarlbydet[1].Value = value;
                        return;
                    case 2:
                        paramSQLarlbydet[2].Value = value;
                        return;
                    case 3:
                        paramSQLarlbydet[3].Value = value;
                        return;
                    case 4:
                        paramSQLarlbydet[4].Value = value;
                        return;
                    case 5:
                        // Same 5 + 25 split as the WH_AND_ITEM setter, applied to the 30-character
                        // padded text of value.
                        WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
                        ITEM = ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
                        return;
                    case 6:
                        paramSQLarlbydet[5].Value = value;
                        return;
                    case 7:
                        paramSQLarlbydet[6].Value = value;
                        return;
                    case 8:
                        paramSQLarlbydet[7].Value = value;
                        return;
                    case 9:
                        paramSQLarlbydet[8].Value = value;
                        return;
                    case 10:
                        paramSQLarlbydet[9].Value = value;
                        return;
                    case 11:
                        paramSQLarlbydet[10].Value = value;
                        return;
                    case 12:
                        paramSQLarlbydet[11].Value = value;
                        return;
                    case 13:
                        paramSQLarlbydet[12].Value = value;
                        return;
                    case 14:
                        paramSQLarlbydet[13].Value = value;
                        return;
                    case 15:
                        paramSQLarlbydet[14].Value = value;
                        return;
                    case 16:
                        paramSQLarlbydet[15].Value = value;
                        return;
                    case 17:
                        paramSQLarlbydet[16].Value = value;
                        return;
                    case 18:
                        paramSQLarlbydet[17].Value = value;
                        return;
                    case 19:
                        paramSQLarlbydet[18].Value = value;
                        return;
                    case 20:
                        paramSQLarlbydet[19].Value = value;
                        return;
                    case 21:
                        paramSQLarlbydet[20].Value = value;
                        return;
                    case 22:
                        paramSQLarlbydet[21].Value = value;
                        return;
                    case 23:
                        paramSQLarlbydet[22].Value = value;
                        return;
                    case 24:
                        paramSQLarlbydet[23].Value = value;
                        return;
                    case 25:
                        paramSQLarlbydet[24].Value = value;
                        return;
                    case 26:
                        paramSQLarlbydet[25].Value = value;
                        return;
                    case 27:
                        paramSQLarlbydet[26].Value = value;
                        return;
                    case 28:
                        paramSQLarlbydet[27].Value = value;
                        return;
                    case 29:
                        paramSQLarlbydet[28].Value = value;
                        return;
                    case 30:
                        // The cast to object gives both branches of ?: one type; a null value
                        // converts to DateTime.MinValue and is stored as the 1753-01-01 floor.
                        paramSQLarlbydet[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : (object)_sqlMinDate;
                        return;
                    case 31:
                        paramSQLarlbydet[30].Value = value;
                        return;
                    default:
                        // Writes to an unknown index are ignored.
                        return;
                }
            }
        }
    }
}
