/*
 * Adds an expense account through the shared name form: once a new name passes the base checks,
 * add_commands queues one insert into expenditures that opens the account with a zero balance.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    public class add_expenditure : add_name_frm
    {
        public add_expenditure()
            : base("Expense Name", "Expense Name:", "Add Expense Now", "Add Expense Account Form", "select expense_name from expenditures")
        {
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into expenditures(expense_name,expense_balance)values(@name,@bal)";
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@bal", 0);
            comms.Add(cmd);
        }
    }
}
