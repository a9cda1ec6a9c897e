/*
 * Declares one-letter transfer type codes, index-based accessors over the numbered fields of
 * several record classes, and two in-memory DataTable stores keyed by an integer counter. Each *Ex
 * class passes a SqlInterface by ref to its base class and maps a 1-based index to one of the base
 * class's numbered properties. Any index outside the switch returns an empty string or zero.
 * GBStore groups quantities by batch, and GLStore by a pointer and location pair. In both stores a
 * lookup positions a current row, the typed properties read and write that row, and Create_Record
 * either adds to an existing row's Qty or fills and adds a new row.
 */
using System;

using System.Data;

using Brarara;

namespace TalvaLia
{
    /// <summary>
    /// Each getter returns a fixed one-letter code, and no two codes are equal.
    /// </summary>
    class Transfer_Type
    {
        internal static string Request { get { return "Q"; } }
        internal static string Pick { get { return "P"; } }
        internal static string Allocate { get { return "A"; } }
        internal static string Release { get { return "S"; } }
        internal static string Receive { get { return "R"; } }
        internal static string Direct { get { return "D"; } }
        internal static string Cancel { get { return "C"; } }
    }

    internal class SysistaxEx : Sysistax
    {
        #region Enhanced Members

        /// <summary>
        /// Passes the SqlInterface reference straight to the base constructor and adds no state of
        /// its own.
        /// </summary>
        internal SysistaxEx(ref SqlInterface SQLInt)
            : base(ref  SQLInt)
        {
            // This class provides enhanced members for the Sysistax class.
            // The purpose of this class is to provide array'ed access to tax data.
        }

        /// <summary>
        /// Index 1 to 6 selects SUFFIX1 to SUFFIX6. Index 0, 7 or a negative index gives an empty
        /// string instead of throwing.
        /// </summary>
        internal string SUFFIXES(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return SUFFIX1;
                case 2:
                    return SUFFIX2;
                case 3:
                    return SUFFIX3;
                case 4:
                    return SUFFIX4;
                case 5:
                    return SUFFIX5;
                case 6:
                    return SUFFIX6;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Same 1-to-6 mapping onto TAX_CODE1 to TAX_CODE6; any other index yields 0.
        /// </summary>
        internal decimal TAX_CODES(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return TAX_CODE1;
                case 2:
                    return TAX_CODE2;
                case 3:
                    return TAX_CODE3;
                case 4:
                    return TAX_CODE4;
                case 5:
                    return TAX_CODE5;
                case 6:
                    return TAX_CODE6;
                default:
                    return 0.0M;
            }
        }

        /// <summary>
        /// RECOV_RATE_VAL1 to RECOV_RATE_VAL6 by 1-based index, with 0 outside 1 to 6, so a loop
        /// from 1 to 6 covers every slot.
        /// </summary>
        internal decimal RECOV_RATE_VALS(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return RECOV_RATE_VAL1;
                case 2:
                    return RECOV_RATE_VAL2;
                case 3:
                    return RECOV_RATE_VAL3;
                case 4:
                    return RECOV_RATE_VAL4;
                case 5:
                    return RECOV_RATE_VAL5;
                case 6:
                    return RECOV_RATE_VAL6;
                default:
                    return 0.00M;
            }
        }

