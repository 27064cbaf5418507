namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the revenue book.
	/// </summary>
	public class revenue_alc_rpt_frm : report_viewer_frm
	{
		public revenue_alc revenue_alc1 = new revenue_alc();

		public revenue_alc_rpt_frm()
		{
			InitializeComponent(revenue_alc1, "Revenue Account Report Form");
		}
	}
}
