namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the liabilities book.
	/// </summary>
	public class liability_rep_frm : report_viewer_frm
	{
		public liability liability1 = new liability();

		public liability_rep_frm()
		{
			InitializeComponent(liability1, "Liability Account Report Form");
		}
	}
}
