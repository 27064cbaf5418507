namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the purchase lines from creditors.
	/// </summary>
	public class creditor_sales_detail_rpt_frm : report_viewer_frm
	{
		public creditor_purchases_detail_rpt creditor_purchases_detail_rpt1 = new creditor_purchases_detail_rpt();

		public creditor_sales_detail_rpt_frm()
		{
			InitializeComponent(creditor_purchases_detail_rpt1, "Creditor Purchases Detail Report Form");
		}
	}
}
