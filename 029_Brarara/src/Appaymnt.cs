/*
 * Maps one row of the appaymnt table onto an array of 23 SQL parameters that serves as the
 * current-record buffer. Open obtains a table number from SqlInterface, and Find, Reread, Save,
 * Delete, ZeroFile and FileDef pass that number with the shared array to SqlInterface calls; until
 * Open runs the number stays 0. The typed properties and the integer indexer read and write the
 * same array slots, so what a setter leaves there is what the next call receives, and what a call
 * leaves there is what the getters return. The _found, _status and _openStatus flags record the
 * outcome of the last call, and _status decides whether Reread queries at all.
 */
namespace Brarara
{
	using System;
	using System.Data;
	using System.Data.Odbc;
	using System.Data.SqlClient;
	
	public class Appaymnt : AbstractTable
	{
		internal bool _fileIsOpen = false;
			
		/// <summary>
		/// Holds the result of the last Find, Save or Reread and is returned by Found(); Clear,
		/// Delete, Close and ZeroFile reset it to false.
		/// </summary>
		internal bool _found = false;
			
		/// <summary>
		/// Mirrors _found after each lookup or write; Reread only queries the database while it is
		/// true.
		/// </summary>
		internal bool _status = false;
			
		/// <summary>
		/// Assigned only by Open, and every SqlInterface call plus TableNumber() use it, so before
		/// Open they all see 0.
		/// </summary>
		internal int _tableNumber = 0;
		internal int _fileMode = 0;
		/// <summary>
		/// 0 after construction or Close, 1 after Open or ZeroFile, 3 after a Find that succeeds;
		/// FileStat reports it as OpenStatus.
		/// </summary>
		internal int _openStatus = 0;
		internal Utilities Utilities = new Utilities();
		
		internal SqlParameter[] paramSQLappaymnt = new SqlParameter[23];
	
		/// <summary>
		/// Clear writes this into DATE_PAID directly, without going through the setter's lower
		/// bound.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
			
		/// <summary>
		/// Lower bound applied by both DATE_PAID setters; it is the earliest date the SQL Server
		/// datetime type accepts.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
			
		/// <summary>
		/// Returned by FileStat and used as the DataTable name by CreateDataTable; Open passes the
		/// same text as a literal.
		/// </summary>
		internal String _fileName = "appaymnt";
			

		internal SqlInterface SqlInterface;
		
		/// <summary>
		/// Clear must run after the parameters are built, because a new SqlParameter has a null
		/// Value and the string getters call Value.ToString(), which throws on null.
		/// </summary>
		public Appaymnt(ref SqlInterface SQLInt)
		{
			this.SqlInterface = SQLInt;
			paramSQLappaymnt[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
			paramSQLappaymnt[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
			paramSQLappaymnt[2] = new SqlParameter("@CREDITOR", SqlDbType.VarChar, 10);
			paramSQLappaymnt[3] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar, 20);
			paramSQLappaymnt[4] = new SqlParameter("@TYPE", SqlDbType.VarChar, 2);
			paramSQLappaymnt[5] = new SqlParameter("@DATE_PAID", SqlDbType.DateTime);
			paramSQLappaymnt[6] = new SqlParameter("@BANK", SqlDbType.VarChar, 5);
			paramSQLappaymnt[7] = new SqlParameter("@CHEQUE_NO", SqlDbType.VarChar, 20);
			paramSQLappaymnt[8] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 30);
			paramSQLappaymnt[9] = new SqlParameter("@INVOICE_NO", SqlDbType.VarChar, 20);
			paramSQLappaymnt[10] = new SqlParameter("@LOCAL_TOTAL", SqlDbType.Decimal);
			paramSQLappaymnt[11] = new SqlParameter("@PAYMENT_TOTAL", SqlDbType.Decimal);
			paramSQLappaymnt[12] = new SqlParameter("@PAYMENT_RATE", SqlDbType.Decimal);
			paramSQLappaymnt[13] = new SqlParameter("@APPLY_TOTAL", SqlDbType.Decimal);
			paramSQLappaymnt[14] = new SqlParameter("@INVOICE_RATE", SqlDbType.Decimal);
			paramSQLappaymnt[15] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
			paramSQLappaymnt[16] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
			paramSQLappaymnt[17] = new SqlParameter("@WHT_FLAG", SqlDbType.VarChar, 1);
			paramSQLappaymnt[18] = new SqlParameter("@WHT_PMNTS_REV", SqlDbType.VarChar, 1);
			paramSQLappaymnt[19] = new SqlParameter("@REFUND_TRAN", SqlDbType.VarChar, 20);
			paramSQLappaymnt[20] = new SqlParameter("@PAID_TA_TYPE", SqlDbType.VarChar, 2);
			paramSQLappaymnt[21] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
			paramSQLappaymnt[22] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
			Clear();
		}
		
