using System.Data.SqlClient;
using System.Text;
using ETDocCentreDLL;
using Xunit;

namespace Tests
{
    public class DocumentStoreTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public DocumentStoreTests(SqlServerStandInFixture f) { server = f; }

        // The report handlers' insert (010/011): the same document key stored twice gives two rows,
        // revisions 0 and 1, each handed back with its row.
        [Fact]
        public void InsertingADocumentTwiceStoresTheNextRevision()
        {
            server.CreateNexusDatabase("doccentre");
            string dataSource = new SqlConnectionStringBuilder(server.ConnectionString("doccentre")).DataSource;
            var store = new clsETDocCentreDLL(false) { pwdAlreadyDecrypted = true };

            for (int revision = 0; revision < 2; revision++)
            {
                var info = store.InsertDocumentIntoDocCentre(dataSource, "doccentre", "nexus", "nexus", "", Encoding.ASCII.GetBytes("%PDF revision " + revision),
                    "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" />", "<Invoice><No>INV042</No></Invoice>", "INVOICE", "INV042", "C001", "AR",
                    202403m, "INV042.pdf", "ADMIN", "F");
                Assert.Equal("", info.InsertStatus);
                Assert.Equal(new object[] { revision, revision + 1, "INV042" }, new object[] { info.Revision, info.Recnum, info.DocumentKey });
            }
            Assert.Empty(store.ReportStatuses);

            using (var c = server.Open("doccentre"))
            using (var cmd = new SqlCommand("SELECT [REVISION], [FILECONTENT], [DOCUMENTNAME], [NEXUSPERIOD], [CHILDRECORD] FROM SYDOCMT WHERE [DOCUMENTKEY] = @Key ORDER BY [REVISION]", c))
            {
                cmd.Parameters.AddWithValue("@Key", "INV042");
                using (var r = cmd.ExecuteReader())
                {
                    for (int revision = 0; revision < 2; revision++)
                    {
                        Assert.True(r.Read());
                        Assert.Equal(revision, r.GetInt32(0));
                        Assert.Equal("%PDF revision " + revision, Encoding.ASCII.GetString((byte[])r[1]));
                        Assert.Equal(new object[] { "INV042.pdf", 202403m, 0 }, new object[] { r.GetString(2), r.GetDecimal(3), r.GetInt32(4) });
                    }
                    Assert.False(r.Read());
                }
            }
        }
    }
}
