namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the bounced cheques.
	/// </summary>
	public class bounced_cheque_report_frm : report_viewer_frm
	{
		public bounced_cheques bounced_cheques1 = new bounced_cheques();

		public bounced_cheque_report_frm()
		{
			InitializeComponent(bounced_cheques1, "Bounced Cheques Report Form");
		}
	}
}
