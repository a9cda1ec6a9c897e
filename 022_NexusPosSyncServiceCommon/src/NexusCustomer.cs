/*
 * Loads read-only customer rows (code, name, post code, e-mail, discount) from the armaster table,
 * narrowed by list filters taken from SettingsStore settings. LoadAll hands each filter setting
 * and its invert flag to Helpers.AddSqlListFilter, which collects WHERE fragments and
 * SqlParameters into shared lists. It then joins those fragments with AND and reads the result set
 * once. Column positions are resolved once per query into an Ordinals instance that the private
 * constructor reuses for every row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;

namespace NexusPosSyncServiceCommon
{

    public class NexusCustomer
    {

        #region " Private Properties "

        /// <summary>
        /// Only the reader constructor assigns these fields and the class exposes no setters, so a
        /// loaded customer never changes.
        /// </summary>
        private string _Code;
        private string _Name;
        private string _PostCode;
        private string _Email;
        private decimal _Discount;

        #endregion

        #region " Public Properties "

        public string Code { get { return _Code; } }

        public string Name { get { return _Name; } }

        public string PostCode { get { return _PostCode; } }

        public string Email { get { return _Email; } }

        public decimal Discount { get { return _Discount; } }

        #endregion

        /// <summary>
        /// Null post code and e-mail are read as empty strings, but ToDecimal throws on a null
        /// discount.
        /// </summary>
        private NexusCustomer(SqlDataReader drReader, Ordinals oOrds)
        {
            // Code and name have no DBNull check, unlike post code and e-mail below.
            _Code = Conversions.ToString(drReader[oOrds.CODE]);
            _Name = Conversions.ToString(drReader[oOrds.NAME]);
            _PostCode = drReader.IsDBNull(oOrds.POST_CODE) ? "" : Conversions.ToString(drReader[oOrds.POST_CODE]);
            _Email = drReader.IsDBNull(oOrds.EMAIL1) ? "" : Conversions.ToString(drReader[oOrds.EMAIL1]);
            _Discount = Conversions.ToDecimal(drReader[oOrds.DISCOUNT]);
        }

        public static List<NexusCustomer> LoadAll(SqlConnection scConnection)
        {
            // These two lists are shared by every AddSqlListFilter call below; the collected
            // fragments become the WHERE clause and the parameters go onto the same command.
            List<string> lstFilters = new List<string>();
            List<SqlParameter> lstParams = new List<SqlParameter>();
            List<NexusCustomer> lstNexusCustomers = new List<NexusCustomer>();

            // Only add categories if the List of allowed categories is not Empty
            Helpers.AddSqlListFilter("CustCategory", "[CUST_CATEGORY]",
                SettingsStore.Instance.NexusCustomerCategoryFilter,
                SettingsStore.Instance.NexusCustomerCategoryFilterInvert,
                lstFilters, lstParams
            );

            // Only add Statuses if the List of allowed Statuses is not Empty
            Helpers.AddSqlListFilter("Status", "[STATUS]",
                SettingsStore.Instance.NexusCustomerStatusFilter,
                SettingsStore.Instance.NexusCustomerStatusFilterInvert,
                lstFilters, lstParams
            );

            // Only  add Branchs if the List of allowed Branchs is not Empty
            Helpers.AddSqlListFilter("Branch", "[BRANCH]",
                SettingsStore.Instance.NexusCustomerBranchFilter,
                SettingsStore.Instance.NexusCustomerBranchFilterInvert,
                lstFilters, lstParams
            );

            // Only add Central Branches if the List of allowed Branches is not Empty
            Helpers.AddSqlListFilter("CentralBranch", "[CENTRAL_BRANCH]",
                SettingsStore.Instance.NexusCustomerCentralBranchFilter,
                SettingsStore.Instance.NexusCustomerCentralBranchFilterInvert,
                lstFilters, lstParams
            );

            // Only add Sales Branches if the List of allow Branches is not Empty
            Helpers.AddSqlListFilter("SalesBranch", "[SALES_BRANCH]",
                SettingsStore.Instance.NexusCustomerSalesBranchFilter,
                SettingsStore.Instance.NexusCustomerCentralSalesFilterInvert,
                lstFilters, lstParams
            );


            string strSQL = "SELECT [CODE], [NAME], [POST_CODE], [EMAIL1], [DISCOUNT]" + Environment.NewLine +
                "FROM [armaster]";

            // With no filters the query returns every armaster row; otherwise each fragment is
            // wrapped and AND-ed, e.g. fragments A and B give WHERE (A) AND (B).
            if (lstFilters.Count > 0)
            {
                strSQL += Environment.NewLine +
                    String.Format("WHERE ({0})", String.Join(") AND (", lstFilters));
            }

            using (SqlCommand scCommand = new SqlCommand(strSQL, scConnection))
            {
                // Parameters are attached before ExecuteReader, since the WHERE fragments refer to
                // them.
                scCommand.Parameters.AddRange(lstParams.ToArray());
                using (SqlDataReader drReader = scCommand.ExecuteReader())
                {
                    // Ordinals are read from the reader's schema before the first Read and then
                    // reused for every row.
                    Ordinals oOrds = new Ordinals(drReader);
                    while (drReader.Read())
                    {
                        lstNexusCustomers.Add(new NexusCustomer(drReader, oOrds));
                    }
                }
            }

            return lstNexusCustomers;
        }

        /// <summary>
        /// Caches column positions so each row is read by index instead of by name; GetOrdinal
        /// throws if the SELECT stops returning one of these columns.
        /// </summary>
        private class Ordinals
        {

            public readonly int CODE;
            public readonly int NAME;
            public readonly int POST_CODE;
            public readonly int EMAIL1;
            public readonly int DISCOUNT;

            public Ordinals(SqlDataReader drReader)
            {
                CODE = drReader.GetOrdinal("CODE");
                NAME = drReader.GetOrdinal("NAME");
                POST_CODE = drReader.GetOrdinal("POST_CODE");
                EMAIL1 = drReader.GetOrdinal("EMAIL1");
                DISCOUNT = drReader.GetOrdinal("DISCOUNT");
            }

        }

    }

}
