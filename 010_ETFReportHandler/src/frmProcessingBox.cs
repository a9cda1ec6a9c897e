using System.Drawing;
using System.Windows.Forms;

namespace ETFReportHandler
{
    /// <summary>
    /// Small window shown while a report job runs: a marquee progress bar and a line telling the
    /// step the job is at (set by the report handler through lblProcessStatus).
    /// </summary>
    public class frmProcessingBox : Form
    {
        public ProgressBar progressBar1;
        public Label lblProcessStatus;

        public frmProcessingBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.lblProcessStatus = new Label();
            this.SuspendLayout();

            this.progressBar1.Location = new Point(12, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(310, 20);
            this.progressBar1.Style = ProgressBarStyle.Marquee;

            this.lblProcessStatus.Location = new Point(12, 12);
            this.lblProcessStatus.Name = "lblProcessStatus";
            this.lblProcessStatus.Size = new Size(310, 20);
            this.lblProcessStatus.Text = "Processing...";

            this.ClientSize = new Size(334, 72);
            this.Controls.Add(this.lblProcessStatus);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmProcessingBox";
            this.Text = "Processing";
            this.ResumeLayout(false);
        }
    }
}
