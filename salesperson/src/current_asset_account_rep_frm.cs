namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the book of current (or non-current) asset accounts.
	/// </summary>
	public class current_asset_account_rep_frm : report_viewer_frm
	{
		public asset_alc asset_alc1 = new asset_alc();

		public current_asset_account_rep_frm()
		{
			InitializeComponent(asset_alc1, "Current Assets Account Form");
		}
	}
}
