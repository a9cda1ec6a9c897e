/*
 * Reconciles PCS customer records with a list of Nexus customers by matching them on Code.
 * ApplyNexusCustomers first walks the PCS collection, either copying Nexus fields onto a matched
 * customer or deactivating an unmatched one. It then appends any Nexus customers that PCS lacks.
 * Each of the three actions runs only when its SettingsStore flag is set, the caller's collection
 * is changed in place, and the outcomes are tallied in a CustomerSyncResult. GetConfigValue reads
 * one Config value over a connection the caller has already opened, and modExtensions builds a
 * dictionary keyed by a property named at run time.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;

namespace NexusPosSyncService
{
    internal static class modExtensions
    {
        /// <summary>
        /// Converts a collection of custom objects to a dictionary of that object indexed by the specified field.
        /// </summary>
        public static Dictionary<Tkey, Tobject> ToDictionary<Tkey, Tobject>(IEnumerable<Tobject> ieInput, string strKeyField)
        {
            Dictionary<Tkey, Tobject> dicReturn = new Dictionary<Tkey, Tobject>();
            // The key property is looked up by its exact name through reflection. A missing name
            // throws before any item is read, so even an empty input fails when the name is wrong.
            PropertyInfo pKeyProperty = typeof(Tobject).GetProperty(strKeyField);
            if (pKeyProperty is null)
                throw new ArgumentException("Key field \"" + strKeyField + "\" not found on object.");
            Tkey oObjectKey;
            foreach (Tobject oItem in ieInput)
            {
                // The property value is converted to Tkey with Visual Basic conversion rules, so a
                // value such as the string "5" can become an integer key.
                oObjectKey = Conversions.ToGenericParameter<Tkey>(pKeyProperty.GetValue(oItem));
                // Because a repeated key replaces the earlier item, the last item wins: items A
                // and B that both have key 5 leave only B in the result.
                if (dicReturn.ContainsKey(oObjectKey)) // Prevent the exception from being thrown, just overwrite the value
                    dicReturn[oObjectKey] = oItem;
                else
                    dicReturn.Add(oObjectKey, oItem);
            }

            return dicReturn;
        }
    }

    public abstract class CustomerSync
    {
        /// <summary>
        /// The private constructor together with abstract means the class cannot be instantiated
        /// from outside, so its members are used statically.
        /// </summary>
        private CustomerSync()
        {
        }

        public static string GetConfigValue(string strKey, SqlConnection scConnection)
        {
            string strSQL = 
@"SELECT [fldConfigValue]
FROM [Config]
WHERE [fldConfigKey] = @fldConfigKey";

            using (SqlCommand cCommand = new SqlCommand(strSQL, scConnection))
            {
                cCommand.Parameters.Add("@fldConfigKey", System.Data.SqlDbType.VarChar).Value = strKey;
                // ExecuteReader requires scConnection to be open already, because this method
                // never opens it.
                SqlDataReader drRecords = cCommand.ExecuteReader();

                try
                {
                    // Only the first row is read. If no row matches the key, control falls through
                    // to return null.
                    if (drRecords.Read())
                        return Conversions.ToString(drRecords[0]);
                }
                finally
                {
                    // The reader is closed even on the early return, which leaves the connection
                    // free for the next command.
                    drRecords.Close();
                }
            }

            return null;
        }

        /// <summary>
        ///     "Updates" a collection of PCS customers with information from a collection of Nexus customers.  Additionally, if
        ///     the dev config is specified, additional records may be added or deactivated.  A list of messages describing the
        ///     changes is returned in a list.
        /// </summary>
        /// <param name="lstPcsCustomers">A collection of customers retrieved from PCS to be updated and returned.</param>
        /// <param name="lstNexusCustomers">The customers returned from Nexus.</param>
        /// <param name="lngDefaultCustomerID">The ID of the default customer, generally this is the cash sale customer to which
        /// no changes should be applied.</param>
        public static CustomerSyncResult ApplyNexusCustomers(ICollection<NexusPosSyncServiceCommon.Customer> lstPcsCustomers, List<NexusPosSyncServiceCommon.NexusCustomer> lstNexusCustomers, long lngDefaultCustomerID)
        {
            // Lookups are used instead of dictionaries so that duplicate codes do not throw.
            // Indexing a missing code gives an empty sequence, so FirstOrDefault yields null, and
            // with duplicates the first match is used.
            ILookup<string, NexusPosSyncServiceCommon.Customer> lCustomers = lstPcsCustomers.ToLookup(c => c.Code);
            ILookup<string, NexusPosSyncServiceCommon.NexusCustomer> lNexusCustomers = lstNexusCustomers.ToLookup(nc => nc.Code);
            NexusPosSyncServiceCommon.Customer oCustomer;
            NexusPosSyncServiceCommon.NexusCustomer oNexusCustomer;

            CustomerSyncResult oReturnResult = new CustomerSyncResult();

            // Iterate all of the PCS customers:
            // If we've not got the default customer
            //      If the Nexus Customer is specified, update information.
            //      Else if we are allowed to deactivate customers, ensure customer is inactive.
            foreach (NexusPosSyncServiceCommon.Customer oCustomerIterator in lstPcsCustomers)
            {
                // The comparison goes through object.Equals, so it matches only when the boxed
                // CustomerID has the same type and value as the long. The default customer is
                // never updated or deactivated.
                if (!object.Equals(oCustomerIterator.CustomerID, lngDefaultCustomerID))
                {
                    oNexusCustomer = lNexusCustomers[oCustomerIterator.Code].FirstOrDefault();
                    if (oNexusCustomer != null)
                    {
                        // Customer exists in Nexus, possibly update PCS data
                        if (NexusPosSyncServiceCommon.SettingsStore.Instance.NexusSyncAllowCustomerUpdate)
                        {
                            {
                                oCustomerIterator.Code = oNexusCustomer.Code;
                                oCustomerIterator.Name = oNexusCustomer.Name;
                                oCustomerIterator.PostCode = oNexusCustomer.PostCode;
                                oCustomerIterator.Email = oNexusCustomer.Email;
                                // bModified is read after the four field copies and before Active
                                // is touched, so a reactivation by itself is not counted as an
                                // update. For example, an inactive customer whose email changed
                                // adds 1 to CountUpdated and 1 to CountReactivated.
                                bool bModified = oCustomerIterator.IsDirty;
                                if (oCustomerIterator.Active == false)
                                {
                                    oCustomerIterator.Active = true;
                                    oReturnResult.CountReactivated += 1;
                                }

                                if (bModified)
                                    oReturnResult.CountUpdated += 1;
                            }
                        }
                    }
                    else
                    {
                        // A PCS customer with no Nexus match is deactivated only when inactivation
                        // is allowed. A customer that is already inactive is left alone and not
                        // counted.
                        if (NexusPosSyncServiceCommon.SettingsStore.Instance.NexusSyncAllowCustomerInactivation)
                        {
                            if (oCustomerIterator.Active == true)
                            {
                                oCustomerIterator.Active = false;
                                oReturnResult.CountDeactivated += 1;
                            }
                        }
                    }
                }
            }
            // The creation pass runs after the update pass, so new customers are never checked
            // again by the loop above.
            if (NexusPosSyncServiceCommon.SettingsStore.Instance.NexusSyncAllowCustomerCreation)
            {
                foreach (NexusPosSyncServiceCommon.NexusCustomer oNexusCustomerIterator in lstNexusCustomers)
                {
                    // lCustomers was built before any additions, so it reflects only the original
                    // PCS codes.
                    oCustomer = lCustomers[oNexusCustomerIterator.Code].FirstOrDefault();
                    if (oCustomer is null)
                    {
                        oCustomer = new NexusPosSyncServiceCommon.Customer() { Code = oNexusCustomerIterator.Code, Name = oNexusCustomerIterator.Name, PostCode = oNexusCustomerIterator.PostCode, Email = oNexusCustomerIterator.Email, Active = true };
                        // The new customer is added to the caller's collection, so that collection
                        // must accept additions.
                        lstPcsCustomers.Add(oCustomer);
                        oReturnResult.CountNew += 1;
                    }
                }
            }

            // The count is taken after additions, so new customers are included: 10 PCS customers
            // plus 2 created gives 12.
            oReturnResult.CountChecked = lstPcsCustomers.Count;

            return oReturnResult;
        }

        /// <summary>
        /// Holds the counters that ApplyNexusCustomers increments, plus two ways to format them.
        /// </summary>
        public class CustomerSyncResult
        {
            private int _CountChecked;
            public int CountChecked
            {
                get
                {
                    return _CountChecked;
                }

                set
                {
                    _CountChecked = value;
                }
            }

            private int _CountNew;
            public int CountNew
            {
                get
                {
                    return _CountNew;
                }

                set
                {
                    _CountNew = value;
                }
            }

            private int _CountUpdated;
            public int CountUpdated
            {
                get
                {
                    return _CountUpdated;
                }

                set
                {
                    _CountUpdated = value;
                }
            }

            private int _CountDeactivated;
            public int CountDeactivated
            {
                get
                {
                    return _CountDeactivated;
                }

                set
                {
                    _CountDeactivated = value;
                }
            }

            private int _CountReactivated;
            public int CountReactivated
            {
                get
                {
                    return _CountReactivated;
                }

                set
                {
                    _CountReactivated = value;
                }
            }

            /// <summary>
            /// True if results exist.
            /// </summary>
            public bool HasResults
            {
                get
                {
                    // CountChecked is ignored, so a run that only checked customers reports no
                    // results.
                    return CountNew > 0 || CountUpdated > 0 || CountDeactivated > 0 || CountReactivated > 0;
                }
            }

            /// <summary>
            /// Returns description of results in a string.
            /// </summary>
            public string GetResultString()
            {
                List<string> lstResults = new List<string>();
                if (CountNew > 0)
                    lstResults.Add(Conversions.ToString(CountNew) + " customers added.");
                if (CountUpdated > 0)
                    lstResults.Add(Conversions.ToString(CountUpdated) + " customers updated.");
                if (CountDeactivated > 0)
                    lstResults.Add(Conversions.ToString(CountDeactivated) + " customers deactivated.");
                if (CountReactivated > 0)
                    lstResults.Add(Conversions.ToString(CountReactivated) + " customers reactivated.");
                // Only non-zero counts appear, joined by spaces, and all zeros give an empty
                // string. For example, 2 new and 1 deactivated produce "2 customers added. 1
                // customers deactivated."
                return string.Join(" ", lstResults);
            }

            public override string ToString()
            {
                // Unlike GetResultString, this lists all five counts, including zeros, with each
                // on its own CRLF-separated line.
                return string.Join("\r\n", "Customers checked: " + Conversions.ToString(CountChecked), "New customers: " + Conversions.ToString(CountNew), "Updated customers: " + Conversions.ToString(CountUpdated), "Deactivated customers: " + Conversions.ToString(CountDeactivated), "Reactivated customers: " + Conversions.ToString(CountReactivated));
            }
        }
    }
}
