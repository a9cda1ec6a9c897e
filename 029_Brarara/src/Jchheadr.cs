/*
 * Holds one row of the "jchheadr" SQL table as an array of 47 SqlParameter objects, which are both
 * the row's field storage and the parameters handed to every SqlInterface record call. Typed
 * properties and an int indexer read and write those parameters by fixed position, trimming
 * strings on read and raising dates below _sqlMinDate on write. Open obtains _tableNumber from
 * SqlInterface, and Find, Save, Delete, Reread, ZeroFile and FileDef pass it back, so Open has to
 * run before them. Find, Save and Reread record their result in _found and _status, which Reread
 * uses to decide whether to read and Found() reports.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Brarara;

namespace Brarara
{
	/// <summary>
	/// Overrides the AbstractTable record operations, and adds column helpers that hand the same
	/// parameter array to Utilities.
	/// </summary>
	public class Jchheadr : AbstractTable {

		 // Constructor

		public Jchheadr(ref SqlInterface SQLInt)
		{
			// Keeps the interface passed in; each later record call goes through it together with
			// paramSQLjchheadr.
			SqlInterface = SQLInt;

			// The array position set here is the field's index everywhere else: the typed
			// properties, case N of the indexer and line N of Clear all use the same slot, so
			// adding or reordering a field means changing all of them together. Sizes are the
			// VarChar widths; numeric and date parameters get 0.
			paramSQLjchheadr[0] = new SqlParameter("@RECNUM", SqlDbType.Int							, 0);
			paramSQLjchheadr[1] = new SqlParameter("@JOB_NO", SqlDbType.VarChar						,10);
			paramSQLjchheadr[2] = new SqlParameter("@CUSTOMER_CODE", SqlDbType.VarChar				,10);
			paramSQLjchheadr[3] = new SqlParameter("@BILLING_DEBTOR", SqlDbType.VarChar				,10);
			paramSQLjchheadr[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar						, 5);
			paramSQLjchheadr[5] = new SqlParameter("@SALES_BRANCH", SqlDbType.VarChar				, 5);
			paramSQLjchheadr[6] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar				,40);
			paramSQLjchheadr[7] = new SqlParameter("@SITE_NAME", SqlDbType.VarChar					,35);
			paramSQLjchheadr[8] = new SqlParameter("@SITE_ADDRESS1", SqlDbType.VarChar				,30);
			paramSQLjchheadr[9] = new SqlParameter("@SITE_ADDRESS2", SqlDbType.VarChar				,30);
			paramSQLjchheadr[10] = new SqlParameter("@SITE_ADDRESS3", SqlDbType.VarChar				,30);
			paramSQLjchheadr[11] = new SqlParameter("@SITE_SUBURB", SqlDbType.VarChar				,15);
			paramSQLjchheadr[12] = new SqlParameter("@SITE_POST_CODE", SqlDbType.VarChar			,10);
			paramSQLjchheadr[13] = new SqlParameter("@SITE_COUNTRY", SqlDbType.VarChar				,20);
			// Decimal parameters are created without precision or scale; only the type is fixed
			// here.
			paramSQLjchheadr[14] = new SqlParameter("@STATUS", SqlDbType.Decimal					, 0);
			paramSQLjchheadr[15] = new SqlParameter("@ALLOCATED_TO", SqlDbType.VarChar				,40);
			paramSQLjchheadr[16] = new SqlParameter("@JOB_LINES", SqlDbType.Decimal					, 0);
			paramSQLjchheadr[17] = new SqlParameter("@COMPLETED", SqlDbType.Decimal					, 0);
			paramSQLjchheadr[18] = new SqlParameter("@ON_ORDER", SqlDbType.Decimal					, 0);
			paramSQLjchheadr[19] = new SqlParameter("@SUSPENDED", SqlDbType.Decimal					, 0);
			paramSQLjchheadr[20] = new SqlParameter("@IN_PRODUCTION", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[21] = new SqlParameter("@EST_START", SqlDbType.DateTime				, 0);
			paramSQLjchheadr[22] = new SqlParameter("@EST_END", SqlDbType.DateTime					, 0);
			paramSQLjchheadr[23] = new SqlParameter("@EST_COST", SqlDbType.Decimal					, 0);
			paramSQLjchheadr[24] = new SqlParameter("@ACTUAL_START", SqlDbType.DateTime				, 0);
			paramSQLjchheadr[25] = new SqlParameter("@ACTUAL_END", SqlDbType.DateTime				, 0);
			paramSQLjchheadr[26] = new SqlParameter("@RETENTION_PCNT", SqlDbType.Decimal			, 0);
			paramSQLjchheadr[27] = new SqlParameter("@RETENTION_MONEY", SqlDbType.Decimal			, 0);
			paramSQLjchheadr[28] = new SqlParameter("@COST_TO_DATE", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[29] = new SqlParameter("@BILLED_TO_DATE", SqlDbType.Decimal			, 0);
			paramSQLjchheadr[30] = new SqlParameter("@LAST_BILLED", SqlDbType.DateTime				, 0);
			paramSQLjchheadr[31] = new SqlParameter("@BILLED_TAX", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[32] = new SqlParameter("@COSTS_TRANSFER", SqlDbType.Decimal			, 0);
			paramSQLjchheadr[33] = new SqlParameter("@QUOTATION", SqlDbType.Decimal					, 0);
			paramSQLjchheadr[34] = new SqlParameter("@VARIATIONS", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[35] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar					, 5);
			paramSQLjchheadr[36] = new SqlParameter("@QUOTE_WP_FILE", SqlDbType.VarChar				,20);
			paramSQLjchheadr[37] = new SqlParameter("@BILLING_TYPE", SqlDbType.VarChar				, 2);
			paramSQLjchheadr[38] = new SqlParameter("@RETENTION_PRD", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[39] = new SqlParameter("@PCNT_COMPLETE", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[40] = new SqlParameter("@RETENTION_SO_FAR", SqlDbType.Decimal			, 0);
			paramSQLjchheadr[41] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[42] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[43] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[44] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[45] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal				, 0);
			paramSQLjchheadr[46] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar					,100);

			// A SqlParameter built this way starts with a null Value, and the string getters call
			// Value.ToString(), which would throw on null; Clear gives every slot a real value
			// before any property can be read.
			Clear();

		} // Constructor


		/// <summary>
		/// Shared connection object; Contains and Ordinal also read its NexusFieldNames.
		/// </summary>
		internal SqlInterface SqlInterface;

		internal Utilities Utilities = new Utilities();

		/// <summary>
		/// _fileIsOpen is set by Open and cleared by Close. _found holds the result of the last
		/// Find, Save or Reread. _status decides whether Reread actually goes back to the table.
		/// </summary>
		internal bool 
			_fileIsOpen,
			_found,
			_status;

		/// <summary>
		/// _tableNumber is what SqlOpenTable returned and stays 0 until Open runs. _openStatus is 0
		/// after Close, 1 after Open or ZeroFile, and 3 after a successful Find. FileStat reports
		/// all three.
		/// </summary>
		internal int 
			_tableNumber,
			_fileMode,
			_openStatus; 

		/// <summary>
		/// One slot per parameter created in the constructor (indices 0 to 46).
		/// </summary>
		internal SqlParameter[] paramSQLjchheadr = new SqlParameter[47];

		/// <summary>
		/// Clear puts this value into every date field. It is written directly, so it does not go
		/// through the date setters' clamp.
		/// </summary>
		internal DateTime	_baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lowest value the SQL Server datetime type accepts. Each date setter stores this instead
		/// of any value that is not strictly greater, so DateTime.MinValue is saved as _sqlMinDate.
		/// </summary>
		internal DateTime	_sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

		// Field Definitions

		internal string 
			_fileName = "jchheadr";

		/// <summary>
		/// Empty, so Contains and Ordinal are told the table has 47 + 0 = 47 columns.
		/// </summary>
		internal Int32[] 
			overlapFieldNumbers = new Int32[] {};

		public int 
			RECNUM	 {
				// Convert.ToInt32 turns the boxed value back into an int, whatever numeric type
				// the last fetch or assignment left in the slot.
				get { return Convert.ToInt32(paramSQLjchheadr[0].Value); }
				set { paramSQLjchheadr[0].Value = value; }
			}

		public string
			JOB_NO 	 {
				// Reads drop trailing spaces, so a stored "J100  " comes back as "J100". The
				// setter stores the value unchanged, with no trimming or length check against the
				// 10-character parameter size.
				get { return paramSQLjchheadr[1].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[1].Value = value; }
			}

		public string
			CUSTOMER_CODE 	 {
				get { return paramSQLjchheadr[2].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[2].Value = value; }
			}

		public string
			BILLING_DEBTOR 	 {
				get { return paramSQLjchheadr[3].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[3].Value = value; }
			}

		public string
			BRANCH 	 {
				get { return paramSQLjchheadr[4].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[4].Value = value; }
			}

		public string
			SALES_BRANCH 	 {
				get { return paramSQLjchheadr[5].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[5].Value = value; }
			}

		public string
			DESCRIPTION 	 {
				get { return paramSQLjchheadr[6].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[6].Value = value; }
			}

		public string
			SITE_NAME 	 {
				get { return paramSQLjchheadr[7].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[7].Value = value; }
			}

		public string
			SITE_ADDRESS1 	 {
				get { return paramSQLjchheadr[8].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[8].Value = value; }
			}

		public string
			SITE_ADDRESS2 	 {
				get { return paramSQLjchheadr[9].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[9].Value = value; }
			}

		public string
			SITE_ADDRESS3 	 {
				get { return paramSQLjchheadr[10].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[10].Value = value; }
			}

		public string
			SITE_SUBURB 	 {
				get { return paramSQLjchheadr[11].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[11].Value = value; }
			}

		public string
			SITE_POST_CODE 	 {
				get { return paramSQLjchheadr[12].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[12].Value = value; }
			}

		public string
			SITE_COUNTRY 	 {
				get { return paramSQLjchheadr[13].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[13].Value = value; }
			}

		public decimal
			STATUS 	 {
				// Numeric getters go through Convert.ToDecimal, so an int 0 put there by Clear
				// reads back as 0m.
				get { return Convert.ToDecimal(paramSQLjchheadr[14].Value); }
				set { paramSQLjchheadr[14].Value = value; }
			}

		public string
			ALLOCATED_TO 	 {
				get { return paramSQLjchheadr[15].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[15].Value = value; }
			}

		public decimal
			JOB_LINES 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[16].Value); }
				set { paramSQLjchheadr[16].Value = value; }
			}

		public decimal
			COMPLETED 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[17].Value); }
				set { paramSQLjchheadr[17].Value = value; }
			}

		public decimal
			ON_ORDER 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[18].Value); }
				set { paramSQLjchheadr[18].Value = value; }
			}

		public decimal
			SUSPENDED 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[19].Value); }
				set { paramSQLjchheadr[19].Value = value; }
			}

		public decimal
			IN_PRODUCTION 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[20].Value); }
				set { paramSQLjchheadr[20].Value = value; }
			}

		public DateTime
			EST_START 	 {
				// Date getters convert with Convert.ToDateTime. After Clear this returns
				// _baseDate.
				get { return Convert.ToDateTime(paramSQLjchheadr[21].Value); }
				// Values not later than _sqlMinDate are replaced by _sqlMinDate, so the parameter
				// always holds a date SQL Server datetime can store. Later values are kept as
				// given.
				set { paramSQLjchheadr[21].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
			}

		public DateTime
			EST_END 	 {
				get { return Convert.ToDateTime(paramSQLjchheadr[22].Value); }
				// Same clamp as EST_START; the five date fields (21, 22, 24, 25, 30) are the only
				// ones with it.
				set { paramSQLjchheadr[22].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
			}

		public decimal
			EST_COST 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[23].Value); }
				set { paramSQLjchheadr[23].Value = value; }
			}

		public DateTime
			ACTUAL_START 	 {
				get { return Convert.ToDateTime(paramSQLjchheadr[24].Value); }
				set { paramSQLjchheadr[24].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
			}

		public DateTime
			ACTUAL_END 	 {
				get { return Convert.ToDateTime(paramSQLjchheadr[25].Value); }
				set { paramSQLjchheadr[25].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
			}

		public decimal
			RETENTION_PCNT 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[26].Value); }
				set { paramSQLjchheadr[26].Value = value; }
			}

		public decimal
			RETENTION_MONEY 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[27].Value); }
				set { paramSQLjchheadr[27].Value = value; }
			}

		public decimal
			COST_TO_DATE 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[28].Value); }
				set { paramSQLjchheadr[28].Value = value; }
			}

		public decimal
			BILLED_TO_DATE 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[29].Value); }
				set { paramSQLjchheadr[29].Value = value; }
			}

		public DateTime
			LAST_BILLED 	 {
				get { return Convert.ToDateTime(paramSQLjchheadr[30].Value); }
				// Same clamp as the other date setters, so an unset DateTime assigned here is
				// stored as _sqlMinDate.
				set { paramSQLjchheadr[30].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); }
			}

		public decimal
			BILLED_TAX 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[31].Value); }
				set { paramSQLjchheadr[31].Value = value; }
			}

		public decimal
			COSTS_TRANSFER 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[32].Value); }
				set { paramSQLjchheadr[32].Value = value; }
			}

		public decimal
			QUOTATION 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[33].Value); }
				set { paramSQLjchheadr[33].Value = value; }
			}

		public decimal
			VARIATIONS 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[34].Value); }
				set { paramSQLjchheadr[34].Value = value; }
			}

		public string
			WAREHOUSE 	 {
				// Trimmed on read like the other VarChar fields. A 5-character column stored
				// space-padded reads without the padding.
				get { return paramSQLjchheadr[35].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[35].Value = value; }
			}

		public string
			QUOTE_WP_FILE 	 {
				get { return paramSQLjchheadr[36].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[36].Value = value; }
			}

		public string
			BILLING_TYPE 	 {
				get { return paramSQLjchheadr[37].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[37].Value = value; }
			}

		public decimal
			RETENTION_PRD 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[38].Value); }
				set { paramSQLjchheadr[38].Value = value; }
			}

		public decimal
			PCNT_COMPLETE 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[39].Value); }
				set { paramSQLjchheadr[39].Value = value; }
			}

		public decimal
			RETENTION_SO_FAR 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[40].Value); }
				set { paramSQLjchheadr[40].Value = value; }
			}

		public decimal
			EDIT_STATUS 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[41].Value); }
				set { paramSQLjchheadr[41].Value = value; }
			}

		public decimal
			SPARE_NUM_1 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[42].Value); }
				set { paramSQLjchheadr[42].Value = value; }
			}

		public decimal
			SPARE_NUM_2 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[43].Value); }
				set { paramSQLjchheadr[43].Value = value; }
			}

		public decimal
			SPARE_NUM_3 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[44].Value); }
				set { paramSQLjchheadr[44].Value = value; }
			}

		public decimal
			SPARE_NUM_4 	 {
				get { return Convert.ToDecimal(paramSQLjchheadr[45].Value); }
				set { paramSQLjchheadr[45].Value = value; }
			}

		public string
			SPARE_STR 	 {
				// Slot 46 is the widest string parameter (100 characters). It is trimmed on read
				// like the others.
				get { return paramSQLjchheadr[46].Value.ToString().TrimEnd(); }
				set { paramSQLjchheadr[46].Value = value; }
			}

		/// <summary>
		/// Untyped access by field position, using the same numbering as the constructor, for
		/// callers that loop over columns.
		/// </summary>
		public object this[int index] {
			get {
				// Each case does the same conversion as the matching typed property and returns it
				// boxed: int for 0, decimal for numeric slots, DateTime for 21, 22, 24, 25 and 30,
				// trimmed string for the rest.
				switch (index) {
				case 0: return Convert.ToInt32(paramSQLjchheadr[0].Value);
				case 1: return paramSQLjchheadr[1].Value.ToString().TrimEnd();
				case 2: return paramSQLjchheadr[2].Value.ToString().TrimEnd();
				case 3: return paramSQLjchheadr[3].Value.ToString().TrimEnd();
				case 4: return paramSQLjchheadr[4].Value.ToString().TrimEnd();
				case 5: return paramSQLjchheadr[5].Value.ToString().TrimEnd();
				case 6: return paramSQLjchheadr[6].Value.ToString().TrimEnd();
				case 7: return paramSQLjchheadr[7].Value.ToString().TrimEnd();
				case 8: return paramSQLjchheadr[8].Value.ToString().TrimEnd();
				case 9: return paramSQLjchheadr[9].Value.ToString().TrimEnd();
				case 10: return paramSQLjchheadr[10].Value.ToString().TrimEnd();
				case 11: return paramSQLjchheadr[11].Value.ToString().TrimEnd();
				case 12: return paramSQLjchheadr[12].Value.ToString().TrimEnd();
				case 13: return paramSQLjchheadr[13].Value.ToString().TrimEnd();
				case 14: return Convert.ToDecimal(paramSQLjchheadr[14].Value);
				case 15: return paramSQLjchheadr[15].Value.ToString().TrimEnd();
				case 16: return Convert.ToDecimal(paramSQLjchheadr[16].Value);
				case 17: return Convert.ToDecimal(paramSQLjchheadr[17].Value);
				case 18: return Convert.ToDecimal(paramSQLjchheadr[18].Value);
				case 19: return Convert.ToDecimal(paramSQLjchheadr[19].Value);
				case 20: return Convert.ToDecimal(paramSQLjchheadr[20].Value);
				case 21: return Convert.ToDateTime(paramSQLjchheadr[21].Value);
				case 22: return Convert.ToDateTime(paramSQLjchheadr[22].Value);
				case 23: return Convert.ToDecimal(paramSQLjchheadr[23].Value);
				case 24: return Convert.ToDateTime(paramSQLjchheadr[24].Value);
				case 25: return Convert.ToDateTime(paramSQLjchheadr[25].Value);
				case 26: return Convert.ToDecimal(paramSQLjchheadr[26].Value);
				case 27: return Convert.ToDecimal(paramSQLjchheadr[27].Value);
				case 28: return Convert.ToDecimal(paramSQLjchheadr[28].Value);
				case 29: return Convert.ToDecimal(paramSQLjchheadr[29].Value);
				case 30: return Convert.ToDateTime(paramSQLjchheadr[30].Value);
				case 31: return Convert.ToDecimal(paramSQLjchheadr[31].Value);
				case 32: return Convert.ToDecimal(paramSQLjchheadr[32].Value);
				case 33: return Convert.ToDecimal(paramSQLjchheadr[33].Value);
				case 34: return Convert.ToDecimal(paramSQLjchheadr[34].Value);
				case 35: return paramSQLjchheadr[35].Value.ToString().TrimEnd();
				case 36: return paramSQLjchheadr[36].Value.ToString().TrimEnd();
				case 37: return paramSQLjchheadr[37].Value.ToString().TrimEnd();
				case 38: return Convert.ToDecimal(paramSQLjchheadr[38].Value);
				case 39: return Convert.ToDecimal(paramSQLjchheadr[39].Value);
				case 40: return Convert.ToDecimal(paramSQLjchheadr[40].Value);
				case 41: return Convert.ToDecimal(paramSQLjchheadr[41].Value);
				case 42: return Convert.ToDecimal(paramSQLjchheadr[42].Value);
				case 43: return Convert.ToDecimal(paramSQLjchheadr[43].Value);
				case 44: return Convert.ToDecimal(paramSQLjchheadr[44].Value);
				case 45: return Convert.ToDecimal(paramSQLjchheadr[45].Value);
				case 46: return paramSQLjchheadr[46].Value.ToString().TrimEnd();
				// An index outside 0..46 returns an empty string instead of throwing, so callers
				// cannot tell a bad index from a blank string field.
				default: return string.Empty;
				}
			}
			// Non-date slots store value exactly as passed, with no type conversion. For example,
			// this[14] = "5" stores a string, and the getter's Convert.ToDecimal then turns it
			// into 5m when read. An index outside 0..46 matches no case and is ignored.
			set {
				switch (index) {
				case 0: paramSQLjchheadr[0].Value = value; break;
				case 1: paramSQLjchheadr[1].Value = value; break;
				case 2: paramSQLjchheadr[2].Value = value; break;
				case 3: paramSQLjchheadr[3].Value = value; break;
				case 4: paramSQLjchheadr[4].Value = value; break;
				case 5: paramSQLjchheadr[5].Value = value; break;
				case 6: paramSQLjchheadr[6].Value = value; break;
				case 7: paramSQLjchheadr[7].Value = value; break;
				case 8: paramSQLjchheadr[8].Value = value; break;
				case 9: paramSQLjchheadr[9].Value = value; break;
				case 10: paramSQLjchheadr[10].Value = value; break;
				case 11: paramSQLjchheadr[11].Value = value; break;
				case 12: paramSQLjchheadr[12].Value = value; break;
				case 13: paramSQLjchheadr[13].Value = value; break;
				case 14: paramSQLjchheadr[14].Value = value; break;
				case 15: paramSQLjchheadr[15].Value = value; break;
				case 16: paramSQLjchheadr[16].Value = value; break;
				case 17: paramSQLjchheadr[17].Value = value; break;
				case 18: paramSQLjchheadr[18].Value = value; break;
				case 19: paramSQLjchheadr[19].Value = value; break;
				case 20: paramSQLjchheadr[20].Value = value; break;
				// Date slots apply the same clamp as the typed setters. Convert.ToDateTime must
				// accept value, so a non-date object throws here instead of being stored.
				case 21: paramSQLjchheadr[21].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
				case 22: paramSQLjchheadr[22].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
				case 23: paramSQLjchheadr[23].Value = value; break;
				case 24: paramSQLjchheadr[24].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
				case 25: paramSQLjchheadr[25].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
				case 26: paramSQLjchheadr[26].Value = value; break;
				case 27: paramSQLjchheadr[27].Value = value; break;
				case 28: paramSQLjchheadr[28].Value = value; break;
				case 29: paramSQLjchheadr[29].Value = value; break;
				case 30: paramSQLjchheadr[30].Value = (Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate); break;
				case 31: paramSQLjchheadr[31].Value = value; break;
				case 32: paramSQLjchheadr[32].Value = value; break;
				case 33: paramSQLjchheadr[33].Value = value; break;
				case 34: paramSQLjchheadr[34].Value = value; break;
				case 35: paramSQLjchheadr[35].Value = value; break;
				case 36: paramSQLjchheadr[36].Value = value; break;
				case 37: paramSQLjchheadr[37].Value = value; break;
				case 38: paramSQLjchheadr[38].Value = value; break;
				case 39: paramSQLjchheadr[39].Value = value; break;
				case 40: paramSQLjchheadr[40].Value = value; break;
				case 41: paramSQLjchheadr[41].Value = value; break;
				case 42: paramSQLjchheadr[42].Value = value; break;
				case 43: paramSQLjchheadr[43].Value = value; break;
				case 44: paramSQLjchheadr[44].Value = value; break;
				case 45: paramSQLjchheadr[45].Value = value; break;
				case 46: paramSQLjchheadr[46].Value = value; break;
				}
			}
		}

		/// <summary>
		/// Returns the buffer to an empty row: strings blank, numbers 0, dates _baseDate.
		/// _tableNumber and _openStatus are not touched, so the table stays open.
		/// </summary>
		public override void Clear()
		{
			// RECNUM 0 is stored as an int, which the int getter and Convert.ToInt32 read back
			// directly.
			paramSQLjchheadr[0].Value = 0;
			paramSQLjchheadr[1].Value = string.Empty;
			paramSQLjchheadr[2].Value = string.Empty;
			paramSQLjchheadr[3].Value = string.Empty;
			paramSQLjchheadr[4].Value = string.Empty;
			paramSQLjchheadr[5].Value = string.Empty;
			paramSQLjchheadr[6].Value = string.Empty;
			paramSQLjchheadr[7].Value = string.Empty;
			paramSQLjchheadr[8].Value = string.Empty;
			paramSQLjchheadr[9].Value = string.Empty;
			paramSQLjchheadr[10].Value = string.Empty;
			paramSQLjchheadr[11].Value = string.Empty;
			paramSQLjchheadr[12].Value = string.Empty;
			paramSQLjchheadr[13].Value = string.Empty;
			paramSQLjchheadr[14].Value = 0;
			paramSQLjchheadr[15].Value = string.Empty;
			paramSQLjchheadr[16].Value = 0;
			paramSQLjchheadr[17].Value = 0;
			paramSQLjchheadr[18].Value = 0;
			paramSQLjchheadr[19].Value = 0;
			paramSQLjchheadr[20].Value = 0;
			// Date slots get _baseDate rather than _sqlMinDate, so a cleared row that is saved
			// carries _baseDate in its date columns.
			paramSQLjchheadr[21].Value = _baseDate;
			paramSQLjchheadr[22].Value = _baseDate;
			paramSQLjchheadr[23].Value = 0;
			paramSQLjchheadr[24].Value = _baseDate;
			paramSQLjchheadr[25].Value = _baseDate;
			paramSQLjchheadr[26].Value = 0;
			paramSQLjchheadr[27].Value = 0;
			paramSQLjchheadr[28].Value = 0;
			paramSQLjchheadr[29].Value = 0;
			paramSQLjchheadr[30].Value = _baseDate;
			paramSQLjchheadr[31].Value = 0;
			paramSQLjchheadr[32].Value = 0;
			paramSQLjchheadr[33].Value = 0;
			paramSQLjchheadr[34].Value = 0;
			paramSQLjchheadr[35].Value = string.Empty;
			paramSQLjchheadr[36].Value = string.Empty;
			paramSQLjchheadr[37].Value = string.Empty;
			paramSQLjchheadr[38].Value = 0;
			paramSQLjchheadr[39].Value = 0;
			paramSQLjchheadr[40].Value = 0;
			paramSQLjchheadr[41].Value = 0;
			paramSQLjchheadr[42].Value = 0;
			paramSQLjchheadr[43].Value = 0;
			paramSQLjchheadr[44].Value = 0;
			paramSQLjchheadr[45].Value = 0;
			paramSQLjchheadr[46].Value = string.Empty;

			// Clearing both flags stops a following Reread from going back to the table for a row
			// the buffer no longer holds.
			_status = false;
			_found = false;
       	}

		/// <summary>
		/// Resets only this object's state. SqlInterface is not called, and _tableNumber and the
		/// buffer values are left as they were.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;

			_fileIsOpen = false;
			_openStatus = 0;

		} 

		/// <summary>
		/// Hands the whole buffer and table number to SqlDeleteRecord. The buffer keeps the deleted
		/// row's values, but the flags are cleared so Reread will not try to fetch it.
		/// </summary>
		public override void Delete()
		{
			SqlInterface.SqlDeleteRecord(ref paramSQLjchheadr, _tableNumber);
			
			_status = false;
			_found = false;
		}

		/// <summary>
		/// Each shorter FileDef overload fills the outputs the caller did not ask for with local
		/// variables and forwards to the seven-argument version. The caller only receives the
		/// values it passed by ref.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, Fileversion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref Fileversion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns = 0, RowLength = 0, Flags = 0, Fileversion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref Fileversion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength = 0, Flags = 0, Fileversion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref Fileversion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags = 0, Fileversion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref Fileversion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int Fileversion = 0;
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref Fileversion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable = string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are fixed here (0, 1, empty). Only the row and
		/// column figures come from SqlGetTableStats for the open table.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;

			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Delegates to the three-argument form with a local FileMode, so the caller gets only the
		/// name and open status.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			// Filename is the fixed "jchheadr", the same name Open passes to SqlOpenTable.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}

		/// <summary>
		/// relativeOperator and index are passed unchanged to SqlGetRecord, which receives the
		/// buffer by ref and reports whether a row was found.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLjchheadr, _tableNumber, relativeOperator, index);
			// _status follows the find result, so a Reread is only possible after a successful
			// Find.
			_status = _found;

			// _openStatus becomes 3 only on success. A failed Find leaves it at its previous value
			// (for example 1 after Open).
			if (_found) _openStatus = 3;

			FOUND = _found;

			return;
		}

		/// <summary>
		/// Opens the table by name and keeps the returned number for all later table calls. The
		/// buffer and _found are not reset here.
		/// </summary>
		public override void Open()
		{
			_tableNumber = SqlInterface.SqlOpenTable("jchheadr");
			_fileIsOpen = true;
			_status = false;
			// Marks the table open but with no current row: _status is false, so Reread does not
			// read until a Find or Save succeeds.
			_openStatus = 1;

			return;
		}

		public override void Relate() 
		{
		}

		/// <summary>
		/// Refreshes the buffer from the table only when _status is true. Otherwise no read
		/// happens, but _status still takes _found's value.
		/// </summary>
		public override void Reread()
		{
			if (_status)
			   _found = SqlInterface.SqlReread(ref paramSQLjchheadr, _tableNumber); 
					
			// For example, after Open (which clears _status but not _found) following an earlier
			// successful Find, Reread skips the read yet sets _status back to true.
			_status = _found;
		}

        /// <summary>
        /// SqlPutRecord writes the buffer. Its result becomes both _found and _status, so a
        /// successful Save makes the row eligible for Reread.
        /// </summary>
        public override void Save()
		{
            _found = SqlInterface.SqlPutRecord(ref paramSQLjchheadr, _tableNumber);
			_status = _found;
		}


		public override void Unlock()
		{
			// No table number is passed, so this call is not tied to this table in the shown code.
			SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Empties the whole table through SqlTruncateTable, then resets the flags and the buffer
		/// while keeping the table open.
		/// </summary>
		public override void ZeroFile()
		{
			_found = SqlInterface.SqlTruncateTable(_tableNumber);

			// _found is overwritten with false after the truncate, so Found() returns false after
			// ZeroFile whatever SqlTruncateTable returned.
			_status = false;
			_found = false;
			_openStatus = 1; // Yes, MC keeps it open after a ZeroFile but closed after a Create.
			// Clear runs last, so the buffer also matches the empty table.
			Clear();
		}

		/// <summary>
		/// The current parameter values become a new row of dt. Utilities receives the array, so
		/// the columns follow the parameter order.
		/// </summary>
		public void AddCurrentRowToTable(ref DataTable dt)
		{
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjchheadr);
		}

		/// <summary>
		/// Looks the name up in SqlInterface.NexusFieldNames for this table number. Before Open,
		/// _tableNumber is still 0.
		/// </summary>
		public bool Contains(string ColumnName)	{
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLjchheadr.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Column definitions come from the parameter array and the table name "jchheadr".
		/// </summary>
		public DataTable CreateDataTable() {
			return Utilities.CreateDataTable(_fileName, ref paramSQLjchheadr);
		}

		/// <summary>
		/// Result of the last Find, Save or Reread, or false after Clear, Close, Delete or
		/// ZeroFile.
		/// </summary>
		public bool Found() {
			return _found;
		}

		/// <summary>
		/// Answered from the parameter definitions, not from the database, so it reflects the sizes
		/// set in the constructor.
		/// </summary>
		public int MaxLength(string ColumnName) {
			return Utilities.MaxLength(ColumnName, ref paramSQLjchheadr);
		}

		public int	Ordinal(string ColumnName)	{
			// Column position is taken from NexusFieldNames for _tableNumber with 47 columns, so
			// it depends on Open having set the table number.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLjchheadr.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Like MaxLength, Precision and Scale read the parameter array built in the constructor,
		/// where no precision or scale values are set.
		/// </summary>
		public int Precision(string ColumnName)	{
			return Utilities.Precision(ColumnName, ref paramSQLjchheadr);
		}

		public int Scale(string ColumnName)	{
			return Utilities.Scale(ColumnName, ref paramSQLjchheadr);
		}

		/// <summary>
		/// Value returned by SqlOpenTable, or 0 if Open has not run.
		/// </summary>
		public int TableNumber() {
			return _tableNumber;
		}
	}
}
