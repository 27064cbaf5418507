namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of one revenue account.
	/// </summary>
	public class particular_revenue_rpt_frm : report_viewer_frm
	{
		public particular_revenue_alc particular_revenue_alc1 = new particular_revenue_alc();

		public particular_revenue_rpt_frm()
		{
			InitializeComponent(particular_revenue_alc1, "Revenue Account Report Form");
		}
	}
}
