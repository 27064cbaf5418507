/*
 * Collects a new sales item's name, code, category, unit, sales quantities, prices and unit cost,
 * checks them against the Items table cached on Load, and writes two inserts together: the
 * stock_track row and its item_unit_cost row. Load also fills the category and unit lists and
 * proposes a free numeric code. After each successful add the cache gains the new name and code
 * and a fresh code is proposed, so several items can be entered in one sitting. The "..." button
 * opens the sales_items picker and copies in a name only when it matches no item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Records a new sales item in stock_track with no stock (quantity 0) and state 'active', and
    /// its unit cost in item_unit_cost, which the purchase forms read to prefill the cost.
    /// </summary>
    public class add_salesItem : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox item_name_tbx;
        private Button search_btn;
        private TextBox item_code_tbx;
        private ComboBox category_comb;
        private ComboBox unit_name_comb;
        private TextBox sales_qty_tbx;
        private TextBox sales_qty_whls_tbx;
        private TextBox retail_price_tbx;
        private TextBox whls_price_tbx;
        private TextBox whls_price_credit_tbx;
        private TextBox unit_cost_tbx;
        private Button add_item_btn;
        private Button close_btn;
        private IContainer components = null;

        public add_salesItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds item_name and item_code of the stock_track rows read on Load, plus the items added
        /// here; the name check, code_exists and next_item_code all read it.
        /// </summary>
        DataSet dset = new DataSet();

        private void add_salesItem_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select item_name,item_code from stock_track", "Items", dset);
                // Both lists use DropDownList, so the user can only pick from these results; an
                // empty table leaves the text empty, which add_item_btn_Click refuses.
                category_comb.DataSource = db.return_query_result("select distinct category from item_categories order by category");
                unit_name_comb.DataSource = db.return_query_result("select distinct unit_name from item_units order by unit_name");
                // Must run after moveData, since the count and the code scan read the Items table.
                item_code_tbx.Text = next_item_code();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// The first whole number, counting on from the number of items, that no item uses as its
        /// code. The user may type another code.
        /// </summary>
        private string next_item_code()
        {
            // With 5 items coded 1, 2, 3, 6 and 7, the search starts at 6, skips 6 and 7 as taken,
            // and returns 8.
            int code = dset.Tables["Items"].Rows.Count + 1;
            while (code_exists(code.ToString()))
                code++;
            return code.ToString();
        }

        private bool code_exists(string code)
        {
            // Compares trimmed and lower-cased, so a typed " a12 " matches a stored "A12".
            foreach (DataRow dr in dset.Tables["Items"].Rows)
            {
                if (dr["item_code"].ToString().Trim().ToLower() == code.Trim().ToLower())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The picker sets dbase.new_item only when the name typed there matches no item.
        /// </summary>
        private void search_btn_Click(object sender, EventArgs e)
        {
            // Reset first, so a flag left true by an earlier picker use cannot copy a stale name.
            dbase.new_item = false;
            sales_items frm = new sales_items();
            frm.ShowDialog();
            // When the flag stays false, the name box is left as it was.
            if (dbase.new_item)
                item_name_tbx.Text = dbase.item_name;
        }

        private void add_item_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run from cheapest to dearest, and each one shows its message and stops at
                // the first failure.
                if (item_name_tbx.Text.Trim() == "" || item_code_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide values for [Item Name] and [Item Code] to proceed.", "", 2);
                    return;
                }
                if (category_comb.Text.Trim() == "" || unit_name_comb.Text.Trim() == "")
                {
                    dbase.msg("Select [Category] and [Unit Name] to proceed; add them first if the lists are empty.", "", 2);
                    return;
                }
                // Every box must pass validator.isDecimal before the double.Parse below; the two
                // quantity boxes start at "1".
                if (!validator.isDecimal(sales_qty_tbx.Text) || !validator.isDecimal(sales_qty_whls_tbx.Text) ||
                    !validator.isDecimal(retail_price_tbx.Text) || !validator.isDecimal(whls_price_tbx.Text) ||
                    !validator.isDecimal(whls_price_credit_tbx.Text) || !validator.isDecimal(unit_cost_tbx.Text))
                {
                    dbase.msg("Make sure values provided for quantities, prices and unit cost are numeric.", "Wrong Data Format", 2);
                    return;
                }
                // Stock is divided by the sales quantities, so they cannot be zero.
                if (double.Parse(sales_qty_tbx.Text) <= 0 || double.Parse(sales_qty_whls_tbx.Text) <= 0)
                {
                    dbase.msg("Sales quantities must be greater than zero.", "Wrong Data Format", 2);
                    return;
                }

                // Names are compared trimmed and lower-cased, as add_branch_frm compares branches.
                foreach (DataRow chk in dset.Tables["Items"].Rows)
                {
                    // The typed name is compared trimmed and lower-cased, the same way as the
                    // stored names.
                    if (chk["item_name"].ToString().Trim().ToLower() == item_name_tbx.Text.Trim().ToLower())
                    {
                        dbase.msg("Item Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }
                // The code proposed on Load passes this check, but a code typed over it may
                // collide.
                if (code_exists(item_code_tbx.Text))
                {
                    dbase.msg("Item Code provided exist in the system; provide different code to proceed.", "", 2);
                    return;
                }

                dbase db = new dbase();
                List<OleDbCommand> comms = new List<OleDbCommand>();
                OleDbCommand cmd = new OleDbCommand();
                // quantity 0 and item_state 'active' are fixed in the SQL. OleDb binds parameters
                // by position, not by name, so the AddWithValue calls below must follow the
                // placeholder order from @code to @cat.
                cmd.CommandText = "insert into stock_track(item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit," +
                    "unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls,unit_name,category,item_state)values(" +
                    "@code,@name,0,@sqty,@rprice,@wprice,@wcprice,@ucost,@sqtyw,@qname,@qnamew,@unit,@cat,'active')";
                cmd.Parameters.AddWithValue("@code", item_code_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@name", item_name_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@sqty", sales_qty_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@rprice", retail_price_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@wprice", whls_price_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@wcprice", whls_price_credit_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@ucost", unit_cost_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@sqtyw", sales_qty_whls_tbx.Text.Trim());
                // Both sales quantities are named after the item's unit.
                cmd.Parameters.AddWithValue("@qname", unit_name_comb.Text);
                // The wholesale quantity name also takes the unit name.
                cmd.Parameters.AddWithValue("@qnamew", unit_name_comb.Text);
                cmd.Parameters.AddWithValue("@unit", unit_name_comb.Text);
                cmd.Parameters.AddWithValue("@cat", category_comb.Text);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                // A second positional insert: the name is bound first, then the cost, matching the
                // values list.
                cmd.CommandText = "insert into item_unit_cost(item_name,unit_cost)values(@name,@ucost)";
                cmd.Parameters.AddWithValue("@name", item_name_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@ucost", unit_cost_tbx.Text.Trim());
                comms.Add(cmd);

                // On false the boxes and the cache are left as they were, so the user can retry.
                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Sales Item successfully added.", "Success", 1);
                    // Both cached columns are set, so the next name and code checks see this item.
                    DataRow added = dset.Tables["Items"].NewRow();
                    added["item_name"] = item_name_tbx.Text.Trim();
                    added["item_code"] = item_code_tbx.Text.Trim();
                    dset.Tables["Items"].Rows.Add(added);
                    item_name_tbx.Text = "";
                    // Recomputed after the cache grows by one row: with 8 cached items (codes 1 to
                    // 8) the search starts at 9 and returns it.
                    item_code_tbx.Text = next_item_code();
                    return;
                }
                dbase.msg("System failed to add Sales Item to database; make sure data is in right format and try again.", "", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out ten label and input pairs, 30 pixels apart, from one shared index. Row i puts
        /// its label at y 24+30i and its input at 20+30i, so Unit Cost (i=9) lands at 294 and 290.
        /// The first input is narrower, 210 wide, so that it ends at x 370 and leaves room for the
        /// "..." button at 374. Tab order follows the row index, then the three buttons take 20 to
        /// 22.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.item_name_tbx = new TextBox();
            this.search_btn = new Button();
            this.item_code_tbx = new TextBox();
            this.category_comb = new ComboBox();
            this.unit_name_comb = new ComboBox();
            this.sales_qty_tbx = new TextBox();
            this.sales_qty_whls_tbx = new TextBox();
            this.retail_price_tbx = new TextBox();
            this.whls_price_tbx = new TextBox();
            this.whls_price_credit_tbx = new TextBox();
            this.unit_cost_tbx = new TextBox();
            this.add_item_btn = new Button();
            this.close_btn = new Button();
            this.SuspendLayout();

            Label[] labels = { label1, label2, label3, label4, label5, label6, label7, label8, label9, label10 };
            string[] texts = { "Item Name:", "Item Code:", "Category:", "Unit Name:", "Retail Sales Qty:", "Wholesale Qty:",
                "Retail Price:", "Wholesale Price:", "Wholesale Credit Price:", "Unit Cost:" };
            Control[] inputs = { item_name_tbx, item_code_tbx, category_comb, unit_name_comb, sales_qty_tbx, sales_qty_whls_tbx,
                retail_price_tbx, whls_price_tbx, whls_price_credit_tbx, unit_cost_tbx };
            string[] names = { "item_name_tbx", "item_code_tbx", "category_comb", "unit_name_comb", "sales_qty_tbx", "sales_qty_whls_tbx",
                "retail_price_tbx", "whls_price_tbx", "whls_price_credit_tbx", "unit_cost_tbx" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(22, 24 + i * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(160, 20 + i * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(i == 0 ? 210 : 248, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.category_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.unit_name_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sales_qty_tbx.Text = "1";
            this.sales_qty_whls_tbx.Text = "1";
            // 
            // search_btn
            // 
            this.search_btn.Location = new Point(374, 18);
            this.search_btn.Name = "search_btn";
            this.search_btn.Size = new Size(34, 23);
            this.search_btn.TabIndex = 20;
            this.search_btn.Text = "...";
            this.search_btn.UseVisualStyleBackColor = true;
            this.search_btn.Click += new EventHandler(this.search_btn_Click);
            // 
            // add_item_btn
            // 
            this.add_item_btn.Location = new Point(160, 322);
            this.add_item_btn.Name = "add_item_btn";
            this.add_item_btn.Size = new Size(119, 28);
            this.add_item_btn.TabIndex = 21;
            this.add_item_btn.Text = "Add Item Now";
            this.add_item_btn.UseVisualStyleBackColor = true;
            this.add_item_btn.Click += new EventHandler(this.add_item_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(289, 322);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(119, 28);
            this.close_btn.TabIndex = 22;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // add_salesItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 370);
            this.Controls.Add(this.search_btn);
            this.Controls.Add(this.add_item_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "add_salesItem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Sales Item Form";
            this.Load += new EventHandler(this.add_salesItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
