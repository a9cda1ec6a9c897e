using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using NexusPosSyncService;
using NexusPosSyncServiceCommon;
using Valtatia.Logging;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The service's plug-in loader (021 Nexus.cs) with the two plug-ins the build places in
    /// Interfaces/NexusPosSyncServiceInterface_v9_5 and _v10 beside the exe.
    /// </summary>
    [Collection("SettingsStore")]
    public class PluginTests : IClassFixture<SqlServerStandInFixture>
    {
        readonly SqlServerStandInFixture server;
        public PluginTests(SqlServerStandInFixture f) { server = f; }

        class ListLog : ILogListener
        {
            public readonly List<string> Messages = new List<string>();
            public LogLevel MinLogLevel { get; set; } = LogLevel.Debug;
            public void WriteEntry(DateTime dtTimestamp, LogLevel llLevel, string strMessage, Exception exException) { lock (Messages) Messages.Add(strMessage); }
        }

        // The version chosen in the settings picks the folder; the plug-in binds to the service's
        // own NexusPosSyncServiceCommon (one copy), and the shift job reaches it: a closed shift
        // that balances is loaded from the till database and cashed up without a back-office login.
        [Theory]
        [InlineData(NexusVersionEnum.Version_9_5, "NexusPosSyncServiceInterface_v9_5")]
        [InlineData(NexusVersionEnum.Version_10, "NexusPosSyncServiceInterface_v10")]
        public void LoaderLoadsThePluginOfTheChosenVersionAndTheShiftJobReachesIt(NexusVersionEnum nvVersion, string strFolder)
        {
            SettingsStore.Instance.NexusVersion = nvVersion;
            NexusInterface niPlugin = Nexus.Instance;

            string strPluginFolder = Path.Combine(Path.GetDirectoryName(typeof(Nexus).Assembly.Location), "Interfaces", strFolder);
            Assert.Equal(strFolder + ".NexusInterfaceImpl", niPlugin.GetType().FullName);
            Assert.Equal(strPluginFolder, Path.GetDirectoryName(niPlugin.GetType().Assembly.Location));
            Assert.False(File.Exists(Path.Combine(strPluginFolder, "NexusPosSyncServiceCommon.dll")));

            // A till database (with the till software's Config table) brought to the shipped schema.
            string strDatabase = "plugin_" + nvVersion;
            server.CreateTillDatabase(strDatabase);
            DatabaseUpgrade.UpgradeDatabasePCS(server.ConnectionString(strDatabase));
            List<Shift> lstShifts;
            using (SqlConnection scConnection = server.Open(strDatabase))
            {
                using (var scCommand = new SqlCommand("INSERT INTO [SalesShift] ([fldSalesShiftOpenDate], [fldSalesShiftCloseDate], [fldSalesShiftComputerName], [fldSalesShiftClosed]) VALUES (GETDATE(), GETDATE(), 'TILL1', 1)", scConnection))
                    scCommand.ExecuteNonQuery();
                lstShifts = Shift.LoadUnsent(scConnection);
            }

            var llLog = new ListLog();
            Log.AddListener(llLog);
            try
            {
                niPlugin.ImportShift(Assert.Single(lstShifts), "nexus1");
            }
            finally
            {
                Log.RemoveListener(llLog);
            }
            Assert.Contains("Nexus - Nothing to cash up, returning succcess.", llLog.Messages);
        }
    }
}
