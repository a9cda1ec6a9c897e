/*
 * Provides a process-wide NexusInterface implementation loaded at run time from a plug-in assembly
 * matching the Nexus version in SettingsStore. Instance checks the configured version on each
 * access and, when it changed, disposes the old instance if it is IDisposable and loads a new one.
 * LoadInterface picks the version folder, loads a matching DLL, creates the first implementing
 * class and initialises it with the configured INI path.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Remoting;
using NexusPosSyncServiceCommon;

namespace NexusPosSyncService
{
    public class Nexus
    {
        // Class level declarations
        private static Assembly ms_aLoadedAssembly;
        private static NexusInterface ms_niLoadedInstance;
        private static NexusVersionEnum ms_nvLoadedVersion;

        // Properties
        public static NexusInterface Instance
        {
            get
            {
                // Example: switching the setting from Version_9_5 to Version_10 makes the next
                // access drop the 9.5 instance and load from the v10 folder.
                if (SettingsStore.Instance.NexusVersion != ms_nvLoadedVersion)
                {
                    (ms_niLoadedInstance as IDisposable)?.Dispose();
                    ms_niLoadedInstance = null;
                    ms_aLoadedAssembly = null;
                }
                if (ms_niLoadedInstance == null)
                {
                    LoadInterface();
                }
                return ms_niLoadedInstance;
            }
        }

        // Methods
        private static void LoadInterface()
        {
            // Plug-ins are looked up under an Interfaces folder beside the running assembly.
            string strAssemblyPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string strInterfacePath;
            switch (SettingsStore.Instance.NexusVersion)
            {
                case NexusVersionEnum.Version_9_5:
                    // Locate interface using version 9.5.x of the Nexus PosSyncService Interface
                    strInterfacePath = System.IO.Path.Combine(strAssemblyPath, "Interfaces", "NexusPosSyncServiceInterface_v9_5");
                    break;
                case NexusVersionEnum.Version_10:
                    // Locate interface using version 10.x.x of the Nexus PosSyncService Interface
                    strInterfacePath = System.IO.Path.Combine(strAssemblyPath, "Interfaces", "NexusPosSyncServiceInterface_v10");
                    break;
                default:
                    throw new NexusException(string.Format("Unknown Nexus version {0}", SettingsStore.Instance.NexusVersion));
            }
            // Directory.GetFiles throws if the version folder is missing; if several DLLs match,
            // only the first returned is used.
            string strInterfaceAssemblyPathname = Directory.GetFiles(strInterfacePath, "NexusPosSyncServiceInterface*.dll").FirstOrDefault();
            if (strInterfaceAssemblyPathname is null)
            {
                throw new NexusException(string.Format("Nexus interface was not found at the path {0}", strInterfacePath));
            }

            ms_aLoadedAssembly = Assembly.LoadFrom(strInterfaceAssemblyPathname);

            // Sniff the assembly types looking for the Nexus PosSyncService Interface.
            foreach (Type t in ms_aLoadedAssembly.GetTypes())
            {
                if (t.IsClass && typeof(NexusInterface).IsAssignableFrom(t))
                {
                    ms_niLoadedInstance = (NexusInterface)Activator.CreateInstance(t);
                    break;
                }
            }

            if (ms_niLoadedInstance is null)
            {
                throw new NexusException(string.Format("Nexus interface failed to load from {0}", strInterfaceAssemblyPathname));
            }

            try
            {
                ms_niLoadedInstance.Initialize(SettingsStore.Instance.NexusINIPath);
            }
            catch
            {
                // Clearing the instance on a failed Initialize makes the next Instance access
                // repeat the whole load instead of returning a half-initialised object.
                ms_niLoadedInstance = null;
                throw;
            }
            // The version is recorded only after a successful load.
            ms_nvLoadedVersion = SettingsStore.Instance.NexusVersion;
        }
    }
}
