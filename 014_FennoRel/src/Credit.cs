using System;
using System.Data;

using Brarara;

namespace FennoRel
{
    /// <summary>
    /// Entry points of the POS credit note import: the credit note (HEADER, DETAIL) is written
    /// as a "DC" transaction by the invoice import and posted when UPDATE_CREDIT_NOTE is set.
    /// </summary>
    public class Credit
    {
        private Invoice invoice = new Invoice();
        private SqlInterface sqlInterface = null;

        /// <summary>
        /// Takes the open connection that ImportCredit writes through. Returns "OK", or the reason
        /// the connection cannot be used.
        /// </summary>
        public string ETCredit_Initialise(ref SqlInterface sqlInterface)
        {
            if (sqlInterface == null || sqlInterface.dbConnection == null || sqlInterface.dbConnection.State != ConnectionState.Open)
                return "No SQL connection";
            this.sqlInterface = sqlInterface;
            return "OK";
        }

        /// <summary>
        /// Imports one credit note. The result holds the ARTRANS, ARDETAIL and Errors tables; any
        /// row in Errors means nothing was imported.
        /// </summary>
        public DataSet ImportCredit(DataSet dsCreditImport)
        {
            return invoice.importTransaction(dsCreditImport, ref sqlInterface, "DC", "UPDATE_CREDIT_NOTE");
        }
    }
}