		/// <summary>
		/// Resets every slot to an empty string, zero or _baseDate according to its type and drops
		/// both flags, so a Save right after Clear hands SqlPutRecord blank values rather than the
		/// last record read.
		/// </summary>
		public override void  Clear()
		{
			paramSQLappaymnt[0].Value = 0;
			paramSQLappaymnt[1].Value = String.Empty;
			paramSQLappaymnt[2].Value = String.Empty;
			paramSQLappaymnt[3].Value = String.Empty;
			paramSQLappaymnt[4].Value = String.Empty;
			paramSQLappaymnt[5].Value = _baseDate;
			paramSQLappaymnt[6].Value = String.Empty;
			paramSQLappaymnt[7].Value = String.Empty;
			paramSQLappaymnt[8].Value = String.Empty;
			paramSQLappaymnt[9].Value = String.Empty;
			paramSQLappaymnt[10].Value = 0;
			paramSQLappaymnt[11].Value = 0;
			paramSQLappaymnt[12].Value = 0;
			paramSQLappaymnt[13].Value = 0;
			paramSQLappaymnt[14].Value = 0;
			paramSQLappaymnt[15].Value = 0;
			paramSQLappaymnt[16].Value = 0;
			paramSQLappaymnt[17].Value = String.Empty;
			paramSQLappaymnt[18].Value = String.Empty;
			paramSQLappaymnt[19].Value = String.Empty;
			paramSQLappaymnt[20].Value = String.Empty;
			paramSQLappaymnt[21].Value = 0;
			paramSQLappaymnt[22].Value = String.Empty;
			_status = false;
			_found = false;
		}
		
		/// <summary>
		/// Only resets flags; the table number and the values in the buffer stay as they were.
		/// </summary>
		public override void  Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}
		
