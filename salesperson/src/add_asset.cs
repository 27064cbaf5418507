/*
 * Asset-account variant of add_name_frm. The base gets its captions, the query of existing names
 * and the two account classes, while this class refuses the name STOCK and adds two inserts for
 * each new asset to the list the base passes in.
 */
using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    public class add_asset : add_name_frm
    {
        public add_asset()
            : base("Asset Name", "Asset Name:", "Add Asset Now", "Add Asset Account Form", "select account_name from asset_alcs", "Current", "Non-current")
        {
        }

        /// <summary>
        /// Returning false stops the add; upper-casing makes the check ignore case, so "Stock" and
        /// "stock" are refused as well.
        /// </summary>
        protected override bool accept(string name)
        {
            // The reports add STOCK to the asset list themselves and Stock postings use it.
            if (name.ToUpper() == "STOCK")
            {
                dbase.msg("STOCK is kept by the system; provide different name to proceed.", "", 2);
                return false;
            }
            return true;
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            // account_class takes the text chosen in the base form's class combo as it stands.
            cmd.CommandText = "insert into asset_alcs(account_name,account_class)values(@name,@aclass)";
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@aclass", account_class_comb.Text);
            comms.Add(cmd);

            // The trial balance lists assets from assets_register.
            cmd = new OleDbCommand();
            // Both inserts use the same name text, so the two tables can be matched by it.
            cmd.CommandText = "insert into assets_register(asset_name,main_type_name)values(@name,@tname)";
            cmd.Parameters.AddWithValue("@name", name);
            // Any class other than "Current" maps to "Fixed Asset", so "Non-current" gives Fixed
            // Asset.
            cmd.Parameters.AddWithValue("@tname", account_class_comb.Text == "Current" ? "Current Asset" : "Fixed Asset");
            comms.Add(cmd);
        }
    }
}
