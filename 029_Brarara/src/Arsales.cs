/*
 * Holds one row of the arsales table in memory as 124 SqlParameter objects and moves that row to
 * and from the database through a shared SqlInterface. The constructor builds the parameter array
 * in a fixed column order and then calls Clear, so every slot has a typed default. Open has to run
 * before the record calls, because in this class it is the only place that sets the table number
 * they pass on. Find, Reread and Save pass the same array and table number to SqlInterface and
 * store the returned success in _found and _status, while Delete and ZeroFile end with both flags
 * false. Named properties and a positional indexer read and write the same slots and convert
 * values on read, and helper methods pass the array to static Brarara.Utilities methods for
 * DataTable building and column lookups.
 */
namespace Brarara
{
    /// <summary>
    /// Extends AbstractTable and overrides its record operations, from Clear through ZeroFile. The
    /// object itself is the current-record buffer. There is one parameter array per instance, so
    /// holding two rows at the same time needs two Arsales objects.
    /// </summary>
    public class Arsales : AbstractTable
    {
        /// <summary>
        /// Shared database layer given to the constructor. Every record call goes through it, and
        /// Contains and Ordinal also read its NexusFieldNames member.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Set true by Open and back to false by Close; Clear and ZeroFile leave it as it is.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// True when the last Find, Save or Reread reported success. Clear, Close, Delete and
        /// ZeroFile set it false, and Found() returns it.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Gate for Reread: a reread only goes to the database while this is true. It follows
        /// _found after Find, Save and Reread. Open, Clear, Close, Delete and ZeroFile set it
        /// false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Handle returned by SqlInterface.SqlOpenTable in Open and passed to every later table
        /// call. It is 0 from construction until Open runs, and Close does not reset it, so after
        /// Close the old handle is still what later calls pass.
        /// </summary>
        internal int _tableNumber;
        /// <summary>
        /// Reported through FileStat. Nothing in this class assigns it, so FileStat reports 0
        /// unless code with internal access sets it.
        /// </summary>
        internal int _fileMode;
        /// <summary>
        /// State code reported by FileStat. It is 0 at construction and after Close, 1 after Open
        /// or ZeroFile, and 3 after a Find that succeeds. A failed Find leaves the previous value
        /// in place.
        /// </summary>
        internal int _openStatus;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// Current-row buffer. The constructor fixes the slot order, and every accessor uses
        /// hard-coded indexes into it. Slot 0 is RECNUM and 1 to 4 are strings. Slots 5 to 19 are
        /// single decimals, 20 to 45 are SALE01-26 and 46 to 71 are COST01-26. The next-year,
        /// current-year and prior-year budgets with their totals fill 72 to 113, and 114 to 123
        /// hold the remaining columns. Adding a column means shifting every later index in Clear,
        /// the properties and both indexer switches.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLarsales = new System.Data.SqlClient.SqlParameter[124];
        /// <summary>
        /// Value Clear puts in the SPARE_DATE slot as its empty date. The getter's
        /// Convert.ToDateTime would throw on the 0 or empty string the other slots get, so a real
        /// date is needed here.
        /// </summary>
        internal System.DateTime _baseDate = System.Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Lower bound used by both SPARE_DATE setters: any date that is not later than this is
        /// stored as this value. It matches the earliest date the SQL Server datetime type accepts,
        /// and DateTime is the SqlDbType the constructor gives slot 117.
        /// </summary>
        internal System.DateTime _sqlMinDate = System.Convert.ToDateTime("1753-01-01 00:00:00");

        /// <summary>
        /// The variable "overlapFieldNumbers" contains a zero-indexed list of the fields that overlap.
        /// Its length is added to the number of parameters when columns are looked up by name.
        /// </summary>
        internal int[] overlapFieldNumbers = { };

	    /// <summary>
	    /// Name reported by FileStat and passed to Utilities.CreateDataTable. Open passes its own
	    /// literal "arsales" rather than this field, so changing one does not change the other.
	    /// </summary>
	    internal string _fileName = "arsales";

