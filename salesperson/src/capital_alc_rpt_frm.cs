namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the capital book.
	/// </summary>
	public class capital_alc_rpt_frm : report_viewer_frm
	{
		public capital_alc capital_alc1 = new capital_alc();

		public capital_alc_rpt_frm()
		{
			InitializeComponent(capital_alc1, "Capital Account Report Form");
		}
	}
}
