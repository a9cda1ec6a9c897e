/*
 * Matches local point-of-sale products and specials against a list of external products, changing
 * them in place and recording which fields changed. GetCurrentBarcode reads the highest suffix
 * among barcodes that carry the generated 100000 prefix. That value fits the ref counter of
 * ApplyNexusProducts, which advances it for each new product that lacks a numeric barcode.
 * ApplyNexusProducts also adds missing grades, counts every change on a ProductSyncResult and
 * snapshots each product into a ProductSyncLog before and after its changes, with SettingsStore
 * flags deciding which kinds of product change may happen. ProcessSpecials aligns specials on its
 * own and returns its counts. SaveLogs purges old log rows and bulk-inserts one row per changed
 * field on the given connection and optional transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using NexusPosSyncServiceCommon;

namespace NexusPosSyncService
{
    /// <summary>
    /// Keeps no fields of its own; data travels through the arguments, the returned results and the
    /// settings read from SettingsStore.
    /// </summary>
    public static class ProductSync
    {
        /// <summary>
        /// Returns the highest numeric suffix among 12-character barcodes that start with 100000,
        /// or 0 when none match, because MAX over no rows gives NULL and the IsDBNull check turns
        /// that into 0. Example: barcodes 100000000041 and 100000000007 have suffixes 41 and 7, so
        /// 41 is returned, and the next barcode ApplyNexusProducts generates from it is
        /// 100000000042.
        /// </summary>
        public static long GetCurrentBarcode(SqlConnection scConnection)
        {
            string query = string.Join(" ",
                "SELECT MAX(CAST(RIGHT(",
                "[fldProductEANBarcode], 6) AS INT)) FROM [PRODUCT] WHERE LEFT(",
                "[fldProductEANBarcode], 6) = '100000' AND LEN(",
                "[fldProductEANBarcode]) = 12");
            using (SqlCommand cmd = new SqlCommand(query, scConnection))
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read() && !reader.IsDBNull(0))
                    {
                        return Convert.ToInt64(reader[0]);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        /// <summary>
        /// Matches local products to external ones by code and, where settings allow, reactivates,
        /// updates, deactivates or creates products, adding missing grades along the way.
        /// lstPcsProducts and lstPcsGrades are changed in place, and lngCurrentBarcode comes back
        /// advanced by the number of barcodes generated. The result holds the counts and one log
        /// per product code. A repeated external code makes the lookup's Add throw, and a repeated
        /// local code makes UpdateLogs.Add throw.
        /// </summary>
        public static ProductSyncResult ApplyNexusProducts(ICollection<Product> lstPcsProducts,
            List<Grade> lstPcsGrades, List<NexusProduct> lstNexusProducts, ref long lngCurrentBarcode)
        {
            // Each external product is stored with its barcode parsed as a long; a barcode that
            // does not parse, such as an empty or non-numeric one, is stored as null, so it never
            // overwrites a local barcode and a new product receives a generated one instead.
            var dicNexusProducts = new Dictionary<string, (NexusProduct Product, long? Barcode)>();
            foreach (var pNexusProduct in lstNexusProducts)
            {
                if (long.TryParse(pNexusProduct.Barcode, out long lngBarcode))
                {
                    dicNexusProducts.Add(pNexusProduct.Code, (pNexusProduct, lngBarcode));
                }
                else
                {
                    dicNexusProducts.Add(pNexusProduct.Code, (pNexusProduct, null));
                }
            }

            // Lookup of the existing grades, probed by grade value below; grades created later go
            // into both this lookup and lstPcsGrades, so a brand seen twice creates only one
            // grade.
            var dicPcsGrades = modExtensions.ToDictionary<string, Grade>(lstPcsGrades, "Code");

            var result = new ProductSyncResult();

            // Codes of local products already handled; the creation pass builds products only for
            // external codes missing from this list.
            var lstProcessedCodes = new List<string>();

            foreach (var pProduct in lstPcsProducts)
            {
                // The snapshot is taken before any change, so RecordChanges at the end of the
                // iteration flags exactly the fields that ended up different.
                result.UpdateLogs.Add(pProduct.Code, ProductSyncLog.FromExisting(pProduct));

                result.CountChecked += 1;
                // A matched product may be reactivated and updated; an unmatched one may only be
                // deactivated.
                if (dicNexusProducts.ContainsKey(pProduct.Code))
                {
                    var booRecordUpdated = false;

                    var pNexusProduct = dicNexusProducts[pProduct.Code];

                    // Reactivation happens even when field updates are disabled, and it does not
                    // set booRecordUpdated, so a product that is only reactivated is not counted
                    // in CountUpdated.
                    if (!pProduct.Active && SettingsStore.Instance.NexusSyncAllowProductReactivation)
                    {
                        result.CountReactivated += 1;
                        pProduct.Active = true;
                    }

                    if (SettingsStore.Instance.NexusSyncAllowProductUpdate)
                    {
                        // When the external barcode did not parse, no barcode update is needed;
                        // otherwise the lifted comparison detects any different value.
                        var booUpdateBarcodeRequired =
                            !pNexusProduct.Barcode.HasValue ? false : pProduct.Barcode != pNexusProduct.Barcode;
                        if (booUpdateBarcodeRequired && SettingsStore.Instance.NexusSyncAllowProductUpdateBarcode)
                        {
                            result.CountUpdatedBarcode += 1;
                            booRecordUpdated = true;
                            pProduct.Barcode = pNexusProduct.Barcode.Value;
                        }

                        // The external brand is stored in the local Grade field. Each field below
                        // follows the same steps: compare, check its setting, count, flag the
                        // record and copy the value.
                        if (pProduct.Grade != pNexusProduct.Product.Brand)
                        {
                            if (SettingsStore.Instance.NexusSyncAllowProductUpdateBrand)
                            {
                                result.CountUpdatedBrand += 1;
                                booRecordUpdated = true;
                                pProduct.Grade = pNexusProduct.Product.Brand;
                            }
                        }

                        if (pProduct.Description != pNexusProduct.Product.Description)
                        {
                            if (SettingsStore.Instance.NexusSyncAllowProductUpdateDescription)
                            {
                                result.CountUpdatedDescription += 1;
                                booRecordUpdated = true;
                                pProduct.Description = pNexusProduct.Product.Description;
                            }
                        }

                        if (pProduct.Taxable != pNexusProduct.Product.Taxable)
                        {
                            if (SettingsStore.Instance.NexusSyncAllowProductUpdateTaxable)
                            {
                                result.CountUpdatedTaxable += 1;
                                booRecordUpdated = true;
                                pProduct.Taxable = pNexusProduct.Product.Taxable;
                            }
                        }

                        if (pProduct.WeightBased != pNexusProduct.Product.WeightBased)
                        {
                            if (SettingsStore.Instance.NexusSyncAllowProductUpdateWeightBased)
                            {
                                result.CountUpdatedWeightBased += 1;
                                booRecordUpdated = true;
                                pProduct.WeightBased = pNexusProduct.Product.WeightBased;
                            }
                        }


                        // Prices count as different only when they are more than 0.005 apart: 9.99
                        // against 9.995 differs by exactly 0.005 and is left alone, while 9.99
                        // against 10.00 differs by 0.01 and is copied.
                        if (Convert.ToDouble(Math.Abs(decimal.Subtract(pProduct.PriceExTax,
                            pNexusProduct.Product.PriceExTax))) > 0.005)
                        {
                            if (SettingsStore.Instance.NexusSyncAllowProductUpdatePrice)

                            {
                                result.CountUpdatedPrice += 1;
                                booRecordUpdated = true;
                                pProduct.PriceExTax = pNexusProduct.Product.PriceExTax;
                            }
                        }

                        // object.Equals treats two nulls as equal and a null against a value as
                        // different, so a prefix that is missing on only one side still counts as
                        // a change.
                        if (!object.Equals(pProduct.CustCode, pNexusProduct.Product.VariableBarcodePrefix))
                        {
                            if (SettingsStore.Instance.NexusSyncAllowProductUpdateCustCode)
                            {
                                result.CountUpdatedBarcodePrefix += 1;
                                booRecordUpdated = true;
                                pProduct.CustCode = pNexusProduct.Product.VariableBarcodePrefix;
                            }
                        }

                        // The stock level is compared with the weight level or the quantity level
                        // according to WeightBased, which by this point may already hold the newly
                        // copied external flag.
                        if (pProduct.WeightBased
                                ? pProduct.LevelWeight != pNexusProduct.Product.StockLevel
                                : pProduct.LevelQuantity != pNexusProduct.Product.StockLevel)
                        {
                            if (SettingsStore.Instance.NexusSyncAllowProductUpdateLevel)

                            {
                                result.CountUpdatedLevel += 1;
                                booRecordUpdated = true;
                                if (Convert.ToBoolean(pProduct.WeightBased))
                                {
                                    pProduct.LevelWeight = pNexusProduct.Product.StockLevel;
                                }
                                else
                                {
                                    pProduct.LevelQuantity = pNexusProduct.Product.StockLevel;
                                }
                            }
                        }

                        // The grade is checked even when no field changed, so a product whose
                        // existing grade is absent from the grade list still gets one created,
                        // with both its code and name set to the grade value.
                        if (!dicPcsGrades.ContainsKey(pProduct.Grade))
                        {

                            var pGrade = new Grade(pProduct.Grade, pProduct.Grade, true);
                            dicPcsGrades.Add(pProduct.Grade, pGrade);
                            lstPcsGrades.Add(pGrade);
                            result.CountGradesAdded += 1;
                        }

                        // CountUpdated counts products, not fields: a product with a new price and
                        // a new description adds 1 here and 1 to each of the two field counts.
                        if (booRecordUpdated)
                        {
                            result.CountUpdated += 1;
                        }
                    }
                }
                else if (pProduct.Active)
                {
                    // Only products that are still active and absent from the external list are
                    // deactivated; inactive unmatched products are left as they are.
                    if (SettingsStore.Instance.NexusSyncAllowProductInactivation)
                    {
                        result.CountDeactivated += 1;
                        pProduct.Active = false;
                    }
                }

                // Recording every local code here stops the creation pass from building a second
                // product for a matched code.
                lstProcessedCodes.Add(pProduct.Code);

                // Compares the current values with the snapshot; CustCode and the stock levels are
                // not part of the log, so their changes show only in the counts.
                result.UpdateLogs[pProduct.Code].RecordChanges(pProduct);
            }

            // With creation disabled, no product is added and the barcode counter stays unchanged.
            if (SettingsStore.Instance.NexusSyncAllowProductCreation)
            {
                foreach (var pNexusProductTuple in dicNexusProducts)
                {
                    if (!lstProcessedCodes.Contains(pNexusProductTuple.Key))
                    {
                        var pNewProduct = new Product();

                        pNewProduct.Code = pNexusProductTuple.Value.Product.Code;
                        // Example: with lngCurrentBarcode at 41 and two new products lacking a
                        // parsable barcode, they receive 100000000042 and 100000000043 and the
                        // caller's counter ends at 43, which keeps the 100000 prefix and six-digit
                        // suffix that GetCurrentBarcode scans.
                        if (!pNexusProductTuple.Value.Barcode.HasValue)
                        {
                            lngCurrentBarcode += 1;
                            pNewProduct.Barcode = 100000000000 + lngCurrentBarcode;
                        }
                        else
                        {
                            pNewProduct.Barcode = pNexusProductTuple.Value.Barcode.Value;
                        }

                        pNewProduct.Description = pNexusProductTuple.Value.Product.Description;
                        pNewProduct.Active = true;
                        pNewProduct.PriceExTax = pNexusProductTuple.Value.Product.PriceExTax;
                        // Product type and category have no external counterpart, so they take the
                        // configured defaults.
                        pNewProduct.ProductTypeID = SettingsStore.Instance.DefaultProductTypeID;
                        pNewProduct.Taxable = pNexusProductTuple.Value.Product.Taxable;
                        pNewProduct.WeightBased = pNexusProductTuple.Value.Product.WeightBased;
                        pNewProduct.Grade = pNexusProductTuple.Value.Product.Brand;
                        pNewProduct.CategoryID = SettingsStore.Instance.DefaultProductCategoryID;

                        // Same grade creation as for existing products, so a brand shared by
                        // several new products is added only once.
                        if (!dicPcsGrades.ContainsKey(pNewProduct.Grade))
                        {
                            var pGrade = new Grade(pNewProduct.Grade, pNewProduct.Grade, true);
                            dicPcsGrades.Add(pNewProduct.Grade, pGrade);
                            lstPcsGrades.Add(pGrade);
                            result.CountGradesAdded += 1;
                        }

                        lstPcsProducts.Add(pNewProduct);

                        result.CountNew += 1;

                        // The log is made after every field is set, and ApplyNexusProducts does
                        // not call RecordChanges on it, so its updated values equal the creation
                        // values and SaveLogs writes all seven fields with no old value.
                        result.UpdateLogs.Add(pNewProduct.Code, ProductSyncLog.FromNew(pNewProduct));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Keeps local specials in line with the external special prices, keyed by product code.
        /// Specials that no longer apply are removed from lstSpecials. New specials are not added
        /// to lstSpecials; they are returned in Specials. The counts are returned in the tuple
        /// and are not stored on a ProductSyncResult.
        /// </summary>
        public static (List<Special> Specials, List<Special> SpecialsToDelete, int CountAdded,
            int CountUpdated, int CountDeleted)
            ProcessSpecials(ICollection<Special> lstSpecials, List<NexusProduct> lstProducts)
        {
            var specialsAdded = new List<Special>();
            var specialsRemoved = new List<Special>();

            // Existing specials keyed by product code; new specials are added to this lookup but
            // not to lstSpecials, so a later repeat of the same code reuses the new special.
            var dicPcsSpecials = modExtensions.ToDictionary<string, Special>(lstSpecials, "ProductCode");

            int intSpecialsAdded = 0;
            int intSpecialsUpdated = 0;
            int intSpecialsDeleted = 0;

            // Holds the Special objects that should survive. The delete pass below
            // keeps every special found in this list.
            var lstProcessedSpecials = new List<Special>();

            foreach (var pNexusProduct in lstProducts)
            {
                // A special applies only when the special price differs from the normal price; for
                // a product whose two prices are equal nothing is added to lstProcessedSpecials,
                // so any local special for it is deleted below.
                if (pNexusProduct.PriceExTax != pNexusProduct.SpecialPriceExTax)
                {
                    Special pPcsSpecial;
                    if (dicPcsSpecials.ContainsKey(pNexusProduct.Code))
                    {
                        pPcsSpecial = dicPcsSpecials[pNexusProduct.Code];
                        // An existing special is rewritten when its price is more than 0.005 away
                        // or it is disabled; for example, 4.50 against 4.504 with Enabled already
                        // true is left unchanged and not counted.
                        if (Convert.ToDouble(Math.Abs(decimal.Subtract(pPcsSpecial.PriceExTax,
                                pNexusProduct.SpecialPriceExTax))) > 0.005 ||
                            !pPcsSpecial.Enabled)
                        {
                            pPcsSpecial.PriceExTax = pNexusProduct.SpecialPriceExTax;
                            pPcsSpecial.Enabled = true;
                            intSpecialsUpdated += 1;
                        }

                        // The guard keeps a single entry when the same product code appears more
                        // than once in lstProducts.
                        if (!lstProcessedSpecials.Contains(dicPcsSpecials[pNexusProduct.Code]))
                        {
                            lstProcessedSpecials.Add(dicPcsSpecials[pNexusProduct.Code]);
                        }
                    }
                    else
                    {
                        // A new special starts enabled, takes its taxable flag from the product
                        // and its tax rate from settings.
                        pPcsSpecial = new Special(pNexusProduct.Code, pNexusProduct.Taxable,
                            pNexusProduct.SpecialPriceExTax, true, SettingsStore.Instance.TaxRate);
                        dicPcsSpecials.Add(pNexusProduct.Code, pPcsSpecial);
                        intSpecialsAdded += 1;
                        specialsAdded.Add(pPcsSpecial);
                        lstProcessedSpecials.Add(pPcsSpecial);
                    }
                }
            }

            // Deletions are collected first and removed in a second loop, so lstSpecials is not
            // changed while it is being enumerated. Specials created in this call are not in
            // lstSpecials, so they never become candidates.
            var lstSpecialsToDelete = new List<Special>();
            foreach (Special pPcsSpecial in lstSpecials)
            {
                if (!lstProcessedSpecials.Contains(pPcsSpecial))
                {
                    lstSpecialsToDelete.Add(pPcsSpecial);
                }
            }

            foreach (Special pPcsSpecial in lstSpecialsToDelete)
            {
                lstSpecials.Remove(pPcsSpecial);
                specialsRemoved.Add(pPcsSpecial);
                intSpecialsDeleted += 1;
            }

            // SpecialsToDelete holds specials already removed from lstSpecials; updated specials
            // are changed in place and appear in neither list.
            return (specialsAdded, specialsRemoved, intSpecialsAdded, intSpecialsUpdated, intSpecialsDeleted);
        }

        /// <summary>
        /// Totals of one sync run plus the per-product logs. ApplyNexusProducts fills the product,
        /// field and grade counts; within this type the specials counts are only read, by the
        /// summary members below.
        /// </summary>
        public class ProductSyncResult
        {
            public int CountChecked;
            public int CountNew;
            public int CountUpdated;
            public int CountDeactivated;
            public int CountReactivated;

            public int CountUpdatedBarcode;
            public int CountUpdatedBrand;
            public int CountUpdatedDescription;
            public int CountUpdatedTaxable;
            public int CountUpdatedWeightBased;
            public int CountUpdatedPrice;
            public int CountUpdatedBarcodePrefix;
            public int CountUpdatedLevel;

            public int CountSpecialsAdded;
            public int CountSpecialsUpdated;
            public int CountSpecialsDeleted;

            public int CountGradesAdded;

            /// <summary>
            /// Keyed by product code; readonly only stops the dictionary itself from being
            /// replaced, and ApplyNexusProducts still adds entries to it.
            /// </summary>
            public readonly Dictionary<string, ProductSyncLog> UpdateLogs;


            public ProductSyncResult()
            {
                UpdateLogs = new Dictionary<string, ProductSyncLog>();
            }

            /// <summary>
            /// True when any product total, specials count or grades-added count is positive.
            /// CountChecked and the per-field counts are left out, so a run that only reactivates
            /// products has results while HasChanges stays false.
            /// </summary>
            public bool HasResults =>
                CountNew > 0 || CountUpdated > 0 || CountDeactivated > 0 || CountReactivated > 0 ||
                CountSpecialsAdded > 0 || CountSpecialsUpdated > 0 || CountSpecialsDeleted > 0 || CountGradesAdded > 0;

            /// <summary>
            /// Covers only the per-field counts; as ApplyNexusProducts fills them, each one rises
            /// together with CountUpdated, so HasChanges being true there means CountUpdated is
            /// positive.
            /// </summary>
            public bool HasChanges =>
                CountUpdatedBarcode > 0 || CountUpdatedBrand > 0 || CountUpdatedDescription > 0 ||
                CountUpdatedTaxable > 0 ||
                CountUpdatedWeightBased > 0 || CountUpdatedPrice > 0 || CountUpdatedBarcodePrefix > 0 ||
                CountUpdatedLevel > 0;

            public bool HasSpecialChanges => CountSpecialsAdded > 0 || CountSpecialsUpdated > 0 ||
                                             CountSpecialsDeleted > 0;

            /// <summary>
            /// One sentence per positive total, joined by spaces: CountNew 2 and CountUpdated 5
            /// give "2 products added. 5 products updated.", and all zeros give an empty string.
            /// </summary>
            public string GetResultString()
            {
                var lstResults = new List<string>();
                if (CountNew > 0)
                {
                    lstResults.Add($"{CountNew} products added.");
                }

                if (CountUpdated > 0)
                {
                    lstResults.Add($"{CountUpdated} products updated.");
                }

                if (CountDeactivated > 0)
                {
                    lstResults.Add($"{CountDeactivated} products deactivated.");
                }

                if (CountReactivated > 0)
                {
                    lstResults.Add($"{CountReactivated} products reactivated.");
                }

                // The three specials counts are merged into one figure: 1 added, 2 updated and 0
                // deleted read "3 specials synced."
                if (HasSpecialChanges)
                {
                    lstResults.Add(
                        $"{CountSpecialsAdded + CountSpecialsUpdated + CountSpecialsDeleted} specials synced.");
                }

                if (CountGradesAdded > 0)
                {
                    lstResults.Add($"{CountGradesAdded} grades added.");
                }

                return string.Join(" ", lstResults);
            }

            /// <summary>
            /// One sentence for each positive per-field count, in a fixed order, joined by spaces;
            /// empty when every count is zero.
            /// </summary>
            public string GetChangesString()
            {
                var lstResults = new List<string>();

                if (CountUpdatedBarcode > 0)
                {
                    lstResults.Add($"{CountUpdatedBarcode} barcodes updated.");
                }

                if (CountUpdatedBrand > 0)
                {
                    lstResults.Add($"{CountUpdatedBrand} brands updated.");
                }

                if (CountUpdatedDescription > 0)
                {
                    lstResults.Add($"{CountUpdatedDescription} descriptions updated.");
                }

                if (CountUpdatedTaxable > 0)
                {
                    lstResults.Add($"{CountUpdatedTaxable} tax statuses updated.");
                }

                if (CountUpdatedWeightBased > 0)
                {
                    lstResults.Add($"{CountUpdatedWeightBased} weight-based statuses updated.");
                }

                if (CountUpdatedPrice > 0)
                {
                    lstResults.Add($"{CountUpdatedPrice} prices updated.");
                }

                if (CountUpdatedBarcodePrefix > 0)
                {
                    lstResults.Add($"{CountUpdatedBarcodePrefix} barcode prefixes updated.");
                }

                if (CountUpdatedLevel > 0)
                {
                    lstResults.Add($"{CountUpdatedLevel} stock levels updated.");
                }

                return string.Join(" ", lstResults);
            }

            /// <summary>
            /// Same pattern for the three specials counts, giving an empty string when none is
            /// positive.
            /// </summary>
            public string GetSpecialsChangesString()
            {
                var lstResults = new List<string>();

                if (CountSpecialsAdded > 0)
                {
                    lstResults.Add($"{CountSpecialsAdded} specials added.");
                }

                if (CountSpecialsUpdated > 0)
                {
                    lstResults.Add($"{CountSpecialsUpdated} specials updated.");
                }

                if (CountSpecialsDeleted > 0)
                {
                    lstResults.Add($"{CountSpecialsDeleted} specials deleted.");
                }

                return string.Join(" ", lstResults);
            }

            /// <summary>
            /// Lists every count, zero or not, on its own line joined with CRLF; the empty entry
            /// leaves a blank line between the product totals and the field and specials counts.
            /// CountGradesAdded is not included.
            /// </summary>
            public override string ToString()
            {
                var lstResults = new List<string>
                {
                    "Products checked: " +
                    CountChecked,
                    "New products: " + CountNew,
                    "Updated products: " + CountUpdated,
                    "Deactivated products: " + CountDeactivated,
                    "Reactivated products: " + CountReactivated,
                    "" +
                    string.Empty,
                    "Updated barcodes: " + CountUpdatedBarcode,
                    "Updated brands: " + CountUpdatedBrand,
                    "Updated descriptions: " + CountUpdatedDescription,
                    "Updated taxable flags: " + CountUpdatedTaxable,
                    "Updated weight-based flags: " + CountUpdatedWeightBased,
                    "Updated prices: " + CountUpdatedPrice,
                    "Updated barcode prefixes: " + CountUpdatedBarcodePrefix,
                    "Updated stock levels: " + CountUpdatedLevel,
                    "Added specials: " + CountSpecialsAdded,
                    "Updated specials: " + CountSpecialsUpdated,
                    "Deleted specials: " + CountSpecialsDeleted
                };

                return string.Join("\r\n", lstResults);
            }
        }

        /// <summary>
        /// Before-and-after record of seven product fields for one product code, with the barcode
        /// kept as text. Instances come from FromExisting or FromNew, and for existing products
        /// RecordChanges supplies the after values.
        /// </summary>
        public class ProductSyncLog
        {
            private string _ProductCode;
            private bool _WasCreated;
            private ProductSyncLogField<bool> _Active;
            private ProductSyncLogField<string> _Barcode;
            private ProductSyncLogField<string> _Brand;
            private ProductSyncLogField<string> _Description;
            private ProductSyncLogField<bool> _Taxable;
            private ProductSyncLogField<bool> _WeightBased;
            private ProductSyncLogField<decimal> _PriceExTax;
            public string ProductCode => _ProductCode;
            public bool WasCreated
            {
                get => _WasCreated;
                set => _WasCreated = value;
            }

            public ProductSyncLogField<bool> Active => _Active;

            public ProductSyncLogField<string> Barcode => _Barcode;

            public ProductSyncLogField<string> Brand => _Brand;

            public ProductSyncLogField<string> Description => _Description;

            public ProductSyncLogField<bool> Taxable => _Taxable;

            public ProductSyncLogField<bool> WeightBased => _WeightBased;

            public ProductSyncLogField<decimal> PriceExTax => _PriceExTax;

            /// <summary>
            /// Every field starts with equal original and updated values, so nothing reads as
            /// changed until RecordChanges passes a different value.
            /// </summary>
            private ProductSyncLog(Product pProduct, bool blnWasCreated)
            {
                _ProductCode = pProduct.Code;
                WasCreated = blnWasCreated;
                _Active = new ProductSyncLogField<bool>(pProduct.Active);
                _Barcode = new ProductSyncLogField<string>(pProduct.Barcode.ToString());
                _Brand = new ProductSyncLogField<string>(pProduct.Grade);
                _Description = new ProductSyncLogField<string>(pProduct.Description);
                _Taxable = new ProductSyncLogField<bool>(pProduct.Taxable);
                _WeightBased = new ProductSyncLogField<bool>(pProduct.WeightBased);
                _PriceExTax = new ProductSyncLogField<decimal>(pProduct.PriceExTax);
            }

            public static ProductSyncLog FromExisting(Product pProduct)
            {
                return new ProductSyncLog(pProduct, false);
            }

            public static ProductSyncLog FromNew(Product pProduct)
            {
                return new ProductSyncLog(pProduct, true);
            }

            /// <summary>
            /// Call this after the product's changes are applied; each field flags Updated only
            /// when the new value differs from the snapshot, so a value changed and then changed
            /// back is not logged.
            /// </summary>
            public void RecordChanges(Product pProduct)
            {
                Active.SetUpdatedValue(pProduct.Active);
                Barcode.SetUpdatedValue(pProduct.Barcode.ToString());
                Brand.SetUpdatedValue(pProduct.Grade);
                Description.SetUpdatedValue(pProduct.Description);
                Taxable.SetUpdatedValue(pProduct.Taxable);
                WeightBased.SetUpdatedValue(pProduct.WeightBased);
                PriceExTax.SetUpdatedValue(pProduct.PriceExTax);
            }

            /// <summary>
            /// Deletes log rows older than 28 days, then writes the given logs in one bulk copy,
            /// all on scConnection and inside stTransaction when one is passed. The purge runs even
            /// when ieLogs is empty, in which case zero rows are copied.
            /// </summary>
            public static void SaveLogs(IEnumerable<ProductSyncLog> ieLogs, SqlConnection scConnection, SqlTransaction stTransaction = null)
            {
                // One timestamp for every row written by this call; it comes from the local clock,
                // while the purge compares against the server's GETDATE().
                var datCurrentTime = DateTime.Now;

                using (var cmpPurge = new SqlCommand(string.Join(" ",
                           "DELETE FROM [NexusSyncProductLogs] WHERE [NexusSyncProductLogTimestamp] < DATEADD(DAY, -28, GETDATE())"),
                           scConnection, stTransaction))
                {
                    cmpPurge.ExecuteNonQuery();
                }

                // Column names must match the destination table, because each column is mapped
                // below to the destination column of the same name. Only the old value column
                // allows nulls, which created products need.
                using (var dtbLog = new DataTable())
                {
                    dtbLog.Columns.Add("NexusSyncProductLogID", typeof(Guid)).AllowDBNull = false;
                    dtbLog.Columns.Add("NexusSyncProductLogTimestamp", typeof(DateTime)).AllowDBNull = false;
                    dtbLog.Columns.Add("ProductCode", typeof(string)).AllowDBNull = false;
                    dtbLog.Columns.Add("NexusSyncProductLogField", typeof(string)).AllowDBNull = false;
                    dtbLog.Columns.Add("NexusSyncProductLogOldValue", typeof(string)).AllowDBNull = true;
                    dtbLog.Columns.Add("NexusSyncProductLogNewValue", typeof(string)).AllowDBNull = false;

                    foreach (var pLog in ieLogs)
                    {
                        // A created product writes all seven fields with a null old value; an
                        // existing product writes a row only for each field whose Updated flag is
                        // set, so an unchanged product writes nothing.
                        if (pLog.WasCreated)
                        {
                            dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Active",
                                DBNull.Value,
                                LimitString(pLog.Active.UpdatedValue.ToString(), 200));
                            dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Barcode",
                                DBNull.Value,
                                LimitString(pLog.Barcode.UpdatedValue, 200));
                            dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Brand", DBNull.Value,
                                LimitString(pLog.Brand.UpdatedValue, 200));
                            dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Description",
                                DBNull.Value,
                                LimitString(pLog.Description.UpdatedValue, 200));
                            dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Taxable",
                                DBNull.Value,
                                LimitString(pLog.Taxable.UpdatedValue.ToString(), 200));
                            dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "WeightBased",
                                DBNull.Value,
                                LimitString(pLog.WeightBased.UpdatedValue.ToString(), 200));
                            dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "PriceExTax",
                                DBNull.Value,
                                LimitString(pLog.PriceExTax.UpdatedValue.ToString(), 200));
                        }
                        else
                        {
                            if (pLog.Active.Updated)
                            {
                                dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Active",
                                    LimitString(pLog.Active.OriginalValue.ToString(), 200),
                                    LimitString(pLog.Active.UpdatedValue.ToString(), 200));
                            }

                            if (pLog.Barcode.Updated)
                            {
                                dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Barcode",
                                    LimitString(pLog.Barcode.OriginalValue, 200),
                                    LimitString(pLog.Barcode.UpdatedValue, 200));
                            }

                            if (pLog.Brand.Updated)
                            {
                                dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Brand",
                                    LimitString(pLog.Brand.OriginalValue, 200),
                                    LimitString(pLog.Brand.UpdatedValue, 200));
                            }

                            if (pLog.Description.Updated)
                            {
                                dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Description",
                                    LimitString(pLog.Description.OriginalValue, 200),
                                    LimitString(pLog.Description.UpdatedValue, 200));
                            }

                            if (pLog.Taxable.Updated)
                            {
                                dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "Taxable",
                                    LimitString(pLog.Taxable.OriginalValue.ToString(), 200),
                                    LimitString(pLog.Taxable.UpdatedValue.ToString(), 200));
                            }

                            if (pLog.WeightBased.Updated)
                            {
                                dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "WeightBased",
                                    LimitString(pLog.WeightBased.OriginalValue.ToString(), 200),
                                    LimitString(pLog.WeightBased.UpdatedValue.ToString(), 200));
                            }

                            if (pLog.PriceExTax.Updated)
                            {
                                dtbLog.Rows.Add(Guid.NewGuid(), datCurrentTime, pLog.ProductCode, "PriceExTax",
                                    LimitString(pLog.PriceExTax.OriginalValue.ToString(), 200),
                                    LimitString(pLog.PriceExTax.UpdatedValue.ToString(), 200));
                            }
                        }
                    }

                    // The bulk copy receives the same transaction, so the inserted rows commit or
                    // roll back together with the purge.
                    using (SqlBulkCopy cmdBulkCopy = new SqlBulkCopy(scConnection, SqlBulkCopyOptions.Default,
                               stTransaction))
                    {
                        cmdBulkCopy.DestinationTableName = "NexusSyncProductLogs";

                        foreach (DataColumn pColumn in dtbLog.Columns)
                        {
                            cmdBulkCopy.ColumnMappings.Add(pColumn.ColumnName, pColumn.ColumnName);
                        }

                        cmdBulkCopy.WriteToServer(dtbLog);
                    }
                }

            }

            /// <summary>
            /// Cuts a value to at most intLength characters: a 250-character description keeps its
            /// first 200, and shorter values are returned as they are. strSource must not be null,
            /// since its Length is read.
            /// </summary>
            private static string LimitString(string strSource, int intLength)
            {
                if (strSource.Length > intLength)
                {
                    return strSource.Substring(0, intLength);
                }
                else
                {
                    return strSource;
                }
            }
        }

        /// <summary>
        /// Holds one field's original value, its latest value and whether the two differ.
        /// </summary>
        public class ProductSyncLogField<T>
        {
            private T m_tUpdatedValue;
            private bool m_blnUpdated;
            private T _OriginalValue;
            public T OriginalValue
            {
                get { return _OriginalValue; }
            }

            public T UpdatedValue => m_tUpdatedValue;

            public bool Updated => m_blnUpdated;


            public ProductSyncLogField(T tOriginalValue)
            {
                _OriginalValue = tOriginalValue;
                m_tUpdatedValue = tOriginalValue;
                m_blnUpdated = false;
            }

            /// <summary>
            /// Updated is always measured against the original, not against the previous value;
            /// object.Equals compares the bool, decimal and string values by content and treats two
            /// null strings as equal.
            /// </summary>
            public void SetUpdatedValue(T tUpdatedValue)
            {
                m_tUpdatedValue = tUpdatedValue;
                m_blnUpdated = !object.Equals(OriginalValue, tUpdatedValue);
            }
        }
    }
}
