namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of an agent's invoices, items sold and returned.
	/// </summary>
	public class agent_activity_rep_frm : report_viewer_frm
	{
		public agent_activity_rpt agent_activity_rpt1 = new agent_activity_rpt();

		public agent_activity_rep_frm()
		{
			InitializeComponent(agent_activity_rpt1, "Agent Activity Report Form");
		}
	}
}
