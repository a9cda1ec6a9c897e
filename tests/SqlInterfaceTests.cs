using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Brarara;
using Xunit;

namespace Tests
{
    public class SqlInterfaceTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public SqlInterfaceTests(SqlServerStandInFixture f) { server = f; }

        static SqlInterface OpenNexus(SqlServerStandInFixture server, string database)
        {
            server.CreateNexusDatabase(database);
            return new SqlInterface { sSqlPFXINIPath = server.PfxIniFolder(database) };
        }

        // A table class on the shipped database: rows saved through et_sysvars_Insert/_Update, found on
        // index 1 (NAME, then RECNUM), where equal names are walked in record order, and deleted.
        [Fact]
        public void TableClassSavesFindsWalksAndDeletesThroughTheShippedProcedures()
        {
            SqlInterface sql = OpenNexus(server, "tableclasses");
            var sysvars = new Sysvars(ref sql);
            sysvars.Open();
            foreach (string name in new[] { "B", "A", "C", "A" })
            {
                sysvars.Clear();
                sysvars.NAME = name;
                sysvars.VALUE = name + sysvars.RECNUM;
                sysvars.Save();
            }
            bool found = false;
            sysvars.Clear();
            sysvars.NAME = "A";
            sysvars.Find(ref found, 1, 1);
            Assert.Equal((true, 2), (found, sysvars.RECNUM));
            var walk = new List<string>();
            for (sysvars.Find(ref found, 5, 1); found; sysvars.Find(ref found, 5, 1)) walk.Add(sysvars.NAME + sysvars.RECNUM);
            Assert.Equal(new[] { "A4", "B1", "C3" }, walk);

            sysvars.Clear();
            sysvars.NAME = "B";
            sysvars.Find(ref found, 3, 1);
            Assert.Equal((true, 4), (found, sysvars.RECNUM));
            sysvars.VALUE = "changed";
            sysvars.Save();
            sysvars.Clear();
            sysvars.RECNUM = 4;
            sysvars.Find(ref found, 1, 0);
            Assert.Equal("changed", sysvars.VALUE);
            sysvars.Delete();
            sysvars.Find(ref found, 1, 0);
            Assert.False(found);
        }

        // Reread opens a transaction on the connection; a query helper run before it ends reads
        // inside it, instead of failing and returning an empty table.
        [Fact]
        public void QueryHelperRunsInsideTheTransactionThatRereadOpened()
        {
            SqlInterface sql = OpenNexus(server, "intransaction");
            var sysvars = new Sysvars(ref sql);
            sysvars.Open();
            sysvars.Clear();
            sysvars.NAME = "A";
            sysvars.Save();
            bool found = false;
            sysvars.Find(ref found, 1, 1);
            sysvars.Reread();
            Assert.Equal("A", sql.SqlGetDataTableFromQuery("SELECT NAME FROM sysvars").Rows[0]["NAME"]);
            sysvars.Unlock();
        }

        // A table whose field layout cannot be read (here NexusFields is gone) does not open.
        [Fact]
        public void TableWhoseLayoutCannotBeReadDoesNotOpen()
        {
            SqlInterface sql = OpenNexus(server, "nolayout");
            using (var c = server.Open("nolayout"))
                new SqlCommand("DROP TABLE NexusFields", c).ExecuteNonQuery();

            Assert.Throws<Exception>(() => new Sysvars(ref sql).Open());
        }

        // syscont is a one-record system table (NexusTables.SystemTable): any find reads RECNUM 1.
        [Fact]
        public void SystemTableFindReadsItsOneRecord()
        {
            SqlInterface sql = OpenNexus(server, "systemtable");
            var syscont = new Syscont(ref sql);
            syscont.Open();
            syscont.Clear();
            syscont.COMPANY = "Harbour Foods";
            syscont.Save();
            syscont.Clear();
            bool found = false;
            syscont.Find(ref found, 5, 0);
            Assert.Equal((true, 1, "Harbour Foods"), (found, syscont.RECNUM, syscont.COMPANY));
        }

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
