/*
 * Wraps a System.Diagnostics TraceSource that sends leveled messages to a text log file, the
 * Application event log, or both. A constructor builds the source, removes its default listener,
 * maps an integer level to a SourceLevels threshold and attaches listeners chosen by LoggingType.
 * Each write method tags its message with either a caller-given event id or the instance default,
 * and closes the source after every call.
 */
namespace Brarara
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// logging class
    /// </summary>
    public class ObneTo
    {
        /// <summary>
        /// Event id used by the write overloads without an id and by WriteException; the
        /// five-argument constructor replaces it.
        /// </summary>
        private int DefaultEventId = 12016;

        /// <summary>
        /// Public, so callers can add listeners or change the switch level after construction.
        /// </summary>
        public TraceSource mySource;

        /// <summary>
        /// Example: ("App", "svc", 3, LoggingType.ToTextFile) gives an Information threshold and
        /// writes only to svc.log.
        /// </summary>
        public ObneTo(string Name, string LogFileName, int LogLevel, LoggingType LogType)
        {
            this.mySource = new TraceSource(Name);
            this.mySource.Switch = new SourceSwitch("sourceSwitch");
            // Removing the "Default" listener keeps messages from also going to the
            // DefaultTraceListener.
            this.mySource.Listeners.Remove("Default");

            // Path.Combine with one argument returns it unchanged, so a relative name resolves
            // against the current directory.
            TextWriterTraceListener textFileListener = new TextWriterTraceListener(Path.Combine(LogFileName + ".log"));

            // Both listeners are built every time, but only the ones added below receive output.
            EventLogTraceListener eventLogListener = new EventLogTraceListener("Application");

            this.mySource.Switch.Level = LoglevelAttribute(LogLevel);

            switch (LogType)
            {
                case LoggingType.ToEventlog:
                    this.mySource.Listeners.Add(eventLogListener);
                    break;

                case LoggingType.ToTextFile:
                    this.mySource.Listeners.Add(textFileListener);
                    break;

                case LoggingType.ToBoth:
                    this.mySource.Listeners.Add(textFileListener);
                    this.mySource.Listeners.Add(eventLogListener);
                    break;

                // An int cast to LoggingType outside the three members falls here and behaves like
                // ToBoth.
                default:
                    this.mySource.Listeners.Add(textFileListener);
                    this.mySource.Listeners.Add(eventLogListener);
                    break;
            }
        }

        /// <summary>
        /// Defaults to the file "ObneTo.log", a Warning threshold and both targets.
        /// </summary>
        public ObneTo(string Name)
            : this(Name, "ObneTo", 2, LoggingType.ToBoth)
        {
        }

        /// <summary>
        /// Same setup as the four-argument constructor, but it first stores EventId as the default
        /// for later writes.
        /// </summary>
        public ObneTo(string Name, string LogFileName, int LogLevel, LoggingType LogType, int EventId)
        {
            this.DefaultEventId = EventId;
            this.mySource = new TraceSource(Name);
            this.mySource.Switch = new SourceSwitch("sourceSwitch");
            this.mySource.Listeners.Remove("Default");

            TextWriterTraceListener textFileListener = new TextWriterTraceListener(System.IO.Path.Combine(LogFileName + ".log"));

            EventLogTraceListener eventLogListener = new EventLogTraceListener("Application");

            this.mySource.Switch.Level = LoglevelAttribute(LogLevel);

            switch (LogType)
            {
                case LoggingType.ToEventlog:
                    this.mySource.Listeners.Add(eventLogListener);
                    break;

                case LoggingType.ToTextFile:
                    this.mySource.Listeners.Add(textFileListener);
                    break;

                case LoggingType.ToBoth:
                    this.mySource.Listeners.Add(textFileListener);
                    this.mySource.Listeners.Add(eventLogListener);
                    break;

                default:
                    this.mySource.Listeners.Add(textFileListener);
                    this.mySource.Listeners.Add(eventLogListener);
                    break;
            }
        }

        public enum LoggingType : int
        {
            ToEventlog,
            ToTextFile,
            ToBoth
        }

        /// <summary>
        /// Maps 0 to 4 onto rising thresholds; any other value, such as -1 or 7, falls back to
        /// Error. Example: 2 yields Warning, so Critical, Error and Warning pass while Information
        /// and Verbose are dropped.
        /// </summary>
        private SourceLevels LoglevelAttribute(int LevelLogged)
        {
            switch (LevelLogged)
            {
                case 0:
                    return SourceLevels.Off;

                case 1:
                    return SourceLevels.Error;

                case 2:
                    return SourceLevels.Warning;

                case 3:
                    return SourceLevels.Information;

                case 4:
                    return SourceLevels.Verbose;

                default:
                    return SourceLevels.Error;
            }
        }

        /// <summary>
        /// Logs at Error level with the default id and no timestamp prefix, unlike the other write
        /// methods.
        /// </summary>
        public void WriteException(Exception ex)
        {
            string newLine = Environment.NewLine;
            StackTrace trace = new StackTrace(ex, true);
            // Frame 0 of a StackTrace built from the exception is the frame where it was thrown;
            // the line number is 0 when no file information is available.
            String st = ex.ToString() + " Method =" + trace.GetFrame(0).GetMethod().Name + newLine + "Line No:" + trace.GetFrame(0).GetFileLineNumber().ToString();
            this.mySource.TraceEvent(TraceEventType.Error, DefaultEventId, st);
            // TraceSource.Close flushes and closes every attached listener, so each entry is
            // written out before the method returns.
            this.mySource.Close();
        }

        public void WriteWarning(String WarningStr, int EventId)
        {
            // The message is the current local time in the current culture's default format, a
            // colon, a tab, then the text.
            this.mySource.TraceEvent(TraceEventType.Warning, EventId, String.Format("{0}: \t {1}", DateTime.Now, WarningStr));
            this.mySource.Close();
        }

        public void WriteWarning(String WarningStr)
        {
            this.mySource.TraceEvent(TraceEventType.Warning, DefaultEventId, String.Format("{0}: \t {1}", DateTime.Now, WarningStr));
            this.mySource.Close();
        }

        /// <summary>
        /// Critical passes every threshold except level 0, which turns logging off.
        /// </summary>
        public void WriteCritical(String CriticalStr, int EventId)
        {
            this.mySource.TraceEvent(TraceEventType.Critical, EventId, String.Format("{0}: \t {1}", DateTime.Now, CriticalStr));
            this.mySource.Close();
        }

        public void WriteCritical(String CriticalStr)
        {
            this.mySource.TraceEvent(TraceEventType.Critical, DefaultEventId, String.Format("{0}: \t {1}", DateTime.Now, CriticalStr));
            this.mySource.Close();
        }

        /// <summary>
        /// Emitted only when the level is 3 or 4.
        /// </summary>
        public void WriteInformation(String InfomationStr, int EventId)
        {
            this.mySource.TraceEvent(TraceEventType.Information, EventId, String.Format("{0}: \t {1}", DateTime.Now, InfomationStr));
            this.mySource.Close();
        }

        public void WriteInformation(String InformationStr)
        {
            this.mySource.TraceEvent(TraceEventType.Information, DefaultEventId, String.Format("{0}: \t {1}", DateTime.Now, InformationStr));
            this.mySource.Close();
        }

        /// <summary>
        /// Emitted only at level 4, the Verbose threshold.
        /// </summary>
        public void WriteVersbose(String VerboseStr, int EventId)
        {
            this.mySource.TraceEvent(TraceEventType.Verbose, EventId, String.Format("{0}: \t {1}", DateTime.Now, VerboseStr));
            this.mySource.Close();
        }

        public void WriteVersbose(String VerboseStr)
        {
            this.mySource.TraceEvent(TraceEventType.Verbose, DefaultEventId, String.Format("{0}: \t {1}", DateTime.Now, VerboseStr));
            this.mySource.Close();
        }
    }
}
