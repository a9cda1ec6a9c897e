/*
 * Exposes one settings record as typed properties. Each property reads and writes the Value of one
 * fixed slot in paramSQLsyscont, using slots 62 through 205 in declaration order. No property here
 * runs a query: the slots must be filled before a getter's result means anything, and setters
 * change only the slot, not any stored row. String getters strip trailing white space, numeric and
 * date getters convert through Convert, and date setters raise any value at or below _sqlMinDate
 * to _sqlMinDate. Setters do no other checking, trimming or rounding.
 */
using System;
using System.Data.SqlClient;

namespace Brarara
{
		#region Syscont
		public partial class Syscont : AbstractTable
		{
			#region Properties
			/// <summary>
			/// Every string property follows this shape. The getter calls ToString on the slot
			/// value, then TrimEnd with a null argument, which removes trailing white-space
			/// characters only; leading and inner spaces stay, so "  Y  " reads back as "  Y". The
			/// setter stores the string as given, untrimmed and without a length check, so a getter
			/// can return something shorter than what was just assigned. The getter calls ToString
			/// directly on the slot value, so reading fails if the slot holds a null reference.
			/// </summary>
			public string GL_CREDIT{get{ return paramSQLsyscont[62].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[62].Value= value;} }

			/// <summary>
			/// Every decimal property follows this shape. The getter passes the slot value to
			/// Convert.ToDecimal: a boxed number is converted, a string is parsed with the current
			/// culture, a null reference gives zero, and DBNull.Value throws InvalidCastException.
			/// The setter boxes the decimal into the slot with no range, sign or scale check.
			/// </summary>
			public decimal GL_LOOPS{get{ return Convert.ToDecimal(paramSQLsyscont[63].Value);} set { paramSQLsyscont[63].Value = value;} }

			/// <summary>
			/// GL_LAST_POSTED, GL_LAST_CALC and GL_LAST_AUDITED are declared decimal, not DateTime.
			/// They take the plain decimal path and get no _sqlMinDate floor; only DateTime
			/// properties are clamped.
			/// </summary>
			public decimal GL_LAST_POSTED{get{ return Convert.ToDecimal(paramSQLsyscont[64].Value);} set { paramSQLsyscont[64].Value = value;} }

			public decimal GL_LAST_CALC{get{ return Convert.ToDecimal(paramSQLsyscont[65].Value);} set { paramSQLsyscont[65].Value = value;} }

			public decimal GL_LAST_AUDITED{get{ return Convert.ToDecimal(paramSQLsyscont[66].Value);} set { paramSQLsyscont[66].Value = value;} }

			public string GL_MULTI{get{ return paramSQLsyscont[67].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[67].Value= value;} }

			public string GL_CONSOLIDATE{get{ return paramSQLsyscont[68].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[68].Value= value;} }

			public string GL_CON_METHOD{get{ return paramSQLsyscont[69].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[69].Value= value;} }

			public string GL_ONE_SIDED{get{ return paramSQLsyscont[70].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[70].Value= value;} }

			public string GL_SUPPRESS{get{ return paramSQLsyscont[71].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[71].Value= value;} }

			public string GL_PRIOR_PERIOD{get{ return paramSQLsyscont[72].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[72].Value= value;} }

			/// <summary>
			/// Every DateTime property follows this shape. The getter uses Convert.ToDateTime,
			/// which throws InvalidCastException on DBNull.Value and parses strings with the
			/// current culture. The setter keeps the later of value and _sqlMinDate, comparing full
			/// ticks including the time of day. Assigning DateTime.MinValue therefore stores
			/// _sqlMinDate whenever that is later, and an immediate get returns the floor, not what
			/// was assigned. Assigning exactly _sqlMinDate stores the same value through the else
			/// branch.
			/// </summary>
			public DateTime GL_COMMIT_DATE{get{ return Convert.ToDateTime(paramSQLsyscont[73].Value);} set { paramSQLsyscont[73].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public string GL_SPARE{get{ return paramSQLsyscont[74].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[74].Value= value;} }

			/// <summary>
			/// CB_PERIOD and CB_FIN_YEAR accept any decimal, including negatives and fractions.
			/// Nothing in these accessors ties the period to a range or to the year, so callers
			/// must keep any such bounds themselves.
			/// </summary>
			public decimal CB_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[75].Value);} set { paramSQLsyscont[75].Value = value;} }

