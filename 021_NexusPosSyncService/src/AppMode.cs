namespace NexusPosSyncService
{
    /// <summary>
    /// What the program runs as, chosen on the command line (see CommandLineArgs).
    /// </summary>
    public enum AppMode
    {
        Service,
        Config,
        Debug
    }
}
