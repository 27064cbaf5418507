namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of one agent's sales.
	/// </summary>
	public class particular_agent_sales_rep_frm : report_viewer_frm
	{
		public particular_sales_agent particular_sales_agent1 = new particular_sales_agent();

		public particular_agent_sales_rep_frm()
		{
			InitializeComponent(particular_sales_agent1, "Agent Sales Report Form");
		}
	}
}
