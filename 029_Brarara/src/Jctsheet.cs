/*
 * Maps one row of the jctsheet SQL table onto an array of 27 SqlParameter objects that serves as
 * the current-record buffer. Open gets a table number from the shared SqlInterface. Find, Reread,
 * Save and Delete then pass that same parameter array by reference to SqlInterface, so reads fill
 * the buffer and writes send it. The _found and _status flags track whether the buffer holds a row
 * that was read or saved, and Reread relies on _status. Typed properties and a 28-position indexer
 * read and write the slots, where position 3 is a composite of the job number and cost head.
 */
using System;
using System.Data;

namespace Brarara
{
    public class Jctsheet : AbstractTable
    {
        #region Private Variables
        internal bool _fileIsOpen = false;
        internal bool _found = false;
        /// <summary>
        /// True only after a successful Find, Reread or Save; Reread goes to the database only
        /// while it is true, and Clear, Close, Delete and ZeroFile reset it to false.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Zero until Open stores the value returned by SqlOpenTable; every SqlInterface call here
        /// and the Contains and Ordinal lookups use it.
        /// </summary>
        internal int _tableNumber = 0;
        internal SqlInterface SqlInterface;
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Clear, the properties and the indexer all assume this slot order; indexer positions 4
        /// and up sit one above the slot they touch, because position 3 is the composite key.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLjctsheet = new System.Data.SqlClient.SqlParameter[27];

        /// <summary>
        /// Blank value that Clear puts in both date slots; it is assigned directly, not through the
        /// clamping setters.
        /// </summary>
        internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Earliest date SQL Server's datetime type stores; the DATE and SPARE_DATE setters raise
        /// any date not later than it to this value.
        /// </summary>
        internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "jctsheet";
        /// <summary>
        /// Never changed in this class, so FileStat always reports mode 0.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// Set to 0 by Close, to 1 by Open and ZeroFile, and to 3 after a Find that returns a row.
        /// </summary>
        internal int _openStatus = 0;
        /// <summary>
        /// Position 3 is the JOB_COST_HEAD composite, which has no slot of its own; its count is
        /// added to the 27 slots, so Contains and Ordinal search 28 field names.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[1] { 3 };

        #endregion

