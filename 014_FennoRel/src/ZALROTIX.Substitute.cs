using System;
using Brarara;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        /// <summary>
        /// Called by CreateSoDetail when the stock item was found but has less available than the
        /// line orders. When the item names a substitute (SAMASTER.SUBSTITUTE) that is held in the
        /// same warehouse with enough available, the line takes the substitute: READ_ITEM becomes
        /// its code and SUBSTITUTED_ITEM keeps the code that was ordered, as FindStockRecord does.
        /// Otherwise SAMASTER is left on the ordered item.
        /// </summary>
        internal void CheckForSubstitute()
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CheckForSubstitute - LogPoint: 50000");

            string sSubstitute = SAMASTER.SUBSTITUTE.Trim();
            if (sSubstitute.Equals(string.Empty) || sSubstitute.Equals(READ_ITEM.Trim())) return;

            string sWarehouse = SAMASTER.WAREHOUSE;
            bool bFound = false;

            SAMASTER.Clear();
            SAMASTER.CODE = sSubstitute;
            if (MULTI_WAREHOUSE)
                SAMASTER.WAREHOUSE = sWarehouse;
            SAMASTER.Find(ref bFound, EQ, 1);

            if (bFound && SAMASTER.AVAILABLE >= READ_ORD_QTY)
            {
                SUBSTITUTED_ITEM = READ_ITEM;
                READ_ITEM = sSubstitute;
            }
            else
            {
                SAMASTER.Clear();
                SAMASTER.CODE = READ_ITEM.Trim();
                if (MULTI_WAREHOUSE)
                    SAMASTER.WAREHOUSE = sWarehouse;
                SAMASTER.Find(ref FOUND, EQ, 1);
            }

            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.CheckForSubstitute - LogPoint: 59999");
        }
    }
}
