/*
 * Stores the same invoice PDF twice in a new "doccentre" database through clsETDocCentreDLL, then
 * reads it back three ways: through clsDocumentHandler into a file, straight from SYDOCMT with
 * SQL, and through the handler's byte reads by key and revision and by ID. The order matters: the
 * file read runs right after the first insert, so only revision 0 exists at that point. The ids
 * array carries each row's Guid from the inserts to the ID lookups at the end.
 */
using System;
using System.Data.SqlClient;
using System.IO;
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
        // revisions 0 and 1, each handed back with its row; the reads give back the stored bytes.
        [Fact]
        public void InsertingADocumentTwiceStoresTheNextRevisionWhichTheReadsGiveBack()
        {
            server.CreateNexusDatabase("doccentre");
            // Both classes take the server name from the fixture's connection string, so they
            // reach the same database that the SQL checks read.
            string dataSource = new SqlConnectionStringBuilder(server.ConnectionString("doccentre")).DataSource;
            var store = new clsETDocCentreDLL(false) { pwdAlreadyDecrypted = true };
            // The handler gets the password encrypted by ClsEncryptDecrypt.Encrypt under the same
            // key string that is passed as its last argument.
            var reader = new clsDocumentHandler.clsDocumentHandler(dataSource, "doccentre", "nexus",
                clsDocumentHandler.ClsEncryptDecrypt.Encrypt("nexus", "DOCUMENT_KEY_PLACEHOLDER"), "DOCUMENT_KEY_PLACEHOLDER");
            // A Guid in the folder name gives each run its own empty folder, so an older
            // INV042.pdf cannot satisfy the file check.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "docs" + Guid.NewGuid().ToString("N"))).FullName;

            var ids = new Guid[2];
            // In a fresh table the first pass should give revision 0 with Recnum 1, and the second
            // pass revision 1 with Recnum 2. An empty InsertStatus marks a stored row.
            for (int revision = 0; revision < 2; revision++)
            {
                var info = store.InsertDocumentIntoDocCentre(dataSource, "doccentre", "nexus", "nexus", "", Encoding.ASCII.GetBytes("%PDF revision " + revision),
                    "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" />", "<Invoice><No>INV042</No></Invoice>", "INVOICE", "INV042", "C001", "AR",
                    2024.03m, "INV042.pdf", "ADMIN", "F");
                Assert.Equal("", info.InsertStatus);
                Assert.Equal(new object[] { revision, revision + 1, "INV042" }, new object[] { info.Revision, info.Recnum, info.DocumentKey });
                ids[revision] = info.Id;
                if (revision == 0)
                {
                    Assert.Equal("", reader.GetDocument("INVOICE", "INV042", folder));
                    Assert.Equal("%PDF revision 0", File.ReadAllText(Path.Combine(folder, "INV042.pdf")));
                }
            }
            // After both inserts, the store has collected no report statuses.
            Assert.Empty(store.ReportStatuses);

            // Ordering by REVISION lines row i up with revision i in the loop below.
            using (var c = server.Open("doccentre"))
            using (var cmd = new SqlCommand("SELECT [REVISION], [FILECONTENT], [DOCUMENTNAME], [NEXUSPERIOD], [CHILDRECORD], [XMLCONTENT] FROM SYDOCMT WHERE [DOCUMENTKEY] = @Key ORDER BY [REVISION]", c))
            {
                cmd.Parameters.AddWithValue("@Key", "INV042");
                using (var r = cmd.ExecuteReader())
                {
                    for (int revision = 0; revision < 2; revision++)
                    {
                        Assert.True(r.Read());
                        Assert.Equal(revision, r.GetInt32(0));
                        Assert.Equal("%PDF revision " + revision, Encoding.ASCII.GetString((byte[])r[1]));
                        // NEXUSPERIOD keeps the decimal 2024.03 exactly as passed, and CHILDRECORD
                        // is 0 on both rows.
                        Assert.Equal(new object[] { "INV042.pdf", 2024.03m, 0 }, new object[] { r.GetString(2), r.GetDecimal(3), r.GetInt32(4) });
                        Assert.Equal("<Invoice><No>INV042</No></Invoice>", r.GetString(5));
                    }
                    // The key holds exactly two rows.
                    Assert.False(r.Read());
                }
            }

            // The latest revision and a given one, with the document's name; by ID (the process's Windows identity).
            string name = "";
            // Revision -1 returns the latest row, here revision 1, and fills name through the ref
            // argument.
            Assert.Equal("%PDF revision 1", Encoding.ASCII.GetString(reader.GetDocument("INVOICE", "INV042", ref name, -1)));
            Assert.Equal("INV042.pdf", name);
            Assert.Equal("%PDF revision 0", Encoding.ASCII.GetString(reader.GetDocument("INVOICE", "INV042", ref name, 0)));
            Assert.Equal("%PDF revision 0", Encoding.ASCII.GetString(reader.GetDocumentById(ids[0])));
            // A Guid that matches no row gives null, not an empty array.
            Assert.Null(reader.GetDocumentById(Guid.NewGuid()));
        }
    }
}
