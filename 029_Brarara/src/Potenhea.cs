namespace Brarara {
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Record class for the potenhea table. Each column is held as an SQL parameter in
    /// paramSQLpotenhea, and every table operation passes that array to the shared SqlInterface
    /// using the table number set by Open(). Public ordinals include one combined column
    /// (TENDER_SUPPLIER at ordinal 3), so field numbers run 0 to 18 while the parameter array holds
    /// only 18 entries.
    /// </summary>
    public class Potenhea : AbstractTable {


        /// <summary>
        ///  The shared instance of the sql interface.
        /// </summary>
        internal SqlInterface SqlInterface;

        /// <summary>
        /// A convenient place for some useful utilities.
        /// </summary>
        internal Utilities Utilities = new Utilities();


        /// <summary>
        ///  The underlying sql parameter array.
        /// </summary>
        internal SqlParameter[] paramSQLpotenhea = new SqlParameter[18];

        /// <summary>
        /// The base date (1900-01-01)
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");

        /// <summary>
        ///  The sql minimum date.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        ///  The file name "potenhea".
        /// </summary>
        internal String _fileName = "potenhea";

        /// <summary>
        /// Whether the file is open or not.
        /// </summary>
        internal Boolean _fileIsOpen = false;

        /// <summary>
        ///  Whether a record is found or not.
        /// </summary>
        internal Boolean _found = false;

        /// <summary>
        ///  An overall status flag.
        /// </summary>
        internal Boolean _status = false;

        /// <summary>
        ///  The table number assigned by the Nexus server.
        /// </summary>
        internal Int32 _tableNumber = 0;

        /// <summary>
        ///  The file mode.
        /// </summary>
        internal Int32 _fileMode = 0;

        /// <summary>
        ///  The file open status.
        /// </summary>
        internal Int32 _openStatus = 0;

        /// <summary>
        ///  The field numbers of any columns of the same name.
        ///  Overlapping columns cause problems because the nexus server cannot cope,
        ///  and they are renamed making them hard to find.
        ///  We need to know their ordinals in the table to account for the renamed
        ///  columns. They are stored in this array.
        /// </summary>
        internal Int32[] overlapFieldNumbers = {3};
        

        /// <summary>
        /// Instantiate an instance of the Potenhea table.
        /// </summary>
        /// <param name="SQLInt">The SQLInterface that ensures only a single
        ///  communication conduit to the SQL Server pip is open at a time..</param>
        public Potenhea(ref SqlInterface SQLInt) : base() {
            // The interface is stored, not copied, so all tables built from the same SqlInterface
            // share its connection state and its NexusFieldNames.
            SqlInterface = SQLInt;

            /// <summary>
            /// RECNUM 0  Type: Int
            /// </summary>
            paramSQLpotenhea[0] = new SqlParameter("@RECNUM", SqlDbType.Int);

            /// <summary>
            /// TENDER_NO 1  Type: Char
            /// </summary>
            paramSQLpotenhea[1] = new SqlParameter("@TENDER_NO", SqlDbType.VarChar, 10);

            /// <summary>
            /// SUPPLIER 2  Type: Char
            /// </summary>
            paramSQLpotenhea[2] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);

            /// <summary>
            /// RELATE_SUPPLIER 3  Type: Char
            /// </summary>
            paramSQLpotenhea[3] = new SqlParameter("@RELATE_SUPPLIER", SqlDbType.VarChar, 10);

            /// <summary>
            /// BRANCH 4  Type: Char
            /// </summary>
            paramSQLpotenhea[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);

            /// <summary>
            /// WAREHOUSE 5  Type: Char
            /// </summary>
            paramSQLpotenhea[5] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);

            /// <summary>
            /// TENDER_DATE 6  Type: Date
            /// </summary>
            paramSQLpotenhea[6] = new SqlParameter("@TENDER_DATE", SqlDbType.DateTime);

            /// <summary>
            /// TENDER_PERIOD 7  Type: Double
            /// </summary>
            paramSQLpotenhea[7] = new SqlParameter("@TENDER_PERIOD", SqlDbType.Decimal);

            /// <summary>
            /// TENDER_YEAR 8  Type: Double
            /// </summary>
            paramSQLpotenhea[8] = new SqlParameter("@TENDER_YEAR", SqlDbType.Decimal);

            /// <summary>
            /// DATE_REQUIRED 9  Type: Date
            /// </summary>
            paramSQLpotenhea[9] = new SqlParameter("@DATE_REQUIRED", SqlDbType.DateTime);

            /// <summary>
            /// EXCHANGE_CODE 10  Type: Char
            /// </summary>
            paramSQLpotenhea[10] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);

            /// <summary>
            /// RATE 11  Type: Double
            /// </summary>
            paramSQLpotenhea[11] = new SqlParameter("@RATE", SqlDbType.Decimal);

            /// <summary>
            /// RATE_DATE 12  Type: Date
            /// </summary>
            paramSQLpotenhea[12] = new SqlParameter("@RATE_DATE", SqlDbType.DateTime);

            /// <summary>
            /// STATUS 13  Type: Double
            /// </summary>
            paramSQLpotenhea[13] = new SqlParameter("@STATUS", SqlDbType.Decimal);

            /// <summary>
            /// TENDER_VALUE 14  Type: Double
            /// </summary>
            paramSQLpotenhea[14] = new SqlParameter("@TENDER_VALUE", SqlDbType.Decimal);

            /// <summary>
            /// EDIT_STATUS 15  Type: Double
            /// </summary>
            paramSQLpotenhea[15] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);

            /// <summary>
            /// SPARE_NUM_1 16  Type: Double
            /// </summary>
            paramSQLpotenhea[16] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);

            /// <summary>
            /// SPARE_STR 17  Type: Char
            /// </summary>
            paramSQLpotenhea[17] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Clear() must run after every parameter exists. The string getters call
            // Value.ToString(), and they would fail on a parameter whose Value was never set.
            Clear();
        }

        /// <summary>
        /// Clears the entire row to 'blank'.
        /// Sets appropriate numeric values to zero (0).
        /// Sets date values to '1900-01-01 00:00:00'.
        /// Blanks all strings.
        /// </summary>
        public override void Clear() {
            /// <summary>
            /// RECNUM
            /// </summary>
            paramSQLpotenhea[0].Value = 0;

            /// <summary>
            /// TENDER_NO
            /// </summary>
            paramSQLpotenhea[1].Value = String.Empty;

            /// <summary>
            /// SUPPLIER
            /// </summary>
            paramSQLpotenhea[2].Value = String.Empty;

            /// <summary>
            /// RELATE_SUPPLIER
            /// </summary>
            paramSQLpotenhea[3].Value = String.Empty;

            /// <summary>
            /// BRANCH
            /// </summary>
            paramSQLpotenhea[4].Value = String.Empty;

            /// <summary>
            /// WAREHOUSE
            /// </summary>
            paramSQLpotenhea[5].Value = String.Empty;

            /// <summary>
            /// TENDER_DATE
            /// </summary>
            paramSQLpotenhea[6].Value = _baseDate;

            /// <summary>
            /// TENDER_PERIOD
            /// </summary>
            paramSQLpotenhea[7].Value = 0;

            /// <summary>
            /// TENDER_YEAR
            /// </summary>
            paramSQLpotenhea[8].Value = 0;

            /// <summary>
            /// DATE_REQUIRED
            /// </summary>
            paramSQLpotenhea[9].Value = _baseDate;

            /// <summary>
            /// EXCHANGE_CODE
            /// </summary>
            paramSQLpotenhea[10].Value = String.Empty;

            /// <summary>
            /// RATE
            /// </summary>
            paramSQLpotenhea[11].Value = 0;

            /// <summary>
            /// RATE_DATE
            /// </summary>
            paramSQLpotenhea[12].Value = _baseDate;

            /// <summary>
            /// STATUS
            /// </summary>
            paramSQLpotenhea[13].Value = 0;

            /// <summary>
            /// TENDER_VALUE
            /// </summary>
            paramSQLpotenhea[14].Value = 0;

            /// <summary>
            /// EDIT_STATUS
            /// </summary>
            paramSQLpotenhea[15].Value = 0;

            /// <summary>
            /// SPARE_NUM_1
            /// </summary>
            paramSQLpotenhea[16].Value = 0;

            /// <summary>
            /// SPARE_STR
            /// </summary>
            paramSQLpotenhea[17].Value = String.Empty;

            // Clearing the row also resets both flags, so a Reread() right after Clear() does not
            // call the server.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// "close" the file.
        /// </summary>
        public override void Close() {
            // Close() only resets local flags and leaves _tableNumber as it is. Nothing is sent to
            // the server here.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Delete the record pointed to by the index of the last Find operation.
        /// </summary>
        public override void Delete() {
            // The delete is driven by the values currently in paramSQLpotenhea. The row to delete
            // is whatever the last Find, Reread or manual assignment left there. Both flags are
            // reset whether or not a row was removed.
            SqlInterface.SqlDeleteRecord(ref paramSQLpotenhea, _tableNumber);
            _status = false;
        _found = false;
        }

        /// <overloads>Get the file statistics.</overloads>

        /// <summary>
        /// Get the file statistics.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The actual number of used records in the table.</param>
        public override void FileDef(ref Int32 CurrentNumberOfRows) {
            // The shorter FileDef overloads fill the unused ref slots with throwaway locals and
            // defer to the seven-argument version, so all of them share one code path.
            Int32 M = 0;
            Int32 NC = 0;
            Int32 RL = 0;
            Int32 F = 0;
            Int32 FV = 0;
            String CT = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref M, ref NC, ref RL, ref F, ref FV, ref CT);
        }

        /// <summary>
        /// Get the file statistics.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The actual number of used records in the table.</param>
        /// <param name="MaximumNumberOfRows">The maximum number of available records in the table.</param>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows) {
            Int32 NC = 0;
            Int32 RL = 0;
            Int32 F = 0;
            Int32 FV = 0;
            String CT = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NC, ref RL, ref F, ref FV, ref CT);
        }

        /// <summary>
        /// Get the file statistics.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The actual number of used records in the table.</param>
        /// <param name="MaximumNumberOfRows">The maximum number of available records in the table.</param>
        /// <param name="NumberOfColumns">The number of columns in the record.</param>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns) {
            Int32 RL = 0;
            Int32 F = 0;
            Int32 FV = 0;
            String CT = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RL, ref F, ref FV, ref CT);
        }

        /// <summary>
        /// Get the file statistics.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The actual number of used records in the table.</param>
        /// <param name="MaximumNumberOfRows">The maximum number of available records in the table.</param>
        /// <param name="NumberOfColumns">The number of columns in the record.</param>
        /// <param name="RowLength">The byte-length of the record.</param>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength) {
            Int32 F = 0;
            Int32 FV = 0;
            String CT = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref F, ref FV, ref CT);
        }

        /// <summary>
        /// Get the file statistics.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The actual number of used records in the table.</param>
        /// <param name="MaximumNumberOfRows">The maximum number of available records in the table.</param>
        /// <param name="NumberOfColumns">The number of columns in the record.</param>
        /// <param name="RowLength">The byte-length of the record.</param>
        /// <param name="Flags">The flags associated with the table.</param>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags) {
            Int32 FV = 0;
            String CT = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FV, ref CT);
        }

        /// <summary>
        /// Get the file statistics.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The actual number of used records in the table.</param>
        /// <param name="MaximumNumberOfRows">The maximum number of available records in the table.</param>
        /// <param name="NumberOfColumns">The number of columns in the record.</param>
        /// <param name="RowLength">The byte-length of the record.</param>
        /// <param name="Flags">The flags associated with the table.</param>
        /// <param name="FileVersion">Version number of the table.</param>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion) {
            String CT = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CT);
        }

        /// <summary>
        ///  Get the file statistics.
        /// </summary>
        /// <param name="CurrentNumberOfRows">The actual number of used records in the table.</param>
        /// <param name="MaximumNumberOfRows">The maximum number of available records in the table.</param>
        /// <param name="NumberOfColumns">The number of columns in the record.</param>
        /// <param name="RowLength">The byte-length of the record.</param>
        /// <param name="Flags">The flags associated with the table.</param>
        /// <param name="FileVersion">Version number of the table.</param>
        /// <param name="CompressionTable">A string that specifies whether compression is in operation or not.</param>
        public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref String CompressionTable) {
            // Flags, FileVersion and CompressionTable are never read from the server. They always
            // come back as 0, 1 and an empty string. Only the four row and column counts come from
            // SqlGetTableStats.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber,
                                          ref CurrentNumberOfRows,
                                          ref MaximumNumberOfRows,
                                          ref NumberOfColumns,
                                          ref RowLength);
        }

        /// <summary>
        /// Get table status.
        /// </summary>
        /// <param name="Filename">Name of the file.</param>
        /// <param name="OpenStatus">1 == Open, 3 == Open &lt;found&gt;</param>
        public override void FileStat(ref String Filename, ref Int32 OpenStatus) {
            // FileMode is discarded here. Callers that need it must use the three-argument
            // overload.
            Int32 FM = 0;
            FileStat(ref Filename, ref OpenStatus, ref FM);
        }

        /// <summary>
        /// Get table status.
        /// </summary>
        /// <param name="Filename">Name of the file.</param>
        /// <param name="OpenStatus">1 == Open, 3 == Open &lt;found&gt;</param>
        /// <param name="FileMode">0 == Normal, 1 == Read-Only, 2 == Exclusive.</param>
        public override void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode) {
            // These values reflect local state only. _fileMode starts at 0 and nothing in this
            // class changes it, so FileMode always reports 0 (Normal).
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <overloads>Retrieve a record.</overloads>

        /// <summary>
        /// Perform a search for records using the index.
        /// </summary>
        /// <param name="FOUND">Whether a record is found.</param>
        /// <param name="relativeOperator">1 == EQUAL TO, 2 == GREATER THAN OR EQUAL TO, 3 == GREATER THAN, 4 == LESS THAN OR EQUAL TO, 5 == LESS THAN.</param>
        /// <param name="index">specifies index 1, 2, or 3.</param>
        public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index) {
            // SqlGetRecord fills paramSQLpotenhea with the matching row. A successful Find also
            // sets _status, which is what lets a later Reread() go to the server.
            _found = SqlInterface.SqlGetRecord(ref paramSQLpotenhea, _tableNumber, relativeOperator, index);
            _status = _found;
            // _openStatus moves to 3 only on a hit. A later miss leaves it at whatever it was
            // before, so a 3 can outlive the record it was set for.
            if (_found) {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// 'open' the file.
        /// </summary>
        public override void Open() {
            // _tableNumber stays 0 until this call. Find, Save, Delete, FileDef, ZeroFile,
            // Contains and Ordinal all pass _tableNumber, so Open() has to come first.
            _tableNumber = SqlInterface.SqlOpenTable("potenhea");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Relate is deliberately empty and has no effect on any state.
        /// </summary>
        public override void Relate() {
            // not implemented. Nexus to SQL server architecture does not support this.
        }

        /// <summary>
        ///  Reread the record.
        ///  Usually used after update of file, but can be used at other times
        ///  such as when multiple close(s) and open(s) have been performed. The
        ///  operation of REREAD restores the record in the record area and
        ///  resets file pointers.
        /// </summary>
        public override void Reread() {
            // The server is asked only when the previous operation left _status true. Otherwise
            // _found keeps its old value, and line 476 copies that into _status.
            if (_status) {
                _found = SqlInterface.SqlReread(ref paramSQLpotenhea, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Write the record to the table.
        /// </summary>
        public override void Save() {
            // The success of the put becomes both _found and _status. A successful Save therefore
            // allows a following Reread().
            _found = SqlInterface.SqlPutRecord(ref paramSQLpotenhea, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// This releases locks through the shared interface, so it is not limited to this table.
        /// </summary>
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// 'Zero out' the file, i.e. truncate to zero (0) rows.
        /// </summary>
        public override void ZeroFile() {
            // The truncate result is assigned to _found but overwritten on line 497. Callers
            // cannot tell whether the truncate succeeded.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // The row buffer is blanked as well, so no values from before the truncate stay in the
            // parameters.
            Clear();
        }



        ///<summary>Add "Potenhea" instance to a SQL DataTable </summary>
        ///<remarks>Place the bound values into a table, remember also to Clear() the instance before
        ///   reading new data into the instance</remarks>
        ///<remarks>MUST be called as the last statement to finance table before its Close() method</remarks>
        ///<param name="dt">Table to add Potenhea instance to</param>
        public void AddCurrentRowToTable(ref DataTable dt) {
            // The current parameter values are copied as a row. The values are not reset
            // afterwards, so the caller must Clear() before loading the next record, or stale
            // columns carry over.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpotenhea);
        }

        /// <summary>
        ///   Determine whether the table field is present within the table.
        /// </summary>
        /// <param name="ColumnName">
        ///   The <see cref="string">string</see> column name we are trying
        ///   to determine exists within the table.
        /// </param>
        /// <returns>
        ///   Boolean true/false indicating whether the field exists or not.
        /// </returns>
        public Boolean Contains(String ColumnName) {
            // The column count passed is 18 parameters plus one overlap entry, giving 19. This
            // matches the 0 to 18 ordinals of the indexer, where the combined column sits at 3.
            return Utilities.Contains(ColumnName,
                                      ref SqlInterface.NexusFieldNames,
                                      _tableNumber,
                                      paramSQLpotenhea.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        ///  A convenience method that defines a table based on the underlying
        ///  data class potenhea.
        /// </summary>
        /// <returns>A <see cref="DataTable">DataTable</see> that has the potenhea schema(s).</returns>
        public DataTable CreateDataTable() {
            // The DataTable schema is built only from the 18 parameters. It does not include the
            // combined TENDER_SUPPLIER column.
            return Utilities.CreateDataTable(_fileName, ref paramSQLpotenhea);
        }

        /// <summary>
        /// Determine whether a record was found.
        /// </summary>
        /// <returns>true/false indicating whether a record was found or not.</returns>
        public Boolean Found() {
            // This reflects the last Find, Reread or Save. Clear, Close, Delete and ZeroFile
            // always reset it to false.
            return _found;
        }

        /// <summary>
        ///  For a particular field name retrieve and return its maximum length.
        ///  </summary>
        ///  <param name="ColumnName">The field whose length we need, e.g. Vatcmb.
        ///  </param>
        ///  <returns>An integer indicating the maximum length of the field.
        ///  </returns>
        public Int32 MaxLength(String ColumnName) {
            // The length comes from the parameter definition. For example, TENDER_NO and SUPPLIER
            // give 10, BRANCH gives 5 and SPARE_STR gives 100.
            return Utilities.MaxLength(ColumnName, ref paramSQLpotenhea);
        }

        /// <summary>
        ///  For a particular field name retrieve and return its ordinal position within the
        ///  table. Else, return -1.
        /// </summary>
        /// <param name="ColumnName">
        ///  The <see cref="string">string</see> column name of which we need the 'ordinal'
        ///  field number within the table.
        /// </param>
        /// <returns>
        ///  An integer indicating the 'ordinal' field number within the table. If the
        ///  field type is unknown or its ordinal number cannot be found -1 is returned.
        ///  The -1 return is important because normally the ordinal positions are
        ///  zero-based, and -1 is used to signify an invalid result.
        /// </returns>
        public Int32 Ordinal(String ColumnName) {
            // The ordinal is resolved against the server's field names using the same count of 19.
            // The renamed overlap column at 3 shifts every later column up by one relative to its
            // parameter index.
            return Utilities.Ordinal(ColumnName,
                                     ref SqlInterface.NexusFieldNames,
                                     _tableNumber,
                                     paramSQLpotenhea.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        ///  For a particular field name retrieve and return its precision.
        /// </summary>
        /// <param name="ColumnName">The field whose precision we need, e.g. Vatcmb.
        /// </param>
        /// <returns>An integer indicating the precision of the field. If the precision 
        ///  of the field is undefined or ambiguous zero is returned, and confirm your
        ///  expectations outside of this class.
        /// </returns>
        public Int32 Precision(String ColumnName) {
            // All numeric columns are declared as Decimal with no precision or scale. Any value
            // returned here depends on how the Utilities helper treats that.
            return Utilities.Precision(ColumnName, ref paramSQLpotenhea);
        }

        /// <summary>
        ///  For a particular field name retrieve and return its Scale, the number of places
        ///  after the decimal point when stored as a numeric decimal value, such as the Money type.
        ///  In such cases Precision should be twice the Scale.
        ///  You should by and large not use this method. Only the SQL Server can infer Precision per
        ///  the data, in this architecture.
        /// </summary>
        /// <param name="ColumnName">The field whose scale we need, e.g. Vatcmb.
        /// </param>
        /// <returns>An integer indicating the decimal length of the field which comes in handy
        ///  with Money and Decimal types.
        /// </returns>
        public Int32 Scale(String ColumnName) {
            // As with Precision, the scale is not set on any Decimal parameter in this class.
            return Utilities.Scale(ColumnName, ref paramSQLpotenhea);
        }

        /// <summary>
        ///  Retrieves the table number for this file.
        /// </summary>
        /// <returns>An integer indicating the table number.
        /// </returns>
        public Int32 TableNumber() {
            // This is 0 before Open() and the server-assigned number after it.
            return _tableNumber;
        }

        /// <summary>
        ///  The RECNUM column.
        /// </summary>
        /// <remarks>
        ///  RECNUM 0  Type: Int
        /// </remarks>
        public Int32 RECNUM {
            get {
                // The parameter Value may be boxed as any numeric type, for example after a raw
                // indexer assignment, so it is converted rather than cast.
                return Convert.ToInt32(paramSQLpotenhea[0].Value);
            }
            set {
                paramSQLpotenhea[0].Value = value;
            }
        }

        /// <summary>
        ///  The TENDER_NO column.
        /// </summary>
        /// <remarks>
        ///  TENDER_NO 1  Type: Char
        /// </remarks>
        public String TENDER_NO {
            get {
                // Values come back from fixed-width columns with trailing spaces. TrimEnd removes
                // them, while leading spaces are kept.
                return paramSQLpotenhea[1].Value.ToString().TrimEnd();
            }
            set {
                // The value is stored untrimmed and unpadded. The VarChar size of 10 applies when
                // the parameter is sent.
                paramSQLpotenhea[1].Value = value;
            }
        }

        /// <summary>
        ///  The SUPPLIER column.
        /// </summary>
        /// <remarks>
        ///  SUPPLIER 2  Type: Char
        /// </remarks>
        public String SUPPLIER {
            get {
                return paramSQLpotenhea[2].Value.ToString().TrimEnd();
            }
            set {
                paramSQLpotenhea[2].Value = value;
            }
        }

        /// <summary>Combines the SUPPLIER and TENDER_NO columns.</summary>
        public String TENDER_SUPPLIER {
            get {
                // Each part is padded before Substring, so short values cannot throw. For example,
                // TENDER_NO "T1" and SUPPLIER "S9" give "T1        S9". An empty SUPPLIER gives
                // TENDER_NO padded to 10.
                return this.TENDER_NO.PadRight(10).Substring(0, 10) + this.SUPPLIER.PadRight(10).Substring(0, 10).TrimEnd();
            }
            set {
                // The value is padded to 20 characters. Characters 0 to 9 become TENDER_NO and
                // characters 10 to 19 become SUPPLIER, each exactly 10 characters long and
                // space-padded. For example, "ABC" sets TENDER_NO to "ABC" plus 7 spaces and
                // SUPPLIER to 10 spaces. Anything past 20 characters is dropped. The old values
                // are cut away by Remove(0, 10), so nothing of them survives. A null value throws.
                this.TENDER_NO = this.TENDER_NO.PadRight(10).Remove(0, 10).Insert(0, value.PadRight(20).Substring(0, 10)).Substring(0, 10);
                // This uses the same 20-character padded value as the line above. Both lines must
                // take their slices from it, so that SUPPLIER receives characters 10 to 19 of the
                // same input.
                this.SUPPLIER = this.SUPPLIER.PadRight(10).Remove(0, 10).Insert(0, value.PadRight(20).Substring(10, 10)).Substring(0, 10);
            }
        }

        /// <summary>
        ///  The RELATE_SUPPLIER column.
        /// </summary>
        /// <remarks>
        ///  RELATE_SUPPLIER 3  Type: Char
        /// </remarks>
        public String RELATE_SUPPLIER {
            get {
                return paramSQLpotenhea[3].Value.ToString().TrimEnd();
            }
            set {
                paramSQLpotenhea[3].Value = value;
            }
        }

        /// <summary>
        ///  The BRANCH column.
        /// </summary>
        /// <remarks>
        ///  BRANCH 4  Type: Char
        /// </remarks>
        public String BRANCH {
            get {
                return paramSQLpotenhea[4].Value.ToString().TrimEnd();
            }
            set {
                paramSQLpotenhea[4].Value = value;
            }
        }

        /// <summary>
        ///  The WAREHOUSE column.
        /// </summary>
        /// <remarks>
        ///  WAREHOUSE 5  Type: Char
        /// </remarks>
        public String WAREHOUSE {
            get {
                return paramSQLpotenhea[5].Value.ToString().TrimEnd();
            }
            set {
                paramSQLpotenhea[5].Value = value;
            }
        }

        /// <summary>
        ///  The TENDER_DATE column.
        /// </summary>
        /// <remarks>
        ///  TENDER_DATE 6  Type: Date
        /// </remarks>
        public DateTime TENDER_DATE {
            get {
                return Convert.ToDateTime(paramSQLpotenhea[6].Value);
            }
            set {
                // Any date on or before 1753-01-01, including DateTime.MinValue, is stored as
                // 1753-01-01, the lowest value SQL Server datetime accepts. Clear() writes the
                // 1900-01-01 base date directly and does not go through this clamp.
                paramSQLpotenhea[6].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        ///  The TENDER_PERIOD column.
        /// </summary>
        /// <remarks>
        ///  TENDER_PERIOD 7  Type: Double
        /// </remarks>
        public Decimal TENDER_PERIOD {
            get {
                return Convert.ToDecimal(paramSQLpotenhea[7].Value);
            }
            set {
                paramSQLpotenhea[7].Value = value;
            }
        }

        /// <summary>
        ///  The TENDER_YEAR column.
        /// </summary>
        /// <remarks>
        ///  TENDER_YEAR 8  Type: Double
        /// </remarks>
        public Decimal TENDER_YEAR {
            get {
                return Convert.ToDecimal(paramSQLpotenhea[8].Value);
            }
            set {
                paramSQLpotenhea[8].Value = value;
            }
        }

        /// <summary>
        ///  The DATE_REQUIRED column.
        /// </summary>
        /// <remarks>
        ///  DATE_REQUIRED 9  Type: Date
        /// </remarks>
        public DateTime DATE_REQUIRED {
            get {
                return Convert.ToDateTime(paramSQLpotenhea[9].Value);
            }
            set {
                // This applies the same clamp to 1753-01-01 as TENDER_DATE.
                paramSQLpotenhea[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        ///  The EXCHANGE_CODE column.
        /// </summary>
        /// <remarks>
        ///  EXCHANGE_CODE 10  Type: Char
        /// </remarks>
        public String EXCHANGE_CODE {
            get {
                return paramSQLpotenhea[10].Value.ToString().TrimEnd();
            }
            set {
                paramSQLpotenhea[10].Value = value;
            }
        }

        /// <summary>
        ///  The RATE column.
        /// </summary>
        /// <remarks>
        ///  RATE 11  Type: Double
        /// </remarks>
        public Decimal RATE {
            get {
                return Convert.ToDecimal(paramSQLpotenhea[11].Value);
            }
            set {
                paramSQLpotenhea[11].Value = value;
            }
        }

        /// <summary>
        ///  The RATE_DATE column.
        /// </summary>
        /// <remarks>
        ///  RATE_DATE 12  Type: Date
        /// </remarks>
        public DateTime RATE_DATE {
            get {
                return Convert.ToDateTime(paramSQLpotenhea[12].Value);
            }
            set {
                // This applies the same clamp to 1753-01-01 as TENDER_DATE.
                paramSQLpotenhea[12].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
            }
        }

        /// <summary>
        ///  The STATUS column.
        /// </summary>
        /// <remarks>
        ///  STATUS 13  Type: Double
        /// </remarks>
        public Decimal STATUS {
            get {
                return Convert.ToDecimal(paramSQLpotenhea[13].Value);
            }
            set {
                paramSQLpotenhea[13].Value = value;
            }
        }

        /// <summary>
        ///  The TENDER_VALUE column.
        /// </summary>
        /// <remarks>
        ///  TENDER_VALUE 14  Type: Double
        /// </remarks>
        public Decimal TENDER_VALUE {
            get {
                return Convert.ToDecimal(paramSQLpotenhea[14].Value);
            }
            set {
                paramSQLpotenhea[14].Value = value;
            }
        }

        /// <summary>
        ///  The EDIT_STATUS column.
        /// </summary>
        /// <remarks>
        ///  EDIT_STATUS 15  Type: Double
        /// </remarks>
        public Decimal EDIT_STATUS {
            get {
                return Convert.ToDecimal(paramSQLpotenhea[15].Value);
            }
            set {
                paramSQLpotenhea[15].Value = value;
            }
        }

        /// <summary>
        ///  The SPARE_NUM_1 column.
        /// </summary>
        /// <remarks>
        ///  SPARE_NUM_1 16  Type: Double
        /// </remarks>
        public Decimal SPARE_NUM_1 {
            get {
                return Convert.ToDecimal(paramSQLpotenhea[16].Value);
            }
            set {
                paramSQLpotenhea[16].Value = value;
            }
        }

        /// <summary>
        ///  The SPARE_STR column.
        /// </summary>
        /// <remarks>
        ///  SPARE_STR 17  Type: Char
        /// </remarks>
        public String SPARE_STR {
            get {
                return paramSQLpotenhea[17].Value.ToString().TrimEnd();
            }
            set {
                paramSQLpotenhea[17].Value = value;
            }
        }

        /// <summary>
        /// Get the value for a specified field number.
        /// </summary>
        /// <param name="index">Specifies which column value we need to 
        ///  retrieve.</param>
        /// <returns>A <see cref="Object">Object</see>, a 'dynamic' field accessor.
        ///  The integers 0-18 indicate the corresponding field number.
        /// </returns>
        public Object this[Int32 index] {
            // Indexer ordinals follow the server's column order, not the parameter array. Ordinal
            // 3 is the combined TENDER_SUPPLIER column, and every ordinal from 4 to 18 maps to
            // parameter index minus one. For example, this[4] is RELATE_SUPPLIER (parameter 3) and
            // this[18] is SPARE_STR (parameter 17).
            get {
                switch (index) {
                    case 0:
                        return Convert.ToInt32(paramSQLpotenhea[0].Value);
                    case 1:
                        return paramSQLpotenhea[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLpotenhea[2].Value.ToString().TrimEnd();
                    case 3:
                        // This must stay identical to the TENDER_SUPPLIER getter so that both
                        // access paths return the same string.
                        return this.TENDER_NO.PadRight(10).Substring(0, 10) + this.SUPPLIER.PadRight(10).Substring(0, 10).TrimEnd();
                    case 4:
                        return paramSQLpotenhea[3].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLpotenhea[4].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLpotenhea[5].Value.ToString().TrimEnd();
                    case 7:
                        return Convert.ToDateTime(paramSQLpotenhea[6].Value);
                    case 8:
                        return Convert.ToDecimal(paramSQLpotenhea[7].Value);
                    case 9:
                        return Convert.ToDecimal(paramSQLpotenhea[8].Value);
                    case 10:
                        return Convert.ToDateTime(paramSQLpotenhea[9].Value);
                    case 11:
                        return paramSQLpotenhea[10].Value.ToString().TrimEnd();
                    case 12:
                        return Convert.ToDecimal(paramSQLpotenhea[11].Value);
                    case 13:
                        return Convert.ToDateTime(paramSQLpotenhea[12].Value);
                    case 14:
                        return Convert.ToDecimal(paramSQLpotenhea[13].Value);
                    case 15:
                        return Convert.ToDecimal(paramSQLpotenhea[14].Value);
                    case 16:
                        return Convert.ToDecimal(paramSQLpotenhea[15].Value);
                    case 17:
                        return Convert.ToDecimal(paramSQLpotenhea[16].Value);
                    case 18:
                        return paramSQLpotenhea[17].Value.ToString().TrimEnd();
                    // An ordinal outside 0 to 18 returns an empty string instead of throwing.
                    default:
                        return String.Empty;
                }
            }
            // Apart from the combined column and the three date columns, values are stored exactly
            // as given, with no conversion. A wrongly typed object only fails when it is later
            // read through a getter or sent to the server.
            set {
                switch (index) {
                    case 0:
                        paramSQLpotenhea[0].Value = value;
                        break;
                    case 1:
                        paramSQLpotenhea[1].Value = value;
                        break;
                    case 2:
                        paramSQLpotenhea[2].Value = value;
                        break;
                    case 3:
                        // This mirrors the TENDER_SUPPLIER setter, but it takes value.ToString()
                        // so that any object can be split. A null value throws.
                        this.TENDER_NO = this.TENDER_NO.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(0, 10)).Substring(0, 10);
                        this.SUPPLIER = this.SUPPLIER.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(20).Substring(10, 10)).Substring(0, 10);
                        break;
                    case 4:
                        paramSQLpotenhea[3].Value = value;
                        break;
                    case 5:
                        paramSQLpotenhea[4].Value = value;
                        break;
                    case 6:
                        paramSQLpotenhea[5].Value = value;
                        break;
                    case 7:
                        // This applies the same 1753-01-01 clamp as the TENDER_DATE property.
                        // Convert.ToDateTime throws if the value cannot be parsed as a date.
                        paramSQLpotenhea[6].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 8:
                        paramSQLpotenhea[7].Value = value;
                        break;
                    case 9:
                        paramSQLpotenhea[8].Value = value;
                        break;
                    case 10:
                        paramSQLpotenhea[9].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 11:
                        paramSQLpotenhea[10].Value = value;
                        break;
                    case 12:
                        paramSQLpotenhea[11].Value = value;
                        break;
                    case 13:
                        paramSQLpotenhea[12].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate;
                        break;
                    case 14:
                        paramSQLpotenhea[13].Value = value;
                        break;
                    case 15:
                        paramSQLpotenhea[14].Value = value;
                        break;
                    case 16:
                        paramSQLpotenhea[15].Value = value;
                        break;
                    case 17:
                        paramSQLpotenhea[16].Value = value;
                        break;
                    // Ordinals outside 0 to 18 fall through with no case and are silently ignored.
                    case 18:
                        paramSQLpotenhea[17].Value = value;
                        break;
                }
            }
        }
    }
}
