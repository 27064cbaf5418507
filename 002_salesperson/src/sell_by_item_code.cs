using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The sell screen with an item code row: a quantity and a typed item code (matched against
    /// StockState) add the item to the grid. The rest is the sell screen of sell_by_name_frm.
    /// </summary>
    public class sell_by_item_code : sell_by_name_frm
    {
        private Label label2;
        private TextBox code_qty_tbx;
        private Label label3;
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
                    if (dRow["item_code"].ToString().ToLower().Trim() == item_code_tbx.Text.ToLower().Trim())
                    {
                        itemCode = dRow["item_code"].ToString();
                        break;
                    }
                }
                if (itemCode == null || item_code_tbx.Text.Trim() == "")
                {
                    dbase.msg("Item Code entered does not exist; enter valid Item Code to continue.", "Invalid Item Code", 2);
                    return;
                }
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

        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.code_qty_tbx = new TextBox();
            this.label3 = new Label();
            this.item_code_tbx = new TextBox();
            this.add_code_btn = new Button();
            this.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new Point(56, 44);
            this.label2.Name = "label2";
            this.label2.Text = "Quantity : ";
            this.code_qty_tbx.Location = new Point(176, 44);
            this.code_qty_tbx.Name = "code_qty_tbx";
            this.code_qty_tbx.Size = new Size(148, 31);
            this.code_qty_tbx.TabIndex = 0;
            this.code_qty_tbx.Text = "1";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(356, 50);
            this.label3.Name = "label3";
            this.label3.Text = "Item Code : ";
            this.item_code_tbx.Location = new Point(476, 50);
            this.item_code_tbx.Name = "item_code_tbx";
            this.item_code_tbx.Size = new Size(208, 31);
            this.item_code_tbx.TabIndex = 1;
            this.item_code_tbx.KeyPress += new KeyPressEventHandler(this.item_code_tbx_KeyPress);
            this.add_code_btn.Location = new Point(722, 48);
            this.add_code_btn.Name = "add_code_btn";
            this.add_code_btn.Size = new Size(112, 40);
            this.add_code_btn.TabIndex = 2;
            this.add_code_btn.Text = "Add";
            this.add_code_btn.UseVisualStyleBackColor = true;
            this.add_code_btn.Click += new EventHandler(this.add_code_btn_Click);
            Control[] row = new Control[] { this.label2, this.code_qty_tbx, this.label3, this.item_code_tbx, this.add_code_btn };
            // Laid out in the sell screen's design units (12 x 25 a character), which the base form
            // has already scaled to the font in use.
            SizeF factor = new SizeF(CurrentAutoScaleDimensions.Width / 12F, CurrentAutoScaleDimensions.Height / 25F);
            foreach (Control c in row)
                c.Scale(factor);
            this.Controls.AddRange(row);
            this.Name = "sell_by_item_code";
            this.Text = "Sales Form - Sell by Item Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
