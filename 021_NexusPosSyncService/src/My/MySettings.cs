using System.Configuration;

namespace NexusPosSyncService.My
{
    /// <summary>
    /// The program's application settings (My.Settings), read from NexusPosSyncService.exe.config.
    /// </summary>
    internal sealed class MySettings : ApplicationSettingsBase
    {
        internal static MySettings Default { get; } = (MySettings)Synchronized(new MySettings());

        /// <summary>
        /// Runs against the train settings file and log folder (see SettingsStore.UseTrain).
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseTrain => (bool)this["UseTrain"];
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings => MySettings.Default;
    }
}
