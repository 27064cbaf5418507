using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    /// <summary>
    /// Registers a login type; its rights are assigned afterwards in assign_user_rights_frm. The
    /// main window gives every right to a type named supervisor: that seeded row makes the name
    /// count as taken in any letter case.
    /// </summary>
    public class add_login_type_frm : add_name_frm
    {
        public add_login_type_frm()
            : base("Login Type", "Login Type:", "Add Login Type Now", "Add Login Type Form", "select lg_type_name from login_types")
        {
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into login_types(lg_type_name)values(@tname)";
            cmd.Parameters.AddWithValue("@tname", name);
            comms.Add(cmd);
        }
    }
}
