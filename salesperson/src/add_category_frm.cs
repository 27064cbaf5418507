using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;

namespace salesperson
{
    /// <summary>
    /// Adds an item category; the item forms list item_categories and reports match items to it
    /// by this exact text.
    /// </summary>
    public class add_category_frm : add_name_frm
    {
        public add_category_frm()
            : base("Category", "Category:", "Add Category Now", "Add Item Category Form", "select distinct category from item_categories")
        {
            // as add_branch_frm: the label on white, the button before the box in the tab order
            label1.BackColor = Color.White;
            name_tbx.TabIndex = 3;
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into item_categories(category)values(@cat)";
            cmd.Parameters.AddWithValue("@cat", name);
            comms.Add(cmd);
        }
    }
}
