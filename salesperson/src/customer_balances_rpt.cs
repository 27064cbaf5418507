namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the customers' balances.
	/// </summary>
	public class customer_balances_rpt : report_viewer_frm
	{
		public customer_balances customer_balances1 = new customer_balances();

		public customer_balances_rpt()
		{
			InitializeComponent(customer_balances1, "Customer Balances Report Form");
		}
	}
}
