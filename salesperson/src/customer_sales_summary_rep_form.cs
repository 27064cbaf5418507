namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the sales to each customer.
	/// </summary>
	public class customer_sales_summary_rep_form : report_viewer_frm
	{
		public customer_sales_summary_rpt customer_sales_summary_rpt1 = new customer_sales_summary_rpt();

		public customer_sales_summary_rep_form()
		{
			InitializeComponent(customer_sales_summary_rpt1, "Customer Sales Summary Report Form");
		}
	}
}
