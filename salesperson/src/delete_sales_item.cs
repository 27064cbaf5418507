using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    /// <summary>
    /// Deletes a sales item: its stock_track row with its unit cost, its barcodes and the group
    /// rows it belongs to, in one batch. Purchase and sales records keep its name.
    /// </summary>
    public class delete_sales_item : one_item_admin_frm
    {
        public delete_sales_item()
            : base("Item Name", "Delete", "Delete Sales Item Form", "select distinct item_name from stock_track order by item_name")
        {
            select_text = "Select [Item Name] from the list to proceed.";
            done_text = "Sales Item successfully deleted.";
            failed_text = "System could not delete Sales Item, unexpected error occured.";
        }

        protected override void add_commands(List<OleDbCommand> theOleSqlCommands, string item)
        {
            // Barcodes are keyed by item code, so they go before the item row that holds it.
            OleDbCommand delcomm = new OleDbCommand();
            delcomm.CommandText = "delete from barcodes where item_code in (select item_code from stock_track where item_name=@iname)";
            delcomm.Parameters.AddWithValue("@iname", item);
            theOleSqlCommands.Add(delcomm);

            delcomm = new OleDbCommand();
            delcomm.CommandText = "delete from stock_track where item_name=@iname";
            delcomm.Parameters.AddWithValue("@iname", item);
            theOleSqlCommands.Add(delcomm);

            delcomm = new OleDbCommand();
            delcomm.CommandText = "delete from item_unit_cost where item_name=@iname";
            delcomm.Parameters.AddWithValue("@iname", item);
            theOleSqlCommands.Add(delcomm);

            delcomm = new OleDbCommand();
            delcomm.CommandText = "delete from group_members where group_name=@gname or group_member=@gmember";
            delcomm.Parameters.AddWithValue("@gname", item);
            delcomm.Parameters.AddWithValue("@gmember", item);
            theOleSqlCommands.Add(delcomm);
        }
    }
}
