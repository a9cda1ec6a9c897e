using System;
using System.ServiceProcess;
using System.Windows.Forms;
using NexusPosSyncServiceCommon;
using Valtatia.Logging;

namespace NexusPosSyncService
{
    /// <summary>
    /// The program's start. With no switch (or -service) it runs the sync daemon as a service,
    /// with -debug the debug window and with -config the settings window; -loglevel NAME sets the
    /// level shown in the debug window's log. The switches come from Main's arguments, because a
    /// service runner's own arguments stand first in the process's command line.
    /// </summary>
    internal static class modMain
    {
        /// <summary>The log file of this run, at the level of the settings (SettingsStore.LogLevel).</summary>
        internal static FileLogListener FileLog { get; private set; }

        [STAThread]
        public static int Main(string[] args)
        {
            // Must be set before the settings are first read (SettingsStore.UseTrain).
            SettingsStore.UseTrain = My.MySettingsProperty.Settings.UseTrain;
            FileLog = new FileLogListener(SettingsStore.ApplicationLogFolder);
            FileLog.MinLogLevel = SettingsStore.Instance.LogLevel;

            CommandLineArgs claArgs;
            try
            {
                claArgs = new CommandLineArgs(args);
            }
            catch (Exception ex)
            {
                Log.LogError("Invalid command line", ex);
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("Usage: NexusPosSyncService.exe [-service | -debug | -config] [-loglevel Debug|Basic|Info|Warning|Error]");
                return 1;
            }

            switch (claArgs.AppMode)
            {
                case AppMode.Service:
                    ServiceBase.Run(new NexusSyncDaemon());
                    break;
                case AppMode.Debug:
                    Application.EnableVisualStyles();
                    using (var frmDebugWindow = new frmDebug())
                    {
                        frmDebugWindow.ScreenLogListener1.MinLogLevel = claArgs.LogLevel;
                        Application.Run(frmDebugWindow);
                    }
                    break;
                case AppMode.Config:
                    Application.EnableVisualStyles();
                    using (var frmConfigWindow = new frmConfig())
                        Application.Run(frmConfigWindow);
                    break;
            }
            return 0;
        }
    }
}
