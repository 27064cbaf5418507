using CrystalDecisions.Windows.Forms;

namespace salesperson
{
	/// <summary>
	/// Window that only hosts the mini profit and loss (or stock cost) report. Its caller sets the
	/// report on the viewer itself.
	/// </summary>
	public class mini_pl_rpt_frm : report_viewer_frm
	{
		public CrystalReportViewer mini_pl_rep_vwer;

		public mini_pl_rpt_frm()
		{
			InitializeComponent(null, "Mini Profit and Loss Report Form");
			mini_pl_rep_vwer = crystalReportViewer1;
		}
	}
}
