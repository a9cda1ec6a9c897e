/*
 * Runs a background service that keeps a POS database and a Nexus database in step on four
 * separate schedules: sales and shifts are sent to Nexus, while products (with their specials) and
 * customers are pulled from it. OnDaemonStart upgrades the POS database and then builds one
 * ScheduledTask per job. Each task's property setter wires its Triggered event to the matching
 * handler, so assigning or nulling a task is what connects or disconnects it. Pause and resume
 * only toggle Enabled, while stop disposes the tasks and clears them. Every handler opens its own
 * SqlConnections for each run, reads its settings from SettingsStore.Instance at that moment, and
 * catches and logs its own exceptions instead of letting them reach the scheduler.
 */
using System;
using System.Runtime.CompilerServices;
using Valtatia.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using NexusPosSyncServiceCommon;

namespace NexusPosSyncService;

public class NexusSyncDaemon : DaemonBase
{
    /// <summary>
    /// Backing fields for the four tasks. The code here only assigns them through the m_st
    /// properties below, whose setters move the Triggered subscription along with the value.
    /// </summary>
    private ScheduledTask _m_stSaleSync;
    private ScheduledTask _m_stShiftSync;
    private ScheduledTask _m_stProductSync;
    private ScheduledTask _m_stCustomerSync;

