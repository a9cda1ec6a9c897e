/*
 * Holds one row of the prawards table in an in-memory buffer and passes that buffer to a shared
 * SqlInterface for every read, write, delete and truncate. The buffer is an array of 26
 * SqlParameter objects, and each column's index in it is fixed by the constructor. The named
 * properties, the int indexer and Clear all reach the same slots by that index. Open must run
 * first, because it sets the table number that every later database call sends. The _found and
 * _status flags record the result of the last database call, and Found, Reread and FileStat report
 * from them.
 */
using System;
using System.Linq;

namespace Brarara
    {
    /// <summary>
    /// One instance holds one current record. Its property values live only in paramSQLprawards, so
    /// reading or writing a property has no effect on the database until Save, Find, Reread or
    /// Delete passes the array to SqlInterface.
    /// </summary>
    public class Prawards : AbstractTable
        {                
        // class variables
        internal Brarara.SqlInterface SqlInterface;     
        /// <summary>
        /// _found and _status hold the result of the last Find, Save or Reread. Clear, Close,
        /// Delete and ZeroFile set both to false. Reread uses _status to decide whether to query
        /// again.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;
        /// <summary>
        /// _tableNumber is 0 until Open stores the handle from SqlOpenTable. _openStatus is 0 at
        /// first and after Close, 1 after Open or ZeroFile, and 3 after a successful Find. FileStat
        /// reports _fileMode as it stands.
        /// </summary>
        internal int _tableNumber, _fileMode, _openStatus;
        internal Brarara.Utilities Utilities = new Utilities();
        /// <summary>
        /// The shared record buffer, one parameter per column. It is passed by ref to every
        /// SqlInterface and Utilities call, so those calls read and fill this same array. Its
        /// length of 26 is also part of the column count that Contains and Ordinal pass on.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLprawards = new System.Data.SqlClient.SqlParameter[26];        
        internal System.DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal System.DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// FileStat reports this name, and CreateDataTable uses it to name the DataTable. Open
        /// passes its own literal to SqlOpenTable, so changing this field does not change which
        /// table is opened.
        /// </summary>
        internal string _fileName = "prawards";
        /// <summary>
        /// This array is empty, so the column count passed by Contains and Ordinal is 26 + 0 = 26.
        /// Adding entries here raises that count without adding any parameters.
        /// </summary>
        internal int[] overlapFieldNumbers =
            {

            };

        // constructor
        public Prawards(ref SqlInterface SQLInt)
            {
            // SqlInterface is a class, so the field refers to the caller's object, and table
            // handles and field names are shared with every other table object given that
            // interface.
            SqlInterface = SQLInt;
            
            // The order of this list defines the index each column has everywhere else in the
            // class. For example, index 7 is HOLIDAY_LOADING in its property, in the indexer and
            // in Clear. Reordering or inserting a column means changing all of these together.
            paramSQLprawards[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // String columns get a declared size, 5 characters for this code, while the Decimal
            // columns below are created without any precision or scale being set here.
            paramSQLprawards[1] = new System.Data.SqlClient.SqlParameter("@AWARD_CODE", System.Data.SqlDbType.VarChar, 5);
            paramSQLprawards[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
            paramSQLprawards[3] = new System.Data.SqlClient.SqlParameter("@ACCRUE_HOLIDAYS", System.Data.SqlDbType.VarChar, 1);
            paramSQLprawards[4] = new System.Data.SqlClient.SqlParameter("@START_HOLIDAYS", System.Data.SqlDbType.Decimal);
            paramSQLprawards[5] = new System.Data.SqlClient.SqlParameter("@FIRST_HOLIDAYS", System.Data.SqlDbType.Decimal);
            paramSQLprawards[6] = new System.Data.SqlClient.SqlParameter("@HOLIDAYS_DUE", System.Data.SqlDbType.Decimal);
            paramSQLprawards[7] = new System.Data.SqlClient.SqlParameter("@HOLIDAY_LOADING", System.Data.SqlDbType.Decimal);
            paramSQLprawards[8] = new System.Data.SqlClient.SqlParameter("@ACCRUE_SICK", System.Data.SqlDbType.VarChar, 1);
            paramSQLprawards[9] = new System.Data.SqlClient.SqlParameter("@START_SICK", System.Data.SqlDbType.Decimal);
            paramSQLprawards[10] = new System.Data.SqlClient.SqlParameter("@FIRST_SICK", System.Data.SqlDbType.Decimal);
            paramSQLprawards[11] = new System.Data.SqlClient.SqlParameter("@SICK_DUE", System.Data.SqlDbType.Decimal);
            paramSQLprawards[12] = new System.Data.SqlClient.SqlParameter("@ACCRUE_LEAVE", System.Data.SqlDbType.VarChar, 1);
            paramSQLprawards[13] = new System.Data.SqlClient.SqlParameter("@START_LEAVE", System.Data.SqlDbType.Decimal);
            paramSQLprawards[14] = new System.Data.SqlClient.SqlParameter("@FIRST_LEAVE", System.Data.SqlDbType.Decimal);
            paramSQLprawards[15] = new System.Data.SqlClient.SqlParameter("@LEAVE_DUE", System.Data.SqlDbType.Decimal);
            paramSQLprawards[16] = new System.Data.SqlClient.SqlParameter("@ACCRUE_ROSTERED", System.Data.SqlDbType.VarChar, 1);
            paramSQLprawards[17] = new System.Data.SqlClient.SqlParameter("@START_ROSTERED", System.Data.SqlDbType.Decimal);
            paramSQLprawards[18] = new System.Data.SqlClient.SqlParameter("@FIRST_ROSTERED", System.Data.SqlDbType.Decimal);
            paramSQLprawards[19] = new System.Data.SqlClient.SqlParameter("@ROSTERED_DUE", System.Data.SqlDbType.Decimal);
            paramSQLprawards[20] = new System.Data.SqlClient.SqlParameter("@HOURS_PER_YEAR", System.Data.SqlDbType.Decimal);
            paramSQLprawards[21] = new System.Data.SqlClient.SqlParameter("@NEXT_AWARD", System.Data.SqlDbType.VarChar, 5);
            paramSQLprawards[22] = new System.Data.SqlClient.SqlParameter("@XFER_MONTHS", System.Data.SqlDbType.Decimal);
            paramSQLprawards[23] = new System.Data.SqlClient.SqlParameter("@ACCRUAL_TYPE", System.Data.SqlDbType.VarChar, 1);
            paramSQLprawards[24] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLprawards[25] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 15);
            // Clear gives every slot a non-null Value. The string getters call Value.ToString(),
            // which would throw on a null Value if a property were read before any record was
            // loaded.
            Clear();
            }

        // properties        
        public int RECNUM
            {            
            // Clear stores the int 0 here, and Convert.ToInt32 returns it unchanged. A value
            // stored through the setter or the indexer is converted on each read.
            get { return Convert.ToInt32(paramSQLprawards[0].Value); }
            set { paramSQLprawards[0].Value = value; }
            }

        public string AWARD_CODE
            {            
            // Every string getter trims trailing blanks, so a code stored as "AB   " reads back as
            // "AB". The setter stores the value exactly as given, with no trimming or length check
            // here.
            get { return paramSQLprawards[1].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[1].Value = value; }
            }

        public string DESCRIPTION
            {            
            get { return paramSQLprawards[2].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[2].Value = value; }
            }

        public string ACCRUE_HOLIDAYS
            {            
            get { return paramSQLprawards[3].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[3].Value = value; }
            }

        public decimal START_HOLIDAYS
            {            
            // Clear stores the int 0 in decimal slots, and Convert.ToDecimal turns it into 0m on
            // read. Each decimal property below uses the same conversion on its own slot.
            get { return Convert.ToDecimal(paramSQLprawards[4].Value); }
            set { paramSQLprawards[4].Value = value; }
            }

        public decimal FIRST_HOLIDAYS
            {            
            get { return Convert.ToDecimal(paramSQLprawards[5].Value); }
            set { paramSQLprawards[5].Value = value; }
            }

        public decimal HOLIDAYS_DUE
            {            
            get { return Convert.ToDecimal(paramSQLprawards[6].Value); }
            set { paramSQLprawards[6].Value = value; }
            }

        public decimal HOLIDAY_LOADING
            {            
            get { return Convert.ToDecimal(paramSQLprawards[7].Value); }
            set { paramSQLprawards[7].Value = value; }
            }

        public string ACCRUE_SICK
            {            
            get { return paramSQLprawards[8].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[8].Value = value; }
            }

        public decimal START_SICK
            {            
            get { return Convert.ToDecimal(paramSQLprawards[9].Value); }
            set { paramSQLprawards[9].Value = value; }
            }

        public decimal FIRST_SICK
            {            
            get { return Convert.ToDecimal(paramSQLprawards[10].Value); }
            set { paramSQLprawards[10].Value = value; }
            }

        public decimal SICK_DUE
            {            
            get { return Convert.ToDecimal(paramSQLprawards[11].Value); }
            set { paramSQLprawards[11].Value = value; }
            }

        public string ACCRUE_LEAVE
            {            
            get { return paramSQLprawards[12].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[12].Value = value; }
            }

        public decimal START_LEAVE
            {            
            get { return Convert.ToDecimal(paramSQLprawards[13].Value); }
            set { paramSQLprawards[13].Value = value; }
            }

        public decimal FIRST_LEAVE
            {            
            get { return Convert.ToDecimal(paramSQLprawards[14].Value); }
            set { paramSQLprawards[14].Value = value; }
            }

        public decimal LEAVE_DUE
            {            
            get { return Convert.ToDecimal(paramSQLprawards[15].Value); }
            set { paramSQLprawards[15].Value = value; }
            }

        public string ACCRUE_ROSTERED
            {            
            get { return paramSQLprawards[16].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[16].Value = value; }
            }

        public decimal START_ROSTERED
            {            
            get { return Convert.ToDecimal(paramSQLprawards[17].Value); }
            set { paramSQLprawards[17].Value = value; }
            }

        public decimal FIRST_ROSTERED
            {            
            get { return Convert.ToDecimal(paramSQLprawards[18].Value); }
            set { paramSQLprawards[18].Value = value; }
            }

        public decimal ROSTERED_DUE
            {            
            get { return Convert.ToDecimal(paramSQLprawards[19].Value); }
            set { paramSQLprawards[19].Value = value; }
            }

        public decimal HOURS_PER_YEAR
            {            
            get { return Convert.ToDecimal(paramSQLprawards[20].Value); }
            set { paramSQLprawards[20].Value = value; }
            }

        public string NEXT_AWARD
            {            
            get { return paramSQLprawards[21].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[21].Value = value; }
            }

        public decimal XFER_MONTHS
            {            
            get { return Convert.ToDecimal(paramSQLprawards[22].Value); }
            set { paramSQLprawards[22].Value = value; }
            }

        public string ACCRUAL_TYPE
            {            
            get { return paramSQLprawards[23].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[23].Value = value; }
            }

        public decimal EDIT_STATUS
            {            
            get { return Convert.ToDecimal(paramSQLprawards[24].Value); }
            set { paramSQLprawards[24].Value = value; }
            }

        public string SPARE_STR
            {            
            get { return paramSQLprawards[25].Value.ToString().TrimEnd(); }
            set { paramSQLprawards[25].Value = value; }
            }
        
        // indexed properties
        public object this[int index]
            { 
            // The getter returns the same converted value as the matching named property, boxed as
            // object: an int for 0, decimals or trimmed strings for the others. Any index outside
            // 0–25, negative ones included, returns string.Empty instead of throwing.
            get
                {
                switch (index)
                    {
                    case 0:
                        return Convert.ToInt32(paramSQLprawards[0].Value);

                    case 1:
                        return paramSQLprawards[1].Value.ToString().TrimEnd();

                    case 2:
                        return paramSQLprawards[2].Value.ToString().TrimEnd();

                    case 3:
                        return paramSQLprawards[3].Value.ToString().TrimEnd();

                    case 4:
                        return Convert.ToDecimal(paramSQLprawards[4].Value);

                    case 5:
                        return Convert.ToDecimal(paramSQLprawards[5].Value);

                    case 6:
                        return Convert.ToDecimal(paramSQLprawards[6].Value);

                    case 7:
                        return Convert.ToDecimal(paramSQLprawards[7].Value);

                    case 8:
                        return paramSQLprawards[8].Value.ToString().TrimEnd();

                    case 9:
                        return Convert.ToDecimal(paramSQLprawards[9].Value);

                    case 10:
                        return Convert.ToDecimal(paramSQLprawards[10].Value);

                    case 11:
                        return Convert.ToDecimal(paramSQLprawards[11].Value);

                    case 12:
                        return paramSQLprawards[12].Value.ToString().TrimEnd();

                    case 13:
                        return Convert.ToDecimal(paramSQLprawards[13].Value);

                    case 14:
                        return Convert.ToDecimal(paramSQLprawards[14].Value);

                    case 15:
                        return Convert.ToDecimal(paramSQLprawards[15].Value);

                    case 16:
                        return paramSQLprawards[16].Value.ToString().TrimEnd();

                    case 17:
                        return Convert.ToDecimal(paramSQLprawards[17].Value);

                    case 18:
                        return Convert.ToDecimal(paramSQLprawards[18].Value);

                    case 19:
                        return Convert.ToDecimal(paramSQLprawards[19].Value);

                    case 20:
                        return Convert.ToDecimal(paramSQLprawards[20].Value);

                    case 21:
                        return paramSQLprawards[21].Value.ToString().TrimEnd();

                    case 22:
                        return Convert.ToDecimal(paramSQLprawards[22].Value);

                    case 23:
                        return paramSQLprawards[23].Value.ToString().TrimEnd();

                    case 24:
                        return Convert.ToDecimal(paramSQLprawards[24].Value);

                    case 25:
                        return paramSQLprawards[25].Value.ToString().TrimEnd();

                    default:
                        return string.Empty;
                    }
                }
            // The setter stores the object with no conversion or type check, so a type mismatch
            // shows up only when the slot is read. For example, this[4] = "2.5" stores a string,
            // and a later read of START_HOLIDAYS parses it with Convert.ToDecimal using the
            // current culture. An index outside 0–25 is silently ignored.
            set
                {
                switch (index)
                    {
                    case 0:
                        paramSQLprawards[0].Value = value;
                         break;

                    case 1:
                        paramSQLprawards[1].Value = value;
                         break;

                    case 2:
                        paramSQLprawards[2].Value = value;
                         break;

                    case 3:
                        paramSQLprawards[3].Value = value;
                         break;

                    case 4:
                        paramSQLprawards[4].Value = value;
                         break;

                    case 5:
                        paramSQLprawards[5].Value = value;
                         break;

                    case 6:
                        paramSQLprawards[6].Value = value;
                         break;

                    case 7:
                        paramSQLprawards[7].Value = value;
                         break;

                    case 8:
                        paramSQLprawards[8].Value = value;
                         break;

                    case 9:
                        paramSQLprawards[9].Value = value;
                         break;

                    case 10:
                        paramSQLprawards[10].Value = value;
                         break;

                    case 11:
                        paramSQLprawards[11].Value = value;
                         break;

                    case 12:
                        paramSQLprawards[12].Value = value;
                         break;

                    case 13:
                        paramSQLprawards[13].Value = value;
                         break;

                    case 14:
                        paramSQLprawards[14].Value = value;
                         break;

                    case 15:
                        paramSQLprawards[15].Value = value;
                         break;

                    case 16:
                        paramSQLprawards[16].Value = value;
                         break;

                    case 17:
                        paramSQLprawards[17].Value = value;
                         break;

                    case 18:
                        paramSQLprawards[18].Value = value;
                         break;

                    case 19:
                        paramSQLprawards[19].Value = value;
                         break;

                    case 20:
                        paramSQLprawards[20].Value = value;
                         break;

                    case 21:
                        paramSQLprawards[21].Value = value;
                         break;

                    case 22:
                        paramSQLprawards[22].Value = value;
                         break;

                    case 23:
                        paramSQLprawards[23].Value = value;
                         break;

                    case 24:
                        paramSQLprawards[24].Value = value;
                         break;

                    case 25:
                        paramSQLprawards[25].Value = value;
                         break;

                    }
                }
            }        

        // methods
        public override void Clear()
            {
            // Numeric slots are reset to 0 and string slots to empty. Both flags drop to false,
            // but _fileIsOpen, _openStatus and _tableNumber stay as they are, so the table is
            // still usable after Clear.
            paramSQLprawards[0].Value = 0;
            paramSQLprawards[1].Value = string.Empty;
            paramSQLprawards[2].Value = string.Empty;
            paramSQLprawards[3].Value = string.Empty;
            paramSQLprawards[4].Value = 0;
            paramSQLprawards[5].Value = 0;
            paramSQLprawards[6].Value = 0;
            paramSQLprawards[7].Value = 0;
            paramSQLprawards[8].Value = string.Empty;
            paramSQLprawards[9].Value = 0;
            paramSQLprawards[10].Value = 0;
            paramSQLprawards[11].Value = 0;
            paramSQLprawards[12].Value = string.Empty;
            paramSQLprawards[13].Value = 0;
            paramSQLprawards[14].Value = 0;
            paramSQLprawards[15].Value = 0;
            paramSQLprawards[16].Value = string.Empty;
            paramSQLprawards[17].Value = 0;
            paramSQLprawards[18].Value = 0;
            paramSQLprawards[19].Value = 0;
            paramSQLprawards[20].Value = 0;
            paramSQLprawards[21].Value = string.Empty;
            paramSQLprawards[22].Value = 0;
            paramSQLprawards[23].Value = string.Empty;
            paramSQLprawards[24].Value = 0;
            paramSQLprawards[25].Value = string.Empty;
            _status = false;
            _found = false;
            }

        /// <summary>
        /// Close only resets local state and makes no SqlInterface call. _tableNumber keeps its
        /// value, so TableNumber() still returns the old handle after Close.
        /// </summary>
        public override void Close()
            {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
            }

        public override void Delete()
            {
            // SqlDeleteRecord receives the whole current buffer, so the row chosen depends on the
            // values loaded or set before this call. The buffer is not cleared afterwards, and the
            // properties still show the deleted row's values while Found() returns false.
            SqlInterface.SqlDeleteRecord(ref paramSQLprawards, _tableNumber);
            _status = false;
            _found = false;
            }

        /// <summary>
        /// Each shorter FileDef overload creates locals for the outputs it does not expose and
        /// calls the seven-argument version. Values written into those locals are discarded, and
        /// only the caller's ref arguments get results.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
            {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
            {            
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
            {            
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
            {            
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
            {            
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
            {            
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
            }

        /// <summary>
        /// Flags, FileVersion and CompressionTable are always set to 0, 1 and empty here. The four
        /// size figures come from SqlGetTableStats for _tableNumber, which is 0 if Open has not
        /// run.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
            {            
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
            }

        /// <summary>
        /// The two-argument form forwards to the three-argument form through a discarded local for
        /// the mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
            {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
            }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
            {
            // All three outputs are copies of fields. With the _openStatus rules above, a caller
            // sees 0 before Open, 1 after Open and 3 once a Find has succeeded.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
            }
        public override void Find(ref Boolean FOUND, Int32 relativeOperator, Int32 index)
            {                        
            // relativeOperator and index are passed to SqlGetRecord unchanged, and it fills
            // paramSQLprawards, the same array the properties read. A successful result is copied
            // into _found, _status and the caller's FOUND. A failed result leaves _openStatus at
            // its previous value.
            _found = SqlInterface.SqlGetRecord(ref paramSQLprawards, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
                _openStatus = 3;
            FOUND = _found;
            }

        public override void Open()
            {
            // Every later SqlInterface call depends on the handle returned here. _found is not
            // reset, so a true value from an earlier Find survives a second Open while _status
            // becomes false.
            _tableNumber = SqlInterface.SqlOpenTable("prawards");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
            }            

        /// <summary>
        /// Relate makes no change to any state, so calls to it can remain in caller code
        /// harmlessly.
        /// </summary>
        public override void Relate()
            {
            // does nothing in SQL version
            return;
            }

        public override void Reread()
            {
            // SqlReread is called only when _status is true, which is after a successful Find,
            // Save or Reread. Otherwise no query is made, and the next line copies the existing
            // _found into _status. For example, after Open, following an earlier successful Find,
            // _status becomes true again without a read.
            if (_status)
                _found = SqlInterface.SqlReread(ref paramSQLprawards, _tableNumber);            
            _status = _found;
            }        

        public override void Save()
            {
            // The current buffer is written as it stands, with no validation here. The result sets
            // both flags, so Found() is true only if SqlPutRecord reported success.
            _found = SqlInterface.SqlPutRecord(ref paramSQLprawards, _tableNumber);
            _status = _found;
            }

        public override void Unlock()
            {
            // No table number is passed, so this call covers whatever SqlInterface holds rather
            // than just this table.
            SqlInterface.SqlUnlock();
            }

        public override void ZeroFile()
            {
            // The truncate result is overwritten by the next lines. After ZeroFile, Found() is
            // false, _openStatus is 1 as after Open, and the buffer is reset by Clear whatever the
            // truncate returned.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
            }


        // methods not defined in the Domain model specification

        /// <summary>
        /// Adds the values of the current record as a row to the passed data table
        /// </summary>
        /// <param name="dt">data table to update</param>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
            {
            // Utilities builds the row from the current parameter values, so the result reflects
            // the last Find, Reread or property writes, including after Delete.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprawards);
            }

        /// <summary>
        /// This version of "Contains" is used with Sql Server connections
        /// </summary>
        /// <param name="ColumnName">Column name to check</param>
        /// <returns>True if SQLServer field list table contains the passed column name</returns>
        public bool Contains(string ColumnName)
            {
            // Unlike MaxLength, Precision and Scale, this check uses the field-name list held by
            // SqlInterface for _tableNumber, with a column count of 26. The table must have been
            // opened for the lookup to use the right handle.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames,
                _tableNumber, paramSQLprawards.Length + overlapFieldNumbers.Length);
            }

        public System.Data.DataTable CreateDataTable()
            {
            // The DataTable is named from _fileName, and its columns are built from the metadata
            // of the parameter array. No database call is made, so this works before Open.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLprawards);
            }

        public bool Found()
            {
            // Found() reports the result of the last Find, Save or Reread. Clear, Close, Delete
            // and ZeroFile reset it to false.
            return _found;
            }

        public int MaxLength(string ColumnName)
            {
            // MaxLength is taken from the local parameter array, such as the declared size of a
            // VarChar column, not from the database.
            return Utilities.MaxLength(ColumnName, ref paramSQLprawards);
            }

        /// <summary>
        /// This version of "Ordinal" is used with Sql Server connections
        /// </summary>
        /// <param name="ColumnName">Column Name to find</param>
        /// <returns>Ordinal Position of the column name in the list</returns>
        public int Ordinal(string ColumnName)
            {            
            // Ordinal uses the SqlInterface field list and the same column count of 26 as
            // Contains. The position it returns therefore depends on that list, not on the index
            // order of paramSQLprawards.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames,
                _tableNumber, paramSQLprawards.Length + overlapFieldNumbers.Length);
            }

        public int Precision(string ColumnName)
            {
            // Precision is answered from the local parameter array. The constructor sets no
            // precision on the Decimal parameters, so whatever those parameters hold is what gets
            // reported.
            return Utilities.Precision(ColumnName, ref paramSQLprawards);
            }

        public int Scale(string ColumnName)
            {
            // Scale is read from the same local parameters as Precision, and the constructor sets
            // no scale on them either.
            return Utilities.Scale(ColumnName, ref paramSQLprawards);
            }

        public int TableNumber()
            {
            // TableNumber returns 0 until Open runs and keeps the last handle after Close.
            return _tableNumber;
            }

        
        }
    }
