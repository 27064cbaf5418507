namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the returns from customers.
	/// </summary>
	public class return_inwards_alc_report_frm : report_viewer_frm
	{
		public return_inwards_alc return_inwards_alc1 = new return_inwards_alc();

		public return_inwards_alc_report_frm()
		{
			InitializeComponent(return_inwards_alc1, "Return Inwards Account Report Form");
		}
	}
}
