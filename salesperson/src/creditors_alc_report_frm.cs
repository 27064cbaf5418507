namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the creditors book.
	/// </summary>
	public class creditors_alc_report_frm : report_viewer_frm
	{
		public creditors_alc creditors_alc1 = new creditors_alc();

		public creditors_alc_report_frm()
		{
			InitializeComponent(creditors_alc1, "Creditors Account Report Form");
		}
	}
}
