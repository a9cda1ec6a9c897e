/*
 * Keeps one row of the arcomext table in memory and moves it to and from the database through a
 * shared SqlInterface. The 23 SqlParameter objects in paramSQLarcomext act as the record buffer:
 * the typed properties and the integer indexer read and write their Value fields, and Find,
 * Reread, Save and Delete pass the whole array with the table number to SqlInterface. Open must
 * run before those calls, because it is the only place _tableNumber is assigned. The _found,
 * _status and _openStatus fields record the outcome of the last call. Clear resets the buffer
 * without closing the table.
 */
using System;
using System.Data;

namespace Brarara
{
    public class Arcomext: AbstractTable
    {
        #region Private Declarations
		/// <summary>
		/// The connection object handed to the constructor; every database operation in this class
		/// goes through it.
		/// </summary>
		internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Outcome of the last Find, Reread or Save, returned by Found(). Clear, Delete, Close and
        /// ZeroFile reset it to false.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Follows _found after Find and Save. Reread only asks the database to refresh the buffer
        /// while this is true.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every SqlInterface call. It keeps
        /// the int default of 0 until Open runs.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported as FileMode by FileStat; nothing in this class assigns it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Set to 0 by Close, 1 by Open or ZeroFile, and 3 by a Find that finds a row. FileStat
        /// reports it.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// The record buffer. Slot order is column order (0 = RECNUM through 22 = EDIT_STATUS), and
        /// the constructor, Clear, the properties and the indexer all depend on that order. Its
        /// length of 23 is also the column count passed to Contains and Ordinal.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarcomext = new System.Data.SqlClient.SqlParameter[23];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Returned by FileStat and used as the DataTable name in CreateDataTable. Open passes its
        /// own literal table name, so changing this field does not change which table is opened.
        /// </summary>
        internal string _fileName = "arcomext";
        /// <summary>
        /// Empty, so the column count given to Contains and Ordinal is 23 + 0 = 23.
        /// </summary>
        internal Int32[] overlapFieldNumbers = new Int32[] {  };
        #endregion

        #region Public Methods

        #region Properites

