using System;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The sell screen with its barcode row shown: a quantity and a scanned barcode (looked up in
    /// Barcodes) add the item to the grid, as in sell_item_frm.
    /// </summary>
    public class sell_by_barcode_frm : sell_by_name_frm
    {
        public sell_by_barcode_frm()
        {
            foreach (string name in barcodeRow)
                Controls[name].Visible = true;
            this.Text = "Sales Form - Sell by Barcode";
        }

        /// <summary>
        /// The discount on the whole is a percentage ("%") or an amount in dbase.currency.
        /// </summary>
        public static void setDiscountOnWholeValues(ComboBox whole_disc_type_comb)
        {
            whole_disc_type_comb.Items.Clear();
            whole_disc_type_comb.Items.Add("%");
            whole_disc_type_comb.Items.Add(dbase.currency);
        }
    }
}
