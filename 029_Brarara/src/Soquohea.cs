/*
 * Wraps one row of the soquohea table as an array of 88 SqlParameter objects that serves as the
 * record buffer for the record calls. Callers read and write fields through the typed properties
 * or the int indexer, which both index the same array, then call Find, Save, Delete or Reread,
 * each of which hands that array and the table number to the shared SqlInterface. Find, Reread and
 * Save record the boolean result in _found and _status, while Delete, Clear, Close and ZeroFile
 * reset both to false. Open must run first, because it obtains the table number that every later
 * SqlInterface call and the column lookups depend on. Clear resets the buffer to blanks, zeros and
 * _baseDate, and date writes through the setters are raised to no earlier than _sqlMinDate.
 */
using System;
using System.Linq;
using Brarara;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable overrides for this table; each instance owns its own parameter
    /// buffer, flags and Utilities, so two instances hold independent current rows.
    /// </summary>
    public class Soquohea : AbstractTable
    {
        /// <summary>
        /// Interface object taken from the constructor argument; every database operation below
        /// goes through it, and Contains and Ordinal also read its NexusFieldNames member.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and back to false by Close.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the last Find, Reread or Save; Clear, Close, Delete and ZeroFile reset it to
        /// false, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Decides whether Reread goes to the database: it copies _found after Find, Save and
        /// Reread, and is reset to false by Open, Clear, Close, Delete and ZeroFile.
        /// </summary>
        internal Boolean _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open and passed to every later SqlInterface call that
        /// takes a table; it is 0 until Open runs, and Close does not reset it.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported through FileStat; this class never assigns it, so it keeps its initial 0 unless
        /// changed from outside the class.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Numeric open state reported by FileStat: 0 initially and after Close, 1 after Open or
        /// ZeroFile, and 3 after a Find that succeeds; a failed Find leaves it unchanged.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Per-instance helper that the column-metadata and DataTable methods delegate to, always
        /// passing this table's parameter array.
        /// </summary>
        internal Utilities Utilities = new Utilities();

        /// <summary>
        /// Current-row buffer: slot i holds column i, and that ordinal is shared by the
        /// constructor, Clear, the typed properties and the indexer, so inserting or reordering a
        /// column means renumbering all four places. The array is handed by reference to each
        /// SqlInterface record call, so whatever the caller set through the properties is what
        /// those calls receive.
        /// </summary>
        internal SqlParameter[] paramSQLsoquohea = new SqlParameter[88];
        /// <summary>
        /// Blank value Clear gives all six date columns; Clear writes it straight into the
        /// parameters, bypassing the setter floor, and it already lies above _sqlMinDate.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Floor for date writes through the properties and the indexer; it is the earliest value
        /// SQL Server's datetime type accepts, so a write of DateTime.MinValue is stored as this
        /// value instead.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// Name returned by FileStat and used as the DataTable name in CreateDataTable; Open passes
        /// its own literal to SqlOpenTable, so changing this field alone does not change the table
        /// opened.
        /// </summary>
        internal string _fileName = "soquohea";
        /// <summary>
        /// Empty, so it adds nothing to the column count that Contains and Ordinal pass on: 88
        /// parameters plus 0 gives 88.
        /// </summary>
        internal int[] overlapFieldNumbers = new int[] { };

        /// <summary>
        /// Builds the 88 parameters in column order and then calls Clear, so every slot has a
        /// non-null Value before any getter runs; the string getters call ToString on Value and
        /// would fail on null.
        /// </summary>
        public Soquohea(ref SqlInterface SQLInt)
        {
            // Keeps the caller's interface object; the ref parameter is only read here.
            SqlInterface = SQLInt;

            // Slot 0 is the integer record number; RECNUM and indexer case 0 read it back with
            // Convert.ToInt32.
            paramSQLsoquohea[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // String columns are VarChar with the size given as the third argument; MaxLength
            // hands these parameters to Utilities, while the setters themselves store a string of
            // any length without checking it.
            paramSQLsoquohea[1] = new SqlParameter("@QUOTE_NO", SqlDbType.VarChar, 10);
            paramSQLsoquohea[2] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
            paramSQLsoquohea[3] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLsoquohea[4] = new SqlParameter("@SALES_BRANCH", SqlDbType.VarChar, 5);
            // Decimal parameters are created without a Precision or Scale, so those properties
            // keep their SqlParameter defaults; Precision() and Scale() pass this array to
            // Utilities.
            paramSQLsoquohea[5] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            paramSQLsoquohea[6] = new SqlParameter("@OPERATOR", SqlDbType.VarChar, 10);
            paramSQLsoquohea[7] = new SqlParameter("@CONTACT", SqlDbType.VarChar, 20);
            paramSQLsoquohea[8] = new SqlParameter("@DEL_NAME", SqlDbType.VarChar, 35);
            paramSQLsoquohea[9] = new SqlParameter("@DEL_ADDRESS1", SqlDbType.VarChar, 30);
            paramSQLsoquohea[10] = new SqlParameter("@DEL_ADDRESS2", SqlDbType.VarChar, 30);
            paramSQLsoquohea[11] = new SqlParameter("@DEL_ADDRESS3", SqlDbType.VarChar, 30);
            paramSQLsoquohea[12] = new SqlParameter("@DEL_SUBURB", SqlDbType.VarChar, 15);
            paramSQLsoquohea[13] = new SqlParameter("@DEL_POST_CODE", SqlDbType.VarChar, 10);
            paramSQLsoquohea[14] = new SqlParameter("@DEL_COUNTRY", SqlDbType.VarChar, 20);
            paramSQLsoquohea[15] = new SqlParameter("@DEL_INST1", SqlDbType.VarChar, 25);
            paramSQLsoquohea[16] = new SqlParameter("@DEL_INST2", SqlDbType.VarChar, 25);
            paramSQLsoquohea[17] = new SqlParameter("@NDQ_FLAG", SqlDbType.VarChar, 1);
            paramSQLsoquohea[18] = new SqlParameter("@NDQ_DEBTOR", SqlDbType.VarChar, 10);
            paramSQLsoquohea[19] = new SqlParameter("@NDQ_NAME", SqlDbType.VarChar, 35);
            paramSQLsoquohea[20] = new SqlParameter("@NDQ_ADDRESS1", SqlDbType.VarChar, 30);
            paramSQLsoquohea[21] = new SqlParameter("@NDQ_ADDRESS2", SqlDbType.VarChar, 30);
            paramSQLsoquohea[22] = new SqlParameter("@NDQ_ADDRESS3", SqlDbType.VarChar, 30);
            paramSQLsoquohea[23] = new SqlParameter("@NDQ_SUBURB", SqlDbType.VarChar, 15);
            paramSQLsoquohea[24] = new SqlParameter("@NDQ_POSTCODE", SqlDbType.VarChar, 10);
            paramSQLsoquohea[25] = new SqlParameter("@NDQ_COUNTRY", SqlDbType.VarChar, 20);
            // Date slots are 26, 29, 30, 72, 73 and 86; only these get the _sqlMinDate floor in
            // their property setters and in the indexer setter.
            paramSQLsoquohea[26] = new SqlParameter("@DATE_RAISED", SqlDbType.DateTime);
            paramSQLsoquohea[27] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
            paramSQLsoquohea[28] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
            paramSQLsoquohea[29] = new SqlParameter("@DEL_DATE", SqlDbType.DateTime);
            paramSQLsoquohea[30] = new SqlParameter("@EXPIRY_DATE", SqlDbType.DateTime);
            paramSQLsoquohea[31] = new SqlParameter("@CUST_ORDER", SqlDbType.VarChar, 20);
            paramSQLsoquohea[32] = new SqlParameter("@DEPARTMENT", SqlDbType.VarChar, 10);
            paramSQLsoquohea[33] = new SqlParameter("@DIRECT", SqlDbType.VarChar, 1);
            paramSQLsoquohea[34] = new SqlParameter("@RELEASE_TYPE", SqlDbType.VarChar, 1);
            paramSQLsoquohea[35] = new SqlParameter("@SALESMAN", SqlDbType.VarChar, 5);
            paramSQLsoquohea[36] = new SqlParameter("@COMMISSION", SqlDbType.Decimal);
            paramSQLsoquohea[37] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLsoquohea[38] = new SqlParameter("@EXCHANGE_CODE", SqlDbType.VarChar, 3);
            paramSQLsoquohea[39] = new SqlParameter("@EXCHANGE_RATE", SqlDbType.Decimal);
            paramSQLsoquohea[40] = new SqlParameter("@PRICE_CODE", SqlDbType.Decimal);
            paramSQLsoquohea[41] = new SqlParameter("@TRADING_TERMS", SqlDbType.VarChar, 2);
            paramSQLsoquohea[42] = new SqlParameter("@NUM_BOXES", SqlDbType.Decimal);
            paramSQLsoquohea[43] = new SqlParameter("@DISC_PERCENT", SqlDbType.Decimal);
            paramSQLsoquohea[44] = new SqlParameter("@HELD", SqlDbType.VarChar, 1);
            paramSQLsoquohea[45] = new SqlParameter("@DETAIL_LINES", SqlDbType.Decimal);
            paramSQLsoquohea[46] = new SqlParameter("@WEIGHT", SqlDbType.Decimal);
            paramSQLsoquohea[47] = new SqlParameter("@VOLUME", SqlDbType.Decimal);
            paramSQLsoquohea[48] = new SqlParameter("@TAX_AMOUNT1", SqlDbType.Decimal);
            paramSQLsoquohea[49] = new SqlParameter("@TAX_AMOUNT2", SqlDbType.Decimal);
            paramSQLsoquohea[50] = new SqlParameter("@TAX_AMOUNT3", SqlDbType.Decimal);
            paramSQLsoquohea[51] = new SqlParameter("@TAX_AMOUNT4", SqlDbType.Decimal);
            paramSQLsoquohea[52] = new SqlParameter("@TAX_AMOUNT5", SqlDbType.Decimal);
            paramSQLsoquohea[53] = new SqlParameter("@TAX_AMOUNT6", SqlDbType.Decimal);
            paramSQLsoquohea[54] = new SqlParameter("@TAX", SqlDbType.Decimal);
            paramSQLsoquohea[55] = new SqlParameter("@TAX_EXEMPTION1", SqlDbType.VarChar, 15);
            paramSQLsoquohea[56] = new SqlParameter("@TAX_EXEMPTION2", SqlDbType.VarChar, 15);
            paramSQLsoquohea[57] = new SqlParameter("@TAX_EXEMPTION3", SqlDbType.VarChar, 15);
            paramSQLsoquohea[58] = new SqlParameter("@TAX_EXEMPTION4", SqlDbType.VarChar, 15);
            paramSQLsoquohea[59] = new SqlParameter("@TAX_EXEMPTION5", SqlDbType.VarChar, 15);
            paramSQLsoquohea[60] = new SqlParameter("@TAX_EXEMPTION6", SqlDbType.VarChar, 15);
            paramSQLsoquohea[61] = new SqlParameter("@TAX_DEL_STATE", SqlDbType.VarChar, 5);
            paramSQLsoquohea[62] = new SqlParameter("@CARRIER", SqlDbType.VarChar, 5);
            paramSQLsoquohea[63] = new SqlParameter("@QUOTE_VALUE", SqlDbType.Decimal);
            paramSQLsoquohea[64] = new SqlParameter("@DELIVERY_RUN", SqlDbType.VarChar, 5);
            paramSQLsoquohea[65] = new SqlParameter("@DROP_SEQ", SqlDbType.Decimal);
            paramSQLsoquohea[66] = new SqlParameter("@CHARGE_TYPE", SqlDbType.VarChar, 1);
            paramSQLsoquohea[67] = new SqlParameter("@CHARGE_RATE", SqlDbType.Decimal);
            paramSQLsoquohea[68] = new SqlParameter("@ACTIVE", SqlDbType.VarChar, 1);
            paramSQLsoquohea[69] = new SqlParameter("@ST_FREQUENCY", SqlDbType.VarChar, 1);
            paramSQLsoquohea[70] = new SqlParameter("@ST_NUM_TIMES", SqlDbType.Decimal);
            paramSQLsoquohea[71] = new SqlParameter("@ST_NUM_CREATED", SqlDbType.Decimal);
            paramSQLsoquohea[72] = new SqlParameter("@ST_LAST_DATE", SqlDbType.DateTime);
            paramSQLsoquohea[73] = new SqlParameter("@ST_NEXT_DATE", SqlDbType.DateTime);
            paramSQLsoquohea[74] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
            paramSQLsoquohea[75] = new SqlParameter("@JOB_BILL_TYPE", SqlDbType.VarChar, 2);
            paramSQLsoquohea[76] = new SqlParameter("@JOB_DESC", SqlDbType.VarChar, 40);
            paramSQLsoquohea[77] = new SqlParameter("@WP_FILE", SqlDbType.VarChar, 20);
            paramSQLsoquohea[78] = new SqlParameter("@EXPORT_DEBTOR", SqlDbType.VarChar, 1);
            paramSQLsoquohea[79] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLsoquohea[80] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLsoquohea[81] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLsoquohea[82] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLsoquohea[83] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLsoquohea[84] = new SqlParameter("@SPARE_NUM_5", SqlDbType.Decimal);
            paramSQLsoquohea[85] = new SqlParameter("@SPARE_NUM_6", SqlDbType.Decimal);
            paramSQLsoquohea[86] = new SqlParameter("@SPARE_DATE", SqlDbType.DateTime);
            // Last slot, index 87, so the array length of 88 is exactly the highest index used
            // anywhere in the class plus one.
            paramSQLsoquohea[87] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            // Needed because the parameters were created with no Value; Clear gives each one its
            // blank default before any getter can run.
            Clear();
        }


        /// <summary>
        /// Resets every column of the buffer to a blank default (empty string for VarChar, 0 for
        /// numbers, _baseDate for dates) and then drops the found state; it leaves _tableNumber,
        /// _openStatus and _fileIsOpen alone, so the table stays open and usable afterwards.
        /// </summary>
        public override void Clear()
        {
            // A boxed int 0 rather than a typed value; the getters convert with Convert.ToInt32 or
            // Convert.ToDecimal, so reading any numeric field straight after Clear yields 0.
            paramSQLsoquohea[0].Value = 0; // default for RECNUM
            paramSQLsoquohea[1].Value = string.Empty; // default for QUOTE_NO
            paramSQLsoquohea[2].Value = string.Empty; // default for DEBTOR
            paramSQLsoquohea[3].Value = string.Empty; // default for BRANCH
            paramSQLsoquohea[4].Value = string.Empty; // default for SALES_BRANCH
            // An int 0 in a Decimal parameter; STATUS converts it on read, giving 0m.
            paramSQLsoquohea[5].Value = 0; // default for STATUS
            paramSQLsoquohea[6].Value = string.Empty; // default for OPERATOR
            paramSQLsoquohea[7].Value = string.Empty; // default for CONTACT
            paramSQLsoquohea[8].Value = string.Empty; // default for DEL_NAME
            paramSQLsoquohea[9].Value = string.Empty; // default for DEL_ADDRESS1
            paramSQLsoquohea[10].Value = string.Empty; // default for DEL_ADDRESS2
            paramSQLsoquohea[11].Value = string.Empty; // default for DEL_ADDRESS3
            paramSQLsoquohea[12].Value = string.Empty; // default for DEL_SUBURB
            paramSQLsoquohea[13].Value = string.Empty; // default for DEL_POST_CODE
            paramSQLsoquohea[14].Value = string.Empty; // default for DEL_COUNTRY
            paramSQLsoquohea[15].Value = string.Empty; // default for DEL_INST1
            paramSQLsoquohea[16].Value = string.Empty; // default for DEL_INST2
            paramSQLsoquohea[17].Value = string.Empty; // default for NDQ_FLAG
            paramSQLsoquohea[18].Value = string.Empty; // default for NDQ_DEBTOR
            paramSQLsoquohea[19].Value = string.Empty; // default for NDQ_NAME
            paramSQLsoquohea[20].Value = string.Empty; // default for NDQ_ADDRESS1
            paramSQLsoquohea[21].Value = string.Empty; // default for NDQ_ADDRESS2
            paramSQLsoquohea[22].Value = string.Empty; // default for NDQ_ADDRESS3
            paramSQLsoquohea[23].Value = string.Empty; // default for NDQ_SUBURB
            paramSQLsoquohea[24].Value = string.Empty; // default for NDQ_POSTCODE
            paramSQLsoquohea[25].Value = string.Empty; // default for NDQ_COUNTRY
            // Assigned directly rather than through DATE_RAISED, so the _sqlMinDate floor is not
            // applied here; _baseDate already lies above it.
            paramSQLsoquohea[26].Value = _baseDate; // default for DATE_RAISED
            paramSQLsoquohea[27].Value = 0; // default for PERIOD_RAISED
            paramSQLsoquohea[28].Value = 0; // default for YEAR_RAISED
            paramSQLsoquohea[29].Value = _baseDate; // default for DEL_DATE
            paramSQLsoquohea[30].Value = _baseDate; // default for EXPIRY_DATE
            paramSQLsoquohea[31].Value = string.Empty; // default for CUST_ORDER
            paramSQLsoquohea[32].Value = string.Empty; // default for DEPARTMENT
            paramSQLsoquohea[33].Value = string.Empty; // default for DIRECT
            paramSQLsoquohea[34].Value = string.Empty; // default for RELEASE_TYPE
            paramSQLsoquohea[35].Value = string.Empty; // default for SALESMAN
            paramSQLsoquohea[36].Value = 0; // default for COMMISSION
            paramSQLsoquohea[37].Value = string.Empty; // default for WAREHOUSE
            paramSQLsoquohea[38].Value = string.Empty; // default for EXCHANGE_CODE
            paramSQLsoquohea[39].Value = 0; // default for EXCHANGE_RATE
            paramSQLsoquohea[40].Value = 0; // default for PRICE_CODE
            paramSQLsoquohea[41].Value = string.Empty; // default for TRADING_TERMS
            paramSQLsoquohea[42].Value = 0; // default for NUM_BOXES
            paramSQLsoquohea[43].Value = 0; // default for DISC_PERCENT
            paramSQLsoquohea[44].Value = string.Empty; // default for HELD
            paramSQLsoquohea[45].Value = 0; // default for DETAIL_LINES
            paramSQLsoquohea[46].Value = 0; // default for WEIGHT
            paramSQLsoquohea[47].Value = 0; // default for VOLUME
            paramSQLsoquohea[48].Value = 0; // default for TAX_AMOUNT1
            paramSQLsoquohea[49].Value = 0; // default for TAX_AMOUNT2
            paramSQLsoquohea[50].Value = 0; // default for TAX_AMOUNT3
            paramSQLsoquohea[51].Value = 0; // default for TAX_AMOUNT4
            paramSQLsoquohea[52].Value = 0; // default for TAX_AMOUNT5
            paramSQLsoquohea[53].Value = 0; // default for TAX_AMOUNT6
            paramSQLsoquohea[54].Value = 0; // default for TAX
            paramSQLsoquohea[55].Value = string.Empty; // default for TAX_EXEMPTION1
            paramSQLsoquohea[56].Value = string.Empty; // default for TAX_EXEMPTION2
            paramSQLsoquohea[57].Value = string.Empty; // default for TAX_EXEMPTION3
            paramSQLsoquohea[58].Value = string.Empty; // default for TAX_EXEMPTION4
            paramSQLsoquohea[59].Value = string.Empty; // default for TAX_EXEMPTION5
            paramSQLsoquohea[60].Value = string.Empty; // default for TAX_EXEMPTION6
            paramSQLsoquohea[61].Value = string.Empty; // default for TAX_DEL_STATE
            paramSQLsoquohea[62].Value = string.Empty; // default for CARRIER
            paramSQLsoquohea[63].Value = 0; // default for QUOTE_VALUE
            paramSQLsoquohea[64].Value = string.Empty; // default for DELIVERY_RUN
            paramSQLsoquohea[65].Value = 0; // default for DROP_SEQ
            paramSQLsoquohea[66].Value = string.Empty; // default for CHARGE_TYPE
            paramSQLsoquohea[67].Value = 0; // default for CHARGE_RATE
            paramSQLsoquohea[68].Value = string.Empty; // default for ACTIVE
            paramSQLsoquohea[69].Value = string.Empty; // default for ST_FREQUENCY
            paramSQLsoquohea[70].Value = 0; // default for ST_NUM_TIMES
            paramSQLsoquohea[71].Value = 0; // default for ST_NUM_CREATED
            paramSQLsoquohea[72].Value = _baseDate; // default for ST_LAST_DATE
            paramSQLsoquohea[73].Value = _baseDate; // default for ST_NEXT_DATE
            paramSQLsoquohea[74].Value = string.Empty; // default for JOB_NO
            paramSQLsoquohea[75].Value = string.Empty; // default for JOB_BILL_TYPE
            paramSQLsoquohea[76].Value = string.Empty; // default for JOB_DESC
            paramSQLsoquohea[77].Value = string.Empty; // default for WP_FILE
            paramSQLsoquohea[78].Value = string.Empty; // default for EXPORT_DEBTOR
            paramSQLsoquohea[79].Value = 0; // default for EDIT_STATUS
            paramSQLsoquohea[80].Value = 0; // default for SPARE_NUM_1
            paramSQLsoquohea[81].Value = 0; // default for SPARE_NUM_2
            paramSQLsoquohea[82].Value = 0; // default for SPARE_NUM_3
            paramSQLsoquohea[83].Value = 0; // default for SPARE_NUM_4
            paramSQLsoquohea[84].Value = 0; // default for SPARE_NUM_5
            paramSQLsoquohea[85].Value = 0; // default for SPARE_NUM_6
            paramSQLsoquohea[86].Value = _baseDate; // default for SPARE_DATE
            paramSQLsoquohea[87].Value = string.Empty; // default for SPARE_STR

            // Clearing the buffer also forgets any found row, so a following Reread does not call
            // SqlReread and Found() reports false.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Marks the table closed and resets the found flags and open status; it makes no
        /// SqlInterface call, keeps the buffer contents and keeps _tableNumber.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            // Open status 0 is the same value the object starts with before Open.
            _openStatus = 0;
        }

        /// <summary>
        /// Passes the buffer and table number to SqlDeleteRecord, then sets both flags to false, so
        /// Found() is false afterwards; the field values stay in the buffer.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsoquohea, _tableNumber);
            // With _status false, a following Reread skips SqlReread instead of trying to refresh
            // the row just deleted.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Shortest FileDef overload: creates local variables for the other six outputs and
        /// forwards to the seven-argument version, so only CurrentNumberOfRows reaches the caller.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            // Flags, FileVersion and CompressionTable are overwritten by the full overload, so
            // their local initial values never matter.
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Returns current and maximum row counts; the remaining five outputs are local and
        /// discarded.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// Adds the column count; row length, flags, version and compression table stay local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
                    ref int NumberOfColumns)
        {
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                    ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// Adds row length; only flags, version and compression table are dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
                    ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// The caller's Flags is passed through but always comes back as 0 from the full overload.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
                    ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {

            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// FileVersion is passed through as well and always comes back as 1; only the compression
        /// table stays local.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
                    ref int NumberOfColumns, ref int RowLength, ref int Flags,
                    ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength,
                ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// Every shorter overload ends here. Flags, FileVersion and CompressionTable are set to 0,
        /// 1 and empty whatever the caller passed, and the four size values come only from
        /// SqlGetTableStats for _tableNumber, so Open must have run first.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows,
                    ref int NumberOfColumns, ref int RowLength, ref int Flags,
                    ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // Current rows, maximum rows, column count and row length are passed by reference in
            // that order.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows,
                        ref MaximumNumberOfRows,
                        ref NumberOfColumns, ref RowLength);
        }


        /// <summary>
        /// Short form of FileStat that discards the file mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Reports cached state only, with no database call: Filename is always _fileName, and
        /// OpenStatus follows the 0, 1 and 3 values set by Close, Open, ZeroFile and Find.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Looks up a row with the given relative operator and index, passing the buffer by
        /// reference to SqlGetRecord, so whatever values the caller set in the buffer beforehand
        /// are what that call receives. FOUND, _found and _status all end up equal to its result.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsoquohea, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a hit moves the open status to 3; a miss leaves it at its previous value, for
            // example 1 straight after Open.
            if (_found)
            {
                _openStatus = 3;
            }
            // Mirrors the result to the caller's ref argument as well as to Found().
            FOUND = _found;
        }

        /// <summary>
        /// Must run before any record, statistics or column-lookup call, because it supplies
        /// _tableNumber; it does not clear the buffer, so field values set before Open remain.
        /// </summary>
        public override void Open()
        {
            // Overwrites _tableNumber with whatever handle SqlOpenTable returns, each time Open is
            // called.
            _tableNumber = SqlInterface.SqlOpenTable("soquohea");
            _fileIsOpen = true;
            _status = false;
            // Open status 1; _status is reset but _found is left as it was, so Reread does not
            // reach the database until a Find or Save succeeds.
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the current row only when _status is true; otherwise it skips the database and
        /// copies _found into _status.
        /// </summary>
        public override void Reread()
        {
            // Example: after a successful Find or Save, _status is true and SqlReread runs; after
            // Clear, Delete or Close, _status is false and the buffer is left untouched.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsoquohea, _tableNumber);
            }
            // After a database reread this is the reread result; on the skipped path _found is
            // unchanged, so after Open with _found still true from earlier, _status becomes true
            // without a reread.
            _status = _found;
        }


        /// <summary>
        /// Writes the buffer through SqlPutRecord and records the outcome in both flags, so a
        /// successful save leaves _status true and a following Reread calls SqlReread.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsoquohea, _tableNumber);
            _status = _found;
        }


        /// <summary>
        /// Passes no table number or buffer; the call is made on the interface object alone.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then resets both flags, sets open status 1
        /// and blanks the buffer, leaving flags and open status as Open sets them.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clear runs last, so no field values from before the truncate remain in the buffer.
            Clear();
        }


        /// <summary>
        /// Passes the DataTable and the current buffer to Utilities; the only row data handed over
        /// is the buffer as it stands, so call it after Find or after setting fields.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsoquohea);
        }

        /// <summary>
        /// Checks the name against SqlInterface.NexusFieldNames for this table number with a column
        /// count of 88; it needs Open first so _tableNumber is the real handle.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
                paramSQLsoquohea.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Passes _fileName and the parameter array to Utilities; it uses no table number, so it
        /// does not depend on Open.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsoquohea);
        }

        /// <summary>
        /// Returns the flag left by the last Find, Reread or Save, or false after Clear, Close,
        /// Delete or ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Uses the parameter array only, not the table number, so it works before Open.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsoquohea);
        }
        /// <summary>
        /// Same inputs as Contains: NexusFieldNames, _tableNumber and a count of 88 columns.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber,
                paramSQLsoquohea.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Like MaxLength, passes only the parameter array, whose Decimal entries carry no explicit
        /// precision.
        /// </summary>
        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsoquohea);
        }

        /// <summary>
        /// Scale likewise comes from the parameter array, whose Decimal entries carry no explicit
        /// scale.
        /// </summary>
        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsoquohea);
        }

        /// <summary>
        /// Exposes the handle from Open; 0 before Open has run.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }


        // Interface defines for Field Names

        public int RECNUM
        {
            // Convert.ToInt32 accepts the boxed int from Clear as well as numeric values written
            // through the setter or indexer.
            get { return Convert.ToInt32(paramSQLsoquohea[0].Value); }
            // Stored as given; every setter and indexer case writes into the buffer only, and
            // nothing reaches the database until Save.
            set { paramSQLsoquohea[0].Value = value; }
        }
        public string QUOTE_NO
        {
            // String reads strip trailing spaces only, so a stored "Q1   " reads back as "Q1"
            // while leading spaces are kept; every other string property follows the same pattern.
            get { return paramSQLsoquohea[1].Value.ToString().TrimEnd(); }
            // Stored untrimmed and without checking it against the VarChar size of 10; a null
            // value would make the getter's ToString call fail.
            set { paramSQLsoquohea[1].Value = value; }
        }
        public string DEBTOR
        {
            get { return paramSQLsoquohea[2].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[2].Value = value; }
        }
        public string BRANCH
        {
            get { return paramSQLsoquohea[3].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[3].Value = value; }
        }
        public string SALES_BRANCH
        {
            get { return paramSQLsoquohea[4].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[4].Value = value; }
        }
        public decimal STATUS
        {
            // Decimal reads use Convert.ToDecimal, so a boxed int such as the 0 from Clear comes
            // back as 0m, and a numeric string set through the indexer is parsed on read.
            get { return Convert.ToDecimal(paramSQLsoquohea[5].Value); }
            set { paramSQLsoquohea[5].Value = value; }
        }
        public string OPERATOR
        {
            get { return paramSQLsoquohea[6].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[6].Value = value; }
        }
        public string CONTACT
        {
            get { return paramSQLsoquohea[7].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[7].Value = value; }
        }
        public string DEL_NAME
        {
            get { return paramSQLsoquohea[8].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[8].Value = value; }
        }
        public string DEL_ADDRESS1
        {
            get { return paramSQLsoquohea[9].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[9].Value = value; }
        }
        public string DEL_ADDRESS2
        {
            get { return paramSQLsoquohea[10].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[10].Value = value; }
        }
        public string DEL_ADDRESS3
        {
            get { return paramSQLsoquohea[11].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[11].Value = value; }
        }
        public string DEL_SUBURB
        {
            get { return paramSQLsoquohea[12].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[12].Value = value; }
        }
        public string DEL_POST_CODE
        {
            get { return paramSQLsoquohea[13].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[13].Value = value; }
        }
        public string DEL_COUNTRY
        {
            get { return paramSQLsoquohea[14].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[14].Value = value; }
        }
        public string DEL_INST1
        {
            get { return paramSQLsoquohea[15].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[15].Value = value; }
        }
        public string DEL_INST2
        {
            get { return paramSQLsoquohea[16].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[16].Value = value; }
        }
        public string NDQ_FLAG
        {
            get { return paramSQLsoquohea[17].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[17].Value = value; }
        }
        public string NDQ_DEBTOR
        {
            get { return paramSQLsoquohea[18].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[18].Value = value; }
        }
        public string NDQ_NAME
        {
            get { return paramSQLsoquohea[19].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[19].Value = value; }
        }
        public string NDQ_ADDRESS1
        {
            get { return paramSQLsoquohea[20].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[20].Value = value; }
        }
        public string NDQ_ADDRESS2
        {
            get { return paramSQLsoquohea[21].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[21].Value = value; }
        }
        public string NDQ_ADDRESS3
        {
            get { return paramSQLsoquohea[22].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[22].Value = value; }
        }
        public string NDQ_SUBURB
        {
            get { return paramSQLsoquohea[23].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[23].Value = value; }
        }
        public string NDQ_POSTCODE
        {
            get { return paramSQLsoquohea[24].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[24].Value = value; }
        }
        public string NDQ_COUNTRY
        {
            get { return paramSQLsoquohea[25].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[25].Value = value; }
        }
        public DateTime DATE_RAISED
        {
            get { return Convert.ToDateTime(paramSQLsoquohea[26].Value); }
            // Values not later than _sqlMinDate are replaced by it: DateTime.MinValue is stored as
            // _sqlMinDate, while any later date, such as _baseDate, is stored unchanged; the
            // getter returns what was stored, so a read can differ from the value just written.
            set { paramSQLsoquohea[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public decimal PERIOD_RAISED
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[27].Value); }
            set { paramSQLsoquohea[27].Value = value; }
        }
        public decimal YEAR_RAISED
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[28].Value); }
            set { paramSQLsoquohea[28].Value = value; }
        }
        public DateTime DEL_DATE
        {
            get { return Convert.ToDateTime(paramSQLsoquohea[29].Value); }
            // Same floor as DATE_RAISED; Convert.ToDateTime on a value already typed DateTime
            // returns it unchanged, so the comparison is direct.
            set { paramSQLsoquohea[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public DateTime EXPIRY_DATE
        {
            get { return Convert.ToDateTime(paramSQLsoquohea[30].Value); }
            // Slot 30 is also written by indexer case 30, which applies the identical floor, so
            // both write paths store the same value.
            set { paramSQLsoquohea[30].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string CUST_ORDER
        {
            get { return paramSQLsoquohea[31].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[31].Value = value; }
        }
        public string DEPARTMENT
        {
            get { return paramSQLsoquohea[32].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[32].Value = value; }
        }
        public string DIRECT
        {
            get { return paramSQLsoquohea[33].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[33].Value = value; }
        }
        public string RELEASE_TYPE
        {
            get { return paramSQLsoquohea[34].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[34].Value = value; }
        }
        public string SALESMAN
        {
            get { return paramSQLsoquohea[35].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[35].Value = value; }
        }
        public decimal COMMISSION
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[36].Value); }
            // Slot 36, read back through Convert.ToDecimal like the other numeric columns; no
            // range check is applied on write.
            set { paramSQLsoquohea[36].Value = value; }
        }
        public string WAREHOUSE
        {
            get { return paramSQLsoquohea[37].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[37].Value = value; }
        }
        public string EXCHANGE_CODE
        {
            get { return paramSQLsoquohea[38].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[38].Value = value; }
        }
        public decimal EXCHANGE_RATE
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[39].Value); }
            set { paramSQLsoquohea[39].Value = value; }
        }
        public decimal PRICE_CODE
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[40].Value); }
            set { paramSQLsoquohea[40].Value = value; }
        }
        public string TRADING_TERMS
        {
            get { return paramSQLsoquohea[41].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[41].Value = value; }
        }
        public decimal NUM_BOXES
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[42].Value); }
            set { paramSQLsoquohea[42].Value = value; }
        }
        public decimal DISC_PERCENT
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[43].Value); }
            set { paramSQLsoquohea[43].Value = value; }
        }
        public string HELD
        {
            get { return paramSQLsoquohea[44].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[44].Value = value; }
        }
        public decimal DETAIL_LINES
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[45].Value); }
            set { paramSQLsoquohea[45].Value = value; }
        }
        public decimal WEIGHT
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[46].Value); }
            set { paramSQLsoquohea[46].Value = value; }
        }
        public decimal VOLUME
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[47].Value); }
            set { paramSQLsoquohea[47].Value = value; }
        }
        public decimal TAX_AMOUNT1
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[48].Value); }
            // The six tax amounts occupy slots 48 to 53 and TAX follows at 54; each is stored
            // independently, and nothing in this class derives one from another.
            set { paramSQLsoquohea[48].Value = value; }
        }
        public decimal TAX_AMOUNT2
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[49].Value); }
            set { paramSQLsoquohea[49].Value = value; }
        }
        public decimal TAX_AMOUNT3
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[50].Value); }
            set { paramSQLsoquohea[50].Value = value; }
        }
        public decimal TAX_AMOUNT4
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[51].Value); }
            set { paramSQLsoquohea[51].Value = value; }
        }
        public decimal TAX_AMOUNT5
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[52].Value); }
            set { paramSQLsoquohea[52].Value = value; }
        }
        public decimal TAX_AMOUNT6
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[53].Value); }
            set { paramSQLsoquohea[53].Value = value; }
        }
        public decimal TAX
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[54].Value); }
            set { paramSQLsoquohea[54].Value = value; }
        }
        public string TAX_EXEMPTION1
        {
            // TAX_EXEMPTION1 to TAX_EXEMPTION6 are consecutive slots 55 to 60, each a VarChar of
            // 15.
            get { return paramSQLsoquohea[55].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[55].Value = value; }
        }
        public string TAX_EXEMPTION2
        {
            get { return paramSQLsoquohea[56].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[56].Value = value; }
        }
        public string TAX_EXEMPTION3
        {
            get { return paramSQLsoquohea[57].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[57].Value = value; }
        }
        public string TAX_EXEMPTION4
        {
            get { return paramSQLsoquohea[58].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[58].Value = value; }
        }
        public string TAX_EXEMPTION5
        {
            get { return paramSQLsoquohea[59].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[59].Value = value; }
        }
        public string TAX_EXEMPTION6
        {
            get { return paramSQLsoquohea[60].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[60].Value = value; }
        }
        public string TAX_DEL_STATE
        {
            get { return paramSQLsoquohea[61].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[61].Value = value; }
        }
        public string CARRIER
        {
            get { return paramSQLsoquohea[62].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[62].Value = value; }
        }
        public decimal QUOTE_VALUE
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[63].Value); }
            set { paramSQLsoquohea[63].Value = value; }
        }
        public string DELIVERY_RUN
        {
            get { return paramSQLsoquohea[64].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[64].Value = value; }
        }
        public decimal DROP_SEQ
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[65].Value); }
            set { paramSQLsoquohea[65].Value = value; }
        }
        public string CHARGE_TYPE
        {
            get { return paramSQLsoquohea[66].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[66].Value = value; }
        }
        public decimal CHARGE_RATE
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[67].Value); }
            set { paramSQLsoquohea[67].Value = value; }
        }
        public string ACTIVE
        {
            get { return paramSQLsoquohea[68].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[68].Value = value; }
        }
        public string ST_FREQUENCY
        {
            get { return paramSQLsoquohea[69].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[69].Value = value; }
        }
        public decimal ST_NUM_TIMES
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[70].Value); }
            set { paramSQLsoquohea[70].Value = value; }
        }
        public decimal ST_NUM_CREATED
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[71].Value); }
            set { paramSQLsoquohea[71].Value = value; }
        }
        public DateTime ST_LAST_DATE
        {
            get { return Convert.ToDateTime(paramSQLsoquohea[72].Value); }
            // ST_LAST_DATE and ST_NEXT_DATE, slots 72 and 73, use the same _sqlMinDate floor as
            // the other date columns.
            set { paramSQLsoquohea[72].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public DateTime ST_NEXT_DATE
        {
            get { return Convert.ToDateTime(paramSQLsoquohea[73].Value); }
            set { paramSQLsoquohea[73].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string JOB_NO
        {
            get { return paramSQLsoquohea[74].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[74].Value = value; }
        }
        public string JOB_BILL_TYPE
        {
            get { return paramSQLsoquohea[75].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[75].Value = value; }
        }
        public string JOB_DESC
        {
            get { return paramSQLsoquohea[76].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[76].Value = value; }
        }
        public string WP_FILE
        {
            get { return paramSQLsoquohea[77].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[77].Value = value; }
        }
        public string EXPORT_DEBTOR
        {
            get { return paramSQLsoquohea[78].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[78].Value = value; }
        }
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[79].Value); }
            set { paramSQLsoquohea[79].Value = value; }
        }
        public decimal SPARE_NUM_1
        {
            // SPARE_NUM_1 to SPARE_NUM_6 occupy slots 80 to 85 and behave like any other Decimal
            // column, reading 0 after Clear.
            get { return Convert.ToDecimal(paramSQLsoquohea[80].Value); }
            set { paramSQLsoquohea[80].Value = value; }
        }
        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[81].Value); }
            set { paramSQLsoquohea[81].Value = value; }
        }
        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[82].Value); }
            set { paramSQLsoquohea[82].Value = value; }
        }
        public decimal SPARE_NUM_4
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[83].Value); }
            set { paramSQLsoquohea[83].Value = value; }
        }
        public decimal SPARE_NUM_5
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[84].Value); }
            set { paramSQLsoquohea[84].Value = value; }
        }
        public decimal SPARE_NUM_6
        {
            get { return Convert.ToDecimal(paramSQLsoquohea[85].Value); }
            set { paramSQLsoquohea[85].Value = value; }
        }
        public DateTime SPARE_DATE
        {
            get { return Convert.ToDateTime(paramSQLsoquohea[86].Value); }
            // SPARE_DATE, slot 86, is the last date column and gets the same floor.
            set { paramSQLsoquohea[86].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }
        public string SPARE_STR
        {
            // SPARE_STR, slot 87, is the widest string column, a VarChar of 100, and the final
            // slot of the buffer.
            get { return paramSQLsoquohea[87].Value.ToString().TrimEnd(); }
            set { paramSQLsoquohea[87].Value = value; }
        }

        /// <summary>
        /// Gets and Sets the Field Value for all the 'fields' in this Table.
        /// </summary>
        /// <param name="index">Ordinal value of the 'field' you wish to get or set. </param>
        public object this[int index]
        {
            // Returns a boxed value of the same type the matching typed property gives: int for
            // index 0, trailing-trimmed strings, decimals and DateTimes.
            get
            {
                // Each case index equals the buffer slot and the constructor position, so for
                // example index 1 returns QUOTE_NO without trailing spaces.
                switch (index)
                {
                    case 0: return Convert.ToInt32(paramSQLsoquohea[0].Value);
                    case 1: return paramSQLsoquohea[1].Value.ToString().TrimEnd();
                    case 2: return paramSQLsoquohea[2].Value.ToString().TrimEnd();
                    case 3: return paramSQLsoquohea[3].Value.ToString().TrimEnd();
                    case 4: return paramSQLsoquohea[4].Value.ToString().TrimEnd();
                    case 5: return Convert.ToDecimal(paramSQLsoquohea[5].Value);
                    case 6: return paramSQLsoquohea[6].Value.ToString().TrimEnd();
                    case 7: return paramSQLsoquohea[7].Value.ToString().TrimEnd();
                    case 8: return paramSQLsoquohea[8].Value.ToString().TrimEnd();
                    case 9: return paramSQLsoquohea[9].Value.ToString().TrimEnd();
                    case 10: return paramSQLsoquohea[10].Value.ToString().TrimEnd();
                    case 11: return paramSQLsoquohea[11].Value.ToString().TrimEnd();
                    case 12: return paramSQLsoquohea[12].Value.ToString().TrimEnd();
                    case 13: return paramSQLsoquohea[13].Value.ToString().TrimEnd();
                    case 14: return paramSQLsoquohea[14].Value.ToString().TrimEnd();
                    case 15: return paramSQLsoquohea[15].Value.ToString().TrimEnd();
                    case 16: return paramSQLsoquohea[16].Value.ToString().TrimEnd();
                    case 17: return paramSQLsoquohea[17].Value.ToString().TrimEnd();
                    case 18: return paramSQLsoquohea[18].Value.ToString().TrimEnd();
                    case 19: return paramSQLsoquohea[19].Value.ToString().TrimEnd();
                    case 20: return paramSQLsoquohea[20].Value.ToString().TrimEnd();
                    case 21: return paramSQLsoquohea[21].Value.ToString().TrimEnd();
                    case 22: return paramSQLsoquohea[22].Value.ToString().TrimEnd();
                    case 23: return paramSQLsoquohea[23].Value.ToString().TrimEnd();
                    case 24: return paramSQLsoquohea[24].Value.ToString().TrimEnd();
                    case 25: return paramSQLsoquohea[25].Value.ToString().TrimEnd();
                    // Date cases return the stored value converted to DateTime with no floor
                    // applied; the floor applies only on write.
                    case 26: return Convert.ToDateTime(paramSQLsoquohea[26].Value);
                    case 27: return Convert.ToDecimal(paramSQLsoquohea[27].Value);
                    case 28: return Convert.ToDecimal(paramSQLsoquohea[28].Value);
                    case 29: return Convert.ToDateTime(paramSQLsoquohea[29].Value);
                    case 30: return Convert.ToDateTime(paramSQLsoquohea[30].Value);
                    case 31: return paramSQLsoquohea[31].Value.ToString().TrimEnd();
                    case 32: return paramSQLsoquohea[32].Value.ToString().TrimEnd();
                    case 33: return paramSQLsoquohea[33].Value.ToString().TrimEnd();
                    case 34: return paramSQLsoquohea[34].Value.ToString().TrimEnd();
                    case 35: return paramSQLsoquohea[35].Value.ToString().TrimEnd();
                    case 36: return Convert.ToDecimal(paramSQLsoquohea[36].Value);
                    case 37: return paramSQLsoquohea[37].Value.ToString().TrimEnd();
                    case 38: return paramSQLsoquohea[38].Value.ToString().TrimEnd();
                    case 39: return Convert.ToDecimal(paramSQLsoquohea[39].Value);
                    case 40: return Convert.ToDecimal(paramSQLsoquohea[40].Value);
                    case 41: return paramSQLsoquohea[41].Value.ToString().TrimEnd();
                    case 42: return Convert.ToDecimal(paramSQLsoquohea[42].Value);
                    case 43: return Convert.ToDecimal(paramSQLsoquohea[43].Value);
                    case 44: return paramSQLsoquohea[44].Value.ToString().TrimEnd();
                    case 45: return Convert.ToDecimal(paramSQLsoquohea[45].Value);
                    case 46: return Convert.ToDecimal(paramSQLsoquohea[46].Value);
                    case 47: return Convert.ToDecimal(paramSQLsoquohea[47].Value);
                    case 48: return Convert.ToDecimal(paramSQLsoquohea[48].Value);
                    case 49: return Convert.ToDecimal(paramSQLsoquohea[49].Value);
                    case 50: return Convert.ToDecimal(paramSQLsoquohea[50].Value);
                    case 51: return Convert.ToDecimal(paramSQLsoquohea[51].Value);
                    case 52: return Convert.ToDecimal(paramSQLsoquohea[52].Value);
                    case 53: return Convert.ToDecimal(paramSQLsoquohea[53].Value);
                    case 54: return Convert.ToDecimal(paramSQLsoquohea[54].Value);
                    case 55: return paramSQLsoquohea[55].Value.ToString().TrimEnd();
                    case 56: return paramSQLsoquohea[56].Value.ToString().TrimEnd();
                    case 57: return paramSQLsoquohea[57].Value.ToString().TrimEnd();
                    case 58: return paramSQLsoquohea[58].Value.ToString().TrimEnd();
                    case 59: return paramSQLsoquohea[59].Value.ToString().TrimEnd();
                    case 60: return paramSQLsoquohea[60].Value.ToString().TrimEnd();
                    case 61: return paramSQLsoquohea[61].Value.ToString().TrimEnd();
                    case 62: return paramSQLsoquohea[62].Value.ToString().TrimEnd();
                    case 63: return Convert.ToDecimal(paramSQLsoquohea[63].Value);
                    case 64: return paramSQLsoquohea[64].Value.ToString().TrimEnd();
                    case 65: return Convert.ToDecimal(paramSQLsoquohea[65].Value);
                    case 66: return paramSQLsoquohea[66].Value.ToString().TrimEnd();
                    case 67: return Convert.ToDecimal(paramSQLsoquohea[67].Value);
                    case 68: return paramSQLsoquohea[68].Value.ToString().TrimEnd();
                    case 69: return paramSQLsoquohea[69].Value.ToString().TrimEnd();
                    case 70: return Convert.ToDecimal(paramSQLsoquohea[70].Value);
                    case 71: return Convert.ToDecimal(paramSQLsoquohea[71].Value);
                    case 72: return Convert.ToDateTime(paramSQLsoquohea[72].Value);
                    case 73: return Convert.ToDateTime(paramSQLsoquohea[73].Value);
                    case 74: return paramSQLsoquohea[74].Value.ToString().TrimEnd();
                    case 75: return paramSQLsoquohea[75].Value.ToString().TrimEnd();
                    case 76: return paramSQLsoquohea[76].Value.ToString().TrimEnd();
                    case 77: return paramSQLsoquohea[77].Value.ToString().TrimEnd();
                    case 78: return paramSQLsoquohea[78].Value.ToString().TrimEnd();
                    case 79: return Convert.ToDecimal(paramSQLsoquohea[79].Value);
                    case 80: return Convert.ToDecimal(paramSQLsoquohea[80].Value);
                    case 81: return Convert.ToDecimal(paramSQLsoquohea[81].Value);
                    case 82: return Convert.ToDecimal(paramSQLsoquohea[82].Value);
                    case 83: return Convert.ToDecimal(paramSQLsoquohea[83].Value);
                    case 84: return Convert.ToDecimal(paramSQLsoquohea[84].Value);
                    case 85: return Convert.ToDecimal(paramSQLsoquohea[85].Value);
                    case 86: return Convert.ToDateTime(paramSQLsoquohea[86].Value);
                    case 87: return paramSQLsoquohea[87].Value.ToString().TrimEnd();

                    // An index outside 0 to 87, such as -1 or 88, returns an empty string rather
                    // than throwing, so the result looks like a blank string column.
                    default: return string.Empty;
                }
            }

            // Writes the object as given, with no conversion to the column type, except for the
            // six date slots.
            set
            {
                // An index outside 0 to 87 matches no case, so the write is dropped without an
                // error.
                switch (index)
                {
                    // Example: this[0] = 42 stores a boxed int and RECNUM then reads 42; this[5] =
                    // "abc" is stored too, and only the STATUS getter's Convert.ToDecimal then
                    // throws FormatException.
                    case 0: paramSQLsoquohea[0].Value = value; break;
                    case 1: paramSQLsoquohea[1].Value = value; break;
                    case 2: paramSQLsoquohea[2].Value = value; break;
                    case 3: paramSQLsoquohea[3].Value = value; break;
                    case 4: paramSQLsoquohea[4].Value = value; break;
                    case 5: paramSQLsoquohea[5].Value = value; break;
                    case 6: paramSQLsoquohea[6].Value = value; break;
                    case 7: paramSQLsoquohea[7].Value = value; break;
                    case 8: paramSQLsoquohea[8].Value = value; break;
                    case 9: paramSQLsoquohea[9].Value = value; break;
                    case 10: paramSQLsoquohea[10].Value = value; break;
                    case 11: paramSQLsoquohea[11].Value = value; break;
                    case 12: paramSQLsoquohea[12].Value = value; break;
                    case 13: paramSQLsoquohea[13].Value = value; break;
                    case 14: paramSQLsoquohea[14].Value = value; break;
                    case 15: paramSQLsoquohea[15].Value = value; break;
                    case 16: paramSQLsoquohea[16].Value = value; break;
                    case 17: paramSQLsoquohea[17].Value = value; break;
                    case 18: paramSQLsoquohea[18].Value = value; break;
                    case 19: paramSQLsoquohea[19].Value = value; break;
                    case 20: paramSQLsoquohea[20].Value = value; break;
                    case 21: paramSQLsoquohea[21].Value = value; break;
                    case 22: paramSQLsoquohea[22].Value = value; break;
                    case 23: paramSQLsoquohea[23].Value = value; break;
                    case 24: paramSQLsoquohea[24].Value = value; break;
                    case 25: paramSQLsoquohea[25].Value = value; break;
                    // Convert.ToDateTime runs on the incoming object, so null becomes
                    // DateTime.MinValue and is stored as _sqlMinDate, and a string that cannot be
                    // parsed as a date throws before anything is stored; when the check passes,
                    // the original object is stored, so a date string stays a string until the
                    // getter converts it.
                    case 26: paramSQLsoquohea[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 27: paramSQLsoquohea[27].Value = value; break;
                    case 28: paramSQLsoquohea[28].Value = value; break;
                    case 29: paramSQLsoquohea[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 30: paramSQLsoquohea[30].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 31: paramSQLsoquohea[31].Value = value; break;
                    case 32: paramSQLsoquohea[32].Value = value; break;
                    case 33: paramSQLsoquohea[33].Value = value; break;
                    case 34: paramSQLsoquohea[34].Value = value; break;
                    case 35: paramSQLsoquohea[35].Value = value; break;
                    case 36: paramSQLsoquohea[36].Value = value; break;
                    case 37: paramSQLsoquohea[37].Value = value; break;
                    case 38: paramSQLsoquohea[38].Value = value; break;
                    case 39: paramSQLsoquohea[39].Value = value; break;
                    case 40: paramSQLsoquohea[40].Value = value; break;
                    case 41: paramSQLsoquohea[41].Value = value; break;
                    case 42: paramSQLsoquohea[42].Value = value; break;
                    case 43: paramSQLsoquohea[43].Value = value; break;
                    case 44: paramSQLsoquohea[44].Value = value; break;
                    case 45: paramSQLsoquohea[45].Value = value; break;
                    case 46: paramSQLsoquohea[46].Value = value; break;
                    case 47: paramSQLsoquohea[47].Value = value; break;
                    case 48: paramSQLsoquohea[48].Value = value; break;
                    case 49: paramSQLsoquohea[49].Value = value; break;
                    case 50: paramSQLsoquohea[50].Value = value; break;
                    case 51: paramSQLsoquohea[51].Value = value; break;
                    case 52: paramSQLsoquohea[52].Value = value; break;
                    case 53: paramSQLsoquohea[53].Value = value; break;
                    case 54: paramSQLsoquohea[54].Value = value; break;
                    case 55: paramSQLsoquohea[55].Value = value; break;
                    case 56: paramSQLsoquohea[56].Value = value; break;
                    case 57: paramSQLsoquohea[57].Value = value; break;
                    case 58: paramSQLsoquohea[58].Value = value; break;
                    case 59: paramSQLsoquohea[59].Value = value; break;
                    case 60: paramSQLsoquohea[60].Value = value; break;
                    case 61: paramSQLsoquohea[61].Value = value; break;
                    case 62: paramSQLsoquohea[62].Value = value; break;
                    case 63: paramSQLsoquohea[63].Value = value; break;
                    case 64: paramSQLsoquohea[64].Value = value; break;
                    case 65: paramSQLsoquohea[65].Value = value; break;
                    case 66: paramSQLsoquohea[66].Value = value; break;
                    case 67: paramSQLsoquohea[67].Value = value; break;
                    case 68: paramSQLsoquohea[68].Value = value; break;
                    case 69: paramSQLsoquohea[69].Value = value; break;
                    case 70: paramSQLsoquohea[70].Value = value; break;
                    case 71: paramSQLsoquohea[71].Value = value; break;
                    case 72: paramSQLsoquohea[72].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 73: paramSQLsoquohea[73].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 74: paramSQLsoquohea[74].Value = value; break;
                    case 75: paramSQLsoquohea[75].Value = value; break;
                    case 76: paramSQLsoquohea[76].Value = value; break;
                    case 77: paramSQLsoquohea[77].Value = value; break;
                    case 78: paramSQLsoquohea[78].Value = value; break;
                    case 79: paramSQLsoquohea[79].Value = value; break;
                    case 80: paramSQLsoquohea[80].Value = value; break;
                    case 81: paramSQLsoquohea[81].Value = value; break;
                    case 82: paramSQLsoquohea[82].Value = value; break;
                    case 83: paramSQLsoquohea[83].Value = value; break;
                    case 84: paramSQLsoquohea[84].Value = value; break;
                    case 85: paramSQLsoquohea[85].Value = value; break;
                    case 86: paramSQLsoquohea[86].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    // Slot 87 is the last case; adding a column means adding a case here and in
                    // the getter, plus a parameter, a Clear default and a property.
                    case 87: paramSQLsoquohea[87].Value = value; break;
                }
            }
        }

    }
}
