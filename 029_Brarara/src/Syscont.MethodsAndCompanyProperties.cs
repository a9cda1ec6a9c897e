/*
 * Keeps one row of the syscont table in the parameter array paramSQLsyscont and lets callers treat
 * it like a record buffer over a file. Typed properties read and write single slots of that array,
 * trimming trailing blanks from text and clamping one date, while Find, Save, Delete, Reread and
 * ZeroFile pass the whole array and a table number to a per-instance SqlInterface. Open must run
 * first, because it is the only member here that sets _tableNumber, which every database call
 * uses. The _found, _status and _openStatus fields record the outcome of the latest operation and
 * are read back through Found, FileStat and Reread. Column metadata queries and DataTable export
 * go to Utilities, keyed on the same array.
 */
using System;
using System.Data;
using Brarara;

namespace Brarara
{
    public partial class Syscont : AbstractTable
    {
        /// <summary>
        /// Each Syscont instance creates its own SqlInterface, and every database call in this
        /// class goes through it together with _tableNumber; Contains and Ordinal also read its
        /// NexusFieldNames.
        /// </summary>
        internal SqlInterface SqlInterface = new SqlInterface();
        /// <summary>
        /// Set true by Open and false by Close; the database calls below go ahead without reading
        /// it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Result of the latest lookup or write: Find, Save and Reread store what SqlInterface
        /// returned, while Clear, Close, Delete and ZeroFile reset it to false. Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Tracks whether the buffer holds a usable row. It follows _found after Find, Save and
        /// Reread, and Reread consults it to decide whether to query at all; Open, Clear, Close,
        /// Delete and ZeroFile set it false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open. As an int field it is 0 until Open runs, so any
        /// call made before Open passes 0 as the table number.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported by FileStat as FileMode; none of the members here writes it, so it stays at its
        /// default of 0 unless set elsewhere in the class.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// Status code reported by FileStat: 0 after Close, 1 after Open or ZeroFile, 3 after a
        /// Find that succeeds; a failed Find leaves the earlier value in place.
        /// </summary>
        internal int _openStatus;

