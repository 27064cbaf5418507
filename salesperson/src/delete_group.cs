/*
 * Lists every distinct group_name found in group_members in a combo box and deletes all member
 * rows of the chosen group. Loading fills the combo once. The delete handler checks the combo text
 * against those items and sends one parameterized delete through dbase.general_trans_commands. On
 * success it drops the name from the combo, so the same group is not offered again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace salesperson
{
    public partial class delete_group : Form
    {
        public delete_group()
        {
            InitializeComponent();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void delete_group_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // Distinct and sorted, so each group appears once and in alphabetical order even
                // though group_members holds one row per member.
                ArrayList gdata = db.return_query_result("select distinct group_name from group_members order by group_name");
                group_name_comb.Items.AddRange(gdata.ToArray());
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
            }
        }

        private void delete_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Any text that does not match a loaded item is refused, so a partial autocomplete
                // suggestion or a name with no match never reaches the database.
                if (!group_name_comb.Items.Contains(group_name_comb.Text) )
                {
                    dbase.msg("Select [Group Name] from the list to proceed.", "", 2);
                    return;
                }

                dbase db = new dbase();

                List<OleDbCommand> theOleSqlCommands = new List<OleDbCommand>();

                OleDbCommand delcomm = new OleDbCommand();
                delcomm.CommandText = "delete from group_members where group_name=@gname";
                delcomm.Parameters.AddWithValue("@gname", group_name_comb.Text);

                theOleSqlCommands.Add(delcomm);

                if (db.general_trans_commands(theOleSqlCommands.ToArray()))
                {
                    dbase.msg("Group Name successfully deleted.","", 1);
                    group_name_comb.Items.Remove(group_name_comb.SelectedItem);
                }
                else
                {
                    dbase.msg("System could not delete Group Name, unexpected error occured.", "", 0);
                    return;
                }
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
            }
        }
    }
}
