/*
 * Holds one row of a SQL table in memory as an array of 41 SqlParameter objects, and passes that
 * array by reference to SqlInterface to read, write, delete and truncate. Typed properties and an
 * integer indexer read and write the parameter values: string getters trim trailing spaces, and
 * date setters raise anything at or before 1753-01-01 to that date. The indexer has 42 positions
 * because position 5 is a composite built from WAREHOUSE and ASSEMBLY_CODE, so every position
 * above 5 is one more than its parameter index. Open supplies the table number that every later
 * SqlInterface call passes, and _status and _found record whether the buffer holds a row that was
 * found or saved.
 */
using System;
using System.Data;

namespace Brarara
{
	public class Pchishea : AbstractTable
	{
        internal Utilities Utilities = new Utilities();

		internal SqlInterface SqlInterface;

		/// <summary>
		/// One parameter per column, so indexes run from 0 to 40 (35 + 6 = 41 slots). The
		/// properties, the indexer, Clear and the constructor all use these fixed indexes.
		/// </summary>
		internal System.Data.SqlClient.SqlParameter[] paramSQLpchishea = new System.Data.SqlClient.SqlParameter[(int)(35 + 6)];

		/// <summary>
		/// Blank value that Clear writes into every date parameter, so a cleared date reads back as
		/// 1900-01-01, not as _sqlMinDate.
		/// </summary>
		internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
		/// <summary>
		/// Lower bound for every date setter; 1753-01-01 is the earliest value the SQL Server
		/// datetime type accepts.
		/// </summary>
		internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");

		/// <summary>
		/// Reported by FileStat and used as the DataTable name in CreateDataTable. Open passes the
		/// same text as its own literal, so renaming the table means changing both places.
		/// </summary>
		internal string _fileName = ("pchishea");
		/// <summary>
		/// Lists the indexer position that has no parameter of its own (position 5, the composite
		/// warehouse-and-item key). Its length is added to the parameter count in Contains and
		/// Ordinal, giving 41 + 1 = 42 positions.
		/// </summary>
		internal int[] overlapFieldNumbers = new int[] {5};

		/// <summary>
		/// Set by Open and cleared by Close; nothing in this class reads it.
		/// </summary>
		internal bool _fileIsOpen;
		/// <summary>
		/// Result of the last Find, Reread or Save. Clear, Close, Delete and ZeroFile reset it to
		/// false.
		/// </summary>
		internal bool _found;
		/// <summary>
		/// Whether the buffer counts as holding a current row. Reread goes to the database only
		/// while this is true.
		/// </summary>
		internal bool _status;

		/// <summary>
		/// Handle returned by SqlOpenTable and passed to every table-level SqlInterface call. It
		/// stays at the int default of 0 until Open runs.
		/// </summary>
		internal int _tableNumber;
		internal int _fileMode;
		/// <summary>
		/// Open and ZeroFile set this to 1, a successful Find sets it to 3, and Close sets it to 0.
		/// FileStat reports it.
		/// </summary>
		internal int _openStatus;


