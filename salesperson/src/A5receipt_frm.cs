/*
 * Shows an A5Receipt report in a Crystal Reports viewer that fills a maximized window;
 * InitializeComponent creates the report and makes it the viewer's source.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace salesperson
{
	public class A5receipt_frm : Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;

		/// <summary>
		/// This is the same instance the viewer displays, so changes made to it show in the viewer.
		/// </summary>
		public A5Receipt A5Receipt1;

		private IContainer components = null;

		public A5receipt_frm()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A5receipt_frm));
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.A5Receipt1 = new A5Receipt();
			base.SuspendLayout();
			this.crystalReportViewer1.ActiveViewIndex = 0;
			this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
			this.crystalReportViewer1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.ReportSource = this.A5Receipt1;
			this.crystalReportViewer1.Size = new System.Drawing.Size(212, 206);
			this.crystalReportViewer1.TabIndex = 0;
			this.crystalReportViewer1.ToolPanelWidth = 150;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(212, 206);
			base.Controls.Add(this.crystalReportViewer1);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			base.Name = "A5receipt_frm";
			this.Text = "A5 Receipt Form";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.ResumeLayout(false);
		}
	}
}
