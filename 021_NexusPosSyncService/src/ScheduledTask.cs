/*
 * Raises Triggered at a fixed interval in UTC, using a one-second polling timer that compares the
 * clock with the next due time. Due times advance from the previous due time rather than from when
 * the tick ran, so the schedule does not drift and missed intervals are caught up one per tick. A
 * handler exception makes the tick retry the same trigger every ten seconds, up to TryLimit
 * attempts. Disabling the task keeps the schedule moving but suppresses the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using Timer = System.Timers.Timer;

namespace NexusPosSyncService
{
    [DefaultEvent("Triggered")]
    public class ScheduledTask : IDisposable
    {
        // Class level declarations
        public delegate void TriggeredEventHandler(object sender, TriggeredEventArgs e);

        private TriggeredEventHandler TriggeredEvent = null;

        private Timer _m_tScheduleTimer;
        private TimeSpan m_tsTriggerInterval;
        private DateTime m_dLastTriggerTimestampUtc;
        private DateTime m_dNextTriggerTimestampUtc;
        private Boolean m_blnDisposed = false;

        private bool _Enabled;
        private int _TryLimit;

        // Events
        public event TriggeredEventHandler Triggered
        {
            // Lock-free subscribe: combine with the current list and publish with CompareExchange,
            // retrying if another thread changed the list in between.
            add
            {
                TriggeredEventHandler oTriggeredHandler;
                TriggeredEventHandler oCurrentHandler = TriggeredEvent;
                do
                {
                    oTriggeredHandler = oCurrentHandler;
                    TriggeredEventHandler oNewHandler = (TriggeredEventHandler)Delegate.Combine(oTriggeredHandler, value);
                    oCurrentHandler = Interlocked.CompareExchange(ref TriggeredEvent, oNewHandler, oTriggeredHandler);
                }
                while ((object)oCurrentHandler != (object)oTriggeredHandler);
            }
            // Unsubscribing uses the same compare-and-retry loop with Delegate.Remove.
            remove
            {
                TriggeredEventHandler oTriggeredHandler;
                TriggeredEventHandler oCurrentHandler = TriggeredEvent;
                do
                {
                    oTriggeredHandler = oCurrentHandler;
                    TriggeredEventHandler oNewHandler = (TriggeredEventHandler)Delegate.Remove(oTriggeredHandler, value);
                    oCurrentHandler = Interlocked.CompareExchange(ref TriggeredEvent, oNewHandler, oTriggeredHandler);
                }
                while ((object)oCurrentHandler != (object)oTriggeredHandler);
            }
        }

        // Properties
        private Timer m_tScheduleTimer
        {
            get => _m_tScheduleTimer;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ElapsedEventHandler oElapsedHandler = m_tScheduleTimer_Elapsed;

                if (_m_tScheduleTimer != null)
                    _m_tScheduleTimer.Elapsed -= oElapsedHandler;

                _m_tScheduleTimer = value;

                if (_m_tScheduleTimer != null)
                    _m_tScheduleTimer.Elapsed += oElapsedHandler;
            }
        }

        public bool Enabled
        {
            get => _Enabled;
            set => _Enabled = value;
        }

        public int TryLimit
        {
            get => _TryLimit;
            set => _TryLimit = value;
        }

        public TimeSpan TriggerInterval
        {
            get => m_tsTriggerInterval;
            set
            {
                // The next due time is recomputed from the last trigger; e.g. last at 10:00 with 1
                // h changed to 15 min at 10:20 gives 10:15, already past, so the next tick fires.
                if (!object.Equals(m_tsTriggerInterval, value))
                {
                    m_tsTriggerInterval = value;
                    m_dNextTriggerTimestampUtc = m_dLastTriggerTimestampUtc + m_tsTriggerInterval;
                }
            }
        }

        // Methods
        public ScheduledTask(TimeSpan tsTriggerInterval, bool blnTriggerNow = false)
        {
            Enabled = true;
            // Number of failed attempts per tick before the tick gives up until the next one.
            TryLimit = 10;
            m_tsTriggerInterval = tsTriggerInterval;
            m_dLastTriggerTimestampUtc = DateTime.UtcNow;
            // Triggering now makes the first one-second tick fire; otherwise the first trigger is
            // one full interval after construction.
            if (blnTriggerNow)
            {
                m_dNextTriggerTimestampUtc = DateTime.UtcNow;
            }
            else
            {
                m_dNextTriggerTimestampUtc = DateTime.UtcNow + tsTriggerInterval;
            }
            m_tScheduleTimer = new Timer(1000D);
            m_tScheduleTimer.Start();
        }

        private void m_tScheduleTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            int nTryCounter = 0;
            // Stopping the timer during the tick keeps ticks from overlapping while handlers run
            // or retries sleep.
            m_tScheduleTimer.Stop();

            while (true)
            {
                try
                {
                    // Example: 5-minute interval, due 10:00, a tick at 10:00:01 fires with 10:00
                    // and sets the next due time to 10:05, not 10:05:01.
                    if (DateTime.Compare(DateTime.UtcNow, m_dNextTriggerTimestampUtc) >= 0)
                    {
                        m_dLastTriggerTimestampUtc = m_dNextTriggerTimestampUtc;
                        if (Enabled)
                        {
                            TriggeredEvent?.Invoke(this, new TriggeredEventArgs(m_dNextTriggerTimestampUtc));
                        }
                        // If a handler throws, this line is skipped, so the next due time stays
                        // the same and the retry raises the event again with the same timestamp.
                        m_dNextTriggerTimestampUtc = m_dLastTriggerTimestampUtc + m_tsTriggerInterval;
                    }
                    break;
                }
                catch (Exception ex)
                {
                    nTryCounter++;
                    // Once TryLimit failures are reached this tick gives up and the timer restarts.
                    if (nTryCounter >= TryLimit)
                    {
                        break;
                    }
                    // With the default TryLimit of 10 a failing tick sleeps nine times, about 90
                    // seconds, before giving up; the next tick one second later finds the trigger
                    // still due.
                    Thread.Sleep(10000);
                }
            }
            m_tScheduleTimer.Start();
        }

        /// <summary>
        /// Runs the handlers on a new STA thread and blocks the caller until they finish; the event
        /// wait and the Join together mean the thread has ended before returning.
        /// </summary>
        private void DispatchTrigger(DateTime dTriggerTime)
        {
            Thread oTriggerDispatcherThread;
            using (AutoResetEvent eDoneEvent = new AutoResetEvent(false))
            {
                oTriggerDispatcherThread = new Thread((ThreadStart)
                    (() =>
                    {
                        TriggeredEvent?.Invoke(this, new TriggeredEventArgs(dTriggerTime));

                        eDoneEvent.Set();
                    }));
                oTriggerDispatcherThread.SetApartmentState(ApartmentState.STA);
                oTriggerDispatcherThread.Start();
                eDoneEvent.WaitOne();
            }
            oTriggerDispatcherThread.Join();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_blnDisposed)
            {
                if (disposing)
                {
                    // Assigning null also detaches the Elapsed handler through the property
                    // setter.
                    if (m_tScheduleTimer != null)
                    {
                        m_tScheduleTimer.Stop();
                        m_tScheduleTimer.Dispose();
                        m_tScheduleTimer = null;
                    }
                }
            }
            m_blnDisposed = true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }
    }
}
