namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the bank book of all banks.
	/// </summary>
	public class bank_alc_report_frm : report_viewer_frm
	{
		public bank_alc bank_alc1 = new bank_alc();

		public bank_alc_report_frm()
		{
			InitializeComponent(bank_alc1, "Bank Account Report Form");
		}
	}
}
