using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The sell screen with a barcode row: a quantity and a scanned barcode (looked up in
    /// Barcodes) add the item to the grid. The rest is the sell screen of sell_by_name_frm.
    /// </summary>
    public class sell_by_barcode_frm : sell_by_name_frm
    {
        private Label label2;
        private TextBox qty_tbx;
        private Label label3;
        private TextBox barcode_tbx;
        private Button add_item_btn;

        public sell_by_barcode_frm()
        {
            InitializeComponent();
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

        private void check_and_display_item()
        {
            try
            {
                if (qty_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Quantity TextBox to continue.", "No Value For Quantity", 2);
                    return;
                }
                if (barcode_tbx.Text.Trim() == "")
                {
                    dbase.msg("Scan or enter barcode into Barcode TextBox to continue.", "No Barcode", 2);
                    return;
                }
                string itemCode = null;
                foreach (DataRow dRow in dset.Tables["Barcodes"].Rows)
                {
                    if (dRow["bcode"].ToString().ToLower().Trim() == barcode_tbx.Text.ToLower().Trim())
                    {
                        itemCode = dRow["item_code"].ToString();
                        break;
                    }
                }
                if (itemCode == null)
                {
                    dbase.msg("Barcode entered does not exist; enter valid Barcode to continue.", "Invalid Barcode", 2);
                    return;
                }
                display_item(itemCode, double.Parse(qty_tbx.Text));
                barcode_tbx.Text = "";
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while adding the item; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void add_item_btn_Click(object sender, EventArgs e)
        {
            check_and_display_item();
        }

        private void barcode_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
                check_and_display_item();
        }

        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.qty_tbx = new TextBox();
            this.label3 = new Label();
            this.barcode_tbx = new TextBox();
            this.add_item_btn = new Button();
            this.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new Point(56, 44);
            this.label2.Name = "label2";
            this.label2.Text = "Quantity : ";
            this.qty_tbx.Location = new Point(176, 44);
            this.qty_tbx.Name = "qty_tbx";
            this.qty_tbx.Size = new Size(148, 31);
            this.qty_tbx.TabIndex = 0;
            this.qty_tbx.Text = "1";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(356, 50);
            this.label3.Name = "label3";
            this.label3.Text = "Barcode : ";
            this.barcode_tbx.Location = new Point(476, 50);
            this.barcode_tbx.Name = "barcode_tbx";
            this.barcode_tbx.Size = new Size(208, 31);
            this.barcode_tbx.TabIndex = 1;
            this.barcode_tbx.KeyPress += new KeyPressEventHandler(this.barcode_tbx_KeyPress);
            this.add_item_btn.Location = new Point(722, 48);
            this.add_item_btn.Name = "add_item_btn";
            this.add_item_btn.Size = new Size(112, 40);
            this.add_item_btn.TabIndex = 2;
            this.add_item_btn.Text = "Add";
            this.add_item_btn.UseVisualStyleBackColor = true;
            this.add_item_btn.Click += new EventHandler(this.add_item_btn_Click);
            Control[] row = new Control[] { this.label2, this.qty_tbx, this.label3, this.barcode_tbx, this.add_item_btn };
            // Laid out in the sell screen's design units (12 x 25 a character), which the base form
            // has already scaled to the font in use.
            SizeF factor = new SizeF(CurrentAutoScaleDimensions.Width / 12F, CurrentAutoScaleDimensions.Height / 25F);
            foreach (Control c in row)
                c.Scale(factor);
            this.Controls.AddRange(row);
            this.Name = "sell_by_barcode_frm";
            this.Text = "Sales Form - Sell by Barcode";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
