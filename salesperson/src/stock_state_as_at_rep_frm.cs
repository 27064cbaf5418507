namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the stock as at a date.
	/// </summary>
	public class stock_state_as_at_rep_frm : report_viewer_frm
	{
		public stock_state_as_at_rpt stock_state_as_at_rpt1 = new stock_state_as_at_rpt();

		public stock_state_as_at_rep_frm()
		{
			InitializeComponent(stock_state_as_at_rpt1, "Stock State Report Form");
		}
	}
}
