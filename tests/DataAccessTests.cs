/*
 * Tests the reading of NexusSettings.xml and the data helper against a database server that the
 * class fixture shares across the tests. Some tests read the shipped settings beside the assembly
 * under test. Others write their own settings file with WriteSettings and load it with a settings
 * ID. The tests that query call CreateNexus on the shared server first, then query through a
 * connection string that comes either from settings or straight from the fixture.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Brarara;
using DataIntegration;
using Xunit;

namespace Tests
{
    public class DataAccessTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        /// <summary>
        /// xUnit builds one fixture for the whole class and passes that same instance to every
        /// test's constructor.
        /// </summary>
        public DataAccessTests(SqlServerStandInFixture f) { server = f; }

        // The shipped NexusSettings.xml (beside the 005 assembly) holds the NEXUS password
        // encrypted with the code's own key; the connection string carries it decrypted.
        [Fact]
        public void ShippedSettingsGiveTheNexusConnectionString()
        {
            var config = new DataAccessConfiguration();
            Assert.Equal("Data Source=127.0.0.1;Initial Catalog=NEXUS;User ID=nexus;Password=nexus;Persist Security Info=true;Encrypt=False;", config.DbConnectionString);
        }

        [Fact]
        public void RequestedRowIsReadAndAnUnknownOneFallsBackToNexus()
        {
            var docCentre = new DataAccessConfiguration("DOCCENTRE");
            Assert.Equal("NEXUS", docCentre.DataBaseName);
            Assert.Equal("nexus", docCentre.DBUserPassword);

            // An ID with no matching row still loads. RetrievedSettingID reports the row that was
            // actually used.
            var unknown = new DataAccessConfiguration("NOSUCHROW");
            Assert.Equal("NEXUS", unknown.RetrievedSettingID);
            Assert.Equal("NEXUS", unknown.DataBaseName);
        }

        // Settings hold "/key=value" options, quoted values may hold spaces; a password that does
        // not decrypt gives an empty one.
        [Fact]
        public void SettingsFileGivesKeyedOptionsAndDropsAnUndecryptablePassword()
        {
            // WriteSettings HTML-encodes this text, so the quotes reach the options parser intact.
            // "plain" is stored as the password but is not an encrypted value.
            string file = WriteSettings("127.0.0.1,14330", "plain", "/FROUTXML=Y /ETFRXMLSPOOLPATH=\"/tmp/My Spool\"");
            var config = new DataAccessConfiguration(file, "NEXUS");

            Assert.Equal("/tmp/My Spool", config.GetSettingValueFromKey("ETFRXMLSPOOLPATH"));
            Assert.Equal("Y", config.GetSettingValueFromKey("FROUTXML"));
            Assert.Equal("", config.DBUserPassword);
        }

        // 028 asks the data helper whether a procedure exists, on the connection the settings
        // give: the typed parameters pass Prepare, and the batch's answer decides. One older than
        // the version asked for counts as missing.
        [Fact]
        public void DataHelperFindsAProcedureOnTheConfiguredServer()
        {
            server.CreateNexus();
            using (var c = server.Open("NEXUS"))
                new SqlCommand("CREATE PROCEDURE ETVersioned AS /* Version: 2 $Revision: 5 $ */ SELECT 1", c).ExecuteNonQuery();
            // The settings point at the fixture's server by reusing its DataSource. The password
            // and options are empty.
            var config = new DataAccessConfiguration(WriteSettings(new SqlConnectionStringBuilder(server.ConnectionString("NEXUS")).DataSource, "", ""), "NEXUS");
            var helper = new sql(new SqlConnection(config.DbConnectionString), "DataAccessTests");

            Assert.True(helper.DoesSqlObjectExists("ETEopSA_Fix_Stock_Ageing", "P"));
            Assert.False(helper.DoesSqlObjectExists("ETEopSA_Missing", "P"));
            // The procedure above is created with version 2, revision 5 in its text. Asking for
            // revision 6 must report it as missing.
            Assert.True(helper.DoesSqlObjectExists("ETVersioned", "P", 2, 5));
            Assert.False(helper.DoesSqlObjectExists("ETVersioned", "P", 2, 6));
        }

        // A profile set to integrated security gives an integrated connection, without the login.
        [Fact]
        public void IntegratedSecurityProfileGivesAnIntegratedConnection()
        {
            string file = WriteSettings("127.0.0.1", "", "");
            // This relies on the exact element text that WriteSettings writes. If that text
            // changes, the replace silently does nothing.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<UseIntegratedSecurity>false<", "<UseIntegratedSecurity>true<"));
            var config = new DataAccessConfiguration(file, "NEXUS");

            Assert.True(config.UseIntegratedSecurity);
            Assert.True(new SqlConnectionStringBuilder(config.DbConnectionString).IntegratedSecurity);
        }

        /// <summary>
        /// Only Name has to come from a column, and Note is left unmapped.
        /// </summary>
        public class NamedRow
        {
            public string Name { get; set; }
            [NotMapped] public string Note { get; set; }
        }

        // A model's NotMapped property needs no column; a row the mapping refuses leaves the
        // helper's connection free for the next query.
        [Fact]
        public void DataHelperMapsAModelWithANotMappedPropertyAndRecoversFromARefusedRow()
        {
            server.CreateNexus();
            var helper = new sql(new SqlConnection(server.ConnectionString("NEXUS")), "DataAccessTests");

            Assert.Equal("A1", Assert.Single(helper.ExecuteSqlQueryToModel<NamedRow>("SELECT 'A1' AS Name", null)).Name);
            // A NULL Name makes the mapping fail. ThrowsAny accepts any exception type.
            Assert.ThrowsAny<Exception>(() => helper.executeSqlQueryToClass("SELECT NULL AS Name", null, typeof(NamedRow)));
            // This query runs on the same helper after the failure, which shows the connection was
            // left usable.
            Assert.Equal("A2", helper.executeSqlQueryToString("SELECT 'A2'"));
        }

        /// <summary>
        /// Writes a one-row settings file with ConfigSettingID NEXUS and returns its path. Only
        /// setting1 is encoded; server and pwd go into the XML as given.
        /// </summary>
        internal static string WriteSettings(string server, string pwd, string setting1)
        {
            // The "N" format GUID gives each call its own folder. The folder is not deleted
            // afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "nexussettings" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string shipped = Path.GetDirectoryName(typeof(DataAccessConfiguration).Assembly.Location);
            // The schema is copied from the assembly's folder so it sits beside the new XML. If it
            // is missing, File.Copy throws.
            File.Copy(Path.Combine(shipped, "NexusSettings.xsd"), Path.Combine(folder, "NexusSettings.xsd"));
            string file = Path.Combine(folder, "NexusSettings.xml");
            File.WriteAllText(file,
                "<NexusSettings><DataBaseSettings><ConfigSettingID>NEXUS</ConfigSettingID>" +
                "<SQLServerName>" + server + "</SQLServerName><SQLDatabaseName>NEXUS</SQLDatabaseName>" +
                "<UserName>nexus</UserName><Pwd>" + pwd + "</Pwd><UseIntegratedSecurity>false</UseIntegratedSecurity>" +
                "<Setting1>" + WebUtility.HtmlEncode(setting1) + "</Setting1><Setting2></Setting2><Setting3></Setting3>" +
                "<Setting4></Setting4><Setting5></Setting5></DataBaseSettings></NexusSettings>");
            return file;
        }

        /// <summary>
        /// Returns a loopback port number that nothing is listening on at the moment it returns.
        /// </summary>
        internal static int ClosedPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 lets the operating system choose a free port. Stopping the
            // listener releases it, though another process may take it later.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
