/*
 * Sends each LogDebug, LogInfo, LogWarning or LogError call to a shared, lock-guarded list of
 * listeners, taking one timestamp per call so that every listener records the same time.
 * AddListener and RemoveListener may be called from any thread. FormatEntry gives the line layout
 * that both the file listener and the screen listener use.
 */
using System;
using System.Collections.Generic;

namespace Valtatia.Logging
{
    /// <summary>
    /// The program's log: each call is handed to the registered listeners. A listener that fails
    /// never stops the caller.
    /// </summary>
    public static class Log
    {
        private static readonly List<ILogListener> ms_lstListeners = new List<ILogListener>();

        public static void AddListener(ILogListener llListener)
        {
            lock (ms_lstListeners)
            {
                // Adding a listener that is already in the list does nothing, so one destination
                // does not receive the same entry twice.
                if (!ms_lstListeners.Contains(llListener))
                    ms_lstListeners.Add(llListener);
            }
        }

        public static void RemoveListener(ILogListener llListener)
        {
            lock (ms_lstListeners)
                ms_lstListeners.Remove(llListener);
        }

        public static void LogDebug(string strMessage, Exception exException = null) => Write(LogLevel.Debug, strMessage, exException);

        public static void LogInfo(string strMessage, Exception exException = null) => Write(LogLevel.Info, strMessage, exException);

        public static void LogWarning(string strMessage, Exception exException = null) => Write(LogLevel.Warning, strMessage, exException);

        public static void LogError(string strMessage, Exception exException = null) => Write(LogLevel.Error, strMessage, exException);

        private static void Write(LogLevel llLevel, string strMessage, Exception exException)
        {
            ILogListener[] allListeners;
            // The list is copied under the lock so that the listeners run outside it. A slow write
            // then does not hold up other threads, and a listener may add or remove listeners
            // while the loop runs without breaking it.
            lock (ms_lstListeners)
                allListeners = ms_lstListeners.ToArray();
            DateTime dtNow = DateTime.Now;
            foreach (ILogListener llListener in allListeners)
            {
                // Levels compare by their numbers: a listener at Basic (1) skips Debug (0) but
                // takes Info (2) and anything higher.
                if (llLevel < llListener.MinLogLevel)
                    continue;
                try
                {
                    llListener.WriteEntry(dtNow, llLevel, strMessage, exException);
                }
                catch
                {
                    // Logging must not break the caller.
                }
            }
        }

        /// <summary>One line of text for an entry, followed by the exception when there is one.</summary>
        public static string FormatEntry(DateTime dtTimestamp, LogLevel llLevel, string strMessage, Exception exException)
        {
            string strLine = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", dtTimestamp, llLevel, strMessage);
            if (exException != null)
                strLine += Environment.NewLine + exException.ToString();
            return strLine;
        }
    }
}
