/*
 * Reads and writes fixed-width text fields packed into the lines S2, S3, S4, S5 and S6 of the
 * Syscont record, each exposed as a string property. Every getter pads its line to 80 characters
 * and cuts out a fixed column range. Every setter pads the line the same way, swaps that range for
 * the new value (padded or cut to the slot width) and stores the line back at exactly 80
 * characters. The properties share only those line strings, and no two slots on the same line
 * overlap. Because each setter reads the current line before rewriting it, sets on different
 * fields can run in any order without undoing one another.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace Brarara
{
	public partial class Syscont : AbstractTable
	{

		// Line 2 Fields

		// Values are '(Blank/human/machine)'
		public string SA_DEF_COS_DISS { 
			// PadRight(80) lets a short or empty line be read safely: with S2 holding only 20
			// characters, columns 14–23 come back as six stored characters plus four spaces, and
			// an empty line reads as ten spaces. A null S2 would throw here instead.
			get { return S2.PadRight(80).Substring(14, 10); }	
			// Remove and Insert use the same width, so the padded length never changes. The final
			// Substring(0, 80) only matters when the stored line was longer than 80: a
			// 90-character S2 loses its last 10 characters on any set. A null value throws at
			// value.PadRight.
			set { S2 = S2.PadRight(80).Remove(14, 10).Insert(14, value.PadRight(10).Substring(0, 10)).Substring(0, 80); }
		}
		// Y = Cost must always exceed 0
		public string SA_COST_AUDIT { 
			// A one-character flag that has never been set reads as a single space, not as an
			// empty string, so callers testing for blank must compare against " " or trim first.
			get { return S2.PadRight(80).Substring(24, 1); }	
			// Only the first character of the value is kept: setting "Yes" stores "Y", and setting
			// "" stores a space. On an empty S2 this builds 80 spaces with the flag at column 24.
			set { S2 = S2.PadRight(80).Remove(24, 1).Insert(24, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// (Blank/Y=Yes) Disallow apreciation updating of GL_SELL 
		public string SA_APREC_UPD_GL { 
			get { return S2.PadRight(80).Substring(25, 1); }	
			set { S2 = S2.PadRight(80).Remove(25, 1).Insert(25, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// (Not in use) 
		public string SA_SKIP_COMP { 
			get { return S2.PadRight(80).Substring(26, 1); }	
			set { S2 = S2.PadRight(80).Remove(26, 1).Insert(26, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// (Not in use) 
		public string NR_ALLOW_CR_OVERPAY { 
			get { return S2.PadRight(80).Substring(27, 1); }	
			set { S2 = S2.PadRight(80).Remove(27, 1).Insert(27, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or Blank. Controls disallowing sales below cost 
		public string SA_SELL_BELOW_COST { 
			get { return S2.PadRight(80).Substring(28, 1); }	
			set { S2 = S2.PadRight(80).Remove(28, 1).Insert(28, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		/// <summary>
		/// Column 29 lies between SA_SELL_BELOW_COST at 28 and ALLOW_SPAWN at 30. Writing it
		/// removes and inserts exactly one character, so both neighbours keep their values.
		/// </summary>
		public string ENFORCE_USER { 
			get { return S2.PadRight(80).Substring(29, 1); }	
			set { S2 = S2.PadRight(80).Remove(29, 1).Insert(29, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string ALLOW_SPAWN { 
			get { return S2.PadRight(80).Substring(30, 1); }	
			set { S2 = S2.PadRight(80).Remove(30, 1).Insert(30, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// C, Y, N or B (does not include), Bonus or Retail 
		public string SA_PRICE_TYPE { 
			get { return S2.PadRight(80).Substring(31, 1); }	
			set { S2 = S2.PadRight(80).Remove(31, 1).Insert(31, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// (Not in use) 
		public string SO_ONE_SLIP_PER_WH { 
			get { return S2.PadRight(80).Substring(32, 1); }	
			set { S2 = S2.PadRight(80).Remove(32, 1).Insert(32, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string DR_SUMMFORNBANKING { 
			get { return S2.PadRight(80).Substring(33, 1); }	
			set { S2 = S2.PadRight(80).Remove(33, 1).Insert(33, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string DR_PRINTRECPTDEFLT { 
			get { return S2.PadRight(80).Substring(34, 1); }	
			set { S2 = S2.PadRight(80).Remove(34, 1).Insert(34, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string DR_CR_STLDISCTAXJNLS { 
			get { return S2.PadRight(80).Substring(35, 1); }	
			set { S2 = S2.PadRight(80).Remove(35, 1).Insert(35, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y=Yes (Assemblies Autoflag Date) 
		public string SA_ASSEM_AUTO_DATE { 
			get { return S2.PadRight(80).Substring(36, 1); }	
			set { S2 = S2.PadRight(80).Remove(36, 1).Insert(36, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_APREC_BARCODE { 
			get { return S2.PadRight(80).Substring(37, 1); }	
			set { S2 = S2.PadRight(80).Remove(37, 1).Insert(37, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string CR_PERCENT_DIFF { 
			// The slot holds plain text, with no numeric formatting or checking. Setting "2.5"
			// stores "2.5  ", and reading it back returns those trailing spaces.
			get { return S2.PadRight(80).Substring(38, 5); }	
			set { S2 = S2.PadRight(80).Remove(38, 5).Insert(38, value.PadRight(5).Substring(0, 5)).Substring(0, 80); }
		}
		public string CR_UPDATE_PRICES { 
			get { return S2.PadRight(80).Substring(43, 1); }	
			set { S2 = S2.PadRight(80).Remove(43, 1).Insert(43, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_USE_CUSTDISC { 
			// This slot is five columns wide, 44–48, unlike the one-column flags around it.
			// Whatever text is stored comes back unchanged, padded to five characters.
			get { return S2.PadRight(80).Substring(44, 5); }	
			set { S2 = S2.PadRight(80).Remove(44, 5).Insert(44, value.PadRight(5).Substring(0, 5)).Substring(0, 80); }
		}
		public string SA_MARGIN_WARNING { 
			// The six columns end at 54, where SA_DEF_SALES_DISS begins. Cutting the value to six
			// characters keeps an overlong value from spilling into that account slot.
			get { return S2.PadRight(80).Substring(49, 6); }	
			set { S2 = S2.PadRight(80).Remove(49, 6).Insert(49, value.PadRight(6).Substring(0, 6)).Substring(0, 80); }
		}
		// Default Sales Discount Account.  One of ACC_NO or Dept:Type 
		public string SA_DEF_SALES_DISS { 
			get { return S2.PadRight(80).Substring(55, 10); }	
			// An account code or Dept:Type text longer than ten characters is silently cut:
			// "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ".
			set { S2 = S2.PadRight(80).Remove(55, 10).Insert(55, value.PadRight(10).Substring(0, 10)).Substring(0, 80); }
		}
		// Y=Yes,N=No.  Controls retroactive edit to cred/mem sales disc postings. 
		public string SM_CR_FILTER { 
			get { return S2.PadRight(80).Substring(65, 1); }	
			set { S2 = S2.PadRight(80).Remove(65, 1).Insert(65, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Number of days for which Customer History should be maintained 
		public string SM_KEEP_PROFILE_DAYS { 
			// The day count is stored as left-aligned text. Setting "365" stores "365 ", so the
			// getter returns a trailing space that has to be trimmed before the value is parsed or
			// compared.
			get { return S2.PadRight(80).Substring(66, 4); }	
			set { S2 = S2.PadRight(80).Remove(66, 4).Insert(66, value.PadRight(4).Substring(0, 4)).Substring(0, 80); }
		}
		// Y or N.  Controls which Inv/Cred/Stmt screen is displayed in System Manager. 
		public string SM_DEFAULTSCREEN { 
			get { return S2.PadRight(80).Substring(70, 1); }	
			set { S2 = S2.PadRight(80).Remove(70, 1).Insert(70, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or B=Yes (default to displaying custome order balance on compac) 
		public string SM_DISPLAY_ORD { 
			get { return S2.PadRight(80).Substring(71, 1); }	
			set { S2 = S2.PadRight(80).Remove(71, 1).Insert(71, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or N -> If customer has obstalled amount, create order when delivering from sales. 
		public string SM_CREATE_ORD { 
			get { return S2.PadRight(80).Substring(72, 1); }	
			set { S2 = S2.PadRight(80).Remove(72, 1).Insert(72, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y/N -> Display message requesting printer output. 
		public string SM_OUTPUT_PROMPT { 
			get { return S2.PadRight(80).Substring(73, 1); }	
			set { S2 = S2.PadRight(80).Remove(73, 1).Insert(73, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SM_WEEKLYSALES { 
			get { return S2.PadRight(80).Substring(74, 1); }	
			set { S2 = S2.PadRight(80).Remove(74, 1).Insert(74, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_DIRECT_COST { 
			get { return S2.PadRight(80).Substring(75, 1); }	
			set { S2 = S2.PadRight(80).Remove(75, 1).Insert(75, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SM_BYWEEKORMONTH { 
			get { return S2.PadRight(80).Substring(76, 1); }	
			set { S2 = S2.PadRight(80).Remove(76, 1).Insert(76, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SM_AUTO_SHOW_EXT { 
			get { return S2.PadRight(80).Substring(77, 1); }	
			set { S2 = S2.PadRight(80).Remove(77, 1).Insert(77, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string DR_BDOMISCTAXDETPUP { 
			get { return S2.PadRight(80).Substring(78, 1); }	
			set { S2 = S2.PadRight(80).Remove(78, 1).Insert(78, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}

		// Line 3 Fields

		public string MD_NEXUS_BRANCH { 
			get { return S3.PadRight(80).Substring(0, 5); }	
			set { S3 = S3.PadRight(80).Remove(0, 5).Insert(0, value.PadRight(5).Substring(0, 5)).Substring(0, 80); }
		}
		public string MD_CLINIC_IDENT { 
			get { return S3.PadRight(80).Substring(5, 1); }	
			set { S3 = S3.PadRight(80).Remove(5, 1).Insert(5, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string MD_NO_PAT_LABS { 
			// A two-character text slot: setting "5" stores "5 " and setting "123" stores "12".
			get { return S3.PadRight(80).Substring(6, 2); }	
			set { S3 = S3.PadRight(80).Remove(6, 2).Insert(6, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_NO_WKC_LABS { 
			get { return S3.PadRight(80).Substring(8, 2); }	
			set { S3 = S3.PadRight(80).Remove(8, 2).Insert(8, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_BATCH_LIMIT { 
			get { return S3.PadRight(80).Substring(10, 2); }	
			set { S3 = S3.PadRight(80).Remove(10, 2).Insert(10, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_HISTORY_DAYS { 
			get { return S3.PadRight(80).Substring(28, 2); }	
			set { S3 = S3.PadRight(80).Remove(28, 2).Insert(28, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_HISTORY_MTHS { 
			get { return S3.PadRight(80).Substring(30, 2); }	
			set { S3 = S3.PadRight(80).Remove(30, 2).Insert(30, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		// Message from dispensary to Doctor 
		public string MD_OCCURENCE_1 { 
			// MD_OCCURENCE_1, _2 and _3 are three consecutive six-column slots covering columns
			// 32–37, 38–43 and 44–49. Each setter touches only its own six columns.
			get { return S3.PadRight(80).Substring(32, 6); }	
			set { S3 = S3.PadRight(80).Remove(32, 6).Insert(32, value.PadRight(6).Substring(0, 6)).Substring(0, 80); }
		}
		// Message from Dr to dispensary 
		public string MD_OCCURENCE_2 { 
			get { return S3.PadRight(80).Substring(38, 6); }	
			set { S3 = S3.PadRight(80).Remove(38, 6).Insert(38, value.PadRight(6).Substring(0, 6)).Substring(0, 80); }
		}
		public string MD_OCCURENCE_3 { 
			get { return S3.PadRight(80).Substring(44, 6); }	
			set { S3 = S3.PadRight(80).Remove(44, 6).Insert(44, value.PadRight(6).Substring(0, 6)).Substring(0, 80); }
		}
		public string MD_NEXT_QUEUE { 
			// Four columns, 50–53, stored as text. A value such as "12" reads back as "12  ".
			get { return S3.PadRight(80).Substring(50, 4); }	
			set { S3 = S3.PadRight(80).Remove(50, 4).Insert(50, value.PadRight(4).Substring(0, 4)).Substring(0, 80); }
		}
		public string MD_DELAY_MIN { 
			get { return S3.PadRight(80).Substring(54, 4); }	
			set { S3 = S3.PadRight(80).Remove(54, 4).Insert(54, value.PadRight(4).Substring(0, 4)).Substring(0, 80); }
		}
		public string MD_MED_FTYPE { 
			get { return S3.PadRight(80).Substring(58, 2); }	
			set { S3 = S3.PadRight(80).Remove(58, 2).Insert(58, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_WKC_FTYPE { 
			get { return S3.PadRight(80).Substring(60, 2); }	
			set { S3 = S3.PadRight(80).Remove(60, 2).Insert(60, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_TAC_FTYPE { 
			get { return S3.PadRight(80).Substring(62, 2); }	
			set { S3 = S3.PadRight(80).Remove(62, 2).Insert(62, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_VAF_FTYPE { 
			get { return S3.PadRight(80).Substring(64, 2); }	
			set { S3 = S3.PadRight(80).Remove(64, 2).Insert(64, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string MD_LOGGED_IN { 
			// Column 66 is followed by an unmapped run, 67–74, that S3 setters keep unchanged
			// before MD_INT_RECS at 75.
			get { return S3.PadRight(80).Substring(66, 1); }	
			set { S3 = S3.PadRight(80).Remove(66, 1).Insert(66, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string MD_INT_RECS { 
			get { return S3.PadRight(80).Substring(75, 1); }	
			set { S3 = S3.PadRight(80).Remove(75, 1).Insert(75, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string MD_DEFLT_DEPT { 
			get { return S3.PadRight(80).Substring(76, 3); }	
			set { S3 = S3.PadRight(80).Remove(76, 3).Insert(76, value.PadRight(3).Substring(0, 3)).Substring(0, 80); }
		}
		public string MD_NEXUS_INTFAC { 
			// Column 79 is the final position of the padded line. Remove(79, 1) leaves 79
			// characters, and the Insert at index 79 appends the new character, bringing the
			// length back to 80.
			get { return S3.PadRight(80).Substring(79, 1); }	
			set { S3 = S3.PadRight(80).Remove(79, 1).Insert(79, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}

		// Line 4 Fields

		public string MD_PAID_DR { 
			get { return S4.PadRight(80).Substring(0, 10); }	
			set { S4 = S4.PadRight(80).Remove(0, 10).Insert(0, value.PadRight(10).Substring(0, 10)).Substring(0, 80); }
		}
		// length of time to calculate payment receial lines 
		public string DAYS_CHK_FSIZE { 
			// Two columns, so at most two characters are kept. Setting "120" stores "12".
			get { return S4.PadRight(80).Substring(10, 2); }	
			set { S4 = S4.PadRight(80).Remove(10, 2).Insert(10, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string RESIZE_PERCENT { 
			get { return S4.PadRight(80).Substring(12, 2); }	
			set { S4 = S4.PadRight(80).Remove(12, 2).Insert(12, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string PERIODS_START { 
			// The widest slot in the file, 54 columns from 14 to 67. A set replaces the whole
			// block, so changing part of it means reading the full 54 characters, editing them and
			// writing all of them back.
			get { return S4.PadRight(80).Substring(14, 54); }	
			set { S4 = S4.PadRight(80).Remove(14, 54).Insert(14, value.PadRight(54).Substring(0, 54)).Substring(0, 80); }
		}
		public string WHT_PERCENT { 
			get { return S4.PadRight(80).Substring(68, 5); }	
			set { S4 = S4.PadRight(80).Remove(68, 5).Insert(68, value.PadRight(5).Substring(0, 5)).Substring(0, 80); }
		}

		// Line 5 Fields

		public string HELP_DIR { 
			get { return S5.PadRight(80).Substring(0, 40); }	
			set { S5 = S5.PadRight(80).Remove(0, 40).Insert(0, value.PadRight(40).Substring(0, 40)).Substring(0, 80); }
		}
		public string STOCK_PRICES_INC { 
			get { return S5.PadRight(80).Substring(40, 15); }	
			set { S5 = S5.PadRight(80).Remove(40, 15).Insert(40, value.PadRight(15).Substring(0, 15)).Substring(0, 80); }
		}

		// Line 6 Fields

		public string AR_POS_NEG { 
			get { return S6.PadRight(80).Substring(0, 1); }	
			set { S6 = S6.PadRight(80).Remove(0, 1).Insert(0, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string AP_POS_NEG { 
			get { return S6.PadRight(80).Substring(1, 1); }	
			set { S6 = S6.PadRight(80).Remove(1, 1).Insert(1, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string AR_UPPERCASE_NAME { 
			get { return S6.PadRight(80).Substring(2, 1); }	
			set { S6 = S6.PadRight(80).Remove(2, 1).Insert(2, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string AR_UPPERCASE_ADDR { 
			get { return S6.PadRight(80).Substring(3, 1); }	
			set { S6 = S6.PadRight(80).Remove(3, 1).Insert(3, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string AP_UPPERCASE_NAME { 
			get { return S6.PadRight(80).Substring(4, 1); }	
			set { S6 = S6.PadRight(80).Remove(4, 1).Insert(4, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string AP_UPPERCASE_ADDR { 
			get { return S6.PadRight(80).Substring(5, 1); }	
			set { S6 = S6.PadRight(80).Remove(5, 1).Insert(5, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_UPPERCASE_DESC { 
			get { return S6.PadRight(80).Substring(6, 1); }	
			set { S6 = S6.PadRight(80).Remove(6, 1).Insert(6, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_RESELLER_REBATE { 
			get { return S6.PadRight(80).Substring(7, 1); }	
			set { S6 = S6.PadRight(80).Remove(7, 1).Insert(7, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_RESELLER_PRCODE { 
			// A two-column code at 8–9, between the one-column SA_RESELLER_REBATE at 7 and
			// SA_BREAKACARTONMSG at 10.
			get { return S6.PadRight(80).Substring(8, 2); }	
			set { S6 = S6.PadRight(80).Remove(8, 2).Insert(8, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string SA_BREAKACARTONMSG { 
			get { return S6.PadRight(80).Substring(10, 1); }	
			set { S6 = S6.PadRight(80).Remove(10, 1).Insert(10, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SO_DELDATEDEFAULT { 
			get { return S6.PadRight(80).Substring(11, 1); }	
			set { S6 = S6.PadRight(80).Remove(11, 1).Insert(11, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_COMPONENTDISCOUNT { 
			get { return S6.PadRight(80).Substring(12, 1); }	
			set { S6 = S6.PadRight(80).Remove(12, 1).Insert(12, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SO_QUOTETOORDINV { 
			get { return S6.PadRight(80).Substring(13, 1); }	
			set { S6 = S6.PadRight(80).Remove(13, 1).Insert(13, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// State whether negative average or last cost is allowed 
		public string SA_NEGAVGORLASTCOST { 
			get { return S6.PadRight(80).Substring(14, 1); }	
			set { S6 = S6.PadRight(80).Remove(14, 1).Insert(14, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SO_NEWLNDEFLTSTAT { 
			get { return S6.PadRight(80).Substring(15, 1); }	
			set { S6 = S6.PadRight(80).Remove(15, 1).Insert(15, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SO_BOLNDEFLTSTAT { 
			get { return S6.PadRight(80).Substring(16, 1); }	
			set { S6 = S6.PadRight(80).Remove(16, 1).Insert(16, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string DR_DISPLAY_ORDER { 
			get { return S6.PadRight(80).Substring(17, 1); }	
			set { S6 = S6.PadRight(80).Remove(17, 1).Insert(17, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SAENQ_DIS_FORMAT { 
			get { return S6.PadRight(80).Substring(18, 1); }	
			set { S6 = S6.PadRight(80).Remove(18, 1).Insert(18, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SM_CREATE_ZERO_INV { 
			get { return S6.PadRight(80).Substring(19, 1); }	
			set { S6 = S6.PadRight(80).Remove(19, 1).Insert(19, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_VER_POPUP { 
			get { return S6.PadRight(80).Substring(20, 1); }	
			set { S6 = S6.PadRight(80).Remove(20, 1).Insert(20, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_UPDATEBRAND { 
			get { return S6.PadRight(80).Substring(21, 1); }	
			set { S6 = S6.PadRight(80).Remove(21, 1).Insert(21, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string NR_UPDATE_PROFILE { 
			get { return S6.PadRight(80).Substring(22, 1); }	
			set { S6 = S6.PadRight(80).Remove(22, 1).Insert(22, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// In use in NationalDataExtract.  Yes/No-> Include bonus items in item history file. 
		public string NR_HISTORY { 
			// Although the comment above describes a yes/no choice, the slot is two columns wide:
			// setting "Y" stores "Y " and the getter returns "Y " with the trailing space.
			get { return S6.PadRight(80).Substring(23, 2); }	
			set { S6 = S6.PadRight(80).Remove(23, 2).Insert(23, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string SA_EXTHIST { 
			get { return S6.PadRight(80).Substring(25, 2); }	
			set { S6 = S6.PadRight(80).Remove(25, 2).Insert(25, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		public string SA_PURGEDISC { 
			get { return S6.PadRight(80).Substring(27, 1); }	
			set { S6 = S6.PadRight(80).Remove(27, 1).Insert(27, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_PRICE_ROUND { 
			get { return S6.PadRight(80).Substring(28, 1); }	
			set { S6 = S6.PadRight(80).Remove(28, 1).Insert(28, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// number of pymntrun to keep 
		public string CR_PYMNTRUNHIST { 
			// Only two characters fit in columns 29–30. Setting "100" stores "10", so counts above
			// 99 cannot be kept in this slot.
			get { return S6.PadRight(80).Substring(29, 2); }	
			set { S6 = S6.PadRight(80).Remove(29, 2).Insert(29, value.PadRight(2).Substring(0, 2)).Substring(0, 80); }
		}
		// N or NS work journals 
		public string SA_NSJOURNAL { 
			get { return S6.PadRight(80).Substring(31, 1); }	
			set { S6 = S6.PadRight(80).Remove(31, 1).Insert(31, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// UPDATE shpms_alloc - auto allocate in POJNL... 
		public string PO_SHPM_ALLOC { 
			get { return S6.PadRight(80).Substring(32, 1); }	
			set { S6 = S6.PadRight(80).Remove(32, 1).Insert(32, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or N. Controls the way "redefine label print format" works 
		public string SA_LBLPRINT_FORMAT { 
			get { return S6.PadRight(80).Substring(33, 1); }	
			set { S6 = S6.PadRight(80).Remove(33, 1).Insert(33, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SYS_MACROS { 
			// The flags at columns 31 to 36 are independent single columns. Writing one of them
			// never shifts or changes the others.
			get { return S6.PadRight(80).Substring(34, 1); }	
			set { S6 = S6.PadRight(80).Remove(34, 1).Insert(34, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SM_INC_CUST_DISC { 
			get { return S6.PadRight(80).Substring(35, 1); }	
			set { S6 = S6.PadRight(80).Remove(35, 1).Insert(35, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SM_DIRECT { 
			get { return S6.PadRight(80).Substring(36, 1); }	
			set { S6 = S6.PadRight(80).Remove(36, 1).Insert(36, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// One of ACC_NO or Dept:Type 
		public string SA_DEF_RECPT_DISS_N { 
			get { return S6.PadRight(80).Substring(37, 10); }	
			set { S6 = S6.PadRight(80).Remove(37, 10).Insert(37, value.PadRight(10).Substring(0, 10)).Substring(0, 80); }
		}
		// Controls use of non-default branch v branch for prefix 
		public string BRANCH_FOR_PREFIX { 
			get { return S6.PadRight(80).Substring(47, 1); }	
			set { S6 = S6.PadRight(80).Remove(47, 1).Insert(47, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string NR_BRANCH_FOR_PREFIX { 
			get { return S6.PadRight(80).Substring(48, 1); }	
			set { S6 = S6.PadRight(80).Remove(48, 1).Insert(48, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or N.  Indicates whether system comes up with branch of selected customer for sales. 
		public string SA_SALES_BRANCH_DEF { 
			get { return S6.PadRight(80).Substring(49, 1); }	
			set { S6 = S6.PadRight(80).Remove(49, 1).Insert(49, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or N.  If Y, system uses services_queue_manager to queue 
		public string SYS_USE_SYSQUEUE { 
			get { return S6.PadRight(80).Substring(50, 1); }	
			set { S6 = S6.PadRight(80).Remove(50, 1).Insert(50, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or N.  Indicates whether system should scan for sales margin errors. 
		public string SA_MARGIN_FLAG { 
			get { return S6.PadRight(80).Substring(51, 1); }	
			set { S6 = S6.PadRight(80).Remove(51, 1).Insert(51, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or N.  Indicates whether System should ignore SA_MARGIN_FLAG. 
		public string SA_IGNR_BLW_CST_MRGN { 
			// This flag is its own column, 52, next to SA_MARGIN_FLAG at 51. These accessors read
			// and write each column alone and do not link the two values.
			get { return S6.PadRight(80).Substring(52, 1); }	
			set { S6 = S6.PadRight(80).Remove(52, 1).Insert(52, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// One of ACC_NO or Dept:Type 
		public string SA_DEF_ADJUSTMENT_DISS { 
			// Columns 53–62. An overlong code is cut at ten characters, which keeps
			// PO_LCP_ON_INC_EX at column 63 unchanged.
			get { return S6.PadRight(80).Substring(53, 10); }	
			set { S6 = S6.PadRight(80).Remove(53, 10).Insert(53, value.PadRight(10).Substring(0, 10)).Substring(0, 80); }
		}
		// Y or N.  Indicates whether LCP should include customs ex. 
		public string PO_LCP_ON_INC_EX { 
			get { return S6.PadRight(80).Substring(63, 1); }	
			set { S6 = S6.PadRight(80).Remove(63, 1).Insert(63, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// N or X. Controls purge of customers with no activity 
		public string SM_PURGE_NO_PROFILE { 
			get { return S6.PadRight(80).Substring(64, 1); }	
			set { S6 = S6.PadRight(80).Remove(64, 1).Insert(64, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// Y or N.  Controls auto-hold of new customer order lines. 
		public string DR_AUTO_HOLD_ORDER { 
			get { return S6.PadRight(80).Substring(65, 1); }	
			set { S6 = S6.PadRight(80).Remove(65, 1).Insert(65, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		// C=Cost, N=no source, T=Tag, R=Rule, B=Both ( Rule & Tag).   Control automatic margin price calcualtion. 
		public string CR_PRICE_TYPE { 
			// A single column, so of the letters listed above only the first character of the
			// value is stored. "Rule" would be kept as "R".
			get { return S6.PadRight(80).Substring(66, 1); }	
			set { S6 = S6.PadRight(80).Remove(66, 1).Insert(66, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string DR_UNDR_APPL_DEFLT { 
			get { return S6.PadRight(80).Substring(67, 1); }	
			set { S6 = S6.PadRight(80).Remove(67, 1).Insert(67, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SO_PRICE_OVERRIDE { 
			get { return S6.PadRight(80).Substring(68, 1); }	
			set { S6 = S6.PadRight(80).Remove(68, 1).Insert(68, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_DISC_DAYS_DEFLT { 
			// SA_DISC_DAYS_DEFLT (69–71) and SA_DISC_DAYS_MAX (72–74) are separate three-column
			// text slots. These accessors do not compare them, and "7" is stored as "7  ".
			get { return S6.PadRight(80).Substring(69, 3); }	
			set { S6 = S6.PadRight(80).Remove(69, 3).Insert(69, value.PadRight(3).Substring(0, 3)).Substring(0, 80); }
		}
		public string SA_DISC_DAYS_MAX { 
			get { return S6.PadRight(80).Substring(72, 3); }	
			set { S6 = S6.PadRight(80).Remove(72, 3).Insert(72, value.PadRight(3).Substring(0, 3)).Substring(0, 80); }
		}
		public string SO_SHOW_COMB_QTY { 
			get { return S6.PadRight(80).Substring(75, 1); }	
			set { S6 = S6.PadRight(80).Remove(75, 1).Insert(75, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string SA_ALT_DEFLT { 
			get { return S6.PadRight(80).Substring(76, 1); }	
			set { S6 = S6.PadRight(80).Remove(76, 1).Insert(76, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
		public string PO_SPREAD_DEFAULT { 
			get { return S6.PadRight(80).Substring(77, 1); }	
			set { S6 = S6.PadRight(80).Remove(77, 1).Insert(77, value.PadRight(1).Substring(0, 1)).Substring(0, 80); }
		}
	}
}
