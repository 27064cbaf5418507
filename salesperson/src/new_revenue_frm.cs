/*
 * Adds a revenue account: the base form gets its texts and a query of the existing account names,
 * and this class supplies the insert into revenue_alcs.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    public class new_revenue_frm : add_name_frm
    {
        public new_revenue_frm()
            : base("Revenue Account Name", "Revenue Account:", "Add Revenue Account", "Add Revenue Account Form", "select account_name from revenue_alcs")
        {
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            // The name is bound as a parameter, so it never becomes part of the SQL text.
            cmd.CommandText = "insert into revenue_alcs(account_name)values(@name)";
            cmd.Parameters.AddWithValue("@name", name);
            comms.Add(cmd);
        }
    }
}
