namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the book of all asset accounts.
	/// </summary>
	public class asset_account_rep_frm : report_viewer_frm
	{
		public asset_alc asset_alc1 = new asset_alc();

		public asset_account_rep_frm()
		{
			InitializeComponent(asset_alc1, "Asset Account Report Form");
		}
	}
}
