using System;

namespace Valtatia.Logging
{
    /// <summary>
    /// A destination of log entries (the file, the screen). Log hands each entry to every
    /// registered listener whose MinLogLevel the entry reaches.
    /// </summary>
    public interface ILogListener
    {
        LogLevel MinLogLevel { get; set; }

        void WriteEntry(DateTime dtTimestamp, LogLevel llLevel, string strMessage, Exception exException);
    }
}
