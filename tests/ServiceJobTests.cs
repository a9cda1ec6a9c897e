/*
 * Builds a till database and a back-office database through the shared SQL fixture, seeds
 * back-office rows, and runs a sync job's steps by hand: load both sides, merge the back-office
 * records into the till's lists, save those lists, then read the till tables back. The customer
 * test only needs the till's config and Customer table, while the product test also sets
 * SettingsStore.Instance and initialises the plug-in before loading products and their specials.
 * SettingsStore.Instance is a shared singleton, and the "Service settings" collection keeps these
 * tests from running alongside ServiceTests, which changes it too.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using NexusPosSyncService;
using NexusPosSyncServiceCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The service's jobs on databases made from the shipped scripts: PCSConfig.sql and the till schema for
    /// the till (PCS), 029_Brarara/Database for the back office (NEXUS).
    /// </summary>
    [Collection("Service settings")]
    public class ServiceJobTests : IClassFixture<SqlServerStandInFixture>
    {
        /// <summary>
        /// One fixture serves every test in the class, and each test uses its own database names so
        /// their data never mixes.
        /// </summary>
        readonly SqlServerStandInFixture server;
        public ServiceJobTests(SqlServerStandInFixture f) { server = f; }

        // The customer job, in the daemon's steps: a back-office customer (armaster) is read and
        // added to the till's Customer table.
        [Fact]
        public void CustomerJobCopiesBackOfficeCustomerToTill()
        {
            server.CreateTillDatabase("jobs_pcs");
            // The upgrade runs on the new till database before anything is loaded from it.
            DatabaseUpgrade.UpgradeDatabasePCS(server.ConnectionString("jobs_pcs"));
            server.CreateNexusDatabase("jobs_nexus");

            using (SqlConnection scNexus = server.Open("jobs_nexus"))
            using (var scCommand = new SqlCommand("INSERT INTO [armaster] ([CODE], [NAME], [POST_CODE], [EMAIL1], [DISCOUNT]) VALUES (@Code, @Name, @PostCode, @Email, 5)", scNexus))
            {
                scCommand.Parameters.AddWithValue("@Code", "C001");
                scCommand.Parameters.AddWithValue("@Name", "Harbour Cafe");
                scCommand.Parameters.AddWithValue("@PostCode", "2000");
                scCommand.Parameters.AddWithValue("@Email", "orders@harbour.example");
                scCommand.ExecuteNonQuery();
                // Read back on the same open connection, after the insert, so the new customer is
                // in the list.
                var lstNexusCustomers = NexusCustomer.LoadAll(scNexus);

                using (SqlConnection scTill = server.Open("jobs_pcs"))
                {
                    var lstCustomers = Customer.LoadAll(scTill);
                    // TryParse leaves 0 when the config value is missing or not a number, and 0 is
                    // then passed as the default customer id.
                    long.TryParse(CustomerSync.GetConfigValue("POSDefaultSaleCustomerID", scTill), out long lngDefaultCustomerID);
                    // The merge works on lstCustomers in place, and only the later Save writes it
                    // to the till.
                    var csrResult = CustomerSync.ApplyNexusCustomers(lstCustomers, lstNexusCustomers, lngDefaultCustomerID);
                    Customer.Save(lstCustomers, scTill);
                    Assert.Equal(1, csrResult.CountNew);

                    // Single also shows the upgraded till database held no customer before the job
                    // ran.
                    Customer cCustomer = Customer.LoadAll(scTill).Single();
                    Assert.Equal(new[] { "C001", "Harbour Cafe", "2000", "orders@harbour.example" }, new[] { cCustomer.Code, cCustomer.Name, cCustomer.PostCode, cCustomer.Email });
                    Assert.True(cCustomer.Active);
                }
            }
        }

        // The product job, in the daemon's steps: two back-office items with barcodes are read
        // through the plug-in (v10, pfx.ini in its INI folder), which asks 009's engine for the
        // discount debtor's price of each; they reach the till's Product table, and the engine's
        // prices the till's specials (tax included): the debtor's own 10% on APPLE, the group's
        // 20% on PEAR.
        [Fact]
        public void ProductJobCopiesBackOfficeProductsAndTheEnginesSpecialsToTill()
        {
            server.CreateTillDatabase("jobs_products_pcs");
            DatabaseUpgrade.UpgradeDatabasePCS(server.ConnectionString("jobs_products_pcs"));
            server.CreateNexusDatabase("jobs_products_nexus");
            // The returned folder holds a pfx.ini naming this database, which Initialize is given.
            string strIniFolder = server.PfxIniFolder("jobs_products_nexus");
            // These settings are set on the singleton and not reset afterwards, so later tests see
            // them.
            SettingsStore.Instance.NexusVersion = NexusVersionEnum.Version_10;
            SettingsStore.Instance.NexusDiscountDebtor = "CASH";
            SettingsStore.Instance.NexusWarehouseCode = "01";
            NexusInterface niPlugin = Nexus.Instance;
            niPlugin.Initialize(strIniFolder);

            List<NexusProduct> lstNexusProducts;
            using (SqlConnection scNexus = server.Open("jobs_products_nexus"))
            {
                // Seeds a price-1 debtor CASH, a 10% tax that applies to sales, APPLE at 2 and
                // PEAR at 3, a debtor discount of 10% on APPLE and a 20% discount for the FRUIT
                // group.
                using (var scCommand = new SqlCommand(@"
INSERT INTO syscont (DEFAULT_BRANCH, SO_PROD_GROUP, DR_TAX_ROUND, S2, S6) VALUES ('01', 'B', 'E', REPLICATE(' ', 31) + 'F', REPLICATE(' ', 28) + '4')
INSERT INTO armaster (CODE, SALES_BRANCH, PRICE_CODE) VALUES ('CASH', '01', 1)
INSERT INTO systaxt (INDEXNO, TAXID, TAXNAME, PERCENTFLAT, APPLYTOSALE, DEFAULTTAXCODE, RATEVAL1) VALUES (1, 'GST', 'Goods and services tax', 'P', 'Y', 1, 10)
INSERT INTO samaster (WAREHOUSE, CODE, DESCRIPTION, BRAND, TYPE, PROD_GROUP, PRICING_UNIT, PRICE1, AVAILABLE) VALUES ('01', 'APPLE', 'Red apple', 'ORCH', 'S', 'FRUIT', 1, 2, 40), ('01', 'PEAR', 'Green pear', 'ORCH', 'S', 'FRUIT', 1, 3, 25)
INSERT INTO sabarcod (STOCK_CODE, BAR_CODE, RECORD_TYPE) VALUES ('APPLE', '9300000000011', 'P'), ('PEAR', '9300000000028', 'P')
INSERT INTO sysdisct (RECORD_TYPE, KEY_FIELD, STOCK_CODE, DR_DISC, TYPE1, DISCOUNT1) VALUES ('DS', 'CASH', 'APPLE', 'N', 'P', 10)
INSERT INTO sysdisct (RECORD_TYPE, PRODUCT_GROUP, DR_DISC, TYPE1, DISCOUNT1) VALUES ('AP', 'FRUIT', 'N', 'P', 20)", scNexus))
                    scCommand.ExecuteNonQuery();
                // Every filter comes unchanged from SettingsStore, so its current values decide
                // which products the plug-in returns.
                lstNexusProducts = niPlugin.LoadProducts(scNexus, SettingsStore.Instance.NexusPriceLevel, SettingsStore.Instance.NexusProductStatusFilter, SettingsStore.Instance.NexusProductStatusFilterInvert,
                    SettingsStore.Instance.NexusProductTypeFilter, SettingsStore.Instance.NexusProductTypeFilterInvert, SettingsStore.Instance.NexusProductWarehouseCodeFilter, SettingsStore.Instance.NexusProductBarcodePrefixSource);
            }

            using (SqlConnection scTill = server.Open("jobs_products_pcs"))
            {
                var lstGrades = Grade.LoadAll(scTill);
                var lstProducts = Product.LoadAll(scTill);
                // Passed by ref, so any move the apply step makes to the barcode counter is
                // visible here.
                long lngNextBarcode = ProductSync.GetCurrentBarcode(scTill);
                var psrResult = ProductSync.ApplyNexusProducts(lstProducts, lstGrades, lstNexusProducts, ref lngNextBarcode);
                Grade.Save(lstGrades, scTill);
                Product.Save(lstProducts, scTill);
                var lstSpecials = Special.LoadAll(scTill, SettingsStore.Instance.TaxRate);
                // Item1 holds the new specials, which are added to the loaded list before the
                // save, and Item3 is their count, checked as 2 below.
                var tplSpecials = ProductSync.ProcessSpecials(lstSpecials, lstNexusProducts);
                lstSpecials.AddRange(tplSpecials.Item1);
                Special.Save(scTill, lstSpecials);
                Assert.Equal((2, 2), (psrResult.CountNew, tplSpecials.Item3));

                var lstRows = new List<string>();
                // The inner join keeps only products that got a special, and ORDER BY 1 sorts by
                // code, so APPLE comes before PEAR.
                using (var scCommand = new SqlCommand("SELECT p.[fldProductCode], p.[fldProductEANBarcode], p.[fldProductPrice], s.[PriceIncTax] FROM [Product] p JOIN [PosOnSpecial] s ON s.[ProductCode] = p.[fldProductCode] ORDER BY 1", scTill))
                using (SqlDataReader drReader = scCommand.ExecuteReader())
                    while (drReader.Read())
                        lstRows.Add($"{drReader[0]} {drReader[1]} {drReader[2]:0.00} {drReader[3]:0.00}");
                // APPLE is 2.00 less 10% = 1.80, plus 10% tax = 1.98; PEAR is 3.00 less 20% =
                // 2.40, plus 10% tax = 2.64.
                Assert.Equal(new[] { "APPLE 9300000000011 2.00 1.98", "PEAR 9300000000028 3.00 2.64" }, lstRows);
            }
        }
    }
}