    private ScheduledTask m_stSaleSync
    {
        get { return _m_stSaleSync; }
        // Synchronized locks on this instance for the setter, so two assignments can't interleave
        // their unhook and hook steps.
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // A fresh delegate is built on each call. Removing it from the old task still works
            // because delegates compare equal when their target and method match.
            var oTriggeredHandler = new ScheduledTask.TriggeredEventHandler(m_stSaleSync_Triggered);
            if (_m_stSaleSync is not null)
            {
                _m_stSaleSync.Triggered -= oTriggeredHandler;
            }

            // When value is null, as in OnDaemonStop, the old task is unhooked and nothing new is
            // hooked.
            _m_stSaleSync = value;
            if (_m_stSaleSync is not null)
            {
                _m_stSaleSync.Triggered += oTriggeredHandler;
            }
        }
    }

    /// <summary>
    /// Same unhook-then-hook setter as m_stSaleSync, routing Triggered to m_stShiftSync_Triggered.
    /// </summary>
    private ScheduledTask m_stShiftSync
    {
        get { return _m_stShiftSync; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            var oTriggeredHandler = new ScheduledTask.TriggeredEventHandler(m_stShiftSync_Triggered);
            if (_m_stShiftSync is not null)
            {
                _m_stShiftSync.Triggered -= oTriggeredHandler;
            }

            _m_stShiftSync = value;
            if (_m_stShiftSync is not null)
            {
                _m_stShiftSync.Triggered += oTriggeredHandler;
            }
        }
    }

    /// <summary>
    /// Same unhook-then-hook setter, routing Triggered to m_stProductSync_Triggered.
    /// </summary>
    private ScheduledTask m_stProductSync
    {
        get { return _m_stProductSync; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            var oTriggeredHandler = new ScheduledTask.TriggeredEventHandler(m_stProductSync_Triggered);
            if (_m_stProductSync is not null)
            {
                _m_stProductSync.Triggered -= oTriggeredHandler;
            }

            _m_stProductSync = value;
            if (_m_stProductSync is not null)
            {
                _m_stProductSync.Triggered += oTriggeredHandler;
            }
        }
    }

    /// <summary>
    /// Same unhook-then-hook setter, routing Triggered to m_stCustomerSync_Triggered.
    /// </summary>
    private ScheduledTask m_stCustomerSync
    {
        get { return _m_stCustomerSync; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            var oTriggeredHandler = new ScheduledTask.TriggeredEventHandler(m_stCustomerSync_Triggered);
            if (_m_stCustomerSync is not null)
            {
                _m_stCustomerSync.Triggered -= oTriggeredHandler;
            }

            _m_stCustomerSync = value;
            if (_m_stCustomerSync is not null)
            {
                _m_stCustomerSync.Triggered += oTriggeredHandler;
            }
        }
    }

    /// <summary>
    /// Passes the service name and both connection strings to the base class. The settings are read
    /// once, when the daemon is constructed.
    /// </summary>
    public NexusSyncDaemon()
        : base(true, "NexusPosSyncService", new[] { SettingsStore.Instance.ConnectionString, SettingsStore.Instance.NexusConnectionString })
    {
    }

    protected override void OnDaemonStart()
    {
        // The upgrade runs before any task exists, so no handler can fire first; if it throws, the
        // tasks are never created.
        UpgradeDatabases();
        // The enable setting goes both to the constructor and to Enabled. A task whose schedule is
        // switched off is still created, so OnDaemonResume can enable it later without rebuilding
        // it.
        m_stSaleSync = new ScheduledTask(SettingsStore.Instance.ScheduleSaleSync, SettingsStore.Instance.NexusSyncEnableSaleExportSchedule) { Enabled = SettingsStore.Instance.NexusSyncEnableSaleExportSchedule };
        m_stShiftSync = new ScheduledTask(SettingsStore.Instance.ScheduleShiftSync, SettingsStore.Instance.NexusSyncEnableShiftExportSchedule) { Enabled = SettingsStore.Instance.NexusSyncEnableShiftExportSchedule };
        m_stProductSync = new ScheduledTask(SettingsStore.Instance.ScheduleProductSync, SettingsStore.Instance.NexusSyncEnableProductImportSchedule) { Enabled = SettingsStore.Instance.NexusSyncEnableProductImportSchedule };
        m_stCustomerSync = new ScheduledTask(SettingsStore.Instance.ScheduleCustomerSync, SettingsStore.Instance.NexusSyncEnableCustomerImportSchedule) { Enabled = SettingsStore.Instance.NexusSyncEnableCustomerImportSchedule };
    }

    protected override void OnDaemonPause()
    {
        // Pausing only disables the tasks; they stay subscribed and undisposed so resume can reuse
        // them.
        m_stSaleSync.Enabled = false;
        m_stShiftSync.Enabled = false;
        m_stProductSync.Enabled = false;
        m_stCustomerSync.Enabled = false;
    }

    protected override void OnDaemonResume()
    {
        // The enable flags are read again at resume time rather than restored from before the
        // pause, so the current settings decide which jobs run.
        m_stSaleSync.Enabled = SettingsStore.Instance.NexusSyncEnableSaleExportSchedule;
        m_stShiftSync.Enabled = SettingsStore.Instance.NexusSyncEnableShiftExportSchedule;
        m_stProductSync.Enabled = SettingsStore.Instance.NexusSyncEnableProductImportSchedule;
        m_stCustomerSync.Enabled = SettingsStore.Instance.NexusSyncEnableCustomerImportSchedule;
    }

    protected override void OnDaemonStop()
    {
        // The ?. skips a task that was never assigned. Setting the property to null afterwards
        // also unhooks its Triggered handler.
        m_stSaleSync?.Dispose();
        m_stSaleSync = null;
        m_stShiftSync?.Dispose();
        m_stShiftSync = null;
        m_stProductSync?.Dispose();
        m_stProductSync = null;
        m_stCustomerSync?.Dispose();
        m_stCustomerSync = null;
    }

    /// <summary>
    /// Sends every unsent POS sale to Nexus. The terminal name picks the Nexus user, and a
    /// SaleStateTracker records how far the sale and refund uploads got. A sale is flagged Exported
    /// only when both parts reach FullyUploaded, so anything less is loaded again on the next
    /// trigger.
    /// </summary>
    private void m_stSaleSync_Triggered(object sender, TriggeredEventArgs e)
    {
        try
        {
            // Built once per run, so terminal-user changes in settings apply from the next
            // trigger.
            var terminals = GetTerminalUsers();

            using (var conn = new SqlConnection(SettingsStore.Instance.ConnectionString))
            {
                conn.Open();

                // Get list of sales that are currently unsent.
                var unsentList = Sale.LoadUnsent(conn, SettingsStore.Instance.TaxRate);
                // Trackers are keyed by SaleID and hold the upload states saved by earlier runs.
                var stateTrackers = SaleStateTracker.Load(unsentList); // Get previous states.

                // Attempt to send unsent sales.
                if (unsentList.Count > 0)
                {
                    Log.LogDebug("Exporting " + Conversions.ToString(unsentList.Count) + " sales.");

                    // Each sale has its own try, so one failing sale is logged and the loop moves
                    // on to the next.
                    foreach (Sale sale in unsentList)
                    {
                        Log.LogInfo("Exporting SaleID " + Conversions.ToString(sale.SaleID) + "...");

                        // Starts false, so an exception before the finally block below leaves the
                        // sale unsent.
                        var markSaleAsExported = false;

                        try
                        {
                            // Get terminal.
                            // If unavailable, or no user configured, skip.
                            // Only the first 5 characters are stored.  Unable to ID original terminal if longer.

                            if (terminals.ContainsKey(sale.TerminalName.ToLower()))
                            {
                                // Get or create sale state tracker.
                                SaleStateTracker stateTracker;
                                // Reuses a tracker loaded from earlier runs so ImportSale receives
                                // the states recorded then. A new tracker is added to the
                                // dictionary, so a repeated SaleID in the same list shares it.
                                if (stateTrackers.ContainsKey(sale.SaleID))
                                {
                                    stateTracker = stateTrackers[sale.SaleID];
                                }
                                else
                                {
                                    stateTracker = new SaleStateTracker(sale.SaleID);
                                    stateTrackers.Add(sale.SaleID, stateTracker);
                                }

                                var nexusLog = new NexusLog();

                                try
                                {
                                    // The lowercased terminal name maps to the Nexus username used
                                    // for this sale.
                                    Nexus.Instance.ImportSale(sale, stateTracker, nexusLog, terminals[sale.TerminalName.ToLower()]);
                                }
                                catch
                                {
                                    // Records the failure log and rethrows. The per-sale catch
                                    // then logs the error, and SaveSuccess below is skipped.
                                    nexusLog.SaveFailure();
                                    throw;
                                }
                                finally
                                {
                                    // Mark complete if both sale and refund are now sent.
                                    markSaleAsExported = stateTracker.SaleUploadState == PosUploadState.FullyUploaded
                                                         && stateTracker.RefundUploadState == PosUploadState.FullyUploaded;
                                    // The flag and the tracker state are computed in finally, so
                                    // partial progress is saved even when ImportSale throws. If
                                    // both parts were fully uploaded before the exception, the sale is
                                    // still marked exported below.
                                    stateTracker.Save(); // Save to the database.
                                }

                                // Save a log.
                                if (SettingsStore.Instance.NexusSuccessExportEnable)
                                {
                                    // Reached only when ImportSale returned without throwing.
                                    nexusLog.SaveSuccess();
                                }
                            }
                            else
                            {
                                // Log a warning instead of a full on error, because it may just not be a Nexus site.
                                Log.LogWarning("Failed to export SaleID " + Conversions.ToString(sale.SaleID)
                                               + ": No Nexus user configured for terminal.");
                            }
                        }
                        catch (Exception ex)
                        {
                            // Swallowing the exception here keeps the loop going to the next sale.
                            Log.LogError("General failure exporting sale", ex);
                        }

                        // Mark the sale as exported (if completely sent).
                        if (markSaleAsExported)
                        {
                            // Exported is set only when both the sale and the refund are fully uploaded.
                            // Otherwise the sale is loaded as unsent again on the next run.
                            sale.Exported = true;
                            // Update sits outside the per-sale try, so an exception from it goes
                            // to the outer catch. That ends the run, and the remaining sales wait
                            // for the next trigger.
                            sale.Update(conn);
                        }
                    }

                    Log.LogDebug("Sale export complete.");
                }

                conn.Close();
            }
        }
        catch (Exception ex)
        {
            Log.LogError("Error running sale sync schedule.", ex);
        }
    }

    /// <summary>
    /// Sends every unsent shift to Nexus. No state tracker is used: a shift is marked exported only
    /// after ImportShift returns, so any exception leaves it unsent and it is retried on the next
    /// trigger.
    /// </summary>
    private void m_stShiftSync_Triggered(object sender, TriggeredEventArgs e)
    {
        try
        {
            var terminals = GetTerminalUsers();

            using (var conn = new SqlConnection(SettingsStore.Instance.ConnectionString))
            {
                conn.Open();

                // Get list of shifts that are currently unsent.
                var unsentList = Shift.LoadUnsent(conn);

                // Attempt to send unsent shifts.
                if (unsentList.Count > 0)
                {
                    Log.LogDebug("Exporting " + Conversions.ToString(unsentList.Count) + " shifts.");

                    // As with sales, each shift has its own try so one failure does not stop the
                    // rest.
                    foreach (Shift shift in unsentList)
                    {
                        Log.LogInfo("Exporting ShiftID " + Conversions.ToString(shift.ShiftID) + "...");

                        try
                        {
                            // Get terminal.
                            // If unavailable, or no user configured, skip.
                            // Only the first 5 characters are stored.  Unable to ID original terminal if longer.
                            if (terminals.ContainsKey(shift.TerminalName.ToLower()))
                            {
                                // Export the shift to Nexus Enterprise!
                                Nexus.Instance.ImportShift(shift, terminals[shift.TerminalName.ToLower()]);

                                // Mark the shift as exported.
                                shift.MarkExported(conn);
                            }
                            else
                            {
                                // Log a warning instead of a full on error, because it may just not be a Nexus site.
                                Log.LogWarning("Failed to export ShiftID " + Conversions.ToString(shift.ShiftID)
                                               + ": No Nexus user configured for terminal.");
                            }
                        }
                        catch (NexusException nex)
                        {
                            // NexusException is caught before the general Exception, so Nexus
                            // errors are logged as warnings. Both branches log only the message,
                            // not the exception object.
                            Log.LogWarning("Nexus error exporting ShiftID " + Conversions.ToString(shift.ShiftID)
                                           + ": " + nex.Message);
                        }
                        catch (Exception ex)
                        {
                            Log.LogError("General failure exporting Shift " + Conversions.ToString(shift.ShiftID)
                                         + ": " + ex.Message);
                        }
                    }

                    Log.LogDebug("Shift export complete.");
                }

                conn.Close();
            }
        }
        catch (Exception ex)
        {
            Log.LogError("Error running shift sync schedule.", ex);
        }
    }

    /// <summary>
    /// Pulls the product list from the Nexus database, merges it into the POS products and grades,
    /// then reconciles POS specials against it. The Nexus connection is closed before the POS
    /// connection opens, so only one is open at a time. All POS writes go through one connection.
    /// </summary>
    private void m_stProductSync_Triggered(object sender, TriggeredEventArgs e)
    {
        try
        {
            // Get all Nexus products.
            List<NexusProduct> productsNexus;
            using (var conn = new SqlConnection(SettingsStore.Instance.NexusConnectionString))
            {
                conn.Open();
                // Price level, status, type and warehouse filters, and the barcode prefix source,
                // all come from settings on each run.
                productsNexus = Nexus.Instance.LoadProducts(conn,
                    SettingsStore.Instance.NexusPriceLevel,
                    SettingsStore.Instance.NexusProductStatusFilter,
                    SettingsStore.Instance.NexusProductStatusFilterInvert,
                    SettingsStore.Instance.NexusProductTypeFilter,
                    SettingsStore.Instance.NexusProductTypeFilterInvert,
                    SettingsStore.Instance.NexusProductWarehouseCodeFilter,
                    SettingsStore.Instance.NexusProductBarcodePrefixSource,
                    null);
                conn.Close();
            }

            using (var conn = new SqlConnection(SettingsStore.Instance.ConnectionString))
            {
                conn.Open();

                // Get existing products and grades.
                var grades = Grade.LoadAll(conn);
                // Both lists are held in memory. ApplyNexusProducts changes them, and Grade.Save
                // and Product.Save write them back.
                var products = Product.LoadAll(conn);

                // Ensure existing products have an expiry.
                Product.PopulateEmptyExpiries(products, conn);

                // Get an ID for new products.
                var nextBarcode = ProductSync.GetCurrentBarcode(conn);

                // Apply product import and establish updates.
                var productSyncResult = ProductSync.ApplyNexusProducts(products, grades, productsNexus, ref nextBarcode);

                // Save changes to Grades and Products.
                Grade.Save(grades, conn);
                // Grades are written before products, and both are written before specials are
                // processed, which reads productsNexus rather than the saved rows.
                Product.Save(products, conn);

                // Get POS specials.
                var specials = Special.LoadAll(conn, SettingsStore.Instance.TaxRate);

                // Process specials.
                var processSpecialsResult = ProductSync.ProcessSpecials(specials, productsNexus);

                // Apply specials changes.
                specials.AddRange(processSpecialsResult.Item1);
                // ProcessSpecials returns new specials (Item1), specials to delete (Item2) and
                // added, updated and deleted counts (Item3 to Item5). New ones are appended so a
                // single Save covers both existing and new specials, after the deletions have run.
                Special.Delete(conn, processSpecialsResult.Item2);
                Special.Save(conn, specials);

                // Copying the counts into productSyncResult lets the report below include
                // specials.
                productSyncResult.CountSpecialsAdded = processSpecialsResult.Item3;
                productSyncResult.CountSpecialsUpdated = processSpecialsResult.Item4;
                productSyncResult.CountSpecialsDeleted = processSpecialsResult.Item5;

                // Save all sync logs.
                ProductSync.ProductSyncLog.SaveLogs(productSyncResult.UpdateLogs.Values, conn, null);

                conn.Close();

                // Report.
                if (productSyncResult.HasResults)
                {
                    // The report runs after the connection is closed and only when HasResults is
                    // true. The changes and specials lines are added only when they have content.
                    Log.LogInfo("Products synced from Nexus. " + productSyncResult.GetResultString());
                    if (productSyncResult.HasChanges)
                        Log.LogInfo("Changes: " + productSyncResult.GetChangesString());
                    if (productSyncResult.HasSpecialChanges)
                        Log.LogInfo("Specials: " + productSyncResult.GetSpecialsChangesString());
                }
            }
        }
        catch (Exception ex)
        {
            Log.LogError("Error running product sync schedule.", ex);
        }
    }

    /// <summary>
    /// Pulls all customers from the Nexus database and merges them into the POS customer list, then
    /// writes the list back. It uses the same pattern as the product sync: read from Nexus, close,
    /// then open the POS connection.
    /// </summary>
    private void m_stCustomerSync_Triggered(object sender, TriggeredEventArgs e)
    {
        try
        {
            // Get all Nexus customers.
            List<NexusCustomer> customersNexus;
            using (var conn = new SqlConnection(SettingsStore.Instance.NexusConnectionString))
            {
                conn.Open();
                customersNexus = NexusCustomer.LoadAll(conn);
                conn.Close();
            }

            using (var conn = new SqlConnection(SettingsStore.Instance.ConnectionString))
            {
                conn.Open();

                // Get existing customers.
                var customers = Customer.LoadAll(conn);

                // Get possible default customer ID.
                long defaultCustomerID = -1;
                // The default customer ID comes from the POS config value POSDefaultSaleCustomerID
                // and is passed to ApplyNexusCustomers.
                long.TryParse(CustomerSync.GetConfigValue("POSDefaultSaleCustomerID", conn), out defaultCustomerID);

                // Apply customer import and establish updates.
                var customerSyncResult = CustomerSync.ApplyNexusCustomers(customers, customersNexus, defaultCustomerID);

                // Save changes to Customers.
                Customer.Save(customers, conn);

                conn.Close();

                // Report.
                if (customerSyncResult.HasResults)
                {
                    Log.LogInfo("Customers synced from Nexus. " + customerSyncResult.GetResultString());
                }
            }
        }
        catch (Exception ex)
        {
            Log.LogError("Error running customer sync schedule.", ex);
        }
    }

    /// <summary>
    /// Only the POS database (ConnectionString) is upgraded here; the Nexus connection string is
    /// not passed. The method does not catch exceptions, so a failure propagates out of
    /// OnDaemonStart.
    /// </summary>
    private void UpgradeDatabases()
    {
        Log.LogInfo("Checking database version...");
        DatabaseUpgrade.UpgradeDatabasePCS(SettingsStore.Instance.ConnectionString); // Run upgrade first.
    }

    /// <summary>
    /// Maps lowercased terminal names to Nexus usernames so the sale and shift lookups, which also
    /// lowercase, ignore case. When names clash, the later entry wins: entries TILL1 to a and then
    /// till1 to b give {till1: b}.
    /// </summary>
    private Dictionary<string, string> GetTerminalUsers()
    {
        var dict = new Dictionary<string, string>();
        foreach (SettingsTerminalUser user in SettingsStore.Instance.NexusTerminalUsers)
        {
            if (!dict.ContainsKey(user.Name.ToLower()))
                dict.Add(user.Name.ToLower(), user.NexusUsername);
            else
                dict[user.Name.ToLower()] = user.NexusUsername;
        }

        return dict;
    }
}