        /// <summary>
        /// Slot 0. Convert.ToInt32 turns whatever object the parameter holds into an int, for
        /// example the int 0 that Clear stores.
        /// </summary>
        public Int32 RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLarcomext[0].Value);
            }
            set
            {
                // The setter stores the value as given, and that object is what the next Save or
                // Find sends.
                paramSQLarcomext[0].Value = value;
            }
        }

        /// <summary>
        /// String getters call ToString().TrimEnd(), so trailing spaces are dropped: "A   " reads
        /// back as "A". Clear stores string.Empty, so a freshly cleared record reads "". A null
        /// Value would throw here.
        /// </summary>
        public String REC_TYPE
        {
            get
            {
                return paramSQLarcomext[1].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[1].Value = value;
            }
        }
    
        /// <summary>
        /// Slot 2, created as VarChar with size 10.
        /// </summary>
        public String DEBTOR
        {
            get
            {
                return paramSQLarcomext[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[2].Value = value;
            }
        }
    
        /// <summary>
        /// Slots 3 to 10 alternate contact and title: each contact is VarChar 25 and the title
        /// after it is VarChar 10.
        /// </summary>
        public String CONTACT1
        {
            get
            {
                return paramSQLarcomext[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[3].Value = value;
            }
        }
    
        public String TITLE1
        {
            get
            {
                return paramSQLarcomext[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[4].Value = value;
            }
        }
    
        public String CONTACT2
        {
            get
            {
                return paramSQLarcomext[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[5].Value = value;
            }
        }
    
        public String TITLE2
        {
            get
            {
                return paramSQLarcomext[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[6].Value = value;
            }
        }
    
        public String CONTACT3
        {
            get
            {
                return paramSQLarcomext[7].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[7].Value = value;
            }
        }
    
        public String TITLE3
        {
            get
            {
                return paramSQLarcomext[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[8].Value = value;
            }
        }
    
        public String CONTACT4
        {
            get
            {
                return paramSQLarcomext[9].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[9].Value = value;
            }
        }
    
        public String TITLE4
        {
            get
            {
                return paramSQLarcomext[10].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[10].Value = value;
            }
        }
    
        /// <summary>
        /// Slots 11 to 21 hold eleven comment lines, each created as VarChar 80.
        /// </summary>
        public String COMMENT1
        {
            get
            {
                return paramSQLarcomext[11].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[11].Value = value;
            }
        }
    
        public String COMMENT2
        {
            get
            {
                return paramSQLarcomext[12].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[12].Value = value;
            }
        }
    
        public String COMMENT3
        {
            get
            {
                return paramSQLarcomext[13].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[13].Value = value;
            }
        }
    
        public String COMMENT4
        {
            get
            {
                return paramSQLarcomext[14].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[14].Value = value;
            }
        }
    
        public String COMMENT5
        {
            get
            {
                return paramSQLarcomext[15].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[15].Value = value;
            }
        }
    
        public String COMMENT6
        {
            get
            {
                return paramSQLarcomext[16].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[16].Value = value;
            }
        }
    
        public String COMMENT7
        {
            get
            {
                return paramSQLarcomext[17].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[17].Value = value;
            }
        }
    
        public String COMMENT8
        {
            get
            {
                return paramSQLarcomext[18].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[18].Value = value;
            }
        }
    
        public String COMMENT9
        {
            get
            {
                return paramSQLarcomext[19].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[19].Value = value;
            }
        }
    
        public String COMMENT10
        {
            get
            {
                return paramSQLarcomext[20].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[20].Value = value;
            }
        }
    
        public String COMMENT11
        {
            get
            {
                return paramSQLarcomext[21].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLarcomext[21].Value = value;
            }
        }
    
        /// <summary>
        /// Slot 22, a Decimal parameter. Clear stores the int 0, which Convert.ToDecimal reads as
        /// 0m.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLarcomext[22].Value);
            }
            set
            {
                paramSQLarcomext[22].Value = value;
            }
        }
    
        #endregion
		
        #region Constructor

		/// <summary>
		/// SQLInt is passed by ref but only read, so this object shares the caller's SqlInterface
		/// instance rather than taking its own.
		/// </summary>
		public Arcomext(ref SqlInterface SQLInt)
        {
			SqlInterface = SQLInt;

			// Each parameter gets the "@" column name, SQL type and, for VarChar columns, a size.
			// The names and their positions must line up with the properties and the indexer.
			paramSQLarcomext[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLarcomext[1] = new System.Data.SqlClient.SqlParameter("@REC_TYPE", SqlDbType.VarChar, 1);
			paramSQLarcomext[2] = new System.Data.SqlClient.SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
			paramSQLarcomext[3] = new System.Data.SqlClient.SqlParameter("@CONTACT1", SqlDbType.VarChar, 25);
			paramSQLarcomext[4] = new System.Data.SqlClient.SqlParameter("@TITLE1", SqlDbType.VarChar, 10);
			paramSQLarcomext[5] = new System.Data.SqlClient.SqlParameter("@CONTACT2", SqlDbType.VarChar, 25);
			paramSQLarcomext[6] = new System.Data.SqlClient.SqlParameter("@TITLE2", SqlDbType.VarChar, 10);
			paramSQLarcomext[7] = new System.Data.SqlClient.SqlParameter("@CONTACT3", SqlDbType.VarChar, 25);
			paramSQLarcomext[8] = new System.Data.SqlClient.SqlParameter("@TITLE3", SqlDbType.VarChar, 10);
			paramSQLarcomext[9] = new System.Data.SqlClient.SqlParameter("@CONTACT4", SqlDbType.VarChar, 25);
			paramSQLarcomext[10] = new System.Data.SqlClient.SqlParameter("@TITLE4", SqlDbType.VarChar, 10);
			paramSQLarcomext[11] = new System.Data.SqlClient.SqlParameter("@COMMENT1", SqlDbType.VarChar, 80);
			paramSQLarcomext[12] = new System.Data.SqlClient.SqlParameter("@COMMENT2", SqlDbType.VarChar, 80);
			paramSQLarcomext[13] = new System.Data.SqlClient.SqlParameter("@COMMENT3", SqlDbType.VarChar, 80);
			paramSQLarcomext[14] = new System.Data.SqlClient.SqlParameter("@COMMENT4", SqlDbType.VarChar, 80);
			paramSQLarcomext[15] = new System.Data.SqlClient.SqlParameter("@COMMENT5", SqlDbType.VarChar, 80);
			paramSQLarcomext[16] = new System.Data.SqlClient.SqlParameter("@COMMENT6", SqlDbType.VarChar, 80);
			paramSQLarcomext[17] = new System.Data.SqlClient.SqlParameter("@COMMENT7", SqlDbType.VarChar, 80);
			paramSQLarcomext[18] = new System.Data.SqlClient.SqlParameter("@COMMENT8", SqlDbType.VarChar, 80);
			paramSQLarcomext[19] = new System.Data.SqlClient.SqlParameter("@COMMENT9", SqlDbType.VarChar, 80);
			paramSQLarcomext[20] = new System.Data.SqlClient.SqlParameter("@COMMENT10", SqlDbType.VarChar, 80);
			paramSQLarcomext[21] = new System.Data.SqlClient.SqlParameter("@COMMENT11", SqlDbType.VarChar, 80);
			paramSQLarcomext[22] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);

			// Filling every Value now means the getters never meet an unset parameter before the
			// first Find.
			Clear();
        }

		#endregion

	/// <summary>
	/// Resets the buffer to 0 or empty in each slot. It leaves _tableNumber, _fileIsOpen and
	/// _openStatus alone, so the table stays usable.
	/// </summary>
	public override void Clear()
        {
			paramSQLarcomext[0].Value = 0;
			paramSQLarcomext[1].Value = string.Empty;
			paramSQLarcomext[2].Value = string.Empty;
			paramSQLarcomext[3].Value = string.Empty;
			paramSQLarcomext[4].Value = string.Empty;
			paramSQLarcomext[5].Value = string.Empty;
			paramSQLarcomext[6].Value = string.Empty;
			paramSQLarcomext[7].Value = string.Empty;
			paramSQLarcomext[8].Value = string.Empty;
			paramSQLarcomext[9].Value = string.Empty;
			paramSQLarcomext[10].Value = string.Empty;
			paramSQLarcomext[11].Value = string.Empty;
			paramSQLarcomext[12].Value = string.Empty;
			paramSQLarcomext[13].Value = string.Empty;
			paramSQLarcomext[14].Value = string.Empty;
			paramSQLarcomext[15].Value = string.Empty;
			paramSQLarcomext[16].Value = string.Empty;
			paramSQLarcomext[17].Value = string.Empty;
			paramSQLarcomext[18].Value = string.Empty;
			paramSQLarcomext[19].Value = string.Empty;
			paramSQLarcomext[20].Value = string.Empty;
			paramSQLarcomext[21].Value = string.Empty;
			paramSQLarcomext[22].Value = 0;
        
            // A cleared buffer no longer reflects a database row, so Reread will not refresh it
            // until a later Find or Save succeeds.
            _status = false;
            _found = false;
        }
        
        /// <summary>
        /// Only resets local state and makes no SqlInterface call. _tableNumber and the buffer
        /// values keep their contents.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// SqlInterface chooses which row to delete from the current parameter values. The flags
        /// are cleared afterwards regardless of the outcome, and the buffer values remain.
        /// </summary>
        public override void Delete()
        {
			// The row to delete is taken from the buffer as it stands, so Find or set the key
			// fields first.
			SqlInterface.SqlDeleteRecord(ref paramSQLarcomext, _tableNumber);
			_status = false;
			_found = false;
	    }
        
        #region FileDef
        /// <summary>
        /// Every shorter FileDef overload creates locals for the outputs it does not expose and
        /// forwards to the seven-argument form, which discards them.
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
        /// Flags, FileVersion and CompressionTable are fixed at 0, 1 and empty. The four size
        /// figures come from SqlGetTableStats for the open table.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // This depends on Open having run, since _tableNumber is 0 before that.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }
        #endregion

        /// <summary>
        /// Short form that drops FileMode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Only copies cached fields out and does not touch the database.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

		/// <summary>
		/// relativeOperator and index go straight to SqlGetRecord, which fills the buffer when it
		/// returns true.
		/// </summary>
		public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
			_found = SqlInterface.SqlGetRecord(ref paramSQLarcomext, _tableNumber, relativeOperator, index);
			_status = _found;

			// _openStatus becomes 3 only on a hit. A miss leaves it at its previous value, such as
			// 1 after Open.
			if (_found)
			{
				_openStatus = 3;
			}

            // The result goes back both through the ref argument and through _found for later
            // Found() calls.
            FOUND = _found;
        }


		/// <summary>
		/// The assigned table number is what every later call uses. _status is cleared, but _found
		/// keeps whatever it held before.
		/// </summary>
		public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("arcomext");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Empty body: this table has no related records to load.
        /// </summary>
        public override void Relate()
        {}

        /// <summary>
        /// Example: after a successful Find, _status is true, so SqlReread refreshes the buffer and
        /// its result becomes the new _found. After Delete or Clear, both flags are false, nothing
        /// is queried and _status stays false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
				_found = SqlInterface.SqlReread(ref paramSQLarcomext, _tableNumber);
            }
			// This runs outside the if, so it also copies an unchanged _found into _status.
			_status = _found;
        }
            
        /// <summary>
        /// The whole buffer is sent to SqlPutRecord, and SqlInterface decides how it is written. A
        /// false result also leaves Reread inactive.
        /// </summary>
        public override void Save()
        {
			_found = SqlInterface.SqlPutRecord(ref paramSQLarcomext, _tableNumber);
			_status = _found;
        }

        /// <summary>
        /// Calls SqlUnlock without a table number.
        /// </summary>
        public override void Unlock()
        {
			SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then returns the object to the state Open
        /// leaves it in: flags cleared, _openStatus 1 and an empty buffer.
        /// </summary>
        public override void ZeroFile()
        {
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
        
            // The buffer is cleared as well, so no values from a row that no longer exists remain.
            Clear();
        }
        #endregion

        #region Utility Methods

		/// <summary>
		/// Appends the buffer's current values as a row of dt, which would normally come from
		/// CreateDataTable.
		/// </summary>
		public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref this.paramSQLarcomext);
        }


        /// <summary>
        /// Looks the column up among SqlInterface.NexusFieldNames for this table, within the first
        /// 23 columns.
        /// </summary>
        public bool Contains(String ColumnName)
        {
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarcomext.Length + overlapFieldNumbers.Length);
        }

		/// <summary>
		/// Builds a DataTable named after _fileName from the parameter definitions.
		/// </summary>
		public System.Data.DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLarcomext);
        }

        /// <summary>
        /// Reports the outcome of the last Find, Reread or Save, or false after Clear, Delete,
        /// Close or ZeroFile.
        /// </summary>
        public Boolean Found()
        {
            return _found;
        }

        /// <summary>
        /// Taken from the parameter definitions, for example 80 for a COMMENT column.
        /// </summary>
        public Int32 MaxLength(String ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref this.paramSQLarcomext);
        }
	
        /// <summary>
        /// Uses the same field-name list and column count of 23 as Contains.
        /// </summary>
        public Int32 Ordinal(String ColumnName)
        {
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarcomext.Length + overlapFieldNumbers.Length);
        }

		/// <summary>
		/// Precision and Scale come from the parameter definitions, not from a database query.
		/// </summary>
		public Int32 Precision(String ColumnName)
        {
            return Utilities.Precision(ColumnName, ref this.paramSQLarcomext);
        }

        public Int32 Scale(String ColumnName)
        {
            return Utilities.Scale(ColumnName, ref this.paramSQLarcomext);
        }

        /// <summary>
        /// This is 0 until Open runs.
        /// </summary>
        public Int32 TableNumber()
        {
            return _tableNumber;
        }


        //Indexers 
	public object this[int index]
        {
            // Returns a boxed int for 0, a decimal for 22 and a trimmed string for 1 to 21,
            // matching the typed properties.
            get
            {
                switch (index)
                {
                    case 0:
                        return Convert.ToInt32(this.paramSQLarcomext[0].Value);
                    case 1:
                        return this.paramSQLarcomext[1].Value.ToString().TrimEnd();
                    case 2:
                        return this.paramSQLarcomext[2].Value.ToString().TrimEnd();
                    case 3:
                        return this.paramSQLarcomext[3].Value.ToString().TrimEnd();
                    case 4:
                        return this.paramSQLarcomext[4].Value.ToString().TrimEnd();
                    case 5:
                        return this.paramSQLarcomext[5].Value.ToString().TrimEnd();
                    case 6:
                        return this.paramSQLarcomext[6].Value.ToString().TrimEnd();
                    case 7:
                        return this.paramSQLarcomext[7].Value.ToString().TrimEnd();
                    case 8:
                        return this.paramSQLarcomext[8].Value.ToString().TrimEnd();
                    case 9:
                        return this.paramSQLarcomext[9].Value.ToString().TrimEnd();
                    case 10:
                        return this.paramSQLarcomext[10].Value.ToString().TrimEnd();
                    case 11:
                        return this.paramSQLarcomext[11].Value.ToString().TrimEnd();
                    case 12:
                        return this.paramSQLarcomext[12].Value.ToString().TrimEnd();
                    case 13:
                        return this.paramSQLarcomext[13].Value.ToString().TrimEnd();
                    case 14:
                        return this.paramSQLarcomext[14].Value.ToString().TrimEnd();
                    case 15:
                        return this.paramSQLarcomext[15].Value.ToString().TrimEnd();
                    case 16:
                        return this.paramSQLarcomext[16].Value.ToString().TrimEnd();
                    case 17:
                        return this.paramSQLarcomext[17].Value.ToString().TrimEnd();
                    case 18:
                        return this.paramSQLarcomext[18].Value.ToString().TrimEnd();
                    case 19:
                        return this.paramSQLarcomext[19].Value.ToString().TrimEnd();
                    case 20:
                        return this.paramSQLarcomext[20].Value.ToString().TrimEnd();
                    case 21:
                        return this.paramSQLarcomext[21].Value.ToString().TrimEnd();
                    case 22:
                        return Convert.ToDecimal(this.paramSQLarcomext[22].Value);
                    // Any index outside 0 to 22 returns an empty string instead of throwing, so
                    // this[23] gives "".
                    default:
                        return string.Empty;
                }

            }
            // Stores the value without conversion, just like the property setters.
            set
            {
                // An index outside 0 to 22 matches no case, so the assignment is silently ignored.
                switch (index)
                {
                    case 0:
                        this.paramSQLarcomext[0].Value = value;
                        break;
                    case 1:
                        this.paramSQLarcomext[1].Value = value;
                        break;
                    case 2:
                        this.paramSQLarcomext[2].Value = value;
                        break;
                    case 3:
                        this.paramSQLarcomext[3].Value = value;
                        break;
                    case 4:
                        this.paramSQLarcomext[4].Value = value;
                        break;
                    case 5:
                        this.paramSQLarcomext[5].Value = value;
                        break;
                    case 6:
                        this.paramSQLarcomext[6].Value = value;
                        break;
                    case 7:
                        this.paramSQLarcomext[7].Value = value;
                        break;
                    case 8:
                        this.paramSQLarcomext[8].Value = value;
                        break;
                    case 9:
                        this.paramSQLarcomext[9].Value = value;
                        break;
                    case 10:
                        this.paramSQLarcomext[10].Value = value;
                        break;
                    case 11:
                        this.paramSQLarcomext[11].Value = value;
                        break;
                    case 12:
                        this.paramSQLarcomext[12].Value = value;
                        break;
                    case 13:
                        this.paramSQLarcomext[13].Value = value;
                        break;
                    case 14:
                        this.paramSQLarcomext[14].Value = value;
                        break;
                    case 15:
                        this.paramSQLarcomext[15].Value = value;
                        break;
                    case 16:
                        this.paramSQLarcomext[16].Value = value;
                        break;
                    case 17:
                        this.paramSQLarcomext[17].Value = value;
                        break;
                    case 18:
                        this.paramSQLarcomext[18].Value = value;
                        break;
                    case 19:
                        this.paramSQLarcomext[19].Value = value;
                        break;
                    case 20:
                        this.paramSQLarcomext[20].Value = value;
                        break;
                    case 21:
                        this.paramSQLarcomext[21].Value = value;
                        break;
                    case 22:
                        this.paramSQLarcomext[22].Value = value;
                        break;
                }
            }
        }
        #endregion
    }
}
