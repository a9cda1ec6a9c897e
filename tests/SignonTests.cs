using System;
using System.Reflection;
using Brarara;
using Xunit;

namespace Tests
{
    public class SignonTests
    {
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
    }
}