		/// <summary>
		/// The SqlInterface is taken by ref, but only the reference is kept, so every instance
		/// built from the same object shares it.
		/// </summary>
		public Pchishea(ref SqlInterface SQLInt)
		{
			SqlInterface = SQLInt;			

			//initialize parameters for SQL queries

            paramSQLpchishea[0] = new System.Data.SqlClient.SqlParameter("@RECNUM", System.Data.SqlDbType.Int);
            // The order of this array fixes every index used below. Inserting a column means
            // shifting the property getters and setters, both indexer switches and Clear together.
            paramSQLpchishea[1] = new System.Data.SqlClient.SqlParameter("@FACTORY_NO", System.Data.SqlDbType.VarChar, 8);
            paramSQLpchishea[2] = new System.Data.SqlClient.SqlParameter("@PICK_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchishea[3] = new System.Data.SqlClient.SqlParameter("@WAREHOUSE", System.Data.SqlDbType.VarChar, 5);
            paramSQLpchishea[4] = new System.Data.SqlClient.SqlParameter("@ASSEMBLY_CODE", System.Data.SqlDbType.VarChar, 25);
            paramSQLpchishea[5] = new System.Data.SqlClient.SqlParameter("@PROD_GROUP", System.Data.SqlDbType.VarChar, 5);
            paramSQLpchishea[6] = new System.Data.SqlClient.SqlParameter("@ORDER_NO", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchishea[7] = new System.Data.SqlClient.SqlParameter("@ORDER_LINE", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[8] = new System.Data.SqlClient.SqlParameter("@DEBTOR", System.Data.SqlDbType.VarChar, 10);
            // The nine DateTime parameters take indexes 9 through 17 in order, and all of them get
            // the same lower-bound clamp in their setters.
            paramSQLpchishea[9] = new System.Data.SqlClient.SqlParameter("@DATE_RAISED", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[10] = new System.Data.SqlClient.SqlParameter("@DATE_REQ_START", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[11] = new System.Data.SqlClient.SqlParameter("@DATE_REQ_FINISH", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[12] = new System.Data.SqlClient.SqlParameter("@DATE_PLN_START", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[13] = new System.Data.SqlClient.SqlParameter("@DATE_PLN_FINISH", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[14] = new System.Data.SqlClient.SqlParameter("@DATE_CAL_START", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[15] = new System.Data.SqlClient.SqlParameter("@DATE_CAL_FINISH", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[16] = new System.Data.SqlClient.SqlParameter("@DATE_ACT_START", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[17] = new System.Data.SqlClient.SqlParameter("@DATE_ACT_FINISH", System.Data.SqlDbType.DateTime);
            paramSQLpchishea[18] = new System.Data.SqlClient.SqlParameter("@BRANCH", System.Data.SqlDbType.VarChar, 5);
            paramSQLpchishea[19] = new System.Data.SqlClient.SqlParameter("@DISSN_SET", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchishea[20] = new System.Data.SqlClient.SqlParameter("@QTY_TO_BUILD", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[21] = new System.Data.SqlClient.SqlParameter("@QTY_COMPLETE", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[22] = new System.Data.SqlClient.SqlParameter("@COST_COMPLETE", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[23] = new System.Data.SqlClient.SqlParameter("@S_COST_COMPLETE", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[24] = new System.Data.SqlClient.SqlParameter("@EST_MAT_AVG", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[25] = new System.Data.SqlClient.SqlParameter("@EST_MAT_STD", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[26] = new System.Data.SqlClient.SqlParameter("@EST_PR", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[27] = new System.Data.SqlClient.SqlParameter("@EST_TS", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[28] = new System.Data.SqlClient.SqlParameter("@ALLOCATED_TO", System.Data.SqlDbType.VarChar, 20);
            paramSQLpchishea[29] = new System.Data.SqlClient.SqlParameter("@PICKED_BY", System.Data.SqlDbType.VarChar, 20);
            paramSQLpchishea[30] = new System.Data.SqlClient.SqlParameter("@QA_BY", System.Data.SqlDbType.VarChar, 20);
            paramSQLpchishea[31] = new System.Data.SqlClient.SqlParameter("@QA_NUMBER", System.Data.SqlDbType.VarChar, 20);
            paramSQLpchishea[32] = new System.Data.SqlClient.SqlParameter("@PERIOD_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[33] = new System.Data.SqlClient.SqlParameter("@YEAR_RAISED", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[34] = new System.Data.SqlClient.SqlParameter("@OPERATOR", System.Data.SqlDbType.VarChar, 10);
            paramSQLpchishea[35] = new System.Data.SqlClient.SqlParameter("@EDIT_STATUS", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[36] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_1", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[37] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_2", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[38] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_3", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[39] = new System.Data.SqlClient.SqlParameter("@SPARE_NUM_4", System.Data.SqlDbType.Decimal);
            paramSQLpchishea[40] = new System.Data.SqlClient.SqlParameter("@SPARE_STR", System.Data.SqlDbType.VarChar, 100);

            // Gives every parameter a non-null Value. Without it, the string getters would call
            // ToString on a null Value and throw before the first Find.
            Clear();
	    }

		
		// Access by field name - the only way for output fields

        public int RECNUM //int
        {
            get
            {
                // Convert.ToInt32 turns the 0 that Clear stores, or whatever value the SQL layer
                // wrote back, into an int.
                return Convert.ToInt32(paramSQLpchishea[0].Value);
            }
            set
            {
                paramSQLpchishea[0].Value = value;
            }
        }

        public string FACTORY_NO
        {
            get
            {
                // TrimEnd removes padding, so a stored "F01     " reads back as "F01". Leading
                // spaces are kept.
                return paramSQLpchishea[1].Value.ToString().TrimEnd();
            }
            set
            {
                // Stored as given, with no trimming and no cut to the 8-character parameter size.
                // Assigning null makes the next get throw on ToString, so use string.Empty for a
                // blank.
                paramSQLpchishea[1].Value = value;
            }
        }

        public string PICK_NO
        {
            get
            {
                return paramSQLpchishea[2].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[2].Value = value;
            }
        }

        public string WAREHOUSE
        {
            get
            {
                return paramSQLpchishea[3].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[3].Value = value;
            }
        }

        public string ASSEMBLY_CODE
        {
            get
            {
                return paramSQLpchishea[4].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[4].Value = value;
            }
        }

        public string WH_AND_ITEM
        {
            get
            {
                // WAREHOUSE is padded or cut to exactly 5 characters, then ASSEMBLY_CODE is
                // appended with its trailing spaces trimmed. For example, WAREHOUSE "W1" and
                // ASSEMBLY_CODE "ABC" give "W1   ABC".
                return WAREHOUSE.PadRight(5).Substring(0, 5) + ASSEMBLY_CODE.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set
            {
                // The value is padded to 30 characters, and its first 5 go to WAREHOUSE. The old
                // warehouse text is discarded by Remove, so only the new slice survives, and it is
                // stored with its padding. For example, "W1   ABC" sets WAREHOUSE to "W1   ". A
                // null value throws on ToString.
                WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5 + 25).Substring(0, 5)).Substring(0, 5);
                // Characters 5 through 29 of the padded value go to ASSEMBLY_CODE, stored as a
                // full 25-character string with its padding. Anything past 30 characters is
                // dropped. Continuing the example, "W1   ABC" sets ASSEMBLY_CODE to "ABC" plus 22
                // spaces, and the getter trims it back to "ABC".
                ASSEMBLY_CODE = ASSEMBLY_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(5 + 25).Substring(5, 25)).Substring(0, 25);
            }
        }

        public string PROD_GROUP
        {
            get
            {
                return paramSQLpchishea[5].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[5].Value = value;
            }
        }

        public string ORDER_NO
        {
            get
            {
                return paramSQLpchishea[6].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[6].Value = value;
            }
        }

        public decimal ORDER_LINE //decimal
        {
            get
            {
                // Clear stores the int 0 here, and Convert.ToDecimal returns it as 0m.
                return Convert.ToDecimal(paramSQLpchishea[7].Value);
            }
            set
            {
                paramSQLpchishea[7].Value = value;
            }
        }

        public string DEBTOR
        {
            get
            {
                return paramSQLpchishea[8].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[8].Value = value;
            }
        }

        public DateTime DATE_RAISED //date and time
        {
            get
            {
                // Convert.ToDateTime reads the stored object. After Clear, that object is
                // _baseDate.
                return Convert.ToDateTime(paramSQLpchishea[9].Value);
            }
            set
            {
                // Only values strictly later than 1753-01-01 00:00 are kept as they are. For
                // example, new DateTime(1700, 1, 1) or DateTime.MinValue is stored as 1753-01-01,
                // while 1900-01-01 passes through unchanged.
                paramSQLpchishea[9].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_REQ_START //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[10].Value);
            }
            set
            {
                // Same clamp as DATE_RAISED, applied to parameter 10.
                paramSQLpchishea[10].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_REQ_FINISH //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[11].Value);
            }
            set
            {
                paramSQLpchishea[11].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_PLN_START //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[12].Value);
            }
            set
            {
                // Same clamp, for parameter 12; the planned-date pair uses indexes 12 and 13.
                paramSQLpchishea[12].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_PLN_FINISH //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[13].Value);
            }
            set
            {
                paramSQLpchishea[13].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_CAL_START //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[14].Value);
            }
            set
            {
                // Same clamp, for parameter 14; the calculated-date pair uses indexes 14 and 15.
                paramSQLpchishea[14].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_CAL_FINISH //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[15].Value);
            }
            set
            {
                paramSQLpchishea[15].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_ACT_START //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[16].Value);
            }
            set
            {
                // Same clamp, for parameter 16; the actual-date pair uses indexes 16 and 17.
                paramSQLpchishea[16].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public DateTime DATE_ACT_FINISH //date and time
        {
            get
            {
                return Convert.ToDateTime(paramSQLpchishea[17].Value);
            }
            set
            {
                paramSQLpchishea[17].Value = (DateTime)value > _sqlMinDate ? value : _sqlMinDate;
            }
        }

        public string BRANCH
        {
            get
            {
                return paramSQLpchishea[18].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[18].Value = value;
            }
        }

        public string DISSN_SET
        {
            get
            {
                return paramSQLpchishea[19].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[19].Value = value;
            }
        }

        public decimal QTY_TO_BUILD //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[20].Value);
            }
            set
            {
                // Decimal setters store the value unchanged. No rounding happens here, because the
                // parameters were created without precision or scale.
                paramSQLpchishea[20].Value = value;
            }
        }

        public decimal QTY_COMPLETE //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[21].Value);
            }
            set
            {
                paramSQLpchishea[21].Value = value;
            }
        }

        public decimal COST_COMPLETE //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[22].Value);
            }
            set
            {
                paramSQLpchishea[22].Value = value;
            }
        }

        public decimal S_COST_COMPLETE //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[23].Value);
            }
            set
            {
                paramSQLpchishea[23].Value = value;
            }
        }

        public decimal EST_MAT_AVG //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[24].Value);
            }
            set
            {
                paramSQLpchishea[24].Value = value;
            }
        }

        public decimal EST_MAT_STD //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[25].Value);
            }
            set
            {
                paramSQLpchishea[25].Value = value;
            }
        }

        public decimal EST_PR //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[26].Value);
            }
            set
            {
                paramSQLpchishea[26].Value = value;
            }
        }

        public decimal EST_TS //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[27].Value);
            }
            set
            {
                paramSQLpchishea[27].Value = value;
            }
        }

        public string ALLOCATED_TO
        {
            get
            {
                // Same trimming read as the other string columns, from parameter 28.
                return paramSQLpchishea[28].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[28].Value = value;
            }
        }

        public string PICKED_BY
        {
            get
            {
                return paramSQLpchishea[29].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[29].Value = value;
            }
        }

        public string QA_BY
        {
            get
            {
                return paramSQLpchishea[30].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[30].Value = value;
            }
        }

        public string QA_NUMBER
        {
            get
            {
                return paramSQLpchishea[31].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[31].Value = value;
            }
        }

        public decimal PERIOD_RAISED //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[32].Value);
            }
            set
            {
                // PERIOD_RAISED and YEAR_RAISED are stored as decimals, the same as the quantity
                // and cost columns.
                paramSQLpchishea[32].Value = value;
            }
        }

        public decimal YEAR_RAISED //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[33].Value);
            }
            set
            {
                paramSQLpchishea[33].Value = value;
            }
        }

        public string OPERATOR
        {
            get
            {
                return paramSQLpchishea[34].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[34].Value = value;
            }
        }

        public decimal EDIT_STATUS //decimal
        {
            get
            {
                // Clear stores 0 here, the same as for the other decimal columns.
                return Convert.ToDecimal(paramSQLpchishea[35].Value);
            }
            set
            {
                paramSQLpchishea[35].Value = value;
            }
        }

        public decimal SPARE_NUM_1 //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[36].Value);
            }
            set
            {
                paramSQLpchishea[36].Value = value;
            }
        }

