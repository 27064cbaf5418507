namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the stock value.
	/// </summary>
	public class stock_value_rpt_frm : report_viewer_frm
	{
		public stock_value_rpt stock_value_rpt1 = new stock_value_rpt();

		public stock_value_rpt_frm()
		{
			InitializeComponent(stock_value_rpt1, "Stock Value Report Form");
		}
	}
}