			public decimal CB_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[76].Value);} set { paramSQLsyscont[76].Value = value;} }

			public string CB_INTERFACE{get{ return paramSQLsyscont[77].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[77].Value= value;} }

			public decimal CB_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[78].Value);} set { paramSQLsyscont[78].Value = value;} }

			public decimal CB_HOLD_CHEQUES{get{ return Convert.ToDecimal(paramSQLsyscont[79].Value);} set { paramSQLsyscont[79].Value = value;} }

			public string CB_SPARE{get{ return paramSQLsyscont[80].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[80].Value= value;} }

			public decimal DR_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[81].Value);} set { paramSQLsyscont[81].Value = value;} }

			public decimal DR_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[82].Value);} set { paramSQLsyscont[82].Value = value;} }

			public string DR_INTERFACE{get{ return paramSQLsyscont[83].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[83].Value= value;} }

			public decimal DR_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[84].Value);} set { paramSQLsyscont[84].Value = value;} }

			/// <summary>
			/// As with every string slot here, trailing padding is dropped on read. A value stored
			/// as a padded single character compares equal only to its unpadded form when read back
			/// through this getter.
			/// </summary>
			public string DR_ALLOW_FUTURE{get{ return paramSQLsyscont[85].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[85].Value= value;} }

			public string DR_ALLOW_DEFERD{get{ return paramSQLsyscont[86].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[86].Value= value;} }

			public string DR_ALLOCATE{get{ return paramSQLsyscont[87].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[87].Value= value;} }

			public string DR_PRINT_NAME{get{ return paramSQLsyscont[88].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[88].Value= value;} }

			public string DR_DIRECT{get{ return paramSQLsyscont[89].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[89].Value= value;} }

			public string DR_PRINT{get{ return paramSQLsyscont[90].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[90].Value= value;} }

			public string DR_UPD_SUMMARY{get{ return paramSQLsyscont[91].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[91].Value= value;} }

			public string DR_TAX_OPT_DEF{get{ return paramSQLsyscont[92].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[92].Value= value;} }

			public string DR_STMNT_ORDER{get{ return paramSQLsyscont[93].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[93].Value= value;} }

			public string DR_DISS_TOTAL{get{ return paramSQLsyscont[94].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[94].Value= value;} }

			/// <summary>
			/// DR_30_PERCENT, DR_60_PERCENT and DR_90_PERCENT sit in consecutive slots 95, 96 and
			/// 97. The setters accept any decimal: no bound to 0–100 and no check of their sum or
			/// order. A value like 12.5 is stored exactly as passed.
			/// </summary>
			public decimal DR_30_PERCENT{get{ return Convert.ToDecimal(paramSQLsyscont[95].Value);} set { paramSQLsyscont[95].Value = value;} }

			public decimal DR_60_PERCENT{get{ return Convert.ToDecimal(paramSQLsyscont[96].Value);} set { paramSQLsyscont[96].Value = value;} }

			public decimal DR_90_PERCENT{get{ return Convert.ToDecimal(paramSQLsyscont[97].Value);} set { paramSQLsyscont[97].Value = value;} }

			/// <summary>
			/// DR_LAST_UPDATE at slot 98 is a decimal, while the neighbouring DR_LAST_7_AGE and
			/// DR_LAST_14_AGE are DateTimes. Swapping a property's declared type changes which
			/// conversion its getter applies, and that conversion must match what the slot holds.
			/// </summary>
			public decimal DR_LAST_UPDATE{get{ return Convert.ToDecimal(paramSQLsyscont[98].Value);} set { paramSQLsyscont[98].Value = value;} }

			public string DR_INV_MESS{get{ return paramSQLsyscont[99].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[99].Value= value;} }

			public decimal DR_INV_ROUND{get{ return Convert.ToDecimal(paramSQLsyscont[100].Value);} set { paramSQLsyscont[100].Value = value;} }

			public string DR_INV_RND_HOW{get{ return paramSQLsyscont[101].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[101].Value= value;} }

			public string DR_TAX_ROUND{get{ return paramSQLsyscont[102].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[102].Value= value;} }

			public string AUTO_SHOW_EX{get{ return paramSQLsyscont[103].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[103].Value= value;} }

			/// <summary>
			/// DR_LAST_7_AGE at slot 104 and DR_LAST_14_AGE at slot 105 get the same _sqlMinDate
			/// floor as GL_COMMIT_DATE. The setters do not compare the two dates with each other.
			/// </summary>
			public DateTime DR_LAST_7_AGE{get{ return Convert.ToDateTime(paramSQLsyscont[104].Value);} set { paramSQLsyscont[104].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime DR_LAST_14_AGE{get{ return Convert.ToDateTime(paramSQLsyscont[105].Value);} set { paramSQLsyscont[105].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public string DR_SPARE{get{ return paramSQLsyscont[106].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[106].Value= value;} }

			/// <summary>
			/// The CR_ group, slots 107 through 115, repeats the pattern of the DR_ group with
			/// fewer fields. Its period and year are decimals, and its flags are strings trimmed on
			/// read.
			/// </summary>
			public decimal CR_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[107].Value);} set { paramSQLsyscont[107].Value = value;} }

			public decimal CR_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[108].Value);} set { paramSQLsyscont[108].Value = value;} }

			public string CR_INTERFACE{get{ return paramSQLsyscont[109].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[109].Value= value;} }

			public decimal CR_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[110].Value);} set { paramSQLsyscont[110].Value = value;} }

			public string CR_ALLOW_FUTURE{get{ return paramSQLsyscont[111].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[111].Value= value;} }

			public string CR_DISS_TOTAL{get{ return paramSQLsyscont[112].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[112].Value= value;} }

			public string CR_HOLD{get{ return paramSQLsyscont[113].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[113].Value= value;} }

			public string CR_PRINT_NAME{get{ return paramSQLsyscont[114].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[114].Value= value;} }

			public string CR_SPARE{get{ return paramSQLsyscont[115].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[115].Value= value;} }

			/// <summary>
			/// SA_ and SO_ properties interleave across slots 116 to 154. The index literal, not
			/// the prefix or the position in this file, decides which parameter a property touches.
			/// Moving a declaration is harmless, but editing its number points it at a different
			/// column with possibly a different type.
			/// </summary>
			public decimal SA_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[116].Value);} set { paramSQLsyscont[116].Value = value;} }

			public decimal SA_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[117].Value);} set { paramSQLsyscont[117].Value = value;} }

			public string SO_PROD_GROUP{get{ return paramSQLsyscont[118].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[118].Value= value;} }

			public string SO_COST{get{ return paramSQLsyscont[119].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[119].Value= value;} }

			public string SO_NEGATIVE{get{ return paramSQLsyscont[120].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[120].Value= value;} }

			public decimal SA_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[121].Value);} set { paramSQLsyscont[121].Value = value;} }

			public string SA_ALT_SUP{get{ return paramSQLsyscont[122].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[122].Value= value;} }

			public decimal SA_MARG_PRICE{get{ return Convert.ToDecimal(paramSQLsyscont[123].Value);} set { paramSQLsyscont[123].Value = value;} }

			/// <summary>
			/// SO_PRICES at slot 124 is a decimal stored just before the fifteen description slots.
			/// Nothing here limits it to fifteen or links it to how many descriptions hold text.
			/// </summary>
			public decimal SO_PRICES{get{ return Convert.ToDecimal(paramSQLsyscont[124].Value);} set { paramSQLsyscont[124].Value = value;} }

			/// <summary>
			/// SO_PRICE_DESCn reads slot 124 + n. For example, SO_PRICE_DESC1 maps to 125,
			/// SO_PRICE_DESC8 to 132 and SO_PRICE_DESC15 to 139. Adding a sixteenth description
			/// would need slot 140, which SO_MULTI_WHSE already uses.
			/// </summary>
			public string SO_PRICE_DESC1{get{ return paramSQLsyscont[125].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[125].Value= value;} }

			public string SO_PRICE_DESC2{get{ return paramSQLsyscont[126].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[126].Value= value;} }

			public string SO_PRICE_DESC3{get{ return paramSQLsyscont[127].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[127].Value= value;} }

			public string SO_PRICE_DESC4{get{ return paramSQLsyscont[128].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[128].Value= value;} }

			public string SO_PRICE_DESC5{get{ return paramSQLsyscont[129].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[129].Value= value;} }

			public string SO_PRICE_DESC6{get{ return paramSQLsyscont[130].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[130].Value= value;} }

			public string SO_PRICE_DESC7{get{ return paramSQLsyscont[131].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[131].Value= value;} }

			public string SO_PRICE_DESC8{get{ return paramSQLsyscont[132].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[132].Value= value;} }

			public string SO_PRICE_DESC9{get{ return paramSQLsyscont[133].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[133].Value= value;} }

			public string SO_PRICE_DESC10{get{ return paramSQLsyscont[134].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[134].Value= value;} }

			public string SO_PRICE_DESC11{get{ return paramSQLsyscont[135].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[135].Value= value;} }

			public string SO_PRICE_DESC12{get{ return paramSQLsyscont[136].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[136].Value= value;} }

			public string SO_PRICE_DESC13{get{ return paramSQLsyscont[137].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[137].Value= value;} }

			public string SO_PRICE_DESC14{get{ return paramSQLsyscont[138].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[138].Value= value;} }

			public string SO_PRICE_DESC15{get{ return paramSQLsyscont[139].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[139].Value= value;} }

			public string SO_MULTI_WHSE{get{ return paramSQLsyscont[140].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[140].Value= value;} }

			public string SO_ALLOC_STOCK{get{ return paramSQLsyscont[141].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[141].Value= value;} }

			/// <summary>
			/// SO_WH_HISTORY at slot 142 is a decimal between string slots. Its getter throws on
			/// DBNull.Value, while a string getter on the same kind of value would not throw.
			/// </summary>
			public decimal SO_WH_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[142].Value);} set { paramSQLsyscont[142].Value = value;} }

			public string SA_SPARE{get{ return paramSQLsyscont[143].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[143].Value= value;} }

			public decimal SO_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[144].Value);} set { paramSQLsyscont[144].Value = value;} }

			public string SO_PRINT_NAME{get{ return paramSQLsyscont[145].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[145].Value= value;} }

			public string SO_PICK{get{ return paramSQLsyscont[146].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[146].Value= value;} }

			public string SO_DIRECT{get{ return paramSQLsyscont[147].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[147].Value= value;} }

			public string SO_SUPPRESS{get{ return paramSQLsyscont[148].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[148].Value= value;} }

			public string SO_INVOICE_PRN{get{ return paramSQLsyscont[149].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[149].Value= value;} }

			public string SO_NO_VALUE{get{ return paramSQLsyscont[150].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[150].Value= value;} }

			public string SO_BACK_ORDER{get{ return paramSQLsyscont[151].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[151].Value= value;} }

			public string SO_SHOW_REL{get{ return paramSQLsyscont[152].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[152].Value= value;} }

			public string SO_PICK_COMMENT{get{ return paramSQLsyscont[153].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[153].Value= value;} }

			public string SO_SPARE{get{ return paramSQLsyscont[154].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[154].Value= value;} }

			/// <summary>
			/// The PO_ group, slots 155 through 160, starts with its decimal history slot and has
			/// no period or year fields. All its other properties are strings trimmed on read.
			/// </summary>
			public decimal PO_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[155].Value);} set { paramSQLsyscont[155].Value = value;} }

			public string PO_INTERFACE_CR{get{ return paramSQLsyscont[156].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[156].Value= value;} }

			public string PO_ALLOCATE{get{ return paramSQLsyscont[157].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[157].Value= value;} }

			public string PO_PRINT_NAME{get{ return paramSQLsyscont[158].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[158].Value= value;} }

			public string PO_COST{get{ return paramSQLsyscont[159].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[159].Value= value;} }

			public string PO_SPARE{get{ return paramSQLsyscont[160].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[160].Value= value;} }

			/// <summary>
			/// JC_PERIOD, JC_FIN_YEAR and JC_HISTORY sit in consecutive decimal slots 161 to 163,
			/// followed by three string slots. The ordering of type groups differs between modules,
			/// so the declared type at each slot must be checked, not assumed from a neighbour.
			/// </summary>
			public decimal JC_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[161].Value);} set { paramSQLsyscont[161].Value = value;} }

			public decimal JC_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[162].Value);} set { paramSQLsyscont[162].Value = value;} }

			public decimal JC_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[163].Value);} set { paramSQLsyscont[163].Value = value;} }

			public string JC_INTERFACE{get{ return paramSQLsyscont[164].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[164].Value= value;} }

			public string JC_ALLOCATE{get{ return paramSQLsyscont[165].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[165].Value= value;} }

			public string JC_SPARE{get{ return paramSQLsyscont[166].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[166].Value= value;} }

			/// <summary>
			/// The PR_ group in slots 167 to 172 mirrors the JC_ layout: three decimals, then
			/// string slots. The same rule applies, with no validation of period or year values.
			/// </summary>
			public decimal PR_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[167].Value);} set { paramSQLsyscont[167].Value = value;} }

			public decimal PR_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[168].Value);} set { paramSQLsyscont[168].Value = value;} }

			public decimal PR_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[169].Value);} set { paramSQLsyscont[169].Value = value;} }

			public string PR_INTERFACE{get{ return paramSQLsyscont[170].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[170].Value= value;} }

			public string PR_GCNAME{get{ return paramSQLsyscont[171].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[171].Value= value;} }

			public string PR_SPARE{get{ return paramSQLsyscont[172].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[172].Value= value;} }

			/// <summary>
			/// FA_YEAR_START and FA_YEAR_END are floored at _sqlMinDate independently. An end
			/// earlier than the start is stored as given, so any ordering between them must be kept
			/// by callers.
			/// </summary>
			public DateTime FA_YEAR_START{get{ return Convert.ToDateTime(paramSQLsyscont[173].Value);} set { paramSQLsyscont[173].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime FA_YEAR_END{get{ return Convert.ToDateTime(paramSQLsyscont[174].Value);} set { paramSQLsyscont[174].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public string FA_INTERFACE{get{ return paramSQLsyscont[175].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[175].Value= value;} }

			/// <summary>
			/// FA_PERIOD and FA_FIN_YEAR come after the FA_ dates and interface flag, unlike other
			/// groups, where period and year come first. Their slot numbers 176 and 177 are what
			/// bind them.
			/// </summary>
			public decimal FA_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[176].Value);} set { paramSQLsyscont[176].Value = value;} }

			public decimal FA_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[177].Value);} set { paramSQLsyscont[177].Value = value;} }

			public string FA_SPARE{get{ return paramSQLsyscont[178].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[178].Value= value;} }

			/// <summary>
			/// The CD_, GR_, PS_, PC_, S1_ and S2_ groups in slots 179 to 187 are short. Most are
			/// single string slots; CD_HISTORY, PC_PERIOD and PC_FIN_YEAR are decimals read through
			/// Convert.ToDecimal.
			/// </summary>
			public decimal CD_HISTORY{get{ return Convert.ToDecimal(paramSQLsyscont[179].Value);} set { paramSQLsyscont[179].Value = value;} }

			public string CD_SPARE{get{ return paramSQLsyscont[180].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[180].Value= value;} }

			public string GR_SPARE{get{ return paramSQLsyscont[181].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[181].Value= value;} }

			public string PS_SPARE{get{ return paramSQLsyscont[182].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[182].Value= value;} }

			public decimal PC_PERIOD{get{ return Convert.ToDecimal(paramSQLsyscont[183].Value);} set { paramSQLsyscont[183].Value = value;} }

			public decimal PC_FIN_YEAR{get{ return Convert.ToDecimal(paramSQLsyscont[184].Value);} set { paramSQLsyscont[184].Value = value;} }

			public string PC_SPARE{get{ return paramSQLsyscont[185].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[185].Value= value;} }

			public string S1_SPARE{get{ return paramSQLsyscont[186].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[186].Value= value;} }

			public string S2_SPARE{get{ return paramSQLsyscont[187].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[187].Value= value;} }

			/// <summary>
			/// SPARE_DATE_n reads slot 187 + n. For example, SPARE_DATE_1 maps to 188, SPARE_DATE_5
			/// to 192 and SPARE_DATE_9 to 196. Each setter applies the same _sqlMinDate floor
			/// independently.
			/// </summary>
			public DateTime SPARE_DATE_1{get{ return Convert.ToDateTime(paramSQLsyscont[188].Value);} set { paramSQLsyscont[188].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_2{get{ return Convert.ToDateTime(paramSQLsyscont[189].Value);} set { paramSQLsyscont[189].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_3{get{ return Convert.ToDateTime(paramSQLsyscont[190].Value);} set { paramSQLsyscont[190].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_4{get{ return Convert.ToDateTime(paramSQLsyscont[191].Value);} set { paramSQLsyscont[191].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_5{get{ return Convert.ToDateTime(paramSQLsyscont[192].Value);} set { paramSQLsyscont[192].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_6{get{ return Convert.ToDateTime(paramSQLsyscont[193].Value);} set { paramSQLsyscont[193].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_7{get{ return Convert.ToDateTime(paramSQLsyscont[194].Value);} set { paramSQLsyscont[194].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_8{get{ return Convert.ToDateTime(paramSQLsyscont[195].Value);} set { paramSQLsyscont[195].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			public DateTime SPARE_DATE_9{get{ return Convert.ToDateTime(paramSQLsyscont[196].Value);} set { paramSQLsyscont[196].Value = value>_sqlMinDate?value:_sqlMinDate;} }

			/// <summary>
			/// RL2_1 to RL2_5 fill slots 197 to 201 with mixed types: RL2_1, RL2_2 and RL2_4 are
			/// strings, while RL2_3 and RL2_5 are decimals. The declared type, not the shared name
			/// pattern, decides whether a read trims text or runs Convert.ToDecimal.
			/// </summary>
			public string RL2_1{get{ return paramSQLsyscont[197].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[197].Value= value;} }

			public string RL2_2{get{ return paramSQLsyscont[198].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[198].Value= value;} }

			public decimal RL2_3{get{ return Convert.ToDecimal(paramSQLsyscont[199].Value);} set { paramSQLsyscont[199].Value = value;} }

			public string RL2_4{get{ return paramSQLsyscont[200].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[200].Value= value;} }

			public decimal RL2_5{get{ return Convert.ToDecimal(paramSQLsyscont[201].Value);} set { paramSQLsyscont[201].Value = value;} }

			/// <summary>
			/// RL3_1 is a string at slot 202 and RL3_2 a decimal at slot 203. Each follows the
			/// matching string or decimal pattern described above.
			/// </summary>
			public string RL3_1{get{ return paramSQLsyscont[202].Value.ToString().TrimEnd(null);} set { paramSQLsyscont[202].Value= value;} }

			public decimal RL3_2{get{ return Convert.ToDecimal(paramSQLsyscont[203].Value);} set { paramSQLsyscont[203].Value = value;} }

			/// <summary>
			/// REG_LEVEL at slot 204 is a plain decimal with no range check. Any number, including
			/// zero or a negative, is stored and read back unchanged apart from Convert.ToDecimal
			/// on read.
			/// </summary>
			public decimal REG_LEVEL{get{ return Convert.ToDecimal(paramSQLsyscont[204].Value);} set { paramSQLsyscont[204].Value = value;} }

			/// <summary>
			/// REG_EXCH_RATE uses slot 205, the highest index in this file. paramSQLsyscont must
			/// therefore hold at least 206 entries, or both accessors fail on indexing. The setter
			/// accepts zero and negative rates, so any guard against them must come before
			/// assignment.
			/// </summary>
			public decimal REG_EXCH_RATE{get{ return Convert.ToDecimal(paramSQLsyscont[205].Value);} set { paramSQLsyscont[205].Value = value;} }

			//------------------------------------
			#endregion
		}    // SYSCONT
		#endregion
}
