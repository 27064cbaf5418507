namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of net sales after expenses.
	/// </summary>
	public class net_sales_frm : report_viewer_frm
	{
		public net_sales_rpt net_sales_rpt1 = new net_sales_rpt();

		public net_sales_frm()
		{
			InitializeComponent(net_sales_rpt1, "Net Sales Report Form");
		}
	}
}
