using Microsoft.VisualBasic.ApplicationServices;

namespace NexusPosSyncService.My
{
    /// <summary>
    /// The program's own details (My.Application). Info describes this assembly, also when a
    /// service runner is the process's entry assembly.
    /// </summary>
    internal static class MyProject
    {
        internal static MyApplication Application { get; } = new MyApplication();
    }

    internal sealed class MyApplication
    {
        internal AssemblyInfo Info { get; } = new AssemblyInfo(typeof(MyApplication).Assembly);
    }
}