        /// <summary>
        /// Resets every slot from 0 to 214 to an empty value of its column's kind (0 for numbers,
        /// string.Empty for text, _baseDate for dates) and drops both result flags, so the buffer
        /// reads as a blank row. The array therefore needs at least 215 elements, or the first
        /// missing index throws IndexOutOfRangeException. After Clear, RECNUM reads 0 and COMPANY
        /// reads an empty string. ZeroFile calls this as its last step.
        /// </summary>
        public override void Clear()
        {
            // Slot 0 backs RECNUM. The kind of value written at each index has to suit the getter
            // that reads it: Convert.ToInt32 and Convert.ToDecimal accept the int 0, and ToString
            // on string.Empty gives empty text.
            paramSQLsyscont[0].Value = 0;
            paramSQLsyscont[1].Value = string.Empty;
            paramSQLsyscont[2].Value = string.Empty;
            paramSQLsyscont[3].Value = string.Empty;
            paramSQLsyscont[4].Value = string.Empty;
            paramSQLsyscont[5].Value = string.Empty;
            paramSQLsyscont[6].Value = string.Empty;
            paramSQLsyscont[7].Value = 0;
            paramSQLsyscont[8].Value = string.Empty;
            paramSQLsyscont[9].Value = string.Empty;
            paramSQLsyscont[10].Value = string.Empty;
            // Slot 11 is the date behind LAST_CHK_FSIZE. Clear writes _baseDate directly,
            // bypassing that property's setter, so the _sqlMinDate clamp is not applied here.
            paramSQLsyscont[11].Value = _baseDate;
            paramSQLsyscont[12].Value = string.Empty;
            paramSQLsyscont[13].Value = string.Empty;
            paramSQLsyscont[14].Value = 0;
            paramSQLsyscont[15].Value = string.Empty;
            paramSQLsyscont[16].Value = string.Empty;
            paramSQLsyscont[17].Value = string.Empty;
            paramSQLsyscont[18].Value = string.Empty;
            paramSQLsyscont[19].Value = string.Empty;
            paramSQLsyscont[20].Value = string.Empty;
            paramSQLsyscont[21].Value = string.Empty;
            paramSQLsyscont[22].Value = string.Empty;
            paramSQLsyscont[23].Value = string.Empty;
            paramSQLsyscont[24].Value = string.Empty;
            paramSQLsyscont[25].Value = string.Empty;
            paramSQLsyscont[26].Value = string.Empty;
            paramSQLsyscont[27].Value = string.Empty;
            paramSQLsyscont[28].Value = 0;
            paramSQLsyscont[29].Value = string.Empty;
            paramSQLsyscont[30].Value = string.Empty;
            paramSQLsyscont[31].Value = string.Empty;
            paramSQLsyscont[32].Value = string.Empty;
            paramSQLsyscont[33].Value = string.Empty;
            paramSQLsyscont[34].Value = string.Empty;
            paramSQLsyscont[35].Value = string.Empty;
            paramSQLsyscont[36].Value = string.Empty;
            paramSQLsyscont[37].Value = string.Empty;
            paramSQLsyscont[38].Value = string.Empty;
            paramSQLsyscont[39].Value = string.Empty;
            paramSQLsyscont[40].Value = string.Empty;
            paramSQLsyscont[41].Value = string.Empty;
            paramSQLsyscont[42].Value = string.Empty;
            paramSQLsyscont[43].Value = string.Empty;
            paramSQLsyscont[44].Value = string.Empty;
            paramSQLsyscont[45].Value = string.Empty;
            paramSQLsyscont[46].Value = string.Empty;
            paramSQLsyscont[47].Value = string.Empty;
            paramSQLsyscont[48].Value = string.Empty;
            paramSQLsyscont[49].Value = string.Empty;
            paramSQLsyscont[50].Value = string.Empty;
            paramSQLsyscont[51].Value = string.Empty;
            paramSQLsyscont[52].Value = string.Empty;
            paramSQLsyscont[53].Value = string.Empty;
            paramSQLsyscont[54].Value = string.Empty;
            paramSQLsyscont[55].Value = string.Empty;
            paramSQLsyscont[56].Value = string.Empty;
            paramSQLsyscont[57].Value = string.Empty;
            paramSQLsyscont[58].Value = 0;
            paramSQLsyscont[59].Value = 0;
            paramSQLsyscont[60].Value = 0;
            paramSQLsyscont[61].Value = string.Empty;
            // From slot 62 up the same pattern continues; these slots are blanked too, because
            // Save and Delete hand the whole array to SqlInterface and any value left in it would
            // travel with the next call.
            paramSQLsyscont[62].Value = string.Empty;
            paramSQLsyscont[63].Value = 0;
            paramSQLsyscont[64].Value = 0;
            paramSQLsyscont[65].Value = 0;
            paramSQLsyscont[66].Value = 0;
            paramSQLsyscont[67].Value = string.Empty;
            paramSQLsyscont[68].Value = string.Empty;
            paramSQLsyscont[69].Value = string.Empty;
            paramSQLsyscont[70].Value = string.Empty;
            paramSQLsyscont[71].Value = string.Empty;
            paramSQLsyscont[72].Value = string.Empty;
            // Slot 73 is another date slot, so it takes _baseDate rather than 0 or an empty
            // string; changing a slot's kind here means changing whatever reads that slot as well.
            paramSQLsyscont[73].Value = _baseDate;
            paramSQLsyscont[74].Value = string.Empty;
            paramSQLsyscont[75].Value = 0;
            paramSQLsyscont[76].Value = 0;
            paramSQLsyscont[77].Value = string.Empty;
            paramSQLsyscont[78].Value = 0;
            paramSQLsyscont[79].Value = 0;
            paramSQLsyscont[80].Value = string.Empty;
            paramSQLsyscont[81].Value = 0;
            paramSQLsyscont[82].Value = 0;
            paramSQLsyscont[83].Value = string.Empty;
            paramSQLsyscont[84].Value = 0;
            paramSQLsyscont[85].Value = string.Empty;
            paramSQLsyscont[86].Value = string.Empty;
            paramSQLsyscont[87].Value = string.Empty;
            paramSQLsyscont[88].Value = string.Empty;
            paramSQLsyscont[89].Value = string.Empty;
            paramSQLsyscont[90].Value = string.Empty;
            paramSQLsyscont[91].Value = string.Empty;
            paramSQLsyscont[92].Value = string.Empty;
            paramSQLsyscont[93].Value = string.Empty;
            paramSQLsyscont[94].Value = string.Empty;
            paramSQLsyscont[95].Value = 0;
            paramSQLsyscont[96].Value = 0;
            paramSQLsyscont[97].Value = 0;
            paramSQLsyscont[98].Value = 0;
            paramSQLsyscont[99].Value = string.Empty;
            paramSQLsyscont[100].Value = 0;
            paramSQLsyscont[101].Value = string.Empty;
            paramSQLsyscont[102].Value = string.Empty;
            paramSQLsyscont[103].Value = string.Empty;
            paramSQLsyscont[104].Value = _baseDate;
            paramSQLsyscont[105].Value = _baseDate;
            paramSQLsyscont[106].Value = string.Empty;
            paramSQLsyscont[107].Value = 0;
            paramSQLsyscont[108].Value = 0;
            paramSQLsyscont[109].Value = string.Empty;
            paramSQLsyscont[110].Value = 0;
            paramSQLsyscont[111].Value = string.Empty;
            paramSQLsyscont[112].Value = string.Empty;
            paramSQLsyscont[113].Value = string.Empty;
            paramSQLsyscont[114].Value = string.Empty;
            paramSQLsyscont[115].Value = string.Empty;
            paramSQLsyscont[116].Value = 0;
            paramSQLsyscont[117].Value = 0;
            paramSQLsyscont[118].Value = string.Empty;
            paramSQLsyscont[119].Value = string.Empty;
            paramSQLsyscont[120].Value = string.Empty;
            paramSQLsyscont[121].Value = 0;
            paramSQLsyscont[122].Value = string.Empty;
            paramSQLsyscont[123].Value = 0;
            paramSQLsyscont[124].Value = 0;
            paramSQLsyscont[125].Value = string.Empty;
            paramSQLsyscont[126].Value = string.Empty;
            paramSQLsyscont[127].Value = string.Empty;
            paramSQLsyscont[128].Value = string.Empty;
            paramSQLsyscont[129].Value = string.Empty;
            paramSQLsyscont[130].Value = string.Empty;
            paramSQLsyscont[131].Value = string.Empty;
            paramSQLsyscont[132].Value = string.Empty;
            paramSQLsyscont[133].Value = string.Empty;
            paramSQLsyscont[134].Value = string.Empty;
            paramSQLsyscont[135].Value = string.Empty;
            paramSQLsyscont[136].Value = string.Empty;
            paramSQLsyscont[137].Value = string.Empty;
            paramSQLsyscont[138].Value = string.Empty;
            paramSQLsyscont[139].Value = string.Empty;
            paramSQLsyscont[140].Value = string.Empty;
            paramSQLsyscont[141].Value = string.Empty;
            paramSQLsyscont[142].Value = 0;
            paramSQLsyscont[143].Value = string.Empty;
            paramSQLsyscont[144].Value = 0;
            paramSQLsyscont[145].Value = string.Empty;
            paramSQLsyscont[146].Value = string.Empty;
            paramSQLsyscont[147].Value = string.Empty;
            paramSQLsyscont[148].Value = string.Empty;
            paramSQLsyscont[149].Value = string.Empty;
            paramSQLsyscont[150].Value = string.Empty;
            paramSQLsyscont[151].Value = string.Empty;
            paramSQLsyscont[152].Value = string.Empty;
            paramSQLsyscont[153].Value = string.Empty;
            paramSQLsyscont[154].Value = string.Empty;
            paramSQLsyscont[155].Value = 0;
            paramSQLsyscont[156].Value = string.Empty;
            paramSQLsyscont[157].Value = string.Empty;
            paramSQLsyscont[158].Value = string.Empty;
            paramSQLsyscont[159].Value = string.Empty;
            paramSQLsyscont[160].Value = string.Empty;
            paramSQLsyscont[161].Value = 0;
            paramSQLsyscont[162].Value = 0;
            paramSQLsyscont[163].Value = 0;
            paramSQLsyscont[164].Value = string.Empty;
            paramSQLsyscont[165].Value = string.Empty;
            paramSQLsyscont[166].Value = string.Empty;
            paramSQLsyscont[167].Value = 0;
            paramSQLsyscont[168].Value = 0;
            paramSQLsyscont[169].Value = 0;
            paramSQLsyscont[170].Value = string.Empty;
            paramSQLsyscont[171].Value = string.Empty;
            paramSQLsyscont[172].Value = string.Empty;
            paramSQLsyscont[173].Value = _baseDate;
            paramSQLsyscont[174].Value = _baseDate;
            paramSQLsyscont[175].Value = string.Empty;
            paramSQLsyscont[176].Value = 0;
            paramSQLsyscont[177].Value = 0;
            paramSQLsyscont[178].Value = string.Empty;
            paramSQLsyscont[179].Value = 0;
            paramSQLsyscont[180].Value = string.Empty;
            paramSQLsyscont[181].Value = string.Empty;
            paramSQLsyscont[182].Value = string.Empty;
            paramSQLsyscont[183].Value = 0;
            paramSQLsyscont[184].Value = 0;
            paramSQLsyscont[185].Value = string.Empty;
            paramSQLsyscont[186].Value = string.Empty;
            paramSQLsyscont[187].Value = string.Empty;
            // Slots 188 to 196 form a run of nine date slots, each reset to _baseDate.
            paramSQLsyscont[188].Value = _baseDate;
            paramSQLsyscont[189].Value = _baseDate;
            paramSQLsyscont[190].Value = _baseDate;
            paramSQLsyscont[191].Value = _baseDate;
            paramSQLsyscont[192].Value = _baseDate;
            paramSQLsyscont[193].Value = _baseDate;
            paramSQLsyscont[194].Value = _baseDate;
            paramSQLsyscont[195].Value = _baseDate;
            paramSQLsyscont[196].Value = _baseDate;
            paramSQLsyscont[197].Value = string.Empty;
            paramSQLsyscont[198].Value = string.Empty;
            paramSQLsyscont[199].Value = 0;
            paramSQLsyscont[200].Value = string.Empty;
            paramSQLsyscont[201].Value = 0;
            paramSQLsyscont[202].Value = string.Empty;
            paramSQLsyscont[203].Value = 0;
            paramSQLsyscont[204].Value = 0;
            paramSQLsyscont[205].Value = 0;
            paramSQLsyscont[206].Value = string.Empty;
            paramSQLsyscont[207].Value = string.Empty;
            paramSQLsyscont[208].Value = string.Empty;
            paramSQLsyscont[209].Value = string.Empty;
            paramSQLsyscont[210].Value = string.Empty;
            paramSQLsyscont[211].Value = string.Empty;
            paramSQLsyscont[212].Value = string.Empty;
            paramSQLsyscont[213].Value = string.Empty;
            paramSQLsyscont[214].Value = string.Empty;
            // The flags are dropped after the slots, leaving a blank buffer that Found() reports
            // as not found; a Reread right after Clear performs no query.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Resets the in-memory state only: both flags, _fileIsOpen, and _openStatus to 0. It makes
        /// no SqlInterface call and keeps _tableNumber and the buffer contents, so property reads
        /// still return the last row.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// RECNUM
        /// </summary>
        public int RECNUM
        {
            // Convert.ToInt32 also accepts a decimal or string slot value; a decimal is rounded to
            // the nearest integer with halves going to the even one, so 2.5 reads back as 2.
            get { return Convert.ToInt32(paramSQLsyscont[0].Value); }
            set { paramSQLsyscont[0].Value =  value; }
        }

        /// <summary>
        /// COMPANY
        /// </summary>
        public string COMPANY
        {
            // Text getters return the slot as text with trailing whitespace removed, while setters
            // store the value untouched: setting COMPANY to "ABC  " keeps the blanks in the
            // buffer, but reading it back yields "ABC". Leading spaces are kept.
            get { return paramSQLsyscont[1].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[1].Value =  value; }
        }

        /// <summary>
        /// ADDRESS
        /// </summary>
        public string ADDRESS
        {
            get { return paramSQLsyscont[2].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[2].Value =  value; }
        }

        /// <summary>
        /// SUBURB
        /// </summary>
        public string SUBURB
        {
            get { return paramSQLsyscont[3].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[3].Value =  value; }
        }

        /// <summary>
        /// POST_CODE
        /// </summary>
        public string POST_CODE
        {
            get { return paramSQLsyscont[4].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[4].Value =  value; }
        }

        /// <summary>
        /// PHONE
        /// </summary>
        public string PHONE
        {
            get { return paramSQLsyscont[5].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[5].Value =  value; }
        }

        /// <summary>
        /// DEFAULT_BRANCH
        /// </summary>
        public string DEFAULT_BRANCH
        {
            get { return paramSQLsyscont[6].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[6].Value =  value; }
        }

        /// <summary>
        /// NU
        /// </summary>
        public decimal NU
        {
            // Decimal getters convert whatever numeric value the slot holds; after Clear the slot
            // holds the int 0, which reads back as 0m, and a set stores the decimal itself.
            get { return Convert.ToDecimal(paramSQLsyscont[7].Value); }
            set { paramSQLsyscont[7].Value =  value; }
        }

        /// <summary>
        /// FLX_DIR
        /// </summary>
        public string FLX_DIR
        {
            get { return paramSQLsyscont[8].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[8].Value =  value; }
        }

        /// <summary>
        /// SHELL_NAME
        /// </summary>
        public string SHELL_NAME
        {
            get { return paramSQLsyscont[9].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[9].Value =  value; }
        }

        /// <summary>
        /// BF_EXT
        /// </summary>
        public string BF_EXT
        {
            get { return paramSQLsyscont[10].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[10].Value =  value; }
        }

        /// <summary>
        /// LAST_CHK_FSIZE
        /// </summary>
        public DateTime LAST_CHK_FSIZE
        {
            // Convert.ToDateTime hands back a DateTime slot as it is; after Clear this yields
            // _baseDate.
            get { return Convert.ToDateTime(paramSQLsyscont[11].Value); }
            // Any value not later than _sqlMinDate is replaced by _sqlMinDate, so
            // DateTime.MinValue is stored as _sqlMinDate while any later date is stored unchanged.
            // Convert.ToDateTime on a value that is already a DateTime returns it as is.
            set { paramSQLsyscont[11].Value = (Convert.ToDateTime(value) > _sqlMinDate) ? value : _sqlMinDate; }
        }

        /// <summary>
        /// MODULE_LOCKOUT
        /// </summary>
        public string MODULE_LOCKOUT
        {
            get { return paramSQLsyscont[12].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[12].Value =  value; }
        }

        /// <summary>
        /// EPOCH
        /// </summary>
        public string EPOCH
        {
            get { return paramSQLsyscont[13].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[13].Value =  value; }
        }

        /// <summary>
        /// PERIODS
        /// </summary>
        public decimal PERIODS
        {
            get { return Convert.ToDecimal(paramSQLsyscont[14].Value); }
            set { paramSQLsyscont[14].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_1
        /// </summary>
        public string PERIOD_NAME_1
        {
            // PERIOD_NAME_1 to PERIOD_NAME_13 occupy consecutive slots 15 to 27, so PERIOD_NAME_n
            // lives at slot n + 14; for example PERIOD_NAME_13 is slot 27.
            get { return paramSQLsyscont[15].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[15].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_2
        /// </summary>
        public string PERIOD_NAME_2
        {
            get { return paramSQLsyscont[16].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[16].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_3
        /// </summary>
        public string PERIOD_NAME_3
        {
            get { return paramSQLsyscont[17].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[17].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_4
        /// </summary>
        public string PERIOD_NAME_4
        {
            get { return paramSQLsyscont[18].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[18].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_5
        /// </summary>
        public string PERIOD_NAME_5
        {
            get { return paramSQLsyscont[19].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[19].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_6
        /// </summary>
        public string PERIOD_NAME_6
        {
            get { return paramSQLsyscont[20].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[20].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_7
        /// </summary>
        public string PERIOD_NAME_7
        {
            get { return paramSQLsyscont[21].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[21].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_8
        /// </summary>
        public string PERIOD_NAME_8
        {
            get { return paramSQLsyscont[22].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[22].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_9
        /// </summary>
        public string PERIOD_NAME_9
        {
            get { return paramSQLsyscont[23].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[23].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_10
        /// </summary>
        public string PERIOD_NAME_10
        {
            get { return paramSQLsyscont[24].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[24].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_11
        /// </summary>
        public string PERIOD_NAME_11
        {
            get { return paramSQLsyscont[25].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[25].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_12
        /// </summary>
        public string PERIOD_NAME_12
        {
            get { return paramSQLsyscont[26].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[26].Value =  value; }
        }

        /// <summary>
        /// PERIOD_NAME_13
        /// </summary>
        public string PERIOD_NAME_13
        {
            get { return paramSQLsyscont[27].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[27].Value =  value; }
        }

        /// <summary>
        /// START_AUDIT
        /// </summary>
        public decimal START_AUDIT
        {
            get { return Convert.ToDecimal(paramSQLsyscont[28].Value); }
            set { paramSQLsyscont[28].Value =  value; }
        }

        /// <summary>
        /// SYSTEM_WIDE_NOS
        /// </summary>
        public string SYSTEM_WIDE_NOS
        {
            get { return paramSQLsyscont[29].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[29].Value =  value; }
        }

        /// <summary>
        /// COUNTRY
        /// </summary>
        public string COUNTRY
        {
            get { return paramSQLsyscont[30].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[30].Value =  value; }
        }

        /// <summary>
        /// GL_INSTALL
        /// </summary>
        public string GL_INSTALL
        {
            // The *_INSTALL properties run over slots 31 to 57, one text slot each, in the order
            // they are declared.
            get { return paramSQLsyscont[31].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[31].Value =  value; }
        }

        /// <summary>
        /// CB_INSTALL
        /// </summary>
        public string CB_INSTALL
        {
            get { return paramSQLsyscont[32].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[32].Value =  value; }
        }

        /// <summary>
        /// DR_INSTALL
        /// </summary>
        public string DR_INSTALL
        {
            get { return paramSQLsyscont[33].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[33].Value =  value; }
        }

        /// <summary>
        /// CR_INSTALL
        /// </summary>
        public string CR_INSTALL
        {
            get { return paramSQLsyscont[34].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[34].Value =  value; }
        }

        /// <summary>
        /// SA_INSTALL
        /// </summary>
        public string SA_INSTALL
        {
            get { return paramSQLsyscont[35].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[35].Value =  value; }
        }

        /// <summary>
        /// SO_INSTALL
        /// </summary>
        public string SO_INSTALL
        {
            get { return paramSQLsyscont[36].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[36].Value =  value; }
        }

        /// <summary>
        /// PO_INSTALL
        /// </summary>
        public string PO_INSTALL
        {
            get { return paramSQLsyscont[37].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[37].Value =  value; }
        }

        /// <summary>
        /// JC_INSTALL
        /// </summary>
        public string JC_INSTALL
        {
            get { return paramSQLsyscont[38].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[38].Value =  value; }
        }

        /// <summary>
        /// PR_INSTALL
        /// </summary>
        public string PR_INSTALL
        {
            get { return paramSQLsyscont[39].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[39].Value =  value; }
        }

        /// <summary>
        /// FA_INSTALL
        /// </summary>
        public string FA_INSTALL
        {
            get { return paramSQLsyscont[40].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[40].Value =  value; }
        }

        /// <summary>
        /// CD_INSTALL
        /// </summary>
        public string CD_INSTALL
        {
            get { return paramSQLsyscont[41].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[41].Value =  value; }
        }

        /// <summary>
        /// PC_INSTALL
        /// </summary>
        public string PC_INSTALL
        {
            get { return paramSQLsyscont[42].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[42].Value =  value; }
        }

        /// <summary>
        /// NR_INSTALL
        /// </summary>
        public string NR_INSTALL
        {
            get { return paramSQLsyscont[43].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[43].Value =  value; }
        }

        /// <summary>
        /// BT_INSTALL
        /// </summary>
        public string BT_INSTALL
        {
            get { return paramSQLsyscont[44].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[44].Value =  value; }
        }

        /// <summary>
        /// ML_INSTALL
        /// </summary>
        public string ML_INSTALL
        {
            get { return paramSQLsyscont[45].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[45].Value =  value; }
        }

        /// <summary>
        /// EI_INSTALL
        /// </summary>
        public string EI_INSTALL
        {
            get { return paramSQLsyscont[46].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[46].Value =  value; }
        }

        /// <summary>
        /// SM_INSTALL
        /// </summary>
        public string SM_INSTALL
        {
            get { return paramSQLsyscont[47].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[47].Value =  value; }
        }

        /// <summary>
        /// CM_INSTALL
        /// </summary>
        public string CM_INSTALL
        {
            get { return paramSQLsyscont[48].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[48].Value =  value; }
        }

        /// <summary>
        /// RM_INSTALL
        /// </summary>
        public string RM_INSTALL
        {
            get { return paramSQLsyscont[49].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[49].Value =  value; }
        }

        /// <summary>
        /// BA_INSTALL
        /// </summary>
        public string BA_INSTALL
        {
            get { return paramSQLsyscont[50].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[50].Value =  value; }
        }

        /// <summary>
        /// FE_INSTALL
        /// </summary>
        public string FE_INSTALL
        {
            get { return paramSQLsyscont[51].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[51].Value =  value; }
        }

        /// <summary>
        /// SQ_INSTALL
        /// </summary>
        public string SQ_INSTALL
        {
            get { return paramSQLsyscont[52].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[52].Value =  value; }
        }

        /// <summary>
        /// EQ_INSTALL
        /// </summary>
        public string EQ_INSTALL
        {
            get { return paramSQLsyscont[53].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[53].Value =  value; }
        }

        /// <summary>
        /// EL_INSTALL
        /// </summary>
        public string EL_INSTALL
        {
            get { return paramSQLsyscont[54].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[54].Value =  value; }
        }

        /// <summary>
        /// ES_INSTALL
        /// </summary>
        public string ES_INSTALL
        {
            get { return paramSQLsyscont[55].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[55].Value =  value; }
        }

        /// <summary>
        /// S1_INSTALL
        /// </summary>
        public string S1_INSTALL
        {
            get { return paramSQLsyscont[56].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[56].Value =  value; }
        }

        /// <summary>
        /// S2_INSTALL
        /// </summary>
        public string S2_INSTALL
        {
            get { return paramSQLsyscont[57].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[57].Value =  value; }
        }

        /// <summary>
        /// GL_PERIOD
        /// </summary>
        public decimal GL_PERIOD
        {
            // GL_PERIOD, GL_FIN_YEAR and GL_HISTORY are the numeric slots 58 to 60, which Clear
            // sets to 0.
            get { return Convert.ToDecimal(paramSQLsyscont[58].Value); }
            set { paramSQLsyscont[58].Value =  value; }
        }

        /// <summary>
        /// GL_FIN_YEAR
        /// </summary>
        public decimal GL_FIN_YEAR
        {
            get { return Convert.ToDecimal(paramSQLsyscont[59].Value); }
            set { paramSQLsyscont[59].Value =  value; }
        }

        /// <summary>
        /// GL_HISTORY
        /// </summary>
        public decimal GL_HISTORY
        {
            get { return Convert.ToDecimal(paramSQLsyscont[60].Value); }
            set { paramSQLsyscont[60].Value =  value; }
        }

        /// <summary>
        /// GL_DEBIT
        /// </summary>
        public string GL_DEBIT
        {
            get { return paramSQLsyscont[61].Value.ToString().TrimEnd(); }
            set { paramSQLsyscont[61].Value =  value; }
        }

        /// <summary>
        /// Asks SqlInterface to remove the row described by the buffer from this table, then marks
        /// the buffer as not found. The buffer itself is not cleared, so the properties still show
        /// the deleted row's values until Clear or a Find replaces them.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsyscont, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload fills the parameters it does not take with local throwaway
        /// variables and forwards to the seven-parameter version, so only the values behind the
        /// caller's own ref arguments come back. Here only CurrentNumberOfRows is returned; X
        /// receives the maximum row count and is dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int X = 0;
            int Y = 0;
            int Z = 0;
            int AA = 0;
            int AB = 0;
            string AC = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref X, ref Y, ref Z, ref AA, ref AB, ref AC);
        }

        /// <summary>
        /// Same forwarding: the caller gets the current and maximum row counts, while column count,
        /// row length and the fixed fields land in locals.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            int X = 0;
            int Y = 0;
            int Z = 0;
            int AA = 0;
            string AB = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref X, ref Y, ref Z, ref AA, ref AB);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
            int Y = 0;
            int Z = 0;
            int AA = 0;
            string AB = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref Y, ref Z, ref AA, ref AB);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Z = 0;
            int AA = 0;
            string AB = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Z, ref AA, ref AB);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int AA = 0;
            string AB = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref AA, ref AB);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string AA = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref AA);
        }

        /// <summary>
        /// All other FileDef overloads end up here, so any change to what is reported belongs in
        /// this method.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // Flags, FileVersion and CompressionTable are overwritten with constants whatever the
            // caller passed in: 0, 1 and an empty string.
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;

            // The row counts, column count and row length come from SqlGetTableStats for the
            // current table number, which is still 0 if Open has not run.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Shorter form that discards the file mode through a local.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies the stored name, status and mode into the caller's variables without touching the
        /// database; the status values are those described at _openStatus.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Looks the name up through SqlInterface.NexusFieldNames for this table number. The count
        /// passed is the parameter array length plus overlapFieldNumbers.Length, so entries of
        /// overlapFieldNumbers are counted on top of the array's own slots; Ordinal passes the same
        /// figure.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscont.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Both this and AddCurrentRowToTable hand Utilities the same parameter array, so a table
        /// built here and rows added there draw on one column set.
        /// </summary>
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsyscont);
        }

        /// <summary>
        /// Passes the buffer as it stands at the time of the call; after Clear that means the blank
        /// values set there.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsyscont);
        }

        /// <summary>
        /// MaxLength, Precision and Scale look the column up in the parameter array itself, unlike
        /// Contains and Ordinal, which go through the field-name list and the table number.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsyscont);
        }

        /// <summary>
        /// Uses the same field-name list, table number and count as Contains.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLsyscont.Length + overlapFieldNumbers.Length);
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsyscont);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsyscont);
        }

        /// <summary>
        /// Returns 0 before Open, the int default, or the handle from the last Open.
        /// </summary>
        public int TableNumber()
        {
            return _tableNumber;
        }

        /// <summary>
        /// Reads a row chosen by relativeOperator and index into the buffer through SqlGetRecord
        /// and copies the outcome into _found, _status and the FOUND argument.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsyscont, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                // Only a hit moves _openStatus to 3; a miss leaves it at 1 after Open, or at
                // whatever it was before.
                _openStatus = 3;
            }

            FOUND = _found;
        }

        /// <summary>
        /// Obtains the table number by name, marks the instance open and sets _openStatus to 1.
        /// _status is cleared, so Reread does not query until a Find or Save succeeds; _found keeps
        /// its earlier value.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("syscont");

            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Reports the outcome of the most recent Find, Save or Reread, or false after Clear,
        /// Close, Delete and ZeroFile.
        /// </summary>
        public bool Found()
        {
            return _found;
        }

        /// <summary>
        /// Has an empty body, so calling it changes neither the buffer nor any flag.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Refreshes the buffer from the database only when _status is true, replacing both flags
        /// with the SqlReread result. When _status is false no query runs and _status simply takes
        /// _found's current value; for example, after a successful Find followed by Open, _found is
        /// still true, so _status turns true without a read.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLsyscont, _tableNumber);
            }
            _status = _found;
        }

        /// <summary>
        /// Writes the whole buffer through SqlPutRecord and stores the outcome in both flags, so
        /// after a failed write Reread skips its query until a later Find or Save succeeds.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsyscont, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Calls SqlUnlock without a table number or the buffer, and changes none of this
        /// instance's flags.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table through SqlTruncateTable, then resets both flags, sets _openStatus
        /// back to 1 and blanks the buffer with Clear, so no value from a removed row stays in
        /// memory. The table stays open under the same _tableNumber.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;

            Clear();
        }
    }
}
