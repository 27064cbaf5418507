namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the trial balance.
	/// </summary>
	public class trial_balance_rep_frm : report_viewer_frm
	{
		public trial_balance_rpt trial_balance_rpt1 = new trial_balance_rpt();

		public trial_balance_rep_frm()
		{
			InitializeComponent(trial_balance_rpt1, "Trial Balance Report Form");
		}
	}
}
