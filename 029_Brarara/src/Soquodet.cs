/*
 * Keeps one row of the soquodet table in memory as an array of 64 SqlParameter objects and exposes
 * each column as a typed property and through a numeric indexer. The table is reached through a
 * shared SqlInterface. Open obtains a table number, and Find, Reread, Save, Delete, FileDef and
 * ZeroFile pass that number with the parameter array so the interface can fill the array from the
 * database or write it back. The flags _found and _status record whether the last lookup or write
 * succeeded, and _openStatus is set to 0, 1 or 3 as the table is closed, opened or positioned on a
 * found record. A composite field, WH_AND_ITEM, joins WAREHOUSE and ITEM and takes index 11 of the
 * indexer, which shifts every later column up by one. Methods that use the table number depend on
 * Open having run first.
 */
namespace Brarara {
		using System;
		using System.Data;
		using System.Data.OleDb;
		using System.Data.SqlClient;

		/// <summary>
		/// Overrides the AbstractTable record operations (Clear, Close, Delete, FileDef, FileStat,
		/// Find, Open, Relate, Reread, Save, Unlock, ZeroFile) on top of a parameter-array record
		/// buffer.
		/// </summary>
		public class Soquodet : AbstractTable {
			/// <summary>
			/// Gateway handed in by the constructor. Reads, writes, stats, truncation and unlocking
			/// all go through it, and its NexusFieldNames list backs Contains and Ordinal.
			/// </summary>
			internal SqlInterface SqlInterface;
			internal bool _fileIsOpen;
			/// <summary>
			/// Holds whether the last Find, Reread or Save succeeded. Clear, Close, Delete and
			/// ZeroFile reset it to false, and Open leaves it unchanged.
			/// </summary>
			internal bool _found;
			/// <summary>
			/// Mirrors _found after Find, Save and Reread, but Open, Clear, Close, Delete and
			/// ZeroFile force it to false. Reread only goes to the database while it is true.
			/// </summary>
			internal bool _status;
			/// <summary>
			/// Handle returned by SqlOpenTable in Open. It stays 0 until Open runs, and every
			/// SqlInterface call here except SqlOpenTable and SqlUnlock passes it, as do Contains
			/// and Ordinal.
			/// </summary>
			internal int _tableNumber;
			internal int _fileMode;
			/// <summary>
			/// Set to 1 by Open and ZeroFile, 3 by a Find that hits and 0 by Close; a Find that
			/// misses leaves it unchanged. FileStat reports it.
			/// </summary>
			internal int _openStatus;
			internal Utilities Utilities = new Utilities();
			/// <summary>
			/// One parameter per column, in column order. The array is both the buffer the
			/// properties read and write and the argument handed to SqlInterface and Utilities, so
			/// slot positions must stay aligned across the constructor, the properties, the indexer
			/// and Clear.
			/// </summary>
			internal SqlParameter[] paramSQLsoquodet = new SqlParameter[64];
			/// <summary>
			/// Default date that Clear writes into both date columns. It is later than _sqlMinDate,
			/// so it is stored as it is.
			/// </summary>
			internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
			/// <summary>
			/// Lowest date the date setters store. Any value at or before it is replaced by it,
			/// which keeps dates inside the range of SQL Server's datetime type.
			/// </summary>
			internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
			internal String _fileName = "soquodet";		
			/// <summary>
			/// Logical field numbers that have no parameter of their own; 11 is the composite
			/// WH_AND_ITEM. Contains and Ordinal add this array's length to the parameter count, so
			/// they search 64 + 1 = 65 field names.
			/// </summary>
			internal int[] overlapFieldNumbers = new Int32[] {11};

