/*
 * Wraps one row of the arlbymas SQL table as an array of 23 SqlParameter objects that serves as
 * the record buffer. The named properties and the int indexer read and write the same slots, and
 * the table methods hand the whole array to SqlInterface. Open must run first, because it obtains
 * the table number that every later SqlInterface call uses. Find, Save and Reread record their
 * success in _found and _status, which Reread and Found() consult, while Clear, Delete, Close and
 * ZeroFile reset them. The column metadata helpers delegate to static Utilities methods and pass
 * them the same parameter array.
 */
using System;
namespace Brarara
{
    public class Arlbymas : AbstractTable
    {
        /// <summary>
        /// Data-access object supplied by the constructor; every database operation in this class
        /// goes through it, keyed by _tableNumber.
        /// </summary>
        internal SqlInterface               SqlInterface;
        internal bool                       _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread; Found() returns it.
        /// </summary>
        internal bool                       _found;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread, but Open, Delete, Clear, Close and ZeroFile
        /// set it to false; Reread only queries the database while it is true.
        /// </summary>
        internal bool                       _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call; it stays
        /// at the int default of 0 until Open runs.
        /// </summary>
        internal int                        _tableNumber;
        internal int                        _fileMode;
        /// <summary>
        /// Reported through FileStat; Close sets it to 0, Open and ZeroFile to 1, a successful Find
        /// to 3, and a failed Find leaves it unchanged.
        /// </summary>
        internal int                        _openStatus;
        internal Utilities Utilities = new Utilities();
        
        /// <summary>
        /// Record buffer with one parameter per column, in the order the indexer and the named
        /// properties use, so slot 0 is RECNUM and slot 22 is SPARE_STR. The array is passed by ref
        /// to SqlInterface and Utilities.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarlbymas                  = new System.Data.SqlClient.SqlParameter[23];
        /// <summary>
        /// Blank value that Clear writes into the three date columns.
        /// </summary>
        internal System.DateTime _baseDate             	        = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Earliest date the date setters will store; 1753-01-01 is the lower limit of the SQL
        /// Server datetime type, so earlier dates such as DateTime.MinValue are raised to it.
        /// </summary>
        internal System.DateTime _sqlMinDate           	        = Convert.ToDateTime("1753-01-01 00:00:00");       
        internal string _fileName                               = "arlbymas";

