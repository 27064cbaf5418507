/*
 * Lets the user pick a stock_track item by name and edit its code, category, unit, retail and
 * wholesale quantities, and their names. Category and unit lists are loaded from their lookup
 * tables. Before saving, accept checks the required fields, checks that both quantities are
 * positive numbers, and checks that the code is unique among the loaded items. add_commands then
 * queues the item update, plus a barcode update when the code has changed. After a save, saved
 * calls reload instead of copying the values into the row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Edits the code, category, unit and sales quantities of a stock_track item. The item name
    /// is the key other tables join on, so it is picked here and not changed; prices are changed
    /// in edit_unit_price.
    /// </summary>
    public class edit_sales_item : pick_row_frm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private ComboBox item_name_comb;
        private TextBox item_code_tbx;
        private ComboBox category_comb;
        private ComboBox unit_name_comb;
        private TextBox sales_qty_tbx;
        private TextBox sales_qty_whls_tbx;
        private TextBox qty_name_rtl_tbx;
        private TextBox qty_name_whls_tbx;
        private Button save_btn;
        private Button close_btn;

        public edit_sales_item()
            : base("Item Name", "Items", "item_name",
                "select item_code,item_name,category,unit_name,sales_qty,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_name",
                "Sales Item successfully updated.", "System could not update Sales Item, unexpected error occured.")
        {
            InitializeComponent();
        }

        protected override ComboBox names { get { return item_name_comb; } }

        /// <summary>
        /// Both lists are bound to query results, and both combos use DropDownList style, so the
        /// user can choose only categories and units that those tables hold.
        /// </summary>
        protected override void load_lists(dbase db)
        {
            category_comb.DataSource = db.return_query_result("select distinct category from item_categories order by category");
            unit_name_comb.DataSource = db.return_query_result("select distinct unit_name from item_units order by unit_name");
        }

        protected override void show_row(DataRow dr)
        {
            if (dr == null) return;
            item_code_tbx.Text = dr["item_code"].ToString();
            category_comb.Text = dr["category"].ToString();
            unit_name_comb.Text = dr["unit_name"].ToString();
            sales_qty_tbx.Text = dr["sales_qty"].ToString();
            sales_qty_whls_tbx.Text = dr["sales_qty_whls"].ToString();
            qty_name_rtl_tbx.Text = dr["sales_qty_name_rtl"].ToString();
            qty_name_whls_tbx.Text = dr["sales_qty_name_whls"].ToString();
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, which shows a message and returns
        /// false. Only when every check passes does it return true.
        /// </summary>
        protected override bool accept(DataRow item)
        {
            if (item_code_tbx.Text.Trim() == "" || category_comb.Text.Trim() == "" || unit_name_comb.Text.Trim() == "")
            {
                dbase.msg("Provide values for [Item Code], [Category] and [Unit Name] to proceed.", "", 2);
                return false;
            }
            // The || chain stops early, so double.Parse runs only after both texts pass isDecimal.
            // For example, '0' or '-1' is rejected and '2.5' is accepted.
            if (!validator.isDecimal(sales_qty_tbx.Text) || !validator.isDecimal(sales_qty_whls_tbx.Text) ||
                double.Parse(sales_qty_tbx.Text) <= 0 || double.Parse(sales_qty_whls_tbx.Text) <= 0)
            {
                dbase.msg("Sales quantities must be numbers greater than zero.", "Wrong Data Format", 2);
                return false;
            }
            // The duplicate check scans the cached Items table, not the database. It skips the
            // edited row by reference and compares trimmed, lower-cased codes, so ' a1 ' clashes
            // with 'A1'.
            foreach (DataRow dr in dset.Tables["Items"].Rows)
            {
                if (dr != item && dr["item_code"].ToString().Trim().ToLower() == item_code_tbx.Text.Trim().ToLower())
                {
                    dbase.msg("Item Code provided is used by " + dr["item_name"].ToString() + "; provide different code to proceed.", "", 2);
                    return false;
                }
            }
            return true;
        }

        protected override void add_commands(List<OleDbCommand> comms, DataRow item)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Parameters are added in the order of the placeholders because OleDb binds them by
            // position. The item name from the combo selects the row to update.
            cmd.CommandText = "update stock_track set item_code=@code,category=@cat,unit_name=@unit,sales_qty=@sqty,sales_qty_whls=@sqtyw," +
                "sales_qty_name_rtl=@qname,sales_qty_name_whls=@qnamew where item_name=@name";
            cmd.Parameters.AddWithValue("@code", item_code_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@cat", category_comb.Text);
            cmd.Parameters.AddWithValue("@unit", unit_name_comb.Text);
            // The quantities are sent as trimmed text, the same text that accept has already
            // checked.
            cmd.Parameters.AddWithValue("@sqty", sales_qty_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@sqtyw", sales_qty_whls_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@qname", qty_name_rtl_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@qnamew", qty_name_whls_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@name", item_name_comb.Text);
            comms.Add(cmd);

            // Barcodes point at the item by its code, so they follow a changed code.
            if (item["item_code"].ToString() != item_code_tbx.Text.Trim())
            {
                // The old code is read from the row as loaded, so a code that differed only by
                // surrounding spaces also queues this update. This command comes after the
                // stock_track update in the list.
                cmd = new OleDbCommand();
                cmd.CommandText = "update barcodes set item_code=@code where item_code=@oldcode";
                cmd.Parameters.AddWithValue("@code", item_code_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@oldcode", item["item_code"].ToString());
                comms.Add(cmd);
            }
        }

        protected override void saved(dbase db, DataRow item)
        {
            // Unlike the other edit forms, this one does not copy the edited fields back into the
            // row; it calls reload with the database instead.
            reload(db);
        }

        /// <summary>
        /// Each label and its input are placed in one loop 30 pixels apart, with input TabIndex 0
        /// to 7 following the rows; the save and close buttons take 20 and 21.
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
            this.item_name_comb = new ComboBox();
            this.item_code_tbx = new TextBox();
            this.category_comb = new ComboBox();
            this.unit_name_comb = new ComboBox();
            this.sales_qty_tbx = new TextBox();
            this.sales_qty_whls_tbx = new TextBox();
            this.qty_name_rtl_tbx = new TextBox();
            this.qty_name_whls_tbx = new TextBox();
            this.save_btn = new Button();
            this.close_btn = new Button();
            this.SuspendLayout();

            Label[] labels = { label1, label2, label3, label4, label5, label6, label7, label8 };
            string[] texts = { "Item Name:", "Item Code:", "Category:", "Unit Name:", "Retail Sales Qty:", "Wholesale Qty:",
                "Retail Qty Name:", "Wholesale Qty Name:" };
            Control[] inputs = { item_name_comb, item_code_tbx, category_comb, unit_name_comb, sales_qty_tbx, sales_qty_whls_tbx,
                qty_name_rtl_tbx, qty_name_whls_tbx };
            string[] names = { "item_name_comb", "item_code_tbx", "category_comb", "unit_name_comb", "sales_qty_tbx", "sales_qty_whls_tbx",
                "qty_name_rtl_tbx", "qty_name_whls_tbx" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(22, 24 + i * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(160, 20 + i * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(248, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.SelectedIndexChanged += new EventHandler(this.names_SelectedIndexChanged);
            this.category_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.unit_name_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(160, 262);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 20;
            this.save_btn.Text = "Save Changes";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(289, 262);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(119, 28);
            this.close_btn.TabIndex = 21;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // edit_sales_item
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 310);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "edit_sales_item";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit Sales Item Form";
            this.Load += new EventHandler(this.rows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
