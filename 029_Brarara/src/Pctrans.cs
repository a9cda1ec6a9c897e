/*
 * Pctrans keeps one row of the pctrans SQL table in an array of 34 SqlParameter objects. That
 * array is both the in-memory record and the parameter set handed to SqlInterface for find, save,
 * reread and delete. Typed properties and an integer indexer read and write the parameter values:
 * strings lose trailing spaces on read, and dates are raised to the SQL minimum on write. Open
 * must run first, because the table number it obtains goes into every later SqlInterface call.
 * Find, Save, Reread and Delete keep _found and _status in step, and Reread and Found rely on
 * them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace Brarara
{
	public class Pctrans: AbstractTable
	{
		/// <summary>
		/// Shared database gateway supplied by the constructor; every read, write, delete, truncate
		/// and unlock in this class goes through it.
		/// </summary>
		internal SqlInterface SqlInterface;
		internal Utilities Utilities=new Utilities();
		/// <summary>
		/// _fileIsOpen is set by Open and cleared by Close. _found holds the outcome of the last
		/// lookup, save or reread. _status marks that the buffer holds a row Reread may fetch
		/// again.
		/// </summary>
		internal bool _fileIsOpen,_found,_status;
		/// <summary>
		/// Handle returned by SqlOpenTable. It stays 0 until Open runs, and it is passed to every
		/// SqlInterface call and to the Contains and Ordinal lookups.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Never assigned in this class, so FileStat reports it as 0.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Set to 0 by Close, to 1 by Open and ZeroFile, and to 3 by a successful Find; FileStat
		/// reports it.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// One parameter per column. The array position is the column number used by the indexer,
		/// the properties and Clear, and the length of 34 feeds the column count in Contains and
		/// Ordinal.
		/// </summary>
		internal SqlParameter [] paramSQLpctrans=new SqlParameter[34];
		/// <summary>
		/// Value Clear gives to DATE. It lies above _sqlMinDate, so reading a cleared record yields
		/// this date rather than the clamped minimum.
		/// </summary>
		internal DateTime _baseDate=Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Earliest value accepted for DATE, matching the lower bound of the SQL Server datetime
		/// type; the DATE setter and indexer slot 11 replace anything not after it.
		/// </summary>
		internal DateTime _sqlMinDate=Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Name reported by FileStat and used as the DataTable name in CreateDataTable. Open passes
		/// its own literal table name rather than this field.
		/// </summary>
		internal string _fileName="pctrans";
		/// <summary>
		/// Empty, so Contains and Ordinal are told the table has exactly 34 columns.
		/// </summary>
		internal int[] overlapFieldNumbers=new int[]{};

		/// <summary>
		/// Builds the parameters in column order with their SQL types and varchar sizes, then calls
		/// Clear. Clear gives every Value a non-null default, which the getters need because they
		/// call ToString or Convert on it.
		/// </summary>
		public Pctrans(ref SqlInterface SQLInt)
		{
			SqlInterface=SQLInt;
			paramSQLpctrans[0]=new SqlParameter("@RECNUM",SqlDbType.Int);
			paramSQLpctrans[1]=new SqlParameter("@TRAN_NO",SqlDbType.VarChar,10);
			paramSQLpctrans[2]=new SqlParameter("@LINE_NO",SqlDbType.Decimal);
			paramSQLpctrans[3]=new SqlParameter("@PICK_NO",SqlDbType.VarChar,10);
			paramSQLpctrans[4]=new SqlParameter("@LINE_TYPE",SqlDbType.VarChar,2);
			paramSQLpctrans[5]=new SqlParameter("@IN_OUT",SqlDbType.VarChar,1);
			paramSQLpctrans[6]=new SqlParameter("@PROCESS_LINE",SqlDbType.VarChar,1);
			paramSQLpctrans[7]=new SqlParameter("@WAREHOUSE",SqlDbType.VarChar,5);
			paramSQLpctrans[8]=new SqlParameter("@STOCK_CODE",SqlDbType.VarChar,25);
			paramSQLpctrans[9]=new SqlParameter("@MACHINE",SqlDbType.VarChar,10);
			paramSQLpctrans[10]=new SqlParameter("@OCCURENCE",SqlDbType.Decimal);
			paramSQLpctrans[11]=new SqlParameter("@DATE",SqlDbType.DateTime);
			paramSQLpctrans[12]=new SqlParameter("@EMPLOYEE",SqlDbType.VarChar,10);
			paramSQLpctrans[13]=new SqlParameter("@PAY_BRANCH",SqlDbType.VarChar,5);
			paramSQLpctrans[14]=new SqlParameter("@PAY_CODE",SqlDbType.VarChar,5);
			paramSQLpctrans[15]=new SqlParameter("@QUANTITY",SqlDbType.Decimal);
			paramSQLpctrans[16]=new SqlParameter("@UNIT_COST",SqlDbType.Decimal);
			paramSQLpctrans[17]=new SqlParameter("@LINE_VALUE",SqlDbType.Decimal);
			paramSQLpctrans[18]=new SqlParameter("@PROC_U_COST",SqlDbType.Decimal);
			paramSQLpctrans[19]=new SqlParameter("@PROC_VALUE",SqlDbType.Decimal);
			paramSQLpctrans[20]=new SqlParameter("@PROLL_U_COST",SqlDbType.Decimal);
			paramSQLpctrans[21]=new SqlParameter("@PROLL_VALUE",SqlDbType.Decimal);
			paramSQLpctrans[22]=new SqlParameter("@THRUPUT",SqlDbType.Decimal);
			paramSQLpctrans[23]=new SqlParameter("@QTY_COMPLETE",SqlDbType.Decimal);
			paramSQLpctrans[24]=new SqlParameter("@OUTWARD_QTY",SqlDbType.Decimal);
			paramSQLpctrans[25]=new SqlParameter("@LINE_COMPLETE",SqlDbType.VarChar,1);
			paramSQLpctrans[26]=new SqlParameter("@PERIOD",SqlDbType.Decimal);
			paramSQLpctrans[27]=new SqlParameter("@YEAR",SqlDbType.Decimal);
			paramSQLpctrans[28]=new SqlParameter("@PROLL_TRANSFER",SqlDbType.VarChar,1);
			paramSQLpctrans[29]=new SqlParameter("@EDIT_STATUS",SqlDbType.Decimal);
			paramSQLpctrans[30]=new SqlParameter("@SPARE_NUM_1",SqlDbType.Decimal);
			paramSQLpctrans[31]=new SqlParameter("@SPARE_NUM_2",SqlDbType.Decimal);
			paramSQLpctrans[32]=new SqlParameter("@SPARE_NUM_3",SqlDbType.Decimal);
			paramSQLpctrans[33]=new SqlParameter("@SPARE_STR",SqlDbType.VarChar,100);
			Clear();
		}

		public int RECNUM
		{
			get
			{
				// Convert.ToInt32 turns the int 0 that Clear stores, or whatever SqlInterface put
				// in the slot, into the record number.
				return Convert.ToInt32(paramSQLpctrans[0].Value);
			}
			set
			{
				paramSQLpctrans[0].Value=value;
			}
		}
		public string TRAN_NO
		{
			get
			{
				// String getters strip trailing spaces, so a value stored as "A1   " reads back as
				// "A1". Setters store the value as given, with no trimming or length check.
				return paramSQLpctrans[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[1].Value=value;
			}
		}
		public decimal LINE_NO
		{
			get
			{
				// Decimal getters pass through Convert.ToDecimal, so the plain int 0 that Clear
				// stores reads back as 0m.
				return Convert.ToDecimal(paramSQLpctrans[2].Value);
			}
			set
			{
				paramSQLpctrans[2].Value=value;
			}
		}
		public string PICK_NO
		{
			get
			{
				return paramSQLpctrans[3].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[3].Value=value;
			}
		}
		public string LINE_TYPE
		{
			get
			{
				return paramSQLpctrans[4].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[4].Value=value;
			}
		}
		public string IN_OUT
		{
			get
			{
				return paramSQLpctrans[5].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[5].Value=value;
			}
		}
		public string PROCESS_LINE
		{
			get
			{
				return paramSQLpctrans[6].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[6].Value=value;
			}
		}
		public string WAREHOUSE
		{
			get
			{
				return paramSQLpctrans[7].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[7].Value=value;
			}
		}
		public string STOCK_CODE
		{
			get
			{
				return paramSQLpctrans[8].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[8].Value=value;
			}
		}
		public string MACHINE
		{
			get
			{
				return paramSQLpctrans[9].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[9].Value=value;
			}
		}
		public decimal OCCURENCE
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[10].Value);
			}
			set
			{
				paramSQLpctrans[10].Value=value;
			}
		}
		public DateTime DATE
		{
			get
			{
				// Returns whatever the slot holds, converted to DateTime; after Clear that is
				// _baseDate.
				return Convert.ToDateTime(paramSQLpctrans[11].Value);
			}
			set
			{
				// The comparison is strict, so a value equal to _sqlMinDate is also replaced, by
				// the same value. Anything earlier, such as DateTime.MinValue, is stored as
				// _sqlMinDate.
				paramSQLpctrans[11].Value=(Convert.ToDateTime(value)>_sqlMinDate)?value:_sqlMinDate;
			}
		}
		public string EMPLOYEE
		{
			get
			{
				return paramSQLpctrans[12].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[12].Value=value;
			}
		}
		public string PAY_BRANCH
		{
			get
			{
				return paramSQLpctrans[13].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[13].Value=value;
			}
		}
		public string PAY_CODE
		{
			get
			{
				return paramSQLpctrans[14].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[14].Value=value;
			}
		}
		public decimal QUANTITY
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[15].Value);
			}
			set
			{
				paramSQLpctrans[15].Value=value;
			}
		}
		public decimal UNIT_COST
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[16].Value);
			}
			set
			{
				paramSQLpctrans[16].Value=value;
			}
		}
		public decimal LINE_VALUE
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[17].Value);
			}
			set
			{
				paramSQLpctrans[17].Value=value;
			}
		}
		public decimal PROC_U_COST
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[18].Value);
			}
			set
			{
				paramSQLpctrans[18].Value=value;
			}
		}
		public decimal PROC_VALUE
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[19].Value);
			}
			set
			{
				paramSQLpctrans[19].Value=value;
			}
		}
		public decimal PROLL_U_COST
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[20].Value);
			}
			set
			{
				paramSQLpctrans[20].Value=value;
			}
		}
		public decimal PROLL_VALUE
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[21].Value);
			}
			set
			{
				paramSQLpctrans[21].Value=value;
			}
		}
		public decimal THRUPUT
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[22].Value);
			}
			set
			{
				paramSQLpctrans[22].Value=value;
			}
		}
		public decimal QTY_COMPLETE
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[23].Value);
			}
			set
			{
				paramSQLpctrans[23].Value=value;
			}
		}
		public decimal OUTWARD_QTY
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[24].Value);
			}
			set
			{
				paramSQLpctrans[24].Value=value;
			}
		}
		public string LINE_COMPLETE
		{
			get
			{
				return paramSQLpctrans[25].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[25].Value=value;
			}
		}
		public decimal PERIOD
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[26].Value);
			}
			set
			{
				paramSQLpctrans[26].Value=value;
			}
		}
		public decimal YEAR
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[27].Value);
			}
			set
			{
				paramSQLpctrans[27].Value=value;
			}
		}
		public string PROLL_TRANSFER
		{
			get
			{
				return paramSQLpctrans[28].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[28].Value=value;
			}
		}
		public decimal EDIT_STATUS
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[29].Value);
			}
			set
			{
				paramSQLpctrans[29].Value=value;
			}
		}
		public decimal SPARE_NUM_1
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[30].Value);
			}
			set
			{
				paramSQLpctrans[30].Value=value;
			}
		}
		public decimal SPARE_NUM_2
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[31].Value);
			}
			set
			{
				paramSQLpctrans[31].Value=value;
			}
		}
		public decimal SPARE_NUM_3
		{
			get
			{
				return Convert.ToDecimal(paramSQLpctrans[32].Value);
			}
			set
			{
				paramSQLpctrans[32].Value=value;
			}
		}
		public string SPARE_STR
		{
			get
			{
				return paramSQLpctrans[33].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLpctrans[33].Value=value;
			}
		}
		/// <summary>
		/// Positional access to the same parameter slots the named properties use; new hides the
		/// base class indexer. Index n addresses paramSQLpctrans[n], so 8 is STOCK_CODE and 11 is
		/// DATE.
		/// </summary>
		new public object this [int index]
		{
			set
			{
				// The switch has no default, so setting an index outside 0 to 33 changes nothing
				// and raises no error.
				switch(index)
				{
					case 0:
						paramSQLpctrans[0].Value=value;
						break;
					case 1:
						paramSQLpctrans[1].Value=value;
						break;
					case 2:
						paramSQLpctrans[2].Value=value;
						break;
					case 3:
						paramSQLpctrans[3].Value=value;
						break;
					case 4:
						paramSQLpctrans[4].Value=value;
						break;
					case 5:
						paramSQLpctrans[5].Value=value;
						break;
					case 6:
						paramSQLpctrans[6].Value=value;
						break;
					case 7:
						paramSQLpctrans[7].Value=value;
						break;
					case 8:
						paramSQLpctrans[8].Value=value;
						break;
					case 9:
						paramSQLpctrans[9].Value=value;
						break;
					case 10:
						paramSQLpctrans[10].Value=value;
						break;
					case 11:
						// Same clamp as the DATE property. Because value is an object, an accepted
						// value is stored exactly as passed, not as the converted DateTime, and
						// the getter converts it again on read.
						paramSQLpctrans[11].Value=(Convert.ToDateTime(value)>_sqlMinDate)?value:_sqlMinDate;
						break;
					case 12:
						paramSQLpctrans[12].Value=value;
						break;
					case 13:
						paramSQLpctrans[13].Value=value;
						break;
					case 14:
						paramSQLpctrans[14].Value=value;
						break;
					case 15:
						paramSQLpctrans[15].Value=value;
						break;
					case 16:
						paramSQLpctrans[16].Value=value;
						break;
					case 17:
						paramSQLpctrans[17].Value=value;
						break;
					case 18:
						paramSQLpctrans[18].Value=value;
						break;
					case 19:
						paramSQLpctrans[19].Value=value;
						break;
					case 20:
						paramSQLpctrans[20].Value=value;
						break;
					case 21:
						paramSQLpctrans[21].Value=value;
						break;
					case 22:
						paramSQLpctrans[22].Value=value;
						break;
					case 23:
						paramSQLpctrans[23].Value=value;
						break;
					case 24:
						paramSQLpctrans[24].Value=value;
						break;
					case 25:
						paramSQLpctrans[25].Value=value;
						break;
					case 26:
						paramSQLpctrans[26].Value=value;
						break;
					case 27:
						paramSQLpctrans[27].Value=value;
						break;
					case 28:
						paramSQLpctrans[28].Value=value;
						break;
					case 29:
						paramSQLpctrans[29].Value=value;
						break;
					case 30:
						paramSQLpctrans[30].Value=value;
						break;
					case 31:
						paramSQLpctrans[31].Value=value;
						break;
					case 32:
						paramSQLpctrans[32].Value=value;
						break;
					case 33:
						paramSQLpctrans[33].Value=value;
						break;
				}
			}
			get
			{
				// Each case boxes the same type and applies the same trimming as the matching
				// named property, so callers must unbox to int, decimal, string or DateTime by
				// position.
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLpctrans[0].Value);
					case 1:
						return paramSQLpctrans[1].Value.ToString().TrimEnd();
					case 2:
						return Convert.ToDecimal(paramSQLpctrans[2].Value);
					case 3:
						return paramSQLpctrans[3].Value.ToString().TrimEnd();
					case 4:
						return paramSQLpctrans[4].Value.ToString().TrimEnd();
					case 5:
						return paramSQLpctrans[5].Value.ToString().TrimEnd();
					case 6:
						return paramSQLpctrans[6].Value.ToString().TrimEnd();
					case 7:
						return paramSQLpctrans[7].Value.ToString().TrimEnd();
					case 8:
						return paramSQLpctrans[8].Value.ToString().TrimEnd();
					case 9:
						return paramSQLpctrans[9].Value.ToString().TrimEnd();
					case 10:
						return Convert.ToDecimal(paramSQLpctrans[10].Value);
					case 11:
						return Convert.ToDateTime(paramSQLpctrans[11].Value);
					case 12:
						return paramSQLpctrans[12].Value.ToString().TrimEnd();
					case 13:
						return paramSQLpctrans[13].Value.ToString().TrimEnd();
					case 14:
						return paramSQLpctrans[14].Value.ToString().TrimEnd();
					case 15:
						return Convert.ToDecimal(paramSQLpctrans[15].Value);
					case 16:
						return Convert.ToDecimal(paramSQLpctrans[16].Value);
					case 17:
						return Convert.ToDecimal(paramSQLpctrans[17].Value);
					case 18:
						return Convert.ToDecimal(paramSQLpctrans[18].Value);
					case 19:
						return Convert.ToDecimal(paramSQLpctrans[19].Value);
					case 20:
						return Convert.ToDecimal(paramSQLpctrans[20].Value);
					case 21:
						return Convert.ToDecimal(paramSQLpctrans[21].Value);
					case 22:
						return Convert.ToDecimal(paramSQLpctrans[22].Value);
					case 23:
						return Convert.ToDecimal(paramSQLpctrans[23].Value);
					case 24:
						return Convert.ToDecimal(paramSQLpctrans[24].Value);
					case 25:
						return paramSQLpctrans[25].Value.ToString().TrimEnd();
					case 26:
						return Convert.ToDecimal(paramSQLpctrans[26].Value);
					case 27:
						return Convert.ToDecimal(paramSQLpctrans[27].Value);
					case 28:
						return paramSQLpctrans[28].Value.ToString().TrimEnd();
					case 29:
						return Convert.ToDecimal(paramSQLpctrans[29].Value);
					case 30:
						return Convert.ToDecimal(paramSQLpctrans[30].Value);
					case 31:
						return Convert.ToDecimal(paramSQLpctrans[31].Value);
					case 32:
						return Convert.ToDecimal(paramSQLpctrans[32].Value);
					case 33:
						return paramSQLpctrans[33].Value.ToString().TrimEnd();
				}
				// Reached only for an index outside 0 to 33, which reads as an empty string rather
				// than failing.
				return string.Empty;
			}
		}
		/// <summary>
		/// Numeric slots become 0, string slots become empty strings, and DATE becomes _baseDate.
		/// Clearing _status and _found means Reread will not touch the database until a later Find
		/// or Save succeeds. The table number, open flag and _openStatus are left as they are.
		/// </summary>
		public override void Clear()
		{
			paramSQLpctrans[0].Value=0;
			paramSQLpctrans[1].Value=string.Empty;
			paramSQLpctrans[2].Value=0;
			paramSQLpctrans[3].Value=string.Empty;
			paramSQLpctrans[4].Value=string.Empty;
			paramSQLpctrans[5].Value=string.Empty;
			paramSQLpctrans[6].Value=string.Empty;
			paramSQLpctrans[7].Value=string.Empty;
			paramSQLpctrans[8].Value=string.Empty;
			paramSQLpctrans[9].Value=string.Empty;
			paramSQLpctrans[10].Value=0;
			paramSQLpctrans[11].Value=_baseDate;
			paramSQLpctrans[12].Value=string.Empty;
			paramSQLpctrans[13].Value=string.Empty;
			paramSQLpctrans[14].Value=string.Empty;
			paramSQLpctrans[15].Value=0;
			paramSQLpctrans[16].Value=0;
			paramSQLpctrans[17].Value=0;
			paramSQLpctrans[18].Value=0;
			paramSQLpctrans[19].Value=0;
			paramSQLpctrans[20].Value=0;
			paramSQLpctrans[21].Value=0;
			paramSQLpctrans[22].Value=0;
			paramSQLpctrans[23].Value=0;
			paramSQLpctrans[24].Value=0;
			paramSQLpctrans[25].Value=string.Empty;
			paramSQLpctrans[26].Value=0;
			paramSQLpctrans[27].Value=0;
			paramSQLpctrans[28].Value=string.Empty;
			paramSQLpctrans[29].Value=0;
			paramSQLpctrans[30].Value=0;
			paramSQLpctrans[31].Value=0;
			paramSQLpctrans[32].Value=0;
			paramSQLpctrans[33].Value=string.Empty;
			_status=false;
			_found=false;
		}

		/// <summary>
		/// Only resets flags and makes no SqlInterface call. _tableNumber and the buffer values
		/// survive, and _openStatus returns to 0.
		/// </summary>
		public override void Close()
		{

			_status=false;
			_found=false;
			_fileIsOpen=false;
			_openStatus=0;
		}

		public override void Delete()
		{
			// The whole buffer is passed, so the row it identifies must still be loaded.
			// Afterwards both flags are cleared but the field values remain in the buffer.
			SqlInterface.SqlDeleteRecord(ref paramSQLpctrans,_tableNumber);
			_status=false;
			_found=false;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the arguments the caller left out with throwaway
		/// locals and forwards to the seven-argument version, so callers get back only the figures
		/// they ask for.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows=0;
			int NumberOfColumns=0;
			int RowLength=0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows)
		{
			int NumberOfColumns=0;
			int RowLength=0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns)
		{
			int RowLength=0;
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength)
		{
			int Flags=0;
			int FileVersion=0;
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags)
		{
			int FileVersion=0;
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion)
		{
			string CompressionTable=string.Empty;
			FileDef(ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength,ref Flags,ref FileVersion,ref CompressionTable);
		}
		public override void FileDef(ref int CurrentNumberOfRows,ref int MaximumNumberOfRows,ref int NumberOfColumns,ref int RowLength,ref int Flags,ref int FileVersion,ref string CompressionTable)
		{
			Flags=0;//Sql version is NOT compressed
			// Version and compression are fixed values. Only the row counts, column count and row
			// length come from SqlGetTableStats for the open table.
			FileVersion=1;
			CompressionTable=string.Empty;
			SqlInterface.SqlGetTableStats(_tableNumber,ref CurrentNumberOfRows,ref MaximumNumberOfRows,ref NumberOfColumns,ref RowLength);
		}

		public override void FileStat(ref string Filename,ref int OpenStatus)
		{
			int FileMode=0;
			FileStat(ref Filename,ref OpenStatus,ref FileMode);
		}

		/// <summary>
		/// Reports the cached name, open status and mode without querying the database.
		/// </summary>
		public override void FileStat(ref string Filename,ref int OpenStatus,ref int FileMode)
		{
			Filename=_fileName;
			OpenStatus=_openStatus;
			FileMode=_fileMode;
		}

		public override void Find(ref bool FOUND,int relativeOperator,int index)
		{
			// relativeOperator and index are passed through unchanged to SqlGetRecord, whose
			// result sets both _found and _status. A successful find therefore enables Reread, and
			// a failed one disables it.
			_found=SqlInterface.SqlGetRecord(ref paramSQLpctrans,_tableNumber,relativeOperator,index);
			_status=_found;
			// Only success moves _openStatus to 3; a failed find leaves the earlier value.
			if(_found)
				_openStatus=3;
			FOUND=_found;
		}

		public override void Open()
		{
			// Must run before any other database method, since every later call depends on the
			// table number stored here. _status is reset so Reread does nothing until a row is
			// found or saved.
			_tableNumber=SqlInterface.SqlOpenTable("pctrans");
			_fileIsOpen=true;
			_status=false;
			_openStatus=1;
		}

		/// <summary>
		/// Intentionally empty; no related tables are loaded for this record.
		/// </summary>
		public override void Relate()
		{
		}

		public override void Reread()
		{
			// The database is queried only while _status is true. After a successful Find or Save,
			// the SqlReread result sets both flags. After Clear, Delete or a failed Find, no call
			// is made and _status is copied from the false _found.
			if(_status)
				_found=SqlInterface.SqlReread(ref paramSQLpctrans,_tableNumber);
			_status=_found;
		}

		public override void Save()
		{
			// The SqlPutRecord result becomes both _found and _status, so a successful save lets a
			// following Reread refresh the same row.
			_found=SqlInterface.SqlPutRecord(ref paramSQLpctrans,_tableNumber);
			_status=_found;
		}
		public override void Unlock()
		{
			// Takes no table number, so whatever SqlUnlock releases is decided inside SqlInterface
			// rather than per table.
			SqlInterface.SqlUnlock();
		}
		public override void ZeroFile()
		{
			// Whatever the truncation returns, the lines that follow leave _found false.
			// _openStatus returns to 1 and the buffer is cleared, as if the table had just been
			// opened.
			_found=SqlInterface.SqlTruncateTable(_tableNumber);
			_status=false;
			_found=false;
			_openStatus=1;
			Clear();
		}
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// Appends the current buffer values as a new row of dt, using the parameter array as
			// the column source.
			Utilities.AddCurrentRowToTable(ref dt,ref paramSQLpctrans);
		}
		public bool Contains(string ColumnName)
		{
			// Searches SqlInterface.NexusFieldNames for this table, bounded by 34 plus the empty
			// overlap list. It depends on _tableNumber, so Open must already have run.
			return Utilities.Contains(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLpctrans.Length+overlapFieldNumbers.Length);
		}
		public DataTable CreateDataTable()
		{
			// Builds a DataTable named after _fileName, with columns taken from the parameter
			// definitions.
			return Utilities.CreateDataTable(_fileName,ref paramSQLpctrans);
		}
		public bool Found()
		{
			// Reports the flag left by the last Find, Save, Reread, Delete, Clear or ZeroFile.
			return _found;
		}
		public int MaxLength(string ColumnName)
		{
			// MaxLength, Precision and Scale each look ColumnName up in the parameter array
			// through Utilities, not in the database.
			return Utilities.MaxLength(ColumnName,ref paramSQLpctrans);
		}
		public int Ordinal(string ColumnName)
		{
			// Uses the same table lookup and column count as Contains, and likewise needs Open to
			// have set _tableNumber.
			return Utilities.Ordinal(ColumnName,ref SqlInterface.NexusFieldNames,_tableNumber,paramSQLpctrans.Length+overlapFieldNumbers.Length);
		}
		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName,ref paramSQLpctrans);
		}
		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName,ref paramSQLpctrans);
		}
		public int TableNumber()
		{
			// Returns 0 until Open has run.
			return _tableNumber;
		}
	}
}
