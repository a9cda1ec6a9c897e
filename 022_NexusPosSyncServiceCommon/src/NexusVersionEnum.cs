/*
 * Enumerates the Nexus versions the code distinguishes. Version_9_5 is the zero default, followed
 * by Version_10 and VersionXXX.
 */
namespace NexusPosSyncServiceCommon
{
    public enum NexusVersionEnum
    {
        Version_9_5,
        Version_10,
        VersionXXX,
    }
}
