namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the returns to suppliers.
	/// </summary>
	public class return_outwards_alc_frm : report_viewer_frm
	{
		public return_outwards_alc return_outwards_alc1 = new return_outwards_alc();

		public return_outwards_alc_frm()
		{
			InitializeComponent(return_outwards_alc1, "Return Outwards Account Report Form");
		}
	}
}
