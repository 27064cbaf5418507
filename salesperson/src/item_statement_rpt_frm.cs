namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of one item's statement.
	/// </summary>
	public class item_statement_rpt_frm : report_viewer_frm
	{
		public item_statement_rpt item_statement_rpt1 = new item_statement_rpt();

		public item_statement_rpt_frm()
		{
			InitializeComponent(item_statement_rpt1, "Item Statement Report Form");
		}
	}
}
