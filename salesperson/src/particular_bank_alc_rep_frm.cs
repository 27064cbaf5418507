namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of one bank's book.
	/// </summary>
	public class particular_bank_alc_rep_frm : report_viewer_frm
	{
		public particular_bank_alc particular_bank_alc1 = new particular_bank_alc();

		public particular_bank_alc_rep_frm()
		{
			InitializeComponent(particular_bank_alc1, "Bank Account Report Form");
		}
	}
}
