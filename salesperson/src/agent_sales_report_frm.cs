namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the sales of each agent.
	/// </summary>
	public class agent_sales_report_frm : report_viewer_frm
	{
		public agent_sales agent_sales1 = new agent_sales();

		public agent_sales_report_frm()
		{
			InitializeComponent(agent_sales1, "Agent Sales Report Form");
		}
	}
}
