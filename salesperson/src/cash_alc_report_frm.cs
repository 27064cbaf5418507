namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the cash book.
	/// </summary>
	public class cash_alc_report_frm : report_viewer_frm
	{
		public cash_alc cash_alc1 = new cash_alc();

		public cash_alc_report_frm()
		{
			InitializeComponent(cash_alc1, "Cash Account Report Form");
		}
	}
}
