/*
 * Shows the A4Receipt report in a Crystal Reports viewer that fills the maximized window; the
 * viewer is bound once to the CrystalReport11 instance, so data set on it after construction
 * appears when the form opens.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Shows the A4 sales receipt (A4Receipt of receipt.cs). Callers set its data and parameters
    /// on CrystalReport11 before showing the form.
    /// </summary>
    public class receipt_frm : Form
    {
        private CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Public so callers can fill the object the viewer shows; assigning a new one here would
        /// leave ReportSource on the old one.
        /// </summary>
        public A4Receipt CrystalReport11;
        private IContainer components = null;

        public receipt_frm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(receipt_frm));
            this.crystalReportViewer1 = new CrystalReportViewer();
            this.CrystalReport11 = new A4Receipt();
            this.SuspendLayout();
            this.crystalReportViewer1.ActiveViewIndex = 0;
            this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer1.Dock = DockStyle.Fill;
            this.crystalReportViewer1.Location = new Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.ReportSource = this.CrystalReport11;
            this.crystalReportViewer1.Size = new Size(800, 600);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelWidth = 150;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "receipt_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Receipt Form";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
