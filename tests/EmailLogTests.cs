/*
 * Writes one audit row to SYSEMLOG through clsEmailLog inside a second application domain. That
 * domain's base folder holds copies of the assemblies and a NexusSettings.xml rewritten to name
 * the "emaillog" database. The bool from the insert comes back through the domain's "result" data
 * slot, and a direct SQL read then checks the row's nine columns.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace Tests
{
    public class EmailLogTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public EmailLogTests(SqlServerStandInFixture f) { server = f; }

        // clsEmailLog reads NexusSettings.xml beside its own assembly, so it runs here from a folder of
        // its own (a second application domain) with the shipped settings pointed at the stand-in.
        [Fact]
        public void AuditRowIsWrittenThroughTheEmailLogSettingsRow()
        {
            server.CreateNexusDatabase("emaillog");

            string shipped = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "emaillog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Tests.dll is copied because EmailSent.InsertAuditRow lives in it and must load
            // inside the new domain.
            foreach (string file in new[] { "clsEmailLog.dll", "Tests.dll", "NexusSettings.xsd" })
                File.Copy(Path.Combine(shipped, file), Path.Combine(folder, file));
            // string.Replace changes nothing when the exact element text is absent, and the
            // settings then keep whatever database the shipped file names.
            File.WriteAllText(Path.Combine(folder, "NexusSettings.xml"), File.ReadAllText(Path.Combine(shipped, "NexusSettings.xml"))
                .Replace("<SQLDatabaseName>NEXUS</SQLDatabaseName>", "<SQLDatabaseName>emaillog</SQLDatabaseName>"));

            AppDomain domain = AppDomain.CreateDomain("emaillog", null, new AppDomainSetup { ApplicationBase = folder });
            try
            {
                // The callback cannot return a value across domains, so the bool travels through
                // SetData and GetData as a boxed object.
                domain.DoCallBack(EmailSent.InsertAuditRow);
                Assert.Equal(true, domain.GetData("result"));
            }
            finally
            {
                // The domain is unloaded before the folder is deleted, so the DLLs it loaded there
                // are released first.
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }

            using (var c = server.Open("emaillog"))
            using (var cmd = new SqlCommand("SELECT [EmailFrom], [EmailTo], [Subject], [Body], [AttachmentName], [ErrorMessage], [NexusUser], [WindowsUser], [NexusProgram] FROM SYSEMLOG", c))
            using (var r = cmd.ExecuteReader())
            {
                Assert.True(r.Read());
                var row = new object[9];
                r.GetValues(row);
                // The two string.Empty arguments show up as "" in ErrorMessage and NexusUser.
                Assert.Equal(new object[] { "sender@example.com", "to@example.com", "Invoice 42", "Please find attached.", "INV42.pdf", "", "", "tester", "clsETSMTPFR" }, row);
                Assert.False(r.Read());
            }
        }
    }

    // Runs in the second domain (which holds no test framework), as clsETSMTPFR logs a sent message.
    static class EmailSent
    {
        public static void InsertAuditRow()
        {
            // This runs inside the new domain, which reads the rewritten NexusSettings.xml from
            // its own base folder.
            AppDomain.CurrentDomain.SetData("result", new clsEmailLog.clsEmailLog().InsertEmailAuditLog("sender@example.com", "to@example.com", "Invoice 42",
                "Please find attached.", "INV42.pdf", string.Empty, string.Empty, "tester", "clsETSMTPFR"));
        }
    }
}
