namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of one asset account.
	/// </summary>
	public class particular_asset_account_rep_frm : report_viewer_frm
	{
		public asset_alc asset_alc1 = new asset_alc();

		public particular_asset_account_rep_frm()
		{
			InitializeComponent(asset_alc1, "Asset Account Report Form");
		}
	}
}
