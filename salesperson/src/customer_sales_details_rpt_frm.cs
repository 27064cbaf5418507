namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the sales lines to customers.
	/// </summary>
	public class customer_sales_details_rpt_frm : report_viewer_frm
	{
		public customer_sales_detail_rpt customer_sales_detail_rpt1 = new customer_sales_detail_rpt();

		public customer_sales_details_rpt_frm()
		{
			InitializeComponent(customer_sales_detail_rpt1, "Customer Sales Details Report Form");
		}
	}
}
