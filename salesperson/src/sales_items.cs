/*
 * Looks up stock item names as the user types and lets Enter either accept the lookup or flag the
 * typed text as a new item. Each text change queries stock_track for names starting with the text
 * and binds the matches to the list. When there are no matches and text was typed, Enter stores
 * the text in the static dbase.item_name, sets dbase.new_item and closes the form.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace salesperson
{
    public partial class sales_items : Form
    {
        public sales_items()
        {
            InitializeComponent();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void item_name_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void item_name_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box runs no query, so the list keeps its last matches.
            if(item_name.Text!="")
            {
                // Backslashes and single quotes are doubled so the typed text stays inside the
                // quoted SQL literal, e.g. O'NEIL becomes O''NEIL.
                String search = item_name.Text.Replace("\\", "\\\\").Replace("'", "''");
                String sql = "select item_name from stock_track where item_name like '"+search.ToUpper()+
                "%' or item_name like '"+search.ToLower()+"%'";
                dbase atrix = new dbase();
                ArrayList ss_data = new ArrayList();

                ss_data=atrix.return_query_result(sql);

                // An empty result leaves the list with zero items, which the Enter handling below
                // treats as no match.
                items_list.DataSource= ss_data;
            }
            
        }
        
        private void items_list_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void items_list_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void sales_items_Load(object sender, EventArgs e)
        {
            
        }

        private void item_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar==13)
            {
                // Blank text with no matches only shows a message and leaves the form open.
                if(items_list.Items.Count<=0 && item_name.Text.Trim()=="")
                {
                    dbase.msg("No match was found for the search text."+Environment.NewLine+"Enter an existing or new item name.", "Invalid Operation", 0);
                }
                else if(items_list.Items.Count <= 0 && item_name.Text.Trim() != "")
                {
                   // Typed text with no matches becomes a new item name, handed over through
                   // static dbase fields before the form closes.
                   dbase.item_name = item_name.Text;
                   dbase.new_item=true;
                   this.Close();
                }
                else
                {
                    this.Close();
                }
                
            }
            
            else if (e.KeyChar == 38)
            {
                // Moves the selection up one item, but never above the first item.
                if (items_list.SelectedIndex > 0) items_list.SelectedIndex -= 1;
            }
            else if(e.KeyChar==40)
            {
                if(items_list.SelectedIndex<items_list.Items.Count-1)items_list.SelectedIndex += 1;
            }
        }
    }
}
