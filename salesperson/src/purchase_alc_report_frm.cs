namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the purchases.
	/// </summary>
	public class purchase_alc_report_frm : report_viewer_frm
	{
		public purchases_alc purchases_alc1 = new purchases_alc();

		public purchase_alc_report_frm()
		{
			InitializeComponent(purchases_alc1, "Purchases Account Report Form");
		}
	}
}
