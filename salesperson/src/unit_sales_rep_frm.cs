namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the quantity and amount sold of each item.
	/// </summary>
	public class unit_sales_rep_frm : report_viewer_frm
	{
		public unit_sales unit_sales1 = new unit_sales();

		public unit_sales_rep_frm()
		{
			InitializeComponent(unit_sales1, "Unit Sales Report Form");
		}
	}
}
