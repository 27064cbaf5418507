/*
 * Shows a weigh_bill_code report in a viewer that fills a maximized, centered window. The report
 * instance is created with the form and set as the viewer's source in InitializeComponent.
 */
using CrystalDecisions.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace salesperson

{
    public class weigh_bill_frm : Form
    {
        public weigh_bill_frm()
        {
            InitializeComponent();
        }

        #region Dispose
        // components container
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Initialize Components
        /// <summary>
        /// Public, so code outside the form can reach the viewer and the report it shows.
        /// </summary>
        public CrystalReportViewer crystalReportViewer1;
        public weigh_bill_code weigh_bill_code1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(weigh_bill_frm));
            crystalReportViewer1 = new CrystalReportViewer();
            weigh_bill_code1 = new weigh_bill_code();
            SuspendLayout();

            crystalReportViewer1.ActiveViewIndex = 0;
            crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            crystalReportViewer1.Dock = DockStyle.Fill;
            crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            crystalReportViewer1.Margin = new Padding(6, 6, 6, 6);
            crystalReportViewer1.Name = "crystalReportViewer1";
            crystalReportViewer1.ReportSource = weigh_bill_code1;

            crystalReportViewer1.Size = new System.Drawing.Size(1406, 917);
            crystalReportViewer1.TabIndex = 0;
            crystalReportViewer1.ToolPanelWidth = 400;

            AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1406, 917);
            Controls.Add(crystalReportViewer1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(6, 6, 6, 6);
            Name = "weigh_bill_frm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Weigh Bill Form";
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);

        }
        #endregion
    }
}
