/*
 * Base for a Windows service whose real work starts only once every configured SQL Server database
 * answers a trivial query. The constructor starts a startup timer that probes the databases each
 * time it fires. On success it calls the subclass's OnDaemonStart and discards the timer;
 * otherwise it re-arms for another try ten seconds later. Before startup, pause, continue and stop
 * only stop or restart that timer; after it they reach the subclass hooks. Stop goes through
 * Dispose.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Timers;
using Valtatia.Logging;

namespace NexusPosSyncService
{
    public abstract class DaemonBase : ServiceBase
    {
        // Class level declarations
        private System.ComponentModel.IContainer m_icComponents;
        private bool m_blnCanPauseAndContinue;
        private string m_strServiceName;
        private readonly string[] m_astrConnectionStrings;
        private Timer _m_tStartup;
        /// <summary>
        /// Set only after OnDaemonStart returns without throwing; it decides whether pause,
        /// continue and stop reach the subclass hooks or just the startup timer.
        /// </summary>
        private bool m_blnIsStarted = false;
        private Boolean m_blnDisposed = false;

        // Properties
        private Timer m_tStartup
        {
            get => _m_tStartup;
            // Swapping the timer moves the Elapsed subscription from the old timer to the new one,
            // so assigning null also unhooks the handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ElapsedEventHandler oElapsedHandler = m_tStartup_Elapsed;

                if (_m_tStartup != null)
                    _m_tStartup.Elapsed -= oElapsedHandler;

                _m_tStartup = value;

                if (_m_tStartup != null)
                    _m_tStartup.Elapsed += oElapsedHandler;
            }
        }

        // Methods
        public DaemonBase(bool blnCanPauseAndContinue, string strServiceName, string[] astrConnectionStrings) : base()
        {
            try
            {
                m_blnCanPauseAndContinue = blnCanPauseAndContinue;
                m_strServiceName = strServiceName;
                m_astrConnectionStrings = astrConnectionStrings;
                InitializeComponent();
                Log.LogInfo("Deamon starting...");

                // The first probe runs 100 ms after construction; later retries use the 10-second
                // interval set in the Elapsed handler.
                m_tStartup = new Timer(100.0);
                m_tStartup.Start();
            }
            catch (Exception ex)
            {
                Log.LogError("Failed to start service", ex);
                throw;
            }
        }

        private void InitializeComponent()
        {
            this.CanPauseAndContinue = m_blnCanPauseAndContinue;
            this.ServiceName = m_strServiceName;
        }

        protected override void OnPause()
        {
            if (m_blnIsStarted)
            {
                OnDaemonPause();
            }
            else
            {
                m_tStartup.Stop();
            }
        }

        protected override void OnContinue()
        {
            if (m_blnIsStarted)
            {
                OnDaemonResume();
            }
            else
            {
                m_tStartup.Start();
            }
        }

        /// <summary>
        /// Stopping the service stops the startup polling, or the daemon once it has started
        /// (see Dispose).
        /// </summary>
        protected override void OnStop()
        {
            Dispose();
        }

        protected abstract void OnDaemonStart();

        protected abstract void OnDaemonPause();

        protected abstract void OnDaemonResume();

        protected abstract void OnDaemonStop();

        private void m_tStartup_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The timer is stopped while probing so a slow probe, up to 5 seconds per
                // database, cannot overlap the next tick.
                m_tStartup.Stop();
                if (TestDatabasesOnline())
                {
                    Log.LogInfo("Connection to database succeeded; completing startup process");
                    OnDaemonStart();
                    m_blnIsStarted = true;
                }
            }
            catch (Exception ex)
            {
                // Just ignore the exception and try again.
            }
            finally
            {
                // If a database was unreachable or OnDaemonStart threw, the flag stays false and
                // probing resumes every 10 seconds; after success the timer is no longer needed.
                if (!m_blnIsStarted)
                {
                    m_tStartup.Interval = 10000.0;
                    m_tStartup.Start();
                }
                else
                {
                    m_tStartup.Dispose();
                    m_tStartup = null;
                }
            }
        }

        private bool TestDatabasesOnline()
        {
            // Stops at the first database that fails; an empty list counts as all online.
            foreach (var strConnectionString in m_astrConnectionStrings)
            {
                if (!TestDatabaseOnline(strConnectionString))
                {
                    return false;
                }
            }
            return true;
        }

        private bool TestDatabaseOnline(string strConnectionString)
        {
            bool blnTestDatabaseOnline;

            try
            {
                SqlConnectionStringBuilder oConnectionStringBuilder = new SqlConnectionStringBuilder(strConnectionString);
                // No connect retries and a 5-second connect timeout keep each probe short.
                oConnectionStringBuilder.ConnectRetryCount = 0;
                oConnectionStringBuilder.ConnectTimeout = 5;
                using (SqlConnection oConnection = new SqlConnection(oConnectionStringBuilder.ConnectionString))
                {
                    oConnection.Open();
                    using (SqlCommand oCommand = new SqlCommand("SELECT 1", oConnection))
                    {
                        oCommand.ExecuteScalar();
                    }
                    oConnection.Close();
                }
                blnTestDatabaseOnline = true;
            }
            catch
            {
                // Any failure, including a connection string the builder rejects, counts as
                // offline.
                blnTestDatabaseOnline = false;
            }
            return blnTestDatabaseOnline;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The flag makes repeated calls do nothing beyond the base call.
                if (!m_blnDisposed)
                {
                    if (disposing)
                    {
                        if (m_tStartup != null)
                        {
                            m_tStartup.Stop();
                            m_tStartup.Dispose();
                            m_tStartup = null;
                        }

                        // OnDaemonStop runs only if startup completed, so a subclass never sees a
                        // stop without a matching start.
                        if (m_blnIsStarted)
                        {
                            OnDaemonStop();
                            m_blnIsStarted = false;
                        }

                        if (m_icComponents != null)
                        {
                            m_icComponents.Dispose();
                        }
                        Log.LogInfo("Service daemon stopped");
                    }
                    m_blnDisposed = true;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
