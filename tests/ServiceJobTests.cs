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
    public class ServiceJobTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public ServiceJobTests(SqlServerStandInFixture f) { server = f; }

        // The customer job, in the daemon's steps: a back-office customer (armaster) is read and
        // added to the till's Customer table.
        [Fact]
        public void CustomerJobCopiesBackOfficeCustomerToTill()
        {
            server.CreateTillDatabase("jobs_pcs");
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
                var lstNexusCustomers = NexusCustomer.LoadAll(scNexus);

                using (SqlConnection scTill = server.Open("jobs_pcs"))
                {
                    var lstCustomers = Customer.LoadAll(scTill);
                    long.TryParse(CustomerSync.GetConfigValue("POSDefaultSaleCustomerID", scTill), out long lngDefaultCustomerID);
                    var csrResult = CustomerSync.ApplyNexusCustomers(lstCustomers, lstNexusCustomers, lngDefaultCustomerID);
                    Customer.Save(lstCustomers, scTill);
                    Assert.Equal(1, csrResult.CountNew);

                    Customer cCustomer = Customer.LoadAll(scTill).Single();
                    Assert.Equal(new[] { "C001", "Harbour Cafe", "2000", "orders@harbour.example" }, new[] { cCustomer.Code, cCustomer.Name, cCustomer.PostCode, cCustomer.Email });
                    Assert.True(cCustomer.Active);
                }
            }
        }
    }
}