			/// <summary>
			/// Builds each parameter with its SQL type and, for VarChar columns, its maximum
			/// length. Parameter names match the column names that the property names repeat.
			/// </summary>
			public Soquodet(ref SqlInterface SQLInt) {
				this.SqlInterface = SQLInt;
				paramSQLsoquodet[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
				paramSQLsoquodet[1] = new SqlParameter("@QUOTE_NO", SqlDbType.VarChar, 10);
				paramSQLsoquodet[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
				paramSQLsoquodet[3] = new SqlParameter("@L_TYPE", SqlDbType.VarChar, 1);
				paramSQLsoquodet[4] = new SqlParameter("@L_HIST", SqlDbType.VarChar, 1);
				paramSQLsoquodet[5] = new SqlParameter("@L_PRINT", SqlDbType.VarChar, 1);
				paramSQLsoquodet[6] = new SqlParameter("@STATUS", SqlDbType.Decimal);
				paramSQLsoquodet[7] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
				paramSQLsoquodet[8] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
				paramSQLsoquodet[9] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
				paramSQLsoquodet[10] = new SqlParameter("@ITEM", SqlDbType.VarChar, 25);
				paramSQLsoquodet[11] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
				paramSQLsoquodet[12] = new SqlParameter("@QUANTITY", SqlDbType.Decimal);
				paramSQLsoquodet[13] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime);
				paramSQLsoquodet[14] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
				paramSQLsoquodet[15] = new SqlParameter("@ALT_QTY", SqlDbType.Decimal);
				paramSQLsoquodet[16] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
				paramSQLsoquodet[17] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);
				paramSQLsoquodet[18] = new SqlParameter("@PRICE", SqlDbType.Decimal);
				paramSQLsoquodet[19] = new SqlParameter("@GROSS", SqlDbType.Decimal);
				paramSQLsoquodet[20] = new SqlParameter("@TAX", SqlDbType.Decimal);
				paramSQLsoquodet[21] = new SqlParameter("@BULK_DISC_PERC", SqlDbType.Decimal);
				paramSQLsoquodet[22] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal);
				paramSQLsoquodet[23] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
				paramSQLsoquodet[24] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);
				paramSQLsoquodet[25] = new SqlParameter("@COST", SqlDbType.Decimal);
				paramSQLsoquodet[26] = new SqlParameter("@ORIG_COST", SqlDbType.Decimal);
				paramSQLsoquodet[27] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar, 1);
				paramSQLsoquodet[28] = new SqlParameter("@DISSECTION", SqlDbType.VarChar, 10);
				paramSQLsoquodet[29] = new SqlParameter("@DISSECTION_COS", SqlDbType.VarChar, 10);
				paramSQLsoquodet[30] = new SqlParameter("@WEIGHT", SqlDbType.Decimal);
				paramSQLsoquodet[31] = new SqlParameter("@VOLUME", SqlDbType.Decimal);
				paramSQLsoquodet[32] = new SqlParameter("@SUPP_SA_EXTRA", SqlDbType.VarChar, 1);
				paramSQLsoquodet[33] = new SqlParameter("@PRICE_OVERRIDE", SqlDbType.VarChar, 1);
				paramSQLsoquodet[34] = new SqlParameter("@NES_FLAG", SqlDbType.VarChar, 1);
				paramSQLsoquodet[35] = new SqlParameter("@NES_PROD_GROUP", SqlDbType.VarChar, 5);
				paramSQLsoquodet[36] = new SqlParameter("@NES_TAX_INCL", SqlDbType.VarChar, 1);
				paramSQLsoquodet[37] = new SqlParameter("@NES_COST", SqlDbType.Decimal);
				paramSQLsoquodet[38] = new SqlParameter("@NES_UNITS", SqlDbType.VarChar, 5);
				paramSQLsoquodet[39] = new SqlParameter("@NES_PROD_CLASS", SqlDbType.VarChar, 5);
				paramSQLsoquodet[40] = new SqlParameter("@NES_BRAND", SqlDbType.VarChar, 5);
				paramSQLsoquodet[41] = new SqlParameter("@NES_STATUS", SqlDbType.VarChar, 2);
				paramSQLsoquodet[42] = new SqlParameter("@NES_FREIGHT_TYPE", SqlDbType.VarChar, 1);
				paramSQLsoquodet[43] = new SqlParameter("@NES_FREIGHT_VALUE", SqlDbType.Decimal);
				paramSQLsoquodet[44] = new SqlParameter("@NES_FREIGHT_UNIT", SqlDbType.Decimal);
				paramSQLsoquodet[45] = new SqlParameter("@LOCATION", SqlDbType.VarChar, 15);
				paramSQLsoquodet[46] = new SqlParameter("@USED_PRICE", SqlDbType.VarChar, 1);
				paramSQLsoquodet[47] = new SqlParameter("@CUST_PRICE", SqlDbType.Decimal);
				paramSQLsoquodet[48] = new SqlParameter("@CUST_QTY", SqlDbType.Decimal);
				paramSQLsoquodet[49] = new SqlParameter("@CUST_VOLUME", SqlDbType.Decimal);
				paramSQLsoquodet[50] = new SqlParameter("@CUST_DEC_PLACES", SqlDbType.Decimal);
				paramSQLsoquodet[51] = new SqlParameter("@PRICING_UNIT", SqlDbType.Decimal);
				paramSQLsoquodet[52] = new SqlParameter("@PROMO_PRICE", SqlDbType.VarChar, 1);
				paramSQLsoquodet[53] = new SqlParameter("@CONV_FACT_BASE", SqlDbType.Decimal);
				paramSQLsoquodet[54] = new SqlParameter("@ALT_QTY_ENTERED", SqlDbType.Decimal);
				paramSQLsoquodet[55] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
				paramSQLsoquodet[56] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
				paramSQLsoquodet[57] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
				paramSQLsoquodet[58] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
				paramSQLsoquodet[59] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
				paramSQLsoquodet[60] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal);
				paramSQLsoquodet[61] = new SqlParameter("@SPARE_NUM_6", SqlDbType.Decimal);
				paramSQLsoquodet[62] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
				paramSQLsoquodet[63] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
				// Gives every parameter a value before any getter runs. Without it a string getter
				// would call ToString on a null Value.
				Clear();
			}

			// PROPERTIES ############################

			public Int32 RECNUM {
				// Convert.ToInt32 accepts whatever numeric type the Value holds at that moment,
				// such as the Int32 0 that Clear stores.
				get {return Convert.ToInt32(paramSQLsoquodet[0].Value);}
				set {paramSQLsoquodet[0].Value = value;}
			}
			
			public String QUOTE_NO {
				// String getters drop trailing spaces, so fixed-width padding stored in the column
				// or written by the WH_AND_ITEM setter never reaches callers. Setters store the
				// value untrimmed.
				get {return paramSQLsoquodet[1].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[1].Value = value;}
			}
			
			public Decimal LINE_NO {
				// Decimal getters go through Convert.ToDecimal because Clear puts Int32 zeros into
				// these Decimal parameters. A cleared row therefore reads back as 0m rather than
				// failing a cast.
				get {return Convert.ToDecimal(paramSQLsoquodet[2].Value);}
				set {paramSQLsoquodet[2].Value = value;}
			}
			
			public String L_TYPE {
				get {return paramSQLsoquodet[3].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[3].Value = value;}
			}
			
			public String L_HIST {
				get {return paramSQLsoquodet[4].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[4].Value = value;}
			}
			
			public String L_PRINT {
				get {return paramSQLsoquodet[5].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[5].Value = value;}
			}
			
			public Decimal STATUS {
				get {return Convert.ToDecimal(paramSQLsoquodet[6].Value);}
				set {paramSQLsoquodet[6].Value = value;}
			}
			
			public String DEBTOR {
				get {return paramSQLsoquodet[7].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[7].Value = value;}
			}
			
			public String BRANCH {
				get {return paramSQLsoquodet[8].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[8].Value = value;}
			}
			
			public String WAREHOUSE {
				get {return paramSQLsoquodet[9].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[9].Value = value;}
			}
			
			public String ITEM {
				get {return paramSQLsoquodet[10].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[10].Value = value;}
			}
			
			/// <summary>
			/// Builds WAREHOUSE padded or cut to exactly 5 characters, followed by ITEM cut to 25.
			/// TrimEnd binds to the ITEM part only, so WAREHOUSE "W1" with ITEM "ABC" gives "W1
			/// ABC", and with an empty ITEM gives "W1   " with its padding kept.
			/// </summary>
			public String WH_AND_ITEM {
				get {return WAREHOUSE.PadRight(5).Substring(0,5) + ITEM.PadRight(25).Substring(0,25).TrimEnd();}
				// Splits the value by fixed position after padding it to 30 characters: characters
				// 0-4 become WAREHOUSE and 5-29 become ITEM, and anything past 30 is dropped. The
				// value must not be null, since ToString is called on it.
				set {
					// The Remove and Insert steps end with Substring(0,5), so the old WAREHOUSE
					// content is discarded. For "W1   ABC" the stored warehouse is "W1   ".
					WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0, 
						value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
					// Same pattern for the 25-character item slice. "W1   ABC" stores "ABC"
					// followed by 22 spaces, which the ITEM getter trims back to "ABC".
					ITEM = ITEM.PadRight(25).Remove(0,25).Insert(0, 
						value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
				}
			}
			public String DESCRIPTION {
				get {return paramSQLsoquodet[11].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[11].Value = value;}
			}
			
			public Decimal QUANTITY {
				get {return Convert.ToDecimal(paramSQLsoquodet[12].Value);}
				set {paramSQLsoquodet[12].Value = value;}
			}
			
			public DateTime DELIVERY_DATE {
				get {return Convert.ToDateTime(paramSQLsoquodet[13].Value);}
				// Clamps dates to _sqlMinDate. For example, default(DateTime), 0001-01-01, is
				// stored as 1753-01-01, and 2020-05-01 is stored unchanged.
				set {paramSQLsoquodet[13].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;}
			}
			
			public Decimal DECIMAL_PLACES {
				get {return Convert.ToDecimal(paramSQLsoquodet[14].Value);}
				set {paramSQLsoquodet[14].Value = value;}
			}
			
			public Decimal ALT_QTY {
				get {return Convert.ToDecimal(paramSQLsoquodet[15].Value);}
				set {paramSQLsoquodet[15].Value = value;}
			}
			
			public Decimal CONV_FACTOR {
				get {return Convert.ToDecimal(paramSQLsoquodet[16].Value);}
				set {paramSQLsoquodet[16].Value = value;}
			}
			
			public Decimal PRICE_CODE {
				get {return Convert.ToDecimal(paramSQLsoquodet[17].Value);}
				set {paramSQLsoquodet[17].Value = value;}
			}
			
			public Decimal PRICE {
				get {return Convert.ToDecimal(paramSQLsoquodet[18].Value);}
				set {paramSQLsoquodet[18].Value = value;}
			}
			
			public Decimal GROSS {
				get {return Convert.ToDecimal(paramSQLsoquodet[19].Value);}
				set {paramSQLsoquodet[19].Value = value;}
			}
			
			public Decimal TAX {
				get {return Convert.ToDecimal(paramSQLsoquodet[20].Value);}
				set {paramSQLsoquodet[20].Value = value;}
			}
			
			public Decimal BULK_DISC_PERC {
				get {return Convert.ToDecimal(paramSQLsoquodet[21].Value);}
				set {paramSQLsoquodet[21].Value = value;}
			}
			
			public Decimal DISC_PERCENT {
				get {return Convert.ToDecimal(paramSQLsoquodet[22].Value);}
				set {paramSQLsoquodet[22].Value = value;}
			}
			
			public Decimal DISCOUNT {
				get {return Convert.ToDecimal(paramSQLsoquodet[23].Value);}
				set {paramSQLsoquodet[23].Value = value;}
			}
			
			public Decimal EXTENSION {
				get {return Convert.ToDecimal(paramSQLsoquodet[24].Value);}
				set {paramSQLsoquodet[24].Value = value;}
			}
			
			public Decimal COST {
				get {return Convert.ToDecimal(paramSQLsoquodet[25].Value);}
				set {paramSQLsoquodet[25].Value = value;}
			}
			
			public Decimal ORIG_COST {
				get {return Convert.ToDecimal(paramSQLsoquodet[26].Value);}
				set {paramSQLsoquodet[26].Value = value;}
			}
			
			public String CHARGE_TYPE {
				get {return paramSQLsoquodet[27].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[27].Value = value;}
			}
			
			public String DISSECTION {
				get {return paramSQLsoquodet[28].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[28].Value = value;}
			}
			
			public String DISSECTION_COS {
				get {return paramSQLsoquodet[29].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[29].Value = value;}
			}
			
			public Decimal WEIGHT {
				get {return Convert.ToDecimal(paramSQLsoquodet[30].Value);}
				set {paramSQLsoquodet[30].Value = value;}
			}
			
			public Decimal VOLUME {
				get {return Convert.ToDecimal(paramSQLsoquodet[31].Value);}
				set {paramSQLsoquodet[31].Value = value;}
			}
			
			public String SUPP_SA_EXTRA {
				get {return paramSQLsoquodet[32].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[32].Value = value;}
			}
			
			public String PRICE_OVERRIDE {
				get {return paramSQLsoquodet[33].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[33].Value = value;}
			}
			
			public String NES_FLAG {
				get {return paramSQLsoquodet[34].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[34].Value = value;}
			}
			
			public String NES_PROD_GROUP {
				get {return paramSQLsoquodet[35].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[35].Value = value;}
			}
			
			public String NES_TAX_INCL {
				get {return paramSQLsoquodet[36].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[36].Value = value;}
			}
			
			public Decimal NES_COST {
				get {return Convert.ToDecimal(paramSQLsoquodet[37].Value);}
				set {paramSQLsoquodet[37].Value = value;}
			}
			
			public String NES_UNITS {
				get {return paramSQLsoquodet[38].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[38].Value = value;}
			}
			
			public String NES_PROD_CLASS {
				get {return paramSQLsoquodet[39].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[39].Value = value;}
			}
			
			public String NES_BRAND {
				get {return paramSQLsoquodet[40].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[40].Value = value;}
			}
			
			public String NES_STATUS {
				get {return paramSQLsoquodet[41].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[41].Value = value;}
			}
			
			public String NES_FREIGHT_TYPE {
				get {return paramSQLsoquodet[42].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[42].Value = value;}
			}
			
			public Decimal NES_FREIGHT_VALUE {
				get {return Convert.ToDecimal(paramSQLsoquodet[43].Value);}
				set {paramSQLsoquodet[43].Value = value;}
			}
			
			public Decimal NES_FREIGHT_UNIT {
				get {return Convert.ToDecimal(paramSQLsoquodet[44].Value);}
				set {paramSQLsoquodet[44].Value = value;}
			}
			
			public String LOCATION {
				get {return paramSQLsoquodet[45].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[45].Value = value;}
			}
			
			public String USED_PRICE {
				get {return paramSQLsoquodet[46].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[46].Value = value;}
			}
			
			public Decimal CUST_PRICE {
				get {return Convert.ToDecimal(paramSQLsoquodet[47].Value);}
				set {paramSQLsoquodet[47].Value = value;}
			}
			
			public Decimal CUST_QTY {
				get {return Convert.ToDecimal(paramSQLsoquodet[48].Value);}
				set {paramSQLsoquodet[48].Value = value;}
			}
			
			public Decimal CUST_VOLUME {
				get {return Convert.ToDecimal(paramSQLsoquodet[49].Value);}
				set {paramSQLsoquodet[49].Value = value;}
			}
			
			public Decimal CUST_DEC_PLACES {
				get {return Convert.ToDecimal(paramSQLsoquodet[50].Value);}
				set {paramSQLsoquodet[50].Value = value;}
			}
			
			public Decimal PRICING_UNIT {
				get {return Convert.ToDecimal(paramSQLsoquodet[51].Value);}
				set {paramSQLsoquodet[51].Value = value;}
			}
			
			public String PROMO_PRICE {
				get {return paramSQLsoquodet[52].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[52].Value = value;}
			}
			
			public Decimal CONV_FACT_BASE {
				get {return Convert.ToDecimal(paramSQLsoquodet[53].Value);}
				set {paramSQLsoquodet[53].Value = value;}
			}
			
			public Decimal ALT_QTY_ENTERED {
				get {return Convert.ToDecimal(paramSQLsoquodet[54].Value);}
				set {paramSQLsoquodet[54].Value = value;}
			}
			
			public Decimal EDIT_STATUS {
				get {return Convert.ToDecimal(paramSQLsoquodet[55].Value);}
				set {paramSQLsoquodet[55].Value = value;}
			}
			
			public Decimal SPARE_NUM_1 {
				get {return Convert.ToDecimal(paramSQLsoquodet[56].Value);}
				set {paramSQLsoquodet[56].Value = value;}
			}
			
			public Decimal SPARE_NUM_2 {
				get {return Convert.ToDecimal(paramSQLsoquodet[57].Value);}
				set {paramSQLsoquodet[57].Value = value;}
			}
			
			public Decimal SPARE_NUM_3 {
				get {return Convert.ToDecimal(paramSQLsoquodet[58].Value);}
				set {paramSQLsoquodet[58].Value = value;}
			}
			
			public Decimal SPARE_NUM_4 {
				get {return Convert.ToDecimal(paramSQLsoquodet[59].Value);}
				set {paramSQLsoquodet[59].Value = value;}
			}
			
			public Decimal SPARE_NUM_5 {
				get {return Convert.ToDecimal(paramSQLsoquodet[60].Value);}
				set {paramSQLsoquodet[60].Value = value;}
			}
			
			public Decimal SPARE_NUM_6 {
				get {return Convert.ToDecimal(paramSQLsoquodet[61].Value);}
				set {paramSQLsoquodet[61].Value = value;}
			}
			
			public DateTime SPARE_DATE_1 {
				get {return Convert.ToDateTime(paramSQLsoquodet[62].Value);}
				// Applies the same lower-bound clamp to the second date column.
				set {paramSQLsoquodet[62].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;}
			}
			
			public String SPARE_STR {
				get {return paramSQLsoquodet[63].Value.ToString().TrimEnd();}
				set {paramSQLsoquodet[63].Value = value;}
			}

			/// <summary>
			/// Uses logical field numbers 0-64. Numbers 0-10 match parameter slots directly, 11 is
			/// WH_AND_ITEM, and 12-64 map to slot n-1. For example, index 13 reads QUANTITY from
			/// slot 12, and index 64 reads SPARE_STR from slot 63.
			/// </summary>
			public object this[int index] {
				get {
					switch (index)	{
						case 0: return Convert.ToInt32(paramSQLsoquodet[0].Value);
						case 1: return paramSQLsoquodet[1].Value.ToString().TrimEnd();
						case 2: return Convert.ToDecimal(paramSQLsoquodet[2].Value);
						case 3: return paramSQLsoquodet[3].Value.ToString().TrimEnd();
						case 4: return paramSQLsoquodet[4].Value.ToString().TrimEnd();
						case 5: return paramSQLsoquodet[5].Value.ToString().TrimEnd();
						case 6: return Convert.ToDecimal(paramSQLsoquodet[6].Value);
						case 7: return paramSQLsoquodet[7].Value.ToString().TrimEnd();
						case 8: return paramSQLsoquodet[8].Value.ToString().TrimEnd();
						case 9: return paramSQLsoquodet[9].Value.ToString().TrimEnd();
						case 10: return paramSQLsoquodet[10].Value.ToString().TrimEnd();
						// Repeats the WH_AND_ITEM getter logic, including the untrimmed
						// 5-character warehouse prefix.
						case 11: return WAREHOUSE.PadRight(5).Substring(0,5) + ITEM.PadRight(25).Substring(0,25).TrimEnd();
						// From here on, each logical index reads the slot one below it because of
						// the composite field at 11.
						case 12: return paramSQLsoquodet[11].Value.ToString().TrimEnd();
						case 13: return Convert.ToDecimal(paramSQLsoquodet[12].Value);
						case 14: return Convert.ToDateTime(paramSQLsoquodet[13].Value);
						case 15: return Convert.ToDecimal(paramSQLsoquodet[14].Value);
						case 16: return Convert.ToDecimal(paramSQLsoquodet[15].Value);
						case 17: return Convert.ToDecimal(paramSQLsoquodet[16].Value);
						case 18: return Convert.ToDecimal(paramSQLsoquodet[17].Value);
						case 19: return Convert.ToDecimal(paramSQLsoquodet[18].Value);
						case 20: return Convert.ToDecimal(paramSQLsoquodet[19].Value);
						case 21: return Convert.ToDecimal(paramSQLsoquodet[20].Value);
						case 22: return Convert.ToDecimal(paramSQLsoquodet[21].Value);
						case 23: return Convert.ToDecimal(paramSQLsoquodet[22].Value);
						case 24: return Convert.ToDecimal(paramSQLsoquodet[23].Value);
						case 25: return Convert.ToDecimal(paramSQLsoquodet[24].Value);
						case 26: return Convert.ToDecimal(paramSQLsoquodet[25].Value);
						case 27: return Convert.ToDecimal(paramSQLsoquodet[26].Value);
						case 28: return paramSQLsoquodet[27].Value.ToString().TrimEnd();
						case 29: return paramSQLsoquodet[28].Value.ToString().TrimEnd();
						case 30: return paramSQLsoquodet[29].Value.ToString().TrimEnd();
						case 31: return Convert.ToDecimal(paramSQLsoquodet[30].Value);
						case 32: return Convert.ToDecimal(paramSQLsoquodet[31].Value);
						case 33: return paramSQLsoquodet[32].Value.ToString().TrimEnd();
						case 34: return paramSQLsoquodet[33].Value.ToString().TrimEnd();
						case 35: return paramSQLsoquodet[34].Value.ToString().TrimEnd();
						case 36: return paramSQLsoquodet[35].Value.ToString().TrimEnd();
						case 37: return paramSQLsoquodet[36].Value.ToString().TrimEnd();
						case 38: return Convert.ToDecimal(paramSQLsoquodet[37].Value);
						case 39: return paramSQLsoquodet[38].Value.ToString().TrimEnd();
						case 40: return paramSQLsoquodet[39].Value.ToString().TrimEnd();
						case 41: return paramSQLsoquodet[40].Value.ToString().TrimEnd();
						case 42: return paramSQLsoquodet[41].Value.ToString().TrimEnd();
						case 43: return paramSQLsoquodet[42].Value.ToString().TrimEnd();
						case 44: return Convert.ToDecimal(paramSQLsoquodet[43].Value);
						case 45: return Convert.ToDecimal(paramSQLsoquodet[44].Value);
						case 46: return paramSQLsoquodet[45].Value.ToString().TrimEnd();
						case 47: return paramSQLsoquodet[46].Value.ToString().TrimEnd();
						case 48: return Convert.ToDecimal(paramSQLsoquodet[47].Value);
						case 49: return Convert.ToDecimal(paramSQLsoquodet[48].Value);
						case 50: return Convert.ToDecimal(paramSQLsoquodet[49].Value);
						case 51: return Convert.ToDecimal(paramSQLsoquodet[50].Value);
						case 52: return Convert.ToDecimal(paramSQLsoquodet[51].Value);
						case 53: return paramSQLsoquodet[52].Value.ToString().TrimEnd();
						case 54: return Convert.ToDecimal(paramSQLsoquodet[53].Value);
						case 55: return Convert.ToDecimal(paramSQLsoquodet[54].Value);
						case 56: return Convert.ToDecimal(paramSQLsoquodet[55].Value);
						case 57: return Convert.ToDecimal(paramSQLsoquodet[56].Value);
						case 58: return Convert.ToDecimal(paramSQLsoquodet[57].Value);
						case 59: return Convert.ToDecimal(paramSQLsoquodet[58].Value);
						case 60: return Convert.ToDecimal(paramSQLsoquodet[59].Value);
						case 61: return Convert.ToDecimal(paramSQLsoquodet[60].Value);
						case 62: return Convert.ToDecimal(paramSQLsoquodet[61].Value);
						case 63: return Convert.ToDateTime(paramSQLsoquodet[62].Value);
						case 64: return paramSQLsoquodet[63].Value.ToString().TrimEnd();
					}
					// An index outside 0-64 does not throw; it yields an empty string, so callers
					// cannot tell it apart from an empty string column.
					return string.Empty;
				}
				// Stores the raw object without type conversion, except for the two date cases.
				// Indexes outside 0-64 match no case and are silently ignored.
				set {
					switch (index) {
						case 0: paramSQLsoquodet[0].Value = value; break;
						case 1: paramSQLsoquodet[1].Value = value; break;
						case 2: paramSQLsoquodet[2].Value = value; break;
						case 3: paramSQLsoquodet[3].Value = value; break;
						case 4: paramSQLsoquodet[4].Value = value; break;
						case 5: paramSQLsoquodet[5].Value = value; break;
						case 6: paramSQLsoquodet[6].Value = value; break;
						case 7: paramSQLsoquodet[7].Value = value; break;
						case 8: paramSQLsoquodet[8].Value = value; break;
						case 9: paramSQLsoquodet[9].Value = value; break;
						case 10: paramSQLsoquodet[10].Value = value; break;
						// Splits the value the same way the WH_AND_ITEM setter does: the first 5
						// characters go to WAREHOUSE and the next 25 go to ITEM.
						case 11: 
							WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0,5).Insert(0, 
								value.ToString().PadRight(30).Substring(0,5)).Substring(0,5);
							ITEM = ITEM.PadRight(25).Remove(0,25).Insert(0, 
								value.ToString().PadRight(30).Substring(5,25)).Substring(0,25);
							break;
						case 12: paramSQLsoquodet[11].Value = value; break;
						case 13: paramSQLsoquodet[12].Value = value; break;
						// The value must be convertible by Convert.ToDateTime, or the clamp
						// throws. Values at or before 1753-01-01 become that date.
						case 14: paramSQLsoquodet[13].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
						case 15: paramSQLsoquodet[14].Value = value; break;
						case 16: paramSQLsoquodet[15].Value = value; break;
						case 17: paramSQLsoquodet[16].Value = value; break;
						case 18: paramSQLsoquodet[17].Value = value; break;
						case 19: paramSQLsoquodet[18].Value = value; break;
						case 20: paramSQLsoquodet[19].Value = value; break;
						case 21: paramSQLsoquodet[20].Value = value; break;
						case 22: paramSQLsoquodet[21].Value = value; break;
						case 23: paramSQLsoquodet[22].Value = value; break;
						case 24: paramSQLsoquodet[23].Value = value; break;
						case 25: paramSQLsoquodet[24].Value = value; break;
						case 26: paramSQLsoquodet[25].Value = value; break;
						case 27: paramSQLsoquodet[26].Value = value; break;
						case 28: paramSQLsoquodet[27].Value = value; break;
						case 29: paramSQLsoquodet[28].Value = value; break;
						case 30: paramSQLsoquodet[29].Value = value; break;
						case 31: paramSQLsoquodet[30].Value = value; break;
						case 32: paramSQLsoquodet[31].Value = value; break;
						case 33: paramSQLsoquodet[32].Value = value; break;
						case 34: paramSQLsoquodet[33].Value = value; break;
						case 35: paramSQLsoquodet[34].Value = value; break;
						case 36: paramSQLsoquodet[35].Value = value; break;
						case 37: paramSQLsoquodet[36].Value = value; break;
						case 38: paramSQLsoquodet[37].Value = value; break;
						case 39: paramSQLsoquodet[38].Value = value; break;
						case 40: paramSQLsoquodet[39].Value = value; break;
						case 41: paramSQLsoquodet[40].Value = value; break;
						case 42: paramSQLsoquodet[41].Value = value; break;
						case 43: paramSQLsoquodet[42].Value = value; break;
						case 44: paramSQLsoquodet[43].Value = value; break;
						case 45: paramSQLsoquodet[44].Value = value; break;
						case 46: paramSQLsoquodet[45].Value = value; break;
						case 47: paramSQLsoquodet[46].Value = value; break;
						case 48: paramSQLsoquodet[47].Value = value; break;
						case 49: paramSQLsoquodet[48].Value = value; break;
						case 50: paramSQLsoquodet[49].Value = value; break;
						case 51: paramSQLsoquodet[50].Value = value; break;
						case 52: paramSQLsoquodet[51].Value = value; break;
						case 53: paramSQLsoquodet[52].Value = value; break;
						case 54: paramSQLsoquodet[53].Value = value; break;
						case 55: paramSQLsoquodet[54].Value = value; break;
						case 56: paramSQLsoquodet[55].Value = value; break;
						case 57: paramSQLsoquodet[56].Value = value; break;
						case 58: paramSQLsoquodet[57].Value = value; break;
						case 59: paramSQLsoquodet[58].Value = value; break;
						case 60: paramSQLsoquodet[59].Value = value; break;
						case 61: paramSQLsoquodet[60].Value = value; break;
						case 62: paramSQLsoquodet[61].Value = value; break;
						// Same clamp for SPARE_DATE_1 at logical index 63.
						case 63: paramSQLsoquodet[62].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
						case 64: paramSQLsoquodet[63].Value = value; break;
					}
				}
			}

			// METHODS #################

			public void AddCurrentRowToTable(ref DataTable dt) {
				// Passes the parameter array, so the row appended reflects the buffer's current
				// values, including anything set but not yet saved.
				Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsoquodet);
			}
			
			public bool Contains(String ColumnName) {
				// Looks the name up in the interface's field-name list for this table number,
				// within the 65 logical fields.
				return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsoquodet.Length + overlapFieldNumbers.Length);
			}
			
			public DataTable CreateDataTable() {
				// Builds the table schema from the parameter definitions and names it after
				// _fileName.
				return Utilities.CreateDataTable(_fileName, ref paramSQLsoquodet);
			}
			
			public bool Found() {
				// Reports the outcome of the most recent Find, Reread or Save. Clear, Close,
				// Delete and ZeroFile reset it to false.
				return _found;
			}
			
			public int MaxLength(String ColumnName) {
				// Answers from the parameter array rather than from the field-name list that
				// Contains and Ordinal use.
				return Utilities.MaxLength(ColumnName, ref paramSQLsoquodet);
			}
			
			public int Ordinal(String ColumnName) {
				// Searches the same 65-name range as Contains, so the answer follows the logical
				// numbering that includes WH_AND_ITEM.
				return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsoquodet.Length + overlapFieldNumbers.Length);
			}
			
			public int Precision(String ColumnName) {
				// Like MaxLength, this is resolved from the parameter definitions built in the
				// constructor.
				return Utilities.Precision(ColumnName, ref paramSQLsoquodet);
			}
			
			public int Scale(String ColumnName) {
				return Utilities.Scale(ColumnName, ref paramSQLsoquodet);
			}

			public int TableNumber() {
				return _tableNumber;
			}

			/// <summary>
			/// Resets the buffer to empty strings, zeros and _baseDate, and clears both result
			/// flags. It does not touch _openStatus or _tableNumber.
			/// </summary>
			public override void Clear() {
				// Int32 zeros go into Int and Decimal parameters alike; the Decimal getters
				// convert them back to 0m.
				paramSQLsoquodet[0].Value = (System.Int32)0;
				paramSQLsoquodet[1].Value = String.Empty;
				paramSQLsoquodet[2].Value = (System.Int32)0;
				paramSQLsoquodet[3].Value = String.Empty;
				paramSQLsoquodet[4].Value = String.Empty;
				paramSQLsoquodet[5].Value = String.Empty;
				paramSQLsoquodet[6].Value = (System.Int32)0;
				paramSQLsoquodet[7].Value = String.Empty;
				paramSQLsoquodet[8].Value = String.Empty;
				paramSQLsoquodet[9].Value = String.Empty;
				paramSQLsoquodet[10].Value = String.Empty;
				paramSQLsoquodet[11].Value = String.Empty;
				paramSQLsoquodet[12].Value = (System.Int32)0;
				// Dates reset to 1900-01-01 rather than to DateTime.MinValue, which lies below the
				// range the setters allow.
				paramSQLsoquodet[13].Value = _baseDate;
				paramSQLsoquodet[14].Value = (System.Int32)0;
				paramSQLsoquodet[15].Value = (System.Int32)0;
				paramSQLsoquodet[16].Value = (System.Int32)0;
				paramSQLsoquodet[17].Value = (System.Int32)0;
				paramSQLsoquodet[18].Value = (System.Int32)0;
				paramSQLsoquodet[19].Value = (System.Int32)0;
				paramSQLsoquodet[20].Value = (System.Int32)0;
				paramSQLsoquodet[21].Value = (System.Int32)0;
				paramSQLsoquodet[22].Value = (System.Int32)0;
				paramSQLsoquodet[23].Value = (System.Int32)0;
				paramSQLsoquodet[24].Value = (System.Int32)0;
				paramSQLsoquodet[25].Value = (System.Int32)0;
				paramSQLsoquodet[26].Value = (System.Int32)0;
				paramSQLsoquodet[27].Value = String.Empty;
				paramSQLsoquodet[28].Value = String.Empty;
				paramSQLsoquodet[29].Value = String.Empty;
				paramSQLsoquodet[30].Value = (System.Int32)0;
				paramSQLsoquodet[31].Value = (System.Int32)0;
				paramSQLsoquodet[32].Value = String.Empty;
				paramSQLsoquodet[33].Value = String.Empty;
				paramSQLsoquodet[34].Value = String.Empty;
				paramSQLsoquodet[35].Value = String.Empty;
				paramSQLsoquodet[36].Value = String.Empty;
				paramSQLsoquodet[37].Value = (System.Int32)0;
				paramSQLsoquodet[38].Value = String.Empty;
				paramSQLsoquodet[39].Value = String.Empty;
				paramSQLsoquodet[40].Value = String.Empty;
				paramSQLsoquodet[41].Value = String.Empty;
				paramSQLsoquodet[42].Value = String.Empty;
				paramSQLsoquodet[43].Value = (System.Int32)0;
				paramSQLsoquodet[44].Value = (System.Int32)0;
				paramSQLsoquodet[45].Value = String.Empty;
				paramSQLsoquodet[46].Value = String.Empty;
				paramSQLsoquodet[47].Value = (System.Int32)0;
				paramSQLsoquodet[48].Value = (System.Int32)0;
				paramSQLsoquodet[49].Value = (System.Int32)0;
				paramSQLsoquodet[50].Value = (System.Int32)0;
				paramSQLsoquodet[51].Value = (System.Int32)0;
				paramSQLsoquodet[52].Value = String.Empty;
				paramSQLsoquodet[53].Value = (System.Int32)0;
				paramSQLsoquodet[54].Value = (System.Int32)0;
				paramSQLsoquodet[55].Value = (System.Int32)0;
				paramSQLsoquodet[56].Value = (System.Int32)0;
				paramSQLsoquodet[57].Value = (System.Int32)0;
				paramSQLsoquodet[58].Value = (System.Int32)0;
				paramSQLsoquodet[59].Value = (System.Int32)0;
				paramSQLsoquodet[60].Value = (System.Int32)0;
				paramSQLsoquodet[61].Value = (System.Int32)0;
				paramSQLsoquodet[62].Value = _baseDate;
				paramSQLsoquodet[63].Value = String.Empty;
				_status = false;
				_found = false;
			}
			
			/// <summary>
			/// Only resets local flags and sets _openStatus to 0. No SqlInterface call is made, and
			/// _tableNumber keeps its last value.
			/// </summary>
			public override void Close() {
				_status = false;
				_found = false;
				_fileIsOpen = false;
				_openStatus = 0;
			}
			
			public override void Delete() {
				// The interface receives the whole parameter array and the table number. After the
				// call the buffer still holds the deleted row's values, because Clear is not
				// called.
				SqlInterface.SqlDeleteRecord(ref paramSQLsoquodet, _tableNumber);
				_status = false;
				_found = false;
			}
			
			/// <summary>
			/// Each shorter FileDef overload fills the missing outputs with local dummies and
			/// forwards to the seven-argument version, so only that version contains logic.
			/// </summary>
			public override void FileDef(ref int CurrentNumberOfRows) {
				int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0;
				string CompressionTable = string.Empty; int FileVersion = 0;
				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
					ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
			}

			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows) {
				int NumberOfColumns = 0, RowLength = 0, Flags = 0;
				string CompressionTable = string.Empty; int FileVersion = 0;
				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, 
					ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
			}
			
			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, 
				ref int NumberOfColumns) {
				int RowLength = 0, Flags = 0;
				string CompressionTable = string.Empty; int FileVersion = 0;
				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
					ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
			}
			
			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
				ref int NumberOfColumns, ref int RowLength) {
				int Flags = 0;
				string CompressionTable = string.Empty; int FileVersion = 0;
				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
					ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
			}
			
			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
				ref int NumberOfColumns, ref int RowLength, ref int Flags) {
				string CompressionTable = string.Empty; int FileVersion = 0;
				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
					ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
			}
			
			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
				ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion) {
				string CompressionTable = string.Empty;
				FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns,
					ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
			}
			
			public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
				ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion,
				ref string CompressionTable) {
				// Flags, FileVersion and CompressionTable are fixed values here and do not come
				// from the database.
				Flags = 0;
				FileVersion = 1;
				CompressionTable = string.Empty;
				// Row counts, column count and row length are filled by the interface for this
				// table number.
				SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows,
					ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
			}
			
			/// <summary>
			/// Forwards to the three-argument version and discards the file mode.
			/// </summary>
			public override void FileStat(ref string Filename, ref int OpenStatus) {
				int FileMode = 0;
				FileStat(ref Filename, ref OpenStatus, ref FileMode);
			}
			
			public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode) {
				// Returns stored state only; no database call is made.
				Filename = _fileName;
				OpenStatus = _openStatus;
				FileMode = _fileMode;
			}
			
			public override void Find(ref bool FOUND, int relativeOperator, int index) {
				// The interface fills the parameter array when a record matches. relativeOperator
				// and index are passed through unchanged.
				_found = SqlInterface.SqlGetRecord(ref paramSQLsoquodet, _tableNumber, relativeOperator, index);
				_status = _found;
				if (_found) {
					// Only a hit moves _openStatus to 3; a miss leaves the previous status.
					_openStatus = 3;
				}
				// The caller's FOUND always ends equal to the stored _found.
				FOUND = _found;
			}
			
			public override void Open() {
				// Opens by the literal table name, which matches _fileName. The returned number is
				// used by every later table call.
				_tableNumber = SqlInterface.SqlOpenTable("soquodet");
				_fileIsOpen = true;
				_status = false;
				// _found is not reset here, so Found() can still report the result from before
				// Open until the next lookup.
				_openStatus = 1;
			}
			
			public override void Relate() {
			}
			
			public override void Reread() {
				// Rereads only while the last operation left _status true. Otherwise no database
				// call is made.
				if (_status) {
					_found = SqlInterface.SqlReread(ref paramSQLsoquodet, _tableNumber);
				}
				// When no reread happened, _status simply takes whatever _found already held.
				_status = _found;
			}
			
			public override void Save() {
				// The interface's success result becomes both flags. A failed write leaves Found()
				// false even if the buffer held a found record.
				_found = SqlInterface.SqlPutRecord(ref paramSQLsoquodet, _tableNumber);
				_status = _found;
			}
			
			public override void Unlock() {
				// Unlock calls SqlUnlock without a table number.
				SqlInterface.SqlUnlock();
			}
			
			public override void ZeroFile() {
				// Truncates the table through the interface. Both flags end false afterwards
				// whatever the call returned.
				_found = SqlInterface.SqlTruncateTable(_tableNumber);
				_status = false;
				_found = false;
				_openStatus = 1;
				// Clearing the buffer after truncation leaves no stale row values that a later
				// Save could write back.
				Clear();
			}

		}
}
