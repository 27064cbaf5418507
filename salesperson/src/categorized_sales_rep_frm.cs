namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of sales by item category.
	/// </summary>
	public class categorized_sales_rep_frm : report_viewer_frm
	{
		public categorized_sales categorized_sales1 = new categorized_sales();

		public categorized_sales_rep_frm()
		{
			InitializeComponent(categorized_sales1, "Categorized Sales Report Form");
		}
	}
}
