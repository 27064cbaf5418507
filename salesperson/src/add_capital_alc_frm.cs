/*
 * Capital-account variant of add_name_frm: the base gets its captions and the query of existing
 * names, and this class adds one capital_alcs insert per new name.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    public class add_capital_alc_frm : add_name_frm
    {
        public add_capital_alc_frm()
            : base("Capital Account Name", "Capital Account:", "Add Capital Account", "Add Capital Account Form", "select account_name from capital_alcs")
        {
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            // The lists read account_name and the trial balance capital_name.
            cmd.CommandText = "insert into capital_alcs(account_name,capital_name)values(@name,@cname)";
            // The same name fills both columns, so the two readings always agree.
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@cname", name);
            comms.Add(cmd);
        }
    }
}