        public Jctsheet(ref SqlInterface SQLInt)
        {
            // Only the reference is kept, so this table shares its SqlInterface with every other
            // holder of that object.
            SqlInterface = SQLInt;

	        // VarChar sizes set the width each string slot declares; the Decimal slots get no
	        // precision or scale here.
	        paramSQLjctsheet[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
	        paramSQLjctsheet[1] = new System.Data.SqlClient.SqlParameter("@EMPLOYEE_CODE", System.Data.SqlDbType.VarChar,10);
	        paramSQLjctsheet[2] = new System.Data.SqlClient.SqlParameter("@DATE", System.Data.SqlDbType.DateTime);
	        paramSQLjctsheet[3] = new System.Data.SqlClient.SqlParameter("@JOB_NO", System.Data.SqlDbType.VarChar,10);
	        paramSQLjctsheet[4] = new System.Data.SqlClient.SqlParameter("@COST_HEAD", System.Data.SqlDbType.VarChar,5);
	        paramSQLjctsheet[5] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_CODE", System.Data.SqlDbType.VarChar,10);
	        paramSQLjctsheet[6] = new System.Data.SqlClient.SqlParameter("@CUSTOMER_BRANCH", System.Data.SqlDbType.VarChar,5);
	        paramSQLjctsheet[7] = new System.Data.SqlClient.SqlParameter("@PAY_CODE", System.Data.SqlDbType.VarChar,5);
	        paramSQLjctsheet[8] = new System.Data.SqlClient.SqlParameter("@PAY_BRANCH", System.Data.SqlDbType.VarChar,5);
	        paramSQLjctsheet[9] = new System.Data.SqlClient.SqlParameter("@PR_$_PER_HR", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[10] = new System.Data.SqlClient.SqlParameter("@COST_CODE", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[11] = new System.Data.SqlClient.SqlParameter("@CC_DESCRIPTION", System.Data.SqlDbType.VarChar,10);
	        paramSQLjctsheet[12] = new System.Data.SqlClient.SqlParameter("@CC_$_PER_HR", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[13] = new System.Data.SqlClient.SqlParameter("@ON_COST_PCNT", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[14] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar,30);
	        paramSQLjctsheet[15] = new System.Data.SqlClient.SqlParameter("@HOURS", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[16] = new System.Data.SqlClient.SqlParameter("@MINUTES", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[17] = new System.Data.SqlClient.SqlParameter("@PAY_DISSN", System.Data.SqlDbType.VarChar,10);
	        paramSQLjctsheet[18] = new System.Data.SqlClient.SqlParameter("@PAY_COST", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[19] = new System.Data.SqlClient.SqlParameter("@OVERHEADS_DISSN", System.Data.SqlDbType.VarChar,10);
	        paramSQLjctsheet[20] = new System.Data.SqlClient.SqlParameter("@OVERHEADS_COST", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[21] = new System.Data.SqlClient.SqlParameter("@BILLING_EXTN", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[22] = new System.Data.SqlClient.SqlParameter("@PROLL_TRANSFER", System.Data.SqlDbType.VarChar,1);
	        paramSQLjctsheet[23] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[24] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
	        paramSQLjctsheet[25] = new System.Data.SqlClient.SqlParameter("@SPARE_DATE", System.Data.SqlDbType.DateTime);
	        paramSQLjctsheet[26] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar,100);


            // Gives every slot a non-null typed Value, so the getters have something to convert
            // before the first read.
            Clear();
        }

        #region Mandatory

        public override void Clear()
        {
            // Numeric slots get a boxed int 0 rather than a decimal; the Decimal getters go
            // through Convert.ToDecimal, so they still return 0.
            paramSQLjctsheet[0].Value = 0;
            paramSQLjctsheet[1].Value = string.Empty; 
            paramSQLjctsheet[2].Value = _baseDate; 
            paramSQLjctsheet[3].Value = string.Empty; 
            paramSQLjctsheet[4].Value = string.Empty; 
            paramSQLjctsheet[5].Value = string.Empty; 
            paramSQLjctsheet[6].Value = string.Empty; 
            paramSQLjctsheet[7].Value = string.Empty; 
            paramSQLjctsheet[8].Value = string.Empty; 
            paramSQLjctsheet[9].Value = 0; 
            paramSQLjctsheet[10].Value = 0; 
            paramSQLjctsheet[11].Value = string.Empty; 
            paramSQLjctsheet[12].Value = 0; 
            paramSQLjctsheet[13].Value = 0; 
            paramSQLjctsheet[14].Value = string.Empty; 
            paramSQLjctsheet[15].Value = 0; 
            paramSQLjctsheet[16].Value = 0; 
            paramSQLjctsheet[17].Value = string.Empty; 
            paramSQLjctsheet[18].Value = 0; 
            paramSQLjctsheet[19].Value = string.Empty; 
            paramSQLjctsheet[20].Value = 0; 
            paramSQLjctsheet[21].Value = 0; 
            paramSQLjctsheet[22].Value = string.Empty; 
            paramSQLjctsheet[23].Value = 0; 
            paramSQLjctsheet[24].Value = 0; 
            paramSQLjctsheet[25].Value = _baseDate;
            paramSQLjctsheet[26].Value = string.Empty; 

            // Dropping both flags means a Reread right after Clear does not query the database.
            _status = false;
            _found = false;
        }

        public override void Close()
        {
            // Only local flags are reset; no SqlInterface call is made and _tableNumber is kept,
            // so the buffer values and the table number survive.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public override void Delete()
        {
            // Hands the whole current buffer to SqlDeleteRecord; the values stay in the buffer
            // afterwards, but the cleared flags stop Reread from fetching them again.
            SqlInterface.SqlDeleteRecord(ref paramSQLjctsheet, _tableNumber);
            _status = false;
            _found = false;
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, FileVersion and CompressionTable are constants here (0, 1 and empty); only
            // the row and column figures come from SqlGetTableStats for the opened table.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = "";

            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Each shorter overload supplies throwaway locals for the outputs it omits and delegates
        /// to the seven-argument version, so every overload makes one SqlGetTableStats call.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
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

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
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

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // The file mode is discarded; it is always 0 here.
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index go to SqlGetRecord unchanged; on a miss _openStatus keeps
            // its earlier value.
            _found = SqlInterface.SqlGetRecord(ref paramSQLjctsheet, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        public override void Open()
        {
            // Must run before any other database call, since it sets the _tableNumber those calls
            // use; it reads no row, and _found keeps its previous value.
            _tableNumber = SqlInterface.SqlOpenTable(_fileName);
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        public override void Reread()
        {
            // Without a current record (_status false) nothing is fetched, and _status simply
            // takes whatever _found holds.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLjctsheet, _tableNumber);
            }

            _status = _found;
        }
        public override void Save()
        {
            // _found is overwritten with SqlPutRecord's result, so Found() after Save tells
            // whether the write succeeded, not whether a row was read.
            _found = SqlInterface.SqlPutRecord(ref paramSQLjctsheet, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
             // No table number is passed, so nothing in this class limits the unlock to this
             // table.
             SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            // Afterwards both flags are false, _openStatus is back to 1 as after Open, and the
            // buffer holds Clear's defaults.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }
        #endregion
        #region Optional
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Utilities receives only the parameter array, so the row comes from the in-memory
            // buffer, not from a new database read.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjctsheet);
        }
        public bool Contains(string ColumnName)
        {
            // The count passed is 27 + 1 = 28, matching the indexer's positions; the search runs
            // over SqlInterface.NexusFieldNames for _tableNumber, so Open must come first.
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjctsheet.Length + overlapFieldNumbers.Length);
        }

        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLjctsheet);
        }
        public bool Found()
        {
            // Reflects the last Find, Reread, Save or reset; after Save it means the write
            // succeeded.
            return _found;
        }
        public int MaxLength(string ColumnName)
        {
            // MaxLength, Precision and Scale get only the column name and the parameter array,
            // with no table number, so they do not depend on Open.
            return Utilities.MaxLength(ColumnName, ref paramSQLjctsheet);
        }
        public int Ordinal(string ColumnName)
        {
            // Searches the same 28 field names as Contains.
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLjctsheet.Length + overlapFieldNumbers.Length);
        }
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLjctsheet);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLjctsheet);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

  	    #endregion

		public Int32 RECNUM {
			// Getters convert whatever object is stored; the indexer can store a string, so "42"
			// reads back here as 42, while a non-numeric string makes Convert throw.
			get{return Convert.ToInt32(paramSQLjctsheet[0].Value);}
			set{paramSQLjctsheet[0].Value = value;}
		}
		public string EMPLOYEE_CODE {
			// String getters trim trailing blanks only, so a padded value, such as the
			// 10-character JOB_NO written by JOB_COST_HEAD, reads back without its padding.
			get{return paramSQLjctsheet[1].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[1].Value = value;}
		}
		public DateTime DATE {
			get{return Convert.ToDateTime(paramSQLjctsheet[2].Value);}
			// A date not later than 1753-01-01, such as DateTime.MinValue, is stored as
			// 1753-01-01, while 1900-01-01 passes through unchanged.
			set{paramSQLjctsheet[2].Value = (Convert.ToDateTime(value)>_sqlMinDate? value:_sqlMinDate);}
		}
		public string JOB_COST_HEAD {
			// JOB_NO is padded or cut to 10 characters and followed by COST_HEAD cut to 5 and
			// trimmed; JOB_NO "J12" with COST_HEAD "LAB" gives "J12" plus seven spaces, then
			// "LAB".
			get{return JOB_NO.PadRight(10).Substring(0,10)+COST_HEAD.PadRight(5).Substring(0,5).TrimEnd();}
			set{
                // The value is padded to 15 and split at fixed offsets: "J12" plus seven spaces
                // plus "LAB" sets JOB_NO to the first 10 characters and COST_HEAD to "LAB  ".
                // Anything past 15 characters is dropped, the old contents are replaced rather
                // than merged, and a null value throws at ToString.
                JOB_NO = JOB_NO.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(0, 10)).Substring(0, 10);
                COST_HEAD = COST_HEAD.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(10, 5)).Substring(0, 5);
            }
		}
		public string JOB_NO {
			get{return paramSQLjctsheet[3].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[3].Value = value;}
		}
		public string COST_HEAD {
			get{return paramSQLjctsheet[4].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[4].Value = value;}
		}
		public string CUSTOMER_CODE {
			get{return paramSQLjctsheet[5].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[5].Value = value;}
		}
		public string CUSTOMER_BRANCH {
			get{return paramSQLjctsheet[6].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[6].Value = value;}
		}
		public string PAY_CODE {
			get{return paramSQLjctsheet[7].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[7].Value = value;}
		}
		public string PAY_BRANCH {
			get{return paramSQLjctsheet[8].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[8].Value = value;}
		}
		public Decimal PR_S_PER_HR {
			get{return Convert.ToDecimal(paramSQLjctsheet[9].Value);}
			set{paramSQLjctsheet[9].Value = value;}
		}
		public Decimal COST_CODE {
			get{return Convert.ToDecimal(paramSQLjctsheet[10].Value);}
			set{paramSQLjctsheet[10].Value = value;}
		}
		public string CC_DESCRIPTION {
			get{return paramSQLjctsheet[11].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[11].Value = value;}
		}
		public Decimal CC_S_PER_HR {
			get{return Convert.ToDecimal(paramSQLjctsheet[12].Value);}
			set{paramSQLjctsheet[12].Value = value;}
		}
		public Decimal ON_COST_PCNT {
			get{return Convert.ToDecimal(paramSQLjctsheet[13].Value);}
			set{paramSQLjctsheet[13].Value = value;}
		}
		public string DESCRIPTION {
			get{return paramSQLjctsheet[14].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[14].Value = value;}
		}
		public Decimal HOURS {
			get{return Convert.ToDecimal(paramSQLjctsheet[15].Value);}
			set{paramSQLjctsheet[15].Value = value;}
		}
		public Decimal MINUTES {
			get{return Convert.ToDecimal(paramSQLjctsheet[16].Value);}
			set{paramSQLjctsheet[16].Value = value;}
		}
		public string PAY_DISSN {
			get{return paramSQLjctsheet[17].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[17].Value = value;}
		}
		public Decimal PAY_COST {
			get{return Convert.ToDecimal(paramSQLjctsheet[18].Value);}
			set{paramSQLjctsheet[18].Value = value;}
		}
		public string OVERHEADS_DISSN {
			get{return paramSQLjctsheet[19].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[19].Value = value;}
		}
		public Decimal OVERHEADS_COST {
			get{return Convert.ToDecimal(paramSQLjctsheet[20].Value);}
			set{paramSQLjctsheet[20].Value = value;}
		}
		public Decimal BILLING_EXTN {
			get{return Convert.ToDecimal(paramSQLjctsheet[21].Value);}
			set{paramSQLjctsheet[21].Value = value;}
		}
		public string PROLL_TRANSFER {
			get{return paramSQLjctsheet[22].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[22].Value = value;}
		}
		public Decimal EDIT_STATUS {
			get{return Convert.ToDecimal(paramSQLjctsheet[23].Value);}
			set{paramSQLjctsheet[23].Value = value;}
		}
		public Decimal SPARE_NUM_1 {
			get{return Convert.ToDecimal(paramSQLjctsheet[24].Value);}
			set{paramSQLjctsheet[24].Value = value;}
		}
		public DateTime SPARE_DATE {
			get{return Convert.ToDateTime(paramSQLjctsheet[25].Value);}
			// Same clamp as DATE: any date not later than 1753-01-01 is stored as that date.
			set{paramSQLjctsheet[25].Value = (Convert.ToDateTime(value)>_sqlMinDate? value:_sqlMinDate);}
		}
		public string SPARE_STR {
			get{return paramSQLjctsheet[26].Value.ToString().TrimEnd();}
			set{paramSQLjctsheet[26].Value = value;}
		}

		/// <summary>
		/// Positions 0 to 2 match slots 0 to 2, position 3 is the composite, and positions 4 to 27
		/// map to slots 3 to 26; an unknown position reads as an empty string and is ignored on
		/// write.
		/// </summary>
		public object this[int index] {
			get {
				switch (index) {
					case 0: return Convert.ToInt32(paramSQLjctsheet[0].Value);//RECNUM
					case 1: return paramSQLjctsheet[1].Value.ToString().TrimEnd();//EMPLOYEE_CODE
					case 2: return Convert.ToDateTime(paramSQLjctsheet[2].Value);//DATE
					case 3: return JOB_NO.PadRight(10).Substring(0,10)+COST_HEAD.PadRight(5).Substring(0,5).TrimEnd();//JOB_COST_HEAD
					case 4: return paramSQLjctsheet[3].Value.ToString().TrimEnd();//JOB_NO
					case 5: return paramSQLjctsheet[4].Value.ToString().TrimEnd();//COST_HEAD
					case 6: return paramSQLjctsheet[5].Value.ToString().TrimEnd();//CUSTOMER_CODE
					case 7: return paramSQLjctsheet[6].Value.ToString().TrimEnd();//CUSTOMER_BRANCH
					case 8: return paramSQLjctsheet[7].Value.ToString().TrimEnd();//PAY_CODE
					case 9: return paramSQLjctsheet[8].Value.ToString().TrimEnd();//PAY_BRANCH
					case 10: return Convert.ToDecimal(paramSQLjctsheet[9].Value);//PR_S_PER_HR
					case 11: return Convert.ToDecimal(paramSQLjctsheet[10].Value);//COST_CODE
					case 12: return paramSQLjctsheet[11].Value.ToString().TrimEnd();//CC_DESCRIPTION
					case 13: return Convert.ToDecimal(paramSQLjctsheet[12].Value);//CC_S_PER_HR
					case 14: return Convert.ToDecimal(paramSQLjctsheet[13].Value);//ON_COST_PCNT
					case 15: return paramSQLjctsheet[14].Value.ToString().TrimEnd();//DESCRIPTION
					case 16: return Convert.ToDecimal(paramSQLjctsheet[15].Value);//HOURS
					case 17: return Convert.ToDecimal(paramSQLjctsheet[16].Value);//MINUTES
					case 18: return paramSQLjctsheet[17].Value.ToString().TrimEnd();//PAY_DISSN
					case 19: return Convert.ToDecimal(paramSQLjctsheet[18].Value);//PAY_COST
					case 20: return paramSQLjctsheet[19].Value.ToString().TrimEnd();//OVERHEADS_DISSN
					case 21: return Convert.ToDecimal(paramSQLjctsheet[20].Value);//OVERHEADS_COST
					case 22: return Convert.ToDecimal(paramSQLjctsheet[21].Value);//BILLING_EXTN
					case 23: return paramSQLjctsheet[22].Value.ToString().TrimEnd();//PROLL_TRANSFER
					case 24: return Convert.ToDecimal(paramSQLjctsheet[23].Value);//EDIT_STATUS
					case 25: return Convert.ToDecimal(paramSQLjctsheet[24].Value);//SPARE_NUM_1
					case 26: return Convert.ToDateTime(paramSQLjctsheet[25].Value);//SPARE_DATE
					case 27: return paramSQLjctsheet[26].Value.ToString().TrimEnd();//SPARE_STR
					default: return string.Empty;
				}
			}
			set {
				switch (index) {
					case 0: 
						// Most setters store the object as given, without conversion, so its type
						// is only checked when a getter converts it.
						paramSQLjctsheet[0].Value = value;
						break;//RECNUM
					case 1: 
						paramSQLjctsheet[1].Value = value;
						break;//EMPLOYEE_CODE
					case 2: 
						// Convert.ToDateTime accepts a DateTime or a parseable string, but a later
						// date is stored as the raw value, not the converted one, so a date string
						// stays a string in the slot.
						paramSQLjctsheet[2].Value = (Convert.ToDateTime(value)>_sqlMinDate? value:_sqlMinDate);
						break;//DATE
					case 3: 
                        // Same fixed-offset split as the JOB_COST_HEAD setter, written through the
                        // JOB_NO and COST_HEAD properties.
                        JOB_NO = JOB_NO.PadRight(10).Remove(0, 10).Insert(0, value.ToString().PadRight(15).Substring(0, 10)).Substring(0, 10);
                        COST_HEAD = COST_HEAD.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(15).Substring(10, 5)).Substring(0, 5);
                        break;//JOB_COST_HEAD
					case 4: 
						paramSQLjctsheet[3].Value = value;
						break;//JOB_NO
					case 5: 
						paramSQLjctsheet[4].Value = value;
						break;//COST_HEAD
					case 6: 
						paramSQLjctsheet[5].Value = value;
						break;//CUSTOMER_CODE
					case 7: 
						paramSQLjctsheet[6].Value = value;
						break;//CUSTOMER_BRANCH
					case 8: 
						paramSQLjctsheet[7].Value = value;
						break;//PAY_CODE
					case 9: 
						paramSQLjctsheet[8].Value = value;
						break;//PAY_BRANCH
					case 10: 
						paramSQLjctsheet[9].Value = value;
						break;//PR_S_PER_HR
					case 11: 
						paramSQLjctsheet[10].Value = value;
						break;//COST_CODE
					case 12: 
						paramSQLjctsheet[11].Value = value;
						break;//CC_DESCRIPTION
					case 13: 
						paramSQLjctsheet[12].Value = value;
						break;//CC_S_PER_HR
					case 14: 
						paramSQLjctsheet[13].Value = value;
						break;//ON_COST_PCNT
					case 15: 
						paramSQLjctsheet[14].Value = value;
						break;//DESCRIPTION
					case 16: 
						paramSQLjctsheet[15].Value = value;
						break;//HOURS
					case 17: 
						paramSQLjctsheet[16].Value = value;
						break;//MINUTES
					case 18: 
						paramSQLjctsheet[17].Value = value;
						break;//PAY_DISSN
					case 19: 
						paramSQLjctsheet[18].Value = value;
						break;//PAY_COST
					case 20: 
						paramSQLjctsheet[19].Value = value;
						break;//OVERHEADS_DISSN
					case 21: 
						paramSQLjctsheet[20].Value = value;
						break;//OVERHEADS_COST
					case 22: 
						paramSQLjctsheet[21].Value = value;
						break;//BILLING_EXTN
					case 23: 
						paramSQLjctsheet[22].Value = value;
						break;//PROLL_TRANSFER
					case 24: 
						paramSQLjctsheet[23].Value = value;
						break;//EDIT_STATUS
					case 25: 
						paramSQLjctsheet[24].Value = value;
						break;//SPARE_NUM_1
					case 26: 
						// Same clamp as position 2: the raw value is kept if it is later than
						// 1753-01-01, otherwise that minimum is stored.
						paramSQLjctsheet[25].Value = (Convert.ToDateTime(value)>_sqlMinDate? value:_sqlMinDate);
						break;//SPARE_DATE
					case 27: 
						paramSQLjctsheet[26].Value = value;
						break;//SPARE_STR
						
				}
			}
		}
    }
}