	    /// <summary>
        /// Constructor method
        /// </summary>
        public Arsales (
            ref SqlInterface SQLInt
        ) {

		    // Stored for all later database calls. Clear at the end of the constructor does not
		    // use it, so construction itself makes no database call.
		    SqlInterface = SQLInt;
			// Slot 0 is the only Int parameter. RECNUM reads it back with Convert.ToInt32, and
			// Delete, Reread and Save receive this slot along with the rest of the array.
			paramSQLarsales[0] = new System.Data.SqlClient.SqlParameter ("@RECNUM", System.Data.SqlDbType.Int);
			// VarChar parameters carry the column width as Size, here 5. The CODE setter stores
			// whatever string it gets, without padding or cutting it.
			paramSQLarsales[1] = new System.Data.SqlClient.SqlParameter ("@CODE", System.Data.SqlDbType.VarChar, 5);
			paramSQLarsales[2] = new System.Data.SqlClient.SqlParameter ("@DESCRIPTION", System.Data.SqlDbType.VarChar, 20);
			paramSQLarsales[3] = new System.Data.SqlClient.SqlParameter ("@EXCHANGE_CODE", System.Data.SqlDbType.VarChar, 3);
			paramSQLarsales[4] = new System.Data.SqlClient.SqlParameter ("@RETAIL_PASSWORD", System.Data.SqlDbType.VarChar, 10);
			// Decimal parameters are created here with no Precision or Scale set. The Precision
			// and Scale helpers below are given these same objects.
			paramSQLarsales[5] = new System.Data.SqlClient.SqlParameter ("@COMMISSION", System.Data.SqlDbType.Decimal);
			paramSQLarsales[6] = new System.Data.SqlClient.SqlParameter ("@MTD_SALES", System.Data.SqlDbType.Decimal);
			paramSQLarsales[7] = new System.Data.SqlClient.SqlParameter ("@YTD_SALES", System.Data.SqlDbType.Decimal);
			paramSQLarsales[8] = new System.Data.SqlClient.SqlParameter ("@LY_SALES", System.Data.SqlDbType.Decimal);
			paramSQLarsales[9] = new System.Data.SqlClient.SqlParameter ("@FUTURE_SALES", System.Data.SqlDbType.Decimal);
			paramSQLarsales[10] = new System.Data.SqlClient.SqlParameter ("@MTD_COST", System.Data.SqlDbType.Decimal);
			paramSQLarsales[11] = new System.Data.SqlClient.SqlParameter ("@YTD_COST", System.Data.SqlDbType.Decimal);
			paramSQLarsales[12] = new System.Data.SqlClient.SqlParameter ("@LY_COST", System.Data.SqlDbType.Decimal);
			paramSQLarsales[13] = new System.Data.SqlClient.SqlParameter ("@FUTURE_COST", System.Data.SqlDbType.Decimal);
			paramSQLarsales[14] = new System.Data.SqlClient.SqlParameter ("@MTD_REBATE", System.Data.SqlDbType.Decimal);
			paramSQLarsales[15] = new System.Data.SqlClient.SqlParameter ("@YTD_REBATE", System.Data.SqlDbType.Decimal);
			paramSQLarsales[16] = new System.Data.SqlClient.SqlParameter ("@FUTURE_REBATE", System.Data.SqlDbType.Decimal);
			paramSQLarsales[17] = new System.Data.SqlClient.SqlParameter ("@MTD_FACTOR", System.Data.SqlDbType.Decimal);
			paramSQLarsales[18] = new System.Data.SqlClient.SqlParameter ("@YTD_FACTOR", System.Data.SqlDbType.Decimal);
			paramSQLarsales[19] = new System.Data.SqlClient.SqlParameter ("@FUTURE_FACTOR", System.Data.SqlDbType.Decimal);
			// Builds SALE01 to SALE26 in slots 20 to 45. The name suffix is i + 1 formatted with
			// "00", so i = 0 gives "@SALE01" in slot 20 and i = 25 gives "@SALE26" in slot 45. The
			// padded numbers line up with the property names SALE01 to SALE26.
			for (int i = 0; i < 26; i++)
			{
				paramSQLarsales[20 + i] = new System.Data.SqlClient.SqlParameter ("@SALE" + (i + 1).ToString("00"), System.Data.SqlDbType.Decimal);
			}
			// COST01 to COST26 start right after the last SALE slot. i = 0 gives "@COST01" at 46
			// and i = 25 gives "@COST26" at 71, so the two 26-entry loops together fill 20 to 71
			// with no gap.
			for (int i = 0; i < 26; i++)
			{
				paramSQLarsales[46 + i] = new System.Data.SqlClient.SqlParameter ("@COST" + (i + 1).ToString("00"), System.Data.SqlDbType.Decimal);
			}
			// Thirteen next-year budget slots, 72 to 84; i = 12 gives "@NY_BUDGET13" at 84. The
			// total follows at 85, and the current-year and prior-year groups repeat the same
			// shape of 13 periods plus a total at 86 and 100.
			for (int i = 0; i < 13; i++)
			{
				paramSQLarsales[72 + i] = new System.Data.SqlClient.SqlParameter ("@NY_BUDGET" + (i + 1).ToString("00"), System.Data.SqlDbType.Decimal);
			}
			// Total placed after the loop at 72 + 13 = 85. Nothing here or in the setters computes
			// it from the 13 budget slots, so callers keep it in step themselves.
			paramSQLarsales[85] = new System.Data.SqlClient.SqlParameter ("@NY_BUDGET_TOT", System.Data.SqlDbType.Decimal);
			// Current-year group: periods in 86 to 98, then its total at 99.
			for (int i = 0; i < 13; i++)
			{
				paramSQLarsales[86 + i] = new System.Data.SqlClient.SqlParameter ("@CY_BUDGET" + (i + 1).ToString("00"), System.Data.SqlDbType.Decimal);
			}
			paramSQLarsales[99] = new System.Data.SqlClient.SqlParameter ("@CY_BUDGET_TOT", System.Data.SqlDbType.Decimal);
			// Prior-year group: periods in 100 to 112, then its total at 113, the last slot of the
			// three budget blocks.
			for (int i = 0; i < 13; i++)
			{
				paramSQLarsales[100 + i] = new System.Data.SqlClient.SqlParameter ("@PY_BUDGET" + (i + 1).ToString("00"), System.Data.SqlDbType.Decimal);
			}
			paramSQLarsales[113] = new System.Data.SqlClient.SqlParameter ("@PY_BUDGET_TOT", System.Data.SqlDbType.Decimal);
			// From here to 123 the slots are single columns again. Slot 114 is a one-character
			// VarChar that Clear sets to an empty string, not a space.
			paramSQLarsales[114] = new System.Data.SqlClient.SqlParameter ("@RE_AGE", System.Data.SqlDbType.VarChar, 1);
			paramSQLarsales[115] = new System.Data.SqlClient.SqlParameter ("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
			paramSQLarsales[116] = new System.Data.SqlClient.SqlParameter ("@OPTIONS", System.Data.SqlDbType.VarChar, 20);
			// The only DateTime slot. Its getters use Convert.ToDateTime and its setters clamp to
			// _sqlMinDate, while every other slot gets a plain assignment.
			paramSQLarsales[117] = new System.Data.SqlClient.SqlParameter ("@SPARE_DATE", System.Data.SqlDbType.DateTime);
			paramSQLarsales[118] = new System.Data.SqlClient.SqlParameter ("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
			paramSQLarsales[119] = new System.Data.SqlClient.SqlParameter ("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
			paramSQLarsales[120] = new System.Data.SqlClient.SqlParameter ("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
			paramSQLarsales[121] = new System.Data.SqlClient.SqlParameter ("@SPARE_STR", System.Data.SqlDbType.VarChar, 13);
			paramSQLarsales[122] = new System.Data.SqlClient.SqlParameter ("@EMS_NEXT_ORD_NO", System.Data.SqlDbType.Decimal);
			// Last slot, 123, which is the array length 124 minus one. Every slot from 0 to 123 is
			// assigned once above. A slot left out would stay null, and Clear would throw a
			// NullReferenceException when it sets that slot's Value.
			paramSQLarsales[123] = new System.Data.SqlClient.SqlParameter ("@YEAR_PERIOD", System.Data.SqlDbType.Decimal);
            // Gives every slot a typed value. A new SqlParameter holds a null Value, and the
            // string getters call ToString on it, so without this they would throw before the
            // first Find.
            Clear();

	    }
	    
        /// <summary>
        /// Resets the row buffer only: each slot gets its typed empty value and both result flags
        /// drop to false. The table handle, _fileIsOpen and _openStatus are left alone, so the next
        /// Find or Save still uses the open table without another Open.
        /// </summary>
        public override void Clear()
        {
            // RECNUM goes back to 0 as a boxed int.
            paramSQLarsales[0].Value = 0;
            // String slots get string.Empty, not null, because their getters call Value.ToString()
            // and would throw a NullReferenceException on null.
            paramSQLarsales[1].Value = string.Empty;
            paramSQLarsales[2].Value = string.Empty;
            paramSQLarsales[3].Value = string.Empty;
            paramSQLarsales[4].Value = string.Empty;
            // Numeric slots hold a boxed int 0, not a decimal. The decimal getters go through
            // Convert.ToDecimal, which accepts an int, so COMMISSION reads back as 0m.
            paramSQLarsales[5].Value = 0;
            paramSQLarsales[6].Value = 0;
            paramSQLarsales[7].Value = 0;
            paramSQLarsales[8].Value = 0;
            paramSQLarsales[9].Value = 0;
            paramSQLarsales[10].Value = 0;
            paramSQLarsales[11].Value = 0;
            paramSQLarsales[12].Value = 0;
            paramSQLarsales[13].Value = 0;
            paramSQLarsales[14].Value = 0;
            paramSQLarsales[15].Value = 0;
            paramSQLarsales[16].Value = 0;
            paramSQLarsales[17].Value = 0;
            paramSQLarsales[18].Value = 0;
            paramSQLarsales[19].Value = 0;
            // Slots 20 to 71, the SALE and COST periods, all return to 0.
            paramSQLarsales[20].Value = 0;
            paramSQLarsales[21].Value = 0;
            paramSQLarsales[22].Value = 0;
            paramSQLarsales[23].Value = 0;
            paramSQLarsales[24].Value = 0;
            paramSQLarsales[25].Value = 0;
            paramSQLarsales[26].Value = 0;
            paramSQLarsales[27].Value = 0;
            paramSQLarsales[28].Value = 0;
            paramSQLarsales[29].Value = 0;
            paramSQLarsales[30].Value = 0;
            paramSQLarsales[31].Value = 0;
            paramSQLarsales[32].Value = 0;
            paramSQLarsales[33].Value = 0;
            paramSQLarsales[34].Value = 0;
            paramSQLarsales[35].Value = 0;
            paramSQLarsales[36].Value = 0;
            paramSQLarsales[37].Value = 0;
            paramSQLarsales[38].Value = 0;
            paramSQLarsales[39].Value = 0;
            paramSQLarsales[40].Value = 0;
            paramSQLarsales[41].Value = 0;
            paramSQLarsales[42].Value = 0;
            paramSQLarsales[43].Value = 0;
            paramSQLarsales[44].Value = 0;
            paramSQLarsales[45].Value = 0;
            paramSQLarsales[46].Value = 0;
            paramSQLarsales[47].Value = 0;
            paramSQLarsales[48].Value = 0;
            paramSQLarsales[49].Value = 0;
            paramSQLarsales[50].Value = 0;
            paramSQLarsales[51].Value = 0;
            paramSQLarsales[52].Value = 0;
            paramSQLarsales[53].Value = 0;
            paramSQLarsales[54].Value = 0;
            paramSQLarsales[55].Value = 0;
            paramSQLarsales[56].Value = 0;
            paramSQLarsales[57].Value = 0;
            paramSQLarsales[58].Value = 0;
            paramSQLarsales[59].Value = 0;
            paramSQLarsales[60].Value = 0;
            paramSQLarsales[61].Value = 0;
            paramSQLarsales[62].Value = 0;
            paramSQLarsales[63].Value = 0;
            paramSQLarsales[64].Value = 0;
            paramSQLarsales[65].Value = 0;
            paramSQLarsales[66].Value = 0;
            paramSQLarsales[67].Value = 0;
            paramSQLarsales[68].Value = 0;
            paramSQLarsales[69].Value = 0;
            paramSQLarsales[70].Value = 0;
            paramSQLarsales[71].Value = 0;
            // Slots 72 to 113, the three budget groups and their totals, all return to 0.
            paramSQLarsales[72].Value = 0;
            paramSQLarsales[73].Value = 0;
            paramSQLarsales[74].Value = 0;
            paramSQLarsales[75].Value = 0;
            paramSQLarsales[76].Value = 0;
            paramSQLarsales[77].Value = 0;
            paramSQLarsales[78].Value = 0;
            paramSQLarsales[79].Value = 0;
            paramSQLarsales[80].Value = 0;
            paramSQLarsales[81].Value = 0;
            paramSQLarsales[82].Value = 0;
            paramSQLarsales[83].Value = 0;
            paramSQLarsales[84].Value = 0;
            paramSQLarsales[85].Value = 0;
            paramSQLarsales[86].Value = 0;
            paramSQLarsales[87].Value = 0;
            paramSQLarsales[88].Value = 0;
            paramSQLarsales[89].Value = 0;
            paramSQLarsales[90].Value = 0;
            paramSQLarsales[91].Value = 0;
            paramSQLarsales[92].Value = 0;
            paramSQLarsales[93].Value = 0;
            paramSQLarsales[94].Value = 0;
            paramSQLarsales[95].Value = 0;
            paramSQLarsales[96].Value = 0;
            paramSQLarsales[97].Value = 0;
            paramSQLarsales[98].Value = 0;
            paramSQLarsales[99].Value = 0;
            paramSQLarsales[100].Value = 0;
            paramSQLarsales[101].Value = 0;
            paramSQLarsales[102].Value = 0;
            paramSQLarsales[103].Value = 0;
            paramSQLarsales[104].Value = 0;
            paramSQLarsales[105].Value = 0;
            paramSQLarsales[106].Value = 0;
            paramSQLarsales[107].Value = 0;
            paramSQLarsales[108].Value = 0;
            paramSQLarsales[109].Value = 0;
            paramSQLarsales[110].Value = 0;
            paramSQLarsales[111].Value = 0;
            paramSQLarsales[112].Value = 0;
            paramSQLarsales[113].Value = 0;
            // Slots 114, 116 and 121 are the string columns near the end and get string.Empty,
            // like slots 1 to 4.
            paramSQLarsales[114].Value = string.Empty;
            paramSQLarsales[115].Value = 0;
            paramSQLarsales[116].Value = string.Empty;
            // SPARE_DATE is reset to _baseDate, 1900-01-01. That date is later than _sqlMinDate,
            // so the setter's clamp would also have kept it.
            paramSQLarsales[117].Value = _baseDate;
            paramSQLarsales[118].Value = 0;
            paramSQLarsales[119].Value = 0;
            paramSQLarsales[120].Value = 0;
            paramSQLarsales[121].Value = string.Empty;
            paramSQLarsales[122].Value = 0;
            paramSQLarsales[123].Value = 0;
            // Both flags go false, so a Reread right after Clear makes no database call.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Marks the table closed in local state only. No SqlInterface call is made, the table
        /// handle stays as it was and the parameter values are kept. _openStatus returns to 0.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Hands the whole parameter array and the table handle to SqlDeleteRecord. Nothing from
        /// that call is kept: the flags drop to false either way. The slot values stay in place, so
        /// the getters return the same data until Clear or another call changes the slots.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLarsales, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// The short FileDef overloads let callers ask for fewer outputs. Each one declares local
        /// dummies for the arguments it lacks and forwards straight to the seven-argument version,
        /// dropping the dummies afterwards. This one returns only the current row count.
        /// </summary>
        public override void FileDef(
		ref int CurrentNumberOfRows
	    ) {
            int TempVar = 0;
            int TempVar2 = 0;
            int TempVar3 = 0;
            int TempVar4 = 0;
            int TempVar5 = 0;
            string TempVar6 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref TempVar, ref TempVar2, ref TempVar3, ref TempVar4, ref TempVar5, ref TempVar6);
        }

        /// <summary>
        /// Returns the current and maximum row counts; the other five outputs go to locals that are
        /// thrown away.
        /// </summary>
        public override void FileDef(
		ref int CurrentNumberOfRows, ref int MaximumNumberOfRows
	    ) {
            int TempVar = 0;
            int TempVar2 = 0;
            int TempVar3 = 0;
            int TempVar4 = 0;
            string TempVar5 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref TempVar, ref TempVar2, ref TempVar3, ref TempVar4, ref TempVar5);
        }

        /// <summary>
        /// Adds the column count to the outputs; row length, flags, version and compression table
        /// are thrown away.
        /// </summary>
        public override void FileDef(
		ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns
	    ) {
            int TempVar = 0;
            int TempVar2 = 0;
            int TempVar3 = 0;
            string TempVar4 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref TempVar, ref TempVar2, ref TempVar3, ref TempVar4);
        }

        /// <summary>
        /// Adds the row length; only Flags, FileVersion and CompressionTable are thrown away.
        /// </summary>
        public override void FileDef(
		ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength
	    ) {
            int TempVar = 0;
            int TempVar2 = 0;
            string TempVar3 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref TempVar, ref TempVar2, ref TempVar3);
        }

        /// <summary>
        /// Adds Flags, which the full version always sets to 0.
        /// </summary>
        public override void FileDef(
		ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags
	    ) {
            int TempVar = 0;
            string TempVar2 = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref TempVar, ref TempVar2);
        }

