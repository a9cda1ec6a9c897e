using System;
using System.IO;
using System.Reflection;
using System.Threading;
using NexusPosSyncService;
using NexusPosSyncServiceCommon;
using Valtatia.Logging;
using Xunit;

namespace Tests
{
    [Collection("Service settings")]
    public class ServiceTests
    {
        // The program's switches, as Main hands them on: the mode and the screen log level.
        [Fact]
        public void CommandLineChoosesModeAndLogLevel()
        {
            var claDefault = new CommandLineArgs(new string[0]);
            Assert.Equal(AppMode.Service, claDefault.AppMode);
            Assert.Equal(LogLevel.Info, claDefault.LogLevel);

            var claDebug = new CommandLineArgs(new[] { "-config", "/DEBUG", "-loglevel", "warning" });
            Assert.Equal(AppMode.Debug, claDebug.AppMode);
            Assert.Equal(LogLevel.Warning, claDebug.LogLevel);
        }

        [Theory]
        [InlineData("-nonsense")]
        [InlineData("-loglevel")]
        public void CommandLineRejectsUnknownOrIncompleteSwitch(string strArg)
        {
            Assert.Throws<ApplicationException>(() => new CommandLineArgs(new[] { "-debug", strArg }));
        }

        // Settings go to the train file (UseTrain), so the live settings.xml stays as it is.
        [Fact]
        public void SettingsSurviveSaveAndLoad()
        {
            SettingsStore.UseTrain = true;
            string strFile = Path.Combine(SettingsStore.ApplicationDataFolder, "settings_train.xml");
            try
            {
                ReloadSettings();
                SettingsStore.Instance.ConnectionString = "Data Source=127.0.0.1;Initial Catalog=PCS";
                SettingsStore.Instance.ScheduleSaleSync = TimeSpan.FromMinutes(7);
                SettingsStore.Instance.ScheduleCustomerSync = TimeSpan.FromMinutes(45);
                SettingsStore.Instance.NexusTerminalUsers.Add(new SettingsTerminalUser { Name = "TILL1", NexusUsername = "nexus1" });
                SettingsStore.Instance.SaveSettings();

                // A damaged settings file falls back to the backup written by the same save, and
                // is restored from it, so the next start loads the same values.
                File.WriteAllText(strFile, "<SettingsStore><Broken");
                ReloadSettings();
                Assert.Equal(TimeSpan.FromMinutes(7), SettingsStore.Instance.ScheduleSaleSync);
                ReloadSettings();

                Assert.Equal("Data Source=127.0.0.1;Initial Catalog=PCS", SettingsStore.Instance.ConnectionString);
                Assert.Equal(TimeSpan.FromMinutes(7), SettingsStore.Instance.ScheduleSaleSync);
                Assert.Equal(TimeSpan.FromMinutes(45), SettingsStore.Instance.ScheduleCustomerSync);
                Assert.Equal("nexus1", Assert.Single(SettingsStore.Instance.NexusTerminalUsers).NexusUsername);
            }
            finally
            {
                File.Delete(strFile);
                File.Delete(Path.Combine(SettingsStore.ApplicationDataFolder, "settings_train_backup.xml"));
                ReloadSettings();
                SettingsStore.UseTrain = false;
            }
        }

        private static void ReloadSettings()
        {
            typeof(SettingsStore).GetField("ms_ssSettings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        // As the daemon's schedules: a task due now fires on the first tick; a disabled one does not.
        [Fact]
        public void ScheduledTaskFiresWhenDueAndEnabled()
        {
            using (var evtFired = new ManualResetEventSlim())
            using (var stTask = new ScheduledTask(TimeSpan.FromMinutes(5), true))
            {
                stTask.Triggered += (sender, e) => evtFired.Set();
                Assert.True(evtFired.Wait(TimeSpan.FromSeconds(5)));
            }

            using (var evtFired = new ManualResetEventSlim())
            using (var stTask = new ScheduledTask(TimeSpan.FromMinutes(5), true) { Enabled = false })
            {
                stTask.Triggered += (sender, e) => evtFired.Set();
                Assert.False(evtFired.Wait(TimeSpan.FromSeconds(2.5)));
            }
        }

        // A handler that keeps failing: after TryLimit failures the tick gives up and the timer
        // ticks on, one try a second, rather than retrying without end in the same tick.
        [Fact]
        public void ScheduledTaskGivesUpATickAfterTryLimitFailures()
        {
            int intCalls = 0;
            bool blnFail = true;
            using (var stTask = new ScheduledTask(TimeSpan.FromMinutes(5), true) { TryLimit = 1 })
            {
                stTask.Triggered += (sender, e) => { Interlocked.Increment(ref intCalls); if (blnFail) throw new ApplicationException("failed"); };
                Thread.Sleep(2500);
                blnFail = false;
                Assert.InRange(intCalls, 1, 3);
            }
        }
    }
}