        /// <summary>
        /// Empty, so Contains and Ordinal pass a column count of 23 + 0 = 23.
        /// </summary>
        internal int[] overlapFieldNumbers                      = {};


/******************************************************************************

        CONSTRUCTOR

******************************************************************************/
        public Arlbymas( ref SqlInterface SQLInt )
        {
            this.SqlInterface = SQLInt;

            // Parameter names, SQL types and VarChar lengths are fixed here, and MaxLength,
            // Precision, Scale and CreateDataTable receive this array, so changing a definition
            // here also changes what they are given.
            paramSQLarlbymas[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            paramSQLarlbymas[1] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbymas[2] = new System.Data.SqlClient.SqlParameter("@NAME", System.Data.SqlDbType.VarChar, 35);
            paramSQLarlbymas[3] = new System.Data.SqlClient.SqlParameter("@ADDRESS1", System.Data.SqlDbType.VarChar, 30);
            paramSQLarlbymas[4] = new System.Data.SqlClient.SqlParameter("@ADDRESS2", System.Data.SqlDbType.VarChar, 30);
            paramSQLarlbymas[5] = new System.Data.SqlClient.SqlParameter("@ADDRESS3", System.Data.SqlDbType.VarChar, 30);
            paramSQLarlbymas[6] = new System.Data.SqlClient.SqlParameter("@SUBURB", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbymas[7] = new System.Data.SqlClient.SqlParameter("@POST_CODE", System.Data.SqlDbType.VarChar, 10);
            paramSQLarlbymas[8] = new System.Data.SqlClient.SqlParameter("@COUNTRY", System.Data.SqlDbType.VarChar, 20);
            paramSQLarlbymas[9] = new System.Data.SqlClient.SqlParameter("@PHONE_NUM", System.Data.SqlDbType.VarChar, 15);
            paramSQLarlbymas[10] = new System.Data.SqlClient.SqlParameter("@INST1", System.Data.SqlDbType.VarChar, 25);
            paramSQLarlbymas[11] = new System.Data.SqlClient.SqlParameter("@INST2", System.Data.SqlDbType.VarChar, 25);
            paramSQLarlbymas[12] = new System.Data.SqlClient.SqlParameter("@TOTAL_PURCH", System.Data.SqlDbType.Decimal);
            paramSQLarlbymas[13] = new System.Data.SqlClient.SqlParameter("@LAST_PURCH", System.Data.SqlDbType.DateTime);
            paramSQLarlbymas[14] = new System.Data.SqlClient.SqlParameter("@TOTAL_OS", System.Data.SqlDbType.Decimal);
            paramSQLarlbymas[15] = new System.Data.SqlClient.SqlParameter("@LAST_PAY", System.Data.SqlDbType.DateTime);
            paramSQLarlbymas[16] = new System.Data.SqlClient.SqlParameter("@NUM_ITEMS", System.Data.SqlDbType.Decimal);
            paramSQLarlbymas[17] = new System.Data.SqlClient.SqlParameter("@CURR_LBYS", System.Data.SqlDbType.Decimal);
            paramSQLarlbymas[18] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLarlbymas[19] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLarlbymas[20] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLarlbymas[21] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE_1", System.Data.SqlDbType.DateTime);
            paramSQLarlbymas[22] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 90);

            // Gives every slot a typed starting value, so each getter has something to convert
            // right after construction.
            Clear();
        }

/******************************************************************************

        STANDARD TABLE METHODS

******************************************************************************/

        public override void Clear()
        {
            // Strings become empty, numeric slots get the int 0 (the getters' Convert calls turn
            // it into int or decimal), and dates get _baseDate, which is later than _sqlMinDate,
            // so no clamping is needed.
            paramSQLarlbymas[ 0].Value = 0;
            paramSQLarlbymas[ 1].Value = string.Empty;
            paramSQLarlbymas[ 2].Value = string.Empty;
            paramSQLarlbymas[ 3].Value = string.Empty;
            paramSQLarlbymas[ 4].Value = string.Empty;
            paramSQLarlbymas[ 5].Value = string.Empty;
            paramSQLarlbymas[ 6].Value = string.Empty;
            paramSQLarlbymas[ 7].Value = string.Empty;
            paramSQLarlbymas[ 8].Value = string.Empty;
            paramSQLarlbymas[ 9].Value = string.Empty;
            paramSQLarlbymas[10].Value = string.Empty;
            paramSQLarlbymas[11].Value = string.Empty;
            paramSQLarlbymas[12].Value = 0;
            paramSQLarlbymas[13].Value = _baseDate;
            paramSQLarlbymas[14].Value = 0;
            paramSQLarlbymas[15].Value = _baseDate;
            paramSQLarlbymas[16].Value = 0;
            paramSQLarlbymas[17].Value = 0;
            paramSQLarlbymas[18].Value = 0;
            paramSQLarlbymas[19].Value = 0;
            paramSQLarlbymas[20].Value = 0;
            paramSQLarlbymas[21].Value = _baseDate;
            paramSQLarlbymas[22].Value = string.Empty;
 
            // Clearing the buffer also forgets the last lookup, so a Reread after Clear does not
            // touch the database.
            _status = false;
            _found = false;
        }
        public override void Close()
        {
            // Only the flags change: no SqlInterface call is made, and the buffer and _tableNumber
            // are kept.
            _status = false;
            _found  = false;
            _fileIsOpen = false;
            _openStatus = 0; // closed
        }
        public override void Delete()
        {
            // The buffer is handed over as it stands after the last Find or edit, and it keeps its
            // values afterwards; only the two flags are reset.
            this.SqlInterface.SqlDeleteRecord(ref paramSQLarlbymas, _tableNumber);
            _status = false;
            _found = false;
        }
        public override void FileDef( ref int CurrentNumberOfRows )
        {
            // Each shorter FileDef overload supplies throwaway locals for the arguments it lacks
            // and forwards to the seven-argument version, so callers receive only the values they
            // asked for.
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef (ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows )
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef (ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns )
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef (ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength )
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef (ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags )
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;
            FileDef (ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion )
        {
            string CompressionTable = string.Empty;
            FileDef (ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
        }
        public override void FileDef( ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable )
        {
            // These three are fixed outputs that overwrite whatever the caller passed: Flags 0,
            // FileVersion 1 and an empty compression table.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // Only the row and column figures come from the database, for the table opened in
            // Open.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        public override void FileStat( ref string Filename, ref int OpenStatus )
        {
            // Forwards with a local FileMode whose result is dropped.
            int FileMode = 0;
            FileStat (ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat( ref string Filename, ref int OpenStatus, ref int FileMode )
        {
            // Reports cached fields only and queries nothing; Filename is always the fixed
            // _fileName.
            Filename   = _fileName;
            OpenStatus = _openStatus;
            FileMode   = _fileMode;
        }

        public override void Find( ref bool FOUND, int relativeOperator, int index )
        {
            // relativeOperator and index are passed straight to SqlGetRecord, and whatever it
            // leaves in the buffer is what the getters return next.
            _found = SqlInterface.SqlGetRecord(ref paramSQLarlbymas, _tableNumber, relativeOperator, index);
            _status = _found;
            // A failed Find leaves _openStatus as it was.
            if (_found) _openStatus = 3; //  Found
            // The result is given both through the ref FOUND argument and through Found().
            FOUND = _found;
        }

        public override void Open()
        {
            // Uses the literal table name, which matches _fileName; a second Open replaces
            // _tableNumber with whatever the new call returns.
            _tableNumber  = this.SqlInterface.SqlOpenTable("arlbymas");
            _fileIsOpen   = true;
            // Only _status is reset here; _found keeps its previous value.
            _status       = false;
            _openStatus   = 1;  // Open
        }

        public override void Relate()
        {
            // Does Nothing In SQL Version
        }
        public override void Reread()
        {
            // Goes to the database only after a successful Find, Save or Reread; otherwise _found
            // stays as it is and is copied into _status.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLarlbymas, _tableNumber);
            _status = _found;
        }

        public override void Save()
        {
            // SqlPutRecord's result sets both flags, so a successful Save lets a later Reread
            // refresh the buffer.
            _found  = SqlInterface.SqlPutRecord(ref paramSQLarlbymas, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            // Takes no table number; the unlock goes through SqlInterface as a whole.
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // After truncation both flags end false and _openStatus is 1, as after Open, and Clear
            // empties the buffer.
            _found      = SqlInterface.SqlTruncateTable(_tableNumber);
            _status     = false;
            _found      = false;
            _openStatus = 1;  // Open
            Clear();
        }

		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
		{
			// Delegates with the current buffer, so the row added reflects the parameter values as
			// they stand now.
			Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarlbymas);
		}

		public bool Contains(string ColumnName)
		{
			// The lookup goes through SqlInterface.NexusFieldNames for this table number, so it
			// depends on Open having set _tableNumber; the last argument is the 23-column count.
			return Brarara.Utilities.Contains(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (this.paramSQLarlbymas.Length + this.overlapFieldNumbers.Length));
		}
		public System.Data.DataTable CreateDataTable()
		{
			// Passes _fileName and the parameter definitions, so the table is built from the same
			// 23 slots the buffer uses.
			return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLarlbymas);
		}
        public bool Found()
		{
            // Returns the result of the last Find, Save or Reread, or false after Clear, Delete,
            // Close or ZeroFile.
            return _found;
		}
		public int MaxLength(string ColumnName)
		{
			// MaxLength, Precision and Scale each pass the column name and the parameter array to
			// Utilities.
			return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLarlbymas);
		}
		public int Ordinal(string ColumnName)
		{
			// Same lookup and 23-column count as Contains.
			return Brarara.Utilities.Ordinal(ColumnName, ref this.SqlInterface.NexusFieldNames, this._tableNumber, (this.paramSQLarlbymas.Length + this.overlapFieldNumbers.Length));
		}
		public int Precision(string ColumnName)
		{
			return Brarara.Utilities.Precision(ColumnName, ref paramSQLarlbymas);
		}
		public int Scale(string ColumnName)
		{
			return Brarara.Utilities.Scale(ColumnName, ref paramSQLarlbymas);
		}
        public int TableNumber()
        {
            // 0 until Open has run.
            return _tableNumber;
        }

        // Table column visibility mapped to C# values 
        public int RECNUM
        {
            // Convert.ToInt32 turns whatever object the buffer holds, for example the int 0 set by
            // Clear, into an int.
            get { return Convert.ToInt32(paramSQLarlbymas[0].Value); }
            set { paramSQLarlbymas[0].Value = value; }
        }
        public string CODE
        {
            // Trailing spaces are trimmed on read, so a value stored as "AB   " comes back as
            // "AB"; the setter stores the string untrimmed.
            get { return paramSQLarlbymas[1].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[1].Value = value; }
        }
        public string NAME
        {
            get { return paramSQLarlbymas[2].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[2].Value = value; }
        }
        public string ADDRESS1
        {
            get { return paramSQLarlbymas[3].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[3].Value = value; }
        }
        public string ADDRESS2
        {
            get { return paramSQLarlbymas[4].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[4].Value = value; }
        }
        public string ADDRESS3
        {
            get { return paramSQLarlbymas[5].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[5].Value = value; }
        }
        public string SUBURB
        {
            get { return paramSQLarlbymas[6].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[6].Value = value; }
        }
        public string POST_CODE
        {
            get { return paramSQLarlbymas[7].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[7].Value = value; }
        }
        public string COUNTRY
        {
            get { return paramSQLarlbymas[8].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[8].Value = value; }
        }
        public string PHONE_NUM
        {
            get { return paramSQLarlbymas[9].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[9].Value = value; }
        }
        public string INST1
        {
            get { return paramSQLarlbymas[10].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[10].Value = value; }
        }
        public string INST2
        {
            get { return paramSQLarlbymas[11].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[11].Value = value; }
        }
        public decimal TOTAL_PURCH
        {
            // Clear stores the int 0 here, which Convert.ToDecimal returns as 0m.
            get { return Convert.ToDecimal(paramSQLarlbymas[12].Value); }
            set { paramSQLarlbymas[12].Value = value; }
        }
        public DateTime LAST_PURCH
        {
            get { return Convert.ToDateTime(paramSQLarlbymas[13].Value); }
            // Dates at or before _sqlMinDate are stored as _sqlMinDate: setting DateTime.MinValue
            // stores 1753-01-01, while 1900-01-01 is stored unchanged.
            set { paramSQLarlbymas[13].Value = (Convert.ToDateTime(value) > _sqlMinDate)?value:_sqlMinDate; }
        }
        public decimal TOTAL_OS
        {
            get { return Convert.ToDecimal(paramSQLarlbymas[14].Value); }
            set { paramSQLarlbymas[14].Value = value; }
        }
        public DateTime LAST_PAY
        {
            get { return Convert.ToDateTime(paramSQLarlbymas[15].Value); }
            // Same clamp as LAST_PURCH.
            set { paramSQLarlbymas[15].Value = (Convert.ToDateTime(value) > _sqlMinDate)?value:_sqlMinDate; }
        }
        public decimal NUM_ITEMS
        {
            get { return Convert.ToDecimal(paramSQLarlbymas[16].Value); }
            set { paramSQLarlbymas[16].Value = value; }
        }
        public decimal CURR_LBYS
        {
            get { return Convert.ToDecimal(paramSQLarlbymas[17].Value); }
            set { paramSQLarlbymas[17].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLarlbymas[18].Value); }
            set { paramSQLarlbymas[18].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLarlbymas[19].Value); }
            set { paramSQLarlbymas[19].Value = value; }
        }
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLarlbymas[20].Value); }
            set { paramSQLarlbymas[20].Value = value; }
        }
        public DateTime SPARE_DATE_1
        {
            get { return Convert.ToDateTime(paramSQLarlbymas[21].Value); }
            // Same clamp as LAST_PURCH.
            set { paramSQLarlbymas[21].Value = (Convert.ToDateTime(value) > _sqlMinDate)?value:_sqlMinDate; }
        }
        public string SPARE_STR
        {
            get { return paramSQLarlbymas[22].Value.ToString().TrimEnd(); }
            set { paramSQLarlbymas[22].Value = value; }
        }


