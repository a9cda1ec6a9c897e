using System;
using System.IO;

namespace Brarara
{
    /// <summary>
    /// Appends lookup errors and, when SCANFIND$DEBUG is on, the executed commands to Scanfind.log
    /// beside this assembly.
    /// </summary>
    public class ExceptionLog
    {
        public static string LogPath = Path.Combine(Path.GetDirectoryName(typeof(ExceptionLog).Assembly.Location), "Scanfind.log");

        public void WriteScanfindLog(string sMessage)
        {
            try
            {
                File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + sMessage + Environment.NewLine + Environment.NewLine);
            }
            catch (IOException)
            {
                // The log is only a trace; a locked or read-only file must not end the lookup.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
