using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;

namespace salesperson
{
    /// <summary>
    /// Adds a unit name; the item forms list item_units for stock_track.unit_name.
    /// </summary>
    public class add_unit_name_frm : add_name_frm
    {
        public add_unit_name_frm()
            : base("Unit Name", "Unit Name:", "Add Unit Name Now", "Add Unit Name Form", "select distinct unit_name from item_units")
        {
            // as add_branch_frm: the label on white, the button before the box in the tab order
            label1.BackColor = Color.White;
            name_tbx.TabIndex = 3;
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into item_units(unit_name)values(@unit)";
            cmd.Parameters.AddWithValue("@unit", name);
            comms.Add(cmd);
        }
    }
}
