using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Brarara;
using Xunit;

namespace Tests
{
    public class SqlInterfaceTests
    {
        // Index 2 of table 7 has two segments, on fields 3 and 6; column 1 is an overlap field
        // (type 3), which has no parameter, so the fields sit one slot lower in the row buffer.
        [Fact]
        public void SqlBuildIndexBindsEachSegmentFromItsFieldLessTheOverlapFieldsBeforeIt()
        {
            var sql = new SqlInterface();
            sql.NexusIndexes[7, 2, 0] = 2;
            sql.NexusIndexes[7, 2, 5] = 3;
            sql.NexusIndexes[7, 2, 9] = 6;
            sql.NexusFields[7, 1, 0] = 3;
            SqlParameter[] row = Enumerable.Range(0, 8)
                .Select(i => new SqlParameter("@C" + i, SqlDbType.Int) { Value = i * 10 }).ToArray();
            int table = 7, index = 2, recnum = 0;

            sql.SqlBuildIndex(ref row, ref table, ref index, ref recnum);

            var segments = sql.dbCommandSqlFind.Parameters.Cast<SqlParameter>().ToArray();
            Assert.Equal(new[] { "@SEGMENT1", "@SEGMENT2" }, segments.Select(p => p.ParameterName));
            Assert.Equal(new object[] { 20, 50 }, segments.Select(p => p.Value));
            Assert.Equal("@C2", row[2].ParameterName);
        }

        // A caller that presets the connection string is not overridden by pfx.ini.
        [Fact]
        public void PresetConnectionStringIsKeptAndPfxIniIsNotRead()
        {
            var sql = new SqlInterface { sSqlPFXINIPath = "/nonexistent" };
            sql.dbConnection.ConnectionString = "Data Source=nexus-sql.invalid;Initial Catalog=Preset;Connect Timeout=1";

            sql.SQLOpenConnection();

            Assert.Equal("", sql.sSqlConnectionString);
            Assert.Contains("Initial Catalog=Preset", sql.dbConnection.ConnectionString);
        }
    }
}
