using Microsoft.VisualBasic.CompilerServices;
namespace NexusPosSyncService
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDataSetViewer : global::System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private global::System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            dgvData = new global::System.Windows.Forms.DataGridView();
            lbTables = new global::System.Windows.Forms.ListBox();
            ((global::System.ComponentModel.ISupportInitialize)dgvData).BeginInit();
            SuspendLayout();
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToResizeRows = false;
            dgvData.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            dgvData.EditMode = global::System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dgvData.Location = new global::System.Drawing.Point(183, 0);
            dgvData.Name = "dgvData";
            dgvData.ReadOnly = true;
            dgvData.Size = new global::System.Drawing.Size(617, 450);
            dgvData.TabIndex = 0;
            lbTables.Dock = global::System.Windows.Forms.DockStyle.Left;
            lbTables.FormattingEnabled = true;
            lbTables.IntegralHeight = false;
            lbTables.Location = new global::System.Drawing.Point(0, 0);
            lbTables.Name = "lbTables";
            lbTables.Size = new global::System.Drawing.Size(183, 450);
            lbTables.TabIndex = 1;
            AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(800, 450);
            Controls.Add(dgvData);
            Controls.Add(lbTables);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDataSetViewer";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "DataSet Viewer";
            ((global::System.ComponentModel.ISupportInitialize)dgvData).EndInit();
            ResumeLayout(false);
        }

        internal virtual global::System.Windows.Forms.DataGridView dgvData
        {
            get
            {
                return _dgvData;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvData = value;
            }
        }
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("dgvData")]
        private global::System.Windows.Forms.DataGridView _dgvData;

        internal virtual global::System.Windows.Forms.ListBox lbTables
        {
            get
            {
                return _lbTables;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var c = new global::System.EventHandler(lbTables_SelectedIndexChanged);
                var e = _lbTables;
                if (e != null)
                {
                    e.SelectedIndexChanged -= c;
                }

                _lbTables = value;
                e = _lbTables;
                if (e != null)
                {
                    e.SelectedIndexChanged += c;
                }
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lbTables")]
        private global::System.Windows.Forms.ListBox _lbTables;
    }
}
