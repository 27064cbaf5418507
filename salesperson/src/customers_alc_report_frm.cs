namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the customers book.
	/// </summary>
	public class customers_alc_report_frm : report_viewer_frm
	{
		public customers_alc customers_alc1 = new customers_alc();

		public customers_alc_report_frm()
		{
			InitializeComponent(customers_alc1, "Customers Account Report Form");
		}
	}
}
