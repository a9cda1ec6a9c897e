/*
 * Shows the shared SettingsStore instance in a property grid, so edits change that object
 * directly; OK saves it through SaveSettings and closes the window, while Cancel writes nothing
 * and leaves grid edits on the in-memory object.
 */
using System;
using System.Windows.Forms;
using NexusPosSyncServiceCommon;

namespace NexusPosSyncService
{
    /// <summary>
    /// The settings window: a property grid over the service's settings. OK writes them to the
    /// settings file; Cancel closes without writing.
    /// </summary>
    public class frmConfig : Form
    {
        private PropertyGrid pgSettings;
        private Button butOK;
        private Button butCancel;
        private FlowLayoutPanel flpButtons;

        public frmConfig()
        {
            InitializeComponent();
            // Bound only after InitializeComponent, because the grid exists only from then on.
            pgSettings.SelectedObject = SettingsStore.Instance;
        }

        private void InitializeComponent()
        {
            this.pgSettings = new PropertyGrid();
            this.butOK = new Button();
            this.butCancel = new Button();
            this.flpButtons = new FlowLayoutPanel();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // pgSettings
            this.pgSettings.Dock = DockStyle.Fill;
            this.pgSettings.Name = "pgSettings";
            // butOK
            this.butOK.Name = "butOK";
            this.butOK.Text = "OK";
            this.butOK.Click += new EventHandler(this.butOK_Click);
            // butCancel
            this.butCancel.Name = "butCancel";
            this.butCancel.Text = "Cancel";
            this.butCancel.DialogResult = DialogResult.Cancel;
            // flpButtons
            this.flpButtons.Dock = DockStyle.Bottom;
            this.flpButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flpButtons.Height = 36;
            this.flpButtons.Controls.Add(this.butCancel);
            this.flpButtons.Controls.Add(this.butOK);
            // frmConfig
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.pgSettings);
            this.Controls.Add(this.flpButtons);
            this.Name = "frmConfig";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Nexus POS Sync Service Settings";
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            SettingsStore.Instance.SaveSettings();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
