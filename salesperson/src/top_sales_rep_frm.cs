namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the customers with the highest sales.
	/// </summary>
	public class top_sales_rep_frm : report_viewer_frm
	{
		public top_sales top_sales1 = new top_sales();

		public top_sales_rep_frm()
		{
			InitializeComponent(top_sales1, "Top Sales Report Form");
		}
	}
}
