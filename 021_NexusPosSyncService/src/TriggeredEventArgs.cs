/*
 * Carries a trigger's scheduled due time in UTC, which can be earlier than when the handler
 * actually runs.
 */
using System;

namespace NexusPosSyncService
{
    public class TriggeredEventArgs : EventArgs
    {
        // Class level declarations
        private DateTime _TriggerTimestmap;

        // Properties
        public DateTime TriggerTimestmap => _TriggerTimestmap;

        // Methods
        public TriggeredEventArgs(DateTime dtTriggerTimestamp)
        {
            _TriggerTimestmap = dtTriggerTimestamp;
        }
    }
}
