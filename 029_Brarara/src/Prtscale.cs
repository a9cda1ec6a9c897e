/*
 * Holds one row of the prtscale table in memory as an array of 64 SQL parameters, and moves that
 * row to and from the database through the SqlInterface object given to the constructor. The
 * constructor builds the parameters in column order and clears them. Typed properties and an
 * integer indexer then read and write the parameter values in place, so the same array is both the
 * record buffer and the argument list handed to SqlInterface. Until Open runs, _tableNumber keeps
 * its default 0, and that 0 is what Find, Save, Delete, Reread, ZeroFile, FileDef, Contains and
 * Ordinal would pass along. Find, Save and Reread store their boolean outcome in _found and
 * _status, which Reread and Found read later. _openStatus moves between 0, 1 and 3 as the record
 * is closed, opened or found.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace Brarara
{
    /// <summary>
    /// Supplies AbstractTable's overrides for this one table. Each instance keeps its own buffer
    /// and flags but does all database work through the SqlInterface passed to its constructor.
    /// </summary>
    public class Prtscale : AbstractTable
    {
        /// <summary>
        /// Every database call in this class goes through this object. The constructor sets it and
        /// nothing in this class reassigns it.
        /// </summary>
        internal SqlInterface SqlInterface;
        /// <summary>
        /// Open sets this true and Close sets it false; no other member of this class changes it.
        /// </summary>
        internal bool _fileIsOpen;
        /// <summary>
        /// Holds the boolean outcome of the last Find, Save or Reread. Clear, Close, Delete and
        /// ZeroFile force it to false, and Found() returns it as it stands.
        /// </summary>
        internal bool _found;
        /// <summary>
        /// Follows _found after Find, Save and Reread. Reread checks it to decide whether to query
        /// the database at all. Open, Clear, Close, Delete and ZeroFile set it to false.
        /// </summary>
        internal bool _status;
        /// <summary>
        /// Holds the handle that SqlOpenTable returns in Open; it stays 0 until Open runs, and
        /// every table-specific SqlInterface call below passes it.
        /// </summary>
        internal Int32 _tableNumber;

        /// <summary>
        /// FileStat reports this value; no member of this class assigns it, so within this class it
        /// keeps its default of 0.
        /// </summary>
        internal Int32 _fileMode;
        /// <summary>
        /// Starts at 0 and returns to 0 on Close. Open and ZeroFile set it to 1, and only a Find
        /// that returns true sets it to 3; a failed Find leaves it as it was. FileStat reports it.
        /// </summary>
        internal Int32 _openStatus;

        internal Utilities Utilities = new Utilities();
        /// <summary>
        /// This array is the record buffer. The index of each parameter is shared by the typed
        /// properties, both halves of the indexer and Clear, so adding or moving a column means
        /// changing all four places to the same index. Its length of 64 is also the column count
        /// that Contains and Ordinal pass on.
        /// </summary>
        internal System.Data.SqlClient.SqlParameter[] paramSQLprtscale = new System.Data.SqlClient.SqlParameter[64];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        /// <summary>
        /// 1753-01-01 is the earliest value that SQL Server's datetime type accepts. Both dates are
        /// parsed from fixed strings once, when the instance is created.
        /// </summary>
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        /// <summary>
        /// FileStat reports this name and CreateDataTable uses it. Open passes its own "prtscale"
        /// literal rather than this field, so changing one does not change the other.
        /// </summary>
        internal string _fileName = "prtscale";

        /// <summary>
        /// The array is empty, so it adds 0 to the column count that Contains and Ordinal compute:
        /// 64 + 0 = 64.
        /// </summary>
        internal Int32[] overlapFieldNumbers = new Int32[] {  };

        /// <summary>
        /// Stores the interface, creates all 64 parameters, and then calls Clear so that every
        /// parameter has a Value before any getter runs. The string getters need this, because
        /// calling ToString on a null Value would throw.
        /// </summary>
        public Prtscale(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;


            // RECNUM is an Int parameter at index 0, and TYPE is a VarChar of size 30 at index 1.
            paramSQLprtscale[0] = new SqlParameter("@RECNUM", SqlDbType.Int);  /* 0*/ 
            paramSQLprtscale[1] = new SqlParameter("@TYPE", SqlDbType.VarChar, 30);  /* 1*/ 
            // From index 2 on, the parameters come in twenty triples: LESS_THAN_n sits at 3n−1,
            // A_n at 3n and B_n at 3n+1. For n = 1 that gives 2, 3 and 4. All sixty are Decimal,
            // with no precision or scale set here.
            paramSQLprtscale[2] = new SqlParameter("@LESS_THAN_1", SqlDbType.Decimal);  /* 2*/ 
            paramSQLprtscale[3] = new SqlParameter("@A_1", SqlDbType.Decimal);  /* 3*/ 
            paramSQLprtscale[4] = new SqlParameter("@B_1", SqlDbType.Decimal);  /* 4*/ 
            paramSQLprtscale[5] = new SqlParameter("@LESS_THAN_2", SqlDbType.Decimal);  /* 5*/ 
            paramSQLprtscale[6] = new SqlParameter("@A_2", SqlDbType.Decimal);  /* 6*/ 
            paramSQLprtscale[7] = new SqlParameter("@B_2", SqlDbType.Decimal);  /* 7*/ 
            paramSQLprtscale[8] = new SqlParameter("@LESS_THAN_3", SqlDbType.Decimal);  /* 8*/ 
            paramSQLprtscale[9] = new SqlParameter("@A_3", SqlDbType.Decimal);  /* 9*/ 
            paramSQLprtscale[10] = new SqlParameter("@B_3", SqlDbType.Decimal);  /* 10*/ 
            paramSQLprtscale[11] = new SqlParameter("@LESS_THAN_4", SqlDbType.Decimal);  /* 11*/ 
            paramSQLprtscale[12] = new SqlParameter("@A_4", SqlDbType.Decimal);  /* 12*/ 
            paramSQLprtscale[13] = new SqlParameter("@B_4", SqlDbType.Decimal);  /* 13*/ 
            paramSQLprtscale[14] = new SqlParameter("@LESS_THAN_5", SqlDbType.Decimal);  /* 14*/ 
            paramSQLprtscale[15] = new SqlParameter("@A_5", SqlDbType.Decimal);  /* 15*/ 
            paramSQLprtscale[16] = new SqlParameter("@B_5", SqlDbType.Decimal);  /* 16*/ 
            paramSQLprtscale[17] = new SqlParameter("@LESS_THAN_6", SqlDbType.Decimal);  /* 17*/ 
            paramSQLprtscale[18] = new SqlParameter("@A_6", SqlDbType.Decimal);  /* 18*/ 
            paramSQLprtscale[19] = new SqlParameter("@B_6", SqlDbType.Decimal);  /* 19*/ 
            paramSQLprtscale[20] = new SqlParameter("@LESS_THAN_7", SqlDbType.Decimal);  /* 20*/ 
            paramSQLprtscale[21] = new SqlParameter("@A_7", SqlDbType.Decimal);  /* 21*/ 
            paramSQLprtscale[22] = new SqlParameter("@B_7", SqlDbType.Decimal);  /* 22*/ 
            paramSQLprtscale[23] = new SqlParameter("@LESS_THAN_8", SqlDbType.Decimal);  /* 23*/ 
            paramSQLprtscale[24] = new SqlParameter("@A_8", SqlDbType.Decimal);  /* 24*/ 
            paramSQLprtscale[25] = new SqlParameter("@B_8", SqlDbType.Decimal);  /* 25*/ 
            paramSQLprtscale[26] = new SqlParameter("@LESS_THAN_9", SqlDbType.Decimal);  /* 26*/ 
            paramSQLprtscale[27] = new SqlParameter("@A_9", SqlDbType.Decimal);  /* 27*/ 
            paramSQLprtscale[28] = new SqlParameter("@B_9", SqlDbType.Decimal);  /* 28*/ 
            paramSQLprtscale[29] = new SqlParameter("@LESS_THAN_10", SqlDbType.Decimal);  /* 29*/ 
            paramSQLprtscale[30] = new SqlParameter("@A_10", SqlDbType.Decimal);  /* 30*/ 
            paramSQLprtscale[31] = new SqlParameter("@B_10", SqlDbType.Decimal);  /* 31*/ 
            paramSQLprtscale[32] = new SqlParameter("@LESS_THAN_11", SqlDbType.Decimal);  /* 32*/ 
            paramSQLprtscale[33] = new SqlParameter("@A_11", SqlDbType.Decimal);  /* 33*/ 
            paramSQLprtscale[34] = new SqlParameter("@B_11", SqlDbType.Decimal);  /* 34*/ 
            paramSQLprtscale[35] = new SqlParameter("@LESS_THAN_12", SqlDbType.Decimal);  /* 35*/ 
            paramSQLprtscale[36] = new SqlParameter("@A_12", SqlDbType.Decimal);  /* 36*/ 
            paramSQLprtscale[37] = new SqlParameter("@B_12", SqlDbType.Decimal);  /* 37*/ 
            paramSQLprtscale[38] = new SqlParameter("@LESS_THAN_13", SqlDbType.Decimal);  /* 38*/ 
            paramSQLprtscale[39] = new SqlParameter("@A_13", SqlDbType.Decimal);  /* 39*/ 
            paramSQLprtscale[40] = new SqlParameter("@B_13", SqlDbType.Decimal);  /* 40*/ 
            paramSQLprtscale[41] = new SqlParameter("@LESS_THAN_14", SqlDbType.Decimal);  /* 41*/ 
            paramSQLprtscale[42] = new SqlParameter("@A_14", SqlDbType.Decimal);  /* 42*/ 
            paramSQLprtscale[43] = new SqlParameter("@B_14", SqlDbType.Decimal);  /* 43*/ 
            paramSQLprtscale[44] = new SqlParameter("@LESS_THAN_15", SqlDbType.Decimal);  /* 44*/ 
            paramSQLprtscale[45] = new SqlParameter("@A_15", SqlDbType.Decimal);  /* 45*/ 
            paramSQLprtscale[46] = new SqlParameter("@B_15", SqlDbType.Decimal);  /* 46*/ 
            paramSQLprtscale[47] = new SqlParameter("@LESS_THAN_16", SqlDbType.Decimal);  /* 47*/ 
            paramSQLprtscale[48] = new SqlParameter("@A_16", SqlDbType.Decimal);  /* 48*/ 
            paramSQLprtscale[49] = new SqlParameter("@B_16", SqlDbType.Decimal);  /* 49*/ 
            paramSQLprtscale[50] = new SqlParameter("@LESS_THAN_17", SqlDbType.Decimal);  /* 50*/ 
            paramSQLprtscale[51] = new SqlParameter("@A_17", SqlDbType.Decimal);  /* 51*/ 
            paramSQLprtscale[52] = new SqlParameter("@B_17", SqlDbType.Decimal);  /* 52*/ 
            paramSQLprtscale[53] = new SqlParameter("@LESS_THAN_18", SqlDbType.Decimal);  /* 53*/ 
            paramSQLprtscale[54] = new SqlParameter("@A_18", SqlDbType.Decimal);  /* 54*/ 
            paramSQLprtscale[55] = new SqlParameter("@B_18", SqlDbType.Decimal);  /* 55*/ 
            paramSQLprtscale[56] = new SqlParameter("@LESS_THAN_19", SqlDbType.Decimal);  /* 56*/ 
            paramSQLprtscale[57] = new SqlParameter("@A_19", SqlDbType.Decimal);  /* 57*/ 
            paramSQLprtscale[58] = new SqlParameter("@B_19", SqlDbType.Decimal);  /* 58*/ 
            // The last triple is n = 20, which gives 3·20−1 = 59, then 60 and 61.
            paramSQLprtscale[59] = new SqlParameter("@LESS_THAN_20", SqlDbType.Decimal);  /* 59*/ 
            paramSQLprtscale[60] = new SqlParameter("@A_20", SqlDbType.Decimal);  /* 60*/ 
            paramSQLprtscale[61] = new SqlParameter("@B_20", SqlDbType.Decimal);  /* 61*/ 
            // EDIT_STATUS follows the triples as a Decimal at index 62. SPARE_STR is a VarChar of
            // size 100 at index 63, the last slot.
            paramSQLprtscale[62] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);  /* 62*/ 
            paramSQLprtscale[63] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);  /* 63*/ 


            // Without this call every Value would start out null, and TYPE and SPARE_STR would
            // throw on their first read.
            Clear();
        }
        #region fields

        /// <summary>
        /// Convert.ToInt32 turns the int 0 left by Clear into 0. A string stored through the
        /// indexer, such as "12", is parsed to 12. A value outside the Int32 range throws
        /// OverflowException.
        /// </summary>
        public int RECNUM
        {
            get { return Convert.ToInt32(paramSQLprtscale[0].Value); }
            set { paramSQLprtscale[0].Value = value; }
        }

        /// <summary>
        /// TrimEnd removes trailing whitespace, so a stored "ABC   " reads back as "ABC". The
        /// setter stores the string as given, so a null assigned here makes the next read throw
        /// NullReferenceException.
        /// </summary>
        public string TYPE
        {
            get { return paramSQLprtscale[1].Value.ToString().TrimEnd(); }
            set { paramSQLprtscale[1].Value = value; }
        }

        /// <summary>
        /// Convert.ToDecimal turns the boxed int 0 from Clear into 0m, and the setter boxes a
        /// decimal in its place. Every decimal property below works the same way on its own index.
        /// </summary>
        public decimal LESS_THAN_1
        {
            get { return Convert.ToDecimal(paramSQLprtscale[2].Value); }
            set { paramSQLprtscale[2].Value = value; }
        }

        public decimal A_1
        {
            get { return Convert.ToDecimal(paramSQLprtscale[3].Value); }
            set { paramSQLprtscale[3].Value = value; }
        }

        public decimal B_1
        {
            get { return Convert.ToDecimal(paramSQLprtscale[4].Value); }
            set { paramSQLprtscale[4].Value = value; }
        }

        /// <summary>
        /// This is the second triple, at indexes 5, 6 and 7. Each later triple sits three slots
        /// further on.
        /// </summary>
        public decimal LESS_THAN_2
        {
            get { return Convert.ToDecimal(paramSQLprtscale[5].Value); }
            set { paramSQLprtscale[5].Value = value; }
        }

        public decimal A_2
        {
            get { return Convert.ToDecimal(paramSQLprtscale[6].Value); }
            set { paramSQLprtscale[6].Value = value; }
        }

        public decimal B_2
        {
            get { return Convert.ToDecimal(paramSQLprtscale[7].Value); }
            set { paramSQLprtscale[7].Value = value; }
        }

        public decimal LESS_THAN_3
        {
            get { return Convert.ToDecimal(paramSQLprtscale[8].Value); }
            set { paramSQLprtscale[8].Value = value; }
        }

        public decimal A_3
        {
            get { return Convert.ToDecimal(paramSQLprtscale[9].Value); }
            set { paramSQLprtscale[9].Value = value; }
        }

        public decimal B_3
        {
            get { return Convert.ToDecimal(paramSQLprtscale[10].Value); }
            set { paramSQLprtscale[10].Value = value; }
        }

        public decimal LESS_THAN_4
        {
            get { return Convert.ToDecimal(paramSQLprtscale[11].Value); }
            set { paramSQLprtscale[11].Value = value; }
        }

        public decimal A_4
        {
            get { return Convert.ToDecimal(paramSQLprtscale[12].Value); }
            set { paramSQLprtscale[12].Value = value; }
        }

        public decimal B_4
        {
            get { return Convert.ToDecimal(paramSQLprtscale[13].Value); }
            set { paramSQLprtscale[13].Value = value; }
        }

        public decimal LESS_THAN_5
        {
            get { return Convert.ToDecimal(paramSQLprtscale[14].Value); }
            set { paramSQLprtscale[14].Value = value; }
        }

        public decimal A_5
        {
            get { return Convert.ToDecimal(paramSQLprtscale[15].Value); }
            set { paramSQLprtscale[15].Value = value; }
        }

        public decimal B_5
        {
            get { return Convert.ToDecimal(paramSQLprtscale[16].Value); }
            set { paramSQLprtscale[16].Value = value; }
        }

        public decimal LESS_THAN_6
        {
            get { return Convert.ToDecimal(paramSQLprtscale[17].Value); }
            set { paramSQLprtscale[17].Value = value; }
        }

        public decimal A_6
        {
            get { return Convert.ToDecimal(paramSQLprtscale[18].Value); }
            set { paramSQLprtscale[18].Value = value; }
        }

        public decimal B_6
        {
            get { return Convert.ToDecimal(paramSQLprtscale[19].Value); }
            set { paramSQLprtscale[19].Value = value; }
        }

        public decimal LESS_THAN_7
        {
            get { return Convert.ToDecimal(paramSQLprtscale[20].Value); }
            set { paramSQLprtscale[20].Value = value; }
        }

        public decimal A_7
        {
            get { return Convert.ToDecimal(paramSQLprtscale[21].Value); }
            set { paramSQLprtscale[21].Value = value; }
        }

        public decimal B_7
        {
            get { return Convert.ToDecimal(paramSQLprtscale[22].Value); }
            set { paramSQLprtscale[22].Value = value; }
        }

        public decimal LESS_THAN_8
        {
            get { return Convert.ToDecimal(paramSQLprtscale[23].Value); }
            set { paramSQLprtscale[23].Value = value; }
        }

        public decimal A_8
        {
            get { return Convert.ToDecimal(paramSQLprtscale[24].Value); }
            set { paramSQLprtscale[24].Value = value; }
        }

        public decimal B_8
        {
            get { return Convert.ToDecimal(paramSQLprtscale[25].Value); }
            set { paramSQLprtscale[25].Value = value; }
        }

        public decimal LESS_THAN_9
        {
            get { return Convert.ToDecimal(paramSQLprtscale[26].Value); }
            set { paramSQLprtscale[26].Value = value; }
        }

        public decimal A_9
        {
            get { return Convert.ToDecimal(paramSQLprtscale[27].Value); }
            set { paramSQLprtscale[27].Value = value; }
        }

        public decimal B_9
        {
            get { return Convert.ToDecimal(paramSQLprtscale[28].Value); }
            set { paramSQLprtscale[28].Value = value; }
        }

        public decimal LESS_THAN_10
        {
            get { return Convert.ToDecimal(paramSQLprtscale[29].Value); }
            set { paramSQLprtscale[29].Value = value; }
        }

        public decimal A_10
        {
            get { return Convert.ToDecimal(paramSQLprtscale[30].Value); }
            set { paramSQLprtscale[30].Value = value; }
        }

        public decimal B_10
        {
            get { return Convert.ToDecimal(paramSQLprtscale[31].Value); }
            set { paramSQLprtscale[31].Value = value; }
        }

        public decimal LESS_THAN_11
        {
            get { return Convert.ToDecimal(paramSQLprtscale[32].Value); }
            set { paramSQLprtscale[32].Value = value; }
        }

        public decimal A_11
        {
            get { return Convert.ToDecimal(paramSQLprtscale[33].Value); }
            set { paramSQLprtscale[33].Value = value; }
        }

        public decimal B_11
        {
            get { return Convert.ToDecimal(paramSQLprtscale[34].Value); }
            set { paramSQLprtscale[34].Value = value; }
        }

        public decimal LESS_THAN_12
        {
            get { return Convert.ToDecimal(paramSQLprtscale[35].Value); }
            set { paramSQLprtscale[35].Value = value; }
        }

        public decimal A_12
        {
            get { return Convert.ToDecimal(paramSQLprtscale[36].Value); }
            set { paramSQLprtscale[36].Value = value; }
        }

        public decimal B_12
        {
            get { return Convert.ToDecimal(paramSQLprtscale[37].Value); }
            set { paramSQLprtscale[37].Value = value; }
        }

        public decimal LESS_THAN_13
        {
            get { return Convert.ToDecimal(paramSQLprtscale[38].Value); }
            set { paramSQLprtscale[38].Value = value; }
        }

        public decimal A_13
        {
            get { return Convert.ToDecimal(paramSQLprtscale[39].Value); }
            set { paramSQLprtscale[39].Value = value; }
        }

        public decimal B_13
        {
            get { return Convert.ToDecimal(paramSQLprtscale[40].Value); }
            set { paramSQLprtscale[40].Value = value; }
        }

        public decimal LESS_THAN_14
        {
            get { return Convert.ToDecimal(paramSQLprtscale[41].Value); }
            set { paramSQLprtscale[41].Value = value; }
        }

        public decimal A_14
        {
            get { return Convert.ToDecimal(paramSQLprtscale[42].Value); }
            set { paramSQLprtscale[42].Value = value; }
        }

        public decimal B_14
        {
            get { return Convert.ToDecimal(paramSQLprtscale[43].Value); }
            set { paramSQLprtscale[43].Value = value; }
        }

        public decimal LESS_THAN_15
        {
            get { return Convert.ToDecimal(paramSQLprtscale[44].Value); }
            set { paramSQLprtscale[44].Value = value; }
        }

        public decimal A_15
        {
            get { return Convert.ToDecimal(paramSQLprtscale[45].Value); }
            set { paramSQLprtscale[45].Value = value; }
        }

        public decimal B_15
        {
            get { return Convert.ToDecimal(paramSQLprtscale[46].Value); }
            set { paramSQLprtscale[46].Value = value; }
        }

        public decimal LESS_THAN_16
        {
            get { return Convert.ToDecimal(paramSQLprtscale[47].Value); }
            set { paramSQLprtscale[47].Value = value; }
        }

        public decimal A_16
        {
            get { return Convert.ToDecimal(paramSQLprtscale[48].Value); }
            set { paramSQLprtscale[48].Value = value; }
        }

        public decimal B_16
        {
            get { return Convert.ToDecimal(paramSQLprtscale[49].Value); }
            set { paramSQLprtscale[49].Value = value; }
        }

        public decimal LESS_THAN_17
        {
            get { return Convert.ToDecimal(paramSQLprtscale[50].Value); }
            set { paramSQLprtscale[50].Value = value; }
        }

        public decimal A_17
        {
            get { return Convert.ToDecimal(paramSQLprtscale[51].Value); }
            set { paramSQLprtscale[51].Value = value; }
        }

        public decimal B_17
        {
            get { return Convert.ToDecimal(paramSQLprtscale[52].Value); }
            set { paramSQLprtscale[52].Value = value; }
        }

        public decimal LESS_THAN_18
        {
            get { return Convert.ToDecimal(paramSQLprtscale[53].Value); }
            set { paramSQLprtscale[53].Value = value; }
        }

        public decimal A_18
        {
            get { return Convert.ToDecimal(paramSQLprtscale[54].Value); }
            set { paramSQLprtscale[54].Value = value; }
        }

        public decimal B_18
        {
            get { return Convert.ToDecimal(paramSQLprtscale[55].Value); }
            set { paramSQLprtscale[55].Value = value; }
        }

        public decimal LESS_THAN_19
        {
            get { return Convert.ToDecimal(paramSQLprtscale[56].Value); }
            set { paramSQLprtscale[56].Value = value; }
        }

        public decimal A_19
        {
            get { return Convert.ToDecimal(paramSQLprtscale[57].Value); }
            set { paramSQLprtscale[57].Value = value; }
        }

        public decimal B_19
        {
            get { return Convert.ToDecimal(paramSQLprtscale[58].Value); }
            set { paramSQLprtscale[58].Value = value; }
        }

        /// <summary>
        /// This is the twentieth and last triple, at indexes 59, 60 and 61, matching the 3n−1, 3n
        /// and 3n+1 layout.
        /// </summary>
        public decimal LESS_THAN_20
        {
            get { return Convert.ToDecimal(paramSQLprtscale[59].Value); }
            set { paramSQLprtscale[59].Value = value; }
        }

        public decimal A_20
        {
            get { return Convert.ToDecimal(paramSQLprtscale[60].Value); }
            set { paramSQLprtscale[60].Value = value; }
        }

        public decimal B_20
        {
            get { return Convert.ToDecimal(paramSQLprtscale[61].Value); }
            set { paramSQLprtscale[61].Value = value; }
        }

        /// <summary>
        /// EDIT_STATUS is stored as a Decimal like the scale columns, and Clear resets it to 0.
        /// </summary>
        public decimal EDIT_STATUS
        {
            get { return Convert.ToDecimal(paramSQLprtscale[62].Value); }
            set { paramSQLprtscale[62].Value = value; }
        }

        /// <summary>
        /// This getter trims like TYPE and also throws if a null was stored. The parameter behind
        /// it was created with size 100.
        /// </summary>
        public string SPARE_STR
        {
            get { return paramSQLprtscale[63].Value.ToString().TrimEnd(); }
            set { paramSQLprtscale[63].Value = value; }
        }
        #endregion

        /// <summary>
        /// Reaches the same 64 slots by position, with the same numbering as the constructor. A
        /// read returns the same converted value as the matching property, boxed as object.
        /// </summary>
        public object this[Int32 index]
        {
            get
            {
                switch (index)
                {
                    // Slot 0 is boxed as an int and slots 1 and 63 as trimmed strings. Every slot
                    // from 2 to 62 comes back as a boxed decimal.
                    case 0: { return Convert.ToInt32(paramSQLprtscale[0].Value); }
                    case 1: { return paramSQLprtscale[1].Value.ToString().TrimEnd(); }
                    case 2: { return Convert.ToDecimal(paramSQLprtscale[2].Value); }
                    case 3: { return Convert.ToDecimal(paramSQLprtscale[3].Value); }
                    case 4: { return Convert.ToDecimal(paramSQLprtscale[4].Value); }
                    case 5: { return Convert.ToDecimal(paramSQLprtscale[5].Value); }
                    case 6: { return Convert.ToDecimal(paramSQLprtscale[6].Value); }
                    case 7: { return Convert.ToDecimal(paramSQLprtscale[7].Value); }
                    case 8: { return Convert.ToDecimal(paramSQLprtscale[8].Value); }
                    case 9: { return Convert.ToDecimal(paramSQLprtscale[9].Value); }
                    case 10: { return Convert.ToDecimal(paramSQLprtscale[10].Value); }
                    case 11: { return Convert.ToDecimal(paramSQLprtscale[11].Value); }
                    case 12: { return Convert.ToDecimal(paramSQLprtscale[12].Value); }
                    case 13: { return Convert.ToDecimal(paramSQLprtscale[13].Value); }
                    case 14: { return Convert.ToDecimal(paramSQLprtscale[14].Value); }
                    case 15: { return Convert.ToDecimal(paramSQLprtscale[15].Value); }
                    case 16: { return Convert.ToDecimal(paramSQLprtscale[16].Value); }
                    case 17: { return Convert.ToDecimal(paramSQLprtscale[17].Value); }
                    case 18: { return Convert.ToDecimal(paramSQLprtscale[18].Value); }
                    case 19: { return Convert.ToDecimal(paramSQLprtscale[19].Value); }
                    case 20: { return Convert.ToDecimal(paramSQLprtscale[20].Value); }
                    case 21: { return Convert.ToDecimal(paramSQLprtscale[21].Value); }
                    case 22: { return Convert.ToDecimal(paramSQLprtscale[22].Value); }
                    case 23: { return Convert.ToDecimal(paramSQLprtscale[23].Value); }
                    case 24: { return Convert.ToDecimal(paramSQLprtscale[24].Value); }
                    case 25: { return Convert.ToDecimal(paramSQLprtscale[25].Value); }
                    case 26: { return Convert.ToDecimal(paramSQLprtscale[26].Value); }
                    case 27: { return Convert.ToDecimal(paramSQLprtscale[27].Value); }
                    case 28: { return Convert.ToDecimal(paramSQLprtscale[28].Value); }
                    case 29: { return Convert.ToDecimal(paramSQLprtscale[29].Value); }
                    case 30: { return Convert.ToDecimal(paramSQLprtscale[30].Value); }
                    case 31: { return Convert.ToDecimal(paramSQLprtscale[31].Value); }
                    case 32: { return Convert.ToDecimal(paramSQLprtscale[32].Value); }
                    case 33: { return Convert.ToDecimal(paramSQLprtscale[33].Value); }
                    case 34: { return Convert.ToDecimal(paramSQLprtscale[34].Value); }
                    case 35: { return Convert.ToDecimal(paramSQLprtscale[35].Value); }
                    case 36: { return Convert.ToDecimal(paramSQLprtscale[36].Value); }
                    case 37: { return Convert.ToDecimal(paramSQLprtscale[37].Value); }
                    case 38: { return Convert.ToDecimal(paramSQLprtscale[38].Value); }
                    case 39: { return Convert.ToDecimal(paramSQLprtscale[39].Value); }
                    case 40: { return Convert.ToDecimal(paramSQLprtscale[40].Value); }
                    case 41: { return Convert.ToDecimal(paramSQLprtscale[41].Value); }
                    case 42: { return Convert.ToDecimal(paramSQLprtscale[42].Value); }
                    case 43: { return Convert.ToDecimal(paramSQLprtscale[43].Value); }
                    case 44: { return Convert.ToDecimal(paramSQLprtscale[44].Value); }
                    case 45: { return Convert.ToDecimal(paramSQLprtscale[45].Value); }
                    case 46: { return Convert.ToDecimal(paramSQLprtscale[46].Value); }
                    case 47: { return Convert.ToDecimal(paramSQLprtscale[47].Value); }
                    case 48: { return Convert.ToDecimal(paramSQLprtscale[48].Value); }
                    case 49: { return Convert.ToDecimal(paramSQLprtscale[49].Value); }
                    case 50: { return Convert.ToDecimal(paramSQLprtscale[50].Value); }
                    case 51: { return Convert.ToDecimal(paramSQLprtscale[51].Value); }
                    case 52: { return Convert.ToDecimal(paramSQLprtscale[52].Value); }
                    case 53: { return Convert.ToDecimal(paramSQLprtscale[53].Value); }
                    case 54: { return Convert.ToDecimal(paramSQLprtscale[54].Value); }
                    case 55: { return Convert.ToDecimal(paramSQLprtscale[55].Value); }
                    case 56: { return Convert.ToDecimal(paramSQLprtscale[56].Value); }
                    case 57: { return Convert.ToDecimal(paramSQLprtscale[57].Value); }
                    case 58: { return Convert.ToDecimal(paramSQLprtscale[58].Value); }
                    case 59: { return Convert.ToDecimal(paramSQLprtscale[59].Value); }
                    case 60: { return Convert.ToDecimal(paramSQLprtscale[60].Value); }
                    case 61: { return Convert.ToDecimal(paramSQLprtscale[61].Value); }
                    case 62: { return Convert.ToDecimal(paramSQLprtscale[62].Value); }
                    case 63: { return paramSQLprtscale[63].Value.ToString().TrimEnd(); }

                    // Any index outside 0..63, negative ones included, returns an empty string
                    // instead of throwing. A caller therefore gets the same result for an unknown
                    // position as for an empty TYPE.
                    default: { return string.Empty; }
                }
            }

            // The value is stored exactly as passed, with no conversion. Its type is only checked
            // later, when a getter converts it. For example, after this[2] = "1.5", LESS_THAN_1
            // parses the string with the current culture.
            set
            {
                // This switch has no default, so an index outside 0..63 is ignored and nothing is
                // stored.
                switch (index)
                {
                    case 0: { paramSQLprtscale[0].Value = value; break; }
                    case 1: { paramSQLprtscale[1].Value = value; break; }
                    case 2: { paramSQLprtscale[2].Value = value; break; }
                    case 3: { paramSQLprtscale[3].Value = value; break; }
                    case 4: { paramSQLprtscale[4].Value = value; break; }
                    case 5: { paramSQLprtscale[5].Value = value; break; }
                    case 6: { paramSQLprtscale[6].Value = value; break; }
                    case 7: { paramSQLprtscale[7].Value = value; break; }
                    case 8: { paramSQLprtscale[8].Value = value; break; }
                    case 9: { paramSQLprtscale[9].Value = value; break; }
                    case 10: { paramSQLprtscale[10].Value = value; break; }
                    case 11: { paramSQLprtscale[11].Value = value; break; }
                    case 12: { paramSQLprtscale[12].Value = value; break; }
                    case 13: { paramSQLprtscale[13].Value = value; break; }
                    case 14: { paramSQLprtscale[14].Value = value; break; }
                    case 15: { paramSQLprtscale[15].Value = value; break; }
                    case 16: { paramSQLprtscale[16].Value = value; break; }
                    case 17: { paramSQLprtscale[17].Value = value; break; }
                    case 18: { paramSQLprtscale[18].Value = value; break; }
                    case 19: { paramSQLprtscale[19].Value = value; break; }
                    case 20: { paramSQLprtscale[20].Value = value; break; }
                    case 21: { paramSQLprtscale[21].Value = value; break; }
                    case 22: { paramSQLprtscale[22].Value = value; break; }
                    case 23: { paramSQLprtscale[23].Value = value; break; }
                    case 24: { paramSQLprtscale[24].Value = value; break; }
                    case 25: { paramSQLprtscale[25].Value = value; break; }
                    case 26: { paramSQLprtscale[26].Value = value; break; }
                    case 27: { paramSQLprtscale[27].Value = value; break; }
                    case 28: { paramSQLprtscale[28].Value = value; break; }
                    case 29: { paramSQLprtscale[29].Value = value; break; }
                    case 30: { paramSQLprtscale[30].Value = value; break; }
                    case 31: { paramSQLprtscale[31].Value = value; break; }
                    case 32: { paramSQLprtscale[32].Value = value; break; }
                    case 33: { paramSQLprtscale[33].Value = value; break; }
                    case 34: { paramSQLprtscale[34].Value = value; break; }
                    case 35: { paramSQLprtscale[35].Value = value; break; }
                    case 36: { paramSQLprtscale[36].Value = value; break; }
                    case 37: { paramSQLprtscale[37].Value = value; break; }
                    case 38: { paramSQLprtscale[38].Value = value; break; }
                    case 39: { paramSQLprtscale[39].Value = value; break; }
                    case 40: { paramSQLprtscale[40].Value = value; break; }
                    case 41: { paramSQLprtscale[41].Value = value; break; }
                    case 42: { paramSQLprtscale[42].Value = value; break; }
                    case 43: { paramSQLprtscale[43].Value = value; break; }
                    case 44: { paramSQLprtscale[44].Value = value; break; }
                    case 45: { paramSQLprtscale[45].Value = value; break; }
                    case 46: { paramSQLprtscale[46].Value = value; break; }
                    case 47: { paramSQLprtscale[47].Value = value; break; }
                    case 48: { paramSQLprtscale[48].Value = value; break; }
                    case 49: { paramSQLprtscale[49].Value = value; break; }
                    case 50: { paramSQLprtscale[50].Value = value; break; }
                    case 51: { paramSQLprtscale[51].Value = value; break; }
                    case 52: { paramSQLprtscale[52].Value = value; break; }
                    case 53: { paramSQLprtscale[53].Value = value; break; }
                    case 54: { paramSQLprtscale[54].Value = value; break; }
                    case 55: { paramSQLprtscale[55].Value = value; break; }
                    case 56: { paramSQLprtscale[56].Value = value; break; }
                    case 57: { paramSQLprtscale[57].Value = value; break; }
                    case 58: { paramSQLprtscale[58].Value = value; break; }
                    case 59: { paramSQLprtscale[59].Value = value; break; }
                    case 60: { paramSQLprtscale[60].Value = value; break; }
                    case 61: { paramSQLprtscale[61].Value = value; break; }
                    case 62: { paramSQLprtscale[62].Value = value; break; }
                    case 63: { paramSQLprtscale[63].Value = value; break; }

                }
            }
        }


        /// <summary>
        /// Resets only the in-memory buffer; the database is not touched. Numeric slots get the int
        /// 0 and the two string slots get an empty string. _openStatus and _tableNumber are left as
        /// they are.
        /// </summary>
        public override void Clear()
        {
            paramSQLprtscale[0].Value = 0; /* RECNUM*/;
            paramSQLprtscale[1].Value = string.Empty; /* TYPE*/;
            paramSQLprtscale[2].Value = 0; /* LESS_THAN_1*/;
            paramSQLprtscale[3].Value = 0; /* A_1*/;
            paramSQLprtscale[4].Value = 0; /* B_1*/;
            paramSQLprtscale[5].Value = 0; /* LESS_THAN_2*/;
            paramSQLprtscale[6].Value = 0; /* A_2*/;
            paramSQLprtscale[7].Value = 0; /* B_2*/;
            paramSQLprtscale[8].Value = 0; /* LESS_THAN_3*/;
            paramSQLprtscale[9].Value = 0; /* A_3*/;
            paramSQLprtscale[10].Value = 0; /* B_3*/;
            paramSQLprtscale[11].Value = 0; /* LESS_THAN_4*/;
            paramSQLprtscale[12].Value = 0; /* A_4*/;
            paramSQLprtscale[13].Value = 0; /* B_4*/;
            paramSQLprtscale[14].Value = 0; /* LESS_THAN_5*/;
            paramSQLprtscale[15].Value = 0; /* A_5*/;
            paramSQLprtscale[16].Value = 0; /* B_5*/;
            paramSQLprtscale[17].Value = 0; /* LESS_THAN_6*/;
            paramSQLprtscale[18].Value = 0; /* A_6*/;
            paramSQLprtscale[19].Value = 0; /* B_6*/;
            paramSQLprtscale[20].Value = 0; /* LESS_THAN_7*/;
            paramSQLprtscale[21].Value = 0; /* A_7*/;
            paramSQLprtscale[22].Value = 0; /* B_7*/;
            paramSQLprtscale[23].Value = 0; /* LESS_THAN_8*/;
            paramSQLprtscale[24].Value = 0; /* A_8*/;
            paramSQLprtscale[25].Value = 0; /* B_8*/;
            paramSQLprtscale[26].Value = 0; /* LESS_THAN_9*/;
            paramSQLprtscale[27].Value = 0; /* A_9*/;
            paramSQLprtscale[28].Value = 0; /* B_9*/;
            paramSQLprtscale[29].Value = 0; /* LESS_THAN_10*/;
            paramSQLprtscale[30].Value = 0; /* A_10*/;
            paramSQLprtscale[31].Value = 0; /* B_10*/;
            paramSQLprtscale[32].Value = 0; /* LESS_THAN_11*/;
            paramSQLprtscale[33].Value = 0; /* A_11*/;
            paramSQLprtscale[34].Value = 0; /* B_11*/;
            paramSQLprtscale[35].Value = 0; /* LESS_THAN_12*/;
            paramSQLprtscale[36].Value = 0; /* A_12*/;
            paramSQLprtscale[37].Value = 0; /* B_12*/;
            paramSQLprtscale[38].Value = 0; /* LESS_THAN_13*/;
            paramSQLprtscale[39].Value = 0; /* A_13*/;
            paramSQLprtscale[40].Value = 0; /* B_13*/;
            paramSQLprtscale[41].Value = 0; /* LESS_THAN_14*/;
            paramSQLprtscale[42].Value = 0; /* A_14*/;
            paramSQLprtscale[43].Value = 0; /* B_14*/;
            paramSQLprtscale[44].Value = 0; /* LESS_THAN_15*/;
            paramSQLprtscale[45].Value = 0; /* A_15*/;
            paramSQLprtscale[46].Value = 0; /* B_15*/;
            paramSQLprtscale[47].Value = 0; /* LESS_THAN_16*/;
            paramSQLprtscale[48].Value = 0; /* A_16*/;
            paramSQLprtscale[49].Value = 0; /* B_16*/;
            paramSQLprtscale[50].Value = 0; /* LESS_THAN_17*/;
            paramSQLprtscale[51].Value = 0; /* A_17*/;
            paramSQLprtscale[52].Value = 0; /* B_17*/;
            paramSQLprtscale[53].Value = 0; /* LESS_THAN_18*/;
            paramSQLprtscale[54].Value = 0; /* A_18*/;
            paramSQLprtscale[55].Value = 0; /* B_18*/;
            paramSQLprtscale[56].Value = 0; /* LESS_THAN_19*/;
            paramSQLprtscale[57].Value = 0; /* A_19*/;
            paramSQLprtscale[58].Value = 0; /* B_19*/;
            paramSQLprtscale[59].Value = 0; /* LESS_THAN_20*/;
            paramSQLprtscale[60].Value = 0; /* A_20*/;
            paramSQLprtscale[61].Value = 0; /* B_20*/;
            paramSQLprtscale[62].Value = 0; /* EDIT_STATUS*/;
            paramSQLprtscale[63].Value = string.Empty; /* SPARE_STR*/;


            // Clearing both flags makes Found report false, and makes Reread skip its query, until
            // the next successful Find or Save.
            _status = false;
            _found = false;

        }

        /// <summary>
        /// Only in-memory state changes here. There is no SqlInterface call, the buffer keeps its
        /// values and _tableNumber keeps the handle from Open.
        /// </summary>
        public override void Close()
        {
            _status = false;
            _found = false;

            _fileIsOpen = false;
            // This sets the status back to 0, its value before Open.
            _openStatus = 0;
        }

        /// <summary>
        /// Hands the whole buffer and the table number to SqlDeleteRecord, so the row values
        /// currently in the buffer are what that call works from. Both flags end false whatever the
        /// call does, and the buffer is not cleared.
        /// </summary>
        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLprtscale, _tableNumber);
            _status = false;
            _found = false;
        }

        /// <summary>
        /// Each shorter FileDef overload creates local placeholders for the outputs it lacks and
        /// forwards to the seven-argument version. Those extra outputs are then dropped, and the
        /// caller sees only the references it passed.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows)
        {
            int MaximumNumberOfRows = 0;
            int NumberOfColumns = 0;
            int RowLength = 0;
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// This overload returns the current and maximum row counts; the other five outputs are
        /// placeholders that are dropped.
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
        /// This overload adds the column count to the outputs; row length, flags, version and
        /// compression table are dropped.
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
        /// This overload adds the row length to the outputs; the three fixed values are still
        /// dropped.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
            int Flags = 0;
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);

        }

        /// <summary>
        /// This overload also returns Flags, which the seven-argument version always sets to 0.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
            int FileVersion = 0;
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// This overload returns everything except the compression table, which is always empty.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
            string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        /// <summary>
        /// Flags, FileVersion and CompressionTable get fixed values here, and whatever the caller
        /// passed in for them is overwritten. Only the four counts come from the database, through
        /// SqlGetTableStats for _tableNumber.
        /// </summary>
        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        /// <summary>
        /// Forwards with a placeholder FileMode whose result is dropped.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
            int FileMode = 0;
            FileStat(ref Filename, ref OpenStatus, ref FileMode);
        }

        /// <summary>
        /// Copies three fields with no database call, so Filename is always "prtscale". OpenStatus
        /// is 0, 1 or 3 depending on the last Close, Open, ZeroFile or successful Find.
        /// </summary>
        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }


        /// <summary>
        /// relativeOperator and index are passed to SqlGetRecord unchanged, together with the
        /// buffer by ref. The properties afterwards read whatever the array slots hold once the
        /// call returns.
        /// </summary>
        public override void Find(ref Boolean FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLprtscale, _tableNumber, relativeOperator, index);
            _status = _found;
            // Only a successful lookup raises the status to 3; a miss leaves the previous status
            // in place.
            if (_found) _openStatus = 3;
            // The ref argument reports the same result that Found() will return.
            FOUND = _found;
        }

        /// <summary>
        /// Gets the table handle by name and marks the table open. The buffer and _found are left
        /// as they were, and _status is set to false, so Reread will not query until a Find or Save
        /// succeeds.
        /// </summary>
        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("prtscale");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        /// <summary>
        /// The body is empty, so calling Relate has no effect on this table.
        /// </summary>
        public override void Relate()
        {

        }

        /// <summary>
        /// Queries the database only while _status is true. After a successful Find, _status is
        /// true, so SqlReread decides the new flags. After a failed Save, both flags are false, so
        /// no call is made and they stay false.
        /// </summary>
        public override void Reread()
        {
            if (_status)
            {
                _found = SqlInterface.SqlReread(ref paramSQLprtscale, _tableNumber);
            }
            // In either branch, _status ends up equal to _found.
            _status = _found;
        }

        /// <summary>
        /// Sends the whole buffer to SqlPutRecord and stores the result in both flags. _openStatus
        /// is not changed and the buffer keeps its values.
        /// </summary>
        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLprtscale, _tableNumber);
            _status = _found;
        }

        /// <summary>
        /// This passes neither the table number nor the buffer, so it does nothing specific to this
        /// table beyond what SqlUnlock itself does.
        /// </summary>
        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        /// <summary>
        /// Truncates the table, then resets the flags, sets _openStatus to 1 and clears the buffer.
        /// Clear runs last, so the in-memory row is empty after the table is emptied. The truncate
        /// result does not survive, because _found is set to false right after.
        /// </summary>
        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public bool Contains(string ColumnName)
        {
            // The column count passed is 64 + 0 = 64, along with the table handle and the shared
            // field-name list held by SqlInterface.
            return Brarara.Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprtscale.Length + overlapFieldNumbers.Length);
        }

        public int Ordinal(string ColumnName)
        {
            // This uses the same 64-column count and table handle as Contains, so both look up
            // names in the same range.
            return Brarara.Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, paramSQLprtscale.Length + overlapFieldNumbers.Length);
        }

        /// <summary>
        /// Hands the current buffer to Utilities so that its values become a row of the caller's
        /// DataTable, passed by ref.
        /// </summary>
        public void AddCurrentRowToTable(ref System.Data.DataTable dt)
        {
            Brarara.Utilities.AddCurrentRowToTable(ref dt, ref paramSQLprtscale);
        }


        public System.Data.DataTable CreateDataTable()
        {
            // The new DataTable is named "prtscale" from _fileName, and its shape comes from the
            // parameter array.
            return Brarara.Utilities.CreateDataTable(_fileName, ref paramSQLprtscale);
        }

        public int Scale(string ColumnName)
        {
            // The answer comes from Utilities using this class's parameter array, not the table
            // handle.
            return Brarara.Utilities.Scale(ColumnName, ref paramSQLprtscale);
        }

        public int MaxLength(string ColumnName)
        {
            // The answer comes from the parameter array as well. TYPE was created with size 30 and
            // SPARE_STR with size 100.
            return Brarara.Utilities.MaxLength(ColumnName, ref paramSQLprtscale);
        }



        public int Precision(string ColumnName)
        {
            // This is the last of the three lookups that Utilities answers from the parameter
            // array by column name.
            return Brarara.Utilities.Precision(ColumnName, ref paramSQLprtscale);
        }

        public int TableNumber()
        {
            // This returns 0 until Open has stored the handle from SqlOpenTable.
            return (this._tableNumber);
        }

        public bool Found()
        {
            // This returns the last Find, Save or Reread result, or false after Clear, Close,
            // Delete or ZeroFile.
            return this._found;
        }

    }
}
