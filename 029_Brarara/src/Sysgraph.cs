/*
 * Holds one sysgraph row in memory as an array of 68 SQL parameters and moves it between the
 * program and the database through SqlInterface. Typed properties read and write the parameter
 * values directly. A second set of properties cuts fixed character positions out of the
 * 10-character DUMMY_NUM_ columns, so one stored column can carry several logical fields and one
 * logical field can span many columns. The integer indexer exposes both sets as field numbers 0 to
 * 100. Open must run first because it supplies the table number that every later database call
 * passes on; Find, Reread, Save, Delete and ZeroFile then pass or act on the same parameter array
 * and update the shared found and status flags.
 */
using System;

namespace Brarara
{
	/// <summary>
	/// This is an automatically built class for the table 'sysgraph' in the Nexus database.
	/// </summary>
	public class Sysgraph : AbstractTable
	{
		#region internal variables
		/// <summary>
		/// The database gateway given to the constructor. Every open, read, write, delete,
		/// truncate, unlock and statistics call in this class goes through it, and all of them
		/// except Open and Unlock pass _tableNumber.
		/// </summary>
		internal SqlInterface SqlInterface;
		/// <summary>
		/// Set true by Open and false by Close.
		/// </summary>
		internal bool _fileIsOpen = false;
		/// <summary>
		/// Holds the result of the last Find, Reread or Save, and Found() returns it. Clear, Close,
		/// Delete and ZeroFile reset it to false.
		/// </summary>
		internal bool _found = false;
		/// <summary>
		/// Marks whether the buffer is taken to hold a current database row. Reread only goes to
		/// the database while it is true. Find, Save and Reread copy _found into it, while Open,
		/// Clear, Close, Delete and ZeroFile set it false.
		/// </summary>
		internal bool _status = false;
		/// <summary>
		/// Zero until Open stores the number returned by SqlOpenTable. Every table-specific
		/// SqlInterface call and TableNumber() use it, so calls made before Open pass 0.
		/// </summary>
		internal Int32 _tableNumber = 0;
		/// <summary>
		/// Returned through FileStat as the file mode.
		/// </summary>
		internal Int32 _fileMode = 0;
		/// <summary>
		/// Open and ZeroFile set it to 1, a successful Find sets 3 and Close sets 0. FileStat
		/// reports it to callers.
		/// </summary>
		internal Int32 _openStatus = 0;		// 0 = Closed, 1 = Open, 2 = Ready for entry, 3 = Positioned (e.g. by Find())
		/// <summary>
		/// The record buffer, with one parameter per table column in column order at indexes 0 to
		/// 67. It is passed by reference to SqlInterface for reads and writes. The indexer's field
		/// numbers 0 to 67 are these same array indexes, so the order set in the constructor must
		/// not change without changing the indexer too.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLsysgraph = new System.Data.SqlClient.SqlParameter[68];
		/// <summary>
		/// The new modifier hides the inherited Utilities member, so every helper call in this
		/// class uses this instance.
		/// </summary>
		internal new Utilities Utilities = new Utilities();
		internal DateTime _baseDate = Convert.ToDateTime( "1900-01-01 00:00:00" );
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
		/// <summary>
		/// Reported by FileStat and used as the DataTable name by CreateDataTable. Open passes its
		/// own literal of the same text to SqlOpenTable, so both must change together.
		/// </summary>
		internal string _fileName = "sysgraph";

		/// <summary>
		/// The field numbers of the 33 derived properties that live inside DUMMY_NUM_ columns. They
		/// match indexer cases 68 to 100. Contains and Ordinal add this length to the 68
		/// parameters, which gives a field count of 101.
		/// </summary>
		internal int[] overlapFieldNumbers = {68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98, 99, 100};
		#endregion

		#region constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="SQLInt">An instance of the SqlInterface class.</param>
		public Sysgraph( ref SqlInterface SQLInt )
		{
			// Only the reference is stored here, so reassigning the caller's variable afterwards
			// does not change which interface this table uses.
			this.SqlInterface = SQLInt;

			// RECNUM is the only Int parameter. The rest are VarChar with a declared size, or
			// Decimal with no precision or scale set here.
			paramSQLsysgraph[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
			// CODE and DESCRIPTION are VarChar 10 and 30, and their getters strip trailing blanks.
			paramSQLsysgraph[1] = new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[2] = new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 30);
			// Indexes 3 to 14 are twelve Decimal columns: five INT_GRAPH_IN, five INT_GRAPH_OUT
			// and two INT_CUR_POS.
			paramSQLsysgraph[3] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_IN_1", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[4] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_IN_2", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[5] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_IN_3", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[6] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_IN_4", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[7] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_IN_5", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[8] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_OUT_1", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[9] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_OUT_2", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[10] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_OUT_3", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[11] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_OUT_4", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[12] = new System.Data.SqlClient.SqlParameter("@INT_GRAPH_OUT_5", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[13] = new System.Data.SqlClient.SqlParameter("@INT_CUR_POS_1", System.Data.SqlDbType.Decimal);
			paramSQLsysgraph[14] = new System.Data.SqlClient.SqlParameter("@INT_CUR_POS_2", System.Data.SqlDbType.Decimal);
			// The 53 DUMMY_NUM_ columns at indexes 15 to 67 are each VarChar 10. Their combined
			// 530 characters carry the overlay fields declared after DUMMY_NUM_53.
			paramSQLsysgraph[15] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_1", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[16] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_2", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[17] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_3", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[18] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_4", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[19] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_5", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[20] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_6", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[21] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_7", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[22] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_8", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[23] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_9", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[24] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_10", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[25] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_11", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[26] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_12", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[27] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_13", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[28] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_14", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[29] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_15", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[30] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_16", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[31] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_17", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[32] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_18", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[33] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_19", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[34] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_20", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[35] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_21", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[36] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_22", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[37] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_23", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[38] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_24", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[39] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_25", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[40] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_26", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[41] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_27", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[42] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_28", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[43] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_29", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[44] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_30", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[45] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_31", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[46] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_32", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[47] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_33", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[48] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_34", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[49] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_35", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[50] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_36", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[51] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_37", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[52] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_38", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[53] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_39", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[54] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_40", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[55] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_41", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[56] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_42", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[57] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_43", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[58] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_44", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[59] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_45", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[60] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_46", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[61] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_47", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[62] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_48", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[63] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_49", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[64] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_50", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[65] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_51", System.Data.SqlDbType.VarChar, 10);
			paramSQLsysgraph[66] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_52", System.Data.SqlDbType.VarChar, 10);
			// This is the last of the 68 slots. The array size in the field declaration must match
			// this count.
			paramSQLsysgraph[67] = new System.Data.SqlClient.SqlParameter("@DUMMY_NUM_53", System.Data.SqlDbType.VarChar, 10);

			// Clear gives every parameter a non-null starting value. The string getters call
			// ToString on Value directly, so they rely on this before first use.
			this.Clear();
		}
		#endregion

