/*
 * Holds one row of the sysbrnch table in a fixed array of 106 SqlParameter objects and exposes
 * each column both as a typed property and through an integer indexer, with getters converting the
 * raw parameter values to int, decimal or right-trimmed string. Record operations hand that same
 * array, together with a table number obtained in Open, to a SqlInterface instance and keep the
 * boolean outcomes in _found and _status. Calls are meant to run in the order construct, Open,
 * then Find, Reread, Save or Delete, because every data call passes _tableNumber and it stays 0
 * until Open runs. Clear resets the array to empty strings and zeros, and _openStatus tracks a
 * small state that FileStat reports: 0 before Open and after Close, 1 after Open or ZeroFile, 3
 * after a successful Find.
 */
using System;
using System.Data.SqlClient;
using Brarara;
using System.Data;
namespace Brarara
{
    /// <summary>
    /// Overrides the AbstractTable record operations; the array paramSQLsysbrnch is the single
    /// record buffer, so properties, indexer, Clear and every SqlInterface call read and write the
    /// same parameter objects rather than copies of their values.
    /// </summary>
    public class Sysbrnch : AbstractTable
    {
    /// <summary>
    /// The ref parameter is only read and never reassigned, so the caller's variable is left as it
    /// was. The array itself already exists here because field initializers run before the
    /// constructor body.
    /// </summary>
    public Sysbrnch(ref SqlInterface SQLInt)
    {
        // Stored first so that every later member has a SqlInterface to call; nothing in this
        // class checks it for null, so a null here surfaces only when Open, Find or another data
        // call runs.
        SqlInterface = SQLInt;
        
		// Slot numbers fixed here are the column order used everywhere else: property N, indexer
		// case N and Clear line N all address slot N, so inserting or moving a column means
		// renumbering all four places together. Index 0 is the only Int slot.
		paramSQLsysbrnch[0] = new SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
		// VarChar sizes set here are the only length limits in this class; the property setters
		// never check length, so a 7-character string written to BRANCH is stored in the parameter
		// as given, with Size still 5.
		paramSQLsysbrnch[1] = new SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[2] = new SqlParameter("@COMPANY", System.Data.SqlDbType.VarChar, 40);
		paramSQLsysbrnch[3] = new SqlParameter("@ADDRESS1", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[4] = new SqlParameter("@ADDRESS2", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[5] = new SqlParameter("@ADDRESS3", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[6] = new SqlParameter("@SUBURB", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[7] = new SqlParameter("@POST_CODE", System.Data.SqlDbType.VarChar, 10);
		paramSQLsysbrnch[8] = new SqlParameter("@COUNTRY", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[9] = new SqlParameter("@CONTACT1", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[10] = new SqlParameter("@POSITION1", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[11] = new SqlParameter("@PHONE1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[12] = new SqlParameter("@SECOND_PHONE1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[13] = new SqlParameter("@FAX_NO1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[14] = new SqlParameter("@EMAIL1", System.Data.SqlDbType.VarChar, 50);
		paramSQLsysbrnch[15] = new SqlParameter("@COMPANY_PHONE", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[16] = new SqlParameter("@GROUP_NO", System.Data.SqlDbType.VarChar, 13);
		paramSQLsysbrnch[17] = new SqlParameter("@COMPANY_NO", System.Data.SqlDbType.VarChar, 20);
		// Decimal parameters are created without precision or scale, so Precision and Scale below
		// read whatever the SqlParameter defaults are for these slots.
		paramSQLsysbrnch[18] = new SqlParameter("@WORKCARE_PERC", System.Data.SqlDbType.Decimal);
		// Size 1 VarChar slots such as this one still hold strings, not chars; Clear sets them to
		// an empty string.
		paramSQLsysbrnch[19] = new SqlParameter("@OWN_TRAN_NUMS", System.Data.SqlDbType.VarChar, 1);
		paramSQLsysbrnch[20] = new SqlParameter("@TRANS_PREFIX", System.Data.SqlDbType.VarChar, 2);
		paramSQLsysbrnch[21] = new SqlParameter("@INVOICE_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[22] = new SqlParameter("@CREDIT_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[23] = new SqlParameter("@DR_JOURNAL_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[24] = new SqlParameter("@RECEIPT_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[25] = new SqlParameter("@PAYMENT_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[26] = new SqlParameter("@SALES_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[27] = new SqlParameter("@QUOTE_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[28] = new SqlParameter("@PURCHORD_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[29] = new SqlParameter("@PORET_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[30] = new SqlParameter("@TENDER_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[31] = new SqlParameter("@CALL_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[32] = new SqlParameter("@JOB_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[33] = new SqlParameter("@SCHEDULE_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[34] = new SqlParameter("@PATIENT_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[35] = new SqlParameter("@MED_TRAN_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[36] = new SqlParameter("@STOCK_BATCH_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[37] = new SqlParameter("@WH_TFER_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[38] = new SqlParameter("@FACTORY_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[39] = new SqlParameter("@LAY_BY_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[40] = new SqlParameter("@PURCH_REB_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[41] = new SqlParameter("@SPARE_NO1", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[42] = new SqlParameter("@SPARE_NO2", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[43] = new SqlParameter("@SPARE_NO3", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[44] = new SqlParameter("@CONSOLIDATE", System.Data.SqlDbType.VarChar, 1);
		paramSQLsysbrnch[45] = new SqlParameter("@CONSOLIDATE_BR", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[46] = new SqlParameter("@CONSOLIDATION", System.Data.SqlDbType.VarChar, 1);
		paramSQLsysbrnch[47] = new SqlParameter("@DEFAULT_WAREHSE", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[48] = new SqlParameter("@DEFAULT_BANK", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[49] = new SqlParameter("@DEFAULT_T_C_BR", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[50] = new SqlParameter("@DEFAULT_T_CRED", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[51] = new SqlParameter("@DEFAULT_T_D_BR", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[52] = new SqlParameter("@DEFAULT_T_DEBT", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[53] = new SqlParameter("@GL_CURR_PL_BR", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[54] = new SqlParameter("@GL_CURR_PL_ACC", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[55] = new SqlParameter("@GL_UNAPP_PL_BR", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[56] = new SqlParameter("@GL_UNAPP_PL_ACC", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[57] = new SqlParameter("@GL_EXCH_RATE", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[58] = new SqlParameter("@EXCHANGE_CODE", System.Data.SqlDbType.VarChar, 3);
		paramSQLsysbrnch[59] = new SqlParameter("@EXCHANGE_TYPE", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[60] = new SqlParameter("@FX_CURR_PL_BR", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[61] = new SqlParameter("@FX_CURR_PL_ACC", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[62] = new SqlParameter("@CURRENCY_CODE", System.Data.SqlDbType.VarChar, 3);
		paramSQLsysbrnch[63] = new SqlParameter("@AR_CONTACT1", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[64] = new SqlParameter("@AR_POSITION1", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[65] = new SqlParameter("@AR_PHONE1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[66] = new SqlParameter("@AR_2ND_PHONE1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[67] = new SqlParameter("@AR_FAX_NO1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[68] = new SqlParameter("@AR_EMAIL1", System.Data.SqlDbType.VarChar, 50);
		paramSQLsysbrnch[69] = new SqlParameter("@AP_CONTACT1", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[70] = new SqlParameter("@AP_POSITION1", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[71] = new SqlParameter("@AP_PHONE1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[72] = new SqlParameter("@AP_2ND_PHONE1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[73] = new SqlParameter("@AP_FAX_NO1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[74] = new SqlParameter("@AP_EMAIL1", System.Data.SqlDbType.VarChar, 50);
		paramSQLsysbrnch[75] = new SqlParameter("@AP_CONTACT2", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[76] = new SqlParameter("@AP_POSITION2", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[77] = new SqlParameter("@AP_PHONE2", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[78] = new SqlParameter("@AP_2ND_PHONE2", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[79] = new SqlParameter("@AP_FAX_NO2", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[80] = new SqlParameter("@AP_EMAIL2", System.Data.SqlDbType.VarChar, 50);
		paramSQLsysbrnch[81] = new SqlParameter("@STATE_ID", System.Data.SqlDbType.VarChar, 5);
		paramSQLsysbrnch[82] = new SqlParameter("@REGISTRATION1", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[83] = new SqlParameter("@REGISTRATION2", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[84] = new SqlParameter("@REGISTRATION3", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[85] = new SqlParameter("@REGISTRATION4", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[86] = new SqlParameter("@REGISTRATION5", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[87] = new SqlParameter("@REGISTRATION6", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[88] = new SqlParameter("@EXEMPTION1", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[89] = new SqlParameter("@EXEMPTION2", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[90] = new SqlParameter("@EXEMPTION3", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[91] = new SqlParameter("@EXEMPTION4", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[92] = new SqlParameter("@EXEMPTION5", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[93] = new SqlParameter("@EXEMPTION6", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[94] = new SqlParameter("@LIQUOR_LICENCE", System.Data.SqlDbType.VarChar, 10);
		paramSQLsysbrnch[95] = new SqlParameter("@NZ_IRD_NO", System.Data.SqlDbType.VarChar, 10);
		paramSQLsysbrnch[96] = new SqlParameter("@NZ_ACC_CU_NO", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[97] = new SqlParameter("@NZ_ACC_CU_DESC", System.Data.SqlDbType.VarChar, 30);
		paramSQLsysbrnch[98] = new SqlParameter("@NZ_ACC_ERATE", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[99] = new SqlParameter("@NZ_PR_CONTACT", System.Data.SqlDbType.VarChar, 20);
		paramSQLsysbrnch[100] = new SqlParameter("@NZ_PR_CONT_PH", System.Data.SqlDbType.VarChar, 15);
		paramSQLsysbrnch[101] = new SqlParameter("@NZ_348_FORMAT", System.Data.SqlDbType.VarChar, 1);
		paramSQLsysbrnch[102] = new SqlParameter("@NZ_348_FILE", System.Data.SqlDbType.VarChar, 80);
		paramSQLsysbrnch[103] = new SqlParameter("@STAMP_DUTY", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[104] = new SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
		paramSQLsysbrnch[105] = new SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);
		// Clear must run last: it writes Value on every one of the 106 slots, so all slots must
		// already exist. Before it runs each Value is null, and a string getter calling ToString
		// on null would throw NullReferenceException.
		Clear();
        
    }
	
	/// <summary>
	/// One helper object per table instance; AddCurrentRowToTable, Contains, CreateDataTable,
	/// MaxLength, Ordinal, Precision and Scale all forward to it.
	/// </summary>
	internal Utilities Utilities = new Utilities();
    /// <summary>
    /// Set true by Open and false by Close; no other member of this class changes it.
    /// </summary>
    internal bool     _fileIsOpen;
    /// <summary>
    /// Outcome of the most recent Find, Reread or Save, returned by Found(). Clear, Close, Delete
    /// and ZeroFile reset it to false.
    /// </summary>
    internal bool     _found;
    /// <summary>
    /// Gate for Reread: it only calls SqlInterface while this is true. Find and Save copy their
    /// result into it; Open, Clear, Close, Delete and ZeroFile set it false.
    /// </summary>
    internal bool     _status;
    /// <summary>
    /// Filled only by Open from SqlOpenTable; until then it keeps the int default 0, and that 0 is
    /// what Find, Save, Delete, FileDef, Contains and Ordinal would pass.
    /// </summary>
    internal int      _tableNumber;
    /// <summary>
    /// Reported through FileStat's FileMode argument; no member of this class assigns it.
    /// </summary>
    internal int	  _fileMode;
	/// <summary>
	/// Small state code: 0 initially and after Close, 1 after Open or ZeroFile, 3 after a Find that
	/// found a record. Clear leaves it alone.
	/// </summary>
	internal int	  _openStatus;
    /// <summary>
    /// Every data operation goes through this object, and Contains and Ordinal also read its
    /// NexusFieldNames.
    /// </summary>
    internal SqlInterface SqlInterface;
	/// <summary>
	/// 106 slots, indexes 0 to 105; the length is also what Contains and Ordinal add to the overlap
	/// count, so it must match the number of columns filled in the constructor.
	/// </summary>
	internal SqlParameter[] paramSQLsysbrnch = new SqlParameter[106];
	internal DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
	internal DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

		
		/// <summary>
		/// Returned by FileStat and given to CreateDataTable as the table name. Open passes its own
		/// literal "sysbrnch" to SqlOpenTable rather than this field, so changing one does not
		/// change the other.
		/// </summary>
		internal string _fileName="sysbrnch";
		/// <summary>
		/// Empty, so its Length of 0 adds nothing to the column count that Contains and Ordinal
		/// pass (106 + 0 = 106).
		/// </summary>
		internal int[] overlapFieldNumbers = new int[] {
			};
    /// <summary>
    /// Returns 0 until Open has run, since nothing else assigns _tableNumber.
    /// </summary>
    public int TableNumber() {
        return _tableNumber;
    }

	/// <summary>
	/// Slot 0 is read with Convert.ToInt32, so the boxed int 0 written by Clear reads as 0 and a
	/// numeric string such as "42" reads as 42; if the slot holds DBNull.Value the conversion
	/// throws InvalidCastException.
	/// </summary>
	public int RECNUM {
					get {
						return System.Convert.ToInt32(paramSQLsysbrnch[0].Value);
					}
					// Stores the int boxed into the parameter; the integer indexer at index 0
					// writes the same slot without type checking.
					set {
						paramSQLsysbrnch[0].Value = value;
					}
				}
		/// <summary>
		/// String getters all follow this pattern: ToString on the stored value, then
		/// TrimEnd(null), which strips trailing white space only, so "BR1  " reads as "BR1" while "
		/// BR1" keeps its leading space. A DBNull.Value slot reads as an empty string; a null slot
		/// throws.
		/// </summary>
		public string BRANCH {
					get {
						return paramSQLsysbrnch[1].Value.ToString().TrimEnd(null);
					}
					// The value is stored exactly as given, including trailing spaces and any
					// length over the 5 characters declared for the slot; trimming happens only on
					// the way out through the getter.
					set {
						paramSQLsysbrnch[1].Value = value;
					}
				}
		/// <summary>
		/// Slot 2, VarChar 40; same read and write pattern as BRANCH.
		/// </summary>
		public string COMPANY {
					get {
						return paramSQLsysbrnch[2].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[2].Value = value;
					}
				}
		/// <summary>
		/// ADDRESS1 to ADDRESS3 occupy slots 3 to 5, each VarChar 30, and differ only in the slot
		/// they address.
		/// </summary>
		public string ADDRESS1 {
					get {
						return paramSQLsysbrnch[3].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[3].Value = value;
					}
				}
		public string ADDRESS2 {
					get {
						return paramSQLsysbrnch[4].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[4].Value = value;
					}
				}
		public string ADDRESS3 {
					get {
						return paramSQLsysbrnch[5].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[5].Value = value;
					}
				}
		public string SUBURB {
					get {
						return paramSQLsysbrnch[6].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[6].Value = value;
					}
				}
		public string POST_CODE {
					get {
						return paramSQLsysbrnch[7].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[7].Value = value;
					}
				}
		public string COUNTRY {
					get {
						return paramSQLsysbrnch[8].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[8].Value = value;
					}
				}
		public string CONTACT1 {
					get {
						return paramSQLsysbrnch[9].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[9].Value = value;
					}
				}
		public string POSITION1 {
					get {
						return paramSQLsysbrnch[10].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[10].Value = value;
					}
				}
		/// <summary>
		/// PHONE1, SECOND_PHONE1 and FAX_NO1 are slots 11 to 13, each VarChar 15.
		/// </summary>
		public string PHONE1 {
					get {
						return paramSQLsysbrnch[11].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[11].Value = value;
					}
				}
		public string SECOND_PHONE1 {
					get {
						return paramSQLsysbrnch[12].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[12].Value = value;
					}
				}
		public string FAX_NO1 {
					get {
						return paramSQLsysbrnch[13].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[13].Value = value;
					}
				}
		public string EMAIL1 {
					get {
						return paramSQLsysbrnch[14].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[14].Value = value;
					}
				}
		public string COMPANY_PHONE {
					get {
						return paramSQLsysbrnch[15].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[15].Value = value;
					}
				}
		public string GROUP_NO {
					get {
						return paramSQLsysbrnch[16].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[16].Value = value;
					}
				}
		public string COMPANY_NO {
					get {
						return paramSQLsysbrnch[17].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[17].Value = value;
					}
				}
		/// <summary>
		/// First decimal slot (18). Convert.ToDecimal accepts the boxed int 0 that Clear stores and
		/// returns 0m; a stored double 12.5 returns 12.5m, a null Value returns 0, and DBNull.Value
		/// throws InvalidCastException.
		/// </summary>
		public decimal WORKCARE_PERC {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[18].Value);
					}
					// Stores a boxed decimal; after this, the slot's value type differs from the
					// boxed int that Clear stores, but both read back the same through
					// Convert.ToDecimal.
					set {
						paramSQLsysbrnch[18].Value = value;
					}
				}
		/// <summary>
		/// Slot 19 is VarChar 1; the getter returns an empty string after Clear rather than a
		/// space, since TrimEnd would remove a single space anyway.
		/// </summary>
		public string OWN_TRAN_NUMS {
					get {
						return paramSQLsysbrnch[19].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[19].Value = value;
					}
				}
		public string TRANS_PREFIX {
					get {
						return paramSQLsysbrnch[20].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[20].Value = value;
					}
				}
		/// <summary>
		/// Slots 21 to 43 form one unbroken run of decimal properties, all read with
		/// Convert.ToDecimal and all reset to 0 by Clear.
		/// </summary>
		public decimal INVOICE_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[21].Value);
					}
					set {
						paramSQLsysbrnch[21].Value = value;
					}
				}
		public decimal CREDIT_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[22].Value);
					}
					set {
						paramSQLsysbrnch[22].Value = value;
					}
				}
		public decimal DR_JOURNAL_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[23].Value);
					}
					set {
						paramSQLsysbrnch[23].Value = value;
					}
				}
		public decimal RECEIPT_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[24].Value);
					}
					set {
						paramSQLsysbrnch[24].Value = value;
					}
				}
		public decimal PAYMENT_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[25].Value);
					}
					set {
						paramSQLsysbrnch[25].Value = value;
					}
				}
		public decimal SALES_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[26].Value);
					}
					set {
						paramSQLsysbrnch[26].Value = value;
					}
				}
		public decimal QUOTE_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[27].Value);
					}
					set {
						paramSQLsysbrnch[27].Value = value;
					}
				}
		public decimal PURCHORD_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[28].Value);
					}
					set {
						paramSQLsysbrnch[28].Value = value;
					}
				}
		public decimal PORET_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[29].Value);
					}
					set {
						paramSQLsysbrnch[29].Value = value;
					}
				}
		public decimal TENDER_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[30].Value);
					}
					set {
						paramSQLsysbrnch[30].Value = value;
					}
				}
		public decimal CALL_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[31].Value);
					}
					set {
						paramSQLsysbrnch[31].Value = value;
					}
				}
		public decimal JOB_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[32].Value);
					}
					set {
						paramSQLsysbrnch[32].Value = value;
					}
				}
		public decimal SCHEDULE_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[33].Value);
					}
					set {
						paramSQLsysbrnch[33].Value = value;
					}
				}
		public decimal PATIENT_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[34].Value);
					}
					set {
						paramSQLsysbrnch[34].Value = value;
					}
				}
		public decimal MED_TRAN_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[35].Value);
					}
					set {
						paramSQLsysbrnch[35].Value = value;
					}
				}
		public decimal STOCK_BATCH_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[36].Value);
					}
					set {
						paramSQLsysbrnch[36].Value = value;
					}
				}
		public decimal WH_TFER_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[37].Value);
					}
					set {
						paramSQLsysbrnch[37].Value = value;
					}
				}
		public decimal FACTORY_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[38].Value);
					}
					set {
						paramSQLsysbrnch[38].Value = value;
					}
				}
		public decimal LAY_BY_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[39].Value);
					}
					set {
						paramSQLsysbrnch[39].Value = value;
					}
				}
		public decimal PURCH_REB_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[40].Value);
					}
					set {
						paramSQLsysbrnch[40].Value = value;
					}
				}
		/// <summary>
		/// SPARE_NO1 to SPARE_NO3 are slots 41 to 43, the end of the decimal run; slot 44 switches
		/// back to strings.
		/// </summary>
		public decimal SPARE_NO1 {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[41].Value);
					}
					set {
						paramSQLsysbrnch[41].Value = value;
					}
				}
		public decimal SPARE_NO2 {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[42].Value);
					}
					set {
						paramSQLsysbrnch[42].Value = value;
					}
				}
		public decimal SPARE_NO3 {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[43].Value);
					}
					set {
						paramSQLsysbrnch[43].Value = value;
					}
				}
		/// <summary>
		/// Slots 44 to 56 are all strings; CONSOLIDATE (44) and CONSOLIDATION (46) are distinct
		/// slots of size 1, with CONSOLIDATE_BR (45, size 5) between them.
		/// </summary>
		public string CONSOLIDATE {
					get {
						return paramSQLsysbrnch[44].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[44].Value = value;
					}
				}
		public string CONSOLIDATE_BR {
					get {
						return paramSQLsysbrnch[45].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[45].Value = value;
					}
				}
		public string CONSOLIDATION {
					get {
						return paramSQLsysbrnch[46].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[46].Value = value;
					}
				}
		public string DEFAULT_WAREHSE {
					get {
						return paramSQLsysbrnch[47].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[47].Value = value;
					}
				}
		public string DEFAULT_BANK {
					get {
						return paramSQLsysbrnch[48].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[48].Value = value;
					}
				}
		public string DEFAULT_T_C_BR {
					get {
						return paramSQLsysbrnch[49].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[49].Value = value;
					}
				}
		public string DEFAULT_T_CRED {
					get {
						return paramSQLsysbrnch[50].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[50].Value = value;
					}
				}
		public string DEFAULT_T_D_BR {
					get {
						return paramSQLsysbrnch[51].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[51].Value = value;
					}
				}
		public string DEFAULT_T_DEBT {
					get {
						return paramSQLsysbrnch[52].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[52].Value = value;
					}
				}
		public string GL_CURR_PL_BR {
					get {
						return paramSQLsysbrnch[53].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[53].Value = value;
					}
				}
		public string GL_CURR_PL_ACC {
					get {
						return paramSQLsysbrnch[54].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[54].Value = value;
					}
				}
		public string GL_UNAPP_PL_BR {
					get {
						return paramSQLsysbrnch[55].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[55].Value = value;
					}
				}
		public string GL_UNAPP_PL_ACC {
					get {
						return paramSQLsysbrnch[56].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[56].Value = value;
					}
				}
		/// <summary>
		/// Slot 57 is decimal while its neighbours 56 and 58 are strings, so this slot's getter,
		/// indexer case and Clear value all use the numeric form.
		/// </summary>
		public decimal GL_EXCH_RATE {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[57].Value);
					}
					set {
						paramSQLsysbrnch[57].Value = value;
					}
				}
		public string EXCHANGE_CODE {
					get {
						return paramSQLsysbrnch[58].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[58].Value = value;
					}
				}
		/// <summary>
		/// Slot 59 is also decimal, between string slots 58 and 60; both the property and indexer
		/// case 59 convert with Convert.ToDecimal.
		/// </summary>
		public decimal EXCHANGE_TYPE {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[59].Value);
					}
					set {
						paramSQLsysbrnch[59].Value = value;
					}
				}
		public string FX_CURR_PL_BR {
					get {
						return paramSQLsysbrnch[60].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[60].Value = value;
					}
				}
		public string FX_CURR_PL_ACC {
					get {
						return paramSQLsysbrnch[61].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[61].Value = value;
					}
				}
		/// <summary>
		/// Slot 62, VarChar 3, like EXCHANGE_CODE at slot 58.
		/// </summary>
		public string CURRENCY_CODE {
					get {
						return paramSQLsysbrnch[62].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[62].Value = value;
					}
				}
		/// <summary>
		/// Slots 63 to 80 hold three contact blocks of six strings each, in the order contact,
		/// position, phone, second phone, fax, email, with sizes 20, 30, 15, 15, 15 and 50.
		/// </summary>
		public string AR_CONTACT1 {
					get {
						return paramSQLsysbrnch[63].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[63].Value = value;
					}
				}
		public string AR_POSITION1 {
					get {
						return paramSQLsysbrnch[64].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[64].Value = value;
					}
				}
		public string AR_PHONE1 {
					get {
						return paramSQLsysbrnch[65].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[65].Value = value;
					}
				}
		public string AR_2ND_PHONE1 {
					get {
						return paramSQLsysbrnch[66].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[66].Value = value;
					}
				}
		public string AR_FAX_NO1 {
					get {
						return paramSQLsysbrnch[67].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[67].Value = value;
					}
				}
		public string AR_EMAIL1 {
					get {
						return paramSQLsysbrnch[68].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[68].Value = value;
					}
				}
		public string AP_CONTACT1 {
					get {
						return paramSQLsysbrnch[69].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[69].Value = value;
					}
				}
		public string AP_POSITION1 {
					get {
						return paramSQLsysbrnch[70].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[70].Value = value;
					}
				}
		public string AP_PHONE1 {
					get {
						return paramSQLsysbrnch[71].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[71].Value = value;
					}
				}
		public string AP_2ND_PHONE1 {
					get {
						return paramSQLsysbrnch[72].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[72].Value = value;
					}
				}
		public string AP_FAX_NO1 {
					get {
						return paramSQLsysbrnch[73].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[73].Value = value;
					}
				}
		public string AP_EMAIL1 {
					get {
						return paramSQLsysbrnch[74].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[74].Value = value;
					}
				}
		public string AP_CONTACT2 {
					get {
						return paramSQLsysbrnch[75].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[75].Value = value;
					}
				}
		public string AP_POSITION2 {
					get {
						return paramSQLsysbrnch[76].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[76].Value = value;
					}
				}
		public string AP_PHONE2 {
					get {
						return paramSQLsysbrnch[77].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[77].Value = value;
					}
				}
		public string AP_2ND_PHONE2 {
					get {
						return paramSQLsysbrnch[78].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[78].Value = value;
					}
				}
		public string AP_FAX_NO2 {
					get {
						return paramSQLsysbrnch[79].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[79].Value = value;
					}
				}
		public string AP_EMAIL2 {
					get {
						return paramSQLsysbrnch[80].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[80].Value = value;
					}
				}
		public string STATE_ID {
					get {
						return paramSQLsysbrnch[81].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[81].Value = value;
					}
				}
		/// <summary>
		/// REGISTRATION1 to REGISTRATION6 are slots 82 to 87 (VarChar 20) and EXEMPTION1 to
		/// EXEMPTION6 are slots 88 to 93 (VarChar 15).
		/// </summary>
		public string REGISTRATION1 {
					get {
						return paramSQLsysbrnch[82].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[82].Value = value;
					}
				}
		public string REGISTRATION2 {
					get {
						return paramSQLsysbrnch[83].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[83].Value = value;
					}
				}
		public string REGISTRATION3 {
					get {
						return paramSQLsysbrnch[84].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[84].Value = value;
					}
				}
		public string REGISTRATION4 {
					get {
						return paramSQLsysbrnch[85].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[85].Value = value;
					}
				}
		public string REGISTRATION5 {
					get {
						return paramSQLsysbrnch[86].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[86].Value = value;
					}
				}
		public string REGISTRATION6 {
					get {
						return paramSQLsysbrnch[87].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[87].Value = value;
					}
				}
		public string EXEMPTION1 {
					get {
						return paramSQLsysbrnch[88].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[88].Value = value;
					}
				}
		public string EXEMPTION2 {
					get {
						return paramSQLsysbrnch[89].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[89].Value = value;
					}
				}
		public string EXEMPTION3 {
					get {
						return paramSQLsysbrnch[90].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[90].Value = value;
					}
				}
		public string EXEMPTION4 {
					get {
						return paramSQLsysbrnch[91].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[91].Value = value;
					}
				}
		public string EXEMPTION5 {
					get {
						return paramSQLsysbrnch[92].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[92].Value = value;
					}
				}
		public string EXEMPTION6 {
					get {
						return paramSQLsysbrnch[93].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[93].Value = value;
					}
				}
		public string LIQUOR_LICENCE {
					get {
						return paramSQLsysbrnch[94].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[94].Value = value;
					}
				}
		public string NZ_IRD_NO {
					get {
						return paramSQLsysbrnch[95].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[95].Value = value;
					}
				}
		/// <summary>
		/// Slot 96 is decimal; slots 95 and 97 on either side are strings.
		/// </summary>
		public decimal NZ_ACC_CU_NO {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[96].Value);
					}
					set {
						paramSQLsysbrnch[96].Value = value;
					}
				}
		public string NZ_ACC_CU_DESC {
					get {
						return paramSQLsysbrnch[97].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[97].Value = value;
					}
				}
		/// <summary>
		/// Slot 98 is decimal; the next decimal slots after it are 103 and 104.
		/// </summary>
		public decimal NZ_ACC_ERATE {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[98].Value);
					}
					set {
						paramSQLsysbrnch[98].Value = value;
					}
				}
		public string NZ_PR_CONTACT {
					get {
						return paramSQLsysbrnch[99].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[99].Value = value;
					}
				}
		public string NZ_PR_CONT_PH {
					get {
						return paramSQLsysbrnch[100].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[100].Value = value;
					}
				}
		public string NZ_348_FORMAT {
					get {
						return paramSQLsysbrnch[101].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[101].Value = value;
					}
				}
		/// <summary>
		/// Slot 102, VarChar 80, the longest declared size after SPARE_STR.
		/// </summary>
		public string NZ_348_FILE {
					get {
						return paramSQLsysbrnch[102].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[102].Value = value;
					}
				}
		/// <summary>
		/// Slots 103 and 104 are the last decimal slots; Clear sets both to int 0.
		/// </summary>
		public decimal STAMP_DUTY {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[103].Value);
					}
					set {
						paramSQLsysbrnch[103].Value = value;
					}
				}
		public decimal EDIT_STATUS {
					get {
						return System.Convert.ToDecimal(paramSQLsysbrnch[104].Value);
					}
					set {
						paramSQLsysbrnch[104].Value = value;
					}
				}
		/// <summary>
		/// Last slot (105), VarChar 100; its index is one less than the array length of 106.
		/// </summary>
		public string SPARE_STR {
					get {
						return paramSQLsysbrnch[105].Value.ToString().TrimEnd(null);
					}
					set {
						paramSQLsysbrnch[105].Value = value;
					}
				}


    /// <summary>
    /// Gives positional access to the same slots as the named properties, returning a boxed int for
    /// index 0, a boxed decimal for the numeric slots and a right-trimmed string for the rest, so
    /// this[1] equals BRANCH and this[18] equals WORKCARE_PERC boxed.
    /// </summary>
    public object this[int index]
    {
        get
        {
            // Every case returns, so there is no fall-through; the case bodies must stay in step
            // with the property of the same slot, including which slots convert to decimal.
            switch (index) {
			case 0 : {
				return System.Convert.ToInt32(paramSQLsysbrnch[0].Value);
			}
			case 1 : {
				return paramSQLsysbrnch[1].Value.ToString().TrimEnd(null);
			}
			case 2 : {
				return paramSQLsysbrnch[2].Value.ToString().TrimEnd(null);
			}
			case 3 : {
				return paramSQLsysbrnch[3].Value.ToString().TrimEnd(null);
			}
			case 4 : {
				return paramSQLsysbrnch[4].Value.ToString().TrimEnd(null);
			}
			case 5 : {
				return paramSQLsysbrnch[5].Value.ToString().TrimEnd(null);
			}
			case 6 : {
				return paramSQLsysbrnch[6].Value.ToString().TrimEnd(null);
			}
			case 7 : {
				return paramSQLsysbrnch[7].Value.ToString().TrimEnd(null);
			}
			case 8 : {
				return paramSQLsysbrnch[8].Value.ToString().TrimEnd(null);
			}
			case 9 : {
				return paramSQLsysbrnch[9].Value.ToString().TrimEnd(null);
			}
			case 10 : {
				return paramSQLsysbrnch[10].Value.ToString().TrimEnd(null);
			}
			case 11 : {
				return paramSQLsysbrnch[11].Value.ToString().TrimEnd(null);
			}
			case 12 : {
				return paramSQLsysbrnch[12].Value.ToString().TrimEnd(null);
			}
			case 13 : {
				return paramSQLsysbrnch[13].Value.ToString().TrimEnd(null);
			}
			case 14 : {
				return paramSQLsysbrnch[14].Value.ToString().TrimEnd(null);
			}
			case 15 : {
				return paramSQLsysbrnch[15].Value.ToString().TrimEnd(null);
			}
			case 16 : {
				return paramSQLsysbrnch[16].Value.ToString().TrimEnd(null);
			}
			case 17 : {
				return paramSQLsysbrnch[17].Value.ToString().TrimEnd(null);
			}
			case 18 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[18].Value);
			}
			case 19 : {
				return paramSQLsysbrnch[19].Value.ToString().TrimEnd(null);
			}
			case 20 : {
				return paramSQLsysbrnch[20].Value.ToString().TrimEnd(null);
			}
			case 21 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[21].Value);
			}
			case 22 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[22].Value);
			}
			case 23 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[23].Value);
			}
			case 24 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[24].Value);
			}
			case 25 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[25].Value);
			}
			case 26 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[26].Value);
			}
			case 27 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[27].Value);
			}
			case 28 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[28].Value);
			}
			case 29 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[29].Value);
			}
			case 30 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[30].Value);
			}
			case 31 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[31].Value);
			}
			case 32 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[32].Value);
			}
			case 33 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[33].Value);
			}
			case 34 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[34].Value);
			}
			case 35 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[35].Value);
			}
			case 36 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[36].Value);
			}
			case 37 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[37].Value);
			}
			case 38 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[38].Value);
			}
			case 39 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[39].Value);
			}
			case 40 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[40].Value);
			}
			case 41 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[41].Value);
			}
			case 42 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[42].Value);
			}
			case 43 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[43].Value);
			}
			case 44 : {
				return paramSQLsysbrnch[44].Value.ToString().TrimEnd(null);
			}
			case 45 : {
				return paramSQLsysbrnch[45].Value.ToString().TrimEnd(null);
			}
			case 46 : {
				return paramSQLsysbrnch[46].Value.ToString().TrimEnd(null);
			}
			case 47 : {
				return paramSQLsysbrnch[47].Value.ToString().TrimEnd(null);
			}
			case 48 : {
				return paramSQLsysbrnch[48].Value.ToString().TrimEnd(null);
			}
			case 49 : {
				return paramSQLsysbrnch[49].Value.ToString().TrimEnd(null);
			}
			case 50 : {
				return paramSQLsysbrnch[50].Value.ToString().TrimEnd(null);
			}
			case 51 : {
				return paramSQLsysbrnch[51].Value.ToString().TrimEnd(null);
			}
			case 52 : {
				return paramSQLsysbrnch[52].Value.ToString().TrimEnd(null);
			}
			case 53 : {
				return paramSQLsysbrnch[53].Value.ToString().TrimEnd(null);
			}
			case 54 : {
				return paramSQLsysbrnch[54].Value.ToString().TrimEnd(null);
			}
			case 55 : {
				return paramSQLsysbrnch[55].Value.ToString().TrimEnd(null);
			}
			case 56 : {
				return paramSQLsysbrnch[56].Value.ToString().TrimEnd(null);
			}
			case 57 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[57].Value);
			}
			case 58 : {
				return paramSQLsysbrnch[58].Value.ToString().TrimEnd(null);
			}
			case 59 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[59].Value);
			}
			case 60 : {
				return paramSQLsysbrnch[60].Value.ToString().TrimEnd(null);
			}
			case 61 : {
				return paramSQLsysbrnch[61].Value.ToString().TrimEnd(null);
			}
			case 62 : {
				return paramSQLsysbrnch[62].Value.ToString().TrimEnd(null);
			}
			case 63 : {
				return paramSQLsysbrnch[63].Value.ToString().TrimEnd(null);
			}
			case 64 : {
				return paramSQLsysbrnch[64].Value.ToString().TrimEnd(null);
			}
			case 65 : {
				return paramSQLsysbrnch[65].Value.ToString().TrimEnd(null);
			}
			case 66 : {
				return paramSQLsysbrnch[66].Value.ToString().TrimEnd(null);
			}
			case 67 : {
				return paramSQLsysbrnch[67].Value.ToString().TrimEnd(null);
			}
			case 68 : {
				return paramSQLsysbrnch[68].Value.ToString().TrimEnd(null);
			}
			case 69 : {
				return paramSQLsysbrnch[69].Value.ToString().TrimEnd(null);
			}
			case 70 : {
				return paramSQLsysbrnch[70].Value.ToString().TrimEnd(null);
			}
			case 71 : {
				return paramSQLsysbrnch[71].Value.ToString().TrimEnd(null);
			}
			case 72 : {
				return paramSQLsysbrnch[72].Value.ToString().TrimEnd(null);
			}
			case 73 : {
				return paramSQLsysbrnch[73].Value.ToString().TrimEnd(null);
			}
			case 74 : {
				return paramSQLsysbrnch[74].Value.ToString().TrimEnd(null);
			}
			case 75 : {
				return paramSQLsysbrnch[75].Value.ToString().TrimEnd(null);
			}
			case 76 : {
				return paramSQLsysbrnch[76].Value.ToString().TrimEnd(null);
			}
			case 77 : {
				return paramSQLsysbrnch[77].Value.ToString().TrimEnd(null);
			}
			case 78 : {
				return paramSQLsysbrnch[78].Value.ToString().TrimEnd(null);
			}
			case 79 : {
				return paramSQLsysbrnch[79].Value.ToString().TrimEnd(null);
			}
			case 80 : {
				return paramSQLsysbrnch[80].Value.ToString().TrimEnd(null);
			}
			case 81 : {
				return paramSQLsysbrnch[81].Value.ToString().TrimEnd(null);
			}
			case 82 : {
				return paramSQLsysbrnch[82].Value.ToString().TrimEnd(null);
			}
			case 83 : {
				return paramSQLsysbrnch[83].Value.ToString().TrimEnd(null);
			}
			case 84 : {
				return paramSQLsysbrnch[84].Value.ToString().TrimEnd(null);
			}
			case 85 : {
				return paramSQLsysbrnch[85].Value.ToString().TrimEnd(null);
			}
			case 86 : {
				return paramSQLsysbrnch[86].Value.ToString().TrimEnd(null);
			}
			case 87 : {
				return paramSQLsysbrnch[87].Value.ToString().TrimEnd(null);
			}
			case 88 : {
				return paramSQLsysbrnch[88].Value.ToString().TrimEnd(null);
			}
			case 89 : {
				return paramSQLsysbrnch[89].Value.ToString().TrimEnd(null);
			}
			case 90 : {
				return paramSQLsysbrnch[90].Value.ToString().TrimEnd(null);
			}
			case 91 : {
				return paramSQLsysbrnch[91].Value.ToString().TrimEnd(null);
			}
			case 92 : {
				return paramSQLsysbrnch[92].Value.ToString().TrimEnd(null);
			}
			case 93 : {
				return paramSQLsysbrnch[93].Value.ToString().TrimEnd(null);
			}
			case 94 : {
				return paramSQLsysbrnch[94].Value.ToString().TrimEnd(null);
			}
			case 95 : {
				return paramSQLsysbrnch[95].Value.ToString().TrimEnd(null);
			}
			case 96 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[96].Value);
			}
			case 97 : {
				return paramSQLsysbrnch[97].Value.ToString().TrimEnd(null);
			}
			case 98 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[98].Value);
			}
			case 99 : {
				return paramSQLsysbrnch[99].Value.ToString().TrimEnd(null);
			}
			case 100 : {
				return paramSQLsysbrnch[100].Value.ToString().TrimEnd(null);
			}
			case 101 : {
				return paramSQLsysbrnch[101].Value.ToString().TrimEnd(null);
			}
			case 102 : {
				return paramSQLsysbrnch[102].Value.ToString().TrimEnd(null);
			}
			case 103 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[103].Value);
			}
			case 104 : {
				return System.Convert.ToDecimal(paramSQLsysbrnch[104].Value);
			}
			case 105 : {
				return paramSQLsysbrnch[105].Value.ToString().TrimEnd(null);
			}
			}
            // Any index outside 0 to 105, such as -1 or 106, lands here and yields an empty string
            // instead of an exception, which a caller cannot tell apart from an empty string
            // column.
            return string.Empty;
        }
        // Stores the object unchanged with no conversion, so writing the string "12.5" to this[21]
        // keeps a string until INVOICE_NO is read, when Convert.ToDecimal parses it under the
        // current culture to 12.5m; "abc" there would throw FormatException on read, not on write.
        set
        {
            // An index outside 0 to 105 matches no case, so the setter returns without changing
            // anything and without an exception.
            switch(index) {
			// Slot 0 accepts any object here, unlike the RECNUM setter, which only takes an int.
			case 0 : {
				paramSQLsysbrnch[0].Value = value;
				return;
			}
			case 1 : {
				paramSQLsysbrnch[1].Value = value;
				return;
			}
			case 2 : {
				paramSQLsysbrnch[2].Value = value;
				return;
			}
			case 3 : {
				paramSQLsysbrnch[3].Value = value;
				return;
			}
			case 4 : {
				paramSQLsysbrnch[4].Value = value;
				return;
			}
			case 5 : {
				paramSQLsysbrnch[5].Value = value;
				return;
			}
			case 6 : {
				paramSQLsysbrnch[6].Value = value;
				return;
			}
			case 7 : {
				paramSQLsysbrnch[7].Value = value;
				return;
			}
			case 8 : {
				paramSQLsysbrnch[8].Value = value;
				return;
			}
			case 9 : {
				paramSQLsysbrnch[9].Value = value;
				return;
			}
			case 10 : {
				paramSQLsysbrnch[10].Value = value;
				return;
			}
			case 11 : {
				paramSQLsysbrnch[11].Value = value;
				return;
			}
			case 12 : {
				paramSQLsysbrnch[12].Value = value;
				return;
			}
			case 13 : {
				paramSQLsysbrnch[13].Value = value;
				return;
			}
			case 14 : {
				paramSQLsysbrnch[14].Value = value;
				return;
			}
			case 15 : {
				paramSQLsysbrnch[15].Value = value;
				return;
			}
			case 16 : {
				paramSQLsysbrnch[16].Value = value;
				return;
			}
			case 17 : {
				paramSQLsysbrnch[17].Value = value;
				return;
			}
			case 18 : {
				paramSQLsysbrnch[18].Value = value;
				return;
			}
			case 19 : {
				paramSQLsysbrnch[19].Value = value;
				return;
			}
			case 20 : {
				paramSQLsysbrnch[20].Value = value;
				return;
			}
			case 21 : {
				paramSQLsysbrnch[21].Value = value;
				return;
			}
			case 22 : {
				paramSQLsysbrnch[22].Value = value;
				return;
			}
			case 23 : {
				paramSQLsysbrnch[23].Value = value;
				return;
			}
			case 24 : {
				paramSQLsysbrnch[24].Value = value;
				return;
			}
			case 25 : {
				paramSQLsysbrnch[25].Value = value;
				return;
			}
			case 26 : {
				paramSQLsysbrnch[26].Value = value;
				return;
			}
			case 27 : {
				paramSQLsysbrnch[27].Value = value;
				return;
			}
			case 28 : {
				paramSQLsysbrnch[28].Value = value;
				return;
			}
			case 29 : {
				paramSQLsysbrnch[29].Value = value;
				return;
			}
			case 30 : {
				paramSQLsysbrnch[30].Value = value;
				return;
			}
			case 31 : {
				paramSQLsysbrnch[31].Value = value;
				return;
			}
			case 32 : {
				paramSQLsysbrnch[32].Value = value;
				return;
			}
			case 33 : {
				paramSQLsysbrnch[33].Value = value;
				return;
			}
			case 34 : {
				paramSQLsysbrnch[34].Value = value;
				return;
			}
			case 35 : {
				paramSQLsysbrnch[35].Value = value;
				return;
			}
			case 36 : {
				paramSQLsysbrnch[36].Value = value;
				return;
			}
			case 37 : {
				paramSQLsysbrnch[37].Value = value;
				return;
			}
			case 38 : {
				paramSQLsysbrnch[38].Value = value;
				return;
			}
			case 39 : {
				paramSQLsysbrnch[39].Value = value;
				return;
			}
			case 40 : {
				paramSQLsysbrnch[40].Value = value;
				return;
			}
			case 41 : {
				paramSQLsysbrnch[41].Value = value;
				return;
			}
			case 42 : {
				paramSQLsysbrnch[42].Value = value;
				return;
			}
			case 43 : {
				paramSQLsysbrnch[43].Value = value;
				return;
			}
			case 44 : {
				paramSQLsysbrnch[44].Value = value;
				return;
			}
			case 45 : {
				paramSQLsysbrnch[45].Value = value;
				return;
			}
			case 46 : {
				paramSQLsysbrnch[46].Value = value;
				return;
			}
			case 47 : {
				paramSQLsysbrnch[47].Value = value;
				return;
			}
			case 48 : {
				paramSQLsysbrnch[48].Value = value;
				return;
			}
			case 49 : {
				paramSQLsysbrnch[49].Value = value;
				return;
			}
			case 50 : {
				paramSQLsysbrnch[50].Value = value;
				return;
			}
			case 51 : {
				paramSQLsysbrnch[51].Value = value;
				return;
			}
			case 52 : {
				paramSQLsysbrnch[52].Value = value;
				return;
			}
			case 53 : {
				paramSQLsysbrnch[53].Value = value;
				return;
			}
			case 54 : {
				paramSQLsysbrnch[54].Value = value;
				return;
			}
			case 55 : {
				paramSQLsysbrnch[55].Value = value;
				return;
			}
			case 56 : {
				paramSQLsysbrnch[56].Value = value;
				return;
			}
			case 57 : {
				paramSQLsysbrnch[57].Value = value;
				return;
			}
			case 58 : {
				paramSQLsysbrnch[58].Value = value;
				return;
			}
			case 59 : {
				paramSQLsysbrnch[59].Value = value;
				return;
			}
			case 60 : {
				paramSQLsysbrnch[60].Value = value;
				return;
			}
			case 61 : {
				paramSQLsysbrnch[61].Value = value;
				return;
			}
			case 62 : {
				paramSQLsysbrnch[62].Value = value;
				return;
			}
			case 63 : {
				paramSQLsysbrnch[63].Value = value;
				return;
			}
			case 64 : {
				paramSQLsysbrnch[64].Value = value;
				return;
			}
			case 65 : {
				paramSQLsysbrnch[65].Value = value;
				return;
			}
			case 66 : {
				paramSQLsysbrnch[66].Value = value;
				return;
			}
			case 67 : {
				paramSQLsysbrnch[67].Value = value;
				return;
			}
			case 68 : {
				paramSQLsysbrnch[68].Value = value;
				return;
			}
			case 69 : {
				paramSQLsysbrnch[69].Value = value;
				return;
			}
			case 70 : {
				paramSQLsysbrnch[70].Value = value;
				return;
			}
			case 71 : {
				paramSQLsysbrnch[71].Value = value;
				return;
			}
			case 72 : {
				paramSQLsysbrnch[72].Value = value;
				return;
			}
			case 73 : {
				paramSQLsysbrnch[73].Value = value;
				return;
			}
			case 74 : {
				paramSQLsysbrnch[74].Value = value;
				return;
			}
			case 75 : {
				paramSQLsysbrnch[75].Value = value;
				return;
			}
			case 76 : {
				paramSQLsysbrnch[76].Value = value;
				return;
			}
			case 77 : {
				paramSQLsysbrnch[77].Value = value;
				return;
			}
			case 78 : {
				paramSQLsysbrnch[78].Value = value;
				return;
			}
			case 79 : {
				paramSQLsysbrnch[79].Value = value;
				return;
			}
			case 80 : {
				paramSQLsysbrnch[80].Value = value;
				return;
			}
			case 81 : {
				paramSQLsysbrnch[81].Value = value;
				return;
			}
			case 82 : {
				paramSQLsysbrnch[82].Value = value;
				return;
			}
			case 83 : {
				paramSQLsysbrnch[83].Value = value;
				return;
			}
			case 84 : {
				paramSQLsysbrnch[84].Value = value;
				return;
			}
			case 85 : {
				paramSQLsysbrnch[85].Value = value;
				return;
			}
			case 86 : {
				paramSQLsysbrnch[86].Value = value;
				return;
			}
			case 87 : {
				paramSQLsysbrnch[87].Value = value;
				return;
			}
			case 88 : {
				paramSQLsysbrnch[88].Value = value;
				return;
			}
			case 89 : {
				paramSQLsysbrnch[89].Value = value;
				return;
			}
			case 90 : {
				paramSQLsysbrnch[90].Value = value;
				return;
			}
			case 91 : {
				paramSQLsysbrnch[91].Value = value;
				return;
			}
			case 92 : {
				paramSQLsysbrnch[92].Value = value;
				return;
			}
			case 93 : {
				paramSQLsysbrnch[93].Value = value;
				return;
			}
			case 94 : {
				paramSQLsysbrnch[94].Value = value;
				return;
			}
			case 95 : {
				paramSQLsysbrnch[95].Value = value;
				return;
			}
			case 96 : {
				paramSQLsysbrnch[96].Value = value;
				return;
			}
			case 97 : {
				paramSQLsysbrnch[97].Value = value;
				return;
			}
			case 98 : {
				paramSQLsysbrnch[98].Value = value;
				return;
			}
			case 99 : {
				paramSQLsysbrnch[99].Value = value;
				return;
			}
			case 100 : {
				paramSQLsysbrnch[100].Value = value;
				return;
			}
			case 101 : {
				paramSQLsysbrnch[101].Value = value;
				return;
			}
			case 102 : {
				paramSQLsysbrnch[102].Value = value;
				return;
			}
			case 103 : {
				paramSQLsysbrnch[103].Value = value;
				return;
			}
			case 104 : {
				paramSQLsysbrnch[104].Value = value;
				return;
			}
			case 105 : {
				paramSQLsysbrnch[105].Value = value;
				return;
			}
			}
        }
    }
	
	///<summary>
	///Add the current table row values to a DataTable
	///</summary>
	public void AddCurrentRowToTable(ref DataTable dt) {
		// Hands over the live parameter array, so the row added reflects whatever the slots hold
		// right now, including the zeros and empty strings left by Clear if no record has been
		// read.
		Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsysbrnch);
	}
	///<summary>
	///Returns true if Columnname exists
	///</summary>
	///<param name="ColumnName">Name of column as in database table</param>
	public bool Contains(string ColumnName){
		// The count passed is the array length plus the overlap length, 106 + 0 = 106, together
		// with the table number, which is still 0 if Open has not run.
		return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysbrnch.Length + overlapFieldNumbers.Length);
	}
	///<summary>
	///Create a DataTable to suit the current table row
	///</summary>
	public DataTable CreateDataTable() {
		// Passes "sysbrnch" from _fileName and the parameter array; no SqlInterface call is
		// involved.
		return Utilities.CreateDataTable(_fileName, ref paramSQLsysbrnch);
	}
	///<summary>
	///Returns true if the most recent read was successful
	///</summary>
	public bool Found() {
		// Also reflects Save, since Save stores its result in _found, and is false after Clear,
		// Close, Delete and ZeroFile.
		return _found;
	}
	///<summary>
	///Returns the maximum length of a c# database column type in the current table row
	///</summary>
    ///<param name="ColumnName">Name of column as in database table</param>
	public int MaxLength(string ColumnName){
		// Passes the parameter array, so the answer comes from the parameter definitions made in
		// the constructor, not from the stored values.
		return Utilities.MaxLength(ColumnName, ref paramSQLsysbrnch);
	}
	///<summary>
	///Returns the ordinal number of a column name
	///</summary>
    ///<param name="ColumnName">Name of column as in database table</param>
	public int Ordinal(string ColumnName) {
		// Uses the same field-name list, table number and 106-column count as Contains.
		return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsysbrnch.Length + overlapFieldNumbers.Length);
	}
	///<summary>
	///Returns the float/decimal precision of a c# database column type in the current table row
	///</summary>
    ///<param name="ColumnName">Name of column as in database table</param>
	public int Precision(string ColumnName){
		// Works from the same parameter definitions as MaxLength; the decimal parameters here were
		// created without explicit precision.
		return Utilities.Precision(ColumnName, ref paramSQLsysbrnch);
	}
	///<summary>
	///Returns the float/decimal scale of a c# database column type in the current table row
	///</summary>
    ///<param name="ColumnName">Name of column as in database table</param>
	public int Scale(string ColumnName){
		// Same source as Precision; no scale was set on any decimal parameter in the constructor.
		return Utilities.Scale(ColumnName, ref paramSQLsysbrnch);
	}
	///<summary>
	///Clears the record area for the file
	///</summary>
    public override void Clear(){
        // Slot 0 gets a boxed int 0, matching RECNUM's Convert.ToInt32.
        paramSQLsysbrnch[0].Value = 0;
		// String slots get string.Empty rather than null, which keeps their getters from throwing
		// on ToString.
		paramSQLsysbrnch[1].Value = string.Empty;
		paramSQLsysbrnch[2].Value = string.Empty;
		paramSQLsysbrnch[3].Value = string.Empty;
		paramSQLsysbrnch[4].Value = string.Empty;
		paramSQLsysbrnch[5].Value = string.Empty;
		paramSQLsysbrnch[6].Value = string.Empty;
		paramSQLsysbrnch[7].Value = string.Empty;
		paramSQLsysbrnch[8].Value = string.Empty;
		paramSQLsysbrnch[9].Value = string.Empty;
		paramSQLsysbrnch[10].Value = string.Empty;
		paramSQLsysbrnch[11].Value = string.Empty;
		paramSQLsysbrnch[12].Value = string.Empty;
		paramSQLsysbrnch[13].Value = string.Empty;
		paramSQLsysbrnch[14].Value = string.Empty;
		paramSQLsysbrnch[15].Value = string.Empty;
		paramSQLsysbrnch[16].Value = string.Empty;
		paramSQLsysbrnch[17].Value = string.Empty;
		// Numeric slots get a boxed int 0 rather than 0m; the decimal getters convert it with
		// Convert.ToDecimal, so WORKCARE_PERC reads 0 either way.
		paramSQLsysbrnch[18].Value = 0;
		paramSQLsysbrnch[19].Value = string.Empty;
		paramSQLsysbrnch[20].Value = string.Empty;
		paramSQLsysbrnch[21].Value = 0;
		paramSQLsysbrnch[22].Value = 0;
		paramSQLsysbrnch[23].Value = 0;
		paramSQLsysbrnch[24].Value = 0;
		paramSQLsysbrnch[25].Value = 0;
		paramSQLsysbrnch[26].Value = 0;
		paramSQLsysbrnch[27].Value = 0;
		paramSQLsysbrnch[28].Value = 0;
		paramSQLsysbrnch[29].Value = 0;
		paramSQLsysbrnch[30].Value = 0;
		paramSQLsysbrnch[31].Value = 0;
		paramSQLsysbrnch[32].Value = 0;
		paramSQLsysbrnch[33].Value = 0;
		paramSQLsysbrnch[34].Value = 0;
		paramSQLsysbrnch[35].Value = 0;
		paramSQLsysbrnch[36].Value = 0;
		paramSQLsysbrnch[37].Value = 0;
		paramSQLsysbrnch[38].Value = 0;
		paramSQLsysbrnch[39].Value = 0;
		paramSQLsysbrnch[40].Value = 0;
		paramSQLsysbrnch[41].Value = 0;
		paramSQLsysbrnch[42].Value = 0;
		paramSQLsysbrnch[43].Value = 0;
		// From slot 44 the pattern returns to empty strings, except slots 57, 59, 96, 98, 103 and
		// 104, which get 0 below.
		paramSQLsysbrnch[44].Value = string.Empty;
		paramSQLsysbrnch[45].Value = string.Empty;
		paramSQLsysbrnch[46].Value = string.Empty;
		paramSQLsysbrnch[47].Value = string.Empty;
		paramSQLsysbrnch[48].Value = string.Empty;
		paramSQLsysbrnch[49].Value = string.Empty;
		paramSQLsysbrnch[50].Value = string.Empty;
		paramSQLsysbrnch[51].Value = string.Empty;
		paramSQLsysbrnch[52].Value = string.Empty;
		paramSQLsysbrnch[53].Value = string.Empty;
		paramSQLsysbrnch[54].Value = string.Empty;
		paramSQLsysbrnch[55].Value = string.Empty;
		paramSQLsysbrnch[56].Value = string.Empty;
		paramSQLsysbrnch[57].Value = 0;
		paramSQLsysbrnch[58].Value = string.Empty;
		paramSQLsysbrnch[59].Value = 0;
		paramSQLsysbrnch[60].Value = string.Empty;
		paramSQLsysbrnch[61].Value = string.Empty;
		paramSQLsysbrnch[62].Value = string.Empty;
		paramSQLsysbrnch[63].Value = string.Empty;
		paramSQLsysbrnch[64].Value = string.Empty;
		paramSQLsysbrnch[65].Value = string.Empty;
		paramSQLsysbrnch[66].Value = string.Empty;
		paramSQLsysbrnch[67].Value = string.Empty;
		paramSQLsysbrnch[68].Value = string.Empty;
		paramSQLsysbrnch[69].Value = string.Empty;
		paramSQLsysbrnch[70].Value = string.Empty;
		paramSQLsysbrnch[71].Value = string.Empty;
		paramSQLsysbrnch[72].Value = string.Empty;
		paramSQLsysbrnch[73].Value = string.Empty;
		paramSQLsysbrnch[74].Value = string.Empty;
		paramSQLsysbrnch[75].Value = string.Empty;
		paramSQLsysbrnch[76].Value = string.Empty;
		paramSQLsysbrnch[77].Value = string.Empty;
		paramSQLsysbrnch[78].Value = string.Empty;
		paramSQLsysbrnch[79].Value = string.Empty;
		paramSQLsysbrnch[80].Value = string.Empty;
		paramSQLsysbrnch[81].Value = string.Empty;
		paramSQLsysbrnch[82].Value = string.Empty;
		paramSQLsysbrnch[83].Value = string.Empty;
		paramSQLsysbrnch[84].Value = string.Empty;
		paramSQLsysbrnch[85].Value = string.Empty;
		paramSQLsysbrnch[86].Value = string.Empty;
		paramSQLsysbrnch[87].Value = string.Empty;
		paramSQLsysbrnch[88].Value = string.Empty;
		paramSQLsysbrnch[89].Value = string.Empty;
		paramSQLsysbrnch[90].Value = string.Empty;
		paramSQLsysbrnch[91].Value = string.Empty;
		paramSQLsysbrnch[92].Value = string.Empty;
		paramSQLsysbrnch[93].Value = string.Empty;
		paramSQLsysbrnch[94].Value = string.Empty;
		paramSQLsysbrnch[95].Value = string.Empty;
		paramSQLsysbrnch[96].Value = 0;
		paramSQLsysbrnch[97].Value = string.Empty;
		paramSQLsysbrnch[98].Value = 0;
		paramSQLsysbrnch[99].Value = string.Empty;
		paramSQLsysbrnch[100].Value = string.Empty;
		paramSQLsysbrnch[101].Value = string.Empty;
		paramSQLsysbrnch[102].Value = string.Empty;
		paramSQLsysbrnch[103].Value = 0;
		paramSQLsysbrnch[104].Value = 0;
		paramSQLsysbrnch[105].Value = string.Empty;

		// Only the two result flags are reset; _fileIsOpen, _openStatus and _tableNumber are left
		// as they were, so a cleared record can still be filled and saved to the open table.
		_status = false;
		_found = false;
    }
	///<summary>
	///Closes the file
	///</summary>
	public override void Close() {
			// Close only resets local state: no SqlInterface call is made, _tableNumber is kept
			// and the slot values stay as they were.
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;

	}
	///<summary>
	///Deletes the current record from the file
	///</summary>
	public override void Delete() {

			// Hands the whole current parameter array and the table number to SqlDeleteRecord and
			// keeps no result from it.
			SqlInterface.SqlDeleteRecord(ref paramSQLsysbrnch, _tableNumber);
			// Both flags go false, so a Reread right after Delete makes no call; the slots still
			// hold the deleted row's values until Clear or another read replaces them.
			_status = false;
			_found = false;
	}
	///<summary>
	///Retrieves the file definition
	///</summary>
	///<param name="CurrentNumberOfRows">Current number of rows</param>
	public override void FileDef(ref int CurrentNumberOfRows) {
		// Each shorter FileDef overload creates zeroed locals for the arguments it does not take
		// and forwards to the seven-argument overload, so the caller receives only the counts it
		// asked for and the rest are discarded.
		int MaximumNumberOfRows = 0;
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	///<summary>
	///Retrieves the file definition
	///</summary>
	///<param name="CurrentNumberOfRows">Current number of rows</param>
	///<param name="MaximumNumberOfRows">Maximum number of rows</param>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
		// Same forwarding as the one-argument form, with MaximumNumberOfRows now passed through to
		// the caller.
		int NumberOfColumns = 0;
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	///<summary>
	///Retrieves the file definition
	///</summary>
	///<param name="CurrentNumberOfRows">Current number of Rows</param>
	///<param name="MaximumNumberOfRows">Maximum number of Rows</param>
	///<param name="NumberOfColumns">Number of Columns</param>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns) {
		// Forwards with NumberOfColumns passed through; RowLength, Flags, FileVersion and
		// CompressionTable are discarded.
		int RowLength = 0;
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	///<summary>
	///Retrieves the file definition
	///</summary>
	///<param name="CurrentNumberOfRows">Current number of Rows</param>
	///<param name="MaximumNumberOfRows">Maximum number of Rows</param>
	///<param name="NumberOfColumns">Number of Columns</param>
	///<param name="RowLength">Length of a Row</param>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength) {
		// Forwards with RowLength passed through; Flags, FileVersion and CompressionTable are
		// discarded.
		int Flags = 0;
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	///<summary>
	///Retrieves the file definition
	///</summary>
	///<param name="CurrentNumberOfRows">Current number of Rows</param>
	///<param name="MaximumNumberOfRows">Maximum number of Rows</param>
	///<param name="NumberOfColumns">Number of Columns</param>
	///<param name="RowLength">Length of a Row</param>
	///<param name="Flags">Flags</param>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags) {
		// Flags is passed through here, but the full overload always sets it to 0.
		int FileVersion = 0;
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}
	///<summary>
	///Retrieves the file definition
	///</summary>
	///<param name="CurrentNumberOfRows">Current number of Rows</param>
	///<param name="MaximumNumberOfRows">Maximum number of Rows</param>
	///<param name="NumberOfColumns">Number of Columns</param>
	///<param name="RowLength">Length of a Row</param>
	///<param name="Flags">Flags</param>
	///<param name="FileVersion">File Version</param>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
		// FileVersion is passed through here, but the full overload always sets it to 1.
		string CompressionTable = string.Empty;
		FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
	}

	///<summary>
	///Retrieves the file definition
	///</summary>
	///<param name="CurrentNumberOfRows">Current number of Rows</param>
	///<param name="MaximumNumberOfRows">Maximum number of Rows</param>
	///<param name="NumberOfColumns">Number of Columns</param>
	///<param name="RowLength">Length of a Row</param>
	///<param name="Flags">Flags</param>
	///<param name="FileVersion">File Version</param>
	///<param name="CompressionTable">Compression Table</param>
	public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable) {
		// Flags, FileVersion and CompressionTable are fixed values set here for every call; only
		// the four row and column figures come from SqlInterface.
		Flags = 0;
		FileVersion = 1;
		CompressionTable=string.Empty;
		// Uses _tableNumber, so before Open the request is made for table number 0.
		SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	}
	///<summary>
	///Retrieves the file status
	///</summary>
	///<param name="Filename">File Path</param>
	///<param name="OpenStatus">Open status</param>
	public override void FileStat(ref string Filename, ref int OpenStatus) {
		// Forwards with a local FileMode that is thrown away after the call.
		int FileMode = 0;
		FileStat(ref Filename, ref OpenStatus, ref FileMode);
	}
	///<summary>
	///Retrieves the file status
	///</summary>
	///<param name="Filename">File Path</param>
	///<param name="OpenStatus">Open Status</param>
	///<param name="FileMode">File Mode</param>
	public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {

			// Filename receives the table name "sysbrnch" from _fileName, not a path; OpenStatus
			// receives the 0, 1 or 3 state; FileMode receives _fileMode.
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
	}
	///<summary>
	///Finds the first record based on relativeOperator and a matching keyfield
	///</summary>
	///<param name="FOUND">Set true if successful</param>
	///<param name="relativeOperator">e.g. Equal,GreaterorEqual,LessorEqual</param>
	///<param name="index">Index of Key being referenced</param>
	public override void Find(ref bool FOUND, int relativeOperator, int index) {
			
			  // The same array the properties read is passed by ref, so any values set beforehand
			  // through properties or the indexer travel with the call, and whatever the call
			  // leaves in the slots is what the getters return afterwards.
			  _found = SqlInterface.SqlGetRecord(ref paramSQLsysbrnch, _tableNumber, relativeOperator, index);
			  // Copying the result into _status lets a later Reread proceed only after a Find that
			  // found a record.
			  _status = _found;
			  if ( _found)
			  {
				// Only a successful Find moves the state to 3; a failed one leaves it unchanged,
				// so after Open it stays 1.
				_openStatus = 3;
			  }
			  // The caller's FOUND gets the same value that Found() will return until the next
			  // operation changes _found.
			  FOUND = _found;
			  
		
	}
	///<summary>
	///Opens a data file and associated index files.
	///</summary>
	public override void Open(){
			 // The table number comes from SqlOpenTable with the literal "sysbrnch"; all later
			 // data calls depend on this value being set first.
			 _tableNumber = SqlInterface.SqlOpenTable("sysbrnch");
			_fileIsOpen = true;
			// Reset so that Reread makes no call until a Find or Save succeeds; _found is not
			// touched here, so Found() can still report the result from before Open.
			_status = false;
			// State 1 marks the table open with no record found yet; a successful Find moves it to
			// 3.
			_openStatus = 1;
	}
	///<summary>
	///Defines a relationship between two files
	///</summary>
	public override void Relate() {

		
	}
	///<summary>
	///Re-reads the current record
	///</summary>
	public override void Reread() {
		// Reread only calls SqlInterface when the last Find or Save succeeded and nothing since
		// has reset _status.
		if (_status)
		{

			 // The array is passed by ref, so the call can refresh the slots in place; its boolean
			 // result replaces _found.
			 _found = SqlInterface.SqlReread(ref paramSQLsysbrnch, _tableNumber);
		}
		// Either way _status ends equal to _found. After Clear both are false, no call is made and
		// both stay false; after a successful Find, a failed SqlReread leaves both false.
		_status = _found;
	}
	///<summary>
	///Saves the current record
	///</summary>
	public override void Save() {

			// The same array is passed, so the values currently set through properties or the
			// indexer are what SqlPutRecord receives.
			_found = SqlInterface.SqlPutRecord(ref paramSQLsysbrnch, _tableNumber);

			// A successful Save enables a later Reread; a failed one blocks Reread until the next
			// successful Find or Save.
			_status = _found;
	}
	///<summary>
	///Unlocks a file record
	///</summary>
	public override void Unlock() {
			// Neither the table number nor the parameter array is passed; the call is forwarded to
			// SqlInterface with no arguments.
			SqlInterface.SqlUnlock();
	}
	///<summary>
	///Deletes all records from the file
	///</summary>
	public override void ZeroFile() {
			// Passes only the table number; the flags are set false right after the call.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);
			_status = false;
			_found = false;

			// State goes back to 1, as after Open, and the following Clear empties all 106 slots
			// so no values from before the truncation remain in the record buffer.
			_openStatus = 1;
			Clear();
	}
    }
}
