using System;
using System.Windows.Forms;

namespace Valtatia.Logging
{
    /// <summary>
    /// A list on a form that shows the log as it is written, newest line last. It listens while
    /// its window exists; entries from other threads are passed to the UI thread.
    /// </summary>
    public class ScreenLogListener : ListBox, ILogListener
    {
        public LogLevel MinLogLevel { get; set; } = LogLevel.Debug;

        public ScreenLogListener()
        {
            IntegralHeight = false;
            HorizontalScrollbar = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Log.AddListener(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Log.RemoveListener(this);
            base.OnHandleDestroyed(e);
        }

        public void WriteEntry(DateTime dtTimestamp, LogLevel llLevel, string strMessage, Exception exException)
        {
            string strLine = Log.FormatEntry(dtTimestamp, llLevel, strMessage, exException).Replace(Environment.NewLine, " | ");
            if (InvokeRequired)
                BeginInvoke(new Action<string>(AddLine), strLine);
            else
                AddLine(strLine);
        }

        private void AddLine(string strLine)
        {
            TopIndex = Items.Add(strLine);
        }
    }
}
