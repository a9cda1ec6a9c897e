using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Brarara
{
    /// <summary>
    /// The lookup dialog that NexusLookup.ViewNexusLookup and pfxShowNexusLookup open. It takes its
    /// setup from the static fields on Data: unless sCaller is "SuppliedData" it opens the connection,
    /// reads the keystroke delay and keyword setting and runs Data.QuerySQL into dt; otherwise it shows
    /// the dt it was handed. dtDisplayTable is the copy the grid lists. A RECNUM column gives the record
    /// number and a ColourIndex column the row colour (hex RGB); neither is shown. The other columns
    /// pair by position with Data.sColumnHeadings and Data.iColumnWidths (shares of the grid's width, 0 hides).
    /// The search text filters the rows after Data.iKeyStrokeDelay milliseconds without typing. OK
    /// sets Data.iReturnRecnum and Data.drReturnDataRow from the selected row (-1 and null with none).
    /// </summary>
    public partial class frmNexusLookup : Form
    {
        public DataTable dt;
        public DataTable dtDisplayTable;
        public bool CanCloseConnection = false;

        public const string RecnumColumn = "RECNUM";
        public const string ColourColumn = "ColourIndex";

        private DataView dvDisplay;

        public frmNexusLookup()
        {
            InitializeComponent();
        }

        private void frmNexusLookup_Load(object sender, EventArgs e)
        {
            Data.iReturnRecnum = -1;
            Data.drReturnDataRow = null;

            if (Data.sCaller != "SuppliedData")
            {
                Data.OpenConnection();
                Data.SETDebugFlag();
                Data.KeyStrokeDelay();
                Data.GetUseKeywordSearch();
                Data.QuerySQL(ref dt);
            }

            if (dt == null)
            {
                dt = new DataTable("NexusLookup");
            }

            dtDisplayTable = dt.Copy();
            dvDisplay = new DataView(dtDisplayTable);

            if (!string.IsNullOrEmpty(Data.sFormTitle))
            {
                Text = Data.sFormTitle;
            }

            btnParameters.Visible = Data.prmSQLQueryParameters != null && Data.prmSQLQueryParameters.Length > 0;
            tmrKeyStroke.Interval = Math.Max(1, Data.iKeyStrokeDelay);

            dgvRecords.DataSource = dvDisplay;
            SetColumns();
            SizeColumns();
            FillLegend();
            Data.bFirstRender = false;

            // Setting the text starts the delay timer; the first filter is applied at once.
            txtSearch.Text = Data.sInitialSeed ?? string.Empty;
            tmrKeyStroke.Stop();
            ApplyFilter();
            txtSearch.SelectionStart = txtSearch.Text.Length;
            ActiveControl = txtSearch;
        }

        private void frmNexusLookup_FormClosed(object sender, FormClosedEventArgs e)
        {
            tmrKeyStroke.Stop();
            if (CanCloseConnection)
            {
                Data.CloseConnection();
            }
        }

        /// <summary>
        /// Hides RECNUM and ColourIndex and gives the other columns their headings and widths.
        /// </summary>
        private void SetColumns()
        {
            int iVisible = 0;
            foreach (DataGridViewColumn column in dgvRecords.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.Automatic;
                if (IsHiddenColumn(column.DataPropertyName))
                {
                    column.Visible = false;
                    continue;
                }

                if (Data.sColumnHeadings != null && iVisible < Data.sColumnHeadings.Length)
                {
                    column.HeaderText = Data.sColumnHeadings[iVisible].Trim();
                }

                if (Data.iColumnWidths != null && iVisible < Data.iColumnWidths.Length)
                {
                    if (Data.iColumnWidths[iVisible] <= 0)
                    {
                        column.Visible = false;
                    }
                    else
                    {
                        column.FillWeight = Data.iColumnWidths[iVisible];
                    }
                }

                iVisible++;
            }
        }

        /// <summary>
        /// Shares the grid's width among the shown columns in proportion to their widths.
        /// </summary>
        private void SizeColumns()
        {
            List<DataGridViewColumn> shown = dgvRecords.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible).ToList();
            float fTotal = shown.Sum(column => column.FillWeight);
            int iAvailable = dgvRecords.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2;
            if (fTotal <= 0 || iAvailable <= 0)
            {
                return;
            }

            foreach (DataGridViewColumn column in shown)
            {
                column.Width = Math.Max(column.MinimumWidth, (int)(iAvailable * column.FillWeight / fTotal));
            }
        }

        private void dgvRecords_SizeChanged(object sender, EventArgs e)
        {
            SizeColumns();
        }

        private static bool IsHiddenColumn(string sColumnName)
        {
            return string.Equals(sColumnName, RecnumColumn, StringComparison.OrdinalIgnoreCase)
                || string.Equals(sColumnName, ColourColumn, StringComparison.OrdinalIgnoreCase);
        }

        private void FillLegend()
        {
            flpLegend.Controls.Clear();
            if (Data.FormLegendTitles == null)
            {
                return;
            }

            for (int i = 0; i < Data.FormLegendTitles.Length; i++)
            {
                Label lblLegend = new Label();
                lblLegend.AutoSize = true;
                lblLegend.Padding = new Padding(4, 2, 4, 2);
                lblLegend.Text = Data.FormLegendTitles[i];
                if (Data.FormLegendColours != null && i < Data.FormLegendColours.Length)
                {
                    Color colour = ParseColour(Data.FormLegendColours[i]);
                    if (!colour.IsEmpty)
                    {
                        lblLegend.BackColor = colour;
                    }
                }
                flpLegend.Controls.Add(lblLegend);
            }
        }

        /// <summary>
        /// A colour given as hex RGB ("F08080", "#F08080") or by name ("Green"); Color.Empty when
        /// it is neither.
        /// </summary>
        public static Color ParseColour(string sColour)
        {
            if (string.IsNullOrWhiteSpace(sColour))
            {
                return Color.Empty;
            }

            string sValue = sColour.Trim().TrimStart('#');
            int iRgb;
            if (sValue.Length == 6 && int.TryParse(sValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out iRgb))
            {
                return Color.FromArgb(255, (iRgb >> 16) & 0xFF, (iRgb >> 8) & 0xFF, iRgb & 0xFF);
            }

            Color named = Color.FromName(sValue);
            return named.IsKnownColor ? named : Color.Empty;
        }

        /// <summary>
        /// The DataView row filter for a search text over the given columns. With keywords every
        /// word must occur somewhere in the row; without, the whole text must occur in one column.
        /// Case is ignored; an empty text gives an empty filter.
        /// </summary>
        public static string BuildRowFilter(string sSearch, IEnumerable<string> columnNames, bool bUseKeywords)
        {
            string sText = (sSearch ?? string.Empty).Trim();
            List<string> columns = columnNames.ToList();
            if (sText.Length == 0 || columns.Count == 0)
            {
                return string.Empty;
            }

            string[] words = bUseKeywords
                ? sText.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                : new[] { sText };

            return string.Join(" AND ", words.Select(word =>
                "(" + string.Join(" OR ", columns.Select(column =>
                    "CONVERT([" + column.Replace("\\", "\\\\").Replace("]", "\\]") + "], 'System.String') LIKE '*" + EscapeLike(word) + "*'")) + ")"));
        }

        private static string EscapeLike(string sValue)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in sValue)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void ApplyFilter()
        {
            IEnumerable<string> searchColumns = dgvRecords.Columns.Cast<DataGridViewColumn>()
                .Where(column => column.Visible)
                .Select(column => column.DataPropertyName);
            dvDisplay.RowFilter = BuildRowFilter(txtSearch.Text, searchColumns, Data.bUseKeywordFiltering);
            lblRecordCount.Text = dvDisplay.Count.ToString() + " of " + dtDisplayTable.Rows.Count.ToString() + " records";
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            tmrKeyStroke.Stop();
            tmrKeyStroke.Start();
        }

        private void tmrKeyStroke_Tick(object sender, EventArgs e)
        {
            tmrKeyStroke.Stop();
            ApplyFilter();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && dgvRecords.Rows.Count > 0)
            {
                dgvRecords.Focus();
                e.Handled = true;
            }
        }

        private void dgvRecords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                AcceptSelection();
            }
        }

        private void dgvRecords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                AcceptSelection();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            AcceptSelection();
        }

        private void AcceptSelection()
        {
            // A pending filter is applied first, so the choice is made from the rows as typed.
            if (tmrKeyStroke.Enabled)
            {
                tmrKeyStroke.Stop();
                ApplyFilter();
            }

            Data.iReturnRecnum = -1;
            Data.drReturnDataRow = null;
            DataGridViewRow selected = dgvRecords.CurrentRow;
            DataRowView rowView = selected == null ? null : selected.DataBoundItem as DataRowView;
            if (rowView != null)
            {
                Data.drReturnDataRow = rowView.Row;
                int iRecnum;
                if (dtDisplayTable.Columns.Contains(RecnumColumn)
                    && int.TryParse(Convert.ToString(rowView.Row[RecnumColumn], CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out iRecnum))
                {
                    Data.iReturnRecnum = iRecnum;
                }
                else
                {
                    Data.iReturnRecnum = dtDisplayTable.Rows.IndexOf(rowView.Row);
                }
            }

            DialogResult = DialogResult.OK;
        }

        private void dgvRecords_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !dtDisplayTable.Columns.Contains(ColourColumn))
            {
                return;
            }

            DataRowView rowView = dgvRecords.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (rowView != null)
            {
                Color colour = ParseColour(Convert.ToString(rowView.Row[ColourColumn]));
                if (!colour.IsEmpty)
                {
                    e.CellStyle.BackColor = colour;
                }
            }
        }

        private void btnParameters_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (System.Data.SqlClient.SqlParameter parameter in Data.prmSQLQueryParameters)
            {
                sb.AppendLine(parameter.ParameterName + " = " + Convert.ToString(parameter.Value));
            }
            MessageBox.Show(this, sb.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// The lookup's record list: a DataGridView that also tells how many items it lists.
    /// </summary>
    public class NexusLookupGrid : DataGridView
    {
        public int GetItemCount()
        {
            return Rows.Count;
        }
    }
}
