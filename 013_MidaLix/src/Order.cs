using System;
using System.Data;
using System.Linq;

using Brarara;

namespace MidaLix
{
    /// <summary>
    /// Entry points of the sales order import (used by ETSQ to release a quote) and of the
    /// discounted price lookup (used by the POS plug-in), over ZALROTIX, which does the work.
    /// </summary>
    public class Order
    {
        private ZALROTIX zalrotix = new ZALROTIX();
        private DataTable dtErrors = new DataTable("Errors");
        private bool bImportInitialised = false;

        public Order()
        {
            zalrotix.dataClass.logTrace = new EtLogTrace("MidaLixOrder");
            ZALROTIX.initialiseErrorTable(dtErrors);
        }

        /// <summary>
        /// Hands the connection to the import and opens its tables. Returns "OK" or the reason it
        /// failed; ImportOrder refuses to run until this has returned "OK".
        /// </summary>
        public string ZALROTIXImport_Initialise(ref SqlInterface sqlInterface)
        {
            zalrotix.dataClass.sqlInterface = sqlInterface;
            string sReturn = zalrotix.initVariables();
            bImportInitialised = sReturn.Equals("OK");
            return sReturn;
        }

        /// <summary>
        /// Validates and imports one sales order. Returns the written SOHEADER and SODETAIL rows
        /// and the Errors table; an error row other than a warning ("W") means no order.
        /// </summary>
        public DataSet ImportOrder(DataSet dsImport, bool bAllocateStock)
        {
            dtErrors.Clear();
            zalrotix.dtSoheader.Clear();
            zalrotix.dtSodetail.Clear();

            if (!bImportInitialised)
            {
                zalrotix.AddError(ref dtErrors, "SOIMP200", "Calling application", "ZALROTIXImport_Initialise method has not been called", "I");
            }
            else
            {
                zalrotix.ValidateData(dsImport, ref dtErrors);
                if (!dtErrors.AsEnumerable().Any(dr => !dr["ErrorStatus"].ToString().Trim().Equals("W")))
                    zalrotix.MainLoop(dsImport, bAllocateStock, ref dtErrors, string.Empty);
            }

            dtErrors.AcceptChanges();
            DataSet dsReturn = new DataSet();
            dsReturn.Tables.Add(zalrotix.dtSoheader.Copy());
            dsReturn.Tables.Add(zalrotix.dtSodetail.Copy());
            dsReturn.Tables.Add(dtErrors.Copy());
            return dsReturn;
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
