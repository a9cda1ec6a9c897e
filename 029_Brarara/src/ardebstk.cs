/*
 * Keeps one row of the ardebstk SQL table in an array of 123 SqlParameter objects and exposes each
 * column as a typed property and through an integer indexer. That array is also the record buffer
 * handed by ref to SqlInterface: Find and Reread fill it, Save and Delete send it, and Clear
 * resets it to blank defaults. Open has to run first, because it obtains the table number that
 * every later database call, and the Contains and Ordinal lookups, pass along. Two extra string
 * fields, BR_DEBTOR and STK_AND_WH, have no parameter of their own and instead join and split
 * fixed-width slices of BRANCH/DEBTOR and STOCK_CODE/WAREHOUSE. The flags _found, _status and
 * _openStatus record the outcome of the last call and are read back through Found and FileStat.
 */
#region Using_Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace Brarara
{
	/// <summary>
	/// Implements the AbstractTable members for the ardebstk table around a single current row;
	/// Find writes into the same buffer the properties read from, so the values of a previously
	/// found row are not kept anywhere else.
	/// </summary>
	public class Ardebstk : AbstractTable
	{
		/// <summary>
		/// Helper that the DataTable and column-metadata methods at the end delegate to; each table
		/// object creates its own instance.
		/// </summary>
		internal Utilities Utilities = new Utilities();
		/// <summary>
		/// Connection wrapper handed in by the constructor; every read, write, delete, truncate,
		/// unlock and statistics call goes through it, mostly together with _tableNumber.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Record buffer: slot i holds the value of one stored column, and each parameter's name,
		/// SQL type and size also serve as column metadata for Utilities. Its 123 slots are
		/// numbered differently from the indexer, which has 125 positions because it also counts
		/// the two overlap fields.
		/// </summary>
		internal SqlParameter[] paramSQLardebstk = new SqlParameter[123];
		/// <summary>
		/// Default that Clear writes into the three LAST_DATE slots; it is assigned directly, so it
		/// does not pass through the _sqlMinDate floor that the setters apply.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lower bound for dates written through the setters and the indexer: anything not strictly
		/// later than this is replaced by this value, which is also the first day the SQL Server
		/// datetime type can hold.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Set true by Open and false by Close.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Outcome of the last Find, Save or Reread; Found() returns it, and Clear, Close, Delete
		/// and ZeroFile reset it to false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Gate for Reread: it copies _found after Find, Save and Reread, and is set false by Open,
		/// Clear, Close, Delete and ZeroFile.
		/// </summary>
		internal bool _status;
		/// <summary>
		/// Name reported by FileStat and used by CreateDataTable; Open passes the same literal to
		/// SqlOpenTable.
		/// </summary>
		internal string _fileName = "ardebstk";
		/// <summary>
		/// Handle returned by SqlOpenTable in Open; it stays 0 until Open runs, and Close does not
		/// reset it.
		/// </summary>
		internal int _tableNumber;
		/// <summary>
		/// Reported by FileStat; no method in this class assigns it, so it keeps its default of 0.
		/// </summary>
		internal int _fileMode;
		/// <summary>
		/// Open state reported by FileStat: 0 initially and after Close, 1 after Open or ZeroFile,
		/// and 3 after a Find that located a row.
		/// </summary>
		internal int _openStatus;
		/// <summary>
		/// Indexer positions of BR_DEBTOR and STK_AND_WH. Only its length is used here: Contains
		/// and Ordinal add it to the 123 parameters to get a count of 125 fields.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[] {3,9};

		/// <summary>
		/// Stores the shared SqlInterface (the ref parameter is only read, never reassigned),
		/// defines one parameter per stored column, then calls Clear so that each parameter holds a
		/// value before the first getter runs.
		/// </summary>
		public Ardebstk(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;
			// Slot 0 holds RECNUM as an int, and every getter, indexer case and Clear line
			// hard-codes these slot numbers, so inserting a parameter means renumbering all of
			// them.
			paramSQLardebstk[0] = new SqlParameter("@RECNUM",System.Data.SqlDbType.Int) ;
			// The VarChar sizes here (5 for BRANCH, 10 for DEBTOR, 25 for STOCK_CODE, 5 for
			// WAREHOUSE) are the same widths the overlap fields slice by. A size change must
			// therefore be mirrored in BR_DEBTOR, STK_AND_WH and indexer cases 3 and 9.
			paramSQLardebstk[1] = new SqlParameter("@BRANCH",System.Data.SqlDbType.VarChar,5) ;
			paramSQLardebstk[2] = new SqlParameter("@DEBTOR",System.Data.SqlDbType.VarChar,10) ;
			paramSQLardebstk[3] = new SqlParameter("@SALESPERSON",System.Data.SqlDbType.VarChar,5) ;
			paramSQLardebstk[4] = new SqlParameter("@DISSECTION",System.Data.SqlDbType.VarChar,10) ;
			paramSQLardebstk[5] = new SqlParameter("@PRODUCT_GROUP",System.Data.SqlDbType.VarChar,5) ;
			paramSQLardebstk[6] = new SqlParameter("@STOCK_CODE",System.Data.SqlDbType.VarChar,25) ;
			paramSQLardebstk[7] = new SqlParameter("@WAREHOUSE",System.Data.SqlDbType.VarChar,5) ;
			paramSQLardebstk[8] = new SqlParameter("@BATCH",System.Data.SqlDbType.VarChar,20) ;
			paramSQLardebstk[9] = new SqlParameter("@BRAND",System.Data.SqlDbType.VarChar,5) ;
			paramSQLardebstk[10] = new SqlParameter("@PRODUCT_CLASS",System.Data.SqlDbType.VarChar,5) ;
			paramSQLardebstk[11] = new SqlParameter("@CUST_CATEGORY",System.Data.SqlDbType.VarChar,5) ;
			// Slots 12, 16 and 20 are the only DateTime columns, and they alone get the
			// _sqlMinDate floor on write and _baseDate on Clear.
			paramSQLardebstk[12] = new SqlParameter("@LAST_DATE_1",System.Data.SqlDbType.DateTime) ;
			// The Decimal parameters are created without Precision or Scale, so those properties
			// keep the SqlParameter defaults that Utilities.Precision and Utilities.Scale read
			// from them.
			paramSQLardebstk[13] = new SqlParameter("@LAST_QTY_1",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[14] = new SqlParameter("@LAST_COST_1",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[15] = new SqlParameter("@LAST_PRICE_1",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[16] = new SqlParameter("@LAST_DATE_2",System.Data.SqlDbType.DateTime) ;
			paramSQLardebstk[17] = new SqlParameter("@LAST_QTY_2",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[18] = new SqlParameter("@LAST_COST_2",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[19] = new SqlParameter("@LAST_PRICE_2",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[20] = new SqlParameter("@LAST_DATE_3",System.Data.SqlDbType.DateTime) ;
			paramSQLardebstk[21] = new SqlParameter("@LAST_QTY_3",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[22] = new SqlParameter("@LAST_COST_3",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[23] = new SqlParameter("@LAST_PRICE_3",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[24] = new SqlParameter("@MTD_COST",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[25] = new SqlParameter("@YTD_COST",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[26] = new SqlParameter("@LY_COST",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[27] = new SqlParameter("@FUTURE_COST",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[28] = new SqlParameter("@MTD_REBATE",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[29] = new SqlParameter("@YTD_REBATE",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[30] = new SqlParameter("@FUTURE_REBATE",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[31] = new SqlParameter("@MTD_SALES",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[32] = new SqlParameter("@YTD_SALES",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[33] = new SqlParameter("@LY_SALES",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[34] = new SqlParameter("@FUTURE_SALES",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[35] = new SqlParameter("@MTD_QTY",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[36] = new SqlParameter("@YTD_QTY",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[37] = new SqlParameter("@LY_QTY",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[38] = new SqlParameter("@FUTURE_QTY",System.Data.SqlDbType.Decimal) ;
			// COST01 to COST26 occupy slots 39 to 64, SALES01 to SALES26 slots 65 to 90, and
			// QUANTITY01 to QUANTITY26 slots 91 to 116. In the indexer each sits two positions
			// higher; for example, COST01 is index 41.
			paramSQLardebstk[39] = new SqlParameter("@COST01",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[40] = new SqlParameter("@COST02",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[41] = new SqlParameter("@COST03",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[42] = new SqlParameter("@COST04",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[43] = new SqlParameter("@COST05",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[44] = new SqlParameter("@COST06",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[45] = new SqlParameter("@COST07",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[46] = new SqlParameter("@COST08",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[47] = new SqlParameter("@COST09",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[48] = new SqlParameter("@COST10",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[49] = new SqlParameter("@COST11",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[50] = new SqlParameter("@COST12",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[51] = new SqlParameter("@COST13",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[52] = new SqlParameter("@COST14",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[53] = new SqlParameter("@COST15",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[54] = new SqlParameter("@COST16",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[55] = new SqlParameter("@COST17",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[56] = new SqlParameter("@COST18",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[57] = new SqlParameter("@COST19",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[58] = new SqlParameter("@COST20",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[59] = new SqlParameter("@COST21",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[60] = new SqlParameter("@COST22",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[61] = new SqlParameter("@COST23",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[62] = new SqlParameter("@COST24",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[63] = new SqlParameter("@COST25",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[64] = new SqlParameter("@COST26",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[65] = new SqlParameter("@SALES01",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[66] = new SqlParameter("@SALES02",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[67] = new SqlParameter("@SALES03",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[68] = new SqlParameter("@SALES04",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[69] = new SqlParameter("@SALES05",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[70] = new SqlParameter("@SALES06",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[71] = new SqlParameter("@SALES07",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[72] = new SqlParameter("@SALES08",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[73] = new SqlParameter("@SALES09",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[74] = new SqlParameter("@SALES10",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[75] = new SqlParameter("@SALES11",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[76] = new SqlParameter("@SALES12",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[77] = new SqlParameter("@SALES13",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[78] = new SqlParameter("@SALES14",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[79] = new SqlParameter("@SALES15",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[80] = new SqlParameter("@SALES16",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[81] = new SqlParameter("@SALES17",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[82] = new SqlParameter("@SALES18",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[83] = new SqlParameter("@SALES19",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[84] = new SqlParameter("@SALES20",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[85] = new SqlParameter("@SALES21",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[86] = new SqlParameter("@SALES22",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[87] = new SqlParameter("@SALES23",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[88] = new SqlParameter("@SALES24",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[89] = new SqlParameter("@SALES25",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[90] = new SqlParameter("@SALES26",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[91] = new SqlParameter("@QUANTITY01",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[92] = new SqlParameter("@QUANTITY02",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[93] = new SqlParameter("@QUANTITY03",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[94] = new SqlParameter("@QUANTITY04",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[95] = new SqlParameter("@QUANTITY05",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[96] = new SqlParameter("@QUANTITY06",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[97] = new SqlParameter("@QUANTITY07",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[98] = new SqlParameter("@QUANTITY08",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[99] = new SqlParameter("@QUANTITY09",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[100] = new SqlParameter("@QUANTITY10",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[101] = new SqlParameter("@QUANTITY11",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[102] = new SqlParameter("@QUANTITY12",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[103] = new SqlParameter("@QUANTITY13",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[104] = new SqlParameter("@QUANTITY14",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[105] = new SqlParameter("@QUANTITY15",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[106] = new SqlParameter("@QUANTITY16",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[107] = new SqlParameter("@QUANTITY17",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[108] = new SqlParameter("@QUANTITY18",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[109] = new SqlParameter("@QUANTITY19",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[110] = new SqlParameter("@QUANTITY20",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[111] = new SqlParameter("@QUANTITY21",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[112] = new SqlParameter("@QUANTITY22",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[113] = new SqlParameter("@QUANTITY23",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[114] = new SqlParameter("@QUANTITY24",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[115] = new SqlParameter("@QUANTITY25",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[116] = new SqlParameter("@QUANTITY26",System.Data.SqlDbType.Decimal) ;
			// EDIT_STATUS and the four spare numbers are stored as Decimal like the totals, and
			// their getters return decimal as well.
			paramSQLardebstk[117] = new SqlParameter("@EDIT_STATUS",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[118] = new SqlParameter("@SPARE_NUM_1",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[119] = new SqlParameter("@SPARE_NUM_2",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[120] = new SqlParameter("@SPARE_NUM_3",System.Data.SqlDbType.Decimal) ;
			paramSQLardebstk[121] = new SqlParameter("@SPARE_NUM_4",System.Data.SqlDbType.Decimal) ;
			// This is the last slot, 122; SPARE_STR is indexer position 124, the highest index the
			// indexer accepts.
			paramSQLardebstk[122] = new SqlParameter("@SPARE_STR",System.Data.SqlDbType.VarChar,100) ;
			
			// Without this call every parameter Value would still be null. Clear fills strings
			// with empty text, numbers with 0 and dates with _baseDate, so the getters have
			// something to convert.
			Clear();
		}

		/// <summary>
		/// Row number column; Clear sets it to 0.
		/// </summary>
		public int RECNUM
		{
			// Value is typed object, so it is converted on every read; Convert.ToInt32 also
			// accepts the boxed int that Clear stores.
			get { return Convert.ToInt32(paramSQLardebstk[0].Value); }
			set { paramSQLardebstk[0].Value = value; }
		}

		public string BRANCH
		{
			// TrimEnd drops trailing spaces, so the padded text the overlap setter stores, such as
			// "01   ", reads back as "01"; leading spaces are kept.
			get { return paramSQLardebstk[1].Value.ToString().TrimEnd() ; }
			// Stored exactly as given, with no trimming or length check; trimming happens only
			// when the getter reads it.
			set { paramSQLardebstk[1].Value = value; }
		}

		public string DEBTOR
		{
			// Trimmed like BRANCH, so the 10-character slice that the BR_DEBTOR setter writes
			// reads back without its padding.
			get { return paramSQLardebstk[2].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[2].Value = value; }
		}

		/// <summary>
		/// Overlap field
		/// </summary>
		public string BR_DEBTOR
		{
			// BRANCH is padded or cut to exactly 5 characters and DEBTOR to 10, and TrimEnd
			// applies only to the DEBTOR part. Example: BRANCH "01" and DEBTOR "AC1" give "01
			// AC1". With an empty DEBTOR the result is "01   ", which keeps the branch padding.
			get { return BRANCH.PadRight(5).Substring(0,5) + DEBTOR.PadRight(10).Substring(0,10).TrimEnd() ; }
			// Only the first 5 characters of value, padded to 15, end up in BRANCH: the old BRANCH
			// is padded, removed and then cut back by Substring(0,5), so nothing of it survives.
			// Example: "01   AC1" stores "01   " in BRANCH, which reads back as "01".
			set { BRANCH = BRANCH.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(15).Substring(0,5)).Substring(0,5);
			// Characters 5 to 14 of the padded value become DEBTOR, and anything beyond 15
			// characters is dropped. Example: "7" is padded with spaces, so DEBTOR becomes 10
			// spaces and reads back as empty, which clears any previous debtor.
			DEBTOR = DEBTOR.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(15).Substring(5,10)).Substring(0,10);}
		}

		public string SALESPERSON
		{
			// Slot 3 follows DEBTOR in the buffer, while in the indexer SALESPERSON is position 4
			// because BR_DEBTOR takes position 3.
			get { return paramSQLardebstk[3].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[3].Value = value; }
		}

		public string DISSECTION
		{
			get { return paramSQLardebstk[4].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[4].Value = value; }
		}

		public string PRODUCT_GROUP
		{
			get { return paramSQLardebstk[5].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[5].Value = value; }
		}

		public string STOCK_CODE
		{
			get { return paramSQLardebstk[6].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[6].Value = value; }
		}

		public string WAREHOUSE
		{
			get { return paramSQLardebstk[7].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[7].Value = value; }
		}

		/// <summary>
		/// Overlap field
		/// </summary>
		public string STK_AND_WH
		{
			// Same layout, with STOCK_CODE fixed at 25 characters followed by the trimmed
			// WAREHOUSE. Example: STOCK_CODE "AB12" and WAREHOUSE "W1" give "AB12", then 21
			// spaces, then "W1", 27 characters in all.
			get { return STOCK_CODE.PadRight(25).Substring(0,25) + WAREHOUSE.PadRight(5).Substring(0,5).TrimEnd() ; }
			// value is padded to 30, and its first 25 characters replace STOCK_CODE entirely. For
			// example, "AB12" followed by 21 spaces and "W1" stores "AB12" plus 21 spaces, which
			// reads back as "AB12".
			set { STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(0,25)).Substring(0,25);
			// Characters 25 to 29 become WAREHOUSE, in that example "W1" plus 3 spaces. A value of
			// 25 characters or fewer therefore blanks the warehouse.
			WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(25,5)).Substring(0,5);}
		}

		public string BATCH
		{
			get { return paramSQLardebstk[8].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[8].Value = value; }
		}

		public string BRAND
		{
			get { return paramSQLardebstk[9].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[9].Value = value; }
		}

		public string PRODUCT_CLASS
		{
			get { return paramSQLardebstk[10].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[10].Value = value; }
		}

		public string CUST_CATEGORY
		{
			get { return paramSQLardebstk[11].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[11].Value = value; }
		}

		public DateTime LAST_DATE_1
		{
			get { return Convert.ToDateTime(paramSQLardebstk[12].Value); }
			// Any date not strictly later than _sqlMinDate, such as an unset DateTime.MinValue, is
			// stored as _sqlMinDate, while later dates are stored unchanged. Convert.ToDateTime on
			// a DateTime simply returns it.
			set { paramSQLardebstk[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		public decimal LAST_QTY_1
		{
			get { return Convert.ToDecimal(paramSQLardebstk[13].Value); }
			// The setter stores a decimal; only Clear puts a boxed int 0 here, and
			// Convert.ToDecimal in the getter accepts that as well.
			set { paramSQLardebstk[13].Value = value; }
		}

		public decimal LAST_COST_1
		{
			get { return Convert.ToDecimal(paramSQLardebstk[14].Value); }
			set { paramSQLardebstk[14].Value = value; }
		}

		public decimal LAST_PRICE_1
		{
			get { return Convert.ToDecimal(paramSQLardebstk[15].Value); }
			set { paramSQLardebstk[15].Value = value; }
		}

		public DateTime LAST_DATE_2
		{
			get { return Convert.ToDateTime(paramSQLardebstk[16].Value); }
			// Slot 16 gets the same floor as LAST_DATE_1.
			set { paramSQLardebstk[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		public decimal LAST_QTY_2
		{
			get { return Convert.ToDecimal(paramSQLardebstk[17].Value); }
			set { paramSQLardebstk[17].Value = value; }
		}

		public decimal LAST_COST_2
		{
			get { return Convert.ToDecimal(paramSQLardebstk[18].Value); }
			set { paramSQLardebstk[18].Value = value; }
		}

		public decimal LAST_PRICE_2
		{
			get { return Convert.ToDecimal(paramSQLardebstk[19].Value); }
			set { paramSQLardebstk[19].Value = value; }
		}

		public DateTime LAST_DATE_3
		{
			get { return Convert.ToDateTime(paramSQLardebstk[20].Value); }
			// Slot 20, the third and last date column, is floored the same way.
			set { paramSQLardebstk[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
		}

		public decimal LAST_QTY_3
		{
			get { return Convert.ToDecimal(paramSQLardebstk[21].Value); }
			set { paramSQLardebstk[21].Value = value; }
		}

		public decimal LAST_COST_3
		{
			get { return Convert.ToDecimal(paramSQLardebstk[22].Value); }
			set { paramSQLardebstk[22].Value = value; }
		}

		public decimal LAST_PRICE_3
		{
			get { return Convert.ToDecimal(paramSQLardebstk[23].Value); }
			set { paramSQLardebstk[23].Value = value; }
		}

		public decimal MTD_COST
		{
			get { return Convert.ToDecimal(paramSQLardebstk[24].Value); }
			set { paramSQLardebstk[24].Value = value; }
		}

		public decimal YTD_COST
		{
			get { return Convert.ToDecimal(paramSQLardebstk[25].Value); }
			set { paramSQLardebstk[25].Value = value; }
		}

		public decimal LY_COST
		{
			get { return Convert.ToDecimal(paramSQLardebstk[26].Value); }
			set { paramSQLardebstk[26].Value = value; }
		}

		public decimal FUTURE_COST
		{
			get { return Convert.ToDecimal(paramSQLardebstk[27].Value); }
			set { paramSQLardebstk[27].Value = value; }
		}

		public decimal MTD_REBATE
		{
			get { return Convert.ToDecimal(paramSQLardebstk[28].Value); }
			set { paramSQLardebstk[28].Value = value; }
		}

		public decimal YTD_REBATE
		{
			get { return Convert.ToDecimal(paramSQLardebstk[29].Value); }
			set { paramSQLardebstk[29].Value = value; }
		}

		public decimal FUTURE_REBATE
		{
			get { return Convert.ToDecimal(paramSQLardebstk[30].Value); }
			set { paramSQLardebstk[30].Value = value; }
		}

		public decimal MTD_SALES
		{
			get { return Convert.ToDecimal(paramSQLardebstk[31].Value); }
			set { paramSQLardebstk[31].Value = value; }
		}

		public decimal YTD_SALES
		{
			get { return Convert.ToDecimal(paramSQLardebstk[32].Value); }
			set { paramSQLardebstk[32].Value = value; }
		}

		public decimal LY_SALES
		{
			get { return Convert.ToDecimal(paramSQLardebstk[33].Value); }
			set { paramSQLardebstk[33].Value = value; }
		}

		public decimal FUTURE_SALES
		{
			get { return Convert.ToDecimal(paramSQLardebstk[34].Value); }
			set { paramSQLardebstk[34].Value = value; }
		}

		public decimal MTD_QTY
		{
			get { return Convert.ToDecimal(paramSQLardebstk[35].Value); }
			set { paramSQLardebstk[35].Value = value; }
		}

		public decimal YTD_QTY
		{
			get { return Convert.ToDecimal(paramSQLardebstk[36].Value); }
			set { paramSQLardebstk[36].Value = value; }
		}

		public decimal LY_QTY
		{
			get { return Convert.ToDecimal(paramSQLardebstk[37].Value); }
			set { paramSQLardebstk[37].Value = value; }
		}

		public decimal FUTURE_QTY
		{
			get { return Convert.ToDecimal(paramSQLardebstk[38].Value); }
			set { paramSQLardebstk[38].Value = value; }
		}

		public decimal COST01
		{
			get { return Convert.ToDecimal(paramSQLardebstk[39].Value); }
			set { paramSQLardebstk[39].Value = value; }
		}

		public decimal COST02
		{
			get { return Convert.ToDecimal(paramSQLardebstk[40].Value); }
			set { paramSQLardebstk[40].Value = value; }
		}

		public decimal COST03
		{
			get { return Convert.ToDecimal(paramSQLardebstk[41].Value); }
			set { paramSQLardebstk[41].Value = value; }
		}

		public decimal COST04
		{
			get { return Convert.ToDecimal(paramSQLardebstk[42].Value); }
			set { paramSQLardebstk[42].Value = value; }
		}

		public decimal COST05
		{
			get { return Convert.ToDecimal(paramSQLardebstk[43].Value); }
			set { paramSQLardebstk[43].Value = value; }
		}

		public decimal COST06
		{
			get { return Convert.ToDecimal(paramSQLardebstk[44].Value); }
			set { paramSQLardebstk[44].Value = value; }
		}

		public decimal COST07
		{
			get { return Convert.ToDecimal(paramSQLardebstk[45].Value); }
			set { paramSQLardebstk[45].Value = value; }
		}

		public decimal COST08
		{
			get { return Convert.ToDecimal(paramSQLardebstk[46].Value); }
			set { paramSQLardebstk[46].Value = value; }
		}

		public decimal COST09
		{
			get { return Convert.ToDecimal(paramSQLardebstk[47].Value); }
			set { paramSQLardebstk[47].Value = value; }
		}

		public decimal COST10
		{
			get { return Convert.ToDecimal(paramSQLardebstk[48].Value); }
			set { paramSQLardebstk[48].Value = value; }
		}

		public decimal COST11
		{
			get { return Convert.ToDecimal(paramSQLardebstk[49].Value); }
			set { paramSQLardebstk[49].Value = value; }
		}

		public decimal COST12
		{
			get { return Convert.ToDecimal(paramSQLardebstk[50].Value); }
			set { paramSQLardebstk[50].Value = value; }
		}

		public decimal COST13
		{
			get { return Convert.ToDecimal(paramSQLardebstk[51].Value); }
			set { paramSQLardebstk[51].Value = value; }
		}

		public decimal COST14
		{
			get { return Convert.ToDecimal(paramSQLardebstk[52].Value); }
			set { paramSQLardebstk[52].Value = value; }
		}

		public decimal COST15
		{
			get { return Convert.ToDecimal(paramSQLardebstk[53].Value); }
			set { paramSQLardebstk[53].Value = value; }
		}

		public decimal COST16
		{
			get { return Convert.ToDecimal(paramSQLardebstk[54].Value); }
			set { paramSQLardebstk[54].Value = value; }
		}

		public decimal COST17
		{
			get { return Convert.ToDecimal(paramSQLardebstk[55].Value); }
			set { paramSQLardebstk[55].Value = value; }
		}

		public decimal COST18
		{
			get { return Convert.ToDecimal(paramSQLardebstk[56].Value); }
			set { paramSQLardebstk[56].Value = value; }
		}

		public decimal COST19
		{
			get { return Convert.ToDecimal(paramSQLardebstk[57].Value); }
			set { paramSQLardebstk[57].Value = value; }
		}

		public decimal COST20
		{
			get { return Convert.ToDecimal(paramSQLardebstk[58].Value); }
			set { paramSQLardebstk[58].Value = value; }
		}

		public decimal COST21
		{
			get { return Convert.ToDecimal(paramSQLardebstk[59].Value); }
			set { paramSQLardebstk[59].Value = value; }
		}

		public decimal COST22
		{
			get { return Convert.ToDecimal(paramSQLardebstk[60].Value); }
			set { paramSQLardebstk[60].Value = value; }
		}

		public decimal COST23
		{
			get { return Convert.ToDecimal(paramSQLardebstk[61].Value); }
			set { paramSQLardebstk[61].Value = value; }
		}

		public decimal COST24
		{
			get { return Convert.ToDecimal(paramSQLardebstk[62].Value); }
			set { paramSQLardebstk[62].Value = value; }
		}

		public decimal COST25
		{
			get { return Convert.ToDecimal(paramSQLardebstk[63].Value); }
			set { paramSQLardebstk[63].Value = value; }
		}

		public decimal COST26
		{
			get { return Convert.ToDecimal(paramSQLardebstk[64].Value); }
			set { paramSQLardebstk[64].Value = value; }
		}

		public decimal SALES01
		{
			get { return Convert.ToDecimal(paramSQLardebstk[65].Value); }
			set { paramSQLardebstk[65].Value = value; }
		}

		public decimal SALES02
		{
			get { return Convert.ToDecimal(paramSQLardebstk[66].Value); }
			set { paramSQLardebstk[66].Value = value; }
		}

		public decimal SALES03
		{
			get { return Convert.ToDecimal(paramSQLardebstk[67].Value); }
			set { paramSQLardebstk[67].Value = value; }
		}

		public decimal SALES04
		{
			get { return Convert.ToDecimal(paramSQLardebstk[68].Value); }
			set { paramSQLardebstk[68].Value = value; }
		}

		public decimal SALES05
		{
			get { return Convert.ToDecimal(paramSQLardebstk[69].Value); }
			set { paramSQLardebstk[69].Value = value; }
		}

		public decimal SALES06
		{
			get { return Convert.ToDecimal(paramSQLardebstk[70].Value); }
			set { paramSQLardebstk[70].Value = value; }
		}

		public decimal SALES07
		{
			get { return Convert.ToDecimal(paramSQLardebstk[71].Value); }
			set { paramSQLardebstk[71].Value = value; }
		}

		public decimal SALES08
		{
			get { return Convert.ToDecimal(paramSQLardebstk[72].Value); }
			set { paramSQLardebstk[72].Value = value; }
		}

		public decimal SALES09
		{
			get { return Convert.ToDecimal(paramSQLardebstk[73].Value); }
			set { paramSQLardebstk[73].Value = value; }
		}

		public decimal SALES10
		{
			get { return Convert.ToDecimal(paramSQLardebstk[74].Value); }
			set { paramSQLardebstk[74].Value = value; }
		}

		public decimal SALES11
		{
			get { return Convert.ToDecimal(paramSQLardebstk[75].Value); }
			set { paramSQLardebstk[75].Value = value; }
		}

		public decimal SALES12
		{
			get { return Convert.ToDecimal(paramSQLardebstk[76].Value); }
			set { paramSQLardebstk[76].Value = value; }
		}

		public decimal SALES13
		{
			get { return Convert.ToDecimal(paramSQLardebstk[77].Value); }
			set { paramSQLardebstk[77].Value = value; }
		}

		public decimal SALES14
		{
			get { return Convert.ToDecimal(paramSQLardebstk[78].Value); }
			set { paramSQLardebstk[78].Value = value; }
		}

		public decimal SALES15
		{
			get { return Convert.ToDecimal(paramSQLardebstk[79].Value); }
			set { paramSQLardebstk[79].Value = value; }
		}

		public decimal SALES16
		{
			get { return Convert.ToDecimal(paramSQLardebstk[80].Value); }
			set { paramSQLardebstk[80].Value = value; }
		}

		public decimal SALES17
		{
			get { return Convert.ToDecimal(paramSQLardebstk[81].Value); }
			set { paramSQLardebstk[81].Value = value; }
		}

		public decimal SALES18
		{
			get { return Convert.ToDecimal(paramSQLardebstk[82].Value); }
			set { paramSQLardebstk[82].Value = value; }
		}

		public decimal SALES19
		{
			get { return Convert.ToDecimal(paramSQLardebstk[83].Value); }
			set { paramSQLardebstk[83].Value = value; }
		}

		public decimal SALES20
		{
			get { return Convert.ToDecimal(paramSQLardebstk[84].Value); }
			set { paramSQLardebstk[84].Value = value; }
		}

		public decimal SALES21
		{
			get { return Convert.ToDecimal(paramSQLardebstk[85].Value); }
			set { paramSQLardebstk[85].Value = value; }
		}

		public decimal SALES22
		{
			get { return Convert.ToDecimal(paramSQLardebstk[86].Value); }
			set { paramSQLardebstk[86].Value = value; }
		}

		public decimal SALES23
		{
			get { return Convert.ToDecimal(paramSQLardebstk[87].Value); }
			set { paramSQLardebstk[87].Value = value; }
		}

		public decimal SALES24
		{
			get { return Convert.ToDecimal(paramSQLardebstk[88].Value); }
			set { paramSQLardebstk[88].Value = value; }
		}

		public decimal SALES25
		{
			get { return Convert.ToDecimal(paramSQLardebstk[89].Value); }
			set { paramSQLardebstk[89].Value = value; }
		}

		public decimal SALES26
		{
			get { return Convert.ToDecimal(paramSQLardebstk[90].Value); }
			set { paramSQLardebstk[90].Value = value; }
		}

		public decimal QUANTITY01
		{
			get { return Convert.ToDecimal(paramSQLardebstk[91].Value); }
			set { paramSQLardebstk[91].Value = value; }
		}

		public decimal QUANTITY02
		{
			get { return Convert.ToDecimal(paramSQLardebstk[92].Value); }
			set { paramSQLardebstk[92].Value = value; }
		}

		public decimal QUANTITY03
		{
			get { return Convert.ToDecimal(paramSQLardebstk[93].Value); }
			set { paramSQLardebstk[93].Value = value; }
		}

		public decimal QUANTITY04
		{
			get { return Convert.ToDecimal(paramSQLardebstk[94].Value); }
			set { paramSQLardebstk[94].Value = value; }
		}

		public decimal QUANTITY05
		{
			get { return Convert.ToDecimal(paramSQLardebstk[95].Value); }
			set { paramSQLardebstk[95].Value = value; }
		}

		public decimal QUANTITY06
		{
			get { return Convert.ToDecimal(paramSQLardebstk[96].Value); }
			set { paramSQLardebstk[96].Value = value; }
		}

		public decimal QUANTITY07
		{
			get { return Convert.ToDecimal(paramSQLardebstk[97].Value); }
			set { paramSQLardebstk[97].Value = value; }
		}

		public decimal QUANTITY08
		{
			get { return Convert.ToDecimal(paramSQLardebstk[98].Value); }
			set { paramSQLardebstk[98].Value = value; }
		}

		public decimal QUANTITY09
		{
			get { return Convert.ToDecimal(paramSQLardebstk[99].Value); }
			set { paramSQLardebstk[99].Value = value; }
		}

		public decimal QUANTITY10
		{
			get { return Convert.ToDecimal(paramSQLardebstk[100].Value); }
			set { paramSQLardebstk[100].Value = value; }
		}

		public decimal QUANTITY11
		{
			get { return Convert.ToDecimal(paramSQLardebstk[101].Value); }
			set { paramSQLardebstk[101].Value = value; }
		}

		public decimal QUANTITY12
		{
			get { return Convert.ToDecimal(paramSQLardebstk[102].Value); }
			set { paramSQLardebstk[102].Value = value; }
		}

		public decimal QUANTITY13
		{
			get { return Convert.ToDecimal(paramSQLardebstk[103].Value); }
			set { paramSQLardebstk[103].Value = value; }
		}

		public decimal QUANTITY14
		{
			get { return Convert.ToDecimal(paramSQLardebstk[104].Value); }
			set { paramSQLardebstk[104].Value = value; }
		}

		public decimal QUANTITY15
		{
			get { return Convert.ToDecimal(paramSQLardebstk[105].Value); }
			set { paramSQLardebstk[105].Value = value; }
		}

		public decimal QUANTITY16
		{
			get { return Convert.ToDecimal(paramSQLardebstk[106].Value); }
			set { paramSQLardebstk[106].Value = value; }
		}

		public decimal QUANTITY17
		{
			get { return Convert.ToDecimal(paramSQLardebstk[107].Value); }
			set { paramSQLardebstk[107].Value = value; }
		}

		public decimal QUANTITY18
		{
			get { return Convert.ToDecimal(paramSQLardebstk[108].Value); }
			set { paramSQLardebstk[108].Value = value; }
		}

		public decimal QUANTITY19
		{
			get { return Convert.ToDecimal(paramSQLardebstk[109].Value); }
			set { paramSQLardebstk[109].Value = value; }
		}

		public decimal QUANTITY20
		{
			get { return Convert.ToDecimal(paramSQLardebstk[110].Value); }
			set { paramSQLardebstk[110].Value = value; }
		}

		public decimal QUANTITY21
		{
			get { return Convert.ToDecimal(paramSQLardebstk[111].Value); }
			set { paramSQLardebstk[111].Value = value; }
		}

		public decimal QUANTITY22
		{
			get { return Convert.ToDecimal(paramSQLardebstk[112].Value); }
			set { paramSQLardebstk[112].Value = value; }
		}

		public decimal QUANTITY23
		{
			get { return Convert.ToDecimal(paramSQLardebstk[113].Value); }
			set { paramSQLardebstk[113].Value = value; }
		}

		public decimal QUANTITY24
		{
			get { return Convert.ToDecimal(paramSQLardebstk[114].Value); }
			set { paramSQLardebstk[114].Value = value; }
		}

		public decimal QUANTITY25
		{
			get { return Convert.ToDecimal(paramSQLardebstk[115].Value); }
			set { paramSQLardebstk[115].Value = value; }
		}

		public decimal QUANTITY26
		{
			get { return Convert.ToDecimal(paramSQLardebstk[116].Value); }
			set { paramSQLardebstk[116].Value = value; }
		}

		public decimal EDIT_STATUS
		{
			get { return Convert.ToDecimal(paramSQLardebstk[117].Value); }
			set { paramSQLardebstk[117].Value = value; }
		}

		public decimal SPARE_NUM_1
		{
			get { return Convert.ToDecimal(paramSQLardebstk[118].Value); }
			set { paramSQLardebstk[118].Value = value; }
		}

		public decimal SPARE_NUM_2
		{
			get { return Convert.ToDecimal(paramSQLardebstk[119].Value); }
			set { paramSQLardebstk[119].Value = value; }
		}

		public decimal SPARE_NUM_3
		{
			get { return Convert.ToDecimal(paramSQLardebstk[120].Value); }
			set { paramSQLardebstk[120].Value = value; }
		}

		public decimal SPARE_NUM_4
		{
			get { return Convert.ToDecimal(paramSQLardebstk[121].Value); }
			set { paramSQLardebstk[121].Value = value; }
		}

		public string SPARE_STR
		{
			// Trimmed like the other strings; at up to 100 characters this is the widest VarChar
			// column.
			get { return paramSQLardebstk[122].Value.ToString().TrimEnd() ; }
			set { paramSQLardebstk[122].Value = value; }
		}

		/// <summary>
		/// Positional access for generic code: index 0 to 124 follows the property order, including
		/// the two overlap fields at 3 and 9. The parameter slot is therefore the index itself for
		/// 0 to 2, the index minus 1 for 4 to 8, and the index minus 2 from 10 on; for example,
		/// index 14 reads slot 12, LAST_DATE_1.
		/// </summary>
		public object this[int index]
		{
			get
			{
				// Each case repeats the matching property body instead of calling the property, so
				// a change to a property's conversion also has to be made here. The result is a
				// boxed int, string, DateTime or decimal depending on the column.
				switch(index)
				{
					//RECNUM
					case 0: { return (Convert.ToInt32(paramSQLardebstk[0].Value)); }
					//BRANCH
					case 1: { return paramSQLardebstk[1].Value.ToString().TrimEnd() ; }
					//DEBTOR
					case 2: { return paramSQLardebstk[2].Value.ToString().TrimEnd() ; }
					//BR_DEBTOR
					case 3: { return BRANCH.PadRight(5).Substring(0,5) + DEBTOR.PadRight(10).Substring(0,10).TrimEnd() ; }
					//SALESPERSON
					case 4: { return paramSQLardebstk[3].Value.ToString().TrimEnd() ; }
					//DISSECTION
					case 5: { return paramSQLardebstk[4].Value.ToString().TrimEnd() ; }
					//PRODUCT_GROUP
					case 6: { return paramSQLardebstk[5].Value.ToString().TrimEnd() ; }
					//STOCK_CODE
					case 7: { return paramSQLardebstk[6].Value.ToString().TrimEnd() ; }
					//WAREHOUSE
					case 8: { return paramSQLardebstk[7].Value.ToString().TrimEnd() ; }
					//STK_AND_WH
					case 9: { return STOCK_CODE.PadRight(25).Substring(0,25) + WAREHOUSE.PadRight(5).Substring(0,5).TrimEnd() ; }
					//BATCH
					case 10: { return paramSQLardebstk[8].Value.ToString().TrimEnd() ; }
					//BRAND
					case 11: { return paramSQLardebstk[9].Value.ToString().TrimEnd() ; }
					//PRODUCT_CLASS
					case 12: { return paramSQLardebstk[10].Value.ToString().TrimEnd() ; }
					//CUST_CATEGORY
					case 13: { return paramSQLardebstk[11].Value.ToString().TrimEnd() ; }
					//LAST_DATE_1
					case 14: { return (Convert.ToDateTime(paramSQLardebstk[12].Value)); }
					//LAST_QTY_1
					case 15: { return (Convert.ToDecimal(paramSQLardebstk[13].Value)); }
					//LAST_COST_1
					case 16: { return (Convert.ToDecimal(paramSQLardebstk[14].Value)); }
					//LAST_PRICE_1
					case 17: { return (Convert.ToDecimal(paramSQLardebstk[15].Value)); }
					//LAST_DATE_2
					case 18: { return (Convert.ToDateTime(paramSQLardebstk[16].Value)); }
					//LAST_QTY_2
					case 19: { return (Convert.ToDecimal(paramSQLardebstk[17].Value)); }
					//LAST_COST_2
					case 20: { return (Convert.ToDecimal(paramSQLardebstk[18].Value)); }
					//LAST_PRICE_2
					case 21: { return (Convert.ToDecimal(paramSQLardebstk[19].Value)); }
					//LAST_DATE_3
					case 22: { return (Convert.ToDateTime(paramSQLardebstk[20].Value)); }
					//LAST_QTY_3
					case 23: { return (Convert.ToDecimal(paramSQLardebstk[21].Value)); }
					//LAST_COST_3
					case 24: { return (Convert.ToDecimal(paramSQLardebstk[22].Value)); }
					//LAST_PRICE_3
					case 25: { return (Convert.ToDecimal(paramSQLardebstk[23].Value)); }
					//MTD_COST
					case 26: { return (Convert.ToDecimal(paramSQLardebstk[24].Value)); }
					//YTD_COST
					case 27: { return (Convert.ToDecimal(paramSQLardebstk[25].Value)); }
					//LY_COST
					case 28: { return (Convert.ToDecimal(paramSQLardebstk[26].Value)); }
					//FUTURE_COST
					case 29: { return (Convert.ToDecimal(paramSQLardebstk[27].Value)); }
					//MTD_REBATE
					case 30: { return (Convert.ToDecimal(paramSQLardebstk[28].Value)); }
					//YTD_REBATE
					case 31: { return (Convert.ToDecimal(paramSQLardebstk[29].Value)); }
					//FUTURE_REBATE
					case 32: { return (Convert.ToDecimal(paramSQLardebstk[30].Value)); }
					//MTD_SALES
					case 33: { return (Convert.ToDecimal(paramSQLardebstk[31].Value)); }
					//YTD_SALES
					case 34: { return (Convert.ToDecimal(paramSQLardebstk[32].Value)); }
					//LY_SALES
					case 35: { return (Convert.ToDecimal(paramSQLardebstk[33].Value)); }
					//FUTURE_SALES
					case 36: { return (Convert.ToDecimal(paramSQLardebstk[34].Value)); }
					//MTD_QTY
					case 37: { return (Convert.ToDecimal(paramSQLardebstk[35].Value)); }
					//YTD_QTY
					case 38: { return (Convert.ToDecimal(paramSQLardebstk[36].Value)); }
					//LY_QTY
					case 39: { return (Convert.ToDecimal(paramSQLardebstk[37].Value)); }
					//FUTURE_QTY
					case 40: { return (Convert.ToDecimal(paramSQLardebstk[38].Value)); }
					//COST01
					case 41: { return (Convert.ToDecimal(paramSQLardebstk[39].Value)); }
					//COST02
					case 42: { return (Convert.ToDecimal(paramSQLardebstk[40].Value)); }
					//COST03
					case 43: { return (Convert.ToDecimal(paramSQLardebstk[41].Value)); }
					//COST04
					case 44: { return (Convert.ToDecimal(paramSQLardebstk[42].Value)); }
					//COST05
					case 45: { return (Convert.ToDecimal(paramSQLardebstk[43].Value)); }
					//COST06
					case 46: { return (Convert.ToDecimal(paramSQLardebstk[44].Value)); }
					//COST07
					case 47: { return (Convert.ToDecimal(paramSQLardebstk[45].Value)); }
					//COST08
					case 48: { return (Convert.ToDecimal(paramSQLardebstk[46].Value)); }
					//COST09
					case 49: { return (Convert.ToDecimal(paramSQLardebstk[47].Value)); }
					//COST10
					case 50: { return (Convert.ToDecimal(paramSQLardebstk[48].Value)); }
					//COST11
					case 51: { return (Convert.ToDecimal(paramSQLardebstk[49].Value)); }
					//COST12
					case 52: { return (Convert.ToDecimal(paramSQLardebstk[50].Value)); }
					//COST13
					case 53: { return (Convert.ToDecimal(paramSQLardebstk[51].Value)); }
					//COST14
					case 54: { return (Convert.ToDecimal(paramSQLardebstk[52].Value)); }
					//COST15
					case 55: { return (Convert.ToDecimal(paramSQLardebstk[53].Value)); }
					//COST16
					case 56: { return (Convert.ToDecimal(paramSQLardebstk[54].Value)); }
					//COST17
					case 57: { return (Convert.ToDecimal(paramSQLardebstk[55].Value)); }
					//COST18
					case 58: { return (Convert.ToDecimal(paramSQLardebstk[56].Value)); }
					//COST19
					case 59: { return (Convert.ToDecimal(paramSQLardebstk[57].Value)); }
					//COST20
					case 60: { return (Convert.ToDecimal(paramSQLardebstk[58].Value)); }
					//COST21
					case 61: { return (Convert.ToDecimal(paramSQLardebstk[59].Value)); }
					//COST22
					case 62: { return (Convert.ToDecimal(paramSQLardebstk[60].Value)); }
					//COST23
					case 63: { return (Convert.ToDecimal(paramSQLardebstk[61].Value)); }
					//COST24
					case 64: { return (Convert.ToDecimal(paramSQLardebstk[62].Value)); }
					//COST25
					case 65: { return (Convert.ToDecimal(paramSQLardebstk[63].Value)); }
					//COST26
					case 66: { return (Convert.ToDecimal(paramSQLardebstk[64].Value)); }
					//SALES01
					case 67: { return (Convert.ToDecimal(paramSQLardebstk[65].Value)); }
					//SALES02
					case 68: { return (Convert.ToDecimal(paramSQLardebstk[66].Value)); }
					//SALES03
					case 69: { return (Convert.ToDecimal(paramSQLardebstk[67].Value)); }
					//SALES04
					case 70: { return (Convert.ToDecimal(paramSQLardebstk[68].Value)); }
					//SALES05
					case 71: { return (Convert.ToDecimal(paramSQLardebstk[69].Value)); }
					//SALES06
					case 72: { return (Convert.ToDecimal(paramSQLardebstk[70].Value)); }
					//SALES07
					case 73: { return (Convert.ToDecimal(paramSQLardebstk[71].Value)); }
					//SALES08
					case 74: { return (Convert.ToDecimal(paramSQLardebstk[72].Value)); }
					//SALES09
					case 75: { return (Convert.ToDecimal(paramSQLardebstk[73].Value)); }
					//SALES10
					case 76: { return (Convert.ToDecimal(paramSQLardebstk[74].Value)); }
					//SALES11
					case 77: { return (Convert.ToDecimal(paramSQLardebstk[75].Value)); }
					//SALES12
					case 78: { return (Convert.ToDecimal(paramSQLardebstk[76].Value)); }
					//SALES13
					case 79: { return (Convert.ToDecimal(paramSQLardebstk[77].Value)); }
					//SALES14
					case 80: { return (Convert.ToDecimal(paramSQLardebstk[78].Value)); }
					//SALES15
					case 81: { return (Convert.ToDecimal(paramSQLardebstk[79].Value)); }
					//SALES16
					case 82: { return (Convert.ToDecimal(paramSQLardebstk[80].Value)); }
					//SALES17
					case 83: { return (Convert.ToDecimal(paramSQLardebstk[81].Value)); }
					//SALES18
					case 84: { return (Convert.ToDecimal(paramSQLardebstk[82].Value)); }
					//SALES19
					case 85: { return (Convert.ToDecimal(paramSQLardebstk[83].Value)); }
					//SALES20
					case 86: { return (Convert.ToDecimal(paramSQLardebstk[84].Value)); }
					//SALES21
					case 87: { return (Convert.ToDecimal(paramSQLardebstk[85].Value)); }
					//SALES22
					case 88: { return (Convert.ToDecimal(paramSQLardebstk[86].Value)); }
					//SALES23
					case 89: { return (Convert.ToDecimal(paramSQLardebstk[87].Value)); }
					//SALES24
					case 90: { return (Convert.ToDecimal(paramSQLardebstk[88].Value)); }
					//SALES25
					case 91: { return (Convert.ToDecimal(paramSQLardebstk[89].Value)); }
					//SALES26
					case 92: { return (Convert.ToDecimal(paramSQLardebstk[90].Value)); }
					//QUANTITY01
					case 93: { return (Convert.ToDecimal(paramSQLardebstk[91].Value)); }
					//QUANTITY02
					case 94: { return (Convert.ToDecimal(paramSQLardebstk[92].Value)); }
					//QUANTITY03
					case 95: { return (Convert.ToDecimal(paramSQLardebstk[93].Value)); }
					//QUANTITY04
					case 96: { return (Convert.ToDecimal(paramSQLardebstk[94].Value)); }
					//QUANTITY05
					case 97: { return (Convert.ToDecimal(paramSQLardebstk[95].Value)); }
					//QUANTITY06
					case 98: { return (Convert.ToDecimal(paramSQLardebstk[96].Value)); }
					//QUANTITY07
					case 99: { return (Convert.ToDecimal(paramSQLardebstk[97].Value)); }
					//QUANTITY08
					case 100: { return (Convert.ToDecimal(paramSQLardebstk[98].Value)); }
					//QUANTITY09
					case 101: { return (Convert.ToDecimal(paramSQLardebstk[99].Value)); }
					//QUANTITY10
					case 102: { return (Convert.ToDecimal(paramSQLardebstk[100].Value)); }
					//QUANTITY11
					case 103: { return (Convert.ToDecimal(paramSQLardebstk[101].Value)); }
					//QUANTITY12
					case 104: { return (Convert.ToDecimal(paramSQLardebstk[102].Value)); }
					//QUANTITY13
					case 105: { return (Convert.ToDecimal(paramSQLardebstk[103].Value)); }
					//QUANTITY14
					case 106: { return (Convert.ToDecimal(paramSQLardebstk[104].Value)); }
					//QUANTITY15
					case 107: { return (Convert.ToDecimal(paramSQLardebstk[105].Value)); }
					//QUANTITY16
					case 108: { return (Convert.ToDecimal(paramSQLardebstk[106].Value)); }
					//QUANTITY17
					case 109: { return (Convert.ToDecimal(paramSQLardebstk[107].Value)); }
					//QUANTITY18
					case 110: { return (Convert.ToDecimal(paramSQLardebstk[108].Value)); }
					//QUANTITY19
					case 111: { return (Convert.ToDecimal(paramSQLardebstk[109].Value)); }
					//QUANTITY20
					case 112: { return (Convert.ToDecimal(paramSQLardebstk[110].Value)); }
					//QUANTITY21
					case 113: { return (Convert.ToDecimal(paramSQLardebstk[111].Value)); }
					//QUANTITY22
					case 114: { return (Convert.ToDecimal(paramSQLardebstk[112].Value)); }
					//QUANTITY23
					case 115: { return (Convert.ToDecimal(paramSQLardebstk[113].Value)); }
					//QUANTITY24
					case 116: { return (Convert.ToDecimal(paramSQLardebstk[114].Value)); }
					//QUANTITY25
					case 117: { return (Convert.ToDecimal(paramSQLardebstk[115].Value)); }
					//QUANTITY26
					case 118: { return (Convert.ToDecimal(paramSQLardebstk[116].Value)); }
					//EDIT_STATUS
					case 119: { return (Convert.ToDecimal(paramSQLardebstk[117].Value)); }
					//SPARE_NUM_1
					case 120: { return (Convert.ToDecimal(paramSQLardebstk[118].Value)); }
					//SPARE_NUM_2
					case 121: { return (Convert.ToDecimal(paramSQLardebstk[119].Value)); }
					//SPARE_NUM_3
					case 122: { return (Convert.ToDecimal(paramSQLardebstk[120].Value)); }
					//SPARE_NUM_4
					case 123: { return (Convert.ToDecimal(paramSQLardebstk[121].Value)); }
					//SPARE_STR
					case 124: { return paramSQLardebstk[122].Value.ToString().TrimEnd() ; }
				}
				// Any index outside 0 to 124, including negatives, returns an empty string instead
				// of throwing.
				return String.Empty;
			}
			// Apart from the overlap and date cases, each value goes into its parameter as the
			// object given, with no conversion to the column type, and the typed getter converts
			// it later. In the date cases the given object itself, not a converted DateTime, is
			// stored when it is later than _sqlMinDate.
			set
			{
				// An index with no case, such as -1 or 125, is ignored without error.
				switch(index)
				{
					//RECNUM
					case 0: { paramSQLardebstk[0].Value = value; break; }
					//BRANCH
					case 1: { paramSQLardebstk[1].Value = value; break; }
					//DEBTOR
					case 2: { paramSQLardebstk[2].Value = value; break; }
					//BR_DEBTOR
					case 3: { BRANCH = BRANCH.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(15).Substring(0,5)).Substring(0,5);
			// Same slicing as the BR_DEBTOR setter: value is turned into text with ToString and
			// padded to 15, and characters 5 to 14 become DEBTOR.
			DEBTOR = DEBTOR.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(15).Substring(5,10)).Substring(0,10);
					break; }
					//SALESPERSON
					case 4: { paramSQLardebstk[3].Value = value; break; }
					//DISSECTION
					case 5: { paramSQLardebstk[4].Value = value; break; }
					//PRODUCT_GROUP
					case 6: { paramSQLardebstk[5].Value = value; break; }
					//STOCK_CODE
					case 7: { paramSQLardebstk[6].Value = value; break; }
					//WAREHOUSE
					case 8: { paramSQLardebstk[7].Value = value; break; }
					//STK_AND_WH
					case 9: { STOCK_CODE = STOCK_CODE.PadRight(25).Remove(0,25).Insert(0,value.ToString().PadRight(30).Substring(0,25)).Substring(0,25);
			// Same slicing as the STK_AND_WH setter: the first 25 characters of the text padded to
			// 30 become STOCK_CODE, and characters 25 to 29 become WAREHOUSE.
			WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0,value.ToString().PadRight(30).Substring(25,5)).Substring(0,5);
					break; }
					//BATCH
					case 10: { paramSQLardebstk[8].Value = value; break; }
					//BRAND
					case 11: { paramSQLardebstk[9].Value = value; break; }
					//PRODUCT_CLASS
					case 12: { paramSQLardebstk[10].Value = value; break; }
					//CUST_CATEGORY
					case 13: { paramSQLardebstk[11].Value = value; break; }
					//LAST_DATE_1
					case 14: { paramSQLardebstk[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; }
					//LAST_QTY_1
					case 15: { paramSQLardebstk[13].Value = value; break; }
					//LAST_COST_1
					case 16: { paramSQLardebstk[14].Value = value; break; }
					//LAST_PRICE_1
					case 17: { paramSQLardebstk[15].Value = value; break; }
					//LAST_DATE_2
					case 18: { paramSQLardebstk[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; }
					//LAST_QTY_2
					case 19: { paramSQLardebstk[17].Value = value; break; }
					//LAST_COST_2
					case 20: { paramSQLardebstk[18].Value = value; break; }
					//LAST_PRICE_2
					case 21: { paramSQLardebstk[19].Value = value; break; }
					//LAST_DATE_3
					case 22: { paramSQLardebstk[20].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break; }
					//LAST_QTY_3
					case 23: { paramSQLardebstk[21].Value = value; break; }
					//LAST_COST_3
					case 24: { paramSQLardebstk[22].Value = value; break; }
					//LAST_PRICE_3
					case 25: { paramSQLardebstk[23].Value = value; break; }
					//MTD_COST
					case 26: { paramSQLardebstk[24].Value = value; break; }
					//YTD_COST
					case 27: { paramSQLardebstk[25].Value = value; break; }
					//LY_COST
					case 28: { paramSQLardebstk[26].Value = value; break; }
					//FUTURE_COST
					case 29: { paramSQLardebstk[27].Value = value; break; }
					//MTD_REBATE
					case 30: { paramSQLardebstk[28].Value = value; break; }
					//YTD_REBATE
					case 31: { paramSQLardebstk[29].Value = value; break; }
					//FUTURE_REBATE
					case 32: { paramSQLardebstk[30].Value = value; break; }
					//MTD_SALES
					case 33: { paramSQLardebstk[31].Value = value; break; }
					//YTD_SALES
					case 34: { paramSQLardebstk[32].Value = value; break; }
					//LY_SALES
					case 35: { paramSQLardebstk[33].Value = value; break; }
					//FUTURE_SALES
					case 36: { paramSQLardebstk[34].Value = value; break; }
					//MTD_QTY
					case 37: { paramSQLardebstk[35].Value = value; break; }
					//YTD_QTY
					case 38: { paramSQLardebstk[36].Value = value; break; }
					//LY_QTY
					case 39: { paramSQLardebstk[37].Value = value; break; }
					//FUTURE_QTY
					case 40: { paramSQLardebstk[38].Value = value; break; }
					//COST01
					case 41: { paramSQLardebstk[39].Value = value; break; }
					//COST02
					case 42: { paramSQLardebstk[40].Value = value; break; }
					//COST03
					case 43: { paramSQLardebstk[41].Value = value; break; }
					//COST04
					case 44: { paramSQLardebstk[42].Value = value; break; }
					//COST05
					case 45: { paramSQLardebstk[43].Value = value; break; }
					//COST06
					case 46: { paramSQLardebstk[44].Value = value; break; }
					//COST07
					case 47: { paramSQLardebstk[45].Value = value; break; }
					//COST08
					case 48: { paramSQLardebstk[46].Value = value; break; }
					//COST09
					case 49: { paramSQLardebstk[47].Value = value; break; }
					//COST10
					case 50: { paramSQLardebstk[48].Value = value; break; }
					//COST11
					case 51: { paramSQLardebstk[49].Value = value; break; }
					//COST12
					case 52: { paramSQLardebstk[50].Value = value; break; }
					//COST13
					case 53: { paramSQLardebstk[51].Value = value; break; }
					//COST14
					case 54: { paramSQLardebstk[52].Value = value; break; }
					//COST15
					case 55: { paramSQLardebstk[53].Value = value; break; }
					//COST16
					case 56: { paramSQLardebstk[54].Value = value; break; }
					//COST17
					case 57: { paramSQLardebstk[55].Value = value; break; }
					//COST18
					case 58: { paramSQLardebstk[56].Value = value; break; }
					//COST19
					case 59: { paramSQLardebstk[57].Value = value; break; }
					//COST20
					case 60: { paramSQLardebstk[58].Value = value; break; }
					//COST21
					case 61: { paramSQLardebstk[59].Value = value; break; }
					//COST22
					case 62: { paramSQLardebstk[60].Value = value; break; }
					//COST23
					case 63: { paramSQLardebstk[61].Value = value; break; }
					//COST24
					case 64: { paramSQLardebstk[62].Value = value; break; }
					//COST25
					case 65: { paramSQLardebstk[63].Value = value; break; }
					//COST26
					case 66: { paramSQLardebstk[64].Value = value; break; }
					//SALES01
					case 67: { paramSQLardebstk[65].Value = value; break; }
					//SALES02
					case 68: { paramSQLardebstk[66].Value = value; break; }
					//SALES03
					case 69: { paramSQLardebstk[67].Value = value; break; }
					//SALES04
					case 70: { paramSQLardebstk[68].Value = value; break; }
					//SALES05
					case 71: { paramSQLardebstk[69].Value = value; break; }
					//SALES06
					case 72: { paramSQLardebstk[70].Value = value; break; }
					//SALES07
					case 73: { paramSQLardebstk[71].Value = value; break; }
					//SALES08
					case 74: { paramSQLardebstk[72].Value = value; break; }
					//SALES09
					case 75: { paramSQLardebstk[73].Value = value; break; }
					//SALES10
					case 76: { paramSQLardebstk[74].Value = value; break; }
					//SALES11
					case 77: { paramSQLardebstk[75].Value = value; break; }
					//SALES12
					case 78: { paramSQLardebstk[76].Value = value; break; }
					//SALES13
					case 79: { paramSQLardebstk[77].Value = value; break; }
					//SALES14
					case 80: { paramSQLardebstk[78].Value = value; break; }
					//SALES15
					case 81: { paramSQLardebstk[79].Value = value; break; }
					//SALES16
					case 82: { paramSQLardebstk[80].Value = value; break; }
					//SALES17
					case 83: { paramSQLardebstk[81].Value = value; break; }
					//SALES18
					case 84: { paramSQLardebstk[82].Value = value; break; }
					//SALES19
					case 85: { paramSQLardebstk[83].Value = value; break; }
					//SALES20
					case 86: { paramSQLardebstk[84].Value = value; break; }
					//SALES21
					case 87: { paramSQLardebstk[85].Value = value; break; }
					//SALES22
					case 88: { paramSQLardebstk[86].Value = value; break; }
					//SALES23
					case 89: { paramSQLardebstk[87].Value = value; break; }
					//SALES24
					case 90: { paramSQLardebstk[88].Value = value; break; }
					//SALES25
					case 91: { paramSQLardebstk[89].Value = value; break; }
					//SALES26
					case 92: { paramSQLardebstk[90].Value = value; break; }
					//QUANTITY01
					case 93: { paramSQLardebstk[91].Value = value; break; }
					//QUANTITY02
					case 94: { paramSQLardebstk[92].Value = value; break; }
					//QUANTITY03
					case 95: { paramSQLardebstk[93].Value = value; break; }
					//QUANTITY04
					case 96: { paramSQLardebstk[94].Value = value; break; }
					//QUANTITY05
					case 97: { paramSQLardebstk[95].Value = value; break; }
					//QUANTITY06
					case 98: { paramSQLardebstk[96].Value = value; break; }
					//QUANTITY07
					case 99: { paramSQLardebstk[97].Value = value; break; }
					//QUANTITY08
					case 100: { paramSQLardebstk[98].Value = value; break; }
					//QUANTITY09
					case 101: { paramSQLardebstk[99].Value = value; break; }
					//QUANTITY10
					case 102: { paramSQLardebstk[100].Value = value; break; }
					//QUANTITY11
					case 103: { paramSQLardebstk[101].Value = value; break; }
					//QUANTITY12
					case 104: { paramSQLardebstk[102].Value = value; break; }
					//QUANTITY13
					case 105: { paramSQLardebstk[103].Value = value; break; }
					//QUANTITY14
					case 106: { paramSQLardebstk[104].Value = value; break; }
					//QUANTITY15
					case 107: { paramSQLardebstk[105].Value = value; break; }
					//QUANTITY16
					case 108: { paramSQLardebstk[106].Value = value; break; }
					//QUANTITY17
					case 109: { paramSQLardebstk[107].Value = value; break; }
					//QUANTITY18
					case 110: { paramSQLardebstk[108].Value = value; break; }
					//QUANTITY19
					case 111: { paramSQLardebstk[109].Value = value; break; }
					//QUANTITY20
					case 112: { paramSQLardebstk[110].Value = value; break; }
					//QUANTITY21
					case 113: { paramSQLardebstk[111].Value = value; break; }
					//QUANTITY22
					case 114: { paramSQLardebstk[112].Value = value; break; }
					//QUANTITY23
					case 115: { paramSQLardebstk[113].Value = value; break; }
					//QUANTITY24
					case 116: { paramSQLardebstk[114].Value = value; break; }
					//QUANTITY25
					case 117: { paramSQLardebstk[115].Value = value; break; }
					//QUANTITY26
					case 118: { paramSQLardebstk[116].Value = value; break; }
					//EDIT_STATUS
					case 119: { paramSQLardebstk[117].Value = value; break; }
					//SPARE_NUM_1
					case 120: { paramSQLardebstk[118].Value = value; break; }
					//SPARE_NUM_2
					case 121: { paramSQLardebstk[119].Value = value; break; }
					//SPARE_NUM_3
					case 122: { paramSQLardebstk[120].Value = value; break; }
					//SPARE_NUM_4
					case 123: { paramSQLardebstk[121].Value = value; break; }
					//SPARE_STR
					case 124: { paramSQLardebstk[122].Value = value; break; }
				}
			}
		}

		/// <summary>
		/// Resets the row buffer to blanks and clears the found and status flags. The table number,
		/// _openStatus and _fileIsOpen are left alone, so an open table stays usable afterwards.
		/// </summary>
		public override void Clear()
		{
			// Numeric slots receive a boxed int 0 rather than a decimal, and the getters' Convert
			// calls turn it into the declared type.
			paramSQLardebstk[0].Value = 0;
			paramSQLardebstk[1].Value = string.Empty; 
			paramSQLardebstk[2].Value = string.Empty; 
			paramSQLardebstk[3].Value = string.Empty; 
			paramSQLardebstk[4].Value = string.Empty; 
			paramSQLardebstk[5].Value = string.Empty; 
			paramSQLardebstk[6].Value = string.Empty; 
			paramSQLardebstk[7].Value = string.Empty; 
			paramSQLardebstk[8].Value = string.Empty; 
			paramSQLardebstk[9].Value = string.Empty; 
			paramSQLardebstk[10].Value = string.Empty; 
			paramSQLardebstk[11].Value = string.Empty; 
			// The dates are written directly, bypassing the setters' floor; this makes no
			// difference because _baseDate is later than _sqlMinDate.
			paramSQLardebstk[12].Value = _baseDate;
			paramSQLardebstk[13].Value = 0;
			paramSQLardebstk[14].Value = 0;
			paramSQLardebstk[15].Value = 0;
			paramSQLardebstk[16].Value = _baseDate;
			paramSQLardebstk[17].Value = 0;
			paramSQLardebstk[18].Value = 0;
			paramSQLardebstk[19].Value = 0;
			paramSQLardebstk[20].Value = _baseDate;
			paramSQLardebstk[21].Value = 0;
			paramSQLardebstk[22].Value = 0;
			paramSQLardebstk[23].Value = 0;
			paramSQLardebstk[24].Value = 0;
			paramSQLardebstk[25].Value = 0;
			paramSQLardebstk[26].Value = 0;
			paramSQLardebstk[27].Value = 0;
			paramSQLardebstk[28].Value = 0;
			paramSQLardebstk[29].Value = 0;
			paramSQLardebstk[30].Value = 0;
			paramSQLardebstk[31].Value = 0;
			paramSQLardebstk[32].Value = 0;
			paramSQLardebstk[33].Value = 0;
			paramSQLardebstk[34].Value = 0;
			paramSQLardebstk[35].Value = 0;
			paramSQLardebstk[36].Value = 0;
			paramSQLardebstk[37].Value = 0;
			paramSQLardebstk[38].Value = 0;
			paramSQLardebstk[39].Value = 0;
			paramSQLardebstk[40].Value = 0;
			paramSQLardebstk[41].Value = 0;
			paramSQLardebstk[42].Value = 0;
			paramSQLardebstk[43].Value = 0;
			paramSQLardebstk[44].Value = 0;
			paramSQLardebstk[45].Value = 0;
			paramSQLardebstk[46].Value = 0;
			paramSQLardebstk[47].Value = 0;
			paramSQLardebstk[48].Value = 0;
			paramSQLardebstk[49].Value = 0;
			paramSQLardebstk[50].Value = 0;
			paramSQLardebstk[51].Value = 0;
			paramSQLardebstk[52].Value = 0;
			paramSQLardebstk[53].Value = 0;
			paramSQLardebstk[54].Value = 0;
			paramSQLardebstk[55].Value = 0;
			paramSQLardebstk[56].Value = 0;
			paramSQLardebstk[57].Value = 0;
			paramSQLardebstk[58].Value = 0;
			paramSQLardebstk[59].Value = 0;
			paramSQLardebstk[60].Value = 0;
			paramSQLardebstk[61].Value = 0;
			paramSQLardebstk[62].Value = 0;
			paramSQLardebstk[63].Value = 0;
			paramSQLardebstk[64].Value = 0;
			paramSQLardebstk[65].Value = 0;
			paramSQLardebstk[66].Value = 0;
			paramSQLardebstk[67].Value = 0;
			paramSQLardebstk[68].Value = 0;
			paramSQLardebstk[69].Value = 0;
			paramSQLardebstk[70].Value = 0;
			paramSQLardebstk[71].Value = 0;
			paramSQLardebstk[72].Value = 0;
			paramSQLardebstk[73].Value = 0;
			paramSQLardebstk[74].Value = 0;
			paramSQLardebstk[75].Value = 0;
			paramSQLardebstk[76].Value = 0;
			paramSQLardebstk[77].Value = 0;
			paramSQLardebstk[78].Value = 0;
			paramSQLardebstk[79].Value = 0;
			paramSQLardebstk[80].Value = 0;
			paramSQLardebstk[81].Value = 0;
			paramSQLardebstk[82].Value = 0;
			paramSQLardebstk[83].Value = 0;
			paramSQLardebstk[84].Value = 0;
			paramSQLardebstk[85].Value = 0;
			paramSQLardebstk[86].Value = 0;
			paramSQLardebstk[87].Value = 0;
			paramSQLardebstk[88].Value = 0;
			paramSQLardebstk[89].Value = 0;
			paramSQLardebstk[90].Value = 0;
			paramSQLardebstk[91].Value = 0;
			paramSQLardebstk[92].Value = 0;
			paramSQLardebstk[93].Value = 0;
			paramSQLardebstk[94].Value = 0;
			paramSQLardebstk[95].Value = 0;
			paramSQLardebstk[96].Value = 0;
			paramSQLardebstk[97].Value = 0;
			paramSQLardebstk[98].Value = 0;
			paramSQLardebstk[99].Value = 0;
			paramSQLardebstk[100].Value = 0;
			paramSQLardebstk[101].Value = 0;
			paramSQLardebstk[102].Value = 0;
			paramSQLardebstk[103].Value = 0;
			paramSQLardebstk[104].Value = 0;
			paramSQLardebstk[105].Value = 0;
			paramSQLardebstk[106].Value = 0;
			paramSQLardebstk[107].Value = 0;
			paramSQLardebstk[108].Value = 0;
			paramSQLardebstk[109].Value = 0;
			paramSQLardebstk[110].Value = 0;
			paramSQLardebstk[111].Value = 0;
			paramSQLardebstk[112].Value = 0;
			paramSQLardebstk[113].Value = 0;
			paramSQLardebstk[114].Value = 0;
			paramSQLardebstk[115].Value = 0;
			paramSQLardebstk[116].Value = 0;
			paramSQLardebstk[117].Value = 0;
			paramSQLardebstk[118].Value = 0;
			paramSQLardebstk[119].Value = 0;
			paramSQLardebstk[120].Value = 0;
			paramSQLardebstk[121].Value = 0;
			// SPARE_STR is the only string slot after the numeric block, so it is reset to empty
			// text separately.
			paramSQLardebstk[122].Value = string.Empty;
			// After Clear, Reread fetches nothing until a Find or Save sets _status again.
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Only resets local state: no SqlInterface call is made and _tableNumber keeps its value,
		/// so TableNumber() still returns the old handle.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		/// <summary>
		/// Hands the whole buffer to SqlDeleteRecord, which decides how the row is located. The
		/// buffer itself is not cleared, so the deleted row's values stay readable, but setting
		/// _status to false keeps Reread from fetching it.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLardebstk,_tableNumber);
			_status = false;
			_found = false;
		}

		/// <summary>
		/// The FileDef overloads form a chain: each supplies throw-away locals for the arguments it
		/// does not expose and forwards to the next overload, ending at the seven-argument version
		/// that does the work.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int blah = 0;
			int blah2 = 0;
			int blah3 = 0;
			int blah4 = 0;
			int blah5 = 0;
			string blah6 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref blah, ref blah2, ref blah3, ref blah4, ref blah5, ref blah6);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int blah = 0;
			int blah2 = 0;
			int blah3 = 0;
			int blah4 = 0;
			string blah5 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref blah, ref blah2, ref blah3, ref blah4, ref blah5);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int blah = 0;
			int blah2 = 0;
			int blah3 = 0;
			string blah4 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref blah, ref blah2, ref blah3, ref blah4);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int blah = 0;
			int blah2 = 0;
			string blah3 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref blah, ref blah2, ref blah3);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int blah = 0;
			string blah2 = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref blah, ref blah2);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;
			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable get fixed answers (0, 1 and empty text); only
		/// the current and maximum row counts, the column count and the row length come from the
		/// database.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;
			// Uses _tableNumber, so Open must have run first; before that the request goes out
			// with table number 0.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Convenience form that drops the file mode.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Reports cached state only and makes no database call, so the values reflect the last
		/// Open, Find, Close or ZeroFile on this object.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// Looks up a row through SqlGetRecord, which receives the buffer by ref together with the
		/// relational operator and index number exactly as given, so the lookup can write the
		/// located row's values into the buffer.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			// The call's result becomes both _found and _status, so a successful Find also enables
			// Reread.
			_found = SqlInterface.SqlGetRecord(ref paramSQLardebstk, _tableNumber, relativeOperator, index);
			_status = _found;
			// _openStatus moves to 3 only on success; a failed Find leaves it unchanged, for
			// example still 1 right after Open.
			if (_found) {_openStatus = 3;}
			// FOUND mirrors _found so callers can test the outcome without calling Found().
			FOUND = _found;
		}

		/// <summary>
		/// Obtains the table number from SqlOpenTable. Every later method that touches the table
		/// depends on it, so Open must run before Find, Save, Delete, Reread, ZeroFile, FileDef,
		/// Contains or Ordinal.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("ardebstk");
			_fileIsOpen = true;
			// Only _status is reset here and _found keeps its previous value, which Reread copies
			// into _status when it does not fetch.
			_status = false;
			_openStatus = 1;
		}

		/// <summary>
		/// Has no body, so calling it has no effect for this table.
		/// </summary>
		public override void Relate()
		{
		}

		/// <summary>
		/// Refreshes the buffer from the database only while _status is true, that is, after a
		/// successful Find, Save or Reread. Otherwise nothing is fetched and _status simply takes
		/// the current _found.
		/// </summary>
		public override void Reread()
		{
			// Example: after a successful Find, _status is true and SqlReread runs; if it returns
			// false, both flags become false and a second Reread fetches nothing.
			if (_status) {_found = SqlInterface.SqlReread(ref paramSQLardebstk,_tableNumber);}
			_status = _found;
		}

		/// <summary>
		/// Sends the whole buffer to SqlPutRecord, and its boolean result becomes _found and
		/// _status, so a successful Save lets a following Reread run.
		/// </summary>
		public override void Save()
		{
			_found = SqlInterface.SqlPutRecord(ref paramSQLardebstk, _tableNumber);
			_status = _found;
		}

		/// <summary>
		/// Forwards to SqlUnlock without passing the table number and changes none of this object's
		/// flags.
		/// </summary>
		public override void Unlock()
		{
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the table through SqlTruncateTable, then returns to the state after Open: both
		/// flags false, _openStatus 1 and a blank buffer.
		/// </summary>
		public override void ZeroFile()
		{
			// The value returned here stays in _found only briefly, because the next steps set
			// _found to false whatever the truncate call returned.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;
			_openStatus = 1;
			// Clear runs last, so the buffer no longer holds values from a row of the emptied
			// table.
			Clear();
		}

		/// <summary>
		/// Delegates to Utilities with the whole parameter array, so only the 123 stored columns
		/// are available to copy; the overlap fields have no slot.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLardebstk);
		}

		/// <summary>
		/// Checks the name against SqlInterface.NexusFieldNames for this table and passes a field
		/// count of 125 (123 parameters plus the 2 overlap fields).
		/// </summary>
		public bool Contains(string ColumnName)
		{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardebstk.Length + overlapFieldNumbers.Length);
		}

		/// <summary>
		/// Builds the DataTable from _fileName and the parameter array, so its columns come from
		/// the parameter definitions rather than from the database.
		/// </summary>
		public DataTable CreateDataTable()
		{
			return Utilities.CreateDataTable(_fileName, ref paramSQLardebstk);
		}

		/// <summary>
		/// Returns _found as left by the last Find, Save or Reread, or by a reset in Clear, Close,
		/// Delete or ZeroFile.
		/// </summary>
		public bool Found()
		{
			return _found;
		}

		/// <summary>
		/// MaxLength, Precision and Scale look only at paramSQLardebstk, so they cover the 123
		/// stored columns and not BR_DEBTOR or STK_AND_WH.
		/// </summary>
		public int MaxLength(string ColumnName)
		{
			return Utilities.MaxLength(ColumnName, ref paramSQLardebstk);
		}

		/// <summary>
		/// Resolved against NexusFieldNames with the same 125-field count as Contains, unlike
		/// MaxLength, Precision and Scale, which read the parameter array.
		/// </summary>
		public int Ordinal(string ColumnName)
		{
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardebstk.Length + overlapFieldNumbers.Length);
		}

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLardebstk);
		}

		public int Scale(string ColumnName)
		{
			return Utilities.Scale(ColumnName, ref paramSQLardebstk);
		}

		/// <summary>
		/// 0 until Open assigns it; Close leaves it unchanged.
		/// </summary>
		public int TableNumber()
		{
			return _tableNumber;
		}
	}
}
