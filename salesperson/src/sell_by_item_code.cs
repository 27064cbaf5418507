/*
 * Adds items to the sale by a typed item code and quantity, on top of the name-based sell screen.
 * The typed code is looked up among the StockState rows, and a found item is handed with the
 * quantity to display_item. The Add button and the Enter key in the code box both start that
 * lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The sell screen with an item code row in place of the barcode row: a quantity and a typed
    /// item code (matched against StockState) add the item to the grid.
    /// </summary>
    public class sell_by_item_code : sell_by_name_frm
    {
        /// <summary>
        /// These three controls take the places of qty_tbx, barcode_tbx and add_item_btn, which the
        /// base form hides.
        /// </summary>
        private TextBox code_qty_tbx;
        private TextBox item_code_tbx;
        private Button add_code_btn;

        public sell_by_item_code()
        {
            InitializeComponent();
        }

        private void check_and_display_item_by_code()
        {
            try
            {
                if (code_qty_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Quantity TextBox to continue.", "No Value For Quantity", 2);
                    return;
                }
                string itemCode = null;
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                {
                    // Case and surrounding spaces are ignored, so "ab12 " matches "AB12", and the
                    // stored spelling is the one passed on.
                    if (dRow["item_code"].ToString().ToLower().Trim() == item_code_tbx.Text.ToLower().Trim())
                    {
                        itemCode = dRow["item_code"].ToString();
                        break;
                    }
                }
                // The blank check also keeps an empty box from matching a stock row whose item
                // code is empty.
                if (itemCode == null || item_code_tbx.Text.Trim() == "")
                {
                    dbase.msg("Item Code entered does not exist; enter valid Item Code to continue.", "Invalid Item Code", 2);
                    return;
                }
                // The code box is cleared for the next item while the quantity box keeps its
                // value. A quantity that is not a number ends in the catch below.
                display_item(itemCode, double.Parse(code_qty_tbx.Text));
                item_code_tbx.Text = "";
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while adding the item; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void add_code_btn_Click(object sender, EventArgs e)
        {
            check_and_display_item_by_code();
        }

        private void item_code_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
                check_and_display_item_by_code();
        }

        /// <summary>
        /// The row takes the places of the barcode row's quantity box, barcode box and Add button
        /// (already scaled by the base form); the two labels of that row are shown again.
        /// </summary>
        private void InitializeComponent()
        {
            this.code_qty_tbx = new TextBox();
            this.item_code_tbx = new TextBox();
            this.add_code_btn = new Button();
            this.SuspendLayout();
            this.code_qty_tbx.Bounds = this.Controls["qty_tbx"].Bounds;
            this.code_qty_tbx.Name = "code_qty_tbx";
            this.code_qty_tbx.TabIndex = 0;
            this.code_qty_tbx.Text = "1";
            this.item_code_tbx.Bounds = this.Controls["barcode_tbx"].Bounds;
            this.item_code_tbx.Name = "item_code_tbx";
            this.item_code_tbx.TabIndex = 1;
            this.item_code_tbx.KeyPress += new KeyPressEventHandler(this.item_code_tbx_KeyPress);
            this.add_code_btn.Bounds = this.Controls["add_item_btn"].Bounds;
            this.add_code_btn.Name = "add_code_btn";
            this.add_code_btn.TabIndex = 2;
            this.add_code_btn.Text = "Add";
            this.add_code_btn.UseVisualStyleBackColor = true;
            this.add_code_btn.Click += new EventHandler(this.add_code_btn_Click);
            this.Controls["label2"].Visible = true;
            this.Controls["label3"].Visible = true;
            this.Controls["label3"].Text = "Item Code : ";
            this.Controls.AddRange(new Control[] { this.code_qty_tbx, this.item_code_tbx, this.add_code_btn });
            this.Text = "Sales Form - Sell by Item Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
