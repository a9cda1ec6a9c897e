/*
 * Abstract base for a back-end adapter. Subclasses supply setup from an ini file, sale and shift
 * import, product loading and single-payment upload. The base class itself provides the
 * invoice-number lookup by sale ID against the armaster table, using a connection the caller
 * supplies.
 */
namespace NexusPosSyncServiceCommon
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic.CompilerServices;

    public abstract class NexusInterface
    {
        public abstract void ImportSale(Sale sSale, SaleStateTracker sstTracker, NexusLog nlLog, string strNexusUser);
        public abstract void ImportShift(Shift sShift, string strNexusUser);
        public abstract void Initialize(string strIniFile);
        public abstract List<NexusProduct> LoadProducts(SqlConnection scConnection, int intNexusPriceLevel, List<string> lstNexusProductStatusFilter, bool blnNexusProductStatusFilterInvert, List<string> lstNexusProductTypeFilter, bool blnNexusProductTypeFilterInvert, string strNexusProductWarehouseCodeFilter, NexusProductBarcodePrefixSourceEnum npbpseBarocdePrefixSource, Action<int, int> aProgressCallback = null);
        /// <summary>
        /// Runs a scalar query on the caller's open connection, filtered by warehouse and sale ID.
        /// It returns null when no row matches or the value is DBNull; otherwise it returns the
        /// first column of the first row as a string.
        /// </summary>
        public string GetInvoiceNoForSaleID(SqlConnection scConnection, long lngSaleID, string strWarehouse)
        {
            string strInvoiceNo;
            object objResult = null;
            string cmdText = "SELECT [TRAN_NO]\r\nFROM [armaster]\r\nWHERE [WAREHOUSE] = @Warehouse\r\nAND [] = @SaleID";
            using (SqlCommand command = new SqlCommand(cmdText, scConnection))
            {
                command.Parameters.Add("@Warehouse", SqlDbType.VarChar).Value = strWarehouse;
                // The sale ID is sent as VarChar, so SQL compares against its decimal text, e.g.
                // 1042 is sent as "1042".
                command.Parameters.Add("@SaleID", SqlDbType.VarChar).Value = lngSaleID.ToString();
                objResult = RuntimeHelpers.GetObjectValue(command.ExecuteScalar());
            }
            if ((objResult == null) || (objResult is DBNull))
            {
                strInvoiceNo = null;
            }
            else
            {
                strInvoiceNo = Conversions.ToString(objResult);
            }
            return strInvoiceNo;
        }

        public abstract void UploadSinglePayment(SqlConnection scConnection, Sale sSale, string strNexusUser, string strInvoiceNo, Payment pPayment);
    }
}
