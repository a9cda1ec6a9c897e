using System;
using System.IO;

namespace Valtatia.Logging
{
    /// <summary>
    /// Writes entries to one text file a day (yyyy-MM-dd.log) in a folder, which it creates when
    /// missing. Registers itself with Log when created.
    /// </summary>
    public class FileLogListener : ILogListener
    {
        private readonly object m_oLock = new object();

        public string Folder { get; }

        public LogLevel MinLogLevel { get; set; } = LogLevel.Basic;

        public FileLogListener(string strFolder)
        {
            Folder = strFolder;
            Log.AddListener(this);
        }

        public void WriteEntry(DateTime dtTimestamp, LogLevel llLevel, string strMessage, Exception exException)
        {
            lock (m_oLock)
            {
                Directory.CreateDirectory(Folder);
                File.AppendAllText(Path.Combine(Folder, dtTimestamp.ToString("yyyy-MM-dd") + ".log"),
                    Log.FormatEntry(dtTimestamp, llLevel, strMessage, exException) + Environment.NewLine);
            }
        }
    }
}
