/*
 * Keeps one row of the jcheader table in memory as an array of 52 typed SqlParameter objects and
 * moves that row to and from the database through a shared SqlInterface. The constructor builds
 * each parameter with its SQL type and size and then calls Clear, so every slot holds a typed
 * value before any getter reads it. Named properties and an integer indexer read and write the
 * same slots, trimming trailing spaces from strings and raising dates that are too early. Open
 * obtains the table number that Find, Save, Delete, Reread, FileDef and ZeroFile pass to
 * SqlInterface; until Open runs that number is 0. Those calls set _found, _status and _openStatus,
 * which Found, Reread and FileStat report back, while column metadata questions go to Utilities
 * with the same parameter array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Implements the AbstractTable record operations for one table by handing the shared parameter
    /// array and the table number to SqlInterface, and adds metadata helpers that are not
    /// overrides.
    /// </summary>
    public class Jcheader : AbstractTable
    {
        /// <summary>
        /// Row buffer. Slot i is the column that the constructor names at position i, and the named
        /// properties and the indexer all use that same numbering. The array is handed by reference
        /// to every SqlInterface and Utilities call, and its length of 52 is also the column count
        /// given to Contains and Ordinal.
        /// </summary>
        internal SqlParameter[] paramSQLjcheader = new SqlParameter[52];
        
        /// <summary>
        /// Set once in the constructor from the caller's object. Besides the record calls, Contains
        /// and Ordinal read its NexusFieldNames.
        /// </summary>
        internal Brarara.SqlInterface SqlInterface;

        /// <summary>
        /// Open sets this to true and Close sets it to false; no member of this class reads it.
        /// </summary>
        internal bool _fileIsOpen = false;
        /// <summary>
        /// Result of the most recent Find, Save or Reread. Clear, Close, Delete and ZeroFile reset
        /// it to false, and Found returns it.
        /// </summary>
        internal bool _found = false;
        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// True only while the buffer is known to match a row, that is after a successful Find,
        /// Save or Reread. Reread asks the database again only when this is set.
        /// </summary>
        internal bool _status = false;
        /// <summary>
        /// Handle returned by SqlOpenTable in Open. It stays 0 until then, and Close does not reset
        /// it.
        /// </summary>
        internal int _tableNumber = 0;
        /// <summary>
        /// No member of this class assigns this field, so FileStat reports 0 here unless other code
        /// with internal access changes it.
        /// </summary>
        internal int _fileMode = 0;
        /// <summary>
        /// Open state that FileStat reports: 0 at first and after Close, 1 after Open or ZeroFile,
        /// 3 after a successful Find.
        /// </summary>
        internal int _openStatus = 0;

        /// <summary>
        /// Starting value that Clear places in all five date columns.
        /// </summary>
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// Earliest value the SQL Server datetime type can hold. The date setters store this value
        /// in place of anything that is not later than it.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// Name that FileStat reports and that CreateDataTable uses for the table it builds. Open
        /// passes its own literal "jcheader" instead of this field, so changing one does not change
        /// the other.
        /// </summary>
        internal string _fileName = "jcheader";

        /// <summary>
        /// Empty, so the column count that Contains and Ordinal receive is 52 + 0 = 52.
        /// </summary>
        internal int[] overlapFieldNumbers = { };

        public int RECNUM
        {
            // Convert.ToInt32 lets the getter read whatever numeric type was stored, for example
            // the boxed int 0 that Clear writes.
            get { return Convert.ToInt32(paramSQLjcheader[0].Value); }
            set { paramSQLjcheader[0].Value = value; }
        }

        public string JOB_NO
        {
            // Every string getter removes trailing spaces only, so a stored "J1001     " reads
            // back as "J1001" while leading spaces are kept. The setters store the string as
            // given; the VarChar size limit (10 here) is declared on the parameter in the
            // constructor.
            get { return paramSQLjcheader[1].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[1].Value = value; }
        }

        public string CUSTOMER_CODE
        {
            get { return paramSQLjcheader[2].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[2].Value = value; }
        }

        public string BILLING_DEBTOR
        {
            get { return paramSQLjcheader[3].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[3].Value = value; }
        }

        public string BRANCH
        {
            get { return paramSQLjcheader[4].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[4].Value = value; }
        }

        public string SALES_BRANCH
        {
            get { return paramSQLjcheader[5].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[5].Value = value; }
        }

        public string DESCRIPTION
        {
            get { return paramSQLjcheader[6].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[6].Value = value; }
        }

        public string SITE_NAME
        {
            get { return paramSQLjcheader[7].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[7].Value = value; }
        }

        public string SITE_ADDRESS1
        {
            get { return paramSQLjcheader[8].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[8].Value = value; }
        }

        public string SITE_ADDRESS2
        {
            get { return paramSQLjcheader[9].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[9].Value = value; }
        }

        public string SITE_ADDRESS3
        {
            get { return paramSQLjcheader[10].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[10].Value = value; }
        }

        public string SITE_SUBURB
        {
            get { return paramSQLjcheader[11].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[11].Value = value; }
        }

        public string SITE_POST_CODE
        {
            get { return paramSQLjcheader[12].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[12].Value = value; }
        }

        public string SITE_COUNTRY
        {
            get { return paramSQLjcheader[13].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[13].Value = value; }
        }

        public string WAREHOUSE
        {
            get { return paramSQLjcheader[14].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[14].Value = value; }
        }

        public string SALESMAN
        {
            get { return paramSQLjcheader[15].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[15].Value = value; }
        }

        public decimal STATUS
        {
            // Clear stores a boxed int 0 in every decimal slot, and Convert.ToDecimal turns that
            // into 0m. A decimal assigned through the setter reads back unchanged.
            get { return Convert.ToDecimal(paramSQLjcheader[16].Value); }
            set { paramSQLjcheader[16].Value = value; }
        }

        public string ALLOCATED_TO
        {
            get { return paramSQLjcheader[17].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[17].Value = value; }
        }

        public decimal JOB_LINES
        {
            get { return Convert.ToDecimal(paramSQLjcheader[18].Value); }
            set { paramSQLjcheader[18].Value = value; }
        }

        public decimal COMPLETED
        {
            get { return Convert.ToDecimal(paramSQLjcheader[19].Value); }
            set { paramSQLjcheader[19].Value = value; }
        }

        public decimal ON_ORDER
        {
            get { return Convert.ToDecimal(paramSQLjcheader[20].Value); }
            set { paramSQLjcheader[20].Value = value; }
        }

        public decimal SUSPENDED
        {
            get { return Convert.ToDecimal(paramSQLjcheader[21].Value); }
            set { paramSQLjcheader[21].Value = value; }
        }

        public decimal IN_PRODUCTION
        {
            get { return Convert.ToDecimal(paramSQLjcheader[22].Value); }
            set { paramSQLjcheader[22].Value = value; }
        }

        public decimal PERIOD_RAISED
        {
            get { return Convert.ToDecimal(paramSQLjcheader[23].Value); }
            set { paramSQLjcheader[23].Value = value; }
        }

        public decimal YEAR_RAISED
        {
            get { return Convert.ToDecimal(paramSQLjcheader[24].Value); }
            set { paramSQLjcheader[24].Value = value; }
        }

        public DateTime EST_START
        {
            get { return Convert.ToDateTime(paramSQLjcheader[25].Value); }
            // Clamp used by every date setter: a value is stored only if it is later than
            // _sqlMinDate, otherwise _sqlMinDate is stored. For example, DateTime.MinValue is
            // stored as 1753-01-01, and _baseDate passes through unchanged.
            set { paramSQLjcheader[25].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public DateTime EST_END
        {
            get { return Convert.ToDateTime(paramSQLjcheader[26].Value); }
            set { paramSQLjcheader[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public decimal EST_COST
        {
            get { return Convert.ToDecimal(paramSQLjcheader[27].Value); }
            set { paramSQLjcheader[27].Value = value; }
        }

        public DateTime ACTUAL_START
        {
            get { return Convert.ToDateTime(paramSQLjcheader[28].Value); }
            set { paramSQLjcheader[28].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public DateTime ACTUAL_END
        {
            get { return Convert.ToDateTime(paramSQLjcheader[29].Value); }
            set { paramSQLjcheader[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public decimal RETENTION_PCNT
        {
            get { return Convert.ToDecimal(paramSQLjcheader[30].Value); }
            set { paramSQLjcheader[30].Value = value; }
        }

        public decimal RETENTION_MONEY
        {
            get { return Convert.ToDecimal(paramSQLjcheader[31].Value); }
            set { paramSQLjcheader[31].Value = value; }
        }

        public decimal COST_TO_DATE
        {
            get { return Convert.ToDecimal(paramSQLjcheader[32].Value); }
            set { paramSQLjcheader[32].Value = value; }
        }

        public decimal BILLED_TO_DATE
        {
            get { return Convert.ToDecimal(paramSQLjcheader[33].Value); }
            set { paramSQLjcheader[33].Value = value; }
        }

        public DateTime LAST_BILLED
        {
            get { return Convert.ToDateTime(paramSQLjcheader[34].Value); }
            // LAST_BILLED is the last of the five clamped columns. The clamped slots, 25, 26, 28,
            // 29 and 34, are exactly the ones the constructor declares as SqlDbType.DateTime.
            set { paramSQLjcheader[34].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; }
        }

        public decimal BILLED_TAX
        {
            get { return Convert.ToDecimal(paramSQLjcheader[35].Value); }
            set { paramSQLjcheader[35].Value = value; }
        }

        public decimal COSTS_TRANSFER
        {
            get { return Convert.ToDecimal(paramSQLjcheader[36].Value); }
            set { paramSQLjcheader[36].Value = value; }
        }

        public decimal QUOTATION
        {
            get { return Convert.ToDecimal(paramSQLjcheader[37].Value); }
            set { paramSQLjcheader[37].Value = value; }
        }

        public decimal VARIATIONS
        {
            get { return Convert.ToDecimal(paramSQLjcheader[38].Value); }
            set { paramSQLjcheader[38].Value = value; }
        }

        public string SALES_ORDER_NO
        {
            get { return paramSQLjcheader[39].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[39].Value = value; }
        }

        public string CUST_ORDER
        {
            get { return paramSQLjcheader[40].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[40].Value = value; }
        }

        public string QUOTE_WP_FILE
        {
            get { return paramSQLjcheader[41].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[41].Value = value; }
        }

        public string BILLING_TYPE
        {
            get { return paramSQLjcheader[42].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[42].Value = value; }
        }

        public decimal RETENTION_PRD
        {
            get { return Convert.ToDecimal(paramSQLjcheader[43].Value); }
            set { paramSQLjcheader[43].Value = value; }
        }

        public decimal PCNT_COMPLETE
        {
            get { return Convert.ToDecimal(paramSQLjcheader[44].Value); }
            set { paramSQLjcheader[44].Value = value; }
        }

        public decimal RETENTION_SO_FAR
        {
            get { return Convert.ToDecimal(paramSQLjcheader[45].Value); }
            set { paramSQLjcheader[45].Value = value; }
        }

        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLjcheader[46].Value); }
            set { paramSQLjcheader[46].Value = value; }
        }

        public decimal SPARE_NUM_1
        {
            get { return Convert.ToDecimal(paramSQLjcheader[47].Value); }
            set { paramSQLjcheader[47].Value = value; }
        }

        public decimal SPARE_NUM_2
        {
            get { return Convert.ToDecimal(paramSQLjcheader[48].Value); }
            set { paramSQLjcheader[48].Value = value; }
        }

        public decimal SPARE_NUM_3
        {
            get { return Convert.ToDecimal(paramSQLjcheader[49].Value); }
            set { paramSQLjcheader[49].Value = value; }
        }

        public decimal SPARE_NUM_4
        {
            get { return Convert.ToDecimal(paramSQLjcheader[50].Value); }
            set { paramSQLjcheader[50].Value = value; }
        }

        public string SPARE_STR
        {
            // Slot 51 is the last one, so this is the highest index the indexer accepts; the
            // constructor gives it a VarChar size of 100.
            get { return paramSQLjcheader[51].Value.ToString().TrimEnd(); }
            set { paramSQLjcheader[51].Value = value; }
        }

        /// <summary>
        /// Positional access to the same 52 slots. Reads return a boxed int, string, decimal or
        /// DateTime with the same conversion as the matching named property, so this[1] and JOB_NO
        /// give the same trimmed text.
        /// </summary>
        public object this[int index]
        {
            get
            {
                switch (index)
                {
                    // Slot 0 is the only one read as an int; every other numeric slot is read as
                    // decimal.
                    case 0:
                        return Convert.ToInt32(paramSQLjcheader[0].Value);
                    case 1:
                        return paramSQLjcheader[1].Value.ToString().TrimEnd();
                    case 2:
                        return paramSQLjcheader[2].Value.ToString().TrimEnd();
                    case 3:
                        return paramSQLjcheader[3].Value.ToString().TrimEnd();
                    case 4:
                        return paramSQLjcheader[4].Value.ToString().TrimEnd();
                    case 5:
                        return paramSQLjcheader[5].Value.ToString().TrimEnd();
                    case 6:
                        return paramSQLjcheader[6].Value.ToString().TrimEnd();
                    case 7:
                        return paramSQLjcheader[7].Value.ToString().TrimEnd();
                    case 8:
                        return paramSQLjcheader[8].Value.ToString().TrimEnd();
                    case 9:
                        return paramSQLjcheader[9].Value.ToString().TrimEnd();
                    case 10:
                        return paramSQLjcheader[10].Value.ToString().TrimEnd();
                    case 11:
                        return paramSQLjcheader[11].Value.ToString().TrimEnd();
                    case 12:
                        return paramSQLjcheader[12].Value.ToString().TrimEnd();
                    case 13:
                        return paramSQLjcheader[13].Value.ToString().TrimEnd();
                    case 14:
                        return paramSQLjcheader[14].Value.ToString().TrimEnd();
                    case 15:
                        return paramSQLjcheader[15].Value.ToString().TrimEnd();
                    case 16:
                        return Convert.ToDecimal(paramSQLjcheader[16].Value);
                    case 17:
                        return paramSQLjcheader[17].Value.ToString().TrimEnd();
                    case 18:
                        return Convert.ToDecimal(paramSQLjcheader[18].Value);
                    case 19:
                        return Convert.ToDecimal(paramSQLjcheader[19].Value);
                    case 20:
                        return Convert.ToDecimal(paramSQLjcheader[20].Value);
                    case 21:
                        return Convert.ToDecimal(paramSQLjcheader[21].Value);
                    case 22:
                        return Convert.ToDecimal(paramSQLjcheader[22].Value);
                    case 23:
                        return Convert.ToDecimal(paramSQLjcheader[23].Value);
                    case 24:
                        return Convert.ToDecimal(paramSQLjcheader[24].Value);
                    case 25:
                        return Convert.ToDateTime(paramSQLjcheader[25].Value);
                    case 26:
                        return Convert.ToDateTime(paramSQLjcheader[26].Value);
                    case 27:
                        return Convert.ToDecimal(paramSQLjcheader[27].Value);
                    case 28:
                        return Convert.ToDateTime(paramSQLjcheader[28].Value);
                    case 29:
                        return Convert.ToDateTime(paramSQLjcheader[29].Value);
                    case 30:
                        return Convert.ToDecimal(paramSQLjcheader[30].Value);
                    case 31:
                        return Convert.ToDecimal(paramSQLjcheader[31].Value);
                    case 32:
                        return Convert.ToDecimal(paramSQLjcheader[32].Value);
                    case 33:
                        return Convert.ToDecimal(paramSQLjcheader[33].Value);
                    case 34:
                        return Convert.ToDateTime(paramSQLjcheader[34].Value);
                    case 35:
                        return Convert.ToDecimal(paramSQLjcheader[35].Value);
                    case 36:
                        return Convert.ToDecimal(paramSQLjcheader[36].Value);
                    case 37:
                        return Convert.ToDecimal(paramSQLjcheader[37].Value);
                    case 38:
                        return Convert.ToDecimal(paramSQLjcheader[38].Value);
                    case 39:
                        return paramSQLjcheader[39].Value.ToString().TrimEnd();
                    case 40:
                        return paramSQLjcheader[40].Value.ToString().TrimEnd();
                    case 41:
                        return paramSQLjcheader[41].Value.ToString().TrimEnd();
                    case 42:
                        return paramSQLjcheader[42].Value.ToString().TrimEnd();
                    case 43:
                        return Convert.ToDecimal(paramSQLjcheader[43].Value);
                    case 44:
                        return Convert.ToDecimal(paramSQLjcheader[44].Value);
                    case 45:
                        return Convert.ToDecimal(paramSQLjcheader[45].Value);
                    case 46:
                        return Convert.ToDecimal(paramSQLjcheader[46].Value);
                    case 47:
                        return Convert.ToDecimal(paramSQLjcheader[47].Value);
                    case 48:
                        return Convert.ToDecimal(paramSQLjcheader[48].Value);
                    case 49:
                        return Convert.ToDecimal(paramSQLjcheader[49].Value);
                    case 50:
                        return Convert.ToDecimal(paramSQLjcheader[50].Value);
                    case 51:
                        return paramSQLjcheader[51].Value.ToString().TrimEnd();

                    // Any index outside 0 to 51, including negative ones, returns an empty string
                    // instead of throwing. A caller cannot tell this apart from an empty string
                    // column.
                    default:
                        return (string.Empty);
                }
            }
            // Except for the date slots, the setter stores the object exactly as given. Type
            // conversion happens only when the slot is read back, so this[16] = 5 stores an int
            // that later reads as 5m.
            set
            {
                switch (index)
                {
                    case 0:
                        paramSQLjcheader[0].Value = value; break;
                    case 1:
                        paramSQLjcheader[1].Value = value; break;
                    case 2:
                        paramSQLjcheader[2].Value = value; break;
                    case 3:
                        paramSQLjcheader[3].Value = value; break;
                    case 4:
                        paramSQLjcheader[4].Value = value; break;
                    case 5:
                        paramSQLjcheader[5].Value = value; break;
                    case 6:
                        paramSQLjcheader[6].Value = value; break;
                    case 7:
                        paramSQLjcheader[7].Value = value; break;
                    case 8:
                        paramSQLjcheader[8].Value = value; break;
                    case 9:
                        paramSQLjcheader[9].Value = value; break;
                    case 10:
                        paramSQLjcheader[10].Value = value; break;
                    case 11:
                        paramSQLjcheader[11].Value = value; break;
                    case 12:
                        paramSQLjcheader[12].Value = value; break;
                    case 13:
                        paramSQLjcheader[13].Value = value; break;
                    case 14:
                        paramSQLjcheader[14].Value = value; break;
                    case 15:
                        paramSQLjcheader[15].Value = value; break;
                    case 16:
                        paramSQLjcheader[16].Value = value; break;
                    case 17:
                        paramSQLjcheader[17].Value = value; break;
                    case 18:
                        paramSQLjcheader[18].Value = value; break;
                    case 19:
                        paramSQLjcheader[19].Value = value; break;
                    case 20:
                        paramSQLjcheader[20].Value = value; break;
                    case 21:
                        paramSQLjcheader[21].Value = value; break;
                    case 22:
                        paramSQLjcheader[22].Value = value; break;
                    case 23:
                        paramSQLjcheader[23].Value = value; break;
                    case 24:
                        paramSQLjcheader[24].Value = value; break;
                    case 25:
                        // The same clamp as the date properties. Convert.ToDateTime must be able
                        // to turn the supplied object into a date before the comparison can run.
                        paramSQLjcheader[25].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 26:
                        paramSQLjcheader[26].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 27:
                        paramSQLjcheader[27].Value = value; break;
                    case 28:
                        paramSQLjcheader[28].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 29:
                        paramSQLjcheader[29].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 30:
                        paramSQLjcheader[30].Value = value; break;
                    case 31:
                        paramSQLjcheader[31].Value = value; break;
                    case 32:
                        paramSQLjcheader[32].Value = value; break;
                    case 33:
                        paramSQLjcheader[33].Value = value; break;
                    case 34:
                        paramSQLjcheader[34].Value = Convert.ToDateTime(value) > _sqlMinDate ? value : _sqlMinDate; break;
                    case 35:
                        paramSQLjcheader[35].Value = value; break;
                    case 36:
                        paramSQLjcheader[36].Value = value; break;
                    case 37:
                        paramSQLjcheader[37].Value = value; break;
                    case 38:
                        paramSQLjcheader[38].Value = value; break;
                    case 39:
                        paramSQLjcheader[39].Value = value; break;
                    case 40:
                        paramSQLjcheader[40].Value = value; break;
                    case 41:
                        paramSQLjcheader[41].Value = value; break;
                    case 42:
                        paramSQLjcheader[42].Value = value; break;
                    case 43:
                        paramSQLjcheader[43].Value = value; break;
                    case 44:
                        paramSQLjcheader[44].Value = value; break;
                    case 45:
                        paramSQLjcheader[45].Value = value; break;
                    case 46:
                        paramSQLjcheader[46].Value = value; break;
                    case 47:
                        paramSQLjcheader[47].Value = value; break;
                    case 48:
                        paramSQLjcheader[48].Value = value; break;
                    case 49:
                        paramSQLjcheader[49].Value = value; break;
                    case 50:
                        paramSQLjcheader[50].Value = value; break;
                    case 51:
                        paramSQLjcheader[51].Value = value; break;

                    // Writes to an index outside 0 to 51 are ignored without any error.
                    default:
                        break;
                }
            }
        }

        // new Jcheader( SQLInt )
        public Jcheader(ref SqlInterface SQLInt)
        {
            // Keeps a reference to the caller's SqlInterface. The ref parameter is only read,
            // never reassigned, so the caller's variable is left as it was.
            SqlInterface = SQLInt;

            // column
            paramSQLjcheader[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
            // The VarChar sizes declared here are the column widths that MaxLength later looks up
            // by name.
            paramSQLjcheader[1] = new SqlParameter("@JOB_NO", SqlDbType.VarChar, 10);
            paramSQLjcheader[2] = new SqlParameter("@CUSTOMER_CODE", SqlDbType.VarChar, 10);
            paramSQLjcheader[3] = new SqlParameter("@BILLING_DEBTOR", SqlDbType.VarChar, 10);
            paramSQLjcheader[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
            paramSQLjcheader[5] = new SqlParameter("@SALES_BRANCH", SqlDbType.VarChar, 5);
            paramSQLjcheader[6] = new SqlParameter("@DESCRIPTION", SqlDbType.VarChar, 40);
            paramSQLjcheader[7] = new SqlParameter("@SITE_NAME", SqlDbType.VarChar, 35);
            paramSQLjcheader[8] = new SqlParameter("@SITE_ADDRESS1", SqlDbType.VarChar, 30);
            paramSQLjcheader[9] = new SqlParameter("@SITE_ADDRESS2", SqlDbType.VarChar, 30);
            paramSQLjcheader[10] = new SqlParameter("@SITE_ADDRESS3", SqlDbType.VarChar, 30);
            paramSQLjcheader[11] = new SqlParameter("@SITE_SUBURB", SqlDbType.VarChar, 15);
            paramSQLjcheader[12] = new SqlParameter("@SITE_POST_CODE", SqlDbType.VarChar, 10);
            paramSQLjcheader[13] = new SqlParameter("@SITE_COUNTRY", SqlDbType.VarChar, 20);
            paramSQLjcheader[14] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
            paramSQLjcheader[15] = new SqlParameter("@SALESMAN", SqlDbType.VarChar, 5);
            // The Decimal parameters are created without a precision or scale being set here, and
            // Precision and Scale read these same parameter objects.
            paramSQLjcheader[16] = new SqlParameter("@STATUS", SqlDbType.Decimal);
            paramSQLjcheader[17] = new SqlParameter("@ALLOCATED_TO", SqlDbType.VarChar, 40);
            paramSQLjcheader[18] = new SqlParameter("@JOB_LINES", SqlDbType.Decimal);
            paramSQLjcheader[19] = new SqlParameter("@COMPLETED", SqlDbType.Decimal);
            paramSQLjcheader[20] = new SqlParameter("@ON_ORDER", SqlDbType.Decimal);
            paramSQLjcheader[21] = new SqlParameter("@SUSPENDED", SqlDbType.Decimal);
            paramSQLjcheader[22] = new SqlParameter("@IN_PRODUCTION", SqlDbType.Decimal);
            paramSQLjcheader[23] = new SqlParameter("@PERIOD_RAISED", SqlDbType.Decimal);
            paramSQLjcheader[24] = new SqlParameter("@YEAR_RAISED", SqlDbType.Decimal);
            // The DateTime parameters are the only slots whose setters apply the _sqlMinDate
            // clamp.
            paramSQLjcheader[25] = new SqlParameter("@EST_START", SqlDbType.DateTime);
            paramSQLjcheader[26] = new SqlParameter("@EST_END", SqlDbType.DateTime);
            paramSQLjcheader[27] = new SqlParameter("@EST_COST", SqlDbType.Decimal);
            paramSQLjcheader[28] = new SqlParameter("@ACTUAL_START", SqlDbType.DateTime);
            paramSQLjcheader[29] = new SqlParameter("@ACTUAL_END", SqlDbType.DateTime);
            paramSQLjcheader[30] = new SqlParameter("@RETENTION_PCNT", SqlDbType.Decimal);
            paramSQLjcheader[31] = new SqlParameter("@RETENTION_MONEY", SqlDbType.Decimal);
            paramSQLjcheader[32] = new SqlParameter("@COST_TO_DATE", SqlDbType.Decimal);
            paramSQLjcheader[33] = new SqlParameter("@BILLED_TO_DATE", SqlDbType.Decimal);
            paramSQLjcheader[34] = new SqlParameter("@LAST_BILLED", SqlDbType.DateTime);
            paramSQLjcheader[35] = new SqlParameter("@BILLED_TAX", SqlDbType.Decimal);
            paramSQLjcheader[36] = new SqlParameter("@COSTS_TRANSFER", SqlDbType.Decimal);
            paramSQLjcheader[37] = new SqlParameter("@QUOTATION", SqlDbType.Decimal);
            paramSQLjcheader[38] = new SqlParameter("@VARIATIONS", SqlDbType.Decimal);
            paramSQLjcheader[39] = new SqlParameter("@SALES_ORDER_NO", SqlDbType.VarChar, 10);
            paramSQLjcheader[40] = new SqlParameter("@CUST_ORDER", SqlDbType.VarChar, 20);
            paramSQLjcheader[41] = new SqlParameter("@QUOTE_WP_FILE", SqlDbType.VarChar, 20);
            paramSQLjcheader[42] = new SqlParameter("@BILLING_TYPE", SqlDbType.VarChar, 2);
            paramSQLjcheader[43] = new SqlParameter("@RETENTION_PRD", SqlDbType.Decimal);
            paramSQLjcheader[44] = new SqlParameter("@PCNT_COMPLETE", SqlDbType.Decimal);
            paramSQLjcheader[45] = new SqlParameter("@RETENTION_SO_FAR", SqlDbType.Decimal);
            paramSQLjcheader[46] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
            paramSQLjcheader[47] = new SqlParameter("@SPARE_NUM_1", SqlDbType.Decimal);
            paramSQLjcheader[48] = new SqlParameter("@SPARE_NUM_2", SqlDbType.Decimal);
            paramSQLjcheader[49] = new SqlParameter("@SPARE_NUM_3", SqlDbType.Decimal);
            paramSQLjcheader[50] = new SqlParameter("@SPARE_NUM_4", SqlDbType.Decimal);
            paramSQLjcheader[51] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);
            // Gives every slot a typed starting value before any property or indexer read can
            // reach Value.ToString or Convert.
            Clear();
        }

        // ------------------------------------------------------------------ Clear //
        /// <summary>
        /// Clears all columns and related data in the current instance to default values.
        /// </summary>
        public override void Clear()
        {
            // Only the 52 values and the two row flags are reset. _tableNumber, _fileIsOpen and
            // _openStatus are left alone, so an open table stays usable after the buffer is
            // cleared.
            paramSQLjcheader[0].Value = 0;
            paramSQLjcheader[1].Value = string.Empty;
            paramSQLjcheader[2].Value = string.Empty;
            paramSQLjcheader[3].Value = string.Empty;
            paramSQLjcheader[4].Value = string.Empty;
            paramSQLjcheader[5].Value = string.Empty;
            paramSQLjcheader[6].Value = string.Empty;
            paramSQLjcheader[7].Value = string.Empty;
            paramSQLjcheader[8].Value = string.Empty;
            paramSQLjcheader[9].Value = string.Empty;
            paramSQLjcheader[10].Value = string.Empty;
            paramSQLjcheader[11].Value = string.Empty;
            paramSQLjcheader[12].Value = string.Empty;
            paramSQLjcheader[13].Value = string.Empty;
            paramSQLjcheader[14].Value = string.Empty;
            paramSQLjcheader[15].Value = string.Empty;
            // Decimal columns receive a boxed int 0 rather than 0m, and the getters convert it on
            // the way out.
            paramSQLjcheader[16].Value = 0;
            paramSQLjcheader[17].Value = string.Empty;
            paramSQLjcheader[18].Value = 0;
            paramSQLjcheader[19].Value = 0;
            paramSQLjcheader[20].Value = 0;
            paramSQLjcheader[21].Value = 0;
            paramSQLjcheader[22].Value = 0;
            paramSQLjcheader[23].Value = 0;
            paramSQLjcheader[24].Value = 0;
            // _baseDate is written straight into the slot without going through the property, so
            // no clamp runs; it is later than _sqlMinDate in any case.
            paramSQLjcheader[25].Value = _baseDate;
            paramSQLjcheader[26].Value = _baseDate;
            paramSQLjcheader[27].Value = 0;
            paramSQLjcheader[28].Value = _baseDate;
            paramSQLjcheader[29].Value = _baseDate;
            paramSQLjcheader[30].Value = 0;
            paramSQLjcheader[31].Value = 0;
            paramSQLjcheader[32].Value = 0;
            paramSQLjcheader[33].Value = 0;
            paramSQLjcheader[34].Value = _baseDate;
            paramSQLjcheader[35].Value = 0;
            paramSQLjcheader[36].Value = 0;
            paramSQLjcheader[37].Value = 0;
            paramSQLjcheader[38].Value = 0;
            paramSQLjcheader[39].Value = string.Empty;
            paramSQLjcheader[40].Value = string.Empty;
            paramSQLjcheader[41].Value = string.Empty;
            paramSQLjcheader[42].Value = string.Empty;
            paramSQLjcheader[43].Value = 0;
            paramSQLjcheader[44].Value = 0;
            paramSQLjcheader[45].Value = 0;
            paramSQLjcheader[46].Value = 0;
            paramSQLjcheader[47].Value = 0;
            paramSQLjcheader[48].Value = 0;
            paramSQLjcheader[49].Value = 0;
            paramSQLjcheader[50].Value = 0;
            paramSQLjcheader[51].Value = string.Empty;
            // Because _status becomes false, a Reread straight after Clear does not query the
            // database.
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Closes the table.
        /// </summary>
        public override void Close()
        {
            // Resets only the local flags. It makes no SqlInterface call and keeps _tableNumber,
            // so Find or Save afterwards would still use the old number.
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        /// <summary>
        /// Deletes current row.
        /// </summary>
        public override void Delete()
        {

            // Hands over the whole current buffer together with the table number. The return
            // value, if any, is not checked here.
            SqlInterface.SqlDeleteRecord(ref paramSQLjcheader, _tableNumber);
            // Both flags go false whatever the delete did, but the column values stay in the
            // buffer.
            _status = false;
            _found = false;
        }


        // FileDef - no number of rows or flags or version or compression table
        /// <summary>
        /// Gets schema information about the current row.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            // Each shorter FileDef overload creates zeroed locals for the arguments it does not
            // take and calls the seven-argument form. The caller gets the values it asked for, and
            // the rest are thrown away.
            int maximumNumberOfRows = (0);
            int numberOfColumns = (0);
            int rowLength = (0);
            int flags = (0);
            int fileVersion = (0);
            string compressionTable = (String.Empty);
            FileDef(ref CurrentNumberOfRows, ref maximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);
        }

        // FileDef - no flags or version or compression table
        /// <summary>
        /// Gets schema information about the current row.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
            // Same chaining as above, with the maximum row count now returned to the caller.
            int numberOfColumns = (0);
            int rowLength = (0);
            int flags = (0);
            int fileVersion = (0);
            string compressionTable = (String.Empty);
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref numberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);
        }

        // FileDef - no flags or version or compression table
        /// <summary>
        /// Gets schema information about the current row.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {

            // Same chaining, with the column count also returned to the caller.
            int rowLength = (0);
            int flags = (0);
            int fileVersion = (0);
            string compressionTable = (String.Empty);
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref rowLength, ref flags, ref fileVersion, ref compressionTable);
        }

        // FileDef - no flags or version or compression table
        /// <summary>
        /// Gets schema information about the current row.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            // Same chaining, with the row length also returned to the caller.
            int flags = (0);
            int fileVersion = (0);
            string compressionTable = (String.Empty);
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref flags, ref fileVersion, ref compressionTable);
        }

        // FileDef - no version or compression table
        /// <summary>
        /// Gets schema information about the current row.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            // Same chaining; only the version and compression table are dropped here.
            int fileVersion = (0);
            string compressionTable = (String.Empty);
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref fileVersion, ref compressionTable);
        }

        // FileDef - no version or compression table
        /// <summary>
        /// Gets schema information about the current row.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            // Same chaining; only the compression table is dropped here.
            string compressionTable = (String.Empty);
            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref compressionTable);
        }

        // FileDef - full
        /// <summary>
        /// Gets schema information about the current row.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            // These three outputs are fixed constants, not read from the database, and whatever
            // the caller passed in is overwritten: Flags 5 comes back as 0 and FileVersion comes
            // back as 1.
            Flags = (0);
            FileVersion = (1);
            CompressionTable = (String.Empty);

            // The row counts, column count and row length come from SqlGetTableStats for the
            // current _tableNumber, which is 0 if Open has not run.
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        // FileStat - no file mode implementation
        /// <summary>
        /// Gets the Table Name and its open status.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            // Uses a throwaway local for the mode so that both FileStat forms share the
            // three-argument implementation.
            int fileMode = (0);
            FileStat(ref Filename, ref OpenStatus, ref fileMode);
        }

        // FileStat - with file mode implementation
        /// <summary>
        /// Gets the Table Name, open status and file mode.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {

            // Reports the stored name and status fields without any database call.
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }
        /// <summary>
        /// Finds a record that matches the index.
        /// </summary>
        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            // relativeOperator and index are passed through unchanged; this method does not
            // interpret them. The result becomes both the found flag and the status flag, so a
            // failed Find also stops Reread from querying.
            _found = SqlInterface.SqlGetRecord(ref paramSQLjcheader, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a successful Find changes the open state to 3. A failure leaves it at its
            // previous value, 1 or 3.
            if (_found)
            {
                _openStatus = 3;
            }
            // Copies the result into the caller's ref argument as well as keeping it in _found for
            // Found.
            FOUND = _found;
        }

        /// <summary>
        /// Opens the table.
        /// </summary>
        public override void Open()
        {
            // The table is looked up by this literal name, and the returned handle is used by
            // every later record call. Calling Open again replaces the handle, resets _status and
            // sets _openStatus back to 1, but leaves _found as it was.
            _tableNumber = SqlInterface.SqlOpenTable("jcheader");
            _fileIsOpen = true;
            _status = false;
            // 1 marks the table as open with no row found yet; a successful Find raises this to 3.
            _openStatus = 1;
        }

        /// <summary>
        /// Relates the table.
        /// </summary>
        public override void Relate()
        {
        }

        /// <summary>
        /// Gets the current row again from the table.
        /// </summary>
        public override void Reread()
        {
            // The database is queried only when the buffer is known to hold a row. After Clear,
            // Close, Delete, ZeroFile or a failed Find or Save, nothing is fetched.
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLjcheader, _tableNumber);
            }
            // When no query ran, _status takes whatever _found already holds; after a query, both
            // show whether the reread succeeded.
            _status = _found;
        }

        /// <summary>
        /// Saves the current row.
        /// </summary>
        public override void Save()
        {
            // The result of the write sets both flags, so a failed save leaves the row marked as
            // not found and Reread will not query.
            _found = SqlInterface.SqlPutRecord(ref paramSQLjcheader, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// Unlocks the table.
        /// </summary>
        public override void Unlock()
        {
            // No table number is passed, so this call is not tied to this table's handle.
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Wipes the table and prepares it for re-building.
        /// </summary>
        public override void ZeroFile()
        {
            // Truncates the table through its handle. The row flags are then forced to false
            // whatever the truncate call returned.
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            // Sets the open state back to the value Open gives, so FileStat reports 1 as it does
            // on a freshly opened table.
            _openStatus = 1;
            // Empties the buffer so that it does not still hold a row that was in the truncated
            // table.
            Clear();
        }

        /// <summary>
        /// Appends the current row to a data table.
        /// </summary>
        public void AddCurrentRowToTable(ref DataTable dt)
        {
            // Passes both the target DataTable and the parameter array by reference to Utilities,
            // which builds the row from the current slot values.
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLjcheader);
        }
        /// <summary>
        /// Returns the presence of the named column in this table.
        /// </summary>
        public bool Contains(string ColumnName)
        {
            // The lookup uses the field names that SqlInterface keeps for this table number,
            // checked against a column count of 52, not the parameter names held here.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLjcheader.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Returns a data table instance containing the current row.
        /// </summary>
        public DataTable CreateDataTable()
        {
            // The new table is named after _fileName and built from the current parameter array.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLjcheader);
        }

        /// <summary>
        /// Returns the result of the last find operation matching a value in an index.
        /// </summary>
        public bool Found()
        {
            // Reports the last value of _found without querying the database; a Save, Reread,
            // Delete or Clear since the last Find changes the answer.
            return _found;
        }

        /// <summary>
        /// Returns the length of the named column to this table.
        /// </summary>
        public int MaxLength(string ColumnName)
        {
            // Looks the column up in the parameter array, so the sizes it can return are those
            // declared in the constructor.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLjcheader);
        }

        /// <summary>
        /// Returns the ordinal position of the named column in this table.
        /// </summary>
        public int Ordinal(string ColumnName)
        {
            // Uses the same field-name source and the same column count of 52 as Contains.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLjcheader.Length + overlapFieldNumbers.Length));
        }

        /// <summary>
        /// Returns the precision of the named column to this table.
        /// </summary>
        public int Precision(string ColumnName)
        {
            // Reads from the Decimal parameters built in the constructor, which do not set a
            // precision or scale there.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLjcheader);
        }

        /// <summary>
        /// Returns the scale of the named column to this table.
        /// </summary>
        public int Scale(string ColumnName)
        {
            // Uses the same parameter array lookup as Precision.
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLjcheader);
        }

        /// <summary>
        /// Returns the table number of this file.
        /// </summary>
        public int TableNumber()
        {
            // Returns 0 until Open has run, and the latest handle after each Open.
            return _tableNumber;
        }

    }

}