		#region public fields
		/// <summary>
		/// Convert.ToInt32 accepts whatever convertible value sits in the parameter, such as the
		/// boxed int 0 that Clear stores.
		/// </summary>
		public Int32 RECNUM
		{
			get
			{
				return Convert.ToInt32(paramSQLsysgraph[0].Value);
			}
			set
			{
				// The value is stored as given, with no range check or conversion. Conversion
				// happens only when the getter reads it back.
				paramSQLsysgraph[0].Value = value;
			}
		}
		/// <summary>
		/// Trailing blanks are removed on read, so a value written as "AB   " reads back as "AB".
		/// Writes are stored unchanged.
		/// </summary>
		public String CODE
		{
			get
			{
				return paramSQLsysgraph[1].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[1].Value = value;
			}
		}
		/// <summary>
		/// Uses the same trim-on-read rule as CODE, for the 30-character column.
		/// </summary>
		public String DESCRIPTION
		{
			get
			{
				return paramSQLsysgraph[2].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[2].Value = value;
			}
		}
		/// <summary>
		/// Convert.ToDecimal lets the int 0 stored by Clear read back as a decimal 0.
		/// </summary>
		public Decimal INT_GRAPH_IN_1
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[3].Value);
			}
			set
			{
				paramSQLsysgraph[3].Value = value;
			}
		}
		public Decimal INT_GRAPH_IN_2
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[4].Value);
			}
			set
			{
				paramSQLsysgraph[4].Value = value;
			}
		}
		public Decimal INT_GRAPH_IN_3
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[5].Value);
			}
			set
			{
				paramSQLsysgraph[5].Value = value;
			}
		}
		public Decimal INT_GRAPH_IN_4
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[6].Value);
			}
			set
			{
				paramSQLsysgraph[6].Value = value;
			}
		}
		public Decimal INT_GRAPH_IN_5
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[7].Value);
			}
			set
			{
				paramSQLsysgraph[7].Value = value;
			}
		}
		/// <summary>
		/// This is the first of the five output decimals at parameter indexes 8 to 12, which
		/// parallel the input group at 3 to 7.
		/// </summary>
		public Decimal INT_GRAPH_OUT_1
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[8].Value);
			}
			set
			{
				paramSQLsysgraph[8].Value = value;
			}
		}
		public Decimal INT_GRAPH_OUT_2
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[9].Value);
			}
			set
			{
				paramSQLsysgraph[9].Value = value;
			}
		}
		public Decimal INT_GRAPH_OUT_3
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[10].Value);
			}
			set
			{
				paramSQLsysgraph[10].Value = value;
			}
		}
		public Decimal INT_GRAPH_OUT_4
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[11].Value);
			}
			set
			{
				paramSQLsysgraph[11].Value = value;
			}
		}
		public Decimal INT_GRAPH_OUT_5
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[12].Value);
			}
			set
			{
				paramSQLsysgraph[12].Value = value;
			}
		}
		/// <summary>
		/// Indexes 13 and 14 hold the two INT_CUR_POS decimals. They are separate columns from the
		/// two-character CUR_POS overlay stored inside DUMMY_NUM_3.
		/// </summary>
		public Decimal INT_CUR_POS_1
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[13].Value);
			}
			set
			{
				paramSQLsysgraph[13].Value = value;
			}
		}
		public Decimal INT_CUR_POS_2
		{
			get
			{
				return Convert.ToDecimal(paramSQLsysgraph[14].Value);
			}
			set
			{
				paramSQLsysgraph[14].Value = value;
			}
		}
		/// <summary>
		/// The raw 10-character column behind GRAPH_IN (positions 0 to 4) and GRAPH_OUT (positions
		/// 5 to 9). Its getter trims trailing blanks, which is why every overlay pads it back to 10
		/// before slicing.
		/// </summary>
		public String DUMMY_NUM_1
		{
			get
			{
				return paramSQLsysgraph[15].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[15].Value = value;
			}
		}
		/// <summary>
		/// Holds ten single-character fields, from CHAR_LEFT_TOP at position 0 to CHAR_BOT at
		/// position 9. Writing this property directly replaces all ten at once.
		/// </summary>
		public String DUMMY_NUM_2
		{
			get
			{
				return paramSQLsysgraph[16].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[16].Value = value;
			}
		}
		/// <summary>
		/// Holds CHAR_VERT_HOR at 0 and CHAR_SHADOW at 1, the two-character CUR_POS at 2 and 3,
		/// then ROW_COL, SEPARATOR, FIRST_ROW, FIRST_COL, TERMINATOR and POS_TYPE at positions 4 to
		/// 9.
		/// </summary>
		public String DUMMY_NUM_3
		{
			get
			{
				return paramSQLsysgraph[17].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[17].Value = value;
			}
		}
		/// <summary>
		/// Position 0 is NO_BS_LF, and positions 1 to 9 are the first nine characters of TOP_LINE,
		/// so a direct write here changes both fields.
		/// </summary>
		public String DUMMY_NUM_4
		{
			get
			{
				return paramSQLsysgraph[18].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[18].Value = value;
			}
		}
		/// <summary>
		/// DUMMY_NUM_5 to DUMMY_NUM_11 each carry ten whole characters of TOP_LINE, covering
		/// characters 9 to 78 in turn.
		/// </summary>
		public String DUMMY_NUM_5
		{
			get
			{
				return paramSQLsysgraph[19].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[19].Value = value;
			}
		}
		public String DUMMY_NUM_6
		{
			get
			{
				return paramSQLsysgraph[20].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[20].Value = value;
			}
		}
		public String DUMMY_NUM_7
		{
			get
			{
				return paramSQLsysgraph[21].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[21].Value = value;
			}
		}
		public String DUMMY_NUM_8
		{
			get
			{
				return paramSQLsysgraph[22].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[22].Value = value;
			}
		}
		public String DUMMY_NUM_9
		{
			get
			{
				return paramSQLsysgraph[23].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[23].Value = value;
			}
		}
		public String DUMMY_NUM_10
		{
			get
			{
				return paramSQLsysgraph[24].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[24].Value = value;
			}
		}
		public String DUMMY_NUM_11
		{
			get
			{
				return paramSQLsysgraph[25].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[25].Value = value;
			}
		}
		/// <summary>
		/// Shared by two overlays. Position 0 is the 80th and last character of TOP_LINE, and
		/// positions 1 to 9 begin BOT_LINE, so a direct write here changes both.
		/// </summary>
		public String DUMMY_NUM_12
		{
			get
			{
				return paramSQLsysgraph[26].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[26].Value = value;
			}
		}
		/// <summary>
		/// DUMMY_NUM_13 to DUMMY_NUM_19 carry BOT_LINE characters 9 to 78, ten per column.
		/// </summary>
		public String DUMMY_NUM_13
		{
			get
			{
				return paramSQLsysgraph[27].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[27].Value = value;
			}
		}
		public String DUMMY_NUM_14
		{
			get
			{
				return paramSQLsysgraph[28].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[28].Value = value;
			}
		}
		public String DUMMY_NUM_15
		{
			get
			{
				return paramSQLsysgraph[29].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[29].Value = value;
			}
		}
		public String DUMMY_NUM_16
		{
			get
			{
				return paramSQLsysgraph[30].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[30].Value = value;
			}
		}
		public String DUMMY_NUM_17
		{
			get
			{
				return paramSQLsysgraph[31].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[31].Value = value;
			}
		}
		public String DUMMY_NUM_18
		{
			get
			{
				return paramSQLsysgraph[32].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[32].Value = value;
			}
		}
		public String DUMMY_NUM_19
		{
			get
			{
				return paramSQLsysgraph[33].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[33].Value = value;
			}
		}
		/// <summary>
		/// Position 0 ends BOT_LINE, and positions 1 to 9 are the first nine characters of
		/// RIGHT_SIDE.
		/// </summary>
		public String DUMMY_NUM_20
		{
			get
			{
				return paramSQLsysgraph[34].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[34].Value = value;
			}
		}
		/// <summary>
		/// DUMMY_NUM_21 to DUMMY_NUM_37 hold RIGHT_SIDE characters 9 to 178 across seventeen whole
		/// columns.
		/// </summary>
		public String DUMMY_NUM_21
		{
			get
			{
				return paramSQLsysgraph[35].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[35].Value = value;
			}
		}
		public String DUMMY_NUM_22
		{
			get
			{
				return paramSQLsysgraph[36].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[36].Value = value;
			}
		}
		public String DUMMY_NUM_23
		{
			get
			{
				return paramSQLsysgraph[37].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[37].Value = value;
			}
		}
		public String DUMMY_NUM_24
		{
			get
			{
				return paramSQLsysgraph[38].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[38].Value = value;
			}
		}
		public String DUMMY_NUM_25
		{
			get
			{
				return paramSQLsysgraph[39].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[39].Value = value;
			}
		}
		public String DUMMY_NUM_26
		{
			get
			{
				return paramSQLsysgraph[40].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[40].Value = value;
			}
		}
		public String DUMMY_NUM_27
		{
			get
			{
				return paramSQLsysgraph[41].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[41].Value = value;
			}
		}
		public String DUMMY_NUM_28
		{
			get
			{
				return paramSQLsysgraph[42].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[42].Value = value;
			}
		}
		public String DUMMY_NUM_29
		{
			get
			{
				return paramSQLsysgraph[43].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[43].Value = value;
			}
		}
		public String DUMMY_NUM_30
		{
			get
			{
				return paramSQLsysgraph[44].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[44].Value = value;
			}
		}
		public String DUMMY_NUM_31
		{
			get
			{
				return paramSQLsysgraph[45].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[45].Value = value;
			}
		}
		public String DUMMY_NUM_32
		{
			get
			{
				return paramSQLsysgraph[46].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[46].Value = value;
			}
		}
		public String DUMMY_NUM_33
		{
			get
			{
				return paramSQLsysgraph[47].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[47].Value = value;
			}
		}
		public String DUMMY_NUM_34
		{
			get
			{
				return paramSQLsysgraph[48].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[48].Value = value;
			}
		}
		public String DUMMY_NUM_35
		{
			get
			{
				return paramSQLsysgraph[49].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[49].Value = value;
			}
		}
		public String DUMMY_NUM_36
		{
			get
			{
				return paramSQLsysgraph[50].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[50].Value = value;
			}
		}
		public String DUMMY_NUM_37
		{
			get
			{
				return paramSQLsysgraph[51].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[51].Value = value;
			}
		}
		/// <summary>
		/// Positions 0 and 1 are RIGHT_SIDE characters 179 and 180, and positions 2 to 9 start
		/// HOR_LINE.
		/// </summary>
		public String DUMMY_NUM_38
		{
			get
			{
				return paramSQLsysgraph[52].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[52].Value = value;
			}
		}
		/// <summary>
		/// DUMMY_NUM_39 to DUMMY_NUM_45 hold HOR_LINE characters 8 to 77.
		/// </summary>
		public String DUMMY_NUM_39
		{
			get
			{
				return paramSQLsysgraph[53].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[53].Value = value;
			}
		}
		public String DUMMY_NUM_40
		{
			get
			{
				return paramSQLsysgraph[54].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[54].Value = value;
			}
		}
		public String DUMMY_NUM_41
		{
			get
			{
				return paramSQLsysgraph[55].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[55].Value = value;
			}
		}
		public String DUMMY_NUM_42
		{
			get
			{
				return paramSQLsysgraph[56].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[56].Value = value;
			}
		}
		public String DUMMY_NUM_43
		{
			get
			{
				return paramSQLsysgraph[57].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[57].Value = value;
			}
		}
		public String DUMMY_NUM_44
		{
			get
			{
				return paramSQLsysgraph[58].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[58].Value = value;
			}
		}
		public String DUMMY_NUM_45
		{
			get
			{
				return paramSQLsysgraph[59].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[59].Value = value;
			}
		}
		/// <summary>
		/// Positions 0 and 1 end HOR_LINE as its characters 78 and 79, and positions 2 to 9 start
		/// BOX_VERT.
		/// </summary>
		public String DUMMY_NUM_46
		{
			get
			{
				return paramSQLsysgraph[60].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[60].Value = value;
			}
		}
		/// <summary>
		/// DUMMY_NUM_47 to DUMMY_NUM_51 hold BOX_VERT characters 8 to 57.
		/// </summary>
		public String DUMMY_NUM_47
		{
			get
			{
				return paramSQLsysgraph[61].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[61].Value = value;
			}
		}
		public String DUMMY_NUM_48
		{
			get
			{
				return paramSQLsysgraph[62].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[62].Value = value;
			}
		}
		public String DUMMY_NUM_49
		{
			get
			{
				return paramSQLsysgraph[63].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[63].Value = value;
			}
		}
		public String DUMMY_NUM_50
		{
			get
			{
				return paramSQLsysgraph[64].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[64].Value = value;
			}
		}
		public String DUMMY_NUM_51
		{
			get
			{
				return paramSQLsysgraph[65].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[65].Value = value;
			}
		}
		/// <summary>
		/// A direct write here replaces the six-character tail of BOX_VERT and all four GR_ single
		/// characters together.
		/// </summary>
		public String DUMMY_NUM_52
		{
			get
			{
				return paramSQLsysgraph[66].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[66].Value = value;
			}
		}
		/// <summary>
		/// Only positions 0 and 1 are mapped, to GR_SET1 and GR_SET2. Positions 2 to 9 belong to no
		/// overlay, and the overlay setters keep whatever is stored there.
		/// </summary>
		public String DUMMY_NUM_53
		{
			get
			{
				return paramSQLsysgraph[67].Value.ToString().TrimEnd();
			}
			set
			{
				paramSQLsysgraph[67].Value = value;
			}
		}
		public String GRAPH_IN
		{
			get
			{
				// Pads to 10 first because DUMMY_NUM_1 comes back trimmed. Without the padding,
				// Substring(0,5) would fail on a stored value shorter than five characters.
				return DUMMY_NUM_1.PadRight(10).Substring(0,5).TrimEnd();
			}
			set
			{
				// Rebuilds the whole column in four steps: pad to 10, drop positions 0 to 4,
				// insert the new value forced to exactly 5 characters, then keep the first 10. For
				// example, if the stored value is "AB   CDE" and the new value is "XYZ", the
				// result is "XYZ  CDE  ", so GRAPH_OUT still reads "CDE". A 7-character value
				// keeps only its first 5 characters.
				DUMMY_NUM_1 = DUMMY_NUM_1.PadRight(10).Remove(0,5).Insert(0,value.ToString().PadRight(5).Substring(0,5)).Substring(0,10);
			}
		}
		public String GRAPH_OUT
		{
			get
			{
				// Reads positions 5 to 9. After padding, a stored "XYZ" yields five blanks here,
				// which TrimEnd turns into an empty string.
				return DUMMY_NUM_1.PadRight(10).Substring(5,5).TrimEnd();
			}
			set
			{
				// Uses the same rebuild at offset 5. Remove(5,5) leaves the first five characters
				// in place, so GRAPH_IN is preserved.
				DUMMY_NUM_1 = DUMMY_NUM_1.PadRight(10).Remove(5,5).Insert(5,value.ToString().PadRight(5).Substring(0,5)).Substring(0,10);
			}
		}
		public String CHAR_LEFT_TOP
		{
			get
			{
				// Takes a one-character slice. A blank at that position reads back as an empty
				// string after TrimEnd.
				return DUMMY_NUM_2.PadRight(10).Substring(0,1).TrimEnd();
			}
			set
			{
				// PadRight(1).Substring(0,1) keeps exactly one character. "AB" stores "A", and an
				// empty string stores a blank, so the positions after it never shift.
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		/// <summary>
		/// Each CHAR_ property from here to CHAR_BOT moves one position further into DUMMY_NUM_2
		/// and follows the same single-character get and set pattern.
		/// </summary>
		public String CHAR_RIGHT_TOP
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(1,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(1,1).Insert(1,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_LEFT_BOT
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(2,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(2,1).Insert(2,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_RIGHT_BOT
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(3,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(3,1).Insert(3,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_HOR
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(4,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(4,1).Insert(4,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_VERT
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(5,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(5,1).Insert(5,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_RIGHT
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(6,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(6,1).Insert(6,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_LEFT
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(7,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(7,1).Insert(7,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_TOP
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(8,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(8,1).Insert(8,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		/// <summary>
		/// Uses the last position of DUMMY_NUM_2. The next field in sequence, CHAR_VERT_HOR, starts
		/// DUMMY_NUM_3.
		/// </summary>
		public String CHAR_BOT
		{
			get
			{
				return DUMMY_NUM_2.PadRight(10).Substring(9,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(9,1).Insert(9,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		/// <summary>
		/// Starts the DUMMY_NUM_3 layout at position 0, with the same one-character rules as the
		/// DUMMY_NUM_2 fields.
		/// </summary>
		public String CHAR_VERT_HOR
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(0,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CHAR_SHADOW
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(1,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(1,1).Insert(1,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String CUR_POS
		{
			get
			{
				// This is the only two-character field in DUMMY_NUM_3, read from positions 2 and
				// 3.
				return DUMMY_NUM_3.PadRight(10).Substring(2,2).TrimEnd();
			}
			set
			{
				// Forces the value to exactly two characters. "7" is stored as "7 ", and "123"
				// keeps only "12", so ROW_COL at position 4 is never overwritten.
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(2,2).Insert(2,value.ToString().PadRight(2).Substring(0,2)).Substring(0,10);
			}
		}
		public String ROW_COL
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(4,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(4,1).Insert(4,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String SEPARATOR
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(5,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(5,1).Insert(5,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String FIRST_ROW
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(6,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(6,1).Insert(6,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String FIRST_COL
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(7,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(7,1).Insert(7,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String TERMINATOR
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(8,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(8,1).Insert(8,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String POS_TYPE
		{
			get
			{
				return DUMMY_NUM_3.PadRight(10).Substring(9,1).TrimEnd();
			}
			set
			{
				// The final Substring(0,10) caps the rebuilt text, so this write at position 9
				// never grows the column past ten characters.
				DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(9,1).Insert(9,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String NO_BS_LF
		{
			get
			{
				// Shares DUMMY_NUM_4 with the start of TOP_LINE, but reads position 0 only.
				return DUMMY_NUM_4.PadRight(10).Substring(0,1).TrimEnd();
			}
			set
			{
				// Replaces position 0 only, leaving TOP_LINE's first nine characters in positions
				// 1 to 9.
				DUMMY_NUM_4 = DUMMY_NUM_4.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		/// <summary>
		/// An 80-character field spread over nine columns: 9 characters from DUMMY_NUM_4, 70 from
		/// DUMMY_NUM_5 to DUMMY_NUM_11 and 1 from DUMMY_NUM_12. It is read by concatenating the
		/// padded slices in that order.
		/// </summary>
		public String TOP_LINE
		{
			get
			{
				// Each column is padded to 10 before slicing, so trimmed stored values still give
				// slices of full width.
				return DUMMY_NUM_4.PadRight(10).Substring(1,9) + DUMMY_NUM_5.PadRight(10).Substring(0,10) + DUMMY_NUM_6.PadRight(10).Substring(0,10) + DUMMY_NUM_7.PadRight(10).Substring(0,10) + DUMMY_NUM_8.PadRight(10).Substring(0,10) + DUMMY_NUM_9.PadRight(10).Substring(0,10) + DUMMY_NUM_10.PadRight(10).Substring(0,10) + DUMMY_NUM_11.PadRight(10).Substring(0,10) + DUMMY_NUM_12.PadRight(10).Substring(0,1).TrimEnd();
			}
			set
			{
				// Pads the value to 80 so that every Substring below has enough characters, and
				// any characters past 80 are dropped. For example, a 3-character value fills
				// positions 1 to 3 of DUMMY_NUM_4 and writes blanks over the rest of the line.
				DUMMY_NUM_4 = DUMMY_NUM_4.PadRight(10).Remove(1,9).Insert(1,value.ToString().PadRight(80).Substring(0,9)).Substring(0,10);
				// Each whole-column slice starts where the previous one ended, at 9, 19, 29 and so
				// on up to 69.
				DUMMY_NUM_5 = DUMMY_NUM_5.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(9,10)).Substring(0,10);
				DUMMY_NUM_6 = DUMMY_NUM_6.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(19,10)).Substring(0,10);
				DUMMY_NUM_7 = DUMMY_NUM_7.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(29,10)).Substring(0,10);
				DUMMY_NUM_8 = DUMMY_NUM_8.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(39,10)).Substring(0,10);
				DUMMY_NUM_9 = DUMMY_NUM_9.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(49,10)).Substring(0,10);
				DUMMY_NUM_10 = DUMMY_NUM_10.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(59,10)).Substring(0,10);
				DUMMY_NUM_11 = DUMMY_NUM_11.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(69,10)).Substring(0,10);
				// Writes only position 0 of DUMMY_NUM_12, so the BOT_LINE characters in positions
				// 1 to 9 survive.
				DUMMY_NUM_12 = DUMMY_NUM_12.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(80).Substring(79,1)).Substring(0,10);
			}
		}
		/// <summary>
		/// Follows the same 80-character scheme as TOP_LINE, shifted to start at DUMMY_NUM_12
		/// position 1 and end at DUMMY_NUM_20 position 0.
		/// </summary>
		public String BOT_LINE
		{
			get
			{
				return DUMMY_NUM_12.PadRight(10).Substring(1,9) + DUMMY_NUM_13.PadRight(10).Substring(0,10) + DUMMY_NUM_14.PadRight(10).Substring(0,10) + DUMMY_NUM_15.PadRight(10).Substring(0,10) + DUMMY_NUM_16.PadRight(10).Substring(0,10) + DUMMY_NUM_17.PadRight(10).Substring(0,10) + DUMMY_NUM_18.PadRight(10).Substring(0,10) + DUMMY_NUM_19.PadRight(10).Substring(0,10) + DUMMY_NUM_20.PadRight(10).Substring(0,1).TrimEnd();
			}
			set
			{
				// Writes positions 1 to 9 only, which keeps TOP_LINE's last character at position
				// 0.
				DUMMY_NUM_12 = DUMMY_NUM_12.PadRight(10).Remove(1,9).Insert(1,value.ToString().PadRight(80).Substring(0,9)).Substring(0,10);
				DUMMY_NUM_13 = DUMMY_NUM_13.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(9,10)).Substring(0,10);
				DUMMY_NUM_14 = DUMMY_NUM_14.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(19,10)).Substring(0,10);
				DUMMY_NUM_15 = DUMMY_NUM_15.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(29,10)).Substring(0,10);
				DUMMY_NUM_16 = DUMMY_NUM_16.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(39,10)).Substring(0,10);
				DUMMY_NUM_17 = DUMMY_NUM_17.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(49,10)).Substring(0,10);
				DUMMY_NUM_18 = DUMMY_NUM_18.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(59,10)).Substring(0,10);
				DUMMY_NUM_19 = DUMMY_NUM_19.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(69,10)).Substring(0,10);
				// Writes position 0 of DUMMY_NUM_20 only, because RIGHT_SIDE begins at position 1.
				DUMMY_NUM_20 = DUMMY_NUM_20.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(80).Substring(79,1)).Substring(0,10);
			}
		}
		/// <summary>
		/// A 181-character field: 9 characters from DUMMY_NUM_20, 170 from DUMMY_NUM_21 to
		/// DUMMY_NUM_37 and 2 from DUMMY_NUM_38.
		/// </summary>
		public String RIGHT_SIDE
		{
			get
			{
				return DUMMY_NUM_20.PadRight(10).Substring(1,9) + DUMMY_NUM_21.PadRight(10).Substring(0,10) + DUMMY_NUM_22.PadRight(10).Substring(0,10) + DUMMY_NUM_23.PadRight(10).Substring(0,10) + DUMMY_NUM_24.PadRight(10).Substring(0,10) + DUMMY_NUM_25.PadRight(10).Substring(0,10) + DUMMY_NUM_26.PadRight(10).Substring(0,10) + DUMMY_NUM_27.PadRight(10).Substring(0,10) + DUMMY_NUM_28.PadRight(10).Substring(0,10) + DUMMY_NUM_29.PadRight(10).Substring(0,10) + DUMMY_NUM_30.PadRight(10).Substring(0,10) + DUMMY_NUM_31.PadRight(10).Substring(0,10) + DUMMY_NUM_32.PadRight(10).Substring(0,10) + DUMMY_NUM_33.PadRight(10).Substring(0,10) + DUMMY_NUM_34.PadRight(10).Substring(0,10) + DUMMY_NUM_35.PadRight(10).Substring(0,10) + DUMMY_NUM_36.PadRight(10).Substring(0,10) + DUMMY_NUM_37.PadRight(10).Substring(0,10) + DUMMY_NUM_38.PadRight(10).Substring(0,2).TrimEnd();
			}
			set
			{
				// Padding to 181 matches the field length, so the last slice, Substring(179,2),
				// stays in range even for short or empty values.
				DUMMY_NUM_20 = DUMMY_NUM_20.PadRight(10).Remove(1,9).Insert(1,value.ToString().PadRight(181).Substring(0,9)).Substring(0,10);
				DUMMY_NUM_21 = DUMMY_NUM_21.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(9,10)).Substring(0,10);
				DUMMY_NUM_22 = DUMMY_NUM_22.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(19,10)).Substring(0,10);
				DUMMY_NUM_23 = DUMMY_NUM_23.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(29,10)).Substring(0,10);
				DUMMY_NUM_24 = DUMMY_NUM_24.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(39,10)).Substring(0,10);
				DUMMY_NUM_25 = DUMMY_NUM_25.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(49,10)).Substring(0,10);
				DUMMY_NUM_26 = DUMMY_NUM_26.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(59,10)).Substring(0,10);
				DUMMY_NUM_27 = DUMMY_NUM_27.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(69,10)).Substring(0,10);
				DUMMY_NUM_28 = DUMMY_NUM_28.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(79,10)).Substring(0,10);
				DUMMY_NUM_29 = DUMMY_NUM_29.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(89,10)).Substring(0,10);
				DUMMY_NUM_30 = DUMMY_NUM_30.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(99,10)).Substring(0,10);
				DUMMY_NUM_31 = DUMMY_NUM_31.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(109,10)).Substring(0,10);
				DUMMY_NUM_32 = DUMMY_NUM_32.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(119,10)).Substring(0,10);
				DUMMY_NUM_33 = DUMMY_NUM_33.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(129,10)).Substring(0,10);
				DUMMY_NUM_34 = DUMMY_NUM_34.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(139,10)).Substring(0,10);
				DUMMY_NUM_35 = DUMMY_NUM_35.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(149,10)).Substring(0,10);
				DUMMY_NUM_36 = DUMMY_NUM_36.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(159,10)).Substring(0,10);
				DUMMY_NUM_37 = DUMMY_NUM_37.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(169,10)).Substring(0,10);
				// Replaces positions 0 and 1 of DUMMY_NUM_38, leaving HOR_LINE's first eight
				// characters in positions 2 to 9.
				DUMMY_NUM_38 = DUMMY_NUM_38.PadRight(10).Remove(0,2).Insert(0,value.ToString().PadRight(181).Substring(179,2)).Substring(0,10);
			}
		}
		/// <summary>
		/// An 80-character field: 8 characters from DUMMY_NUM_38, 70 from DUMMY_NUM_39 to
		/// DUMMY_NUM_45 and 2 from DUMMY_NUM_46.
		/// </summary>
		public String HOR_LINE
		{
			get
			{
				return DUMMY_NUM_38.PadRight(10).Substring(2,8) + DUMMY_NUM_39.PadRight(10).Substring(0,10) + DUMMY_NUM_40.PadRight(10).Substring(0,10) + DUMMY_NUM_41.PadRight(10).Substring(0,10) + DUMMY_NUM_42.PadRight(10).Substring(0,10) + DUMMY_NUM_43.PadRight(10).Substring(0,10) + DUMMY_NUM_44.PadRight(10).Substring(0,10) + DUMMY_NUM_45.PadRight(10).Substring(0,10) + DUMMY_NUM_46.PadRight(10).Substring(0,2).TrimEnd();
			}
			set
			{
				// The offsets move to 8, 18 and so on up to 68 because this first slice is only
				// eight characters wide.
				DUMMY_NUM_38 = DUMMY_NUM_38.PadRight(10).Remove(2,8).Insert(2,value.ToString().PadRight(80).Substring(0,8)).Substring(0,10);
				DUMMY_NUM_39 = DUMMY_NUM_39.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(8,10)).Substring(0,10);
				DUMMY_NUM_40 = DUMMY_NUM_40.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(18,10)).Substring(0,10);
				DUMMY_NUM_41 = DUMMY_NUM_41.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(28,10)).Substring(0,10);
				DUMMY_NUM_42 = DUMMY_NUM_42.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(38,10)).Substring(0,10);
				DUMMY_NUM_43 = DUMMY_NUM_43.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(48,10)).Substring(0,10);
				DUMMY_NUM_44 = DUMMY_NUM_44.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(58,10)).Substring(0,10);
				DUMMY_NUM_45 = DUMMY_NUM_45.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(68,10)).Substring(0,10);
				// The last two characters, 78 and 79, go to DUMMY_NUM_46 positions 0 and 1, and
				// BOX_VERT's part of that column is kept.
				DUMMY_NUM_46 = DUMMY_NUM_46.PadRight(10).Remove(0,2).Insert(0,value.ToString().PadRight(80).Substring(78,2)).Substring(0,10);
			}
		}
		/// <summary>
		/// A 64-character field: 8 characters from DUMMY_NUM_46, 50 from DUMMY_NUM_47 to
		/// DUMMY_NUM_51 and 6 from DUMMY_NUM_52.
		/// </summary>
		public String BOX_VERT
		{
			get
			{
				return DUMMY_NUM_46.PadRight(10).Substring(2,8) + DUMMY_NUM_47.PadRight(10).Substring(0,10) + DUMMY_NUM_48.PadRight(10).Substring(0,10) + DUMMY_NUM_49.PadRight(10).Substring(0,10) + DUMMY_NUM_50.PadRight(10).Substring(0,10) + DUMMY_NUM_51.PadRight(10).Substring(0,10) + DUMMY_NUM_52.PadRight(10).Substring(0,6).TrimEnd();
			}
			set
			{
				// Padding to 64 keeps Substring(58,6) in range for short values. For example, a
				// value of "|" writes "|" followed by 63 blanks across the seven columns.
				DUMMY_NUM_46 = DUMMY_NUM_46.PadRight(10).Remove(2,8).Insert(2,value.ToString().PadRight(64).Substring(0,8)).Substring(0,10);
				DUMMY_NUM_47 = DUMMY_NUM_47.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(8,10)).Substring(0,10);
				DUMMY_NUM_48 = DUMMY_NUM_48.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(18,10)).Substring(0,10);
				DUMMY_NUM_49 = DUMMY_NUM_49.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(28,10)).Substring(0,10);
				DUMMY_NUM_50 = DUMMY_NUM_50.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(38,10)).Substring(0,10);
				DUMMY_NUM_51 = DUMMY_NUM_51.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(48,10)).Substring(0,10);
				// Writes positions 0 to 5 only, so the GR_ characters at 6 to 9 are untouched.
				DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(0,6).Insert(0,value.ToString().PadRight(64).Substring(58,6)).Substring(0,10);
			}
		}
		/// <summary>
		/// DUMMY_NUM_52 positions 6 to 9 hold GR_CORNER, GR_HOR, GR_VERT and GR_TICK. Positions 0
		/// to 5 hold the tail of BOX_VERT.
		/// </summary>
		public String GR_CORNER
		{
			get
			{
				return DUMMY_NUM_52.PadRight(10).Substring(6,1).TrimEnd();
			}
			set
			{
				// Rewrites position 6 alone, so BOX_VERT's tail and the other three GR_ characters
				// keep their values.
				DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(6,1).Insert(6,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String GR_HOR
		{
			get
			{
				return DUMMY_NUM_52.PadRight(10).Substring(7,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(7,1).Insert(7,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String GR_VERT
		{
			get
			{
				return DUMMY_NUM_52.PadRight(10).Substring(8,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(8,1).Insert(8,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String GR_TICK
		{
			get
			{
				return DUMMY_NUM_52.PadRight(10).Substring(9,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(9,1).Insert(9,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		/// <summary>
		/// GR_SET1 and GR_SET2 use positions 0 and 1 of DUMMY_NUM_53, the last column in the
		/// buffer.
		/// </summary>
		public String GR_SET1
		{
			get
			{
				return DUMMY_NUM_53.PadRight(10).Substring(0,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_53 = DUMMY_NUM_53.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}
		public String GR_SET2
		{
			get
			{
				return DUMMY_NUM_53.PadRight(10).Substring(1,1).TrimEnd();
			}
			set
			{
				DUMMY_NUM_53 = DUMMY_NUM_53.PadRight(10).Remove(1,1).Insert(1,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
			}
		}

		/// <summary>
		/// Gives generic callers access by field number. Numbers 0 to 67 address parameters by
		/// array index, and 68 to 100 address the overlay fields in the order they are declared
		/// above, which matches overlapFieldNumbers. Get returns the same value as the named
		/// property, boxed as an Object.
		/// </summary>
		public Object this[int index]
		{
			get
			{
				// Cases 0 to 67 repeat the property getters, including the trim on string columns
				// and the Convert calls on numeric ones.
				switch(index)
				{
					case 0:
						return Convert.ToInt32(paramSQLsysgraph[0].Value);
					case 1:
						return paramSQLsysgraph[1].Value.ToString().TrimEnd();
					case 2:
						return paramSQLsysgraph[2].Value.ToString().TrimEnd();
					case 3:
						return Convert.ToDecimal(paramSQLsysgraph[3].Value);
					case 4:
						return Convert.ToDecimal(paramSQLsysgraph[4].Value);
					case 5:
						return Convert.ToDecimal(paramSQLsysgraph[5].Value);
					case 6:
						return Convert.ToDecimal(paramSQLsysgraph[6].Value);
					case 7:
						return Convert.ToDecimal(paramSQLsysgraph[7].Value);
					case 8:
						return Convert.ToDecimal(paramSQLsysgraph[8].Value);
					case 9:
						return Convert.ToDecimal(paramSQLsysgraph[9].Value);
					case 10:
						return Convert.ToDecimal(paramSQLsysgraph[10].Value);
					case 11:
						return Convert.ToDecimal(paramSQLsysgraph[11].Value);
					case 12:
						return Convert.ToDecimal(paramSQLsysgraph[12].Value);
					case 13:
						return Convert.ToDecimal(paramSQLsysgraph[13].Value);
					case 14:
						return Convert.ToDecimal(paramSQLsysgraph[14].Value);
					case 15:
						return paramSQLsysgraph[15].Value.ToString().TrimEnd();
					case 16:
						return paramSQLsysgraph[16].Value.ToString().TrimEnd();
					case 17:
						return paramSQLsysgraph[17].Value.ToString().TrimEnd();
					case 18:
						return paramSQLsysgraph[18].Value.ToString().TrimEnd();
					case 19:
						return paramSQLsysgraph[19].Value.ToString().TrimEnd();
					case 20:
						return paramSQLsysgraph[20].Value.ToString().TrimEnd();
					case 21:
						return paramSQLsysgraph[21].Value.ToString().TrimEnd();
					case 22:
						return paramSQLsysgraph[22].Value.ToString().TrimEnd();
					case 23:
						return paramSQLsysgraph[23].Value.ToString().TrimEnd();
					case 24:
						return paramSQLsysgraph[24].Value.ToString().TrimEnd();
					case 25:
						return paramSQLsysgraph[25].Value.ToString().TrimEnd();
					case 26:
						return paramSQLsysgraph[26].Value.ToString().TrimEnd();
					case 27:
						return paramSQLsysgraph[27].Value.ToString().TrimEnd();
					case 28:
						return paramSQLsysgraph[28].Value.ToString().TrimEnd();
					case 29:
						return paramSQLsysgraph[29].Value.ToString().TrimEnd();
					case 30:
						return paramSQLsysgraph[30].Value.ToString().TrimEnd();
					case 31:
						return paramSQLsysgraph[31].Value.ToString().TrimEnd();
					case 32:
						return paramSQLsysgraph[32].Value.ToString().TrimEnd();
					case 33:
						return paramSQLsysgraph[33].Value.ToString().TrimEnd();
					case 34:
						return paramSQLsysgraph[34].Value.ToString().TrimEnd();
					case 35:
						return paramSQLsysgraph[35].Value.ToString().TrimEnd();
					case 36:
						return paramSQLsysgraph[36].Value.ToString().TrimEnd();
					case 37:
						return paramSQLsysgraph[37].Value.ToString().TrimEnd();
					case 38:
						return paramSQLsysgraph[38].Value.ToString().TrimEnd();
					case 39:
						return paramSQLsysgraph[39].Value.ToString().TrimEnd();
					case 40:
						return paramSQLsysgraph[40].Value.ToString().TrimEnd();
					case 41:
						return paramSQLsysgraph[41].Value.ToString().TrimEnd();
					case 42:
						return paramSQLsysgraph[42].Value.ToString().TrimEnd();
					case 43:
						return paramSQLsysgraph[43].Value.ToString().TrimEnd();
					case 44:
						return paramSQLsysgraph[44].Value.ToString().TrimEnd();
					case 45:
						return paramSQLsysgraph[45].Value.ToString().TrimEnd();
					case 46:
						return paramSQLsysgraph[46].Value.ToString().TrimEnd();
					case 47:
						return paramSQLsysgraph[47].Value.ToString().TrimEnd();
					case 48:
						return paramSQLsysgraph[48].Value.ToString().TrimEnd();
					case 49:
						return paramSQLsysgraph[49].Value.ToString().TrimEnd();
					case 50:
						return paramSQLsysgraph[50].Value.ToString().TrimEnd();
					case 51:
						return paramSQLsysgraph[51].Value.ToString().TrimEnd();
					case 52:
						return paramSQLsysgraph[52].Value.ToString().TrimEnd();
					case 53:
						return paramSQLsysgraph[53].Value.ToString().TrimEnd();
					case 54:
						return paramSQLsysgraph[54].Value.ToString().TrimEnd();
					case 55:
						return paramSQLsysgraph[55].Value.ToString().TrimEnd();
					case 56:
						return paramSQLsysgraph[56].Value.ToString().TrimEnd();
					case 57:
						return paramSQLsysgraph[57].Value.ToString().TrimEnd();
					case 58:
						return paramSQLsysgraph[58].Value.ToString().TrimEnd();
					case 59:
						return paramSQLsysgraph[59].Value.ToString().TrimEnd();
					case 60:
						return paramSQLsysgraph[60].Value.ToString().TrimEnd();
					case 61:
						return paramSQLsysgraph[61].Value.ToString().TrimEnd();
					case 62:
						return paramSQLsysgraph[62].Value.ToString().TrimEnd();
					case 63:
						return paramSQLsysgraph[63].Value.ToString().TrimEnd();
					case 64:
						return paramSQLsysgraph[64].Value.ToString().TrimEnd();
					case 65:
						return paramSQLsysgraph[65].Value.ToString().TrimEnd();
					case 66:
						return paramSQLsysgraph[66].Value.ToString().TrimEnd();
					case 67:
						return paramSQLsysgraph[67].Value.ToString().TrimEnd();
					// From 68 on, each case repeats the matching overlay getter inline instead of
					// calling the property. A change to an overlay's positions therefore has to be
					// made both here and in the property.
					case 68:
						return DUMMY_NUM_1.PadRight(10).Substring(0,5).TrimEnd();
					case 69:
						return DUMMY_NUM_1.PadRight(10).Substring(5,5).TrimEnd();
					case 70:
						return DUMMY_NUM_2.PadRight(10).Substring(0,1).TrimEnd();
					case 71:
						return DUMMY_NUM_2.PadRight(10).Substring(1,1).TrimEnd();
					case 72:
						return DUMMY_NUM_2.PadRight(10).Substring(2,1).TrimEnd();
					case 73:
						return DUMMY_NUM_2.PadRight(10).Substring(3,1).TrimEnd();
					case 74:
						return DUMMY_NUM_2.PadRight(10).Substring(4,1).TrimEnd();
					case 75:
						return DUMMY_NUM_2.PadRight(10).Substring(5,1).TrimEnd();
					case 76:
						return DUMMY_NUM_2.PadRight(10).Substring(6,1).TrimEnd();
					case 77:
						return DUMMY_NUM_2.PadRight(10).Substring(7,1).TrimEnd();
					case 78:
						return DUMMY_NUM_2.PadRight(10).Substring(8,1).TrimEnd();
					case 79:
						return DUMMY_NUM_2.PadRight(10).Substring(9,1).TrimEnd();
					case 80:
						return DUMMY_NUM_3.PadRight(10).Substring(0,1).TrimEnd();
					case 81:
						return DUMMY_NUM_3.PadRight(10).Substring(1,1).TrimEnd();
					case 82:
						return DUMMY_NUM_3.PadRight(10).Substring(2,2).TrimEnd();
					case 83:
						return DUMMY_NUM_3.PadRight(10).Substring(4,1).TrimEnd();
					case 84:
						return DUMMY_NUM_3.PadRight(10).Substring(5,1).TrimEnd();
					case 85:
						return DUMMY_NUM_3.PadRight(10).Substring(6,1).TrimEnd();
					case 86:
						return DUMMY_NUM_3.PadRight(10).Substring(7,1).TrimEnd();
					case 87:
						return DUMMY_NUM_3.PadRight(10).Substring(8,1).TrimEnd();
					case 88:
						return DUMMY_NUM_3.PadRight(10).Substring(9,1).TrimEnd();
					case 89:
						return DUMMY_NUM_4.PadRight(10).Substring(0,1).TrimEnd();
					// Case 90 is TOP_LINE, followed by 91 BOT_LINE, 92 RIGHT_SIDE, 93 HOR_LINE and
					// 94 BOX_VERT.
					case 90:
						return DUMMY_NUM_4.PadRight(10).Substring(1,9) + DUMMY_NUM_5.PadRight(10).Substring(0,10) + DUMMY_NUM_6.PadRight(10).Substring(0,10) + DUMMY_NUM_7.PadRight(10).Substring(0,10) + DUMMY_NUM_8.PadRight(10).Substring(0,10) + DUMMY_NUM_9.PadRight(10).Substring(0,10) + DUMMY_NUM_10.PadRight(10).Substring(0,10) + DUMMY_NUM_11.PadRight(10).Substring(0,10) + DUMMY_NUM_12.PadRight(10).Substring(0,1).TrimEnd();
					case 91:
						return DUMMY_NUM_12.PadRight(10).Substring(1,9) + DUMMY_NUM_13.PadRight(10).Substring(0,10) + DUMMY_NUM_14.PadRight(10).Substring(0,10) + DUMMY_NUM_15.PadRight(10).Substring(0,10) + DUMMY_NUM_16.PadRight(10).Substring(0,10) + DUMMY_NUM_17.PadRight(10).Substring(0,10) + DUMMY_NUM_18.PadRight(10).Substring(0,10) + DUMMY_NUM_19.PadRight(10).Substring(0,10) + DUMMY_NUM_20.PadRight(10).Substring(0,1).TrimEnd();
					case 92:
						return DUMMY_NUM_20.PadRight(10).Substring(1,9) + DUMMY_NUM_21.PadRight(10).Substring(0,10) + DUMMY_NUM_22.PadRight(10).Substring(0,10) + DUMMY_NUM_23.PadRight(10).Substring(0,10) + DUMMY_NUM_24.PadRight(10).Substring(0,10) + DUMMY_NUM_25.PadRight(10).Substring(0,10) + DUMMY_NUM_26.PadRight(10).Substring(0,10) + DUMMY_NUM_27.PadRight(10).Substring(0,10) + DUMMY_NUM_28.PadRight(10).Substring(0,10) + DUMMY_NUM_29.PadRight(10).Substring(0,10) + DUMMY_NUM_30.PadRight(10).Substring(0,10) + DUMMY_NUM_31.PadRight(10).Substring(0,10) + DUMMY_NUM_32.PadRight(10).Substring(0,10) + DUMMY_NUM_33.PadRight(10).Substring(0,10) + DUMMY_NUM_34.PadRight(10).Substring(0,10) + DUMMY_NUM_35.PadRight(10).Substring(0,10) + DUMMY_NUM_36.PadRight(10).Substring(0,10) + DUMMY_NUM_37.PadRight(10).Substring(0,10) + DUMMY_NUM_38.PadRight(10).Substring(0,2).TrimEnd();
					case 93:
						return DUMMY_NUM_38.PadRight(10).Substring(2,8) + DUMMY_NUM_39.PadRight(10).Substring(0,10) + DUMMY_NUM_40.PadRight(10).Substring(0,10) + DUMMY_NUM_41.PadRight(10).Substring(0,10) + DUMMY_NUM_42.PadRight(10).Substring(0,10) + DUMMY_NUM_43.PadRight(10).Substring(0,10) + DUMMY_NUM_44.PadRight(10).Substring(0,10) + DUMMY_NUM_45.PadRight(10).Substring(0,10) + DUMMY_NUM_46.PadRight(10).Substring(0,2).TrimEnd();
					case 94:
						return DUMMY_NUM_46.PadRight(10).Substring(2,8) + DUMMY_NUM_47.PadRight(10).Substring(0,10) + DUMMY_NUM_48.PadRight(10).Substring(0,10) + DUMMY_NUM_49.PadRight(10).Substring(0,10) + DUMMY_NUM_50.PadRight(10).Substring(0,10) + DUMMY_NUM_51.PadRight(10).Substring(0,10) + DUMMY_NUM_52.PadRight(10).Substring(0,6).TrimEnd();
					case 95:
						return DUMMY_NUM_52.PadRight(10).Substring(6,1).TrimEnd();
					case 96:
						return DUMMY_NUM_52.PadRight(10).Substring(7,1).TrimEnd();
					case 97:
						return DUMMY_NUM_52.PadRight(10).Substring(8,1).TrimEnd();
					case 98:
						return DUMMY_NUM_52.PadRight(10).Substring(9,1).TrimEnd();
					case 99:
						return DUMMY_NUM_53.PadRight(10).Substring(0,1).TrimEnd();
					case 100:
						return DUMMY_NUM_53.PadRight(10).Substring(1,1).TrimEnd();
					// Any number outside 0 to 100, negative numbers included, reads as an empty
					// string instead of raising an error.
					default:
						return String.Empty;
				}
			}
			// Cases 0 to 67 store the object as given into the parameter with no conversion, so
			// the stored type is whatever the caller passes.
			set
			{
				// There is no default case, so setting an unknown field number does nothing.
				switch(index)
				{
					case 0:
						paramSQLsysgraph[0].Value = value;
						break;
					case 1:
						paramSQLsysgraph[1].Value = value;
						break;
					case 2:
						paramSQLsysgraph[2].Value = value;
						break;
					case 3:
						paramSQLsysgraph[3].Value = value;
						break;
					case 4:
						paramSQLsysgraph[4].Value = value;
						break;
					case 5:
						paramSQLsysgraph[5].Value = value;
						break;
					case 6:
						paramSQLsysgraph[6].Value = value;
						break;
					case 7:
						paramSQLsysgraph[7].Value = value;
						break;
					case 8:
						paramSQLsysgraph[8].Value = value;
						break;
					case 9:
						paramSQLsysgraph[9].Value = value;
						break;
					case 10:
						paramSQLsysgraph[10].Value = value;
						break;
					case 11:
						paramSQLsysgraph[11].Value = value;
						break;
					case 12:
						paramSQLsysgraph[12].Value = value;
						break;
					case 13:
						paramSQLsysgraph[13].Value = value;
						break;
					case 14:
						paramSQLsysgraph[14].Value = value;
						break;
					case 15:
						paramSQLsysgraph[15].Value = value;
						break;
					case 16:
						paramSQLsysgraph[16].Value = value;
						break;
					case 17:
						paramSQLsysgraph[17].Value = value;
						break;
					case 18:
						paramSQLsysgraph[18].Value = value;
						break;
					case 19:
						paramSQLsysgraph[19].Value = value;
						break;
					case 20:
						paramSQLsysgraph[20].Value = value;
						break;
					case 21:
						paramSQLsysgraph[21].Value = value;
						break;
					case 22:
						paramSQLsysgraph[22].Value = value;
						break;
					case 23:
						paramSQLsysgraph[23].Value = value;
						break;
					case 24:
						paramSQLsysgraph[24].Value = value;
						break;
					case 25:
						paramSQLsysgraph[25].Value = value;
						break;
					case 26:
						paramSQLsysgraph[26].Value = value;
						break;
					case 27:
						paramSQLsysgraph[27].Value = value;
						break;
					case 28:
						paramSQLsysgraph[28].Value = value;
						break;
					case 29:
						paramSQLsysgraph[29].Value = value;
						break;
					case 30:
						paramSQLsysgraph[30].Value = value;
						break;
					case 31:
						paramSQLsysgraph[31].Value = value;
						break;
					case 32:
						paramSQLsysgraph[32].Value = value;
						break;
					case 33:
						paramSQLsysgraph[33].Value = value;
						break;
					case 34:
						paramSQLsysgraph[34].Value = value;
						break;
					case 35:
						paramSQLsysgraph[35].Value = value;
						break;
					case 36:
						paramSQLsysgraph[36].Value = value;
						break;
					case 37:
						paramSQLsysgraph[37].Value = value;
						break;
					case 38:
						paramSQLsysgraph[38].Value = value;
						break;
					case 39:
						paramSQLsysgraph[39].Value = value;
						break;
					case 40:
						paramSQLsysgraph[40].Value = value;
						break;
					case 41:
						paramSQLsysgraph[41].Value = value;
						break;
					case 42:
						paramSQLsysgraph[42].Value = value;
						break;
					case 43:
						paramSQLsysgraph[43].Value = value;
						break;
					case 44:
						paramSQLsysgraph[44].Value = value;
						break;
					case 45:
						paramSQLsysgraph[45].Value = value;
						break;
					case 46:
						paramSQLsysgraph[46].Value = value;
						break;
					case 47:
						paramSQLsysgraph[47].Value = value;
						break;
					case 48:
						paramSQLsysgraph[48].Value = value;
						break;
					case 49:
						paramSQLsysgraph[49].Value = value;
						break;
					case 50:
						paramSQLsysgraph[50].Value = value;
						break;
					case 51:
						paramSQLsysgraph[51].Value = value;
						break;
					case 52:
						paramSQLsysgraph[52].Value = value;
						break;
					case 53:
						paramSQLsysgraph[53].Value = value;
						break;
					case 54:
						paramSQLsysgraph[54].Value = value;
						break;
					case 55:
						paramSQLsysgraph[55].Value = value;
						break;
					case 56:
						paramSQLsysgraph[56].Value = value;
						break;
					case 57:
						paramSQLsysgraph[57].Value = value;
						break;
					case 58:
						paramSQLsysgraph[58].Value = value;
						break;
					case 59:
						paramSQLsysgraph[59].Value = value;
						break;
					case 60:
						paramSQLsysgraph[60].Value = value;
						break;
					case 61:
						paramSQLsysgraph[61].Value = value;
						break;
					case 62:
						paramSQLsysgraph[62].Value = value;
						break;
					case 63:
						paramSQLsysgraph[63].Value = value;
						break;
					case 64:
						paramSQLsysgraph[64].Value = value;
						break;
					case 65:
						paramSQLsysgraph[65].Value = value;
						break;
					case 66:
						paramSQLsysgraph[66].Value = value;
						break;
					case 67:
						paramSQLsysgraph[67].Value = value;
						break;
					// The overlay cases use the same pad, remove, insert and cut steps as the
					// named setters, applied to value.ToString(), so a number assigned here is
					// stored as its text.
					case 68:
						DUMMY_NUM_1 = DUMMY_NUM_1.PadRight(10).Remove(0,5).Insert(0,value.ToString().PadRight(5).Substring(0,5)).Substring(0,10);
						break;
					case 69:
						DUMMY_NUM_1 = DUMMY_NUM_1.PadRight(10).Remove(5,5).Insert(5,value.ToString().PadRight(5).Substring(0,5)).Substring(0,10);
						break;
					case 70:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 71:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(1,1).Insert(1,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 72:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(2,1).Insert(2,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 73:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(3,1).Insert(3,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 74:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(4,1).Insert(4,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 75:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(5,1).Insert(5,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 76:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(6,1).Insert(6,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 77:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(7,1).Insert(7,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 78:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(8,1).Insert(8,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 79:
						DUMMY_NUM_2 = DUMMY_NUM_2.PadRight(10).Remove(9,1).Insert(9,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 80:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 81:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(1,1).Insert(1,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 82:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(2,2).Insert(2,value.ToString().PadRight(2).Substring(0,2)).Substring(0,10);
						break;
					case 83:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(4,1).Insert(4,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 84:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(5,1).Insert(5,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 85:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(6,1).Insert(6,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 86:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(7,1).Insert(7,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 87:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(8,1).Insert(8,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 88:
						DUMMY_NUM_3 = DUMMY_NUM_3.PadRight(10).Remove(9,1).Insert(9,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 89:
						DUMMY_NUM_4 = DUMMY_NUM_4.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					// Case 90 writes all nine TOP_LINE columns. Like the TOP_LINE setter, it edits
					// only its own positions in the shared columns DUMMY_NUM_4 and DUMMY_NUM_12.
					case 90:
						DUMMY_NUM_4 = DUMMY_NUM_4.PadRight(10).Remove(1,9).Insert(1,value.ToString().PadRight(80).Substring(0,9)).Substring(0,10);
						DUMMY_NUM_5 = DUMMY_NUM_5.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(9,10)).Substring(0,10);
						DUMMY_NUM_6 = DUMMY_NUM_6.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(19,10)).Substring(0,10);
						DUMMY_NUM_7 = DUMMY_NUM_7.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(29,10)).Substring(0,10);
						DUMMY_NUM_8 = DUMMY_NUM_8.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(39,10)).Substring(0,10);
						DUMMY_NUM_9 = DUMMY_NUM_9.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(49,10)).Substring(0,10);
						DUMMY_NUM_10 = DUMMY_NUM_10.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(59,10)).Substring(0,10);
						DUMMY_NUM_11 = DUMMY_NUM_11.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(69,10)).Substring(0,10);
						DUMMY_NUM_12 = DUMMY_NUM_12.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(80).Substring(79,1)).Substring(0,10);
						break;
					case 91:
						DUMMY_NUM_12 = DUMMY_NUM_12.PadRight(10).Remove(1,9).Insert(1,value.ToString().PadRight(80).Substring(0,9)).Substring(0,10);
						DUMMY_NUM_13 = DUMMY_NUM_13.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(9,10)).Substring(0,10);
						DUMMY_NUM_14 = DUMMY_NUM_14.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(19,10)).Substring(0,10);
						DUMMY_NUM_15 = DUMMY_NUM_15.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(29,10)).Substring(0,10);
						DUMMY_NUM_16 = DUMMY_NUM_16.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(39,10)).Substring(0,10);
						DUMMY_NUM_17 = DUMMY_NUM_17.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(49,10)).Substring(0,10);
						DUMMY_NUM_18 = DUMMY_NUM_18.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(59,10)).Substring(0,10);
						DUMMY_NUM_19 = DUMMY_NUM_19.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(69,10)).Substring(0,10);
						DUMMY_NUM_20 = DUMMY_NUM_20.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(80).Substring(79,1)).Substring(0,10);
						break;
					// RIGHT_SIDE pads to 181, while the other long fields pad to 80 or 64, each
					// matching its own field length.
					case 92:
						DUMMY_NUM_20 = DUMMY_NUM_20.PadRight(10).Remove(1,9).Insert(1,value.ToString().PadRight(181).Substring(0,9)).Substring(0,10);
						DUMMY_NUM_21 = DUMMY_NUM_21.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(9,10)).Substring(0,10);
						DUMMY_NUM_22 = DUMMY_NUM_22.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(19,10)).Substring(0,10);
						DUMMY_NUM_23 = DUMMY_NUM_23.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(29,10)).Substring(0,10);
						DUMMY_NUM_24 = DUMMY_NUM_24.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(39,10)).Substring(0,10);
						DUMMY_NUM_25 = DUMMY_NUM_25.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(49,10)).Substring(0,10);
						DUMMY_NUM_26 = DUMMY_NUM_26.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(59,10)).Substring(0,10);
						DUMMY_NUM_27 = DUMMY_NUM_27.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(69,10)).Substring(0,10);
						DUMMY_NUM_28 = DUMMY_NUM_28.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(79,10)).Substring(0,10);
						DUMMY_NUM_29 = DUMMY_NUM_29.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(89,10)).Substring(0,10);
						DUMMY_NUM_30 = DUMMY_NUM_30.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(99,10)).Substring(0,10);
						DUMMY_NUM_31 = DUMMY_NUM_31.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(109,10)).Substring(0,10);
						DUMMY_NUM_32 = DUMMY_NUM_32.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(119,10)).Substring(0,10);
						DUMMY_NUM_33 = DUMMY_NUM_33.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(129,10)).Substring(0,10);
						DUMMY_NUM_34 = DUMMY_NUM_34.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(139,10)).Substring(0,10);
						DUMMY_NUM_35 = DUMMY_NUM_35.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(149,10)).Substring(0,10);
						DUMMY_NUM_36 = DUMMY_NUM_36.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(159,10)).Substring(0,10);
						DUMMY_NUM_37 = DUMMY_NUM_37.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(181).Substring(169,10)).Substring(0,10);
						DUMMY_NUM_38 = DUMMY_NUM_38.PadRight(10).Remove(0,2).Insert(0,value.ToString().PadRight(181).Substring(179,2)).Substring(0,10);
						break;
					case 93:
						DUMMY_NUM_38 = DUMMY_NUM_38.PadRight(10).Remove(2,8).Insert(2,value.ToString().PadRight(80).Substring(0,8)).Substring(0,10);
						DUMMY_NUM_39 = DUMMY_NUM_39.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(8,10)).Substring(0,10);
						DUMMY_NUM_40 = DUMMY_NUM_40.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(18,10)).Substring(0,10);
						DUMMY_NUM_41 = DUMMY_NUM_41.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(28,10)).Substring(0,10);
						DUMMY_NUM_42 = DUMMY_NUM_42.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(38,10)).Substring(0,10);
						DUMMY_NUM_43 = DUMMY_NUM_43.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(48,10)).Substring(0,10);
						DUMMY_NUM_44 = DUMMY_NUM_44.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(58,10)).Substring(0,10);
						DUMMY_NUM_45 = DUMMY_NUM_45.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(80).Substring(68,10)).Substring(0,10);
						DUMMY_NUM_46 = DUMMY_NUM_46.PadRight(10).Remove(0,2).Insert(0,value.ToString().PadRight(80).Substring(78,2)).Substring(0,10);
						break;
					// BOX_VERT pads to 64, its field length, so the last slice at 58 stays in
					// range.
					case 94:
						DUMMY_NUM_46 = DUMMY_NUM_46.PadRight(10).Remove(2,8).Insert(2,value.ToString().PadRight(64).Substring(0,8)).Substring(0,10);
						DUMMY_NUM_47 = DUMMY_NUM_47.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(8,10)).Substring(0,10);
						DUMMY_NUM_48 = DUMMY_NUM_48.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(18,10)).Substring(0,10);
						DUMMY_NUM_49 = DUMMY_NUM_49.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(28,10)).Substring(0,10);
						DUMMY_NUM_50 = DUMMY_NUM_50.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(38,10)).Substring(0,10);
						DUMMY_NUM_51 = DUMMY_NUM_51.PadRight(10).Remove(0,10).Insert(0,value.ToString().PadRight(64).Substring(48,10)).Substring(0,10);
						DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(0,6).Insert(0,value.ToString().PadRight(64).Substring(58,6)).Substring(0,10);
						break;
					case 95:
						DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(6,1).Insert(6,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 96:
						DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(7,1).Insert(7,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 97:
						DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(8,1).Insert(8,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 98:
						DUMMY_NUM_52 = DUMMY_NUM_52.PadRight(10).Remove(9,1).Insert(9,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 99:
						DUMMY_NUM_53 = DUMMY_NUM_53.PadRight(10).Remove(0,1).Insert(0,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
					case 100:
						DUMMY_NUM_53 = DUMMY_NUM_53.PadRight(10).Remove(1,1).Insert(1,value.ToString().PadRight(1).Substring(0,1)).Substring(0,10);
						break;
				}
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Clear the current record in the program record area.
		/// </summary>
		public override void Clear()
		{
			// RECNUM and the twelve decimal columns get the int 0. The getters' Convert calls turn
			// it into the declared type.
			this.paramSQLsysgraph[0].Value = 0;
			this.paramSQLsysgraph[1].Value = string.Empty;
			this.paramSQLsysgraph[2].Value = string.Empty;
			this.paramSQLsysgraph[3].Value = 0;
			this.paramSQLsysgraph[4].Value = 0;
			this.paramSQLsysgraph[5].Value = 0;
			this.paramSQLsysgraph[6].Value = 0;
			this.paramSQLsysgraph[7].Value = 0;
			this.paramSQLsysgraph[8].Value = 0;
			this.paramSQLsysgraph[9].Value = 0;
			this.paramSQLsysgraph[10].Value = 0;
			this.paramSQLsysgraph[11].Value = 0;
			this.paramSQLsysgraph[12].Value = 0;
			this.paramSQLsysgraph[13].Value = 0;
			this.paramSQLsysgraph[14].Value = 0;
			// Setting the DUMMY_NUM_ columns to empty strings also blanks every overlay field,
			// because those fields are read from these columns.
			this.paramSQLsysgraph[15].Value = string.Empty;
			this.paramSQLsysgraph[16].Value = string.Empty;
			this.paramSQLsysgraph[17].Value = string.Empty;
			this.paramSQLsysgraph[18].Value = string.Empty;
			this.paramSQLsysgraph[19].Value = string.Empty;
			this.paramSQLsysgraph[20].Value = string.Empty;
			this.paramSQLsysgraph[21].Value = string.Empty;
			this.paramSQLsysgraph[22].Value = string.Empty;
			this.paramSQLsysgraph[23].Value = string.Empty;
			this.paramSQLsysgraph[24].Value = string.Empty;
			this.paramSQLsysgraph[25].Value = string.Empty;
			this.paramSQLsysgraph[26].Value = string.Empty;
			this.paramSQLsysgraph[27].Value = string.Empty;
			this.paramSQLsysgraph[28].Value = string.Empty;
			this.paramSQLsysgraph[29].Value = string.Empty;
			this.paramSQLsysgraph[30].Value = string.Empty;
			this.paramSQLsysgraph[31].Value = string.Empty;
			this.paramSQLsysgraph[32].Value = string.Empty;
			this.paramSQLsysgraph[33].Value = string.Empty;
			this.paramSQLsysgraph[34].Value = string.Empty;
			this.paramSQLsysgraph[35].Value = string.Empty;
			this.paramSQLsysgraph[36].Value = string.Empty;
			this.paramSQLsysgraph[37].Value = string.Empty;
			this.paramSQLsysgraph[38].Value = string.Empty;
			this.paramSQLsysgraph[39].Value = string.Empty;
			this.paramSQLsysgraph[40].Value = string.Empty;
			this.paramSQLsysgraph[41].Value = string.Empty;
			this.paramSQLsysgraph[42].Value = string.Empty;
			this.paramSQLsysgraph[43].Value = string.Empty;
			this.paramSQLsysgraph[44].Value = string.Empty;
			this.paramSQLsysgraph[45].Value = string.Empty;
			this.paramSQLsysgraph[46].Value = string.Empty;
			this.paramSQLsysgraph[47].Value = string.Empty;
			this.paramSQLsysgraph[48].Value = string.Empty;
			this.paramSQLsysgraph[49].Value = string.Empty;
			this.paramSQLsysgraph[50].Value = string.Empty;
			this.paramSQLsysgraph[51].Value = string.Empty;
			this.paramSQLsysgraph[52].Value = string.Empty;
			this.paramSQLsysgraph[53].Value = string.Empty;
			this.paramSQLsysgraph[54].Value = string.Empty;
			this.paramSQLsysgraph[55].Value = string.Empty;
			this.paramSQLsysgraph[56].Value = string.Empty;
			this.paramSQLsysgraph[57].Value = string.Empty;
			this.paramSQLsysgraph[58].Value = string.Empty;
			this.paramSQLsysgraph[59].Value = string.Empty;
			this.paramSQLsysgraph[60].Value = string.Empty;
			this.paramSQLsysgraph[61].Value = string.Empty;
			this.paramSQLsysgraph[62].Value = string.Empty;
			this.paramSQLsysgraph[63].Value = string.Empty;
			this.paramSQLsysgraph[64].Value = string.Empty;
			this.paramSQLsysgraph[65].Value = string.Empty;
			this.paramSQLsysgraph[66].Value = string.Empty;
			this.paramSQLsysgraph[67].Value = string.Empty;

			// The flags are reset, but _openStatus and _tableNumber are not. A buffer cleared
			// after a successful Find still reports 3 through FileStat.
			this._status = false;
			this._found = false;
		}

		/// <summary>
		/// Close the file.
		/// </summary>
		public override void Close()
		{
			// Resets local state only. No SqlInterface call is made, and _tableNumber keeps its
			// last value.
			this._status = false;
			this._found = false;
			this._fileIsOpen = false;
			this._openStatus = 0;
		}

		/// <summary>
		/// Delete the current record from the file.
		/// </summary>
		public override void Delete()
		{
			// SqlDeleteRecord receives the whole buffer and the table number. The buffer keeps its
			// values afterwards, and only the flags are reset.
			this.SqlInterface.SqlDeleteRecord( ref paramSQLsysgraph, this._tableNumber );
			this._status = false;
			this._found = false;
		}

		/// <summary>
		/// Returns various parameters of the file.
		/// </summary>
		/// <param name="CurrentNumberOfRows">(out) Current record count</param>
		public override void FileDef(ref Int32 CurrentNumberOfRows)
		{
			// These locals stand in for outputs this overload does not return. Every FileDef
			// overload funnels into the seven-argument version.
			int MaximumNumberOfRows = 0;
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;

			this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Returns various parameters of the file.
		/// </summary>
		/// <param name="CurrentNumberOfRows">(out) Current record count</param>
		/// <param name="MaximumNumberOfRows">(out) Maximum record count</param>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows)
		{
			// Uses the same pattern as above, with locals for the five outputs this overload
			// hides.
			int NumberOfColumns = 0;
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;

			this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Returns various parameters of the file.
		/// </summary>
		/// <param name="CurrentNumberOfRows">(out) Current record count</param>
		/// <param name="MaximumNumberOfRows">(out) Maximum record count</param>
		/// <param name="NumberOfColumns">(out) </param>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns)
		{
			int RowLength = 0;
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;

			this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Returns various parameters of the file.
		/// </summary>
		/// <param name="CurrentNumberOfRows">(out) Current record count</param>
		/// <param name="MaximumNumberOfRows">(out) Maximum record count</param>
		/// <param name="NumberOfColumns">(out) </param>
		/// <param name="RowLength">(out) Byte size of each row</param>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength)
		{
			int Flags = 0;
			int FileVersion = 0;
			string CompressionTable = String.Empty;

			this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable );
		}

		/// <summary>
		/// Returns various parameters of the file.
		/// </summary>
		/// <param name="CurrentNumberOfRows">(out) Current record count</param>
		/// <param name="MaximumNumberOfRows">(out) Maximum record count</param>
		/// <param name="NumberOfColumns">(out) </param>
		/// <param name="RowLength">(out) Byte size of each row</param>
		/// <param name="Flags">(out) Indicates whether the table represents a file (0) or a view (non-zero)</param>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags)
		{
			int FileVersion = 0;
			string CompressionTable = String.Empty;

			this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Returns various parameters of the file.
		/// </summary>
		/// <param name="CurrentNumberOfRows">(out) Current record count</param>
		/// <param name="MaximumNumberOfRows">(out) Maximum record count</param>
		/// <param name="NumberOfColumns">(out) </param>
		/// <param name="RowLength">(out) Byte size of each row</param>
		/// <param name="Flags">(out) Indicates whether the table represents a file (0) or a view (non-zero)</param>
		/// <param name="FileVersion">(out) Internal version number of the table</param>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion)
		{
			string CompressionTable = String.Empty;

			this.FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Returns various parameters of the file.
		/// </summary>
		/// <param name="CurrentNumberOfRows">(out) Current record count</param>
		/// <param name="MaximumNumberOfRows">(out) Maximum record count</param>
		/// <param name="NumberOfColumns">(out) </param>
		/// <param name="RowLength">(out) Byte size of each row</param>
		/// <param name="Flags">(out) Indicates whether the table represents a file (0) or a view (non-zero)</param>
		/// <param name="FileVersion">(out) Internal version number of the table</param>
		/// <param name="CompressionTable">(out) Table used for compressing and uncompressing records</param>
		public override void FileDef(ref Int32 CurrentNumberOfRows, ref Int32 MaximumNumberOfRows, ref Int32 NumberOfColumns, ref Int32 RowLength, ref Int32 Flags, ref Int32 FileVersion, ref String CompressionTable)
		{
			// Flags, FileVersion and CompressionTable are fixed here whatever the caller passed
			// in; only the four counts come from the database.
			Flags = 0;
			FileVersion = 1;
			CompressionTable = String.Empty;
			// Uses _tableNumber, so Open must have run first to get figures for this table.
			this.SqlInterface.SqlGetTableStats( this._tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
		}

		/// <summary>
		/// Returns the current open status of the file.
		/// </summary>
		/// <param name="Filename">(out) Name of the file</param>
		/// <param name="OpenStatus">(out)</param>
		public override void FileStat(ref String Filename, ref Int32 OpenStatus)
		{
			// The mode is read into this local and then discarded.
			int FileMode = 0;

			this.FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Returns the current open status of the file.
		/// </summary>
		/// <param name="Filename">(out) Name of the file</param>
		/// <param name="OpenStatus">(out)</param>
		/// <param name="FileMode">(out) </param>
		public override void FileStat(ref String Filename, ref Int32 OpenStatus, ref Int32 FileMode)
		{
			// Values are copied from fields, and nothing is queried from the database.
			Filename = this._fileName;
			OpenStatus = this._openStatus;
			FileMode = this._fileMode;
		}

		/// <summary>
		/// Finds row in the file based on index value.  The other parameters in the call are 'one' based.
		/// </summary>
		/// <param name="FOUND">(out) indicates whether specified record was found.</param>
		/// <param name="relativeOperator">Type of operation to find the record.</param>
		/// <param name="index">Numeric order of the indexed sequence of the table to use to find the record.</param>
		public override void Find(ref bool FOUND, Int32 relativeOperator, int index )
		{
			// relativeOperator and index pass straight through to SqlGetRecord, together with the
			// buffer by reference. Its boolean result drives both flags.
			this._found = this.SqlInterface.SqlGetRecord( ref paramSQLsysgraph, this._tableNumber, relativeOperator, index );
			this._status = this._found;
			// _openStatus moves to 3 only on success. A failed search leaves it at its previous
			// value, such as 1 after Open.
			if (this._found)
			{
				this._openStatus = 3;
			}

			// FOUND mirrors _found, so callers can use either this argument or Found().
			FOUND = this._found;
		}		

		/// <summary>
		/// Open the file for access.
		/// </summary>
		public override void Open()
		{
			// The returned number is stored and used by every later table call on this instance.
			// Open does not reset the buffer or _found.
			this._tableNumber = this.SqlInterface.SqlOpenTable( "sysgraph" );

			this._fileIsOpen = true;
			this._status = false;
			// A value of 1 marks the table as open but not positioned on a row.
			this._openStatus = 1;
		}

		/// <summary>
		/// Ensure all related indices are automatically updated, when the current record is saved.
		/// </summary>
		public override void Relate()
		{
			// do nothing
		}

		/// <summary>
		/// Read the record that is currently positioned on in the table.
		/// </summary>
		public override void Reread()
		{
			// When _status is false, nothing is read and _status takes the existing _found value.
			// For example, after a successful Find _status is true, so SqlReread refreshes the
			// buffer and its result sets both flags.
			if (this._status)
			{
				this._found = this.SqlInterface.SqlReread( ref paramSQLsysgraph, this._tableNumber );
			}
			this._status = this._found;
		}		

		/// <summary>
		/// Save the current record.
		/// </summary>
		public override void Save()
		{
			// The put result drives both flags, so after a failed save the object reports no
			// current row and Reread skips the database.
			this._found = this.SqlInterface.SqlPutRecord( ref paramSQLsysgraph, this._tableNumber );
			this._status = this._found;
		}

		/// <summary>
		/// Release locks on record/table.
		/// </summary>
		public override void Unlock()
		{
			// No table number is passed to this call.
			this.SqlInterface.SqlUnlock();
		}

		/// <summary>
		/// Truncate (zero) a file.
		/// </summary>
		public override void ZeroFile()
		{
			// After truncation, both flags are forced false and _openStatus returns to 1, as just
			// after Open. Clear then empties the buffer.
			this._found = this.SqlInterface.SqlTruncateTable( this._tableNumber );
			this._status = false;
			this._found = false;
			this._openStatus = 1;

			this.Clear();
		}

		/// <summary>
		/// Method to add the current record to the nominated DataTable.  The DataTable must be of the same structure to the table which the current row belongs to.
		/// </summary>
		/// <param name="dt">Nominated DataTable to add the row to.</param>
		public void AddCurrentRowToTable( ref System.Data.DataTable dt )
		{
			// The row is built from the parameter values as they are when this is called, so run
			// Find or Reread first if they must reflect the database.
			Utilities.AddCurrentRowToTable( ref dt, ref paramSQLsysgraph );
		}

		/// <summary>
		/// This member returns a boolean value indicating whether the corresponding table contains the nominated field.
		/// </summary>
		/// <param name="ColumnName">Nominated column name to check for existence of.</param>
		/// <returns>Boolean indicator of existence.</returns>
		public bool Contains( string ColumnName )
		{
			// The field count passed is 68 + 33 = 101, covering the stored columns and the overlay
			// fields. The names come from SqlInterface.NexusFieldNames for _tableNumber.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, ( paramSQLsysgraph.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Create a DataTable based on the structure of the corresponding database table.
		/// </summary>
		/// <returns>A DataTable.</returns>
		public System.Data.DataTable CreateDataTable( )
		{
			// Only the table name and the parameter array are passed, so the overlay fields are
			// not part of the input.
			return Utilities.CreateDataTable( this._fileName, ref paramSQLsysgraph );
		}

		/// <summary>
		/// This member indicates whether the last 'Find()' operation found a corresponding record in the table.
		/// </summary>
		/// <returns>Boolean indicator of 'found'.</returns>
		public new bool Found()
		{
			// The new modifier hides a base member of the same name, so a call through an
			// AbstractTable reference reaches the base version instead of this one.
			return this._found;
		}

		/// <summary>
		/// Returns the maximum byte length of the 'string' or 'decimal' field in the corresponding table.
		/// </summary>
		/// <param name="ColumnName">Nominated column name to obtain max length for.</param>
		/// <returns>Integer indication of the maximum length.</returns>
		public int MaxLength( string ColumnName )
		{
			// Only the parameter array is passed, so the answer rests on the types and sizes
			// declared in the constructor.
			return Utilities.MaxLength( ColumnName, ref paramSQLsysgraph );
		}

		/// <summary>
		/// Returns the column number (base 0) of the nominated column name.
		/// </summary>
		/// <param name="ColumnName">Nominated column name of which to get column number.</param>
		/// <returns>Nominated column number.</returns>
		public int Ordinal( string ColumnName )
		{
			// Uses the same field count of 101 and the same name list as Contains, looked up by
			// _tableNumber, so Open must have run first.
			return Utilities.Ordinal( ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, ( paramSQLsysgraph.Length + overlapFieldNumbers.Length));
		}

		/// <summary>
		/// Returns the number of decimal places for the nominated column name, as defined in the corresponding database table definition.
		/// </summary>
		/// <param name="ColumnName">Nominated column name to ask precision of.</param>
		/// <returns>Integer indicating the number of decimal places.</returns>
		public int Precision( string ColumnName )
		{
			// Reads from the parameter array. The constructor sets no precision on the Decimal
			// parameters.
			return Utilities.Precision( ColumnName, ref paramSQLsysgraph );
		}

		/// <summary>
		/// Returns the number of decimal places for the nominated column name, as defined in the currently instantiated 'DataTable'.
		/// </summary>
		/// <param name="ColumnName">Nominated column name to ask scale of.</param>
		/// <returns></returns>
		public int Scale( string ColumnName )
		{
			// Reads from the parameter array in the same way as Precision.
			return Utilities.Scale( ColumnName, ref paramSQLsysgraph );
		}

		/// <summary>
		/// This member returns the table number of the corresponding table.
		/// </summary>
		/// <returns>The table number.</returns>
		public int TableNumber( )
		{
			// Returns 0 before Open, and otherwise the number that SqlOpenTable returned.
			return _tableNumber;
		}

		#endregion

	}
}
