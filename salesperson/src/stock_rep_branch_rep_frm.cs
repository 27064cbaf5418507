namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of a branch's stock.
	/// </summary>
	public class stock_rep_branch_rep_frm : report_viewer_frm
	{
		public branch_stock_state_rpt branch_stock_state_rpt1 = new branch_stock_state_rpt();

		public stock_rep_branch_rep_frm()
		{
			InitializeComponent(branch_stock_state_rpt1, "Branch Stock Report Form");
		}
	}
}
