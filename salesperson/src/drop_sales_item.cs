using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    /// <summary>
    /// Takes an item off sale without deleting it: its item_state leaves 'active', the only state
    /// the sell forms list. renew_sales_item is this form with renew set: it lists the items whose
    /// item_state is not 'active' and sets the chosen one to 'active'.
    /// </summary>
    public class drop_sales_item : one_item_admin_frm
    {
        bool renew;

        public drop_sales_item() : this(false)
        {
        }

        protected drop_sales_item(bool renew)
            : base("Item Name", renew ? "Renew" : "Drop", renew ? "Renew Sales Item Form" : "Drop Sales Item Form", renew
                ? "select distinct item_name from stock_track where item_state<>'active' or item_state is null order by item_name"
                : "select distinct item_name from stock_track where item_state='active' order by item_name")
        {
            this.renew = renew;
            select_text = "Select [Item Name] from the list to proceed.";
            done_text = renew ? "Sales Item successfully renewed." : "Sales Item successfully dropped.";
            failed_text = renew ? "System could not renew Sales Item, unexpected error occured." : "System could not drop Sales Item, unexpected error occured.";
        }

        protected override void add_commands(List<OleDbCommand> theOleSqlCommands, string item)
        {
            OleDbCommand updcomm = new OleDbCommand();
            updcomm.CommandText = "update stock_track set item_state=@state where item_name=@iname";
            updcomm.Parameters.AddWithValue("@state", renew ? "active" : "inactive");
            updcomm.Parameters.AddWithValue("@iname", item);
            theOleSqlCommands.Add(updcomm);
        }
    }
}