        /// <summary>
        /// Adds FileVersion, which the full version always sets to 1; only CompressionTable is
        /// thrown away.
        /// </summary>
        public override void FileDef(
		ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion
	    ) {
            string TempVar = string.Empty;
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref TempVar);
        }

        /// <summary>
        /// Full form. Flags, FileVersion and CompressionTable are fixed values set here, whatever
        /// the table holds. Only the four sizes come from the database, through SqlGetTableStats
        /// with the handle from Open, which is 0 if Open has not run.
        /// </summary>
        public override void FileDef(
		ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable
        ) {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            // The counts are passed by reference straight through to the caller. The shorter
            // overloads forward their own ref parameters, so they pass through those as well.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Two-output form; FileMode goes to a local that is thrown away.
        /// </summary>
        public override void FileStat(
		ref string Filename, ref int OpenStatus
	    ) {
            int TempVar = 0;
            FileStat(ref Filename, ref OpenStatus, ref TempVar);
        }

        /// <summary>
        /// Reports local state only and makes no database call: the stored file name, the
        /// _openStatus code (0, 1 or 3) and _fileMode.
        /// </summary>
        public override void FileStat(
		ref string Filename, ref int OpenStatus, ref int FileMode
	    ) {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        /// <summary>
        /// Looks up a row with SqlGetRecord, passing the caller's relativeOperator and index
        /// through unchanged along with the parameter array. Whatever that call leaves in the slots
        /// is what the getters return afterwards. The returned bool becomes _found, _status and the
        /// FOUND output.
        /// </summary>
        public override void Find(
		ref bool FOUND, int relativeOperator, int index
        ) {
            _found = SqlInterface.SqlGetRecord(ref paramSQLarsales, _tableNumber, relativeOperator, index);
            _status = _found;
            // _openStatus moves to 3 only on success. A miss leaves it at its previous value, for
            // example 1 straight after Open.
            if(_found)
            {
                _openStatus = 3;
            }
            FOUND = _found;
        }

        /// <summary>
        /// Must run before the record calls, because it is where _tableNumber gets its handle. It
        /// does not clear the parameter values and does not reset _found.
        /// </summary>
        public override void Open() {
            // Uses the literal table name, not _fileName.
            _tableNumber = SqlInterface.SqlOpenTable("arsales");
            _fileIsOpen = true;
            // Clearing _status keeps Reread from reaching the database until a Find or Save
            // succeeds.
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// Empty override: calling it does nothing for this table.
        /// </summary>
        public override void Relate() {
        }

        /// <summary>
        /// Refreshes the current row only while _status is true, that is, after a successful Find,
        /// Save or Reread. When _status is false no call is made, and _status simply takes the
        /// current value of _found.
        /// </summary>
        public override void Reread() {
            if (_status) {
                _found = SqlInterface.SqlReread(ref paramSQLarsales, _tableNumber);
            }
            // Example: after a successful Find both flags are true, so SqlReread runs. If it
            // returns false, both flags end false, and the next Reread makes no call.
            _status = _found;
        }

        /// <summary>
        /// Writes the current parameter values with SqlPutRecord. Its bool result becomes both
        /// _found and _status, so a successful save also allows a following Reread to reach the
        /// database.
        /// </summary>
        public override void Save() {
            _found = SqlInterface.SqlPutRecord(ref paramSQLarsales, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Calls SqlUnlock with no table handle or parameters.
        /// </summary>
        public override void Unlock() {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Empties the table with SqlTruncateTable, then resets local state as if the table had
        /// just been opened: flags false, _openStatus 1 and a cleared buffer. Both flags end false
        /// whatever the truncate call returns.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            // Clear runs last so the buffer holds empty values. _tableNumber and _fileIsOpen are
            // untouched, so the table stays usable without another Open.
            Clear();
        }

        /// <summary>
        /// Passes the caller's DataTable and the current parameter array to the static
        /// Brarara.Utilities helper. The row values it can see are exactly what the slots hold at
        /// the time of the call.
        /// </summary>
        public void AddCurrentRowToTable(
            ref System.Data.DataTable dt
	    ) {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLarsales);
        }

        /// <summary>
        /// Looks the name up through SqlInterface.NexusFieldNames for this table's handle, not
        /// through the parameter names, so the result depends on the _tableNumber that Open set.
        /// </summary>
        public bool Contains(
            string ColumnName
        ) {
            // The column count passed is 124 + 0 = 124 while overlapFieldNumbers stays empty.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarsales.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Matches the structure of this Legacy file, and creates a new DataTable to accommodate.
        /// </summary>
        /// <returns>
        /// DataTable object containing the structure of this file, with the same column names, types and order.
        /// </returns>
        public System.Data.DataTable CreateDataTable()
        {
            // Builds from _fileName and the parameter array alone, with no table handle or
            // database call.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLarsales);
        }

        /// <summary>
        /// Result of the last Find, Save or Reread. It is false after Clear, Close, Delete or
        /// ZeroFile.
        /// </summary>
        public bool Found() {
            return _found;
        }

        /// <summary>
        /// Looks the column up among the parameter objects only, without the table handle that
        /// Contains and Ordinal use.
        /// </summary>
        public int MaxLength(
            string ColumnName
        ) {
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLarsales);
        }

        /// <summary>
        /// Uses the same lookup inputs as Contains, including the 124-column count; the position
        /// returned comes from that helper.
        /// </summary>
        public int Ordinal(
            string ColumnName
        ) {
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLarsales.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Reads from the parameter objects; the constructor creates the Decimal ones without an
        /// explicit Precision.
        /// </summary>
        public int Precision(
            string ColumnName
        ) {
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLarsales);
        }

        /// <summary>
        /// Uses the same source as Precision; the constructor sets no Scale on any parameter.
        /// </summary>
        public int Scale(
            string ColumnName
        ) {
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLarsales);
        }

        /// <summary>
        /// The handle from Open, or 0 before Open runs.
        /// </summary>
        public int TableNumber() {
            return _tableNumber;
        }

        #region Field accessors
        /// <summary>
        /// Each property below reads and writes one fixed slot of the parameter array. The getter
        /// converts the stored object, and the setter stores the value without converting it. A
        /// value written here is visible to the indexer at the same slot and is part of the array
        /// the next Save hands to SqlPutRecord.
        /// </summary>
        public int RECNUM
        {
            get 
            {
                // Convert.ToInt32 handles the boxed int that Clear stores and returns 0 for a null
                // Value.
                return System.Convert.ToInt32(paramSQLarsales[0].Value);
            }
            set 
            {
                paramSQLarsales[0].Value = value;
            }
        }

        /// <summary>
        /// String columns read back with trailing whitespace removed, so a stored "AB   " reads as
        /// "AB". Leading spaces stay.
        /// </summary>
        public string CODE
        {
            get 
            {
                return paramSQLarsales[1].Value.ToString().TrimEnd();
            }
            set 
            {
                // Stored as given, with no trimming, padding or check against the VarChar size of
                // 5. If null is assigned, the getter throws, because it calls ToString on the
                // Value.
                paramSQLarsales[1].Value = value;
            }
        }

        public string DESCRIPTION
        {
            get 
            {
                return paramSQLarsales[2].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLarsales[2].Value = value;
            }
        }

        public string EXCHANGE_CODE
        {
            get 
            {
                return paramSQLarsales[3].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLarsales[3].Value = value;
            }
        }

        public string RETAIL_PASSWORD
        {
            get 
            {
                return paramSQLarsales[4].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLarsales[4].Value = value;
            }
        }

        /// <summary>
        /// First of the decimal columns. Convert.ToDecimal accepts both the boxed int 0 that Clear
        /// stores and a decimal set through this setter. A string put in the slot through the
        /// indexer is parsed with the current culture and throws FormatException if it is not a
        /// number.
        /// </summary>
        public decimal COMMISSION
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[5].Value);
            }
            set 
            {
                paramSQLarsales[5].Value = value;
            }
        }

