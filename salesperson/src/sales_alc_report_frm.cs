namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the sales.
	/// </summary>
	public class sales_alc_report_frm : report_viewer_frm
	{
		public sales_alc sales_alc1 = new sales_alc();

		public sales_alc_report_frm()
		{
			InitializeComponent(sales_alc1, "Sales Account Report Form");
		}
	}
}
