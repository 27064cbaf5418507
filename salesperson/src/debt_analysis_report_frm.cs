/*
 * Shows the aging debts report in a maximized tool window. Its only control is a Crystal Reports
 * viewer docked to fill the window, and the report instance is created and attached as the
 * viewer's ReportSource during construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using allutilities;
using CrystalDecisions.Windows.Forms;

namespace salesperson
{
	/// <summary>
	/// Window that only hosts the aging debts report.
	/// </summary>
	public class debt_analysis_report_frm : Form
	{
		private CrystalReportViewer crystalReportViewer1;

		/// <summary>
		/// Public so callers can reach the report instance the viewer shows through ReportSource.
		/// </summary>
		public aging_debts_analysis aging_debts_analysis1;

		private IContainer components = null;

		public debt_analysis_report_frm()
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

		/// <summary>
		/// The report object is created before the viewer, so it exists when it is assigned to
		/// ReportSource and the viewer is bound before the form is shown.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(debt_analysis_report_frm));
			crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			aging_debts_analysis1 = new aging_debts_analysis();
			SuspendLayout();
			crystalReportViewer1.ActiveViewIndex = 0;
			crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
			crystalReportViewer1.Cursor = Cursors.Default;
			crystalReportViewer1.Dock = DockStyle.Fill;
			crystalReportViewer1.Location = new Point(0, 0);
			crystalReportViewer1.Name = "crystalReportViewer1";
			crystalReportViewer1.ReportSource = aging_debts_analysis1;
			crystalReportViewer1.Size = new Size(746, 506);
			crystalReportViewer1.TabIndex = 0;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(746, 506);
			Controls.Add(crystalReportViewer1);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			Name = "debt_analysis_report_frm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Debt Analysis Report Form";
			WindowState = FormWindowState.Maximized;
			ResumeLayout(false);
		}
	}
}