        /// <summary>
        /// Positional access to the same 23 slots the named properties use; index n is
        /// paramSQLarlbymas[n].
        /// </summary>
        public object this[int index]
        {
            get{
                switch( index ) {
                    // Each case converts the same way as the matching property, so the boxed
                    // result is an int, a trimmed string, a decimal or a DateTime, depending on
                    // the slot.
                    case 0: return Convert.ToInt32(paramSQLarlbymas[0].Value);
                    case 1: return paramSQLarlbymas[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLarlbymas[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLarlbymas[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLarlbymas[4].Value.ToString().TrimEnd();
                    case 5: return paramSQLarlbymas[5].Value.ToString().TrimEnd();
                    case 6: return paramSQLarlbymas[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLarlbymas[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLarlbymas[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLarlbymas[9].Value.ToString().TrimEnd();
                    case 10: return paramSQLarlbymas[10].Value.ToString().TrimEnd();
                    case 11: return paramSQLarlbymas[11].Value.ToString().TrimEnd();
                    case 12: return Convert.ToDecimal(paramSQLarlbymas[12].Value);
                    case 13: return Convert.ToDateTime(paramSQLarlbymas[13].Value);
                    case 14: return Convert.ToDecimal(paramSQLarlbymas[14].Value);
                    case 15: return Convert.ToDateTime(paramSQLarlbymas[15].Value);
                    case 16: return Convert.ToDecimal(paramSQLarlbymas[16].Value);
                    case 17: return Convert.ToDecimal(paramSQLarlbymas[17].Value);
                    case 18: return Convert.ToDecimal(paramSQLarlbymas[18].Value);
                    case 19: return Convert.ToDecimal(paramSQLarlbymas[19].Value);
                    case 20: return Convert.ToDecimal(paramSQLarlbymas[20].Value);
                    case 21: return Convert.ToDateTime(paramSQLarlbymas[21].Value);
                    case 22: return paramSQLarlbymas[22].Value.ToString().TrimEnd();
                    // Indexes outside 0 to 22 return an empty string rather than throwing.
                    default: return string.Empty;
                }
            }


            set{

                switch( index ){
                    // Non-date values are stored as given, without type conversion; the getters
                    // convert them on read.
                    case 0: paramSQLarlbymas[0].Value = value; break;
                    case 1: paramSQLarlbymas[1].Value = value; break;
                    case 2: paramSQLarlbymas[2].Value = value; break;
                    case 3: paramSQLarlbymas[3].Value = value; break;
                    case 4: paramSQLarlbymas[4].Value = value; break;
                    case 5: paramSQLarlbymas[5].Value = value; break;
                    case 6: paramSQLarlbymas[6].Value = value; break;
                    case 7: paramSQLarlbymas[7].Value = value; break;
                    case 8: paramSQLarlbymas[8].Value = value; break;
                    case 9: paramSQLarlbymas[9].Value = value; break;
                    case 10: paramSQLarlbymas[10].Value = value; break;
                    case 11: paramSQLarlbymas[11].Value = value; break;
                    case 12: paramSQLarlbymas[12].Value = value; break;
                    // Date slots get the same clamp as the date properties. Convert.ToDateTime
                    // converts the object only for the comparison; when it is later than
                    // _sqlMinDate, the original object (for example a string) is what gets stored.
                    case 13: paramSQLarlbymas[13].Value = (Convert.ToDateTime(value) > _sqlMinDate)?value:_sqlMinDate; break;
                    case 14: paramSQLarlbymas[14].Value = value; break;
                    case 15: paramSQLarlbymas[15].Value = (Convert.ToDateTime(value) > _sqlMinDate)?value:_sqlMinDate; break;
                    case 16: paramSQLarlbymas[16].Value = value; break;
                    case 17: paramSQLarlbymas[17].Value = value; break;
                    case 18: paramSQLarlbymas[18].Value = value; break;
                    case 19: paramSQLarlbymas[19].Value = value; break;
                    case 20: paramSQLarlbymas[20].Value = value; break;
                    case 21: paramSQLarlbymas[21].Value = (Convert.ToDateTime(value) > _sqlMinDate)?value:_sqlMinDate; break;
                    case 22: paramSQLarlbymas[22].Value = value; break;
                    // Out-of-range indexes are ignored.
                    default: break;
                }
            }
        }
    }
}