        /// <summary>
        /// FLAT_VALUE1 to FLAT_VALUE6, with the same index range and zero default.
        /// </summary>
        internal decimal FLAT_VALUES(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return FLAT_VALUE1;
                case 2:
                    return FLAT_VALUE2;
                case 3:
                    return FLAT_VALUE3;
                case 4:
                    return FLAT_VALUE4;
                case 5:
                    return FLAT_VALUE5;
                case 6:
                    return FLAT_VALUE6;
                default:
                    return 0.00M;
            }
        }


        #endregion
    }

    internal class SystrateEx : Systrate
    {
        #region Enhanced Members

        // This class provides enhanced members for the Systrate class.
        // The purpose of this class is to provide array'ed access to tax data.

        internal SystrateEx(ref SqlInterface SQLInt)
            : base(ref  SQLInt)
        {
        }
        /// <summary>
        /// RATE_VAL1 to RATE_VAL10 by 1-based index; index 0 or 11 returns 0.
        /// </summary>
        internal decimal RATE_VALS(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return RATE_VAL1;
                case 2:
                    return RATE_VAL2;
                case 3:
                    return RATE_VAL3;
                case 4:
                    return RATE_VAL4;
                case 5:
                    return RATE_VAL5;
                case 6:
                    return RATE_VAL6;
                case 7:
                    return RATE_VAL7;
                case 8:
                    return RATE_VAL8;
                case 9:
                    return RATE_VAL9;
                case 10:
                    return RATE_VAL10;
                default:
                    return 0.00M;
            }
        }
        /// <summary>
        /// PRICE_CODE1 to PRICE_CODE10, returned as decimals, with zero outside 1 to 10.
        /// </summary>
        internal decimal PRICE_CODES(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return PRICE_CODE1;
                case 2:
                    return PRICE_CODE2;
                case 3:
                    return PRICE_CODE3;
                case 4:
                    return PRICE_CODE4;
                case 5:
                    return PRICE_CODE5;
                case 6:
                    return PRICE_CODE6;
                case 7:
                    return PRICE_CODE7;
                case 8:
                    return PRICE_CODE8;
                case 9:
                    return PRICE_CODE9;
                case 10:
                    return PRICE_CODE10;
                default:
                    return 0.0M;
            }
        }


        #endregion
    }

    internal class SamasterEx : Samaster
    {
        #region Enhanced Members

        // This class provides enhanced members for the Samaster class.
        // The purpose of this class is to provide array'ed access to price data.

        internal SamasterEx(ref SqlInterface SQLInt)
            : base(ref  SQLInt)
        {
        }
        /// <summary>
        /// PRICE1 to PRICE15 by 1-based index; any index outside 1 to 15 gives 0.
        /// </summary>
        internal decimal PRICES(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return PRICE1;
                case 2:
                    return PRICE2;
                case 3:
                    return PRICE3;
                case 4:
                    return PRICE4;
                case 5:
                    return PRICE5;
                case 6:
                    return PRICE6;
                case 7:
                    return PRICE7;
                case 8:
                    return PRICE8;
                case 9:
                    return PRICE9;
                case 10:
                    return PRICE10;
                case 11:
                    return PRICE11;
                case 12:
                    return PRICE12;
                case 13:
                    return PRICE13;
                case 14:
                    return PRICE14;
                case 15:
                    return PRICE15;
                default:
                    return 0.0000M;
            }
        }


        #endregion
    }

    internal class ArmasterEx : Armaster
    {
        #region Enhanced Members

        // This class provides enhanced members for the Armaster class.
        // The purpose of this class is to provide array'ed access to data.

        internal ArmasterEx(ref SqlInterface SQLInt)
            : base(ref  SQLInt)
        {
        }
        /// <summary>
        /// TAX_EXEMPTION1 to TAX_EXEMPTION6 by 1-based index; any other index gives an empty
        /// string.
        /// </summary>
        internal string TAX_EXEMPTIONS(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return TAX_EXEMPTION1;
                case 2:
                    return TAX_EXEMPTION2;
                case 3:
                    return TAX_EXEMPTION3;
                case 4:
                    return TAX_EXEMPTION4;
                case 5:
                    return TAX_EXEMPTION5;
                case 6:
                    return TAX_EXEMPTION6;
                default:
                    return "";
            }
        }


        #endregion
    }

    internal class ApmasterEx : Apmaster
    {
        #region Enhanced Members

        // This class provides enhanced members for the Apmaster class.
        // The purpose of this class is to provide array'ed access to data.

        internal ApmasterEx(ref SqlInterface SQLInt)
            : base(ref  SQLInt)
        {
        }
        /// <summary>
        /// Same mapping as the exemption accessor in ArmasterEx, here over this base class's own
        /// TAX_EXEMPTION1 to TAX_EXEMPTION6.
        /// </summary>
        internal string TAX_EXEMPTIONS(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return TAX_EXEMPTION1;
                case 2:
                    return TAX_EXEMPTION2;
                case 3:
                    return TAX_EXEMPTION3;
                case 4:
                    return TAX_EXEMPTION4;
                case 5:
                    return TAX_EXEMPTION5;
                case 6:
                    return TAX_EXEMPTION6;
                default:
                    return "";
            }
        }


        #endregion
    }

    internal class AptransEx : Aptrans
    {
        #region Enhanced Members

        internal AptransEx(ref SqlInterface SQLInt)
            : base(ref  SQLInt)
        {
        }
        /// <summary>
        /// TAX_AMOUNT1 to TAX_AMOUNT6 by 1-based index, with 0 outside that range, so summing
        /// indexes 1 to 6 totals all six amounts.
        /// </summary>
        internal decimal TAX_AMOUNTS(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return TAX_AMOUNT1;
                case 2:
                    return TAX_AMOUNT2;
                case 3:
                    return TAX_AMOUNT3;
                case 4:
                    return TAX_AMOUNT4;
                case 5:
                    return TAX_AMOUNT5;
                case 6:
                    return TAX_AMOUNT6;
                default:
                    return 0.0M;
            }
        }
        /// <summary>
        /// TAX_NR_AMOUNT1 to TAX_NR_AMOUNT6, with the same index range and zero default.
        /// </summary>
        internal decimal TAX_NR_AMOUNTS(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return TAX_NR_AMOUNT1;
                case 2:
                    return TAX_NR_AMOUNT2;
                case 3:
                    return TAX_NR_AMOUNT3;
                case 4:
                    return TAX_NR_AMOUNT4;
                case 5:
                    return TAX_NR_AMOUNT5;
                case 6:
                    return TAX_NR_AMOUNT6;
                default:
                    return 0.0M;
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds one row per batch, with its quantity, description and expiry. The table, the current
    /// row drGbstore and two cursors are shared by all members, so calls must run in sequence:
    /// first position a row with Find_Counter, Find_Record or Next_Record, then use the properties.
    /// </summary>
    internal class GBStore
    {
        /// <summary>
        /// The current row, which every property reads and writes. It is null after Clear,
        /// Clear_Table or a failed lookup, and the properties need it set. After a Find_Record with
        /// bCreate it can be a row not yet added to the table.
        /// </summary>
        internal DataRow drGbstore;
        internal DataTable Gbstore = new DataTable("gbstore");
        /// <summary>
        /// Last counter handed out by Next_Counter; only Clear_Table resets it, Clear does not.
        /// </summary>
        private int iGbCounter;
        /// <summary>
        /// Position of Next_Record within Gbstore.Rows; reset by Clear.
        /// </summary>
        private int iRecCounter;
        /// <summary>
        /// Result of the last Find_Counter or Find_Record call.
        /// </summary>
        internal bool FOUND;
        internal GBStore()
        {
            Create_Table();
            Clear_Table();
        }

        internal int Counter
        {
            get { return DataColumnEx.GetInt32(drGbstore, "Counter"); }
            set { DataColumnEx.SetInt32(drGbstore, "Counter", value); }
        }
        internal string Batch
        {
            get { return DataColumnEx.GetString(drGbstore, "Batch"); }
            set { DataColumnEx.SetString(drGbstore, "Batch", value); }
        }
        internal string Desc
        {
            // Desc keeps its case while Batch is upper-cased on read; both drop trailing spaces.
            get { return DataColumnEx.GetString(drGbstore, "Desc", true); }
            set { DataColumnEx.SetString(drGbstore, "Desc", value); }
        }
        internal DateTime Expiry
        {
            get { return DataColumnEx.GetDateTime(drGbstore, "Expiry"); }
            // Stored as a date only. DateTime.MinValue clears the field, and an unset expiry reads
            // back as 1900-01-01.
            set { DataColumnEx.SetDateTime(drGbstore, "Expiry", value); }
        }
        internal decimal Qty
        {
            get { return DataColumnEx.GetDecimal(drGbstore, "Qty"); }
            set { DataColumnEx.SetDecimal(drGbstore, "Qty", value); }
        }
        internal int Max_Batches
        {
            // Highest counter that Create_Record accepts.
            get { return 400; }
        }

        private void Create_Table()
        {
            Gbstore.Columns.Add("Counter", typeof(int));
            Gbstore.Columns.Add("Batch", typeof(string));
            Gbstore.Columns.Add("Desc", typeof(string));
            Gbstore.Columns.Add("Expiry", typeof(DateTime));
            Gbstore.Columns.Add("Qty", typeof(decimal));
            // Counter is the primary key, which lets Find_Record look rows up with Rows.Find.
            Gbstore.PrimaryKey = new DataColumn[] { Gbstore.Columns["Counter"] };
            Gbstore.AcceptChanges();
        }

        /// <summary>
        /// Removes every row and restarts counter allocation, so the next Next_Counter call returns
        /// 1.
        /// </summary>
        internal void Clear_Table()
        {
            Gbstore.Clear();
            drGbstore = null;
            iGbCounter = 0;
        }

        /// <summary>
        /// Only rewinds Next_Record and drops the current row; the rows and the counter sequence
        /// stay.
        /// </summary>
        internal void Clear()
        {
            drGbstore = null;
            iRecCounter = 0;
        }

        /// <summary>
        /// Counters come from this running value, not from the row count, so a number once handed
        /// out is not reused until Clear_Table.
        /// </summary>
        internal int Next_Counter()
        {
            iGbCounter = iGbCounter + 1;
            return iGbCounter;
        }
        internal int Find_Counter(bool bAllocate, string sBatch)
        {
            // Batch is matched with a Select filter. Single quotes are doubled so they stay inside
            // the string literal, and a null batch is searched as empty.
            DataRow[] DR = Gbstore.Select("Batch = '" + (sBatch ?? string.Empty).Replace("'", "''") + "'");
            drGbstore = null;
            FOUND = DR.Length != 0;
            if (FOUND) drGbstore = DR[0];
            // A match returns its stored Counter and leaves drGbstore on that row. Otherwise
            // drGbstore stays null and the method returns either a fresh counter or 0, without
            // creating any row yet.
            if (FOUND) return Counter;
            if (bAllocate) return Next_Counter();
            return 0;
        }
        /// <summary>
        /// The single-argument form creates a detached row when the counter is absent.
        /// </summary>
        internal bool Find_Record(int iCounter)
        {
            return Find_Record(iCounter, true);
        }
        /// <summary>
        /// Looks the counter up by primary key. When it is absent and bCreate is true, drGbstore
        /// becomes a new detached row with only Counter set, and FOUND stays false. The caller must
        /// then fill that row and add it to Gbstore.Rows itself.
        /// </summary>
        internal bool Find_Record(int iCounter, bool bCreate)
        {
            drGbstore = Gbstore.Rows.Find(iCounter);
            FOUND = drGbstore != null;
            if (!FOUND)
            {
                if (bCreate)
                {
                    drGbstore = Gbstore.NewRow();
                    Counter = iCounter;
                }
            }
            return FOUND;
        }
        internal bool Find_Record(string sBatch)
        {
            int iCounter = Find_Counter(false, sBatch);
            // The counter from a match is looked up again by key without creating a row, so false
            // means no row holds this batch.
            if (iCounter > 0 && !Find_Record(iCounter, false)) iCounter = 0;
            return iCounter > 0;
        }

        /// <summary>
        /// Walks Gbstore.Rows in the order the rows were added, starting at iRecCounter and setting
        /// drGbstore on each call; call Clear first to start over.
        /// </summary>
        internal bool Next_Record()
        {
            if (iRecCounter < Gbstore.Rows.Count)
            {
                drGbstore = Gbstore.Rows[iRecCounter];
                iRecCounter++;
                return true;
            }
            return false;
        }

        internal bool Create_Record(string sBatch, string sDesc, DateTime dExpiry, decimal nQty)
        {
            // This is either the existing batch's counter or a newly allocated one. If it exceeds
            // Max_Batches, nothing is written and false is returned, but the allocated counter
            // stays consumed, so later new batches are past the cap too.
            int iCounter = Find_Counter(true, sBatch);
            if (iCounter <= Max_Batches)
            {
                // True means the batch already has a row: its Qty grows by nQty, while Batch, Desc
                // and Expiry keep their first values. For example, creating 'B1' with 5 and then
                // with 3 leaves one row with Qty 8. False means Find_Record left a detached row,
                // which is filled and then added.
                if (Find_Record(iCounter))
                {
                    Qty = Qty + nQty;
                    // Commits the edit so the row state returns to Unchanged.
                    drGbstore.AcceptChanges();
                }
                else
                {
                    Batch = sBatch;
                    Desc = sDesc;
                    Expiry = dExpiry;
                    Qty = nQty;
                    Gbstore.Rows.Add(drGbstore);
                }
            }
            return iCounter <= Max_Batches;
        }
        /// <summary>
        /// Only changes an existing batch. Because nQty is added, a negative nQty lowers Qty. An
        /// unknown batch returns false and creates nothing.
        /// </summary>
        internal bool Update_Record(string sBatch, decimal nQty)
        {
            int iCounter = Find_Counter(false, sBatch);
            if (iCounter > 0)
            {
                if (Find_Record(iCounter, false))
                {
                    Qty = Qty + nQty;
                    drGbstore.AcceptChanges();
                }
                else
                {
                    iCounter = 0;
                }
            }
            return iCounter > 0;
        }

        /// <summary>
        /// Looks only at the rows, not at the counter sequence.
        /// </summary>
        internal bool Empty()
        {
            return Gbstore.Rows.Count < 1;
        }
    }

    /// <summary>
    /// Same pattern as GBStore, but keyed by a Pointer number and Locn text pair instead of a
    /// batch. Rows are iterated through Glstore.DefaultView, so Set_Record_Order decides the order
    /// in which Next_Record returns them.
    /// </summary>
    internal class GLStore
    {
        internal DataRow drGlstore;
        internal DataTable Glstore = new DataTable("glstore");
        private int iGlCounter;
        private int iRecCounter;
        internal bool FOUND;

        internal GLStore()
        {
            Create_Table();
            Clear_Table();
        }

        private void Create_Table()
        {
            // Replaces the table built by the field initializer, so the table in use is named
            // Glstore.
            Glstore = new DataTable("Glstore");
            Glstore.Columns.Add("Counter", typeof(int));
            Glstore.Columns.Add("Pointer", typeof(int));
            Glstore.Columns.Add("Locn", typeof(string));
            Glstore.Columns.Add("Qty", typeof(decimal));
            Glstore.PrimaryKey = new DataColumn[] { Glstore.Columns["Counter"] };
            Glstore.AcceptChanges();
        }

        internal void Clear_Table()
        {
            Glstore.Clear();
            drGlstore = null;
            iGlCounter = 0;
        }

        /// <summary>
        /// As in GBStore, these properties act on drGlstore and need it positioned first; Locn is
        /// upper-cased on read.
        /// </summary>
        internal int Counter
        {
            get { return DataColumnEx.GetInt32(drGlstore, "Counter"); }
            set { DataColumnEx.SetInt32(drGlstore, "Counter", value); }
        }
        internal int Pointer
        {
            get { return DataColumnEx.GetInt32(drGlstore, "Pointer"); }
            set { DataColumnEx.SetInt32(drGlstore, "Pointer", value); }
        }
        internal decimal Qty
        {
            get { return DataColumnEx.GetDecimal(drGlstore, "Qty"); }
            set { DataColumnEx.SetDecimal(drGlstore, "Qty", value); }
        }

        internal string Locn
        {
            get { return DataColumnEx.GetString(drGlstore, "Locn"); }
            set { DataColumnEx.SetString(drGlstore, "Locn", value); }
        }
        /// <summary>
        /// Cap on counters, applied only in Create_Record.
        /// </summary>
        internal int Max_Locations
        {
            get { return 400; }
        }

        internal void Clear()
        {
            drGlstore = null;
            iRecCounter = 0;
        }

        internal int Next_Counter()
        {
            iGlCounter = iGlCounter + 1;
            return iGlCounter;
        }

        internal int Find_Counter(bool bAllocate, int iPointer, string sLocn)
        {
            // Both Pointer and Locn must match. Single quotes in Locn are doubled for the filter
            // literal, and a null Locn is searched as empty.
            DataRow[] DR = Glstore.Select("Pointer = " + iPointer.ToString() + " AND Locn = '" + (sLocn ?? string.Empty).Replace("'", "''") + "'");
            drGlstore = null;
            FOUND = DR.Length != 0;
            if (FOUND) drGlstore = DR[0];
            if (FOUND) return Counter;
            if (bAllocate) return Next_Counter();
            return 0;
        }

        internal bool Find_Record(int iCounter)
        {
            return Find_Record(iCounter, true);
        }
        internal bool Find_Record(int iCounter, bool bCreate)
        {
            // When the counter is not found and bCreate is true, this leaves a detached row with
            // only Counter set, which Create_Record fills and adds.
            drGlstore = Glstore.Rows.Find(iCounter);
            FOUND = drGlstore != null;
            if (!FOUND)
            {
                if (bCreate)
                {
                    drGlstore = Glstore.NewRow();
                    Counter = iCounter;
                }
            }
            return FOUND;
        }
        internal bool Find_Record(int iPointer, string sLocn)
        {
            int iCounter = Find_Counter(false, iPointer, sLocn);
            if (iCounter > 0 && !Find_Record(iCounter, false))
            {
                iCounter = 0;
            }
            return iCounter > 0;
        }

        /// <summary>
        /// Sorting by Counter ascending follows the order in which counters were handed out.
        /// </summary>
        internal void Reset_Record_Order()
        {
            Set_Record_Order(1);
        }
        /// <summary>
        /// Index 1 sorts by Counter, 2 by Pointer then Locn, and 3 by Pointer then Counter; any
        /// other index leaves the current sort in place. The sort only affects later Next_Record
        /// calls, so set it and then call Clear before iterating.
        /// </summary>
        internal void Set_Record_Order(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    Glstore.DefaultView.Sort = "Counter ASC";
                    break;
                case 2:
                    Glstore.DefaultView.Sort = "Pointer ASC, Locn ASC";
                    break;
                case 3:
                    Glstore.DefaultView.Sort = "Pointer ASC, Counter ASC";
                    break;
            }
        }
        internal bool Next_Record()
        {
            // Indexes the sorted DefaultView rather than Rows, so rows come back in the order set
            // by Set_Record_Order.
            if (iRecCounter < Glstore.DefaultView.Count)
            {
                drGlstore = Glstore.DefaultView[iRecCounter].Row;
                iRecCounter++;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Walks the DefaultView with the same shared iRecCounter as Next_Record, so mixing the two
        /// calls continues a single pass.
        /// </summary>
        internal bool Next_Record_Pointer()
        {
            if (iRecCounter < Glstore.DefaultView.Count)
            {
                drGlstore = Glstore.DefaultView[iRecCounter].Row;
                iRecCounter++;
                return true;
            }
            return false;
        }

        internal bool Create_Record(int iPointer, string sLocn, decimal nQty)
        {
            // For example, Create_Record(3, 'A1', 2) followed by Create_Record(3, 'A1', 5) leaves
            // one row with Qty 7, while (4, 'A1', 1) gets its own counter. Past Max_Locations
            // nothing is written and false is returned.
            int iCounter = Find_Counter(true, iPointer, sLocn);
            if (iCounter <= Max_Locations)
            {
                if (Find_Record(iCounter))
                {
                    Qty = Qty + nQty;
                    drGlstore.AcceptChanges();
                }
                else
                {
                    Pointer = iPointer;
                    Locn = sLocn;
                    Qty = nQty;
                    Glstore.Rows.Add(drGlstore);
                }
            }
            return iCounter <= Max_Locations;
        }
        internal bool Update_Record(int iPointer, string sLocn, decimal nQty)
        {
            int iCounter = Find_Counter(false, iPointer, sLocn);
            if (iCounter > 0)
            {
                if (Find_Record(iCounter, false))
                {
                    Qty = Qty + nQty;
                    drGlstore.AcceptChanges();
                    // Unlike GBStore.Update_Record, this also commits the whole table, which
                    // accepts any rows still pending from Create_Record as well.
                    Glstore.AcceptChanges();
                }
                else
                {
                    iCounter = 0;
                }
            }
            return iCounter > 0;
        }

        internal bool Empty()
        {
            return Glstore.Rows.Count < 1;
        }
    }
}