        /// <summary>
        /// Slots 6 to 19 follow the same decimal pattern. Sales and cost each run MTD, YTD, LY and
        /// FUTURE, then rebate and factor each run MTD, YTD and FUTURE.
        /// </summary>
        public decimal MTD_SALES
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[6].Value);
            }
            set 
            {
                paramSQLarsales[6].Value = value;
            }
        }

        public decimal YTD_SALES
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[7].Value);
            }
            set 
            {
                paramSQLarsales[7].Value = value;
            }
        }

        public decimal LY_SALES
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[8].Value);
            }
            set 
            {
                paramSQLarsales[8].Value = value;
            }
        }

        public decimal FUTURE_SALES
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[9].Value);
            }
            set 
            {
                paramSQLarsales[9].Value = value;
            }
        }

        public decimal MTD_COST
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[10].Value);
            }
            set 
            {
                paramSQLarsales[10].Value = value;
            }
        }

        public decimal YTD_COST
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[11].Value);
            }
            set 
            {
                paramSQLarsales[11].Value = value;
            }
        }

        public decimal LY_COST
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[12].Value);
            }
            set 
            {
                paramSQLarsales[12].Value = value;
            }
        }

        public decimal FUTURE_COST
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[13].Value);
            }
            set 
            {
                paramSQLarsales[13].Value = value;
            }
        }

        public decimal MTD_REBATE
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[14].Value);
            }
            set 
            {
                paramSQLarsales[14].Value = value;
            }
        }

        public decimal YTD_REBATE
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[15].Value);
            }
            set 
            {
                paramSQLarsales[15].Value = value;
            }
        }

        public decimal FUTURE_REBATE
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[16].Value);
            }
            set 
            {
                paramSQLarsales[16].Value = value;
            }
        }

        public decimal MTD_FACTOR
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[17].Value);
            }
            set 
            {
                paramSQLarsales[17].Value = value;
            }
        }

        public decimal YTD_FACTOR
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[18].Value);
            }
            set 
            {
                paramSQLarsales[18].Value = value;
            }
        }

        public decimal FUTURE_FACTOR
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[19].Value);
            }
            set 
            {
                paramSQLarsales[19].Value = value;
            }
        }

        /// <summary>
        /// SALE01 maps to slot 20, and each later SALEnn maps to slot 19 + nn, so SALE26 is slot
        /// 45.
        /// </summary>
        public decimal SALE01
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[20].Value);
            }
            set 
            {
                paramSQLarsales[20].Value = value;
            }
        }

        public decimal SALE02
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[21].Value);
            }
            set 
            {
                paramSQLarsales[21].Value = value;
            }
        }

        public decimal SALE03
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[22].Value);
            }
            set 
            {
                paramSQLarsales[22].Value = value;
            }
        }

        public decimal SALE04
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[23].Value);
            }
            set 
            {
                paramSQLarsales[23].Value = value;
            }
        }

        public decimal SALE05
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[24].Value);
            }
            set 
            {
                paramSQLarsales[24].Value = value;
            }
        }

        public decimal SALE06
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[25].Value);
            }
            set 
            {
                paramSQLarsales[25].Value = value;
            }
        }

        public decimal SALE07
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[26].Value);
            }
            set 
            {
                paramSQLarsales[26].Value = value;
            }
        }

        public decimal SALE08
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[27].Value);
            }
            set 
            {
                paramSQLarsales[27].Value = value;
            }
        }

        public decimal SALE09
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[28].Value);
            }
            set 
            {
                paramSQLarsales[28].Value = value;
            }
        }

        public decimal SALE10
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[29].Value);
            }
            set 
            {
                paramSQLarsales[29].Value = value;
            }
        }

        public decimal SALE11
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[30].Value);
            }
            set 
            {
                paramSQLarsales[30].Value = value;
            }
        }

        public decimal SALE12
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[31].Value);
            }
            set 
            {
                paramSQLarsales[31].Value = value;
            }
        }

        public decimal SALE13
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[32].Value);
            }
            set 
            {
                paramSQLarsales[32].Value = value;
            }
        }

        public decimal SALE14
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[33].Value);
            }
            set 
            {
                paramSQLarsales[33].Value = value;
            }
        }

        public decimal SALE15
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[34].Value);
            }
            set 
            {
                paramSQLarsales[34].Value = value;
            }
        }

        public decimal SALE16
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[35].Value);
            }
            set 
            {
                paramSQLarsales[35].Value = value;
            }
        }

        public decimal SALE17
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[36].Value);
            }
            set 
            {
                paramSQLarsales[36].Value = value;
            }
        }

        public decimal SALE18
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[37].Value);
            }
            set 
            {
                paramSQLarsales[37].Value = value;
            }
        }

        public decimal SALE19
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[38].Value);
            }
            set 
            {
                paramSQLarsales[38].Value = value;
            }
        }

        public decimal SALE20
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[39].Value);
            }
            set 
            {
                paramSQLarsales[39].Value = value;
            }
        }

        public decimal SALE21
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[40].Value);
            }
            set 
            {
                paramSQLarsales[40].Value = value;
            }
        }

        public decimal SALE22
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[41].Value);
            }
            set 
            {
                paramSQLarsales[41].Value = value;
            }
        }

        public decimal SALE23
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[42].Value);
            }
            set 
            {
                paramSQLarsales[42].Value = value;
            }
        }

        public decimal SALE24
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[43].Value);
            }
            set 
            {
                paramSQLarsales[43].Value = value;
            }
        }

        public decimal SALE25
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[44].Value);
            }
            set 
            {
                paramSQLarsales[44].Value = value;
            }
        }

        public decimal SALE26
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[45].Value);
            }
            set 
            {
                paramSQLarsales[45].Value = value;
            }
        }

        /// <summary>
        /// COSTnn maps to slot 45 + nn, so COST01 is 46 and COST26 is 71.
        /// </summary>
        public decimal COST01
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[46].Value);
            }
            set 
            {
                paramSQLarsales[46].Value = value;
            }
        }

        public decimal COST02
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[47].Value);
            }
            set 
            {
                paramSQLarsales[47].Value = value;
            }
        }

        public decimal COST03
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[48].Value);
            }
            set 
            {
                paramSQLarsales[48].Value = value;
            }
        }

        public decimal COST04
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[49].Value);
            }
            set 
            {
                paramSQLarsales[49].Value = value;
            }
        }

        public decimal COST05
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[50].Value);
            }
            set 
            {
                paramSQLarsales[50].Value = value;
            }
        }

        public decimal COST06
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[51].Value);
            }
            set 
            {
                paramSQLarsales[51].Value = value;
            }
        }

        public decimal COST07
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[52].Value);
            }
            set 
            {
                paramSQLarsales[52].Value = value;
            }
        }

        public decimal COST08
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[53].Value);
            }
            set 
            {
                paramSQLarsales[53].Value = value;
            }
        }

        public decimal COST09
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[54].Value);
            }
            set 
            {
                paramSQLarsales[54].Value = value;
            }
        }

        public decimal COST10
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[55].Value);
            }
            set 
            {
                paramSQLarsales[55].Value = value;
            }
        }

        public decimal COST11
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[56].Value);
            }
            set 
            {
                paramSQLarsales[56].Value = value;
            }
        }

        public decimal COST12
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[57].Value);
            }
            set 
            {
                paramSQLarsales[57].Value = value;
            }
        }

        public decimal COST13
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[58].Value);
            }
            set 
            {
                paramSQLarsales[58].Value = value;
            }
        }

        public decimal COST14
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[59].Value);
            }
            set 
            {
                paramSQLarsales[59].Value = value;
            }
        }

        public decimal COST15
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[60].Value);
            }
            set 
            {
                paramSQLarsales[60].Value = value;
            }
        }

        public decimal COST16
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[61].Value);
            }
            set 
            {
                paramSQLarsales[61].Value = value;
            }
        }

        public decimal COST17
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[62].Value);
            }
            set 
            {
                paramSQLarsales[62].Value = value;
            }
        }

        public decimal COST18
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[63].Value);
            }
            set 
            {
                paramSQLarsales[63].Value = value;
            }
        }

        public decimal COST19
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[64].Value);
            }
            set 
            {
                paramSQLarsales[64].Value = value;
            }
        }

        public decimal COST20
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[65].Value);
            }
            set 
            {
                paramSQLarsales[65].Value = value;
            }
        }

        public decimal COST21
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[66].Value);
            }
            set 
            {
                paramSQLarsales[66].Value = value;
            }
        }

        public decimal COST22
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[67].Value);
            }
            set 
            {
                paramSQLarsales[67].Value = value;
            }
        }

        public decimal COST23
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[68].Value);
            }
            set 
            {
                paramSQLarsales[68].Value = value;
            }
        }

        public decimal COST24
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[69].Value);
            }
            set 
            {
                paramSQLarsales[69].Value = value;
            }
        }

        public decimal COST25
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[70].Value);
            }
            set 
            {
                paramSQLarsales[70].Value = value;
            }
        }

        public decimal COST26
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[71].Value);
            }
            set 
            {
                paramSQLarsales[71].Value = value;
            }
        }

        /// <summary>
        /// NY_BUDGETnn maps to slot 71 + nn, giving slots 72 to 84.
        /// </summary>
        public decimal NY_BUDGET01
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[72].Value);
            }
            set 
            {
                paramSQLarsales[72].Value = value;
            }
        }

        public decimal NY_BUDGET02
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[73].Value);
            }
            set 
            {
                paramSQLarsales[73].Value = value;
            }
        }

        public decimal NY_BUDGET03
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[74].Value);
            }
            set 
            {
                paramSQLarsales[74].Value = value;
            }
        }

        public decimal NY_BUDGET04
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[75].Value);
            }
            set 
            {
                paramSQLarsales[75].Value = value;
            }
        }

        public decimal NY_BUDGET05
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[76].Value);
            }
            set 
            {
                paramSQLarsales[76].Value = value;
            }
        }

        public decimal NY_BUDGET06
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[77].Value);
            }
            set 
            {
                paramSQLarsales[77].Value = value;
            }
        }

        public decimal NY_BUDGET07
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[78].Value);
            }
            set 
            {
                paramSQLarsales[78].Value = value;
            }
        }

        public decimal NY_BUDGET08
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[79].Value);
            }
            set 
            {
                paramSQLarsales[79].Value = value;
            }
        }

        public decimal NY_BUDGET09
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[80].Value);
            }
            set 
            {
                paramSQLarsales[80].Value = value;
            }
        }

        public decimal NY_BUDGET10
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[81].Value);
            }
            set 
            {
                paramSQLarsales[81].Value = value;
            }
        }

        public decimal NY_BUDGET11
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[82].Value);
            }
            set 
            {
                paramSQLarsales[82].Value = value;
            }
        }

        public decimal NY_BUDGET12
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[83].Value);
            }
            set 
            {
                paramSQLarsales[83].Value = value;
            }
        }

        public decimal NY_BUDGET13
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[84].Value);
            }
            set 
            {
                paramSQLarsales[84].Value = value;
            }
        }

        /// <summary>
        /// Slot 85. A plain stored value: setting any NY_BUDGET period does not change it.
        /// </summary>
        public decimal NY_BUDGET_TOT
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[85].Value);
            }
            set 
            {
                paramSQLarsales[85].Value = value;
            }
        }

        /// <summary>
        /// CY_BUDGETnn maps to slot 85 + nn, giving slots 86 to 98.
        /// </summary>
        public decimal CY_BUDGET01
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[86].Value);
            }
            set 
            {
                paramSQLarsales[86].Value = value;
            }
        }

        public decimal CY_BUDGET02
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[87].Value);
            }
            set 
            {
                paramSQLarsales[87].Value = value;
            }
        }

        public decimal CY_BUDGET03
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[88].Value);
            }
            set 
            {
                paramSQLarsales[88].Value = value;
            }
        }

        public decimal CY_BUDGET04
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[89].Value);
            }
            set 
            {
                paramSQLarsales[89].Value = value;
            }
        }

        public decimal CY_BUDGET05
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[90].Value);
            }
            set 
            {
                paramSQLarsales[90].Value = value;
            }
        }

        public decimal CY_BUDGET06
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[91].Value);
            }
            set 
            {
                paramSQLarsales[91].Value = value;
            }
        }

        public decimal CY_BUDGET07
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[92].Value);
            }
            set 
            {
                paramSQLarsales[92].Value = value;
            }
        }

        public decimal CY_BUDGET08
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[93].Value);
            }
            set 
            {
                paramSQLarsales[93].Value = value;
            }
        }

        public decimal CY_BUDGET09
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[94].Value);
            }
            set 
            {
                paramSQLarsales[94].Value = value;
            }
        }

        public decimal CY_BUDGET10
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[95].Value);
            }
            set 
            {
                paramSQLarsales[95].Value = value;
            }
        }

        public decimal CY_BUDGET11
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[96].Value);
            }
            set 
            {
                paramSQLarsales[96].Value = value;
            }
        }

        public decimal CY_BUDGET12
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[97].Value);
            }
            set 
            {
                paramSQLarsales[97].Value = value;
            }
        }

        public decimal CY_BUDGET13
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[98].Value);
            }
            set 
            {
                paramSQLarsales[98].Value = value;
            }
        }

        /// <summary>
        /// Slot 99, stored on its own like NY_BUDGET_TOT.
        /// </summary>
        public decimal CY_BUDGET_TOT
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[99].Value);
            }
            set 
            {
                paramSQLarsales[99].Value = value;
            }
        }

        /// <summary>
        /// PY_BUDGETnn maps to slot 99 + nn, giving slots 100 to 112.
        /// </summary>
        public decimal PY_BUDGET01
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[100].Value);
            }
            set 
            {
                paramSQLarsales[100].Value = value;
            }
        }

        public decimal PY_BUDGET02
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[101].Value);
            }
            set 
            {
                paramSQLarsales[101].Value = value;
            }
        }

        public decimal PY_BUDGET03
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[102].Value);
            }
            set 
            {
                paramSQLarsales[102].Value = value;
            }
        }

        public decimal PY_BUDGET04
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[103].Value);
            }
            set 
            {
                paramSQLarsales[103].Value = value;
            }
        }

        public decimal PY_BUDGET05
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[104].Value);
            }
            set 
            {
                paramSQLarsales[104].Value = value;
            }
        }

        public decimal PY_BUDGET06
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[105].Value);
            }
            set 
            {
                paramSQLarsales[105].Value = value;
            }
        }

        public decimal PY_BUDGET07
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[106].Value);
            }
            set 
            {
                paramSQLarsales[106].Value = value;
            }
        }

        public decimal PY_BUDGET08
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[107].Value);
            }
            set 
            {
                paramSQLarsales[107].Value = value;
            }
        }

        public decimal PY_BUDGET09
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[108].Value);
            }
            set 
            {
                paramSQLarsales[108].Value = value;
            }
        }

        public decimal PY_BUDGET10
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[109].Value);
            }
            set 
            {
                paramSQLarsales[109].Value = value;
            }
        }

        public decimal PY_BUDGET11
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[110].Value);
            }
            set 
            {
                paramSQLarsales[110].Value = value;
            }
        }

        public decimal PY_BUDGET12
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[111].Value);
            }
            set 
            {
                paramSQLarsales[111].Value = value;
            }
        }

        public decimal PY_BUDGET13
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[112].Value);
            }
            set 
            {
                paramSQLarsales[112].Value = value;
            }
        }

        /// <summary>
        /// Slot 113, the last numeric slot before the trailing single columns.
        /// </summary>
        public decimal PY_BUDGET_TOT
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[113].Value);
            }
            set 
            {
                paramSQLarsales[113].Value = value;
            }
        }

        /// <summary>
        /// Slot 114, a one-character VarChar; after Clear it reads as an empty string.
        /// </summary>
        public string RE_AGE
        {
            get 
            {
                return paramSQLarsales[114].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLarsales[114].Value = value;
            }
        }

        /// <summary>
        /// Slot 115, a decimal between the two string slots 114 and 116, so the indexer's return
        /// type changes three times in a row here.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[115].Value);
            }
            set 
            {
                paramSQLarsales[115].Value = value;
            }
        }

        /// <summary>
        /// Slot 116, a VarChar of size 20, trimmed on read like the other strings.
        /// </summary>
        public string OPTIONS
        {
            get 
            {
                return paramSQLarsales[116].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLarsales[116].Value = value;
            }
        }

        /// <summary>
        /// The only DateTime accessor; it reads 1900-01-01 after Clear.
        /// </summary>
        public System.DateTime SPARE_DATE
        {
            get 
            {
                // Convert.ToDateTime returns DateTime.MinValue for a null Value and throws on an
                // empty string, so this relies on the slot holding a date.
                return System.Convert.ToDateTime(paramSQLarsales[117].Value);
            }
            set 
            {
                // Dates that are not later than _sqlMinDate are replaced by it. default(DateTime),
                // 0001-01-01, is stored as 1753-01-01, and 1753-01-01 itself stays 1753-01-01
                // because the test is strictly greater. Any later date is kept with its time of
                // day.
                paramSQLarsales[117].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
            }
        }

        /// <summary>
        /// SPARE_NUM_1 to SPARE_NUM_3 sit in slots 118 to 120 as plain decimals.
        /// </summary>
        public decimal SPARE_NUM_1
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[118].Value);
            }
            set 
            {
                paramSQLarsales[118].Value = value;
            }
        }

        public decimal SPARE_NUM_2
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[119].Value);
            }
            set 
            {
                paramSQLarsales[119].Value = value;
            }
        }

        public decimal SPARE_NUM_3
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[120].Value);
            }
            set 
            {
                paramSQLarsales[120].Value = value;
            }
        }

        /// <summary>
        /// Slot 121, a VarChar of size 13, trimmed on read.
        /// </summary>
        public string SPARE_STR
        {
            get 
            {
                return paramSQLarsales[121].Value.ToString().TrimEnd();
            }
            set 
            {
                paramSQLarsales[121].Value = value;
            }
        }

        /// <summary>
        /// Slot 122, a decimal. Its value changes only when a caller sets it or a database call
        /// leaves a new value in the slot.
        /// </summary>
        public decimal EMS_NEXT_ORD_NO
        {
            get 
            {
                return System.Convert.ToDecimal(paramSQLarsales[122].Value);
            }
            set 
            {
                paramSQLarsales[122].Value = value;
            }
        }

        /// <summary>
        /// Financial year times 100 plus period, e.g. 202603.
        /// </summary>
        public decimal YEAR_PERIOD
        {
            get 
            {
                // Slot 123, the last in the array; after Clear it reads 0.
                return System.Convert.ToDecimal(paramSQLarsales[123].Value);
            }
            set 
            {
                paramSQLarsales[123].Value = value;
            }
        }
        #endregion
        #region Index accessor
        /// <summary>
        /// Positional access to the same 124 slots that the named properties use. Each case returns
        /// the same converted type as the matching property: int for slot 0, a trimmed string for
        /// slots 1 to 4, 114, 116 and 121, a DateTime for slot 117, and decimal for the rest.
        /// </summary>
        public object this[int index]
        {
            // The result is boxed as object, so a caller must cast it back by slot, for example
            // (decimal)row[20] for SALE01. Casting slot 0 to decimal throws InvalidCastException,
            // because slot 0 comes back as a boxed int.
            get
            {
                switch(index)
                {
                    // Slot 0 reads as int, the only Int32 in the row.
                    case 0:
                        return System.Convert.ToInt32(paramSQLarsales[0].Value);
                    // Slots 1 to 4 read as trimmed strings.
                    case 1:
                        return paramSQLarsales[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLarsales[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLarsales[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLarsales[4].Value.ToString().TrimEnd();
                    // From 5 to 113, every case reads as decimal through Convert.ToDecimal.
                    case 5:
                        return System.Convert.ToDecimal(paramSQLarsales[5].Value);
                    case 6:
                        return System.Convert.ToDecimal(paramSQLarsales[6].Value);
                    case 7:
                        return System.Convert.ToDecimal(paramSQLarsales[7].Value);
                    case 8:
                        return System.Convert.ToDecimal(paramSQLarsales[8].Value);
                    case 9:
                        return System.Convert.ToDecimal(paramSQLarsales[9].Value);
                    case 10:
                        return System.Convert.ToDecimal(paramSQLarsales[10].Value);
                    case 11:
                        return System.Convert.ToDecimal(paramSQLarsales[11].Value);
                    case 12:
                        return System.Convert.ToDecimal(paramSQLarsales[12].Value);
                    case 13:
                        return System.Convert.ToDecimal(paramSQLarsales[13].Value);
                    case 14:
                        return System.Convert.ToDecimal(paramSQLarsales[14].Value);
                    case 15:
                        return System.Convert.ToDecimal(paramSQLarsales[15].Value);
                    case 16:
                        return System.Convert.ToDecimal(paramSQLarsales[16].Value);
                    case 17:
                        return System.Convert.ToDecimal(paramSQLarsales[17].Value);
                    case 18:
                        return System.Convert.ToDecimal(paramSQLarsales[18].Value);
                    case 19:
                        return System.Convert.ToDecimal(paramSQLarsales[19].Value);
                    // Cases 20 to 45 are SALE01 to SALE26.
                    case 20:
                        return System.Convert.ToDecimal(paramSQLarsales[20].Value);
                    case 21:
                        return System.Convert.ToDecimal(paramSQLarsales[21].Value);
                    case 22:
                        return System.Convert.ToDecimal(paramSQLarsales[22].Value);
                    case 23:
                        return System.Convert.ToDecimal(paramSQLarsales[23].Value);
                    case 24:
                        return System.Convert.ToDecimal(paramSQLarsales[24].Value);
                    case 25:
                        return System.Convert.ToDecimal(paramSQLarsales[25].Value);
                    case 26:
                        return System.Convert.ToDecimal(paramSQLarsales[26].Value);
                    case 27:
                        return System.Convert.ToDecimal(paramSQLarsales[27].Value);
                    case 28:
                        return System.Convert.ToDecimal(paramSQLarsales[28].Value);
                    case 29:
                        return System.Convert.ToDecimal(paramSQLarsales[29].Value);
                    case 30:
                        return System.Convert.ToDecimal(paramSQLarsales[30].Value);
                    case 31:
                        return System.Convert.ToDecimal(paramSQLarsales[31].Value);
                    case 32:
                        return System.Convert.ToDecimal(paramSQLarsales[32].Value);
                    case 33:
                        return System.Convert.ToDecimal(paramSQLarsales[33].Value);
                    case 34:
                        return System.Convert.ToDecimal(paramSQLarsales[34].Value);
                    case 35:
                        return System.Convert.ToDecimal(paramSQLarsales[35].Value);
                    case 36:
                        return System.Convert.ToDecimal(paramSQLarsales[36].Value);
                    case 37:
                        return System.Convert.ToDecimal(paramSQLarsales[37].Value);
                    case 38:
                        return System.Convert.ToDecimal(paramSQLarsales[38].Value);
                    case 39:
                        return System.Convert.ToDecimal(paramSQLarsales[39].Value);
                    case 40:
                        return System.Convert.ToDecimal(paramSQLarsales[40].Value);
                    case 41:
                        return System.Convert.ToDecimal(paramSQLarsales[41].Value);
                    case 42:
                        return System.Convert.ToDecimal(paramSQLarsales[42].Value);
                    case 43:
                        return System.Convert.ToDecimal(paramSQLarsales[43].Value);
                    case 44:
                        return System.Convert.ToDecimal(paramSQLarsales[44].Value);
                    case 45:
                        return System.Convert.ToDecimal(paramSQLarsales[45].Value);
                    // Cases 46 to 71 are COST01 to COST26.
                    case 46:
                        return System.Convert.ToDecimal(paramSQLarsales[46].Value);
                    case 47:
                        return System.Convert.ToDecimal(paramSQLarsales[47].Value);
                    case 48:
                        return System.Convert.ToDecimal(paramSQLarsales[48].Value);
                    case 49:
                        return System.Convert.ToDecimal(paramSQLarsales[49].Value);
                    case 50:
                        return System.Convert.ToDecimal(paramSQLarsales[50].Value);
                    case 51:
                        return System.Convert.ToDecimal(paramSQLarsales[51].Value);
                    case 52:
                        return System.Convert.ToDecimal(paramSQLarsales[52].Value);
                    case 53:
                        return System.Convert.ToDecimal(paramSQLarsales[53].Value);
                    case 54:
                        return System.Convert.ToDecimal(paramSQLarsales[54].Value);
                    case 55:
                        return System.Convert.ToDecimal(paramSQLarsales[55].Value);
                    case 56:
                        return System.Convert.ToDecimal(paramSQLarsales[56].Value);
                    case 57:
                        return System.Convert.ToDecimal(paramSQLarsales[57].Value);
                    case 58:
                        return System.Convert.ToDecimal(paramSQLarsales[58].Value);
                    case 59:
                        return System.Convert.ToDecimal(paramSQLarsales[59].Value);
                    case 60:
                        return System.Convert.ToDecimal(paramSQLarsales[60].Value);
                    case 61:
                        return System.Convert.ToDecimal(paramSQLarsales[61].Value);
                    case 62:
                        return System.Convert.ToDecimal(paramSQLarsales[62].Value);
                    case 63:
                        return System.Convert.ToDecimal(paramSQLarsales[63].Value);
                    case 64:
                        return System.Convert.ToDecimal(paramSQLarsales[64].Value);
                    case 65:
                        return System.Convert.ToDecimal(paramSQLarsales[65].Value);
                    case 66:
                        return System.Convert.ToDecimal(paramSQLarsales[66].Value);
                    case 67:
                        return System.Convert.ToDecimal(paramSQLarsales[67].Value);
                    case 68:
                        return System.Convert.ToDecimal(paramSQLarsales[68].Value);
                    case 69:
                        return System.Convert.ToDecimal(paramSQLarsales[69].Value);
                    case 70:
                        return System.Convert.ToDecimal(paramSQLarsales[70].Value);
                    case 71:
                        return System.Convert.ToDecimal(paramSQLarsales[71].Value);
                    // Cases 72 to 85 are the next-year budgets and their total, 86 to 99 the
                    // current year and 100 to 113 the prior year.
                    case 72:
                        return System.Convert.ToDecimal(paramSQLarsales[72].Value);
                    case 73:
                        return System.Convert.ToDecimal(paramSQLarsales[73].Value);
                    case 74:
                        return System.Convert.ToDecimal(paramSQLarsales[74].Value);
                    case 75:
                        return System.Convert.ToDecimal(paramSQLarsales[75].Value);
                    case 76:
                        return System.Convert.ToDecimal(paramSQLarsales[76].Value);
                    case 77:
                        return System.Convert.ToDecimal(paramSQLarsales[77].Value);
                    case 78:
                        return System.Convert.ToDecimal(paramSQLarsales[78].Value);
                    case 79:
                        return System.Convert.ToDecimal(paramSQLarsales[79].Value);
                    case 80:
                        return System.Convert.ToDecimal(paramSQLarsales[80].Value);
                    case 81:
                        return System.Convert.ToDecimal(paramSQLarsales[81].Value);
                    case 82:
                        return System.Convert.ToDecimal(paramSQLarsales[82].Value);
                    case 83:
                        return System.Convert.ToDecimal(paramSQLarsales[83].Value);
                    case 84:
                        return System.Convert.ToDecimal(paramSQLarsales[84].Value);
                    case 85:
                        return System.Convert.ToDecimal(paramSQLarsales[85].Value);
                    case 86:
                        return System.Convert.ToDecimal(paramSQLarsales[86].Value);
                    case 87:
                        return System.Convert.ToDecimal(paramSQLarsales[87].Value);
                    case 88:
                        return System.Convert.ToDecimal(paramSQLarsales[88].Value);
                    case 89:
                        return System.Convert.ToDecimal(paramSQLarsales[89].Value);
                    case 90:
                        return System.Convert.ToDecimal(paramSQLarsales[90].Value);
                    case 91:
                        return System.Convert.ToDecimal(paramSQLarsales[91].Value);
                    case 92:
                        return System.Convert.ToDecimal(paramSQLarsales[92].Value);
                    case 93:
                        return System.Convert.ToDecimal(paramSQLarsales[93].Value);
                    case 94:
                        return System.Convert.ToDecimal(paramSQLarsales[94].Value);
                    case 95:
                        return System.Convert.ToDecimal(paramSQLarsales[95].Value);
                    case 96:
                        return System.Convert.ToDecimal(paramSQLarsales[96].Value);
                    case 97:
                        return System.Convert.ToDecimal(paramSQLarsales[97].Value);
                    case 98:
                        return System.Convert.ToDecimal(paramSQLarsales[98].Value);
                    case 99:
                        return System.Convert.ToDecimal(paramSQLarsales[99].Value);
                    case 100:
                        return System.Convert.ToDecimal(paramSQLarsales[100].Value);
                    case 101:
                        return System.Convert.ToDecimal(paramSQLarsales[101].Value);
                    case 102:
                        return System.Convert.ToDecimal(paramSQLarsales[102].Value);
                    case 103:
                        return System.Convert.ToDecimal(paramSQLarsales[103].Value);
                    case 104:
                        return System.Convert.ToDecimal(paramSQLarsales[104].Value);
                    case 105:
                        return System.Convert.ToDecimal(paramSQLarsales[105].Value);
                    case 106:
                        return System.Convert.ToDecimal(paramSQLarsales[106].Value);
                    case 107:
                        return System.Convert.ToDecimal(paramSQLarsales[107].Value);
                    case 108:
                        return System.Convert.ToDecimal(paramSQLarsales[108].Value);
                    case 109:
                        return System.Convert.ToDecimal(paramSQLarsales[109].Value);
                    case 110:
                        return System.Convert.ToDecimal(paramSQLarsales[110].Value);
                    case 111:
                        return System.Convert.ToDecimal(paramSQLarsales[111].Value);
                    case 112:
                        return System.Convert.ToDecimal(paramSQLarsales[112].Value);
                    case 113:
                        return System.Convert.ToDecimal(paramSQLarsales[113].Value);
                    // Slot 114 switches back to a trimmed string, 115 to decimal, then 116 to
                    // string again.
                    case 114:
                        return paramSQLarsales[114].Value.ToString().TrimEnd();
                    case 115:
                        return System.Convert.ToDecimal(paramSQLarsales[115].Value);
                    case 116:
                        return paramSQLarsales[116].Value.ToString().TrimEnd();
                    // Slot 117 reads as DateTime.
                    case 117:
                        return System.Convert.ToDateTime(paramSQLarsales[117].Value);
                    case 118:
                        return System.Convert.ToDecimal(paramSQLarsales[118].Value);
                    case 119:
                        return System.Convert.ToDecimal(paramSQLarsales[119].Value);
                    case 120:
                        return System.Convert.ToDecimal(paramSQLarsales[120].Value);
                    // Slot 121 is the last string slot; 122 and 123 read as decimal.
                    case 121:
                        return paramSQLarsales[121].Value.ToString().TrimEnd();
                    case 122:
                        return System.Convert.ToDecimal(paramSQLarsales[122].Value);
                    case 123:
                        return System.Convert.ToDecimal(paramSQLarsales[123].Value);
                    // An index outside 0 to 123 does not throw. It returns an empty string, which
                    // a caller cannot tell apart from an empty string column.
                    default:
                        return string.Empty;
                }
            }
            // Stores the object as given for every slot except 117, with no type check or
            // conversion, so the stored type can differ from what the getter converts. For
            // example, row[5] = "12.5" stores a string that COMMISSION parses with the current
            // culture on read. row[1] = 5 stores an int that CODE reads as "5".
            set
            {
                switch(index)
                {
                    // Slot 0 takes any object, and RECNUM reads it back through Convert.ToInt32. A
                    // decimal 7.5 stored here reads as 8, because Convert.ToInt32 rounds halves to
                    // the even number.
                    case 0:
                        paramSQLarsales[0].Value = value;
                        break;
                    case 1:
                        paramSQLarsales[1].Value = value;
                        break;
                    case 2:
                        paramSQLarsales[2].Value = value;
                        break;
                    case 3:
                        paramSQLarsales[3].Value = value;
                        break;
                    case 4:
                        paramSQLarsales[4].Value = value;
                        break;
                    // Numeric slots 5 to 113 take the object unchanged. A boxed int, double or
                    // decimal all read back as decimal through Convert.ToDecimal.
                    case 5:
                        paramSQLarsales[5].Value = value;
                        break;
                    case 6:
                        paramSQLarsales[6].Value = value;
                        break;
                    case 7:
                        paramSQLarsales[7].Value = value;
                        break;
                    case 8:
                        paramSQLarsales[8].Value = value;
                        break;
                    case 9:
                        paramSQLarsales[9].Value = value;
                        break;
                    case 10:
                        paramSQLarsales[10].Value = value;
                        break;
                    case 11:
                        paramSQLarsales[11].Value = value;
                        break;
                    case 12:
                        paramSQLarsales[12].Value = value;
                        break;
                    case 13:
                        paramSQLarsales[13].Value = value;
                        break;
                    case 14:
                        paramSQLarsales[14].Value = value;
                        break;
                    case 15:
                        paramSQLarsales[15].Value = value;
                        break;
                    case 16:
                        paramSQLarsales[16].Value = value;
                        break;
                    case 17:
                        paramSQLarsales[17].Value = value;
                        break;
                    case 18:
                        paramSQLarsales[18].Value = value;
                        break;
                    case 19:
                        paramSQLarsales[19].Value = value;
                        break;
                    case 20:
                        paramSQLarsales[20].Value = value;
                        break;
                    case 21:
                        paramSQLarsales[21].Value = value;
                        break;
                    case 22:
                        paramSQLarsales[22].Value = value;
                        break;
                    case 23:
                        paramSQLarsales[23].Value = value;
                        break;
                    case 24:
                        paramSQLarsales[24].Value = value;
                        break;
                    case 25:
                        paramSQLarsales[25].Value = value;
                        break;
                    case 26:
                        paramSQLarsales[26].Value = value;
                        break;
                    case 27:
                        paramSQLarsales[27].Value = value;
                        break;
                    case 28:
                        paramSQLarsales[28].Value = value;
                        break;
                    case 29:
                        paramSQLarsales[29].Value = value;
                        break;
                    case 30:
                        paramSQLarsales[30].Value = value;
                        break;
                    case 31:
                        paramSQLarsales[31].Value = value;
                        break;
                    case 32:
                        paramSQLarsales[32].Value = value;
                        break;
                    case 33:
                        paramSQLarsales[33].Value = value;
                        break;
                    case 34:
                        paramSQLarsales[34].Value = value;
                        break;
                    case 35:
                        paramSQLarsales[35].Value = value;
                        break;
                    case 36:
                        paramSQLarsales[36].Value = value;
                        break;
                    case 37:
                        paramSQLarsales[37].Value = value;
                        break;
                    case 38:
                        paramSQLarsales[38].Value = value;
                        break;
                    case 39:
                        paramSQLarsales[39].Value = value;
                        break;
                    case 40:
                        paramSQLarsales[40].Value = value;
                        break;
                    case 41:
                        paramSQLarsales[41].Value = value;
                        break;
                    case 42:
                        paramSQLarsales[42].Value = value;
                        break;
                    case 43:
                        paramSQLarsales[43].Value = value;
                        break;
                    case 44:
                        paramSQLarsales[44].Value = value;
                        break;
                    case 45:
                        paramSQLarsales[45].Value = value;
                        break;
                    case 46:
                        paramSQLarsales[46].Value = value;
                        break;
                    case 47:
                        paramSQLarsales[47].Value = value;
                        break;
                    case 48:
                        paramSQLarsales[48].Value = value;
                        break;
                    case 49:
                        paramSQLarsales[49].Value = value;
                        break;
                    case 50:
                        paramSQLarsales[50].Value = value;
                        break;
                    case 51:
                        paramSQLarsales[51].Value = value;
                        break;
                    case 52:
                        paramSQLarsales[52].Value = value;
                        break;
                    case 53:
                        paramSQLarsales[53].Value = value;
                        break;
                    case 54:
                        paramSQLarsales[54].Value = value;
                        break;
                    case 55:
                        paramSQLarsales[55].Value = value;
                        break;
                    case 56:
                        paramSQLarsales[56].Value = value;
                        break;
                    case 57:
                        paramSQLarsales[57].Value = value;
                        break;
                    case 58:
                        paramSQLarsales[58].Value = value;
                        break;
                    case 59:
                        paramSQLarsales[59].Value = value;
                        break;
                    case 60:
                        paramSQLarsales[60].Value = value;
                        break;
                    case 61:
                        paramSQLarsales[61].Value = value;
                        break;
                    case 62:
                        paramSQLarsales[62].Value = value;
                        break;
                    case 63:
                        paramSQLarsales[63].Value = value;
                        break;
                    case 64:
                        paramSQLarsales[64].Value = value;
                        break;
                    case 65:
                        paramSQLarsales[65].Value = value;
                        break;
                    case 66:
                        paramSQLarsales[66].Value = value;
                        break;
                    case 67:
                        paramSQLarsales[67].Value = value;
                        break;
                    case 68:
                        paramSQLarsales[68].Value = value;
                        break;
                    case 69:
                        paramSQLarsales[69].Value = value;
                        break;
                    case 70:
                        paramSQLarsales[70].Value = value;
                        break;
                    case 71:
                        paramSQLarsales[71].Value = value;
                        break;
                    case 72:
                        paramSQLarsales[72].Value = value;
                        break;
                    case 73:
                        paramSQLarsales[73].Value = value;
                        break;
                    case 74:
                        paramSQLarsales[74].Value = value;
                        break;
                    case 75:
                        paramSQLarsales[75].Value = value;
                        break;
                    case 76:
                        paramSQLarsales[76].Value = value;
                        break;
                    case 77:
                        paramSQLarsales[77].Value = value;
                        break;
                    case 78:
                        paramSQLarsales[78].Value = value;
                        break;
                    case 79:
                        paramSQLarsales[79].Value = value;
                        break;
                    case 80:
                        paramSQLarsales[80].Value = value;
                        break;
                    case 81:
                        paramSQLarsales[81].Value = value;
                        break;
                    case 82:
                        paramSQLarsales[82].Value = value;
                        break;
                    case 83:
                        paramSQLarsales[83].Value = value;
                        break;
                    case 84:
                        paramSQLarsales[84].Value = value;
                        break;
                    case 85:
                        paramSQLarsales[85].Value = value;
                        break;
                    case 86:
                        paramSQLarsales[86].Value = value;
                        break;
                    case 87:
                        paramSQLarsales[87].Value = value;
                        break;
                    case 88:
                        paramSQLarsales[88].Value = value;
                        break;
                    case 89:
                        paramSQLarsales[89].Value = value;
                        break;
                    case 90:
                        paramSQLarsales[90].Value = value;
                        break;
                    case 91:
                        paramSQLarsales[91].Value = value;
                        break;
                    case 92:
                        paramSQLarsales[92].Value = value;
                        break;
                    case 93:
                        paramSQLarsales[93].Value = value;
                        break;
                    case 94:
                        paramSQLarsales[94].Value = value;
                        break;
                    case 95:
                        paramSQLarsales[95].Value = value;
                        break;
                    case 96:
                        paramSQLarsales[96].Value = value;
                        break;
                    case 97:
                        paramSQLarsales[97].Value = value;
                        break;
                    case 98:
                        paramSQLarsales[98].Value = value;
                        break;
                    case 99:
                        paramSQLarsales[99].Value = value;
                        break;
                    case 100:
                        paramSQLarsales[100].Value = value;
                        break;
                    case 101:
                        paramSQLarsales[101].Value = value;
                        break;
                    case 102:
                        paramSQLarsales[102].Value = value;
                        break;
                    case 103:
                        paramSQLarsales[103].Value = value;
                        break;
                    case 104:
                        paramSQLarsales[104].Value = value;
                        break;
                    case 105:
                        paramSQLarsales[105].Value = value;
                        break;
                    case 106:
                        paramSQLarsales[106].Value = value;
                        break;
                    case 107:
                        paramSQLarsales[107].Value = value;
                        break;
                    case 108:
                        paramSQLarsales[108].Value = value;
                        break;
                    case 109:
                        paramSQLarsales[109].Value = value;
                        break;
                    case 110:
                        paramSQLarsales[110].Value = value;
                        break;
                    case 111:
                        paramSQLarsales[111].Value = value;
                        break;
                    case 112:
                        paramSQLarsales[112].Value = value;
                        break;
                    case 113:
                        paramSQLarsales[113].Value = value;
                        break;
                    case 114:
                        paramSQLarsales[114].Value = value;
                        break;
                    case 115:
                        paramSQLarsales[115].Value = value;
                        break;
                    case 116:
                        paramSQLarsales[116].Value = value;
                        break;
                    // Applies the same clamp as the SPARE_DATE property to an object. Null
                    // converts to DateTime.MinValue and is replaced by 1753-01-01, and a string
                    // that is not a date throws FormatException. A value later than the bound is
                    // stored as the original object, so a string date stays a string in the slot.
                    case 117:
                        paramSQLarsales[117].Value = (System.Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate);
                        break;
                    case 118:
                        paramSQLarsales[118].Value = value;
                        break;
                    case 119:
                        paramSQLarsales[119].Value = value;
                        break;
                    case 120:
                        paramSQLarsales[120].Value = value;
                        break;
                    case 121:
                        paramSQLarsales[121].Value = value;
                        break;
                    case 122:
                        paramSQLarsales[122].Value = value;
                        break;
                    case 123:
                        // There is no default case. An index outside 0 to 123 is ignored and no
                        // slot changes.
                        paramSQLarsales[123].Value = value;
                        break;
                }
            }
        }
        #endregion
    }
}
