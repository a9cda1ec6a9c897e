/*
 * Serves named SQL texts from the assembly's embedded resources through one ResourceManager, which
 * is created on first use; each property looks up its key under the optional Culture.
 */
using System.Globalization;
using System.Resources;

namespace NexusPosSyncServiceCommon.My.Resources
{
    /// <summary>
    /// The SQL texts kept in Resources.resx beside this file.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager ms_rmResourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on the first access only, and the same instance is reused afterwards.
                if (ms_rmResourceManager == null)
                    ms_rmResourceManager = new ResourceManager("NexusPosSyncServiceCommon.My.Resources.Resources", typeof(Resources).Assembly);
                return ms_rmResourceManager;
            }
        }

        /// <summary>
        /// When null, GetString falls back to the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetString returns null if the key is absent.
        /// </summary>
        internal static string PCSGradeMerge => ResourceManager.GetString("PCSGradeMerge", Culture);

        internal static string PCSLineSelect => ResourceManager.GetString("PCSLineSelect", Culture);

        internal static string PCSProductExpiryMerge => ResourceManager.GetString("PCSProductExpiryMerge", Culture);

        internal static string PCSProductMerge => ResourceManager.GetString("PCSProductMerge", Culture);
    }
}
