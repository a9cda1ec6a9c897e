/*
 * Holds one row of the ardetail table as an array of 89 SQL parameters and exposes each column as
 * a typed property, plus a positional indexer that adds a combined warehouse-and-item column.
 * Every property and the indexer read and write this same parameter array, so whatever they leave
 * in it is what Find, Save, Reread and Delete hand to SqlInterface. Open must run first because it
 * supplies the table number those calls use. Find, Save and Reread set the _found and _status
 * flags, and Clear resets the buffer to zeros, empty strings and a base date. Schema questions
 * such as column ordinals and sizes go to a Utilities helper along with the buffer.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable record operations; between calls this class keeps only the
    /// parameter buffer, the table number returned by Open and a few status fields, and holds no
    /// connection or row cache of its own.
    /// </summary>
    public class Ardetail : AbstractTable
    {
        /// <summary>
        /// Database gateway handed in by the constructor; every record operation and the
        /// column-name lookups in Contains and Ordinal go through it, and nothing in this class
        /// creates or disposes it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and false by Close; only those two methods assign it.
        /// </summary>
        internal Boolean _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Save or Reread. Clear, Close, Delete and ZeroFile set it to
        /// false, Open leaves it as it was, and Found returns it.
        /// </summary>
        internal Boolean _found;
        /// <summary>
        /// Whether the buffer matches a row read or written successfully. Find, Save and Reread
        /// copy _found into it, Open and the reset methods set it false, and Reread checks it
        /// before going back to the database.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every later SqlInterface call; it
        /// stays 0 until Open runs, and Close does not reset it.
        /// </summary>
        internal int _tableNumber;
        internal int _fileMode;
        /// <summary>
        /// Reported by FileStat: 0 after Close, 1 after Open or ZeroFile, and 3 after a successful
        /// Find. A failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Per-instance helper that answers the DataTable and column metadata requests near the end
        /// of the class; each call hands it this class's buffer.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Record buffer with one parameter per column in a fixed order. The typed properties, the
        /// indexer and Clear all address slots by number, so inserting or reordering a slot means
        /// renumbering every one of those references.
        /// </summary>
        internal SqlParameter[] paramSQLardetail = new SqlParameter[89];

        /// <summary>
        /// Default that Clear writes into every date slot; Clear assigns it directly, not through
        /// the date setters.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor applied by every date setter. It matches the earliest value SQL Server's datetime
        /// type accepts, so any date at or before it, including DateTime.MinValue, is stored as
        /// this value instead.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Name reported by FileStat and passed to Utilities.CreateDataTable; Open passes the same
        /// name as a literal.
        /// </summary>
        internal String _fileName = "ardetail";

        /// <summary>
        /// Indexer positions that have no slot of their own. The single entry 11 is the combined
        /// warehouse-and-item column, which is why Contains and Ordinal count 89 + 1 = 90 columns.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { 11 };

        /// <summary>
        /// Keeps the shared SqlInterface, builds the 89 parameters with their SQL names and types,
        /// then clears them. The field copies the reference, so reassigning the caller's variable
        /// later does not change which SqlInterface this instance uses.
        /// </summary>
        public Ardetail(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;

            // Slot 0 is the record number, sent as an Int. String slots get a VarChar size and
            // Decimal slots no precision or scale, and these declarations are all that MaxLength,
            // Precision and Scale receive through the array.
            paramSQLardetail[0] = new SqlParameter("@RECNUM", SqlDbType.Int );
            paramSQLardetail[1] = new SqlParameter("@BRANCH", SqlDbType.VarChar,5);
            paramSQLardetail[2] = new SqlParameter("@DEBTOR", SqlDbType.VarChar,10);
            paramSQLardetail[3] = new SqlParameter("@TRAN_NO", SqlDbType.VarChar,20);
            paramSQLardetail[4] = new SqlParameter("@LINE_NO", SqlDbType.Decimal );
            paramSQLardetail[5] = new SqlParameter("@L_TYPE", SqlDbType.VarChar,1);
            paramSQLardetail[6] = new SqlParameter("@L_SRL", SqlDbType.VarChar,1);
            paramSQLardetail[7] = new SqlParameter("@L_HIST", SqlDbType.VarChar,1);
            paramSQLardetail[8] = new SqlParameter("@L_PRINT", SqlDbType.VarChar,1);
            paramSQLardetail[9] = new SqlParameter("@JOB_LINE", SqlDbType.Decimal );
            paramSQLardetail[10] = new SqlParameter("@ORDER_NO", SqlDbType.VarChar,10);
            paramSQLardetail[11] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar,5);
            paramSQLardetail[12] = new SqlParameter("@ITEM", SqlDbType.VarChar,25);
            paramSQLardetail[13] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar,60);
            paramSQLardetail[14] = new SqlParameter("@WEIGHT", SqlDbType.Decimal );
            paramSQLardetail[15] = new SqlParameter("@VOLUME", SqlDbType.Decimal );
            paramSQLardetail[16] = new SqlParameter("@ORD_QTY", SqlDbType.Decimal );
            paramSQLardetail[17] = new SqlParameter("@QUANTITY", SqlDbType.Decimal );
            paramSQLardetail[18] = new SqlParameter("@BO_QTY", SqlDbType.Decimal );
            paramSQLardetail[19] = new SqlParameter("@ALT_QTY", SqlDbType.Decimal );
            paramSQLardetail[20] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal );
            // Slot 21 is the first DateTime parameter; both its property setter and indexer
            // position 22 clamp values to _sqlMinDate.
            paramSQLardetail[21] = new SqlParameter("@DELIVERY_DATE", SqlDbType.DateTime );
            paramSQLardetail[22] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal );
            paramSQLardetail[23] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal );
            paramSQLardetail[24] = new SqlParameter("@PRICE", SqlDbType.Decimal );
            paramSQLardetail[25] = new SqlParameter("@GROSS", SqlDbType.Decimal );
            paramSQLardetail[26] = new SqlParameter("@TAX", SqlDbType.Decimal );
            paramSQLardetail[27] = new SqlParameter("@BULK_DISC_PERC", SqlDbType.Decimal );
            paramSQLardetail[28] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal );
            paramSQLardetail[29] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal );
            paramSQLardetail[30] = new SqlParameter("@TRADE_DISC_RATE", SqlDbType.Decimal );
            paramSQLardetail[31] = new SqlParameter("@TRADE_DISC_AMT", SqlDbType.Decimal );
            paramSQLardetail[32] = new SqlParameter("@EXTENSION", SqlDbType.Decimal );
            paramSQLardetail[33] = new SqlParameter("@COST", SqlDbType.Decimal );
            paramSQLardetail[34] = new SqlParameter("@ORIG_COST", SqlDbType.Decimal );
            paramSQLardetail[35] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar,1);
            paramSQLardetail[36] = new SqlParameter("@DISSECTION", SqlDbType.VarChar,10);
            paramSQLardetail[37] = new SqlParameter("@DISSECTION_COS", SqlDbType.VarChar,10);
            paramSQLardetail[38] = new SqlParameter("@COST_HEAD", SqlDbType.VarChar,5);
            paramSQLardetail[39] = new SqlParameter("@BACK_ORDER", SqlDbType.VarChar,1);
            paramSQLardetail[40] = new SqlParameter("@NR_VOID", SqlDbType.VarChar,1);
            paramSQLardetail[41] = new SqlParameter("@NR_DLYSUM_RN", SqlDbType.Decimal );
            paramSQLardetail[42] = new SqlParameter("@NR_TRADE_DISC", SqlDbType.VarChar,1);
            paramSQLardetail[43] = new SqlParameter("@NR_VOIDED_CODE", SqlDbType.VarChar,25);
            paramSQLardetail[44] = new SqlParameter("@NR_VOIDED_QTY", SqlDbType.Decimal );
            paramSQLardetail[45] = new SqlParameter("@SUPP_SA_EXTRA", SqlDbType.VarChar,1);
            paramSQLardetail[46] = new SqlParameter("@UPDATE_SA_QTY", SqlDbType.VarChar,1);
            paramSQLardetail[47] = new SqlParameter("@CANCELLED", SqlDbType.VarChar,1);
            paramSQLardetail[48] = new SqlParameter("@PRICE_OVERRIDE", SqlDbType.VarChar,1);
            paramSQLardetail[49] = new SqlParameter("@REJECT_CODE", SqlDbType.VarChar,10);
            paramSQLardetail[50] = new SqlParameter("@MD_COMMISSION", SqlDbType.Decimal );
            paramSQLardetail[51] = new SqlParameter("@USED_PRICE", SqlDbType.VarChar,1);
            paramSQLardetail[52] = new SqlParameter("@CUST_PRICE", SqlDbType.Decimal );
            paramSQLardetail[53] = new SqlParameter("@CUST_ORD_QTY", SqlDbType.Decimal );
            paramSQLardetail[54] = new SqlParameter("@CUST_SHIP_QTY", SqlDbType.Decimal );
            paramSQLardetail[55] = new SqlParameter("@CUST_VOLUME", SqlDbType.Decimal );
            paramSQLardetail[56] = new SqlParameter("@CUST_DEC_PLACES", SqlDbType.Decimal );
            paramSQLardetail[57] = new SqlParameter("@PRICING_UNIT", SqlDbType.Decimal );
            paramSQLardetail[58] = new SqlParameter("@REASON_CODE", SqlDbType.VarChar,6);
            paramSQLardetail[59] = new SqlParameter("@REASON_SUBCODE", SqlDbType.VarChar,6);
            paramSQLardetail[60] = new SqlParameter("@CONTRACT_PRICE", SqlDbType.VarChar,1);
            paramSQLardetail[61] = new SqlParameter("@WARRANTY", SqlDbType.VarChar,1);
            paramSQLardetail[62] = new SqlParameter("@WARRANTY_LINK", SqlDbType.VarChar,25);
            paramSQLardetail[63] = new SqlParameter("@WARRANTY_SERIAL", SqlDbType.VarChar,20);
            paramSQLardetail[64] = new SqlParameter("@WARRANTY_START", SqlDbType.DateTime );
            paramSQLardetail[65] = new SqlParameter("@WARRANTY_END", SqlDbType.DateTime );
            paramSQLardetail[66] = new SqlParameter("@FAILURE_DATE", SqlDbType.DateTime );
            paramSQLardetail[67] = new SqlParameter("@REPAIR_DATE", SqlDbType.DateTime );
            paramSQLardetail[68] = new SqlParameter("@CLAIM_AMOUNT", SqlDbType.Decimal );
            paramSQLardetail[69] = new SqlParameter("@EQUIPMENT_CODE", SqlDbType.VarChar,25);
            paramSQLardetail[70] = new SqlParameter("@EQUIPMENT_SERL", SqlDbType.VarChar,20);
            paramSQLardetail[71] = new SqlParameter("@STAMP_DUTY", SqlDbType.Decimal );
            paramSQLardetail[72] = new SqlParameter("@PROMO_PRICE", SqlDbType.VarChar,1);
            paramSQLardetail[73] = new SqlParameter("@CONV_FACT_BASE", SqlDbType.Decimal );
            paramSQLardetail[74] = new SqlParameter("@ALT_QTY_ENTERED", SqlDbType.Decimal );
            paramSQLardetail[75] = new SqlParameter("@ORIGINAL_LINE", SqlDbType.Decimal );
            paramSQLardetail[76] = new SqlParameter("@ORIGINAL_QTY", SqlDbType.Decimal );
            // Slot 77 is the only Int column besides RECNUM, so SUB_REASON_CODE and indexer
            // position 78 read it with Convert.ToInt32.
            paramSQLardetail[77] = new SqlParameter("@SUB_REASON_CODE", SqlDbType.Int );
            paramSQLardetail[78] = new SqlParameter("@SUB_REASON_DESC", SqlDbType.VarChar,50);
            paramSQLardetail[79] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal );
            paramSQLardetail[80] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal );
            paramSQLardetail[81] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal );
            paramSQLardetail[82] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal );
            paramSQLardetail[83] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal );
            paramSQLardetail[84] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal );
            paramSQLardetail[85] = new SqlParameter("@SPARE_NUM_6", SqlDbType.Decimal );
            paramSQLardetail[86] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime );
            paramSQLardetail[87] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar,100);
            // Slot 88 is the last of the 89 parameters; indexer position 89 reaches it because
            // positions after the combined column are shifted by one.
            paramSQLardetail[88] = new SqlParameter("@SALESMAN", SqlDbType.VarChar,5);

            // Must come after every slot is created. It gives each parameter a non-null value, so
            // the getters, which call ToString or Convert on Value, work on a freshly built
            // instance.
            Clear();
        }

        /// <summary>
        /// Reads slot 0 through Convert.ToInt32, so the 0 written by Clear comes back as 0; the
        /// setter stores the int unchanged.
        /// </summary>
        public int RECNUM
        {
        	get 
	        { 
		        return Convert.ToInt32(paramSQLardetail[0].Value);
	        }
        	set 
	        {
                paramSQLardetail[0].Value = value;
	        }
	
        }

        /// <summary>
        /// String getters return the stored value with trailing spaces removed, so a value set as
        /// "B1   " reads back as "B1" while the padded text stays in the parameter.
        /// </summary>
        public string BRANCH
        {
        	get 
	        { 
		        return (paramSQLardetail[1].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[1].Value = value;
	        }
	
        }

        /// <summary>
        /// Slot 2. The setter stores any string as given, and storing null makes this getter throw,
        /// because it calls ToString on the value.
        /// </summary>
        public string DEBTOR
        {
        	get 
	        { 
		        return (paramSQLardetail[2].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[2].Value = value;
	        }
	
        }

        /// <summary>
        /// Slot 3. Only trailing spaces are trimmed on read, so "  T1 " reads back as "  T1".
        /// </summary>
        public string TRAN_NO
        {
        	get 
	        { 
		        return (paramSQLardetail[3].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[3].Value = value; 
	        }
	
        }

        /// <summary>
        /// Decimal getters convert whatever the slot holds with Convert.ToDecimal; after Clear that
        /// is a boxed int 0, which converts to 0m.
        /// </summary>
        public decimal LINE_NO
        {
        	get 
	        { 
		        return Convert.ToDecimal(paramSQLardetail[4].Value);
	        }
        	set 
	        {
                paramSQLardetail[4].Value = value;
	        }
	
        }

        /// <summary>
        /// The single-character columns L_TYPE to L_PRINT occupy slots 5 to 8 and the same indexer
        /// positions, since the one-place shift only starts after position 11.
        /// </summary>
        public string L_TYPE
        {
        	get 
	        { 
		        return (paramSQLardetail[5].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[5].Value = value;
	        }
	
        }

        public string L_SRL
        {
        	get 
	        { 
		        return (paramSQLardetail[6].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[6].Value = value;
	        }
	
        }

        public string L_HIST
        {
        	get 
	        { 
		        return (paramSQLardetail[7].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[7].Value = value;
	        }
	
        }

        public string L_PRINT
        {
        	get 
	        { 
		        return (paramSQLardetail[8].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[8].Value = value;
	        }
	
        }

        public decimal JOB_LINE
        {
        	get 
	        { 
		        return Convert.ToDecimal(paramSQLardetail[9].Value);
	        }
        	set 
	        {
                paramSQLardetail[9].Value = value;
	        }
	
        }

        /// <summary>
        /// Slot 10 is the last column whose indexer position equals its slot number; position 11 is
        /// the combined column.
        /// </summary>
        public string ORDER_NO
        {
        	get 
	        { 
		        return (paramSQLardetail[10].Value.ToString().TrimEnd());
	        }
        	set 
	        {
                paramSQLardetail[10].Value = value;
	        }
	
        }

        /// <summary>
        /// Combined key over two stored columns: the first five characters are the warehouse and
        /// the rest is the item. It has no parameter slot; it is position 11 of the indexer and the
        /// entry in overlapFieldNumbers.
        /// </summary>
        public string WH_AND_ITEM
        {
	        get 
	        { 
                // The warehouse is padded or cut to exactly five characters and the item is padded
                // to 25 and then trimmed. So warehouse "W1" with item "ABC" gives "W1   ABC", and
                // an empty item yields just the padded warehouse.
                return (WAREHOUSE.PadRight(5).Substring(0, 5) + ITEM.PadRight(25).Substring(0,25).TrimEnd() ) ;
	        }
	        set 
	        {
                // The incoming text is padded to 30 characters and its first five become
                // WAREHOUSE. The current warehouse text is removed before the insert, so it never
                // appears in the result; "W1   ABC" stores "W1   ". A null value throws here
                // before either column changes.
                WAREHOUSE = (WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5 + 25)).Substring(0, 5));
                // Characters 5 to 29 of the padded text become ITEM, always 25 characters with
                // trailing spaces, so "W1   ABC" stores "ABC" followed by 22 spaces. Text beyond
                // 30 characters is dropped, and the old item text never reaches the result.
                ITEM = (ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(5 + 25)).Substring(5, 25));
	        }
        }

        /// <summary>
        /// Slot 11, which the indexer reaches at position 12 because position 11 is the combined
        /// column.
        /// </summary>
        public string WAREHOUSE
        {
	        get 
	        { 
                return (paramSQLardetail[11].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[11].Value = value;
	        }
        }

        /// <summary>
        /// Slot 12, indexer position 13. WH_AND_ITEM writes it padded to 25 characters, which this
        /// getter trims again.
        /// </summary>
        public string ITEM
        {
	        get 
	        { 
                return (paramSQLardetail[12].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[12].Value = value;
	        }
        }

        /// <summary>
        /// Slot 13, indexer position 14, declared with a size of 60 characters.
        /// </summary>
        public string DESCRIPTION
        {
	        get 
	        { 
                return (paramSQLardetail[13].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[13].Value = value;
	        }
        }


        /// <summary>
        /// First of the plain decimal columns. If the indexer stored a string such as "2.5" here,
        /// Convert.ToDecimal parses it using the current culture, and unparseable text throws
        /// FormatException on read.
        /// </summary>
        public decimal WEIGHT
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[14].Value);
	        }
	        set 
	        {
                paramSQLardetail[14].Value = value;
	        }
        }


        public decimal VOLUME
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[15].Value);
	        }
	        set 
	        {
                paramSQLardetail[15].Value = value;
	        }
        }


        /// <summary>
        /// Stored apart from QUANTITY and BO_QTY; nothing in this class derives one quantity from
        /// the others or keeps them consistent.
        /// </summary>
        public decimal ORD_QTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[16].Value);
	        }
	        set 
	        {
                paramSQLardetail[16].Value = value;
	        }
        }


        public decimal QUANTITY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[17].Value);
	        }
	        set 
	        {
                paramSQLardetail[17].Value = value;
	        }
        }

         /// <summary>
         /// Positional access to every column: positions 0 to 10 match the slot numbers, 11 is the
         /// combined warehouse-and-item value, and 12 to 89 map to slot position minus one. Reads
         /// return boxed values with the same conversions the typed properties use.
         /// </summary>
         public object this[int index]
        {
           get 
            { 
                int i = index;
	        switch (i)
	        {
                 case 0:
		        return Convert.ToInt32(paramSQLardetail[0].Value);
                 case 1:
		        return (paramSQLardetail[1].Value.ToString().TrimEnd());
                 case 2:
		        return (paramSQLardetail[2].Value.ToString().TrimEnd());
                 case 3:
		        return (paramSQLardetail[3].Value.ToString().TrimEnd());
                 case 4:
		        return Convert.ToDecimal(paramSQLardetail[4].Value);
                 case 5:
		        return (paramSQLardetail[5].Value.ToString().TrimEnd());
                 case 6:
		        return (paramSQLardetail[6].Value.ToString().TrimEnd());
                 case 7:
		        return (paramSQLardetail[7].Value.ToString().TrimEnd());
                 case 8:
		        return (paramSQLardetail[8].Value.ToString().TrimEnd());
                 case 9:
		        return Convert.ToDecimal(paramSQLardetail[9].Value);
                 case 10:
		        return (paramSQLardetail[10].Value.ToString().TrimEnd());
                 // Position 11 has no slot; it is built from the WAREHOUSE and ITEM properties
                 // exactly as WH_AND_ITEM builds it.
                 case 11:
                return (WAREHOUSE.PadRight(5).Substring(0, 5) + ITEM.PadRight(25).Substring(0, 25).TrimEnd());
                 // From here on each position reads the slot one lower, so position 13 returns
                 // slot 12 (ITEM) and position 89 returns slot 88 (SALESMAN).
                 case 12:
		        return (paramSQLardetail[11].Value.ToString().TrimEnd());
                 case 13:
		        return (paramSQLardetail[12].Value.ToString().TrimEnd());
                 case 14:
		        return (paramSQLardetail[13].Value.ToString().TrimEnd());
                 case 15:
		        return Convert.ToDecimal(paramSQLardetail[14].Value);
                 case 16:
		        return Convert.ToDecimal(paramSQLardetail[15].Value);
                 case 17:
		        return Convert.ToDecimal(paramSQLardetail[16].Value);
                 case 18:
		        return Convert.ToDecimal(paramSQLardetail[17].Value);
                 case 19:
		        return Convert.ToDecimal(paramSQLardetail[18].Value);
                 case 20:
		        return Convert.ToDecimal(paramSQLardetail[19].Value);
                 case 21:
		        return Convert.ToDecimal(paramSQLardetail[20].Value);
                 // Date positions return a DateTime via Convert.ToDateTime; after Clear the value
                 // is _baseDate.
                 case 22:
		        return Convert.ToDateTime(paramSQLardetail[21].Value);
                 case 23:
		        return Convert.ToDecimal(paramSQLardetail[22].Value);
                 case 24:
		        return Convert.ToDecimal(paramSQLardetail[23].Value);
                 case 25:
		        return Convert.ToDecimal(paramSQLardetail[24].Value);
                 case 26:
		        return Convert.ToDecimal(paramSQLardetail[25].Value);
                 case 27:
		        return Convert.ToDecimal(paramSQLardetail[26].Value);
                 case 28:
		        return Convert.ToDecimal(paramSQLardetail[27].Value);
                 case 29:
		        return Convert.ToDecimal(paramSQLardetail[28].Value);
                 case 30:
		        return Convert.ToDecimal(paramSQLardetail[29].Value);
                 case 31:
		        return Convert.ToDecimal(paramSQLardetail[30].Value);
                 case 32:
		        return Convert.ToDecimal(paramSQLardetail[31].Value);
                 case 33:
		        return Convert.ToDecimal(paramSQLardetail[32].Value);
                 case 34:
		        return Convert.ToDecimal(paramSQLardetail[33].Value);
                 case 35:
		        return Convert.ToDecimal(paramSQLardetail[34].Value);
                 case 36:
		        return (paramSQLardetail[35].Value.ToString().TrimEnd());
                 case 37:
		        return (paramSQLardetail[36].Value.ToString().TrimEnd());
                 case 38:
		        return (paramSQLardetail[37].Value.ToString().TrimEnd());
                 case 39:
		        return (paramSQLardetail[38].Value.ToString().TrimEnd());
                 case 40:
		        return (paramSQLardetail[39].Value.ToString().TrimEnd());
                 case 41:
		        return (paramSQLardetail[40].Value.ToString().TrimEnd());
                 case 42:
		        return Convert.ToDecimal(paramSQLardetail[41].Value);
                 case 43:
		        return (paramSQLardetail[42].Value.ToString().TrimEnd());
                 case 44:
		        return (paramSQLardetail[43].Value.ToString().TrimEnd());
                 case 45:
		        return Convert.ToDecimal(paramSQLardetail[44].Value);
                 case 46:
		        return (paramSQLardetail[45].Value.ToString().TrimEnd());
                 case 47:
		        return (paramSQLardetail[46].Value.ToString().TrimEnd());
                 case 48:
		        return (paramSQLardetail[47].Value.ToString().TrimEnd());
                 case 49:
		        return (paramSQLardetail[48].Value.ToString().TrimEnd());
                 case 50:
		        return (paramSQLardetail[49].Value.ToString().TrimEnd());
                 case 51:
		        return Convert.ToDecimal(paramSQLardetail[50].Value);
                 case 52:
		        return (paramSQLardetail[51].Value.ToString().TrimEnd());
                 case 53:
		        return Convert.ToDecimal(paramSQLardetail[52].Value);
                 case 54:
		        return Convert.ToDecimal(paramSQLardetail[53].Value);
                 case 55:
		        return Convert.ToDecimal(paramSQLardetail[54].Value);
                 case 56:
		        return Convert.ToDecimal(paramSQLardetail[55].Value);
                 case 57:
		        return Convert.ToDecimal(paramSQLardetail[56].Value);
                 case 58:
		        return Convert.ToDecimal(paramSQLardetail[57].Value);
                 case 59:
		        return (paramSQLardetail[58].Value.ToString().TrimEnd());
                 case 60:
		        return (paramSQLardetail[59].Value.ToString().TrimEnd());
                 case 61:
		        return (paramSQLardetail[60].Value.ToString().TrimEnd());
                 case 62:
		        return (paramSQLardetail[61].Value.ToString().TrimEnd());
                 case 63:
		        return (paramSQLardetail[62].Value.ToString().TrimEnd());
                 case 64:
		        return (paramSQLardetail[63].Value.ToString().TrimEnd());
                 case 65:
		        return Convert.ToDateTime(paramSQLardetail[64].Value);
                 case 66:
		        return Convert.ToDateTime(paramSQLardetail[65].Value);
                 case 67:
		        return Convert.ToDateTime(paramSQLardetail[66].Value);
                 case 68:
		        return Convert.ToDateTime(paramSQLardetail[67].Value);
                 case 69:
		        return Convert.ToDecimal(paramSQLardetail[68].Value);
                 case 70:
		        return (paramSQLardetail[69].Value.ToString().TrimEnd());
                 case 71:
		        return (paramSQLardetail[70].Value.ToString().TrimEnd());
                 case 72:
		        return Convert.ToDecimal(paramSQLardetail[71].Value);
                 case 73:
		        return (paramSQLardetail[72].Value.ToString().TrimEnd());
                 case 74:
		        return Convert.ToDecimal(paramSQLardetail[73].Value);
                 case 75:
		        return Convert.ToDecimal(paramSQLardetail[74].Value);
                 case 76:
		        return Convert.ToDecimal(paramSQLardetail[75].Value);
                 case 77:
		        return Convert.ToDecimal(paramSQLardetail[76].Value);
                 case 78:
		        return Convert.ToInt32(paramSQLardetail[77].Value);
                 case 79:
		        return (paramSQLardetail[78].Value.ToString().TrimEnd());
                 case 80:
		        return Convert.ToDecimal(paramSQLardetail[79].Value);
                 case 81:
		        return Convert.ToDecimal(paramSQLardetail[80].Value);
                 case 82:
		        return Convert.ToDecimal(paramSQLardetail[81].Value);
                 case 83:
		        return Convert.ToDecimal(paramSQLardetail[82].Value);
                 case 84:
		        return Convert.ToDecimal(paramSQLardetail[83].Value);
                 case 85:
		        return Convert.ToDecimal(paramSQLardetail[84].Value);
                 case 86:
		        return Convert.ToDecimal(paramSQLardetail[85].Value);
                 case 87:
		        return Convert.ToDateTime(paramSQLardetail[86].Value);
                 case 88:
		        return (paramSQLardetail[87].Value.ToString().TrimEnd());
                 case 89:
		        return (paramSQLardetail[88].Value.ToString().TrimEnd());
	        	// Any position outside 0 to 89, including negatives, reads as an empty string
	        	// rather than throwing.
	        	default:
		        return (String.Empty);
            	}
		    }
		    // Stores the object as given, with no conversion apart from the date clamp, so a
		    // string assigned to a decimal position stays a string in the parameter until a getter
		    // converts it. There is no default case, so a position outside 0 to 89 is ignored
		    // without error.
		    set 
		    {
                int i = index;
               switch (i)
               {
		        case 0:
                    paramSQLardetail[0].Value = value;
                    return;
                case 1:
                    paramSQLardetail[1].Value = value;
                    return;
	
                case 2:
                    paramSQLardetail[2].Value = value;
                    return;
	
                case 3:
                    paramSQLardetail[3].Value = value;
                    return;
	
		        case 4:
                    paramSQLardetail[4].Value = value;
                    return;
                case 5:
                    paramSQLardetail[5].Value = value;
                    return;
	
                case 6:
                    paramSQLardetail[6].Value = value;
                    return;
	
                case 7:
                    paramSQLardetail[7].Value = value;
                    return;
	
		        case 8:
                    paramSQLardetail[8].Value = value;
                    return;
                case 9:
                    paramSQLardetail[9].Value = value;
                    return;
	
                case 10:
                    paramSQLardetail[10].Value = value;
                    return;
	
                // Splits the value into warehouse and item the same way as the WH_AND_ITEM setter,
                // writing through the WAREHOUSE and ITEM properties.
                case 11:
                    WAREHOUSE = (WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5 + 25)).Substring(0, 5));
                    ITEM = (ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(5 + 25)).Substring(5, 25));
                    return;

                case 12:
                    paramSQLardetail[11].Value = value;
                    return;
	
                case 13:
                    paramSQLardetail[12].Value = value;
                    return;
	
		        case 14:
                    paramSQLardetail[13].Value = value;
                    return;
                case 15:
                    paramSQLardetail[14].Value = value;
                    return;
	
                case 16:
                    paramSQLardetail[15].Value = value;
                    return;
	
                case 17:
                    paramSQLardetail[16].Value = value;
                    return;
	
		        case 18:
                    paramSQLardetail[17].Value = value;
                    return;
                case 19:
                    paramSQLardetail[18].Value = value;
                    return;
	
                case 20:
                    paramSQLardetail[19].Value = value;
                    return;
	
                case 21:
                    paramSQLardetail[20].Value = value;
                    return;
	
		        // The value is converted only for the comparison: if it is later than _sqlMinDate,
		        // the original object is stored, otherwise _sqlMinDate. A null converts to
		        // DateTime.MinValue and so stores _sqlMinDate, and text Convert.ToDateTime cannot
		        // parse throws before anything is stored.
		        case 22:
                    paramSQLardetail[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate ;
                    return;
                case 23:
                    paramSQLardetail[22].Value = value;
                    return;
	
                case 24:
                    paramSQLardetail[23].Value = value;
                    return;
	
                case 25:
                    paramSQLardetail[24].Value = value;
                    return;
	
		        case 26:
                    paramSQLardetail[25].Value = value;
                    return;
                case 27:
                    paramSQLardetail[26].Value = value;
                    return;
	
                case 28:
                    paramSQLardetail[27].Value = value;
                    return;
	
                case 29:
                    paramSQLardetail[28].Value = value;
                    return;
	
		        case 30:
                    paramSQLardetail[29].Value = value;
                    return;
                case 31:
                    paramSQLardetail[30].Value = value;
                    return;
	
                case 32:
                    paramSQLardetail[31].Value = value;
                    return;
	
                case 33:
                    paramSQLardetail[32].Value = value;
                    return;
	
		        case 34:
                    paramSQLardetail[33].Value = value;
                    return;
                case 35:
                    paramSQLardetail[34].Value = value;
                    return;
	
                case 36:
                    paramSQLardetail[35].Value = value;
                    return;
	
                case 37:
                    paramSQLardetail[36].Value = value;
                    return;
	
		        case 38:
                    paramSQLardetail[37].Value = value;
                    return;
                case 39:
                    paramSQLardetail[38].Value = value;
                    return;
	
                case 40:
                    paramSQLardetail[39].Value = value;
                    return;
	
                case 41:
                    paramSQLardetail[40].Value = value;
                    return;
	
		        case 42:
                    paramSQLardetail[41].Value = value;
                    return;
                case 43:
                    paramSQLardetail[42].Value = value;
                    return;
	
                case 44:
                    paramSQLardetail[43].Value = value;
                    return;
	
                case 45:
                    paramSQLardetail[44].Value = value;
                    return;
	
		        case 46:
                    paramSQLardetail[45].Value = value;
                    return;
                case 47:
                    paramSQLardetail[46].Value = value;
                    return;
	
                case 48:
                    paramSQLardetail[47].Value = value;
                    return;
	
                case 49:
                    paramSQLardetail[48].Value = value;
                    return;
	
		        case 50:
                    paramSQLardetail[49].Value = value;
                    return;
                case 51:
                    paramSQLardetail[50].Value = value;
                    return;
	
                case 52:
                    paramSQLardetail[51].Value = value;
                    return;
	
                case 53:
                    paramSQLardetail[52].Value = value;
                    return;
	
		        case 54:
                    paramSQLardetail[53].Value = value;
                    return;
                case 55:
                    paramSQLardetail[54].Value = value;
                    return;
	
                case 56:
                    paramSQLardetail[55].Value = value;
                    return;
	
                case 57:
                    paramSQLardetail[56].Value = value;
                    return;
	
		        case 58:
                    paramSQLardetail[57].Value = value;
                    return;
                case 59:
                    paramSQLardetail[58].Value = value;
                    return;
	
                case 60:
                    paramSQLardetail[59].Value = value;
                    return;
	
                case 61:
                    paramSQLardetail[60].Value = value;
                    return;
	
		        case 62:
                    paramSQLardetail[61].Value = value;
                    return;
                case 63:
                    paramSQLardetail[62].Value = value;
                    return;
	
                case 64:
                    paramSQLardetail[63].Value = value;
                    return;
	
                // Positions 65 to 68 are the warranty and repair dates in slots 64 to 67, clamped
                // the same way.
                case 65:
                    paramSQLardetail[64].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate ;
                    return;
		        case 66:
                    paramSQLardetail[65].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate ;
                    return;
	
                case 67:
                    paramSQLardetail[66].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate ;
                    return;
	
                case 68:
                    paramSQLardetail[67].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate ;
                    return;
	
                case 69:
                    paramSQLardetail[68].Value = value;
                    return;
	
                case 70:
                    paramSQLardetail[69].Value = value;
                    return;
	
		        case 71:
                    paramSQLardetail[70].Value = value;
                    return;
                case 72:
                    paramSQLardetail[71].Value = value;
                    return;
	
                case 73:
                    paramSQLardetail[72].Value = value;
                    return;
	
                case 74:
                    paramSQLardetail[73].Value = value;
                    return;
	
		        case 75:
                    paramSQLardetail[74].Value = value;
                    return;
                case 76:
                    paramSQLardetail[75].Value = value;
                    return;
	
                case 77:
                    paramSQLardetail[76].Value = value;
                    return;
	
                case 78:
                    paramSQLardetail[77].Value = value;
                    return;
	
		        case 79:
                    paramSQLardetail[78].Value = value;
                    return;
                case 80:
                    paramSQLardetail[79].Value = value;
                    return;
	
                case 81:
                    paramSQLardetail[80].Value = value;
                    return;
	
                case 82:
                    paramSQLardetail[81].Value = value;
                    return;
	
	            case 83:
                    paramSQLardetail[82].Value = value;
                    return;
                case 84:
                    paramSQLardetail[83].Value = value;
                    return;
	
                case 85:
                    paramSQLardetail[84].Value = value;
                    return;
	
                case 86:
                    paramSQLardetail[85].Value = value;
                    return;
	
		        // Position 87 is the spare date in slot 86, clamped the same way.
		        case 87:
                    paramSQLardetail[86].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate ;
                    return;
                case 88:
                    paramSQLardetail[87].Value = value;
                    return;
	
                // The last position writes slot 88; there is no position 90.
                case 89:
                    paramSQLardetail[88].Value = value;
                    return;
              }
            }
         }
 

        /// <summary>
        /// BO_QTY and the properties after it sit on slots 18 and up, so each one's indexer
        /// position is its slot plus one.
        /// </summary>
        public decimal BO_QTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[18].Value);
	        }
	        set 
	        {
                paramSQLardetail[18].Value = value;
	        }
        }


        /// <summary>
        /// CONV_FACTOR, ALT_QTY and ALT_QTY_ENTERED are independent slots; no conversion between
        /// quantities happens in this class.
        /// </summary>
        public decimal ALT_QTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[19].Value);
	        }
	        set 
	        {
                paramSQLardetail[19].Value = value;
	        }
        }


        public decimal CONV_FACTOR
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[20].Value);
	        }
	        set 
	        {
                paramSQLardetail[20].Value = value;
	        }
        }


        /// <summary>
        /// Returns the slot converted to DateTime, which is _baseDate after Clear.
        /// </summary>
        public DateTime DELIVERY_DATE
        {
	        get 
	        { 
                return Convert.ToDateTime (paramSQLardetail[21].Value);
	        }
	        set 
	        { 
                // Values not later than _sqlMinDate are replaced by it, so DateTime.MinValue is
                // stored as _sqlMinDate, while _baseDate and any later value pass through
                // unchanged.
                paramSQLardetail[21].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
	        }
        }


        public decimal DECIMAL_PLACES
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[22].Value);
	        }
	        set 
	        {
                paramSQLardetail[22].Value = value;
	        }
        }


        public decimal PRICE_CODE
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[23].Value);
	        }
	        set 
	        {
                paramSQLardetail[23].Value = value;
	        }
        }


        /// <summary>
        /// The Decimal parameters are declared without precision or scale, so this class applies no
        /// rounding; the getter returns the stored value as converted.
        /// </summary>
        public decimal PRICE
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[24].Value);
	        }
	        set 
	        {
                paramSQLardetail[24].Value = value;
	        }
        }


        public decimal GROSS
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[25].Value);
	        }
	        set 
	        {
                paramSQLardetail[25].Value = value;
	        }
        }


        public decimal TAX
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[26].Value);
	        }
	        set 
	        {
                paramSQLardetail[26].Value = value;
	        }
        }


        public decimal BULK_DISC_PERC
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[27].Value);
	        }
	        set 
	        {
                paramSQLardetail[27].Value = value;
	        }
        }


        public decimal DISC_PERCENT
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[28].Value);
	        }
	        set 
	        {
                paramSQLardetail[28].Value = value;
	        }
        }


        public decimal DISCOUNT
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[29].Value);
	        }
	        set 
	        {
                paramSQLardetail[29].Value = value;
	        }
        }


        public decimal TRADE_DISC_RATE
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[30].Value);
	        }
	        set 
	        {
                paramSQLardetail[30].Value = value;
	        }
        }


        public decimal TRADE_DISC_AMT
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[31].Value);
	        }
	        set 
	        {
                paramSQLardetail[31].Value = value;
	        }
        }


        /// <summary>
        /// Stored independently of PRICE, QUANTITY and the discount columns; nothing in this class
        /// calculates it from them.
        /// </summary>
        public decimal EXTENSION
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[32].Value);
	        }
	        set 
	        {
                paramSQLardetail[32].Value = value;
	        }
        }


        public decimal COST
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[33].Value);
	        }
	        set 
	        {
                paramSQLardetail[33].Value = value;
	        }
        }


        public decimal ORIG_COST
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[34].Value);
	        }
	        set 
	        {
                paramSQLardetail[34].Value = value;
	        }
        }


        /// <summary>
        /// One-character flag columns like this one are plain trimmed strings; nothing here
        /// restricts the values they hold.
        /// </summary>
        public string CHARGE_TYPE
        {
	        get 
	        { 
                return (paramSQLardetail[35].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[35].Value = value;
	        }
        }

        public string DISSECTION
        {
	        get 
	        { 
                return (paramSQLardetail[36].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[36].Value = value;
	        }
        }

        public string DISSECTION_COS
        {
	        get 
	        { 
                return (paramSQLardetail[37].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[37].Value = value;
	        }
        }

        public string COST_HEAD
        {
	        get 
	        { 
                return (paramSQLardetail[38].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[38].Value = value;
	        }
        }

        public string BACK_ORDER
        {
	        get 
	        { 
                return (paramSQLardetail[39].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[39].Value = value;
	        }
        }

        public string NR_VOID
        {
	        get 
	        { 
                return (paramSQLardetail[40].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[40].Value = value;
	        }
        }


        public decimal NR_DLYSUM_RN
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[41].Value);
	        }
	        set 
	        {
                paramSQLardetail[41].Value = value;
	        }
        }

        public string NR_TRADE_DISC
        {
	        get 
	        { 
                return (paramSQLardetail[42].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[42].Value = value;
	        }
        }

        public string NR_VOIDED_CODE
        {
	        get 
	        { 
                return (paramSQLardetail[43].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[43].Value = value;
	        }
        }


        public decimal NR_VOIDED_QTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[44].Value);
	        }
	        set 
	        {
                paramSQLardetail[44].Value = value;
	        }
        }

        public string SUPP_SA_EXTRA
        {
	        get 
	        { 
                return (paramSQLardetail[45].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[45].Value = value;
	        }
        }

        public string UPDATE_SA_QTY
        {
	        get 
	        { 
                return (paramSQLardetail[46].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[46].Value = value;
	        }
        }

        public string CANCELLED
        {
	        get 
	        { 
                return (paramSQLardetail[47].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[47].Value = value;
	        }
        }

        public string PRICE_OVERRIDE
        {
	        get 
	        { 
                return (paramSQLardetail[48].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[48].Value = value;
	        }
        }

        public string REJECT_CODE
        {
	        get 
	        { 
                return (paramSQLardetail[49].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[49].Value = value;
	        }
        }


        public decimal MD_COMMISSION
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[50].Value);
	        }
	        set 
	        {
                paramSQLardetail[50].Value = value;
	        }
        }

        public string USED_PRICE
        {
	        get 
	        { 
                return (paramSQLardetail[51].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[51].Value = value;
	        }
        }


        public decimal CUST_PRICE
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[52].Value);
	        }
	        set 
	        {
                paramSQLardetail[52].Value = value;
	        }
        }


        public decimal CUST_ORD_QTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[53].Value);
	        }
	        set 
	        {
                paramSQLardetail[53].Value = value;
	        }
        }


        public decimal CUST_SHIP_QTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[54].Value);
	        }
	        set 
	        {
                paramSQLardetail[54].Value = value;
	        }
        }


        public decimal CUST_VOLUME
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[55].Value);
	        }
	        set 
	        {
                paramSQLardetail[55].Value = value;
	        }
        }


        public decimal CUST_DEC_PLACES
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[56].Value);
	        }
	        set 
	        {
                paramSQLardetail[56].Value = value;
	        }
        }


        public decimal PRICING_UNIT
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[57].Value);
	        }
	        set 
	        {
                paramSQLardetail[57].Value = value;
	        }
        }


        public string REASON_CODE
        {
	        get 
	        { 
                return (paramSQLardetail[58].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[58].Value = value;
	        }
        }

        public string REASON_SUBCODE
        {
	        get 
	        { 
                return (paramSQLardetail[59].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[59].Value = value;
	        }
        }

        public string CONTRACT_PRICE
        {
	        get 
	        { 
                return (paramSQLardetail[60].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[60].Value = value;
	        }
        }

        public string WARRANTY
        {
	        get 
	        { 
                return (paramSQLardetail[61].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[61].Value = value;
	        }
        }

        public string WARRANTY_LINK
        {
	        get 
	        { 
                return (paramSQLardetail[62].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[62].Value = value;
	        }
        }

        public string WARRANTY_SERIAL
        {
	        get 
	        { 
                return (paramSQLardetail[63].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[63].Value = value;
	        }
        }


        /// <summary>
        /// Warranty dates use the same clamp as DELIVERY_DATE, so an empty date holds _sqlMinDate
        /// when it is set through here but _baseDate after Clear.
        /// </summary>
        public DateTime WARRANTY_START
        {
	        get 
	        { 
                return Convert.ToDateTime(paramSQLardetail[64].Value);
	        }
	        set 
	        { 
                paramSQLardetail[64].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
	        }
        }


        public DateTime WARRANTY_END
        {
	        get 
	        { 
                return Convert.ToDateTime(paramSQLardetail[65].Value);
	        }
	        set 
	        { 
                paramSQLardetail[65].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
	        }
        }


        public DateTime FAILURE_DATE
        {
	        get 
	        { 
                return Convert.ToDateTime(paramSQLardetail[66].Value);
	        }
	        set 
	        { 
                paramSQLardetail[66].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
	        }
        }


        public DateTime REPAIR_DATE
        {
	        get 
	        { 
                return Convert.ToDateTime(paramSQLardetail[67].Value);
	        }
	        set 
	        { 
                paramSQLardetail[67].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
	        }
        }


        public decimal CLAIM_AMOUNT
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[68].Value);
	        }
	        set 
	        {
                paramSQLardetail[68].Value = value;
	        }
        }

        public string EQUIPMENT_CODE
        {
	        get 
	        { 
                return (paramSQLardetail[69].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[69].Value = value;
	        }
        }

        public string EQUIPMENT_SERL
        {
	        get 
	        { 
                return (paramSQLardetail[70].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[70].Value = value;
	        }
        }


        public decimal STAMP_DUTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[71].Value);
	        }
	        set 
	        {
                paramSQLardetail[71].Value = value;
	        }
        }

        public string PROMO_PRICE
        {
	        get 
	        { 
                return (paramSQLardetail[72].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[72].Value = value;
	        }
        }


        public decimal CONV_FACT_BASE
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[73].Value);
	        }
	        set 
	        {
                paramSQLardetail[73].Value = value;
	        }
        }


        public decimal ALT_QTY_ENTERED
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[74].Value);
	        }
	        set 
	        {
                paramSQLardetail[74].Value = value;
	        }
        }


        public decimal ORIGINAL_LINE
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[75].Value);
	        }
	        set 
	        {
                paramSQLardetail[75].Value = value;
	        }
        }


        public decimal ORIGINAL_QTY
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[76].Value);
	        }
	        set 
	        {
                paramSQLardetail[76].Value = value;
	        }
        }


        /// <summary>
        /// Read with Convert.ToInt32, so a decimal stored through indexer position 78 is rounded to
        /// even on read, for example 2.5 reads back as 2.
        /// </summary>
        public int SUB_REASON_CODE
        {
	        get 
	        { 
                return Convert.ToInt32 (paramSQLardetail[77].Value);
	        }
	        set 
	        {
                paramSQLardetail[77].Value = value;
	        }
        }

        /// <summary>
        /// Text stored separately from SUB_REASON_CODE; setting one does not change the other.
        /// </summary>
        public string SUB_REASON_DESC
        {
	        get 
	        { 
                return (paramSQLardetail[78].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[78].Value = value;
	        }
        }


        public decimal EDIT_STATUS
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[79].Value);
	        }
	        set 
	        {
                paramSQLardetail[79].Value = value;
	        }
        }


        /// <summary>
        /// The six spare decimals use slots 80 to 85 and indexer positions 81 to 86, and Clear sets
        /// them to 0 like the other numbers.
        /// </summary>
        public decimal SPARE_NUM_1
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[80].Value);
	        }
	        set 
	        {
                paramSQLardetail[80].Value = value;
	        }
        }


        public decimal SPARE_NUM_2
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[81].Value);
	        }
	        set 
	        {
                paramSQLardetail[81].Value = value;
	        }
        }


        public decimal SPARE_NUM_3
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[82].Value);
	        }
	        set 
	        {
                paramSQLardetail[82].Value = value;
	        }
        }


        public decimal SPARE_NUM_4
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[83].Value);
	        }
	        set 
	        {
                paramSQLardetail[83].Value = value;
	        }
        }


        public decimal SPARE_NUM_5
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[84].Value);
	        }
	        set 
	        {
                paramSQLardetail[84].Value = value;
	        }
        }


        public decimal SPARE_NUM_6
        {
	        get 
	        { 
                return Convert.ToDecimal (paramSQLardetail[85].Value);
	        }
	        set 
	        {
                paramSQLardetail[85].Value = value;
	        }
        }


        /// <summary>
        /// Clamped like the other dates; Clear puts _baseDate here, as it does in every date slot.
        /// </summary>
        public DateTime SPARE_DATE_1
        {
	        get 
	        { 
                return Convert.ToDateTime(paramSQLardetail[86].Value);
	        }
	        set 
	        { 
                paramSQLardetail[86].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
	        }
        }


        /// <summary>
        /// Slot 87, the widest text parameter at 100 characters; indexer position 88.
        /// </summary>
        public string SPARE_STR
        {
	        get 
	        { 
                return (paramSQLardetail[87].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[87].Value = value;
	        }
        }

        /// <summary>
        /// Slot 88, the last one, reached by indexer position 89.
        /// </summary>
        public string SALESMAN
        {
	        get 
	        { 
                return (paramSQLardetail[88].Value.ToString().TrimEnd());
	        }
	        set 
	        {
                paramSQLardetail[88].Value = value;
	        }
        }



	    /// <summary>
	    /// Resets each slot to its empty value, writing directly so the date clamp is not involved:
	    /// 0 for numbers, an empty string for text and _baseDate for dates. It also clears _status
	    /// and _found, so Reread will not fetch until a new Find or Save succeeds. The table number
	    /// and open state are left alone.
	    /// </summary>
	    public override void Clear()
        {
            // Numeric slots get a boxed int 0 whether the parameter is Int or Decimal; the
            // getters' Convert calls turn it into the declared type.
            paramSQLardetail[0].Value = 0;
            paramSQLardetail[1].Value = String.Empty; 
            paramSQLardetail[2].Value = String.Empty; 
            paramSQLardetail[3].Value = String.Empty; 
            paramSQLardetail[4].Value = 0;
            paramSQLardetail[5].Value = String.Empty; 
            paramSQLardetail[6].Value = String.Empty; 
            paramSQLardetail[7].Value = String.Empty; 
            paramSQLardetail[8].Value = String.Empty; 
            paramSQLardetail[9].Value = 0;
            paramSQLardetail[10].Value = String.Empty; 
            paramSQLardetail[11].Value = String.Empty; 
            paramSQLardetail[12].Value = String.Empty; 
            paramSQLardetail[13].Value = String.Empty; 
            paramSQLardetail[14].Value = 0;
            paramSQLardetail[15].Value = 0;
            paramSQLardetail[16].Value = 0;
            paramSQLardetail[17].Value = 0;
            paramSQLardetail[18].Value = 0;
            paramSQLardetail[19].Value = 0;
            paramSQLardetail[20].Value = 0;
            paramSQLardetail[21].Value = _baseDate;
            paramSQLardetail[22].Value = 0;
            paramSQLardetail[23].Value = 0;
            paramSQLardetail[24].Value = 0;
            paramSQLardetail[25].Value = 0;
            paramSQLardetail[26].Value = 0;
            paramSQLardetail[27].Value = 0;
            paramSQLardetail[28].Value = 0;
            paramSQLardetail[29].Value = 0;
            paramSQLardetail[30].Value = 0;
            paramSQLardetail[31].Value = 0;
            paramSQLardetail[32].Value = 0;
            paramSQLardetail[33].Value = 0;
            paramSQLardetail[34].Value = 0;
            paramSQLardetail[35].Value = String.Empty; 
            paramSQLardetail[36].Value = String.Empty; 
            paramSQLardetail[37].Value = String.Empty; 
            paramSQLardetail[38].Value = String.Empty; 
            paramSQLardetail[39].Value = String.Empty; 
            paramSQLardetail[40].Value = String.Empty; 
            paramSQLardetail[41].Value = 0;
            paramSQLardetail[42].Value = String.Empty; 
            paramSQLardetail[43].Value = String.Empty; 
            paramSQLardetail[44].Value = 0;
            paramSQLardetail[45].Value = String.Empty; 
            paramSQLardetail[46].Value = String.Empty; 
            paramSQLardetail[47].Value = String.Empty; 
            paramSQLardetail[48].Value = String.Empty; 
            paramSQLardetail[49].Value = String.Empty; 
            paramSQLardetail[50].Value = 0;
            paramSQLardetail[51].Value = String.Empty; 
            paramSQLardetail[52].Value = 0;
            paramSQLardetail[53].Value = 0;
            paramSQLardetail[54].Value = 0;
            paramSQLardetail[55].Value = 0;
            paramSQLardetail[56].Value = 0;
            paramSQLardetail[57].Value = 0;
            paramSQLardetail[58].Value = String.Empty; 
            paramSQLardetail[59].Value = String.Empty; 
            paramSQLardetail[60].Value = String.Empty;
            paramSQLardetail[61].Value = String.Empty; 
            paramSQLardetail[62].Value = String.Empty; 
            paramSQLardetail[63].Value = String.Empty; 
            paramSQLardetail[64].Value = _baseDate;
            paramSQLardetail[65].Value = _baseDate;
            paramSQLardetail[66].Value = _baseDate;
            paramSQLardetail[67].Value = _baseDate;
            paramSQLardetail[68].Value = 0;
            paramSQLardetail[69].Value = String.Empty; 
            paramSQLardetail[70].Value = String.Empty; 
            paramSQLardetail[71].Value = 0;
            paramSQLardetail[72].Value = String.Empty; 
            paramSQLardetail[73].Value = 0;
            paramSQLardetail[74].Value = 0;
            paramSQLardetail[75].Value = 0;
            paramSQLardetail[76].Value = 0;
            paramSQLardetail[77].Value = 0;
            paramSQLardetail[78].Value = String.Empty; 
            paramSQLardetail[79].Value = 0;
            paramSQLardetail[80].Value = 0;
            paramSQLardetail[81].Value = 0;
            paramSQLardetail[82].Value = 0;
            paramSQLardetail[83].Value = 0;
            paramSQLardetail[84].Value = 0;
            paramSQLardetail[85].Value = 0; 
            paramSQLardetail[86].Value = _baseDate; 
            paramSQLardetail[87].Value = String.Empty; 
            paramSQLardetail[88].Value = String.Empty; 
            _status = false;
            _found = false;
	    }
         /// <summary>
         /// Only resets the flags and sets the open status to 0. It makes no SqlInterface call and
         /// keeps _tableNumber, and the buffer still holds the last row.
         /// </summary>
         public override void Close()
        {
            _status = false;
            _found = false;
		    _fileIsOpen = false;
            _openStatus = 0;
	    }
         /// <summary>
         /// Asks SqlInterface to delete using the current buffer and table number. The call's
         /// result is not captured, so the buffer is marked not found whatever the outcome.
         /// </summary>
         public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLardetail, _tableNumber); 
            _status = false; 
            _found = false;
        }
         /// <summary>
         /// Each shorter FileDef overload supplies throwaway locals for the outputs the caller did
         /// not ask for and forwards to the seven-argument version, so every overload shares one
         /// implementation.
         /// </summary>
         public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0, NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
         public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0, RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
         public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0, Flags = 0, FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
         public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0, FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
         public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
         public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            String CompressionTable = String.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
         /// <summary>
         /// Row count, capacity, column count and row length come from SqlInterface for this table;
         /// the remaining outputs are fixed here.
         /// </summary>
         public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref String CompressionTable)
        {
            // Flags is set to 0, FileVersion to 1 and CompressionTable to empty, whatever the
            // caller passed in.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = String.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	    }
        /// <summary>
        /// Forwards with a local FileMode whose value is then discarded.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports the table name and the status fields without touching the database, so
        /// OpenStatus reflects the last Open, Find, Close or ZeroFile.
        /// </summary>
        public override void FileStat(ref String Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
         /// <summary>
         /// relativeOperator and index are handed to SqlGetRecord unchanged. On success the fetched
         /// row fills the buffer, and FOUND, Found() and _status all report the same result.
         /// </summary>
         public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLardetail, _tableNumber, relativeOperator, index);
            _status = _found;
            // A miss leaves _openStatus as it was; only a hit moves it to 3.
            if (_found) _openStatus = 3;
            FOUND = _found;
        }
         /// <summary>
         /// Must run before any record operation: it gets the table number from SqlInterface and
         /// sets the open status to 1. _found is not cleared here.
         /// </summary>
         public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("ardetail");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }
         public override void Relate()
        {
            // Nothing to do
	    }
         /// <summary>
         /// Refreshes the buffer from the database only while _status is true. Otherwise no call is
         /// made and _status simply takes the current value of _found.
         /// </summary>
         public override void Reread()
        {
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLardetail,_tableNumber);
            _status = _found;
	    }
         /// <summary>
         /// Writes the whole buffer through SqlPutRecord, and its boolean result becomes both
         /// _found and _status, so a failed save also stops Reread from fetching.
         /// </summary>
         public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLardetail,_tableNumber); 
            _status = _found;
	    }
         /// <summary>
         /// Delegates to SqlInterface.SqlUnlock without a table number, so what gets unlocked is
         /// decided there.
         /// </summary>
         public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
         /// <summary>
         /// Empties the table, marks nothing found, sets the open status back to 1 and clears the
         /// buffer, so no row from before the truncate stays in memory. It ends in the same state
         /// whatever the truncate call returns.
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
        /// Hands dt and the current buffer to Utilities to add a row built from this record's
        /// values.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLardetail);
        }

        /// <summary>
        /// The column count passed is 89 slots plus the one overlapping column, 90 in all, so the
        /// combined warehouse-and-item column is counted in the lookup against
        /// SqlInterface.NexusFieldNames for this table.
        /// </summary>
        public bool Contains(String ColumnName)
        {
            return (Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardetail.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Hands _fileName and the parameter buffer to Utilities, which builds the table from them.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return (Utilities.CreateDataTable(_fileName, ref paramSQLardetail));
        }

        /// <summary>
        /// Reports the result of the last Find, Save or Reread, or false after Clear, Close, Delete
        /// or ZeroFile.
        /// </summary>
        public Boolean Found()
        {
            return (_found);
        }

        /// <summary>
        /// Utilities gets only the column name and the parameter array, so the answer rests on the
        /// sizes declared in the constructor.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return (Utilities.MaxLength(ColumnName, ref paramSQLardetail));
        }

        /// <summary>
        /// Uses the same 89 + 1 column count as Contains.
        /// </summary>
        public int Ordinal(String ColumnName)
        {
            return (Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLardetail.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Passes only the buffer, so the result rests on how each parameter was declared in the
        /// constructor, where the decimals carry no explicit precision.
        /// </summary>
        public int Precision(String ColumnName)
        {
            return (Utilities.Precision(ColumnName, ref paramSQLardetail));
        }

        /// <summary>
        /// Like Precision, this is answered from the declared parameters alone.
        /// </summary>
        public int Scale(String ColumnName)
        {
            return (Utilities.Scale(ColumnName, ref paramSQLardetail));
        }

        /// <summary>
        /// Returns the handle from Open, or 0 if Open has not run on this instance.
        /// </summary>
        public int TableNumber()
        {
            return (_tableNumber);
        }
    }
}
