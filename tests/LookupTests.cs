/*
 * These tests drive the lookup dialog on its own STA thread and assert on what the blocking call
 * hands back. WithDialog is the shared harness: body opens the dialog, and an Application.Idle
 * handler on the same thread finds the visible form and runs onDialog, which clicks OK or Cancel.
 * The cases cover a supplied table, row-filter building, a stored-procedure lookup against a
 * created database, and the status report listing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brarara;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Dialog tests share one UI thread at a time.
    /// </summary>
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection
    {
    }

    [Collection("WinForms")]
    public class LookupTests
    {
        /// <summary>
        /// Runs body on its own STA thread; onDialog is called once the first open form of type T
        /// is shown.
        /// </summary>
        internal static void WithDialog<T>(Action<T> onDialog, Action body) where T : Form
        {
            // Both threads write this. An exception from onDialog takes precedence over one from
            // body.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // The handler is declared null first so the lambda can unsubscribe itself.
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    // Idle fires many times while the message loop waits. Until a visible T
                    // exists, the handler simply returns and tries again on the next idle.
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                    {
                        return;
                    }
                    // The handler is unsubscribed before onDialog runs, so it acts on the dialog
                    // only once, even if onDialog pumps messages.
                    Application.Idle -= idle;
                    try
                    {
                        onDialog(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        // Setting DialogResult closes a modal form. Without it, body would block
                        // until the Join timeout.
                        form.DialogResult = DialogResult.Abort;
                    }
                };
                Application.Idle += idle;
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                // This removes the handler when the dialog never appeared.
                Application.Idle -= idle;
            });
            // WinForms forms need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If the dialog is still open after 60 seconds, the test fails here.
            Assert.True(thread.Join(60000), "dialog did not close");
            if (failure != null)
            {
                // The first failure is kept as the inner exception, so its stack trace survives.
                throw new Exception("dialog test failed", failure);
            }
        }

        /// <summary>
        /// RECNUM holds strings "1" to "3". The test expects the lookup to return the chosen one as
        /// an int.
        /// </summary>
        private static DataTable Customers()
        {
            var dt = new DataTable("NexusLookup");
            dt.Columns.Add("RECNUM", typeof(string));
            dt.Columns.Add("CODE", typeof(string));
            dt.Columns.Add("NAME", typeof(string));
            dt.Rows.Add("1", "A100", "Alpha Stores");
            dt.Rows.Add("2", "B200", "Beta Traders");
            dt.Rows.Add("3", "C300", "Beta Gamma");
            return dt;
        }

        private static int View(ref DataTable dt, string seed)
        {
            // dt is passed by ref because the call replaces it: after OK it holds only the chosen
            // row.
            return NexusLookup.ViewNexusLookup(ref dt, seed, "Customers", "", new[] { "Open" }, new[] { "Green" },
                new[] { "Code", "Name" }, new[] { 10, 30 });
        }

        // Supplied rows: the seed's words are searched in any column and order; OK hands back the
        // chosen row's RECNUM and a one-row table with its values.
        [Fact]
        public void SuppliedDataLookupReturnsChosenRecord()
        {
            DataTable dt = Customers();
            int listed = -1;
            int result = 0;
            WithDialog<frmNexusLookup>(form =>
            {
                // "gamma" matches NAME and "c300" matches CODE of row 3 only, so one row is
                // listed.
                listed = form.dgvRecords.GetItemCount();
                form.AcceptButton.PerformClick();
            }, () => result = View(ref dt, "gamma c300"));

            Assert.Equal(1, listed);
            Assert.Equal(3, result);
            Assert.Single(dt.Rows);
            Assert.Equal("Beta Gamma", dt.Rows[0]["NAME"]);

            // Without a RECNUM column the record number is the row's place: the first row is 0.
            dt = Customers();
            // With RECNUM removed, the row's position becomes the record number.
            dt.Columns.Remove("RECNUM");
            WithDialog<frmNexusLookup>(form => form.AcceptButton.PerformClick(), () => result = View(ref dt, "alpha"));
            Assert.Equal(0, result);
            Assert.Equal("Alpha Stores", dt.Rows[0]["NAME"]);
        }

        // A seed that matches nothing, or Cancel, gives -1.
        [Fact]
        public void NoMatchOrCancelReturnsMinusOne()
        {
            DataTable dt = Customers();
            int result = 0;
            // "zzz" lists nothing, so OK still yields -1.
            WithDialog<frmNexusLookup>(form => form.AcceptButton.PerformClick(), () => result = View(ref dt, "zzz"));
            Assert.Equal(-1, result);

            dt = Customers();
            // "beta" matches two rows, but Cancel overrides that.
            WithDialog<frmNexusLookup>(form => form.CancelButton.PerformClick(), () => result = View(ref dt, "beta"));
            Assert.Equal(-1, result);
        }

        // Without keyword search the whole text must stand in one column; LIKE's special
        // characters and quotes are taken literally.
        [Fact]
        public void RowFilterRules()
        {
            DataTable dt = Customers();
            // This row holds a quote, an asterisk and brackets, to show they match literally.
            dt.Rows.Add("4", "D'4*", "Beta [Traders]");
            var view = new DataView(dt);
            string[] columns = { "CODE", "NAME" };

            // With keywords, each word may sit anywhere. Rows 2 and 4 hold both "traders" and
            // "beta"; row 3 lacks "traders".
            view.RowFilter = frmNexusLookup.BuildRowFilter("traders beta", columns, true);
            Assert.Equal(2, view.Count);
            // As a whole phrase, "traders beta" appears in no column.
            view.RowFilter = frmNexusLookup.BuildRowFilter("traders beta", columns, false);
            Assert.Empty(view);
            // The brackets are literal and the match ignores case, so only "Beta [Traders]"
            // contains "a [traders]".
            view.RowFilter = frmNexusLookup.BuildRowFilter("a [traders]", columns, false);
            Assert.Equal("4", Assert.Single(view.Cast<DataRowView>())["RECNUM"]);
            // The quote does not break the filter expression, and the asterisk is not a wildcard.
            view.RowFilter = frmNexusLookup.BuildRowFilter("d'4*", columns, true);
            Assert.Equal("4", Assert.Single(view.Cast<DataRowView>())["RECNUM"]);
            // A blank seed gives an empty filter, which leaves every row visible.
            Assert.Equal(string.Empty, frmNexusLookup.BuildRowFilter("  ", columns, true));
        }

        // A lookup procedure of the back office, sp_FindAccount, in the dialog on its database: the
        // accounts of branch 01 under the procedure's title and headings, the seed's words searched;
        // OK hands back the chosen account's RECNUM.
        [Fact]
        public void StoredProcedureLookupListsTheBranchsAccounts()
        {
            var server = new SqlServerStandInFixture();
            server.CreateNexusDatabase("lookups");
            // Two accounts match "beta", but C300 is in branch 02, so only B200 (the second row
            // inserted) is listed. It comes back as 2.
            using (SqlConnection c = server.Open("lookups"))
            using (var cmd = new SqlCommand("INSERT INTO armaster (CODE, NAME, BRANCH, HOLD) VALUES ('A100', 'Alpha Stores', '01', ''), ('B200', 'Beta Traders', '01', 'Y'), ('C300', 'Beta Gamma', '02', '')", c))
                cmd.ExecuteNonQuery();
            var dt = new DataTable();
            int listed = -1, result = 0;
            string title = null;
            string[] headings = null;
            WithDialog<frmNexusLookup>(form =>
            {
                listed = form.dgvRecords.GetItemCount();
                title = form.Text;
                headings = form.dgvRecords.Columns.Cast<DataGridViewColumn>().Where(col => col.Visible).Select(col => col.HeaderText).ToArray();
                form.AcceptButton.PerformClick();
            }, () => result = NexusLookup.ViewNexusLookup(ref dt, server.ConnectionString("lookups"), "sp_FindAccount", "'01'", "beta", 0, 0));

            // Comparing tuples reports both values in one failure.
            Assert.Equal((1, 2), (listed, result));
            // The spacing inside the title is checked exactly, including the space before ")".
            Assert.Equal("Debtor Accounts  (FindAccount )", title);
            Assert.Equal(new[] { "Code", "Name", "Branch" }, headings);
            Assert.Equal("B200", Assert.Single(dt.Rows.Cast<DataRow>())["CODE"]);
        }

        // The status report lists one row per status in list order, coloured by status, showing
        // Type, MasterCode and Description only.
        [Fact]
        public void StatusReportListsStatusesInOrder()
        {
            var error = new ReportStatus();
            var warning = new ReportStatus();
            warning.SetWarning("Price below cost", "SKU9", "Pick");
            // Passing true makes setReportError throw, yet the status it set stays Error.
            Assert.Throws<Exception>(() => error.setReportError("Stock missing", "Release", true));
            Assert.Equal(ReportStatus.ReportStatusType.Error, error.StatusOfReport);

            DataTable shown = null;
            string[] headings = null;
            WithDialog<frmNexusLookup>(form =>
            {
                // The table is copied so the assertions do not rely on the form after Cancel
                // closes it.
                shown = form.dtDisplayTable.Copy();
                headings = form.dgvRecords.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                form.CancelButton.PerformClick();
            }, () => new ReportStatus().ShowStatusReport(new List<ReportStatus> { error, warning }));

            Assert.Equal(new[] { "Type", "MasterCode", "Description" }, headings);
            Assert.Equal(2, shown.Rows.Count);
            // Each row has five values but only three visible headings. The first value (list
            // position) and the last (colour) are hidden, and the error has an empty MasterCode.
            Assert.Equal(new object[] { "0", "Error", "", "Stock missing", "F08080" }, shown.Rows[0].ItemArray);
            Assert.Equal(new object[] { "1", "Warning", "SKU9", "Price below cost", "FFC966" }, shown.Rows[1].ItemArray);
        }
    }
}