        public decimal SPARE_NUM_2 //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[37].Value);
            }
            set
            {
                paramSQLpchishea[37].Value = value;
            }
        }

        public decimal SPARE_NUM_3 //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[38].Value);
            }
            set
            {
                paramSQLpchishea[38].Value = value;
            }
        }

        public decimal SPARE_NUM_4 //decimal
        {
            get
            {
                return Convert.ToDecimal(paramSQLpchishea[39].Value);
            }
            set
            {
                paramSQLpchishea[39].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                // The last parameter, index 40, is the widest string at 100 characters.
                return paramSQLpchishea[40].Value.ToString().TrimEnd();
            }
            set
            {
                paramSQLpchishea[40].Value = value;
            }
        }
	
		/// <summary>
		/// Positions 0 to 4 match parameter indexes. Position 5 is the composite WH_AND_ITEM key.
		/// Positions 6 to 41 read parameter (position - 1), so position 8 returns parameter 7,
		/// ORDER_LINE. The getter returns values boxed as int, decimal, DateTime or trimmed string.
		/// </summary>
		public object this[int index]
		{
			get
			{
				switch (index)
				{					
                case 0:
                    // Returned as a boxed int, not as the raw Value object.
                    return Convert.ToInt32(paramSQLpchishea[0].Value); //int
	
                case 1:
                    return paramSQLpchishea[1].Value.ToString().TrimEnd();
		
                case 2:
                    return paramSQLpchishea[2].Value.ToString().TrimEnd();
		
                case 3:
                    return paramSQLpchishea[3].Value.ToString().TrimEnd();
		
                case 4:
                    return paramSQLpchishea[4].Value.ToString().TrimEnd();
		
                case 5:
                    // Same composition as the WH_AND_ITEM getter: a 5-character warehouse followed
                    // by the trimmed assembly code.
                    return WAREHOUSE.PadRight(5).Substring(0, 5) + ASSEMBLY_CODE.PadRight(25).Substring(0, 25).TrimEnd();
		
                case 6:
                    // The offset starts here: position 6 reads parameter 5, PROD_GROUP.
                    return paramSQLpchishea[5].Value.ToString().TrimEnd();
		
                case 7:
                    return paramSQLpchishea[6].Value.ToString().TrimEnd();
		
                case 8:
                    return Convert.ToDecimal(paramSQLpchishea[7].Value); //decimal
	
                case 9:
                    return paramSQLpchishea[8].Value.ToString().TrimEnd();
		
                case 10:
                    // The date positions 10 to 18 read parameters 9 to 17.
                    return Convert.ToDateTime(paramSQLpchishea[9].Value); //date and time
	
                case 11:
                    return Convert.ToDateTime(paramSQLpchishea[10].Value); //date and time
	
                case 12:
                    return Convert.ToDateTime(paramSQLpchishea[11].Value); //date and time
	
                case 13:
                    return Convert.ToDateTime(paramSQLpchishea[12].Value); //date and time
	
                case 14:
                    return Convert.ToDateTime(paramSQLpchishea[13].Value); //date and time
	
                case 15:
                    return Convert.ToDateTime(paramSQLpchishea[14].Value); //date and time
	
                case 16:
                    return Convert.ToDateTime(paramSQLpchishea[15].Value); //date and time
	
                case 17:
                    return Convert.ToDateTime(paramSQLpchishea[16].Value); //date and time
	
                case 18:
                    return Convert.ToDateTime(paramSQLpchishea[17].Value); //date and time
	
                case 19:
                    return paramSQLpchishea[18].Value.ToString().TrimEnd();
		
                case 20:
                    return paramSQLpchishea[19].Value.ToString().TrimEnd();
		
                case 21:
                    // The decimal positions 21 to 28 read parameters 20 to 27.
                    return Convert.ToDecimal(paramSQLpchishea[20].Value); //decimal
	
                case 22:
                    return Convert.ToDecimal(paramSQLpchishea[21].Value); //decimal
	
                case 23:
                    return Convert.ToDecimal(paramSQLpchishea[22].Value); //decimal
	
                case 24:
                    return Convert.ToDecimal(paramSQLpchishea[23].Value); //decimal
	
                case 25:
                    return Convert.ToDecimal(paramSQLpchishea[24].Value); //decimal
	
                case 26:
                    return Convert.ToDecimal(paramSQLpchishea[25].Value); //decimal
	
                case 27:
                    return Convert.ToDecimal(paramSQLpchishea[26].Value); //decimal
	
                case 28:
                    return Convert.ToDecimal(paramSQLpchishea[27].Value); //decimal
	
                case 29:
                    return paramSQLpchishea[28].Value.ToString().TrimEnd();
		
                case 30:
                    return paramSQLpchishea[29].Value.ToString().TrimEnd();
		
                case 31:
                    return paramSQLpchishea[30].Value.ToString().TrimEnd();
		
                case 32:
                    return paramSQLpchishea[31].Value.ToString().TrimEnd();
		
                case 33:
                    return Convert.ToDecimal(paramSQLpchishea[32].Value); //decimal
	
                case 34:
                    return Convert.ToDecimal(paramSQLpchishea[33].Value); //decimal
	
                case 35:
                    return paramSQLpchishea[34].Value.ToString().TrimEnd();
		
                case 36:
                    return Convert.ToDecimal(paramSQLpchishea[35].Value); //decimal
	
                case 37:
                    return Convert.ToDecimal(paramSQLpchishea[36].Value); //decimal
	
                case 38:
                    return Convert.ToDecimal(paramSQLpchishea[37].Value); //decimal
	
                case 39:
                    return Convert.ToDecimal(paramSQLpchishea[38].Value); //decimal
	
                case 40:
                    return Convert.ToDecimal(paramSQLpchishea[39].Value); //decimal
	
                case 41:
                    // Position 41 reads parameter 40, SPARE_STR, the highest position.
                    return paramSQLpchishea[40].Value.ToString().TrimEnd();
		
					default:
						// Any other position, including negatives and anything from 42 up, yields
						// an empty string instead of throwing, even where a number would be
						// expected.
						return string.Empty;
				}
			}
			set
			{
				// Values are stored exactly as passed, with no type conversion, except for the
				// composite position 5 and the date positions. A string "12" written at position 8
				// is stored as a string, and the getter's Convert.ToDecimal then reads it back as
				// 12.
				switch (index)
				{					
                case 0:
                    // Positions 0 to 4 write the parameter with the same index, with no offset.
                    paramSQLpchishea[0].Value = value;
                    break;
                case 1:
                    paramSQLpchishea[1].Value = value;
                    break;
                case 2:
                    paramSQLpchishea[2].Value = value;
                    break;
                case 3:
                    paramSQLpchishea[3].Value = value;
                    break;
                case 4:
                    paramSQLpchishea[4].Value = value;
                    break;
                case 5:
                    // Splits the value exactly as the WH_AND_ITEM setter does: the first 5
                    // characters go to WAREHOUSE and the next 25 to ASSEMBLY_CODE.
                    WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(5 + 25).Substring(0, 5)).Substring(0, 5);
                    ASSEMBLY_CODE = ASSEMBLY_CODE.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(5 + 25).Substring(5, 25)).Substring(0, 25);
                    break;
                case 6:
                    // From here on, position n writes parameter n - 1.
                    paramSQLpchishea[5].Value = value;
                    break;
                case 7:
                    paramSQLpchishea[6].Value = value;
                    break;
                case 8:
                    paramSQLpchishea[7].Value = value;
                    break;
                case 9:
                    paramSQLpchishea[8].Value = value;
                    break;
                case 10:
                    // Convert.ToDateTime is used only for the comparison. When the value is later
                    // than _sqlMinDate, the original object is stored, so a date passed as a
                    // string stays a string in the parameter.
                    paramSQLpchishea[9].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 11:
                    paramSQLpchishea[10].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 12:
                    paramSQLpchishea[11].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 13:
                    paramSQLpchishea[12].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 14:
                    paramSQLpchishea[13].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 15:
                    paramSQLpchishea[14].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 16:
                    paramSQLpchishea[15].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 17:
                    paramSQLpchishea[16].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 18:
                    paramSQLpchishea[17].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate;
                    break;
                case 19:
                    paramSQLpchishea[18].Value = value;
                    break;
                case 20:
                    paramSQLpchishea[19].Value = value;
                    break;
                case 21:
                    // Decimal positions store whatever object arrives, and their getters convert
                    // it on read.
                    paramSQLpchishea[20].Value = value;
                    break;
                case 22:
                    paramSQLpchishea[21].Value = value;
                    break;
                case 23:
                    paramSQLpchishea[22].Value = value;
                    break;
                case 24:
                    paramSQLpchishea[23].Value = value;
                    break;
                case 25:
                    paramSQLpchishea[24].Value = value;
                    break;
                case 26:
                    paramSQLpchishea[25].Value = value;
                    break;
                case 27:
                    paramSQLpchishea[26].Value = value;
                    break;
                case 28:
                    paramSQLpchishea[27].Value = value;
                    break;
                case 29:
                    paramSQLpchishea[28].Value = value;
                    break;
                case 30:
                    paramSQLpchishea[29].Value = value;
                    break;
                case 31:
                    paramSQLpchishea[30].Value = value;
                    break;
                case 32:
                    paramSQLpchishea[31].Value = value;
                    break;
                case 33:
                    paramSQLpchishea[32].Value = value;
                    break;
                case 34:
                    paramSQLpchishea[33].Value = value;
                    break;
                case 35:
                    paramSQLpchishea[34].Value = value;
                    break;
                case 36:
                    paramSQLpchishea[35].Value = value;
                    break;
                case 37:
                    paramSQLpchishea[36].Value = value;
                    break;
                case 38:
                    paramSQLpchishea[37].Value = value;
                    break;
                case 39:
                    paramSQLpchishea[38].Value = value;
                    break;
                case 40:
                    paramSQLpchishea[39].Value = value;
                    break;
                case 41:
                    // There is no default case, so writes to positions outside 0 to 41 are
                    // silently ignored.
                    paramSQLpchishea[40].Value = value;
                    break;
				}
			}
		}


		/// <summary>
		/// Each shorter FileDef overload fills the outputs it does not expose with locals and
		/// delegates to the seven-argument version. The values written to those locals are then
		/// discarded.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows)
		{
			int MaximumNumberOfRows=0; 
			int NumberOfColumns=0; 
			int RowLength=0; 
			int Flags=0; 
			int FileVersion=0;  
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
		{
			int NumberOfColumns=0; 
			int RowLength=0; 
			int Flags=0; 
			int FileVersion=0;  
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
		{
			int RowLength=0; 
			int Flags=0; 
			int FileVersion=0;  
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
		{
			int Flags=0; 
			int FileVersion=0;  
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
		{
			int FileVersion=0;  
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
		{
			string CompressionTable=string.Empty;

			FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
		}

		/// <summary>
		/// Flags, FileVersion and CompressionTable are always set to the fixed values 0, 1 and
		/// empty. The row, size, column and length figures come from SqlGetTableStats for
		/// _tableNumber, so they describe the table only after Open has run.
		/// </summary>
		public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
		{
			Flags = 0;
			FileVersion = 1;
			CompressionTable = string.Empty;

			// The first four outputs are passed through by ref, so SqlGetTableStats decides their
			// values.
			SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
	
		}

		/// <summary>
		/// This overload drops the mode output of the three-argument version.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus)
		{
			int FileMode = 0;
			FileStat(ref Filename, ref OpenStatus, ref FileMode);
		}

		/// <summary>
		/// Reports cached state only and makes no database call, so OpenStatus reflects the last
		/// Open, Find, ZeroFile or Close.
		/// </summary>
		public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
		{
			Filename = _fileName;
			OpenStatus = _openStatus;
			FileMode = _fileMode;
		}



		/// <summary>
		/// Resets every parameter to zero, an empty string or _baseDate, which also puts a non-null
		/// value in every string slot. It clears _status and _found as well, so a Reread straight
		/// after Clear does nothing.
		/// </summary>
		public override void Clear()
		{
            paramSQLpchishea[0].Value = 0;
            paramSQLpchishea[1].Value = string.Empty;
            paramSQLpchishea[2].Value = string.Empty;
            paramSQLpchishea[3].Value = string.Empty;
            paramSQLpchishea[4].Value = string.Empty;
            paramSQLpchishea[5].Value = string.Empty;
            paramSQLpchishea[6].Value = string.Empty;
            paramSQLpchishea[7].Value = 0;
            paramSQLpchishea[8].Value = string.Empty;
            // _baseDate is assigned directly, not through the property setter, so the clamp is not
            // involved.
            paramSQLpchishea[9].Value = _baseDate;
            paramSQLpchishea[10].Value = _baseDate;
            paramSQLpchishea[11].Value = _baseDate;
            paramSQLpchishea[12].Value = _baseDate;
            paramSQLpchishea[13].Value = _baseDate;
            paramSQLpchishea[14].Value = _baseDate;
            paramSQLpchishea[15].Value = _baseDate;
            paramSQLpchishea[16].Value = _baseDate;
            paramSQLpchishea[17].Value = _baseDate;
            paramSQLpchishea[18].Value = string.Empty;
            paramSQLpchishea[19].Value = string.Empty;
            paramSQLpchishea[20].Value = 0;
            paramSQLpchishea[21].Value = 0;
            paramSQLpchishea[22].Value = 0;
            paramSQLpchishea[23].Value = 0;
            paramSQLpchishea[24].Value = 0;
            paramSQLpchishea[25].Value = 0;
            paramSQLpchishea[26].Value = 0;
            paramSQLpchishea[27].Value = 0;
            paramSQLpchishea[28].Value = string.Empty;
            paramSQLpchishea[29].Value = string.Empty;
            paramSQLpchishea[30].Value = string.Empty;
            paramSQLpchishea[31].Value = string.Empty;
            paramSQLpchishea[32].Value = 0;
            paramSQLpchishea[33].Value = 0;
            paramSQLpchishea[34].Value = string.Empty;
            paramSQLpchishea[35].Value = 0;
            paramSQLpchishea[36].Value = 0;
            paramSQLpchishea[37].Value = 0;
            paramSQLpchishea[38].Value = 0;
            paramSQLpchishea[39].Value = 0;
            paramSQLpchishea[40].Value = string.Empty;

            // Resetting both flags marks the buffer as holding no current row.
            _status = false;
            _found = false;
		}
	
		/// <summary>
		/// Only flags and _openStatus change. The buffer and _tableNumber are kept, and no
		/// SqlInterface call is made.
		/// </summary>
		public override void Close()
		{
			_status = false;
			_found = false;
			_fileIsOpen = false;
			_openStatus = 0;
		}

		public override void Delete()
		{
			// The whole parameter array is handed over. Any result of the call is not read here.
			SqlInterface.SqlDeleteRecord(ref paramSQLpchishea, _tableNumber);
			
			// Both flags are cleared after the call, whatever its outcome.
			_status = false;
			_found = false;	
		}

		/// <summary>
		/// relativeOperator and index are forwarded unchanged to SqlGetRecord. The array is passed
		/// by ref, so the call can write the located row into the buffer that the properties read.
		/// </summary>
		public override void Find(ref bool FOUND, int relativeOperator, int index)
		{
			_found = SqlInterface.SqlGetRecord(ref paramSQLpchishea, _tableNumber, relativeOperator, index);

			_status = _found;
			// On failure _openStatus is left as it was. Only success raises it to 3.
			if (_found) {_openStatus = 3;}
			
			// The caller's FOUND gets the same result that is now held in _found and _status.
			FOUND = _found;
		}

		public override void Open()
		{
			// Every later SqlInterface call needs this table number. _found is not reset here, so
			// it keeps whatever it held before.
			_tableNumber = SqlInterface.SqlOpenTable("pchishea");
			_fileIsOpen = true;
			_status = false;
			_openStatus = 1;
		}

		public override void Relate()
		{
		}

		public override void Reread()
		{
			// The database is queried only while the buffer holds a found or saved row. Otherwise
			// _found keeps its old value.
			if (_status)
			{
				_found = SqlInterface.SqlReread(ref paramSQLpchishea, _tableNumber);
			}
			
			// When the guard fails, _status takes _found's old value. After Clear both are false,
			// so the result stays false.
			_status = _found;
		}

		public override void Save()
		{
			// The array goes to SqlPutRecord by ref, and the call's success becomes both _found
			// and _status, which lets a Reread follow a successful Save.
			_found = SqlInterface.SqlPutRecord(ref paramSQLpchishea, _tableNumber);
			
			_status = _found;
		}

		public override void Unlock()
		{		
			// No table number is passed, so this call is not tied to this table's handle.
			SqlInterface.SqlUnlock();
		}

		public override void ZeroFile()
		{
			// The truncate result is stored in _found only briefly, because the next lines reset
			// it.
			_found = SqlInterface.SqlTruncateTable(_tableNumber);

			_status = false;
			_found = false;
			// The same open status that Open sets.
			_openStatus = 1;

			// Empties the buffer so no values from before the truncate remain in the properties.
			Clear();
		}

		public void AddCurrentRowToTable(ref DataTable dt)
		{
			// Adds the current parameter values to dt through Utilities. dt is passed by ref.
			Utilities.AddCurrentRowToTable(ref dt, ref paramSQLpchishea);
		}

		public bool Contains(string ColumnName)
		{
			// The count passed is 41 parameters + 1 overlap position = 42, so the name lookup in
			// SqlInterface.NexusFieldNames for this table number covers the composite position as
			// well.
			return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (int)(paramSQLpchishea.Length + overlapFieldNumbers.Length));
		}

		public DataTable CreateDataTable()
		{
			// The table is named after _fileName and built from the parameter definitions.
			return Utilities.CreateDataTable(_fileName, ref paramSQLpchishea);
		}

		public bool Found()
		{
			// Reports the last result without querying the database.
			return _found;
		}

		public int MaxLength(string ColumnName)
		{
			// The column is looked up by name in the parameter array by Utilities.
			return Utilities.MaxLength(ColumnName, ref paramSQLpchishea);
		}

		public int Ordinal(string ColumnName)
		{
			// Uses the same 42-position count as Contains, so the returned ordinal can be used as
			// an indexer position.
			return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (int)(paramSQLpchishea.Length + overlapFieldNumbers.Length));
		}

		public int Precision(string ColumnName)
		{
			return Utilities.Precision(ColumnName, ref paramSQLpchishea);
		}

		public int Scale(string ColumnName)
		{
			// Like MaxLength and Precision, this reads from the parameter array through Utilities.
			return Utilities.Scale(ColumnName, ref paramSQLpchishea);
		}

		public int TableNumber()
		{
			// Returns 0 until Open has run.
			return _tableNumber;		
		}

	}

}
