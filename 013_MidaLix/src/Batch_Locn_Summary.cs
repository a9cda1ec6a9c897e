using System;

namespace MidaLix
{
    /// <summary>
    /// One summary row of stock held by warehouse, stock code, batch and location, as the batch
    /// and location queries read it into BLSum. A summary by batch leaves LOCATION and COST
    /// empty.
    /// </summary>
    internal class Batch_Locn_Summary
    {
        internal string WAREHOUSE = String.Empty;
        internal string STOCK_CODE = String.Empty;
        internal string BATCH = String.Empty;
        internal string LOCATION = String.Empty;
        internal decimal QUANTITY = 0;
        internal decimal COST = 0;
    }
}