		/// <summary>
		/// Hands the whole buffer to SqlDeleteRecord, then drops both flags, so a following Reread
		/// does no query until another Find or Save succeeds.
		/// </summary>
		public override void  Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLappaymnt, _tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// The shorter FileDef overloads supply throwaway locals for outputs they do not expose and
		/// delegate to the seven-argument form, so callers receive only the values they passed by
		/// ref.
		/// </summary>
		public override void FileDef(ref Int32 CurrentNumberOfRows)
		{
			Int32 MaximumNumberOfRows = 0;
			Int32 NumberOfColumns = 0;
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			Int32 NumberOfColumns = 0;
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			Int32 RowLength = 0;
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			Int32 Flags = 0;
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			Int32 FileVersion = 0;
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			String CompressionTable = String.Empty;
			
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}
		/// <summary>
		/// Flags, FileVersion and CompressionTable come back as 0, 1 and empty whatever the caller
		/// passed in; only the row and column figures come from SqlGetTableStats for the current
		/// table number.
		/// </summary>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = "";
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}
		/// <summary>
		/// Delegates with a local FileMode that is then discarded.
		/// </summary>
		public override void FileStat(ref String Filename, ref Int32 OpenStatus)
		{
			Int32 FileMode = 0;
			
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}
		
		/// <summary>
		/// Reports cached state only; no database call is made.
		/// </summary>
		public override void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}
		/// <summary>
		/// relativeOperator and index go unchanged to SqlGetRecord along with the buffer; a miss
		/// sets FOUND, _found and _status false but leaves _openStatus at its previous value, while
		/// a hit sets it to 3.
		/// </summary>
		public override void Find(ref bool FOUND, Int32 relativeOperator, Int32 index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLappaymnt, _tableNumber, relativeOperator, index);
			_status = _found;
			if (_found)
			{
				_openStatus = 3;
			}
			FOUND = _found;
		}
		
		/// <summary>
		/// Must run before any record call because it is the only place _tableNumber is set; _found
		/// keeps its old value, but _status false stops Reread from querying.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("appaymnt");
			_fileIsOpen = true;
			_status = false;
		    _openStatus= 1;
		}
		
		public override void Relate()
		{
			
		}
		
		/// <summary>
		/// With _status true, the SqlReread result becomes both flags; with _status false no query
		/// runs and _status copies _found, which after Clear, Delete, Close or ZeroFile is false,
		/// so it stays false.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLappaymnt, _tableNumber);
			}
			_status = _found;
		}
		
		/// <summary>
		/// A failed SqlPutRecord leaves both flags false, which blocks Reread until a later Find or
		/// Save succeeds.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLappaymnt, _tableNumber);
			_status = _found;
		}
		
		/// <summary>
		/// Takes no table number, so it does not depend on Open and leaves this object's flags
		/// untouched.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}
		
		/// <summary>
		/// Both flags end false whatever SqlTruncateTable returned, _openStatus goes back to 1 as
		/// after Open, and Clear empties the buffer.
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
		/// Passes the current buffer to Utilities, so the row added reflects whatever the last
		/// Find, Clear or setter left there.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLappaymnt);
		}
		
		/// <summary>
		/// The field count passed is the parameter count plus overlapFieldNumbers.Length, here 23 +
		/// 0 = 23, looked up in SqlInterface.NexusFieldNames under the current table number.
		/// </summary>
		public bool Contains(String ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLappaymnt.Length + overlapFieldNumbers.Length);
		}
		
		/// <summary>
		/// Passes _fileName as the table name and the parameter array for the column definitions.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLappaymnt);
		}

		public bool Found()
		{
			return _found;
		}

		/// <summary>
		/// MaxLength, Precision and Scale pass only the parameter array, not SqlInterface or the
		/// table number.
		/// </summary>
		public Int32 MaxLength(String ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLappaymnt);
		}
		
		/// <summary>
		/// Uses the same field count as Contains, 23 for this table.
		/// </summary>
		public Int32 Ordinal(String ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLappaymnt.Length + overlapFieldNumbers.Length);
		}
		
		public Int32 Precision(String ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLappaymnt);
		}
		
		public Int32 Scale(String ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLappaymnt);
		}
		
		/// <summary>
		/// Empty, so it adds nothing to the field counts in Contains and Ordinal.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[0];
		
		public Int32 TableNumber()
		{
			return _tableNumber;
		}

		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:1 - Payment Apply Record Number
		/// </summary>
		public Int32 RECNUM
		{
			get
			{
				// Convert.ToInt32 accepts the boxed int Clear stores as well as other numeric
				// types the indexer may have placed here.
				return Convert.ToInt32(paramSQLappaymnt[0].Value);
			}
			set
			{
				paramSQLappaymnt[0].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:2 - Branch
		/// </summary>
		public string BRANCH
		{
			get
			{
				// Every string getter trims trailing whitespace, so a stored "AB   " reads back as
				// "AB"; the setters store values untrimmed.
				return paramSQLappaymnt[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[1].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:3 - Creditor
		/// </summary>
		public string CREDITOR
		{
			get
			{
				return paramSQLappaymnt[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[2].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:4 - Transaction Number
		/// </summary>
		public string TRAN_NO
		{
			get
			{
				return paramSQLappaymnt[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[3].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:5 - Transaction Type
		/// 'DE' = Debit
		/// 'CR' = Credit
		/// </summary>
		public string TYPE
		{
			get
			{
				return paramSQLappaymnt[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[4].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:6 - Date Paid
		/// </summary>
		public DateTime DATE_PAID
		{
			get
			{
				return Convert.ToDateTime(paramSQLappaymnt[5].Value);
			}
			set
			{
				// Values on or before 1753-01-01 are replaced by _sqlMinDate; for example
				// DateTime.MinValue is stored as 1753-01-01, while 1900-01-01 passes through
				// unchanged.
				paramSQLappaymnt[5].Value = Convert.ToDateTime(value)>_sqlMinDate? value : _sqlMinDate;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:7 - Bank
		/// </summary>
		public string BANK
		{
			get
			{
				return paramSQLappaymnt[6].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[6].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:8 - Cheque No.
		/// </summary>
		public string CHEQUE_NO
		{
			get
			{
				return paramSQLappaymnt[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[7].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:9 - Description
		/// </summary>
		public string DESCRIPTION
		{
			get
			{
				return paramSQLappaymnt[8].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[8].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:10 - Invoice No.
		/// </summary>
		public string INVOICE_NO
		{
			get
			{
				return paramSQLappaymnt[9].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[9].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:11 - Local total
		/// </summary>
		public decimal LOCAL_TOTAL
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[10].Value);
			}
			set
			{
				paramSQLappaymnt[10].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:12 - Total Payment Amount
		/// </summary>
		public decimal PAYMENT_TOTAL
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[11].Value);
			}
			set
			{
				paramSQLappaymnt[11].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:13 - Payment Rate
		/// </summary>
		public decimal PAYMENT_RATE
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[12].Value);
			}
			set
			{
				paramSQLappaymnt[12].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:14 - Total Payment Applied Amount
		/// </summary>
		public decimal APPLY_TOTAL
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[13].Value);
			}
			set
			{
				paramSQLappaymnt[13].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:15 - Invoice Rate
		/// </summary>
		public decimal INVOICE_RATE
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[14].Value);
			}
			set
			{
				paramSQLappaymnt[14].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:16 - Period raised (MMYY)
		/// </summary>
		public decimal PERIOD_RAISED
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[15].Value);
			}
			set
			{
				paramSQLappaymnt[15].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:17 - Year raised (YY)
		/// </summary>
		public decimal YEAR_RAISED
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[16].Value);
			}
			set
			{
				paramSQLappaymnt[16].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:18 - WHT flag
		/// </summary>
		public string WHT_FLAG
		{
			get
			{
				return paramSQLappaymnt[17].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[17].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:19 - WHT flag for Payment withhold
		/// </summary>
		public string WHT_PMNTS_REV
		{
			get
			{
				return paramSQLappaymnt[18].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[18].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:20 - Refund Transaction Number
		/// </summary>
		public string REFUND_TRAN
		{
			get
			{
				return paramSQLappaymnt[19].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[19].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:21 - Paid TA  Transaction Type
		/// 
		/// Used when a payment to a TA or a sub contractor has been made. May also be
		/// used within rent payments to identify which type of payee this is.
		/// </summary>
		public string PAID_TA_TYPE
		{
			get
			{
				return paramSQLappaymnt[20].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[20].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:22 - Edit status
		/// </summary>
		public decimal EDIT_STATUS
		{
			get
			{
				return Convert.ToDecimal(paramSQLappaymnt[21].Value);
			}
			set
			{
				paramSQLappaymnt[21].Value = value;
			}
		}
		
		/// <summary>
		/// R:\ADMIN\appaymnt.v3d:23 - Spare string
		/// </summary>
		public string SPARE_STR
		{
			get
			{
				return paramSQLappaymnt[22].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLappaymnt[22].Value = value;
			}
		}
		
		/// <summary>
		/// Index n reads slot n with the same conversion as the matching property, e.g. this[5]
		/// returns DATE_PAID as a DateTime.
		/// </summary>
		public object this[Int32 index]
		{
			get
			{
				
				switch (index)
					{
						case 0: return Convert.ToInt32(paramSQLappaymnt[0].Value);
						case 1: return paramSQLappaymnt[1].Value.ToString().TrimEnd();
						case 2: return paramSQLappaymnt[2].Value.ToString().TrimEnd();
						case 3: return paramSQLappaymnt[3].Value.ToString().TrimEnd();
						case 4: return paramSQLappaymnt[4].Value.ToString().TrimEnd();
						case 5: return Convert.ToDateTime(paramSQLappaymnt[5].Value);
						case 6: return paramSQLappaymnt[6].Value.ToString().TrimEnd();
						case 7: return paramSQLappaymnt[7].Value.ToString().TrimEnd();
						case 8: return paramSQLappaymnt[8].Value.ToString().TrimEnd();
						case 9: return paramSQLappaymnt[9].Value.ToString().TrimEnd();
						case 10: return Convert.ToDecimal(paramSQLappaymnt[10].Value);
						case 11: return Convert.ToDecimal(paramSQLappaymnt[11].Value);
						case 12: return Convert.ToDecimal(paramSQLappaymnt[12].Value);
						case 13: return Convert.ToDecimal(paramSQLappaymnt[13].Value);
						case 14: return Convert.ToDecimal(paramSQLappaymnt[14].Value);
						case 15: return Convert.ToDecimal(paramSQLappaymnt[15].Value);
						case 16: return Convert.ToDecimal(paramSQLappaymnt[16].Value);
						case 17: return paramSQLappaymnt[17].Value.ToString().TrimEnd();
						case 18: return paramSQLappaymnt[18].Value.ToString().TrimEnd();
						case 19: return paramSQLappaymnt[19].Value.ToString().TrimEnd();
						case 20: return paramSQLappaymnt[20].Value.ToString().TrimEnd();
						case 21: return Convert.ToDecimal(paramSQLappaymnt[21].Value);
						case 22: return paramSQLappaymnt[22].Value.ToString().TrimEnd();
						// Out-of-range indexes return an empty string instead of throwing.
						default : return String.Empty;
					}
			}
			set
			{
	
			
				// Values are stored as given, without the conversion the getter applies; an index
				// outside 0 to 22 matches no case and is ignored.
				switch (index)
				{
					case 0: paramSQLappaymnt[0].Value = value;
						break;
					case 1: paramSQLappaymnt[1].Value = value;
						break;
					case 2: paramSQLappaymnt[2].Value = value;
						break;
					case 3: paramSQLappaymnt[3].Value = value;
						break;
					case 4: paramSQLappaymnt[4].Value = value;
						break;
					// Convert.ToDateTime only feeds the comparison: a value after 1753-01-01 is
					// stored as the original object, so a date string stays a string, and a value
					// that cannot convert throws.
					case 5: paramSQLappaymnt[5].Value = Convert.ToDateTime(value)>_sqlMinDate? value : _sqlMinDate;
						break;
					case 6: paramSQLappaymnt[6].Value = value;
						break;
					case 7: paramSQLappaymnt[7].Value = value;
						break;
					case 8: paramSQLappaymnt[8].Value = value;
						break;
					case 9: paramSQLappaymnt[9].Value = value;
						break;
					case 10: paramSQLappaymnt[10].Value = value;
						break;
					case 11: paramSQLappaymnt[11].Value = value;
						break;
					case 12: paramSQLappaymnt[12].Value = value;
						break;
					case 13: paramSQLappaymnt[13].Value = value;
						break;
					case 14: paramSQLappaymnt[14].Value = value;
						break;
					case 15: paramSQLappaymnt[15].Value = value;
						break;
					case 16: paramSQLappaymnt[16].Value = value;
						break;
					case 17: paramSQLappaymnt[17].Value = value;
						break;
					case 18: paramSQLappaymnt[18].Value = value;
						break;
					case 19: paramSQLappaymnt[19].Value = value;
						break;
					case 20: paramSQLappaymnt[20].Value = value;
						break;
					case 21: paramSQLappaymnt[21].Value = value;
						break;
					case 22: paramSQLappaymnt[22].Value = value;
						break;
				}
	
			}
		}
	}
}
