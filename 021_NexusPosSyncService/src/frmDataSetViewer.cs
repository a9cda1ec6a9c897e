/*
 * Lists a DataSet's table names and shows the chosen table in a read-only grid. Assigning
 * SelectedDataSet refills the list, and selecting a name there binds that table to the grid
 * through the SelectedIndexChanged handler, which the designer's lbTables property attaches.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace NexusPosSyncService
{
    public partial class frmDataSetViewer : Form
    {
        public frmDataSetViewer()
        {
            InitializeComponent();
        }

        private DataSet m_dsDataSet;
        public DataSet SelectedDataSet
        {
            get
            {
                return m_dsDataSet;
            }
            set
            {
                m_dsDataSet = value;
                // The DataSet must be non-null before this call, because PopulateTables enumerates
                // its Tables collection.
                PopulateTables();
            }
        }

        private void lbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while nothing is selected, for example after Items.Clear during
            // a refill.
            if (lbTables.SelectedItem != null)
            {
                SelectTable(Conversions.ToString(lbTables.SelectedItem));
            }
        }

        private void PopulateTables()
        {
            lbTables.Items.Clear();

            foreach (DataTable table in m_dsDataSet.Tables)
            {
                lbTables.Items.Add(table.TableName);
            }
        }

        private void SelectTable(string strTableName)
        {
            // The name comes from the list, so the lookup normally finds the table; an unknown
            // name yields null and leaves the grid empty.
            dgvData.DataSource = m_dsDataSet.Tables[strTableName];
        }
    }
}
