using System;
using System.Data.SqlClient;
using System.Reflection;
using Brarara;
using Xunit;
using static Tests.SqlServerStandInFixture;

namespace Tests
{
    public class SignonTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public SignonTests(SqlServerStandInFixture f) { server = f; }

        private static string Hash(string user, string password, string line3)
        {
            MethodInfo hash = typeof(ETSignonX64).GetMethod("sNexHash", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)hash.Invoke(new ETSignonX64(""), new object[] { user, password, line3 });
        }

        // The stored syslogon PASSWORD is this hash of the user name and the upper-cased password;
        // surrounding spaces do not count.
        [Fact]
        public void PasswordHashRule()
        {
            Assert.Equal("5327821", Hash("ADMIN", "SECRET", ""));
            Assert.Equal("5327821", Hash(" ADMIN  ", "SECRET ", ""));
        }

        // Sign-on on the connection the settings give: with nothing listening there the
        // connection error is reported and no instance is made.
        [Fact]
        public void RemoteSignonReportsTheConnectionError()
        {
            var config = new DataAccessConfiguration(DataAccessTests.WriteSettings("127.0.0.1," + DataAccessTests.ClosedPort(), "", ""), "NEXUS");
            var signon = new ETSignonX64(config.DbConnectionString + "Connect Timeout=1;");

            Assert.Equal(-1, signon.RemoteProgramStart("ADMIN", "SalesAPI", false));
            Assert.Contains("SqlException", signon.GlobalError);
        }

        // Remote sign-on takes one of the registered seats (syscont RL2_3) and makes an instance
        // (syslogon row and sysvars <user>_<n>); with the seats used up another user is refused,
        // a forced sign-on of a user already on frees the user's own seat first, and sign-off
        // gives the seat back and removes the instance.
        [Fact]
        public void RemoteSignonTakesASeatAndSignoffGivesItBack()
        {
            server.CreateNexusDatabase("signon");
            using (SqlConnection c = server.Open("signon"))
            {
                Scalar(c, "INSERT INTO [syscont] ([COMPANY], [NU], [RL2_3]) VALUES ('TEST CO', 0, 1)");
                Scalar(c, "INSERT INTO [syslogon] ([LOGNAME], [DISPNAME], [INSTANCE], [LOGIN_ENABLED], [SASECLEVEL]) VALUES ('ADMIN', 'Administrator', 0, 'Y', 9), ('CLERK', 'Clerk', 0, 'Y', 1)");
                string connection = server.ConnectionString("signon");

                var admin = new ETSignonX64(connection);
                int recnum = admin.RemoteProgramStart("admin", "SalesAPI", true);
                Assert.True(recnum > 0, admin.GlobalError);
                Assert.Equal("ADMIN|1|SalesAPI|Y", Scalar(c, $"SELECT RTRIM([LOGNAME]) + '|' + CONVERT(varchar(5), CONVERT(int, [INSTANCE])) + '|' + RTRIM([LAST_PROG]) + '|' + (SELECT [IS_USED] FROM [syslogon] WHERE [LOGNAME] = 'ADMIN' AND [INSTANCE] = 0) FROM [syslogon] WHERE RECNUM = {recnum}"));
                Assert.Equal("1|1|SalesAPI|SalesAPI", Scalar(c, "SELECT [VALUE] FROM [sysvars] WHERE [NAME] = 'ADMIN_1'"));
                Assert.Equal(1m, Scalar(c, "SELECT [NU] FROM [syscont]"));

                var clerk = new ETSignonX64(connection);
                Assert.Equal(-1, clerk.RemoteProgramStart("clerk", "SalesAPI", true));
                Assert.Contains("Registered user count exceeded", clerk.GlobalError);

                var again = new ETSignonX64(connection);
                Assert.True(again.RemoteProgramStart("admin", "SalesAPI", true) > 0, again.GlobalError);
                Assert.Equal("ADMIN_1", Scalar(c, "SELECT [NAME] FROM [sysvars]"));
                Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM [syslogon] WHERE [INSTANCE] > 0"));
                Assert.Equal(1m, Scalar(c, "SELECT [NU] FROM [syscont]"));

                Assert.True(again.RemoteProgramEnd("admin"));
                Assert.Equal(0, Scalar(c, "SELECT COUNT(*) FROM [syslogon] WHERE [INSTANCE] > 0"));
                Assert.Equal(0, Scalar(c, "SELECT COUNT(*) FROM [sysvars]"));
                Assert.Equal(0m, Scalar(c, "SELECT [NU] FROM [syscont]"));
                Assert.Equal("N", Scalar(c, "SELECT [IS_USED] FROM [syslogon] WHERE [LOGNAME] = 'ADMIN'"));
                Assert.True(clerk.RemoteProgramStart("clerk", "SalesAPI", true) > 0, clerk.GlobalError);
            }
        }
    }
}
