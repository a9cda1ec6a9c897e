using System;
using Brarara;

namespace FennoRel
{
    /// <summary>
    /// Entry point of the discounted price lookup that the POS plug-in calls, over ZALROTIX,
    /// which does the work.
    /// </summary>
    public class Order
    {
        private ZALROTIX zalrotix = new ZALROTIX();

        public Order()
        {
            zalrotix.dataClass.logTrace = new EtLogTrace("FennoRelOrder");
        }

        /// <summary>
        /// Readies the price, discount and tax engine on the connection's database.
        /// </summary>
        public string ZALROTIXGetDiscPrice_Initialise(ref SqlInterface sqlInterface)
        {
            zalrotix.dataClass.sqlInterface = sqlInterface;
            zalrotix.PriceDiscTaxAPI = new MireFen.clsDiscountTax(sqlInterface.sSqlConnectionString);
            return "OK";
        }

        /// <summary>
        /// The debtor's discounted unit price, excluding tax, of the stock item in the warehouse
        /// for the quantity on the date, to 2 decimals.
        /// </summary>
        public decimal GetDiscountPrice(string sDebtor, string sWarehouse, string sStockCode, decimal dcQuantity, DateTime dttmDate)
        {
            return zalrotix.GetDiscountPrice(sDebtor, sWarehouse, sStockCode, dcQuantity, dttmDate);
        }
    }
}
