using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    /// <summary>
    /// Registers a sales agent as active. The payment forms list only active agents; the sales
    /// form and the reports list them all.
    /// </summary>
    public class add_sales_agent : add_name_frm
    {
        public add_sales_agent()
            : base("Agent Name", "Agent Name:", "Add Agent Now", "Add Sales Agent Form", "select agent_name from sales_agents")
        {
        }

        protected override bool accept(string name)
        {
            // Reports split their result rows on these characters.
            if (name.IndexOfAny(new char[] { ',', '$', '~' }) >= 0)
            {
                dbase.msg("[Agent Name] cannot contain , $ or ~.", "", 2);
                return false;
            }
            return true;
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into sales_agents(agent_name,state)values(@aname,@state)";
            cmd.Parameters.AddWithValue("@aname", name);
            cmd.Parameters.AddWithValue("@state", "active");
            comms.Add(cmd);
        }
    }
}
