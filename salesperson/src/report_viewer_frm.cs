using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace salesperson
{
	/// <summary>
	/// Window that only hosts one report, laid out as debt_analysis_report_frm is. Each report form
	/// of the Reports window derives from it and hands it its public report field, which becomes
	/// the viewer's ReportSource.
	/// </summary>
	public class report_viewer_frm : Form
	{
		protected CrystalReportViewer crystalReportViewer1;

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		protected void InitializeComponent(ReportDocument report, string text)
		{
			crystalReportViewer1 = new CrystalReportViewer();
			SuspendLayout();
			crystalReportViewer1.ActiveViewIndex = 0;
			crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
			crystalReportViewer1.Cursor = Cursors.Default;
			crystalReportViewer1.Dock = DockStyle.Fill;
			crystalReportViewer1.Location = new Point(0, 0);
			crystalReportViewer1.Name = "crystalReportViewer1";
			crystalReportViewer1.ReportSource = report;
			crystalReportViewer1.Size = new Size(746, 506);
			crystalReportViewer1.TabIndex = 0;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(746, 506);
			Controls.Add(crystalReportViewer1);
			Name = GetType().Name;
			StartPosition = FormStartPosition.CenterParent;
			Text = text;
			WindowState = FormWindowState.Maximized;
			ResumeLayout(false);
		}
	}
}
