/*
 * Builds a group item from stock items: the combo lists every distinct stock_track item not
 * already used as a group_name, and the grid's member column offers the same names. Saving
 * validates each grid row, turns each row that names a member into one parameterized insert into
 * group_members, and sends them together through dbase.general_trans_commands. After a successful
 * save the grid is cleared and the grouped item is removed from the table behind the combo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace salesperson
{
    public partial class group_setup_frm : Form
    {
        /// <summary>
        /// Copy of the combo's SelectedIndex, refreshed by the selection handler.
        /// </summary>
        private int selectedIdex = 0;

        /// <summary>
        /// Holds the ungrouped-items table; the combo binds to its default view, so rows removed
        /// from the table also disappear from the combo.
        /// </summary>
        DataSet dset = new DataSet();
        public group_setup_frm()
        {
            InitializeComponent();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void group_setup_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();

                // The subquery excludes items that already head a group, so an item can be chosen
                // as a group only once.
                string theQuery = "select distinct item_name from stock_track where item_name not in (select distinct group_name from group_members) order by item_name";

                db.moveData(theQuery, "UnGroupeditems", dset);

                group_name_comb.DataSource = dset.Tables["UnGroupedItems"].DefaultView;
                group_name_comb.DisplayMember = "item_name";
                group_name_comb.ValueMember = "item_name";

                foreach (DataRow dr in dset.Tables["UnGroupedItems"].Rows)
                    this.gp_member_name_col.Items.Add(dr["item_name"].ToString());
            }
            catch (Exception s)
            {
                dbase.msg(s.Message + Environment.NewLine + s.StackTrace, "", 0);
            }
        }

        private void setup_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string groupName = group_name_comb.Text.Trim();

                if (groupName.Trim() == "")
                {
                    dbase.msg("Select value for [Group Item Name] to continue.", "No Group Selected", 2);
                    return;
                }

                // counter is the 1-based grid row shown in messages and counts blank rows too. For
                // example, a blank first row followed by a row with quantity "abc" reports row 2.
                // dblVal only receives the TryParse result.
                int counter = 1; double dblVal = 0.0;

                foreach(DataGridViewRow dgvr in this.group_member_grid.Rows)
                {
                    if(dgvr.Cells["gp_member_name_col"].EditedFormattedValue.ToString().Trim() == groupName.Trim())
                    {
                        dbase.msg("Group Members list cannot contain the group itself. Change value on row "+counter.ToString()+" to proceed.", "", 2);
                        return;
                    }

                    // Quantity is checked only on rows that name a member, so blank rows,
                    // including the grid's empty new row, pass.
                    if (dgvr.Cells["gp_member_name_col"].EditedFormattedValue.ToString().Trim() != "" && !(double.TryParse(dgvr.Cells["qty_col"].EditedFormattedValue.ToString(), out dblVal)))
                    {
                        dbase.msg("Provide valid numeric value for [Quantity] on row " + counter.ToString() + " to proceed.", "", 2);
                        return;
                    }

                    counter++;
                }

                List<OleDbCommand> theOleSqlCommands = new List<OleDbCommand>();

                foreach (DataGridViewRow dgvr in this.group_member_grid.Rows)
                {
                    if (dgvr.Cells["gp_member_name_col"].EditedFormattedValue.ToString().Trim() != "")
                    {
                        OleDbCommand inscomm = new OleDbCommand();
                        inscomm.CommandText = "insert into group_members(group_name,group_member,member_qty)values(@gp,@gm,@qty)";
                        inscomm.Parameters.AddWithValue("@gp", groupName);
                        inscomm.Parameters.AddWithValue("@gm", dgvr.Cells["gp_member_name_col"].EditedFormattedValue.ToString());
                        // The quantity is stored as the cell's text, which the loop above has
                        // already shown to be numeric.
                        inscomm.Parameters.AddWithValue("@qty", dgvr.Cells["qty_col"].EditedFormattedValue.ToString());

                        theOleSqlCommands.Add(inscomm);
                    }
                }

                dbase db = new dbase();

                if(db.general_trans_commands(theOleSqlCommands.ToArray()))
                {
                    dbase.msg("Group successfully saved.","Successfully Saved",1);
                    this.group_member_grid.Rows.Clear();
                    // Uses the combo's current index as the row position, which lines up because
                    // the combo shows the rows of the table's default view in order.
                    dset.Tables["UnGroupedItems"].Rows.RemoveAt(group_name_comb.SelectedIndex);
                }
            }
            catch (Exception s)
            {
                dbase.msg(s.Message + Environment.NewLine + s.StackTrace, "", 0);
            }
        }

        private void group_name_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedIdex = group_name_comb.SelectedIndex;
        }
    }
}
