namespace Valtatia.Logging
{
    /// <summary>
    /// Severity of a log entry, and the threshold of a listener (MinLogLevel): a listener takes the
    /// entries at its level and above. Basic passes everything but debug detail.
    /// </summary>
    public enum LogLevel
    {
        Debug = 0,
        Basic = 1,
        Info = 2,
        Warning = 3,
        Error = 4
    }
}
