/*
 * Adds a liability account through the shared name form and records it in two tables:
 * liability_alcs, with the class picked in account_class_comb, and liabilities_alcs. Both inserts
 * go into one command list, which the base form submits together.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    public class add_liability_frm : add_name_frm
    {
        public add_liability_frm()
            : base("Liability Name", "Liability Name:", "Add Liability Now", "Add Liability Account Form", "select account_name from liability_alcs", "Current", "Non-Current")
        {
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into liability_alcs(account_name,account_class)values(@name,@aclass)";
            cmd.Parameters.AddWithValue("@name", name);
            // The constructor passes two classes, so the class list exists here and starts on
            // Current; its DropDownList style keeps the text to one of those two words.
            cmd.Parameters.AddWithValue("@aclass", account_class_comb.Text);
            comms.Add(cmd);

            // The trial balance lists liabilities from liabilities_alcs.
            cmd = new OleDbCommand();
            cmd.CommandText = "insert into liabilities_alcs(liability_name)values(@name)";
            cmd.Parameters.AddWithValue("@name", name);
            comms.Add(cmd);
        }
    }
}
