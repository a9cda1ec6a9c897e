/*
 * Holds one row of the smbkgdtl SQL table in memory and moves it to and from the database through
 * a shared SqlInterface. Each of the 103 columns lives in a fixed slot of a SqlParameter array,
 * and the typed properties, the integer indexer and Clear all read or write those same slots, so
 * slot numbers must agree everywhere. Open must run first, because it obtains the table number
 * that Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and Ordinal pass along. The _found
 * and _status flags record whether the last read or write through SqlInterface reported success,
 * and several methods test or reset them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

  namespace Brarara
{
    /// <summary>
    /// Table wrapper whose public surface is the AbstractTable overrides plus one typed property
    /// per column; no method here talks to the database itself, and every open, read, write,
    /// delete, truncate, unlock and size query is handed to the SqlInterface given to the
    /// constructor, together with the parameter array or the table number.
    /// </summary>
    public class Smbkgdtl : AbstractTable
    {
        /// <summary>
        /// Gateway for every database call made by this class; it is taken from the constructor
        /// argument and also supplies the NexusFieldNames list that Contains and Ordinal search.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and back to false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// True when the last Find, Save or attempted Reread reported success; Clear, Close, Delete
        /// and ZeroFile reset it to false, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Mirrors _found after Find, Save and Reread, and is the flag Reread checks before it asks
        /// for a fresh copy; Open sets it false without touching _found.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every later call that reaches the
        /// table; it holds 0 until Open has run.
        /// </summary>
        internal int _tableNumber;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Current row, one SqlParameter per column with the slot number equal to the column
        /// position, RECNUM in slot 0 through SPARE_STR in slot 102; the database and Utilities
        /// calls receive this array by ref, so they can read its values and also change what the
        /// field holds.
        /// </summary>
        internal SqlParameter[] paramSQLsmbkgdtl = new SqlParameter[103];
        /// <summary>
        /// Mode reported by the three-argument FileStat; it starts at 0.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Open-state code reported by FileStat: 0 after Close, 1 after Open or ZeroFile, 3 after a
        /// Find that succeeds; a failed Find leaves the previous code in place.
        /// </summary>
        internal int _openStatus;
        /// <summary>
        /// Default written into every date slot by Clear, so a freshly cleared row reads back
        /// 1900-01-01 00:00:00 from DATE_LAST_PURCH, LAST_BUY_DATE and both spare dates.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor applied by the date setters and the date cases of the indexer; 1753-01-01 is the
        /// earliest value a SQL Server datetime column accepts, so any earlier date is raised to it
        /// before it reaches a parameter.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name handed back by FileStat and used by CreateDataTable; Open passes the same text as a
        /// literal rather than reading this field.
        /// </summary>
        internal string _fileName = "smbkgdtl";
        /// <summary>
        /// Extra field numbers counted on top of the parameter array in Contains and Ordinal; being
        /// empty it adds 0, so the count those helpers receive is 103.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[0];
        /// <summary>
        /// Binds the wrapper to a SqlInterface, builds the 103 typed parameters in column order and
        /// then clears them, so a new object never starts with a null Value; it does not open the
        /// table, so Open is still needed before any database call.
        /// </summary>
        public Smbkgdtl(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Slot 0 is the only Int parameter; RECNUM reads it with Convert.ToInt32 while every
            // other numeric column is a Decimal parameter.
            paramSQLsmbkgdtl[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // VarChar parameters carry a size, 5 here and 20 for DOC_NO; the string properties
            // assign Value without checking length, so this size is the only bound declared in
            // this class.
            paramSQLsmbkgdtl[1] = new SqlParameter("@DOC_TYPE", SqlDbType.VarChar, 5);
            paramSQLsmbkgdtl[2] = new SqlParameter("@DOC_NO", SqlDbType.VarChar, 20);
            // Decimal parameters are created without precision or scale, so Precision and Scale
            // for these columns report whatever the parameter objects hold at the moment they are
            // asked.
            paramSQLsmbkgdtl[3] = new SqlParameter("@DOC_LINE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[4] = new SqlParameter("@STATUS", SqlDbType.VarChar, 2);
            paramSQLsmbkgdtl[5] = new SqlParameter("@SORT_ORDER", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[6] = new SqlParameter("@USER_SEQ", SqlDbType.Decimal);
            paramSQLsmbkgdtl[7] = new SqlParameter("@STOCK_CODE", SqlDbType.VarChar, 25);
            // First of the four DateTime columns, slots 8, 61, 100 and 101; these are exactly the
            // slots whose property setters and indexer cases clamp to _sqlMinDate.
            paramSQLsmbkgdtl[8] = new SqlParameter("@DATE_LAST_PURCH", SqlDbType.DateTime);
            paramSQLsmbkgdtl[9] = new SqlParameter("@QTY_LAST_SOLD", SqlDbType.Decimal);
            paramSQLsmbkgdtl[10] = new SqlParameter("@VAL_LAST_SALE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[11] = new SqlParameter("@PRODUCT_CLASS", SqlDbType.VarChar, 10);
            paramSQLsmbkgdtl[12] = new SqlParameter("@PRODUCT_GROUP", SqlDbType.VarChar, 10);
            paramSQLsmbkgdtl[13] = new SqlParameter("@SUBSTITUTE_YN", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[14] = new SqlParameter("@CYCLE_DAYS", SqlDbType.Decimal);
            paramSQLsmbkgdtl[15] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 60);
            paramSQLsmbkgdtl[16] = new SqlParameter("@ORDER_QTY", SqlDbType.Decimal);
            paramSQLsmbkgdtl[17] = new SqlParameter("@ALT_QTY", SqlDbType.Decimal);
            paramSQLsmbkgdtl[18] = new SqlParameter("@BO_QTY", SqlDbType.Decimal);
            paramSQLsmbkgdtl[19] = new SqlParameter("@ALT_UNITS_YN", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[20] = new SqlParameter("@CONV_RATE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[21] = new SqlParameter("@DEFAULT_UNIT", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[22] = new SqlParameter("@WGHT_SENSITIVE", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[23] = new SqlParameter("@RND_MAIN_ALT", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[24] = new SqlParameter("@RND_ALT_MAIN", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[25] = new SqlParameter("@DECIMAL_PLACES", SqlDbType.Decimal);
            paramSQLsmbkgdtl[26] = new SqlParameter("@ALT_DEC_PLACES", SqlDbType.Decimal);
            paramSQLsmbkgdtl[27] = new SqlParameter("@NORMAL_PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[28] = new SqlParameter("@PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[29] = new SqlParameter("@DISC_PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[30] = new SqlParameter("@OPERATOR_PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[31] = new SqlParameter("@PRICING_UNIT", SqlDbType.Decimal);
            paramSQLsmbkgdtl[32] = new SqlParameter("@COSTING_UNIT", SqlDbType.Decimal);
            paramSQLsmbkgdtl[33] = new SqlParameter("@DISC_PCNT", SqlDbType.Decimal);
            paramSQLsmbkgdtl[34] = new SqlParameter("@DISC_TYPE", SqlDbType.VarChar, 5);
            paramSQLsmbkgdtl[35] = new SqlParameter("@SP_CUST_PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[36] = new SqlParameter("@SP_DISC_TYPE", SqlDbType.VarChar, 5);
            paramSQLsmbkgdtl[37] = new SqlParameter("@SP_DISC_MARG", SqlDbType.Decimal);
            paramSQLsmbkgdtl[38] = new SqlParameter("@QTY_BREAK_EXIST", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[39] = new SqlParameter("@DISCOUNT", SqlDbType.Decimal);
            paramSQLsmbkgdtl[40] = new SqlParameter("@GROSS", SqlDbType.Decimal);
            paramSQLsmbkgdtl[41] = new SqlParameter("@COST", SqlDbType.Decimal);
            paramSQLsmbkgdtl[42] = new SqlParameter("@STD_COST", SqlDbType.Decimal);
            paramSQLsmbkgdtl[43] = new SqlParameter("@MARG", SqlDbType.Decimal);
            paramSQLsmbkgdtl[44] = new SqlParameter("@SET_MARG", SqlDbType.Decimal);
            paramSQLsmbkgdtl[45] = new SqlParameter("@NOMINAL_MARGIN", SqlDbType.Decimal);
            paramSQLsmbkgdtl[46] = new SqlParameter("@EXTENSION", SqlDbType.Decimal);
            paramSQLsmbkgdtl[47] = new SqlParameter("@TAX_INCLUDED", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[48] = new SqlParameter("@TAX", SqlDbType.Decimal);
            paramSQLsmbkgdtl[49] = new SqlParameter("@TAX_CODE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[50] = new SqlParameter("@TAX_TOGGLE", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[51] = new SqlParameter("@SALES_DISSN", SqlDbType.VarChar, 10);
            paramSQLsmbkgdtl[52] = new SqlParameter("@COST_DISSN", SqlDbType.VarChar, 10);
            paramSQLsmbkgdtl[53] = new SqlParameter("@SUPPLIER", SqlDbType.VarChar, 10);
            paramSQLsmbkgdtl[54] = new SqlParameter("@DAYS_PAST_CYCLE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[55] = new SqlParameter("@BRAND", SqlDbType.VarChar, 10);
            paramSQLsmbkgdtl[56] = new SqlParameter("@AVAILABLE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[57] = new SqlParameter("@PRICE_TYPE", SqlDbType.VarChar, 2);
            paramSQLsmbkgdtl[58] = new SqlParameter("@SELL_STATUS", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[59] = new SqlParameter("@PARENT_QTY", SqlDbType.Decimal);
            paramSQLsmbkgdtl[60] = new SqlParameter("@PARENT_PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[61] = new SqlParameter("@LAST_BUY_DATE", SqlDbType.DateTime);
            paramSQLsmbkgdtl[62] = new SqlParameter("@UNITS", SqlDbType.VarChar, 5);
            paramSQLsmbkgdtl[63] = new SqlParameter("@ALT_UNITS", SqlDbType.VarChar, 5);
            paramSQLsmbkgdtl[64] = new SqlParameter("@PER_OUTER", SqlDbType.Decimal);
            paramSQLsmbkgdtl[65] = new SqlParameter("@WEIGHT", SqlDbType.Decimal);
            paramSQLsmbkgdtl[66] = new SqlParameter("@VOLUME", SqlDbType.Decimal);
            paramSQLsmbkgdtl[67] = new SqlParameter("@LAST_SALES", SqlDbType.Decimal);
            paramSQLsmbkgdtl[68] = new SqlParameter("@USER_SORT_SEQ", SqlDbType.Decimal);
            paramSQLsmbkgdtl[69] = new SqlParameter("@NEW_SORT_SEQ", SqlDbType.Decimal);
            // SAMASTER_RECNUM and SMCUSPRO_RECNUM are Decimal parameters, unlike RECNUM in slot 0,
            // so their properties and indexer cases return Decimal rather than Int32.
            paramSQLsmbkgdtl[70] = new SqlParameter("@SAMASTER_RECNUM", SqlDbType.Decimal);
            paramSQLsmbkgdtl[71] = new SqlParameter("@SMCUSPRO_RECNUM", SqlDbType.Decimal);
            // LINK_FORWARD, LINK_BACK and LINK_PARENT in slots 72 to 74 are plain Decimal columns;
            // this class stores and returns them as given and never follows or checks them.
            paramSQLsmbkgdtl[72] = new SqlParameter("@LINK_FORWARD", SqlDbType.Decimal);
            paramSQLsmbkgdtl[73] = new SqlParameter("@LINK_BACK", SqlDbType.Decimal);
            paramSQLsmbkgdtl[74] = new SqlParameter("@LINK_PARENT", SqlDbType.Decimal);
            paramSQLsmbkgdtl[75] = new SqlParameter("@JUST_ADDED_FLAG", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[76] = new SqlParameter("@PRICE_CALC_DONE", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[77] = new SqlParameter("@CHANGE_PRICE", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[78] = new SqlParameter("@BOTTOMCOMMENT", SqlDbType.Decimal);
            paramSQLsmbkgdtl[79] = new SqlParameter("@CUST_STOCK_CODE", SqlDbType.VarChar, 25);
            paramSQLsmbkgdtl[80] = new SqlParameter("@CUST_STOCK_DESC", SqlDbType.VarChar, 60);
            paramSQLsmbkgdtl[81] = new SqlParameter("@AVG_COST", SqlDbType.Decimal);
            paramSQLsmbkgdtl[82] = new SqlParameter("@LAST_COST", SqlDbType.Decimal);
            paramSQLsmbkgdtl[83] = new SqlParameter("@CUST_SC_EXISTS", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[84] = new SqlParameter("@CUST_UNITS", SqlDbType.VarChar, 5);
            paramSQLsmbkgdtl[85] = new SqlParameter("@CUST_VOLUME", SqlDbType.Decimal);
            paramSQLsmbkgdtl[86] = new SqlParameter("@CUST_DEC_PLACES", SqlDbType.Decimal);
            paramSQLsmbkgdtl[87] = new SqlParameter("@CUST_BASE_RND_F", SqlDbType.VarChar, 4);
            paramSQLsmbkgdtl[88] = new SqlParameter("@CUST_ORDER_QTY", SqlDbType.Decimal);
            paramSQLsmbkgdtl[89] = new SqlParameter("@CUST_BO_QTY", SqlDbType.Decimal);
            paramSQLsmbkgdtl[90] = new SqlParameter("@CUST_DISC_PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[91] = new SqlParameter("@CUST_OP_PRICE", SqlDbType.Decimal);
            paramSQLsmbkgdtl[92] = new SqlParameter("@PROMO", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[93] = new SqlParameter("@CONV_FACTOR", SqlDbType.Decimal);
            paramSQLsmbkgdtl[94] = new SqlParameter("@RELEASE", SqlDbType.VarChar, 1);
            paramSQLsmbkgdtl[95] = new SqlParameter("@ALT_QTY_ENTERED", SqlDbType.Decimal);
            // Four spare numeric slots, 96 to 99, come before two spare dates and a 100-character
            // spare string; all are handled exactly like the named columns of the same type.
            paramSQLsmbkgdtl[96] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsmbkgdtl[97] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsmbkgdtl[98] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsmbkgdtl[99] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsmbkgdtl[100] = new SqlParameter("@SPARE_DATE_1", SqlDbType.DateTime);
            paramSQLsmbkgdtl[101] = new SqlParameter("@SPARE_DATE_2", SqlDbType.DateTime);
            // Highest slot, 102, is one less than the array length of 103; adding a column means
            // growing the array and extending the constructor, Clear, a property and both indexer
            // switches with the same new slot number, or the new slot will hold null or be
            // unreachable.
            paramSQLsmbkgdtl[102] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Clear gives every slot a typed default (zero, empty string or _baseDate), so the
            // getters' Convert and ToString calls have a value to work on straight after
            // construction.
            Clear();
        }
        /// <summary>
        /// Resets the in-memory row to defaults and drops the found state; it sends nothing to the
        /// database, so a row already stored is unaffected until Save or Delete is called with new
        /// values.
        /// </summary>
        public override void Clear()
        {
            // Numeric slots get a boxed int 0 even where the parameter is Decimal; the getters go
            // through Convert.ToDecimal, so DOC_LINE and the other decimal properties still return
            // 0m after Clear.
            paramSQLsmbkgdtl[0].Value  =  0;
            paramSQLsmbkgdtl[1].Value  =  string.Empty;
            paramSQLsmbkgdtl[2].Value  =  string.Empty;
            paramSQLsmbkgdtl[3].Value  =  0;
            paramSQLsmbkgdtl[4].Value  =  string.Empty;
            paramSQLsmbkgdtl[5].Value  =  string.Empty;
            paramSQLsmbkgdtl[6].Value  =  0;
            paramSQLsmbkgdtl[7].Value  =  string.Empty;
            // Dates default to _baseDate written straight into Value rather than through the
            // property setter, so the _sqlMinDate clamp is not involved; 1900-01-01 is later than
            // 1753-01-01 and would pass it anyway.
            paramSQLsmbkgdtl[8].Value  =  _baseDate;
            paramSQLsmbkgdtl[9].Value  =  0;
            paramSQLsmbkgdtl[10].Value  =  0;
            paramSQLsmbkgdtl[11].Value  =  string.Empty;
            paramSQLsmbkgdtl[12].Value  =  string.Empty;
            paramSQLsmbkgdtl[13].Value  =  string.Empty;
            paramSQLsmbkgdtl[14].Value  =  0;
            paramSQLsmbkgdtl[15].Value  =  string.Empty;
            paramSQLsmbkgdtl[16].Value  =  0;
            paramSQLsmbkgdtl[17].Value  =  0;
            paramSQLsmbkgdtl[18].Value  =  0;
            paramSQLsmbkgdtl[19].Value  =  string.Empty;
            paramSQLsmbkgdtl[20].Value  =  0;
            paramSQLsmbkgdtl[21].Value  =  string.Empty;
            paramSQLsmbkgdtl[22].Value  =  string.Empty;
            paramSQLsmbkgdtl[23].Value  =  string.Empty;
            paramSQLsmbkgdtl[24].Value  =  string.Empty;
            paramSQLsmbkgdtl[25].Value  =  0;
            paramSQLsmbkgdtl[26].Value  =  0;
            paramSQLsmbkgdtl[27].Value  =  0;
            paramSQLsmbkgdtl[28].Value  =  0;
            paramSQLsmbkgdtl[29].Value  =  0;
            paramSQLsmbkgdtl[30].Value  =  0;
            paramSQLsmbkgdtl[31].Value  =  0;
            paramSQLsmbkgdtl[32].Value  =  0;
            paramSQLsmbkgdtl[33].Value  =  0;
            paramSQLsmbkgdtl[34].Value  =  string.Empty;
            paramSQLsmbkgdtl[35].Value  =  0;
            paramSQLsmbkgdtl[36].Value  =  string.Empty;
            paramSQLsmbkgdtl[37].Value  =  0;
            paramSQLsmbkgdtl[38].Value  =  string.Empty;
            paramSQLsmbkgdtl[39].Value  =  0;
            paramSQLsmbkgdtl[40].Value  =  0;
            paramSQLsmbkgdtl[41].Value  =  0;
            paramSQLsmbkgdtl[42].Value  =  0;
            paramSQLsmbkgdtl[43].Value  =  0;
            paramSQLsmbkgdtl[44].Value  =  0;
            paramSQLsmbkgdtl[45].Value  =  0;
            paramSQLsmbkgdtl[46].Value  =  0;
            paramSQLsmbkgdtl[47].Value  =  string.Empty;
            paramSQLsmbkgdtl[48].Value  =  0;
            paramSQLsmbkgdtl[49].Value  =  0;
            paramSQLsmbkgdtl[50].Value  =  string.Empty;
            paramSQLsmbkgdtl[51].Value  =  string.Empty;
            paramSQLsmbkgdtl[52].Value  =  string.Empty;
            paramSQLsmbkgdtl[53].Value  =  string.Empty;
            paramSQLsmbkgdtl[54].Value  =  0;
            paramSQLsmbkgdtl[55].Value  =  string.Empty;
            paramSQLsmbkgdtl[56].Value  =  0;
            paramSQLsmbkgdtl[57].Value  =  string.Empty;
            paramSQLsmbkgdtl[58].Value  =  string.Empty;
            paramSQLsmbkgdtl[59].Value  =  0;
            paramSQLsmbkgdtl[60].Value  =  0;
            paramSQLsmbkgdtl[61].Value  =  _baseDate;
            paramSQLsmbkgdtl[62].Value  =  string.Empty;
            paramSQLsmbkgdtl[63].Value  =  string.Empty;
            paramSQLsmbkgdtl[64].Value  =  0;
            paramSQLsmbkgdtl[65].Value  =  0;
            paramSQLsmbkgdtl[66].Value  =  0;
            paramSQLsmbkgdtl[67].Value  =  0;
            paramSQLsmbkgdtl[68].Value  =  0;
            paramSQLsmbkgdtl[69].Value  =  0;
            paramSQLsmbkgdtl[70].Value  =  0;
            paramSQLsmbkgdtl[71].Value  =  0;
            paramSQLsmbkgdtl[72].Value  =  0;
            paramSQLsmbkgdtl[73].Value  =  0;
            paramSQLsmbkgdtl[74].Value  =  0;
            paramSQLsmbkgdtl[75].Value  =  string.Empty;
            paramSQLsmbkgdtl[76].Value  =  string.Empty;
            paramSQLsmbkgdtl[77].Value  =  string.Empty;
            paramSQLsmbkgdtl[78].Value  =  0;
            paramSQLsmbkgdtl[79].Value  =  string.Empty;
            paramSQLsmbkgdtl[80].Value  =  string.Empty;
            paramSQLsmbkgdtl[81].Value  =  0;
            paramSQLsmbkgdtl[82].Value  =  0;
            paramSQLsmbkgdtl[83].Value  =  string.Empty;
            paramSQLsmbkgdtl[84].Value  =  string.Empty;
            paramSQLsmbkgdtl[85].Value  =  0;
            paramSQLsmbkgdtl[86].Value  =  0;
            paramSQLsmbkgdtl[87].Value  =  string.Empty;
            paramSQLsmbkgdtl[88].Value  =  0;
            paramSQLsmbkgdtl[89].Value  =  0;
            paramSQLsmbkgdtl[90].Value  =  0;
            paramSQLsmbkgdtl[91].Value  =  0;
            paramSQLsmbkgdtl[92].Value  =  string.Empty;
            paramSQLsmbkgdtl[93].Value  =  0;
            paramSQLsmbkgdtl[94].Value  =  string.Empty;
            paramSQLsmbkgdtl[95].Value  =  0;
            paramSQLsmbkgdtl[96].Value  =  0;
            paramSQLsmbkgdtl[97].Value  =  0;
            paramSQLsmbkgdtl[98].Value  =  0;
            paramSQLsmbkgdtl[99].Value  =  0;
            paramSQLsmbkgdtl[100].Value  =  _baseDate;
            paramSQLsmbkgdtl[101].Value  =  _baseDate;
            paramSQLsmbkgdtl[102].Value  =  string.Empty;
            	
            // Clearing the row also clears both flags, so Found() returns false and Reread will
            // not ask for a fresh copy until a new Find or Save succeeds.
            this._status = false;
            this._found = false;	
        }
        /// <summary>
        /// Marks the wrapper closed by resetting the flags and setting the open code to 0; it makes
        /// no SqlInterface call and leaves the row values and _tableNumber as they were.
        /// </summary>
        public override void Close()
        {
            this._status = false;
            this._found = false;
            this._fileIsOpen = false;
            // _tableNumber is not reset here, so TableNumber() still returns the handle from the
            // last Open after Close.
            this._openStatus = 0;
        }
        /// <summary>
        /// Hands the current parameter array and table number to SqlDeleteRecord, then marks the
        /// row as not found; no result from the call is kept, so the flags end false whatever it
        /// did, while the slot values stay in place and could be saved again.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsmbkgdtl, _tableNumber);
            this._status = false;
            this._found = false;
        }
        /// <summary>
        /// The FileDef overloads form a chain: each shorter form declares locals for the outputs it
        /// does not expose and forwards to the seven-argument form, so only that form does any
        /// work. This one returns just the current row count.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;	
            // The locals here receive values from the full form and are discarded when this method
            // returns, so only CurrentNumberOfRows reaches the caller.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }
        /// <summary>
        /// Returns current and maximum row counts; column count, row length, flags, version and
        /// compression table are fetched into locals and dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;	
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Adds the column count to the outputs; row length and the three constant outputs are
        /// fetched and dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;	
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Exposes all four figures SqlGetTableStats supplies: current rows, maximum rows, column
        /// count and row length.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;	
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }
        /// <summary>
        /// Also exposes Flags, which the full form always sets to 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;	
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }
        /// <summary>
        /// Also exposes FileVersion, which the full form always sets to 1; only the compression
        /// table is discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;	
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }
        /// <summary>
        /// Does the real work for every FileDef overload: it fixes three outputs to constant values
        /// and asks SqlInterface for the four size figures of the table behind _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are set here and not read from the database: Flags 0,
            // FileVersion 1 and an empty compression table, overwriting whatever the caller passed
            // in.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Row counts, column count and row length come from SqlGetTableStats for _tableNumber,
            // so Open must have run first for the figures to describe smbkgdtl.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref  MaximumNumberOfRows, ref  NumberOfColumns, ref  RowLength);
        }
        /// <summary>
        /// Two-argument form of FileStat; the file mode is fetched into a local and discarded.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }
        /// <summary>
        /// Reports the stored name, open code and mode with no database call; OpenStatus reads 1
        /// after Open and 3 after a successful Find, because those are the values the other methods
        /// store.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = this._fileName;
            OpenStatus = _openStatus;	
            FileMode = _fileMode;
        }
        /// <summary>
        /// Looks up a row through SqlGetRecord using the current parameter array together with
        /// relativeOperator and index, both passed through unchanged, and copies the outcome to
        /// _found, _status and the FOUND argument.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // The SqlGetRecord result drives every flag below, so _status and FOUND always equal
            // _found when this method returns.
            _found = SqlInterface.SqlGetRecord(ref paramSQLsmbkgdtl, _tableNumber, relativeOperator, index);
            this._status = _found;
            // Only success changes the open code; after a failed lookup _openStatus keeps its
            // earlier value, for example 1 right after Open.
            if (_found)  _openStatus = 3; // Found
            FOUND = _found;
        }
        /// <summary>
        /// Obtains the table number from SqlOpenTable and marks the wrapper open with code 1;
        /// _found is not touched, so a true value left from an earlier Find survives a second Open
        /// while _status becomes false.
        /// </summary>
        public override void Open()
        {            
            // The returned number is kept in _tableNumber and used by every later call that
            // reaches the table, including Contains and Ordinal.
            _tableNumber = SqlInterface.SqlOpenTable("smbkgdtl");    
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1; // Opened
        }
        /// <summary>
        /// Relate has an empty body; calling it changes neither the row nor any flag.
        /// </summary>
        public override void Relate()
        {

        }
        public override void Reread() // Refreshes record with existing (Found) key
        {
            // SqlReread is attempted only while _status is true; if it fails, _found becomes
            // false, _status follows it, and later Reread calls will not try again until a Find or
            // Save succeeds.
            if (_status) _found = SqlInterface.SqlReread(ref paramSQLsmbkgdtl, _tableNumber);
            // With _status false no read happens and _status simply takes _found's current value;
            // after Clear both stay false, but after Find followed by a second Open this turns
            // _status back to true.
            _status = _found;
        }
        /// <summary>
        /// Writes the current parameter array through SqlPutRecord; the returned flag becomes both
        /// _found and _status, so a successful Save lets a following Reread go ahead and a failed
        /// one leaves both false.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsmbkgdtl, _tableNumber);
            this._status = _found;
        }
        /// <summary>
        /// Calls SqlUnlock without a table number or the parameter array, and changes no flag or
        /// slot here.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }
        /// <summary>
        /// Empties the table with SqlTruncateTable, then resets the flags, sets the open code back
        /// to 1 and clears the row; whatever the truncate call returns, _found ends false.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            this._status = false;
            this._found = false;
            // Code 1 is the same value Open stores, so FileStat reports the table as open with no
            // current row.
            this._openStatus = 1; 
            // Clear runs last so the in-memory row cannot still show values from a row the
            // truncate removed, and both flags are reset a second time inside it.
            Clear();
        }
        /// <summary>
        /// Appends the current parameter values to the given DataTable through the static Utilities
        /// helper, which receives both the table and the parameter array by ref.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // The namespace-qualified name reaches the static members of the Utilities type rather
            // than the instance stored in the Utilities field.
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsmbkgdtl);

        }
        /// <summary>
        /// Asks Utilities whether ColumnName is among the field names SqlInterface holds, passing
        /// the table number and a column count; both depend on the state after Open.
        /// </summary>
        public Boolean Contains(String ColumnName)
        {
            // The count is the parameter array length plus the overlap list length: 103 + 0 = 103.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsmbkgdtl.Length + overlapFieldNumbers.Length));
    
        }
        /// <summary>
        /// Returns the DataTable that Utilities builds from _fileName and the parameter array; no
        /// database call is made.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Brarara.Utilities.CreateDataTable(this._fileName, ref paramSQLsmbkgdtl);

        }
        /// <summary>
        /// Returns _found, true only while the last Find, Save or attempted Reread succeeded and
        /// nothing has since reset it.
        /// </summary>
        public Boolean Found() { return _found; }
        /// <summary>
        /// MaxLength, Precision and Scale pass only the column name and the parameter array to
        /// Utilities, so what they report comes from these parameter objects, not from SqlInterface
        /// or the table.
        /// </summary>
        public int MaxLength(String ColumnName)
        {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLsmbkgdtl);


        }
        /// <summary>
        /// Ordinal, like Contains, resolves the name against SqlInterface.NexusFieldNames for
        /// _tableNumber with a count of 103, so its answer depends on Open having set the table
        /// number.
        /// </summary>
        public int Ordinal(String ColumnName)
        {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsmbkgdtl.Length + overlapFieldNumbers.Length));

        }

        /// <summary>
        /// Only the column name and the parameter array reach the helper; the Decimal parameters
        /// were built without a stated precision.
        /// </summary>
        public int Precision(String ColumnName)
        {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLsmbkgdtl);
    
        }

        /// <summary>
        /// Same lookup path as Precision, answered from the parameter array alone.
        /// </summary>
        public int Scale(String ColumnName)
        {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLsmbkgdtl);
    

        }
        /// <summary>
        /// Exposes the handle from Open; it is 0 before Open has run and keeps its last value after
        /// Close.
        /// </summary>
        public Int32 TableNumber()
            {
                return _tableNumber;
            }
        /// <summary>
        /// Slot 0 is read with Convert.ToInt32 because it is the one Int column; the setter stores
        /// the int unchanged.
        /// </summary>
        public Int32 RECNUM
            {
                get{ return Convert.ToInt32(paramSQLsmbkgdtl[0].Value); } 
                set{ paramSQLsmbkgdtl[0].Value = value;} 
            }
       /// <summary>
       /// String getters trim trailing spaces, so a stored "SO   " comes back as "SO"; the setters
       /// store the string as given, untrimmed.
       /// </summary>
       public String DOC_TYPE
            {
                get{ return paramSQLsmbkgdtl[1].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[1].Value = value;} 
            }
       public String DOC_NO
            {
                get{ return paramSQLsmbkgdtl[2].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[2].Value = value;} 
            }
       /// <summary>
       /// Decimal getters use Convert.ToDecimal, which also accepts the boxed int 0 that Clear
       /// stores and turns it into 0m.
       /// </summary>
       public Decimal DOC_LINE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[3].Value); } 
                set{ paramSQLsmbkgdtl[3].Value = value;} 
            }
       public String STATUS
            {
                get{ return paramSQLsmbkgdtl[4].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[4].Value = value;} 
            }
       public String SORT_ORDER
            {
                get{ return paramSQLsmbkgdtl[5].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[5].Value = value;} 
            }
       public Decimal USER_SEQ
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[6].Value); } 
                set{ paramSQLsmbkgdtl[6].Value = value;} 
            }
       public String STOCK_CODE
            {
                get{ return paramSQLsmbkgdtl[7].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[7].Value = value;} 
            }
       /// <summary>
       /// Date getters read through Convert.ToDateTime; after Clear this returns 1900-01-01
       /// 00:00:00.
       /// </summary>
       public DateTime DATE_LAST_PURCH
            {
                get{ return Convert.ToDateTime(paramSQLsmbkgdtl[8].Value); } 
                // Dates not later than _sqlMinDate are replaced by it: 1700-06-15 is stored as
                // 1753-01-01, and DateTime.MinValue likewise, while 1900-01-01 passes unchanged.
                set{ paramSQLsmbkgdtl[8].Value = Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;} 
            }
       public Decimal QTY_LAST_SOLD
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[9].Value); } 
                set{ paramSQLsmbkgdtl[9].Value = value;} 
            }
       public Decimal VAL_LAST_SALE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[10].Value); } 
                set{ paramSQLsmbkgdtl[10].Value = value;} 
            }
       public String PRODUCT_CLASS
            {
                get{ return paramSQLsmbkgdtl[11].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[11].Value = value;} 
            }
       public String PRODUCT_GROUP
            {
                get{ return paramSQLsmbkgdtl[12].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[12].Value = value;} 
            }
       public String SUBSTITUTE_YN
            {
                get{ return paramSQLsmbkgdtl[13].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[13].Value = value;} 
            }
       public Decimal CYCLE_DAYS
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[14].Value); } 
                set{ paramSQLsmbkgdtl[14].Value = value;} 
            }
       public String DESCRIPTION
            {
                get{ return paramSQLsmbkgdtl[15].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[15].Value = value;} 
            }
       /// <summary>
       /// ORDER_QTY, ALT_QTY and BO_QTY sit in slots 16 to 18; each property reads and writes only
       /// its own slot, with no arithmetic between them.
       /// </summary>
       public Decimal ORDER_QTY
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[16].Value); } 
                set{ paramSQLsmbkgdtl[16].Value = value;} 
            }
       public Decimal ALT_QTY
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[17].Value); } 
                set{ paramSQLsmbkgdtl[17].Value = value;} 
            }
       public Decimal BO_QTY
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[18].Value); } 
                set{ paramSQLsmbkgdtl[18].Value = value;} 
            }
       public String ALT_UNITS_YN
            {
                get{ return paramSQLsmbkgdtl[19].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[19].Value = value;} 
            }
       /// <summary>
       /// CONV_RATE in slot 20 is stored as given; nothing in this class applies it to quantities
       /// or prices.
       /// </summary>
       public Decimal CONV_RATE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[20].Value); } 
                set{ paramSQLsmbkgdtl[20].Value = value;} 
            }
       public String DEFAULT_UNIT
            {
                get{ return paramSQLsmbkgdtl[21].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[21].Value = value;} 
            }
       public String WGHT_SENSITIVE
            {
                get{ return paramSQLsmbkgdtl[22].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[22].Value = value;} 
            }
       public String RND_MAIN_ALT
            {
                get{ return paramSQLsmbkgdtl[23].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[23].Value = value;} 
            }
       public String RND_ALT_MAIN
            {
                get{ return paramSQLsmbkgdtl[24].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[24].Value = value;} 
            }
       public Decimal DECIMAL_PLACES
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[25].Value); } 
                set{ paramSQLsmbkgdtl[25].Value = value;} 
            }
       public Decimal ALT_DEC_PLACES
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[26].Value); } 
                set{ paramSQLsmbkgdtl[26].Value = value;} 
            }
       /// <summary>
       /// The price columns in slots 27 to 30 are independent values here; setting one does not
       /// update the others, GROSS or EXTENSION.
       /// </summary>
       public Decimal NORMAL_PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[27].Value); } 
                set{ paramSQLsmbkgdtl[27].Value = value;} 
            }
       public Decimal PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[28].Value); } 
                set{ paramSQLsmbkgdtl[28].Value = value;} 
            }
       public Decimal DISC_PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[29].Value); } 
                set{ paramSQLsmbkgdtl[29].Value = value;} 
            }
       public Decimal OPERATOR_PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[30].Value); } 
                set{ paramSQLsmbkgdtl[30].Value = value;} 
            }
       public Decimal PRICING_UNIT
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[31].Value); } 
                set{ paramSQLsmbkgdtl[31].Value = value;} 
            }
       public Decimal COSTING_UNIT
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[32].Value); } 
                set{ paramSQLsmbkgdtl[32].Value = value;} 
            }
       public Decimal DISC_PCNT
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[33].Value); } 
                set{ paramSQLsmbkgdtl[33].Value = value;} 
            }
       public String DISC_TYPE
            {
                get{ return paramSQLsmbkgdtl[34].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[34].Value = value;} 
            }
       public Decimal SP_CUST_PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[35].Value); } 
                set{ paramSQLsmbkgdtl[35].Value = value;} 
            }
       public String SP_DISC_TYPE
            {
                get{ return paramSQLsmbkgdtl[36].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[36].Value = value;} 
            }
       public Decimal SP_DISC_MARG
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[37].Value); } 
                set{ paramSQLsmbkgdtl[37].Value = value;} 
            }
       public String QTY_BREAK_EXIST
            {
                get{ return paramSQLsmbkgdtl[38].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[38].Value = value;} 
            }
       public Decimal DISCOUNT
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[39].Value); } 
                set{ paramSQLsmbkgdtl[39].Value = value;} 
            }
       public Decimal GROSS
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[40].Value); } 
                set{ paramSQLsmbkgdtl[40].Value = value;} 
            }
       public Decimal COST
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[41].Value); } 
                set{ paramSQLsmbkgdtl[41].Value = value;} 
            }
       public Decimal STD_COST
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[42].Value); } 
                set{ paramSQLsmbkgdtl[42].Value = value;} 
            }
       public Decimal MARG
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[43].Value); } 
                set{ paramSQLsmbkgdtl[43].Value = value;} 
            }
       public Decimal SET_MARG
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[44].Value); } 
                set{ paramSQLsmbkgdtl[44].Value = value;} 
            }
       public Decimal NOMINAL_MARGIN
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[45].Value); } 
                set{ paramSQLsmbkgdtl[45].Value = value;} 
            }
       /// <summary>
       /// EXTENSION in slot 46 is not derived from price or quantity in this class; whatever is
       /// assigned is what Save hands to SqlPutRecord.
       /// </summary>
       public Decimal EXTENSION
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[46].Value); } 
                set{ paramSQLsmbkgdtl[46].Value = value;} 
            }
       public String TAX_INCLUDED
            {
                get{ return paramSQLsmbkgdtl[47].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[47].Value = value;} 
            }
       public Decimal TAX
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[48].Value); } 
                set{ paramSQLsmbkgdtl[48].Value = value;} 
            }
       public Decimal TAX_CODE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[49].Value); } 
                set{ paramSQLsmbkgdtl[49].Value = value;} 
            }
       public String TAX_TOGGLE
            {
                get{ return paramSQLsmbkgdtl[50].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[50].Value = value;} 
            }
       public String SALES_DISSN
            {
                get{ return paramSQLsmbkgdtl[51].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[51].Value = value;} 
            }
       public String COST_DISSN
            {
                get{ return paramSQLsmbkgdtl[52].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[52].Value = value;} 
            }
       public String SUPPLIER
            {
                get{ return paramSQLsmbkgdtl[53].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[53].Value = value;} 
            }
       public Decimal DAYS_PAST_CYCLE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[54].Value); } 
                set{ paramSQLsmbkgdtl[54].Value = value;} 
            }
       public String BRAND
            {
                get{ return paramSQLsmbkgdtl[55].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[55].Value = value;} 
            }
       public Decimal AVAILABLE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[56].Value); } 
                set{ paramSQLsmbkgdtl[56].Value = value;} 
            }
       public String PRICE_TYPE
            {
                get{ return paramSQLsmbkgdtl[57].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[57].Value = value;} 
            }
       public String SELL_STATUS
            {
                get{ return paramSQLsmbkgdtl[58].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[58].Value = value;} 
            }
       public Decimal PARENT_QTY
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[59].Value); } 
                set{ paramSQLsmbkgdtl[59].Value = value;} 
            }
       public Decimal PARENT_PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[60].Value); } 
                set{ paramSQLsmbkgdtl[60].Value = value;} 
            }
       /// <summary>
       /// Same _sqlMinDate floor as DATE_LAST_PURCH, applied to slot 61.
       /// </summary>
       public DateTime LAST_BUY_DATE
            {
                get{ return Convert.ToDateTime(paramSQLsmbkgdtl[61].Value); } 
                set{ paramSQLsmbkgdtl[61].Value = Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;} 
            }
       public String UNITS
            {
                get{ return paramSQLsmbkgdtl[62].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[62].Value = value;} 
            }
       public String ALT_UNITS
            {
                get{ return paramSQLsmbkgdtl[63].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[63].Value = value;} 
            }
       public Decimal PER_OUTER
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[64].Value); } 
                set{ paramSQLsmbkgdtl[64].Value = value;} 
            }
       public Decimal WEIGHT
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[65].Value); } 
                set{ paramSQLsmbkgdtl[65].Value = value;} 
            }
       public Decimal VOLUME
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[66].Value); } 
                set{ paramSQLsmbkgdtl[66].Value = value;} 
            }
       public Decimal LAST_SALES
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[67].Value); } 
                set{ paramSQLsmbkgdtl[67].Value = value;} 
            }
       public Decimal USER_SORT_SEQ
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[68].Value); } 
                set{ paramSQLsmbkgdtl[68].Value = value;} 
            }
       public Decimal NEW_SORT_SEQ
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[69].Value); } 
                set{ paramSQLsmbkgdtl[69].Value = value;} 
            }
       /// <summary>
       /// Returned as Decimal because the slot 70 parameter is Decimal, even though RECNUM in slot
       /// 0 is Int32.
       /// </summary>
       public Decimal SAMASTER_RECNUM
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[70].Value); } 
                set{ paramSQLsmbkgdtl[70].Value = value;} 
            }
       public Decimal SMCUSPRO_RECNUM
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[71].Value); } 
                set{ paramSQLsmbkgdtl[71].Value = value;} 
            }
       public Decimal LINK_FORWARD
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[72].Value); } 
                set{ paramSQLsmbkgdtl[72].Value = value;} 
            }
       public Decimal LINK_BACK
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[73].Value); } 
                set{ paramSQLsmbkgdtl[73].Value = value;} 
            }
       public Decimal LINK_PARENT
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[74].Value); } 
                set{ paramSQLsmbkgdtl[74].Value = value;} 
            }
       /// <summary>
       /// Single-character VarChar flags such as this one carry no meaning inside this class; their
       /// text is stored as given and read back with trailing spaces trimmed.
       /// </summary>
       public String JUST_ADDED_FLAG
            {
                get{ return paramSQLsmbkgdtl[75].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[75].Value = value;} 
            }
       public String PRICE_CALC_DONE
            {
                get{ return paramSQLsmbkgdtl[76].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[76].Value = value;} 
            }
       public String CHANGE_PRICE
            {
                get{ return paramSQLsmbkgdtl[77].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[77].Value = value;} 
            }
       public Decimal BOTTOMCOMMENT
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[78].Value); } 
                set{ paramSQLsmbkgdtl[78].Value = value;} 
            }
       public String CUST_STOCK_CODE
            {
                get{ return paramSQLsmbkgdtl[79].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[79].Value = value;} 
            }
       public String CUST_STOCK_DESC
            {
                get{ return paramSQLsmbkgdtl[80].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[80].Value = value;} 
            }
       public Decimal AVG_COST
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[81].Value); } 
                set{ paramSQLsmbkgdtl[81].Value = value;} 
            }
       public Decimal LAST_COST
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[82].Value); } 
                set{ paramSQLsmbkgdtl[82].Value = value;} 
            }
       public String CUST_SC_EXISTS
            {
                get{ return paramSQLsmbkgdtl[83].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[83].Value = value;} 
            }
       public String CUST_UNITS
            {
                get{ return paramSQLsmbkgdtl[84].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[84].Value = value;} 
            }
       public Decimal CUST_VOLUME
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[85].Value); } 
                set{ paramSQLsmbkgdtl[85].Value = value;} 
            }
       public Decimal CUST_DEC_PLACES
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[86].Value); } 
                set{ paramSQLsmbkgdtl[86].Value = value;} 
            }
       /// <summary>
       /// Four-character VarChar in slot 87, read back trimmed like the other strings.
       /// </summary>
       public String CUST_BASE_RND_F
            {
                get{ return paramSQLsmbkgdtl[87].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[87].Value = value;} 
            }
       public Decimal CUST_ORDER_QTY
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[88].Value); } 
                set{ paramSQLsmbkgdtl[88].Value = value;} 
            }
       public Decimal CUST_BO_QTY
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[89].Value); } 
                set{ paramSQLsmbkgdtl[89].Value = value;} 
            }
       public Decimal CUST_DISC_PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[90].Value); } 
                set{ paramSQLsmbkgdtl[90].Value = value;} 
            }
       public Decimal CUST_OP_PRICE
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[91].Value); } 
                set{ paramSQLsmbkgdtl[91].Value = value;} 
            }
       public String PROMO
            {
                get{ return paramSQLsmbkgdtl[92].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[92].Value = value;} 
            }
       public Decimal CONV_FACTOR
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[93].Value); } 
                set{ paramSQLsmbkgdtl[93].Value = value;} 
            }
       public String RELEASE
            {
                get{ return paramSQLsmbkgdtl[94].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[94].Value = value;} 
            }
       public Decimal ALT_QTY_ENTERED
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[95].Value); } 
                set{ paramSQLsmbkgdtl[95].Value = value;} 
            }
       /// <summary>
       /// Spare numeric slots 96 to 99 behave exactly like the named Decimal columns, defaulting to
       /// 0 after Clear.
       /// </summary>
       public Decimal SPARE_NUM_1
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[96].Value); } 
                set{ paramSQLsmbkgdtl[96].Value = value;} 
            }
       public Decimal SPARE_NUM_2
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[97].Value); } 
                set{ paramSQLsmbkgdtl[97].Value = value;} 
            }
       public Decimal SPARE_NUM_3
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[98].Value); } 
                set{ paramSQLsmbkgdtl[98].Value = value;} 
            }
       public Decimal SPARE_NUM_4
            {
                get{ return Convert.ToDecimal(paramSQLsmbkgdtl[99].Value); } 
                set{ paramSQLsmbkgdtl[99].Value = value;} 
            }
       /// <summary>
       /// Spare dates in slots 100 and 101 get the same _sqlMinDate floor as the named dates and
       /// default to _baseDate after Clear.
       /// </summary>
       public DateTime SPARE_DATE_1
            {
                get{ return Convert.ToDateTime(paramSQLsmbkgdtl[100].Value); } 
                set{ paramSQLsmbkgdtl[100].Value = Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;} 
            }
       public DateTime SPARE_DATE_2
            {
                get{ return Convert.ToDateTime(paramSQLsmbkgdtl[101].Value); } 
                set{ paramSQLsmbkgdtl[101].Value = Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;} 
            }
       /// <summary>
       /// Last slot, 102, a VarChar of 100; it is also the highest index the indexer accepts.
       /// </summary>
       public String SPARE_STR
            {
                get{ return paramSQLsmbkgdtl[102].Value.ToString().TrimEnd(); } 
                set{ paramSQLsmbkgdtl[102].Value = value;}
            }
       /// <summary>
       /// Gives access to the same slots by column position 0 to 102, in constructor order, so
       /// this[7] and STOCK_CODE read the same value; the getter returns the same converted type as
       /// the matching property, boxed as object.
       /// </summary>
       public object this[int index] 
            {
                get
                {
                    switch (index)
                    {
                        // Slot 0 comes back as a boxed Int32 and decimal slots as boxed Decimal,
                        // so a caller casting the result must unbox to the exact type, e.g.
                        // (int)this[0] or (decimal)this[3].
                        case 0 : return Convert.ToInt32(paramSQLsmbkgdtl[0].Value);
                        case 1 : return paramSQLsmbkgdtl[1].Value.ToString().TrimEnd();
                        case 2 : return paramSQLsmbkgdtl[2].Value.ToString().TrimEnd();
                        case 3 : return Convert.ToDecimal(paramSQLsmbkgdtl[3].Value);
                        case 4 : return paramSQLsmbkgdtl[4].Value.ToString().TrimEnd();
                        case 5 : return paramSQLsmbkgdtl[5].Value.ToString().TrimEnd();
                        case 6 : return Convert.ToDecimal(paramSQLsmbkgdtl[6].Value);
                        case 7 : return paramSQLsmbkgdtl[7].Value.ToString().TrimEnd();
                        // Date slots come back as boxed DateTime, string slots as trimmed strings.
                        case 8 : return Convert.ToDateTime(paramSQLsmbkgdtl[8].Value);
                        case 9 : return Convert.ToDecimal(paramSQLsmbkgdtl[9].Value);
                        case 10 : return Convert.ToDecimal(paramSQLsmbkgdtl[10].Value);
                        case 11 : return paramSQLsmbkgdtl[11].Value.ToString().TrimEnd();
                        case 12 : return paramSQLsmbkgdtl[12].Value.ToString().TrimEnd();
                        case 13 : return paramSQLsmbkgdtl[13].Value.ToString().TrimEnd();
                        case 14 : return Convert.ToDecimal(paramSQLsmbkgdtl[14].Value);
                        case 15 : return paramSQLsmbkgdtl[15].Value.ToString().TrimEnd();
                        case 16 : return Convert.ToDecimal(paramSQLsmbkgdtl[16].Value);
                        case 17 : return Convert.ToDecimal(paramSQLsmbkgdtl[17].Value);
                        case 18 : return Convert.ToDecimal(paramSQLsmbkgdtl[18].Value);
                        case 19 : return paramSQLsmbkgdtl[19].Value.ToString().TrimEnd();
                        case 20 : return Convert.ToDecimal(paramSQLsmbkgdtl[20].Value);
                        case 21 : return paramSQLsmbkgdtl[21].Value.ToString().TrimEnd();
                        case 22 : return paramSQLsmbkgdtl[22].Value.ToString().TrimEnd();
                        case 23 : return paramSQLsmbkgdtl[23].Value.ToString().TrimEnd();
                        case 24 : return paramSQLsmbkgdtl[24].Value.ToString().TrimEnd();
                        case 25 : return Convert.ToDecimal(paramSQLsmbkgdtl[25].Value);
                        case 26 : return Convert.ToDecimal(paramSQLsmbkgdtl[26].Value);
                        case 27 : return Convert.ToDecimal(paramSQLsmbkgdtl[27].Value);
                        case 28 : return Convert.ToDecimal(paramSQLsmbkgdtl[28].Value);
                        case 29 : return Convert.ToDecimal(paramSQLsmbkgdtl[29].Value);
                        case 30 : return Convert.ToDecimal(paramSQLsmbkgdtl[30].Value);
                        case 31 : return Convert.ToDecimal(paramSQLsmbkgdtl[31].Value);
                        case 32 : return Convert.ToDecimal(paramSQLsmbkgdtl[32].Value);
                        case 33 : return Convert.ToDecimal(paramSQLsmbkgdtl[33].Value);
                        case 34 : return paramSQLsmbkgdtl[34].Value.ToString().TrimEnd();
                        case 35 : return Convert.ToDecimal(paramSQLsmbkgdtl[35].Value);
                        case 36 : return paramSQLsmbkgdtl[36].Value.ToString().TrimEnd();
                        case 37 : return Convert.ToDecimal(paramSQLsmbkgdtl[37].Value);
                        case 38 : return paramSQLsmbkgdtl[38].Value.ToString().TrimEnd();
                        case 39 : return Convert.ToDecimal(paramSQLsmbkgdtl[39].Value);
                        case 40 : return Convert.ToDecimal(paramSQLsmbkgdtl[40].Value);
                        case 41 : return Convert.ToDecimal(paramSQLsmbkgdtl[41].Value);
                        case 42 : return Convert.ToDecimal(paramSQLsmbkgdtl[42].Value);
                        case 43 : return Convert.ToDecimal(paramSQLsmbkgdtl[43].Value);
                        case 44 : return Convert.ToDecimal(paramSQLsmbkgdtl[44].Value);
                        case 45 : return Convert.ToDecimal(paramSQLsmbkgdtl[45].Value);
                        case 46 : return Convert.ToDecimal(paramSQLsmbkgdtl[46].Value);
                        case 47 : return paramSQLsmbkgdtl[47].Value.ToString().TrimEnd();
                        case 48 : return Convert.ToDecimal(paramSQLsmbkgdtl[48].Value);
                        case 49 : return Convert.ToDecimal(paramSQLsmbkgdtl[49].Value);
                        case 50 : return paramSQLsmbkgdtl[50].Value.ToString().TrimEnd();
                        case 51 : return paramSQLsmbkgdtl[51].Value.ToString().TrimEnd();
                        case 52 : return paramSQLsmbkgdtl[52].Value.ToString().TrimEnd();
                        case 53 : return paramSQLsmbkgdtl[53].Value.ToString().TrimEnd();
                        case 54 : return Convert.ToDecimal(paramSQLsmbkgdtl[54].Value);
                        case 55 : return paramSQLsmbkgdtl[55].Value.ToString().TrimEnd();
                        case 56 : return Convert.ToDecimal(paramSQLsmbkgdtl[56].Value);
                        case 57 : return paramSQLsmbkgdtl[57].Value.ToString().TrimEnd();
                        case 58 : return paramSQLsmbkgdtl[58].Value.ToString().TrimEnd();
                        case 59 : return Convert.ToDecimal(paramSQLsmbkgdtl[59].Value);
                        case 60 : return Convert.ToDecimal(paramSQLsmbkgdtl[60].Value);
                        case 61 : return Convert.ToDateTime(paramSQLsmbkgdtl[61].Value);
                        case 62 : return paramSQLsmbkgdtl[62].Value.ToString().TrimEnd();
                        case 63 : return paramSQLsmbkgdtl[63].Value.ToString().TrimEnd();
                        case 64 : return Convert.ToDecimal(paramSQLsmbkgdtl[64].Value);
                        case 65 : return Convert.ToDecimal(paramSQLsmbkgdtl[65].Value);
                        case 66 : return Convert.ToDecimal(paramSQLsmbkgdtl[66].Value);
                        case 67 : return Convert.ToDecimal(paramSQLsmbkgdtl[67].Value);
                        case 68 : return Convert.ToDecimal(paramSQLsmbkgdtl[68].Value);
                        case 69 : return Convert.ToDecimal(paramSQLsmbkgdtl[69].Value);
                        case 70 : return Convert.ToDecimal(paramSQLsmbkgdtl[70].Value);
                        case 71 : return Convert.ToDecimal(paramSQLsmbkgdtl[71].Value);
                        case 72 : return Convert.ToDecimal(paramSQLsmbkgdtl[72].Value);
                        case 73 : return Convert.ToDecimal(paramSQLsmbkgdtl[73].Value);
                        case 74 : return Convert.ToDecimal(paramSQLsmbkgdtl[74].Value);
                        case 75 : return paramSQLsmbkgdtl[75].Value.ToString().TrimEnd();
                        case 76 : return paramSQLsmbkgdtl[76].Value.ToString().TrimEnd();
                        case 77 : return paramSQLsmbkgdtl[77].Value.ToString().TrimEnd();
                        case 78 : return Convert.ToDecimal(paramSQLsmbkgdtl[78].Value);
                        case 79 : return paramSQLsmbkgdtl[79].Value.ToString().TrimEnd();
                        case 80 : return paramSQLsmbkgdtl[80].Value.ToString().TrimEnd();
                        case 81 : return Convert.ToDecimal(paramSQLsmbkgdtl[81].Value);
                        case 82 : return Convert.ToDecimal(paramSQLsmbkgdtl[82].Value);
                        case 83 : return paramSQLsmbkgdtl[83].Value.ToString().TrimEnd();
                        case 84 : return paramSQLsmbkgdtl[84].Value.ToString().TrimEnd();
                        case 85 : return Convert.ToDecimal(paramSQLsmbkgdtl[85].Value);
                        case 86 : return Convert.ToDecimal(paramSQLsmbkgdtl[86].Value);
                        case 87 : return paramSQLsmbkgdtl[87].Value.ToString().TrimEnd();
                        case 88 : return Convert.ToDecimal(paramSQLsmbkgdtl[88].Value);
                        case 89 : return Convert.ToDecimal(paramSQLsmbkgdtl[89].Value);
                        case 90 : return Convert.ToDecimal(paramSQLsmbkgdtl[90].Value);
                        case 91 : return Convert.ToDecimal(paramSQLsmbkgdtl[91].Value);
                        case 92 : return paramSQLsmbkgdtl[92].Value.ToString().TrimEnd();
                        case 93 : return Convert.ToDecimal(paramSQLsmbkgdtl[93].Value);
                        case 94 : return paramSQLsmbkgdtl[94].Value.ToString().TrimEnd();
                        case 95 : return Convert.ToDecimal(paramSQLsmbkgdtl[95].Value);
                        case 96 : return Convert.ToDecimal(paramSQLsmbkgdtl[96].Value);
                        case 97 : return Convert.ToDecimal(paramSQLsmbkgdtl[97].Value);
                        case 98 : return Convert.ToDecimal(paramSQLsmbkgdtl[98].Value);
                        case 99 : return Convert.ToDecimal(paramSQLsmbkgdtl[99].Value);
                        case 100 : return Convert.ToDateTime(paramSQLsmbkgdtl[100].Value);
                        case 101 : return Convert.ToDateTime(paramSQLsmbkgdtl[101].Value);
                        case 102 : return paramSQLsmbkgdtl[102].Value.ToString().TrimEnd();
                        // Any index outside 0 to 102, such as -1 or 103, yields an empty string
                        // instead of an exception.
                        default: return string.Empty;   
                    }
            
                }
                // Writes a slot by position; apart from the four date slots it stores the object
                // as given with no conversion, so the stored type is whatever the caller passed
                // and only a later Convert in a getter tests it.
                set
                {
                    switch (index)
                    {
                        case 0 :paramSQLsmbkgdtl[0].Value = value;break;
                        case 1 :paramSQLsmbkgdtl[1].Value = value;break;
                        case 2 :paramSQLsmbkgdtl[2].Value = value;break;
                        case 3 :paramSQLsmbkgdtl[3].Value = value;break;
                        case 4 :paramSQLsmbkgdtl[4].Value = value;break;
                        case 5 :paramSQLsmbkgdtl[5].Value = value;break;
                        case 6 :paramSQLsmbkgdtl[6].Value = value;break;
                        case 7 :paramSQLsmbkgdtl[7].Value = value;break;
                        // For date slots the object is converted only for the comparison with
                        // _sqlMinDate; if it is later, the original object is stored, otherwise
                        // _sqlMinDate is. A null converts to DateTime.MinValue and so is stored as
                        // 1753-01-01.
                        case 8 :paramSQLsmbkgdtl[8].Value =Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;break;
                        case 9 :paramSQLsmbkgdtl[9].Value = value;break;
                        case 10 :paramSQLsmbkgdtl[10].Value = value;break;
                        case 11 :paramSQLsmbkgdtl[11].Value = value;break;
                        case 12 :paramSQLsmbkgdtl[12].Value = value;break;
                        case 13 :paramSQLsmbkgdtl[13].Value = value;break;
                        case 14 :paramSQLsmbkgdtl[14].Value = value;break;
                        case 15 :paramSQLsmbkgdtl[15].Value = value;break;
                        case 16 :paramSQLsmbkgdtl[16].Value = value;break;
                        case 17 :paramSQLsmbkgdtl[17].Value = value;break;
                        case 18 :paramSQLsmbkgdtl[18].Value = value;break;
                        case 19 :paramSQLsmbkgdtl[19].Value = value;break;
                        case 20 :paramSQLsmbkgdtl[20].Value = value;break;
                        case 21 :paramSQLsmbkgdtl[21].Value = value;break;
                        case 22 :paramSQLsmbkgdtl[22].Value = value;break;
                        case 23 :paramSQLsmbkgdtl[23].Value = value;break;
                        case 24 :paramSQLsmbkgdtl[24].Value = value;break;
                        case 25 :paramSQLsmbkgdtl[25].Value = value;break;
                        case 26 :paramSQLsmbkgdtl[26].Value = value;break;
                        case 27 :paramSQLsmbkgdtl[27].Value = value;break;
                        case 28 :paramSQLsmbkgdtl[28].Value = value;break;
                        case 29 :paramSQLsmbkgdtl[29].Value = value;break;
                        case 30 :paramSQLsmbkgdtl[30].Value = value;break;
                        case 31 :paramSQLsmbkgdtl[31].Value = value;break;
                        case 32 :paramSQLsmbkgdtl[32].Value = value;break;
                        case 33 :paramSQLsmbkgdtl[33].Value = value;break;
                        case 34 :paramSQLsmbkgdtl[34].Value = value;break;
                        case 35 :paramSQLsmbkgdtl[35].Value = value;break;
                        case 36 :paramSQLsmbkgdtl[36].Value = value;break;
                        case 37 :paramSQLsmbkgdtl[37].Value = value;break;
                        case 38 :paramSQLsmbkgdtl[38].Value = value;break;
                        case 39 :paramSQLsmbkgdtl[39].Value = value;break;
                        case 40 :paramSQLsmbkgdtl[40].Value = value;break;
                        case 41 :paramSQLsmbkgdtl[41].Value = value;break;
                        case 42 :paramSQLsmbkgdtl[42].Value = value;break;
                        case 43 :paramSQLsmbkgdtl[43].Value = value;break;
                        case 44 :paramSQLsmbkgdtl[44].Value = value;break;
                        case 45 :paramSQLsmbkgdtl[45].Value = value;break;
                        case 46 :paramSQLsmbkgdtl[46].Value = value;break;
                        case 47 :paramSQLsmbkgdtl[47].Value = value;break;
                        case 48 :paramSQLsmbkgdtl[48].Value = value;break;
                        case 49 :paramSQLsmbkgdtl[49].Value = value;break;
                        case 50 :paramSQLsmbkgdtl[50].Value = value;break;
                        case 51 :paramSQLsmbkgdtl[51].Value = value;break;
                        case 52 :paramSQLsmbkgdtl[52].Value = value;break;
                        case 53 :paramSQLsmbkgdtl[53].Value = value;break;
                        case 54 :paramSQLsmbkgdtl[54].Value = value;break;
                        case 55 :paramSQLsmbkgdtl[55].Value = value;break;
                        case 56 :paramSQLsmbkgdtl[56].Value = value;break;
                        case 57 :paramSQLsmbkgdtl[57].Value = value;break;
                        case 58 :paramSQLsmbkgdtl[58].Value = value;break;
                        case 59 :paramSQLsmbkgdtl[59].Value = value;break;
                        case 60 :paramSQLsmbkgdtl[60].Value = value;break;
                        // Slot 61 uses the same date floor as slot 8.
                        case 61 :paramSQLsmbkgdtl[61].Value =Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;break;
                        case 62 :paramSQLsmbkgdtl[62].Value = value;break;
                        case 63 :paramSQLsmbkgdtl[63].Value = value;break;
                        case 64 :paramSQLsmbkgdtl[64].Value = value;break;
                        case 65 :paramSQLsmbkgdtl[65].Value = value;break;
                        case 66 :paramSQLsmbkgdtl[66].Value = value;break;
                        case 67 :paramSQLsmbkgdtl[67].Value = value;break;
                        case 68 :paramSQLsmbkgdtl[68].Value = value;break;
                        case 69 :paramSQLsmbkgdtl[69].Value = value;break;
                        case 70 :paramSQLsmbkgdtl[70].Value = value;break;
                        case 71 :paramSQLsmbkgdtl[71].Value = value;break;
                        case 72 :paramSQLsmbkgdtl[72].Value = value;break;
                        case 73 :paramSQLsmbkgdtl[73].Value = value;break;
                        case 74 :paramSQLsmbkgdtl[74].Value = value;break;
                        case 75 :paramSQLsmbkgdtl[75].Value = value;break;
                        case 76 :paramSQLsmbkgdtl[76].Value = value;break;
                        case 77 :paramSQLsmbkgdtl[77].Value = value;break;
                        case 78 :paramSQLsmbkgdtl[78].Value = value;break;
                        case 79 :paramSQLsmbkgdtl[79].Value = value;break;
                        case 80 :paramSQLsmbkgdtl[80].Value = value;break;
                        case 81 :paramSQLsmbkgdtl[81].Value = value;break;
                        case 82 :paramSQLsmbkgdtl[82].Value = value;break;
                        case 83 :paramSQLsmbkgdtl[83].Value = value;break;
                        case 84 :paramSQLsmbkgdtl[84].Value = value;break;
                        case 85 :paramSQLsmbkgdtl[85].Value = value;break;
                        case 86 :paramSQLsmbkgdtl[86].Value = value;break;
                        case 87 :paramSQLsmbkgdtl[87].Value = value;break;
                        case 88 :paramSQLsmbkgdtl[88].Value = value;break;
                        case 89 :paramSQLsmbkgdtl[89].Value = value;break;
                        case 90 :paramSQLsmbkgdtl[90].Value = value;break;
                        case 91 :paramSQLsmbkgdtl[91].Value = value;break;
                        case 92 :paramSQLsmbkgdtl[92].Value = value;break;
                        case 93 :paramSQLsmbkgdtl[93].Value = value;break;
                        case 94 :paramSQLsmbkgdtl[94].Value = value;break;
                        case 95 :paramSQLsmbkgdtl[95].Value = value;break;
                        case 96 :paramSQLsmbkgdtl[96].Value = value;break;
                        case 97 :paramSQLsmbkgdtl[97].Value = value;break;
                        case 98 :paramSQLsmbkgdtl[98].Value = value;break;
                        case 99 :paramSQLsmbkgdtl[99].Value = value;break;
                        // Spare date slots 100 and 101 use the same floor as the named dates.
                        case 100 :paramSQLsmbkgdtl[100].Value =Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;break;
                        case 101 :paramSQLsmbkgdtl[101].Value =Convert.ToDateTime(value)>_sqlMinDate ? value : _sqlMinDate;break;
                        // The switch has no default branch, so an index outside 0 to 102 is
                        // ignored and nothing is stored.
                        case 102 :paramSQLsmbkgdtl[102].Value = value;break;
                    }
                }
            }
    }   
}
