namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the price list.
	/// </summary>
	public class price_list_rep_frm : report_viewer_frm
	{
		public price_list_rep price_list_rep1 = new price_list_rep();

		public price_list_rep_frm()
		{
			InitializeComponent(price_list_rep1, "Price List Report Form");
		}
	}
}
