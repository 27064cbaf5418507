using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    public class add_bank : add_name_frm
    {
        public add_bank()
            : base("Bank Name", "Bank Name:", "Add Bank Now", "Add Bank Form", "select bank_name from bank_info")
        {
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            // A new bank starts at 0; opening money is posted through Account Posting
            // (Bank DR / Capital CR), which also moves account_balance.
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into bank_info(bank_name,account_balance)values(@bname,@bal)";
            cmd.Parameters.AddWithValue("@bname", name);
            cmd.Parameters.AddWithValue("@bal", 0);
            comms.Add(cmd);
        }
    }
}
