/*
 * Holds one row of the prstdpay table in six SqlParameter objects, and passes that array by
 * reference to SqlInterface for each find, save, delete and reread. The typed properties and the
 * integer indexer read and write the same parameter values. Field values are therefore set before
 * Save and read after a successful Find. Open must run first, because it stores the table number
 * that every later SqlInterface call uses. _found and _status track whether the buffer holds a
 * located row, and Reread only goes to the database while _status is true.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
        public class Prstdpay : AbstractTable  {
        internal SqlInterface SqlInterface;

        /// <summary>
        /// _status and _found are both reset by Clear, Close, Delete and ZeroFile. Find, Save and
        /// Reread copy _found into _status, so the two flags always end up equal.
        /// </summary>
        internal bool _fileIsOpen, _found, _status;
        /// <summary>
        /// _tableNumber comes from Open. _openStatus is 0 after Close, 1 after Open or ZeroFile,
        /// and 3 after a successful Find. FileStat reports _fileMode.
        /// </summary>
        internal int _tableNumber, _fileMode, _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Element order is the column order: indexer position i maps to element i, and the array
        /// length (6) is the field count given to Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLprstdpay = new SqlParameter[6];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "prstdpay";
        /// <summary>
        /// Empty, so Contains and Ordinal pass a field count of 6 + 0 = 6.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];

        public Prstdpay(ref SqlInterface SQLInt) {
            SqlInterface = SQLInt;

            paramSQLprstdpay[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The size on each VarChar parameter is the value that MaxLength later receives, e.g.
            // 10 for EMPLOYEE_CODE and 5 for TRAN_CODE and BRANCH.
            paramSQLprstdpay[1] = new SqlParameter("@EMPLOYEE_CODE", SqlDbType.VarChar, 10);
            paramSQLprstdpay[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
            paramSQLprstdpay[3] = new SqlParameter("@TRAN_CODE", SqlDbType.VarChar, 5);
            paramSQLprstdpay[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLprstdpay[5] = new SqlParameter("@HRS_AMOUNT", SqlDbType.Decimal);

            // Gives every parameter a non-null value, so the getters' ToString and Convert calls
            // have something to work on straight after construction.
            Clear();
        }
		public int RECNUM {
			get {
				return Convert.ToInt32(paramSQLprstdpay[0].Value);
			}
			set {
				paramSQLprstdpay[0].Value = value;
			}
		}
		public string EMPLOYEE_CODE {
			get {
				// TrimEnd removes trailing padding, so a stored "AB   " comes back as "AB". The
				// setter stores the value untrimmed.
				return paramSQLprstdpay[1].Value.ToString().TrimEnd();
			}
			set {
				paramSQLprstdpay[1].Value = value;
			}
		}
		public decimal LINE_NO {
			get {
				return Convert.ToDecimal(paramSQLprstdpay[2].Value);
			}
			set {
				paramSQLprstdpay[2].Value = value;
			}
		}
		public string TRAN_CODE {
			get {
				return paramSQLprstdpay[3].Value.ToString().TrimEnd();
			}
			set {
				paramSQLprstdpay[3].Value = value;
			}
		}
		public string BRANCH {
			get {
				return paramSQLprstdpay[4].Value.ToString().TrimEnd();
			}
			set {
				paramSQLprstdpay[4].Value = value;
			}
		}
		public decimal HRS_AMOUNT {
			get {
				return Convert.ToDecimal(paramSQLprstdpay[5].Value);
			}
			set {
				paramSQLprstdpay[5].Value = value;
			}
		}

        /// <summary>
        /// Positions 0 to 5 use the same conversions as the named properties. Any other index
        /// returns String.Empty on get and is ignored on set.
        /// </summary>
        public object this[int index] {
            get {
                switch (index) {
                    case 0: 
						return Convert.ToInt32(paramSQLprstdpay[0].Value);
                    case 1: 
						return paramSQLprstdpay[1].Value.ToString().TrimEnd();
                    case 2: 
						return Convert.ToDecimal(paramSQLprstdpay[2].Value);
                    case 3: 
						return paramSQLprstdpay[3].Value.ToString().TrimEnd();
                    case 4: 
						return paramSQLprstdpay[4].Value.ToString().TrimEnd();
                    case 5: 
						return Convert.ToDecimal(paramSQLprstdpay[5].Value);
                    default:
                        return String.Empty;
                }
            }
            set {
				switch (index) {
                    case 0: 
						paramSQLprstdpay[0].Value = value;
						break;
                    case 1: 
						paramSQLprstdpay[1].Value = value;
						break;
                    case 2: 
						paramSQLprstdpay[2].Value = value;
						break;
                    case 3: 
						paramSQLprstdpay[3].Value = value;
						break;
                    case 4: 
						paramSQLprstdpay[4].Value = value;
						break;
                    case 5: 
						paramSQLprstdpay[5].Value = value;
						break;
				}	
            }
        }

        public override void Clear()
    {
		// Numeric columns go back to 0 and text columns to empty strings, which also zeroes
		// RECNUM.
		paramSQLprstdpay[0].Value = 0;
		paramSQLprstdpay[1].Value = String.Empty;
		paramSQLprstdpay[2].Value = 0;
		paramSQLprstdpay[3].Value = String.Empty;
		paramSQLprstdpay[4].Value = String.Empty;
		paramSQLprstdpay[5].Value = 0;
        _status = false;
        _found = false;
    }
        public override void Close()
    {
        _status = false;
        _found = false;
        _fileIsOpen = false;
        _openStatus = 0;
    }
        public override void Delete()
    {
        // The whole buffer is passed. Afterwards the field values still hold the deleted row, but
        // with _status false a Reread will not fetch it again.
        SqlInterface.SqlDeleteRecord(ref paramSQLprstdpay, _tableNumber);
        _status = false;
        _found = false;
    }
        /// <summary>
        /// Each shorter FileDef overload fills the arguments it lacks with local throwaway
        /// variables and forwards to the next longer one. Every overload therefore ends in the
        /// seven-argument version and one SqlGetTableStats call.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
    {
        int i = 0; int j = 0; int k = 0; int l = 0; int m = 0; string s = String.Empty;
        FileDef(ref CurrentNumberOfRows, ref i, ref j, ref k, ref l, ref m, ref s);
    }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
    {
        int i = 0; int j = 0; int k = 0; int l = 0; string s = String.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref i, ref j, ref k, ref l, ref s);
    }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
    {
        int i = 0; int j = 0; int k = 0; string s = String.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref i, ref j, ref k, ref s);
    }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
    {
        int i = 0; int j = 0; string s = String.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref i, ref j, ref s);
    }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
    {
        int i = 0; string s = String.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref i, ref s);
    }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
    {
        string s = String.Empty;
        FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref s);
    }
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
    {
        // Flags, FileVersion and CompressionTable are fixed here; only the four row and column
        // counts come from SqlInterface.
        Flags = 0;
        FileVersion = 1;
        CompressionTable = string.Empty;
        SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
    }
        public override void FileStat(ref string Filename, ref int OpenStatus)
    {
        int arg_FileMode = 0;
        FileStat(ref Filename, ref OpenStatus, ref arg_FileMode);
    }
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
    {
        Filename = _fileName;
        OpenStatus = _openStatus;
        FileMode = _fileMode;
    }
        public override void Find(ref bool FOUND, int relativeOperator, int index)
    {
        // relativeOperator and index are forwarded unchanged. On a miss, _openStatus keeps its
        // earlier value and only the flags turn false.
        _found = SqlInterface.SqlGetRecord(ref paramSQLprstdpay, _tableNumber, relativeOperator, index);
        _status = _found;
        if (_found) {
            _openStatus = 3;
        }
        FOUND = _found;
    }
        public override void Open()
    {
        _tableNumber = SqlInterface.SqlOpenTable("prstdpay");
        _fileIsOpen = true;
        _status = false;
        _openStatus = 1;
    }
        public override void Relate()
    {
    }
        public override void Reread() {
        // When _status is false nothing is fetched and _found stays false. Because the flags are
        // always equal, a Reread after a failed Find, Delete or Clear reports not found.
        if (_status) 
        {
            _found = SqlInterface.SqlReread(ref paramSQLprstdpay, _tableNumber);
        }
        _status = _found;
    }
        public override void Save()
    {
        _found = SqlInterface.SqlPutRecord(ref paramSQLprstdpay, _tableNumber);
        _status = _found;
    }
        public override void Unlock()
    {
        SqlInterface.SqlUnlock();
    }
        public override void ZeroFile()
    {
        // The truncate result is replaced by false on the next line, so Found() is false after
        // ZeroFile whatever the database returned. Clear then empties the buffer.
        _found = SqlInterface.SqlTruncateTable(_tableNumber);
        _status = false;
        _found = false;
        _openStatus = 1;
        Clear();
    }

        public void AddCurrentRowToTable(ref DataTable dt)
    {
        // Passes the parameter buffer, so the added row is built from the current field values.
        Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprstdpay);
    }

        public bool Contains(string ColumnName)
    {
        // The lookup uses SqlInterface's field-name list for this table number, so Open must have
        // set _tableNumber first.
        return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprstdpay.Length + (overlapFieldNumbers.Length));
    }

        public DataTable CreateDataTable()
    {
        // Uses _fileName, "prstdpay", as the table name and the parameter buffer for the columns.
        return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLprstdpay);
    }

        public bool Found()
    {
        return _found;
    }

        public int MaxLength(string ColumnName)
    {
        // Only the parameter definitions are passed, so the answer comes from the sizes declared
        // in the constructor rather than from the database.
        return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLprstdpay);
    }

        public int Ordinal(string ColumnName)
    {
        // Like Contains, this depends on the table number set by Open and on the field count of 6.
        return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprstdpay.Length + (overlapFieldNumbers.Length));
    }

        public int Precision(string ColumnName)
    {
        // The Decimal parameters are built without a precision or scale, so Precision and Scale
        // see only what the SqlParameter objects hold.
        return Brarara.Utilities.Precision(ColumnName, ref paramSQLprstdpay);
    }

        public int Scale(string ColumnName)
    {
        return Brarara.Utilities.Scale(ColumnName, ref paramSQLprstdpay);
    }

        public int TableNumber()
    {
        // Stays 0 until Open has run.
        return _tableNumber;
    }

	} // Prstdpay
	
} // Brarara
