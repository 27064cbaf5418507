/*
 * Builds a proforma invoice from stock items without writing any sales data. Load fills the shared
 * dset with stock, company, customer and agent tables and fills the pickers. Add appends a grid
 * row priced through display_cost, and every cell edit reprices that row. show_total re-sums the
 * net amounts after each change or deletion. Print copies the grid rows into a drugs_dataset and
 * passes the header values to the proforma report as parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Proforma invoice (quotation): items priced as on the sell screen, with line discounts and
    /// the total, printed through proforma_frm. Nothing is saved.
    /// </summary>
    public class generate_proforma_frm : Form
    {
        private Label label1;
        private TextBox qty_tbx;
        private Label label2;
        private ComboBox item_name_comb;
        private Button add_btn;
        private DataGridView sales_grid;
        private DataGridViewTextBoxColumn item_code_col;
        private DataGridViewTextBoxColumn description_col;
        private DataGridViewTextBoxColumn qty_col;
        private DataGridViewComboBoxColumn price_type_col;
        private DataGridViewTextBoxColumn price_col;
        private DataGridViewComboBoxColumn disc_type_col;
        private DataGridViewTextBoxColumn disc_col;
        private DataGridViewTextBoxColumn net_amount_col;
        private Label label3;
        private ComboBox customer_name;
        private Label label4;
        private ComboBox sales_agent;
        private Label label5;
        private DateTimePicker sales_date;
        private Label label6;
        private TextBox invoice_no_tbx;
        private Label label7;
        private Label total_lbl;
        private Button print_btn;
        private IContainer components = null;

        /// <summary>
        /// Holds the StockState and CompanyInfo tables that get_price and printing read after Load.
        /// </summary>
        DataSet dset = new DataSet();

        public generate_proforma_frm()
        {
            InitializeComponent();
        }

        private void generate_proforma_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select item_code,item_name,quantity,retail_price,whls_price,whls_price_credit from stock_track order by item_name", "StockState", dset);
                db.moveData("select company_name,telephones,fax,email,address,location from company_info", "CompanyInfo", dset);
                db.moveData("select code_id,last_id from codes", "Codes", dset);
                db.moveData("select customer_name from customers where state='active' order by customer_name", "Customers", dset);
                db.moveData("select distinct agent_name from sales_agents order by agent_name", "Agents", dset);
                sell_by_name_frm.set_discount_type(dset, disc_col);
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                    item_name_comb.Items.Add(dRow["item_name"].ToString());
                foreach (DataRow dRow in dset.Tables["Customers"].Rows)
                    customer_name.Items.Add(dRow["customer_name"].ToString());
                foreach (DataRow dRow in dset.Tables["Agents"].Rows)
                    sales_agent.Items.Add(dRow["agent_name"].ToString());
                // add_btn starts each row with dbase.currency as its discount type. That value has
                // to be in this combo column's Items, or the DataGridView raises a DataError.
                disc_type_col.Items.AddRange(new object[] { dbase.currency, "%" });
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_btn_Click(object sender, EventArgs e)
        {
            try
            {
                double qty;
                // TryParse rejects blank or non-numeric text, and the second test rejects zero and
                // negative quantities.
                if (!double.TryParse(qty_tbx.Text, out qty) || qty <= 0)
                {
                    dbase.msg("Provide value for Quantity TextBox to continue.", "No Value For Quantity", 2);
                    return;
                }
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                {
                    // Matching ignores case and outer spaces, and the first matching stock row
                    // wins.
                    if (dRow["item_name"].ToString().Trim().ToLower() == item_name_comb.Text.Trim().ToLower())
                    {
                        // Values follow the column order: code, name, qty, price type "Cash",
                        // price 0, discount type currency, discount 0, net 0. display_cost then
                        // fills in the real price and net.
                        int r = sales_grid.Rows.Add(dRow["item_code"].ToString(), dRow["item_name"].ToString(), qty, "Cash", 0, dbase.currency, 0, 0);
                        display_cost(r);
                        return;
                    }
                }
                dbase.msg("Item Name entered does not exist; select an item name to continue.", "Invalid Item Name", 2);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Prices the row for its price type and takes off its discount (a unit or flat amount in
        /// dbase.currency, or a %), then shows the total.
        /// </summary>
        private void display_cost(int row_index)
        {
            DataGridViewRow row = sales_grid.Rows[row_index];
            // get_price receives the item name and the row's price type, so switching between Cash
            // and Credit changes the unit price.
            double price = sell_by_name_frm.get_price(row.Cells["description_col"].Value.ToString(), row.Cells["price_type_col"].Value.ToString(), dset);
            // A non-numeric quantity typed into the grid throws here. When this runs from
            // CellEndEdit, the handler there shows the error.
            double qty = double.Parse(row.Cells["qty_col"].Value.ToString());
            double disc = 0;
            // If the discount is blank or not a number, TryParse leaves disc at 0, so no discount
            // is taken.
            double.TryParse(Convert.ToString(row.Cells["disc_col"].Value), out disc);
            double net = qty * price;
            // With qty 3, price 10 and disc 2, a "%" row nets 30 - 0.6 = 29.4. A currency row nets
            // 28 when sell_by_name_frm.discountType is "Flat Discount", otherwise 30 - 2*3 = 24.
            if (row.Cells["disc_type_col"].Value.ToString() == "%")
                net -= net * disc / 100;
            else if (sell_by_name_frm.discountType == "Flat Discount")
                net -= disc;
            else
                net -= disc * qty;
            row.Cells["price_col"].Value = price;
            // The net is stored rounded to 2 places, so the total adds up exactly the values
            // shown.
            row.Cells["net_amount_col"].Value = Math.Round(net, 2);
            show_total();
        }

        private void show_total()
        {
            double total = 0;
            // Sums the stored net amount of each row, which display_cost has already rounded.
            foreach (DataGridViewRow dRow in sales_grid.Rows)
                total += double.Parse(dRow.Cells["net_amount_col"].Value.ToString());
            total_lbl.Text = Math.Round(total, 2).ToString();
        }

        private void sales_grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                display_cost(e.RowIndex);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "Invalid Input", 2);
            }
        }

        private void sales_grid_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Deleting a row fires no CellEndEdit, so the total is recomputed here.
            show_total();
        }

        /// <summary>
        /// drugs_dt rows: item, quantity, discount (gross less net), net amount.
        /// </summary>
        private void print_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (sales_grid.Rows.Count == 0)
                {
                    dbase.msg("Add items to the grid to continue.", "No Item", 2);
                    return;
                }
                drugs_dataset data = new drugs_dataset();
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    // Gross is qty times the stored unit price. Gross less net is the discount
                    // printed, e.g. 30 - 24 = 6.
                    double gross = double.Parse(dRow.Cells["qty_col"].Value.ToString()) * double.Parse(dRow.Cells["price_col"].Value.ToString());
                    double net = double.Parse(dRow.Cells["net_amount_col"].Value.ToString());
                    data.drugs_dt.Rows.Add(new object[] { dRow.Cells["description_col"].Value.ToString(), dRow.Cells["qty_col"].Value.ToString(), gross - net, net });
                }
                // If company_info has no rows, a blank new row is used instead. Its DBNull fields
                // turn into empty strings in the parameters below.
                DataRow comp = dset.Tables["CompanyInfo"].Rows.Count > 0 ? dset.Tables["CompanyInfo"].Rows[0] : dset.Tables["CompanyInfo"].NewRow();
                proforma_frm prof = new proforma_frm();
                prof.proforma1.SetDataSource(data);
                prof.proforma1.SetParameterValue("company_name", comp["company_name"].ToString());
                prof.proforma1.SetParameterValue("telephones", comp["telephones"].ToString());
                prof.proforma1.SetParameterValue("fax", comp["fax"].ToString());
                prof.proforma1.SetParameterValue("email_address", comp["email"].ToString());
                prof.proforma1.SetParameterValue("company_address", comp["address"].ToString());
                prof.proforma1.SetParameterValue("invoice_no", invoice_no_tbx.Text);
                // The date is printed as day/month/year, without the time.
                prof.proforma1.SetParameterValue("payment_date", sales_date.Value.Date.ToString("dd/MM/yyyy"));
                prof.proforma1.SetParameterValue("customer_name", customer_name.Text);
                // Nothing is paid on a proforma, so the paid amount is fixed at 0.00 and paid_by
                // is left blank.
                prof.proforma1.SetParameterValue("amount_paid", "0.00");
                prof.proforma1.SetParameterValue("grand_cost", total_lbl.Text);
                prof.proforma1.SetParameterValue("received_by", dbase.user_fname);
                prof.proforma1.SetParameterValue("paid_by", "");
                // If the agent is blank or only spaces, the report shows "Direct Sales".
                prof.proforma1.SetParameterValue("agent_name", sales_agent.Text.Trim() == "" ? "Direct Sales" : sales_agent.Text);
                prof.ShowDialog();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(generate_proforma_frm));
            this.label1 = new Label();
            this.qty_tbx = new TextBox();
            this.label2 = new Label();
            this.item_name_comb = new ComboBox();
            this.add_btn = new Button();
            this.sales_grid = new DataGridView();
            this.item_code_col = new DataGridViewTextBoxColumn();
            this.description_col = new DataGridViewTextBoxColumn();
            this.qty_col = new DataGridViewTextBoxColumn();
            this.price_type_col = new DataGridViewComboBoxColumn();
            this.price_col = new DataGridViewTextBoxColumn();
            this.disc_type_col = new DataGridViewComboBoxColumn();
            this.disc_col = new DataGridViewTextBoxColumn();
            this.net_amount_col = new DataGridViewTextBoxColumn();
            this.label3 = new Label();
            this.customer_name = new ComboBox();
            this.label4 = new Label();
            this.sales_agent = new ComboBox();
            this.label5 = new Label();
            this.sales_date = new DateTimePicker();
            this.label6 = new Label();
            this.invoice_no_tbx = new TextBox();
            this.label7 = new Label();
            this.total_lbl = new Label();
            this.print_btn = new Button();
            ((ISupportInitialize)(this.sales_grid)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Quantity :";
            this.qty_tbx.Location = new Point(70, 12);
            this.qty_tbx.Name = "qty_tbx";
            this.qty_tbx.Size = new Size(60, 20);
            this.qty_tbx.TabIndex = 0;
            this.qty_tbx.Text = "1";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(145, 16);
            this.label2.Name = "label2";
            this.label2.Text = "Item Name :";
            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.Location = new Point(215, 12);
            this.item_name_comb.Name = "item_name_comb";
            this.item_name_comb.Size = new Size(260, 21);
            this.item_name_comb.TabIndex = 1;
            this.add_btn.Location = new Point(485, 10);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new Size(70, 24);
            this.add_btn.TabIndex = 2;
            this.add_btn.Text = "Add";
            this.add_btn.UseVisualStyleBackColor = true;
            this.add_btn.Click += new EventHandler(this.add_btn_Click);
            this.item_code_col.HeaderText = "Code";
            this.item_code_col.Name = "item_code_col";
            this.item_code_col.ReadOnly = true;
            this.description_col.HeaderText = "Description";
            this.description_col.Name = "description_col";
            this.description_col.ReadOnly = true;
            this.description_col.Width = 200;
            this.qty_col.HeaderText = "Qty.";
            this.qty_col.Name = "qty_col";
            this.price_type_col.HeaderText = "Price Type";
            this.price_type_col.Items.AddRange(new object[] { "Cash", "Credit" });
            this.price_type_col.Name = "price_type_col";
            this.price_col.HeaderText = "Price";
            this.price_col.Name = "price_col";
            this.price_col.ReadOnly = true;
            this.disc_type_col.HeaderText = "Disc. Type";
            this.disc_type_col.Name = "disc_type_col";
            this.disc_col.HeaderText = "Unit Disc";
            this.disc_col.Name = "disc_col";
            this.net_amount_col.HeaderText = "Net Amount";
            this.net_amount_col.Name = "net_amount_col";
            this.net_amount_col.ReadOnly = true;
            this.sales_grid.AllowUserToAddRows = false;
            this.sales_grid.Columns.AddRange(new DataGridViewColumn[] { this.item_code_col, this.description_col, this.qty_col,
            this.price_type_col, this.price_col, this.disc_type_col, this.disc_col, this.net_amount_col });
            this.sales_grid.Location = new Point(12, 44);
            this.sales_grid.Name = "sales_grid";
            this.sales_grid.Size = new Size(900, 260);
            this.sales_grid.TabIndex = 3;
            this.sales_grid.CellEndEdit += new DataGridViewCellEventHandler(this.sales_grid_CellEndEdit);
            this.sales_grid.UserDeletedRow += new DataGridViewRowEventHandler(this.sales_grid_UserDeletedRow);
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DodgerBlue;
            this.label3.Location = new Point(12, 320);
            this.label3.Name = "label3";
            this.label3.Text = "Customer Name:";
            this.customer_name.Location = new Point(110, 316);
            this.customer_name.Name = "customer_name";
            this.customer_name.Size = new Size(250, 21);
            this.customer_name.TabIndex = 4;
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DodgerBlue;
            this.label4.Location = new Point(12, 350);
            this.label4.Name = "label4";
            this.label4.Text = "Sales Agent:";
            this.sales_agent.Location = new Point(110, 346);
            this.sales_agent.Name = "sales_agent";
            this.sales_agent.Size = new Size(250, 21);
            this.sales_agent.TabIndex = 5;
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DodgerBlue;
            this.label5.Location = new Point(12, 380);
            this.label5.Name = "label5";
            this.label5.Text = "Date:";
            this.sales_date.Location = new Point(110, 376);
            this.sales_date.Name = "sales_date";
            this.sales_date.Size = new Size(250, 20);
            this.sales_date.TabIndex = 6;
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.DodgerBlue;
            this.label6.Location = new Point(400, 320);
            this.label6.Name = "label6";
            this.label6.Text = "Proforma No:";
            this.invoice_no_tbx.Location = new Point(490, 316);
            this.invoice_no_tbx.Name = "invoice_no_tbx";
            this.invoice_no_tbx.Size = new Size(200, 20);
            this.invoice_no_tbx.TabIndex = 7;
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.DodgerBlue;
            this.label7.Location = new Point(400, 350);
            this.label7.Name = "label7";
            this.label7.Text = "Total:";
            this.total_lbl.AutoSize = true;
            this.total_lbl.Font = new Font("Microsoft Sans Serif", 12F);
            this.total_lbl.Location = new Point(490, 346);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Text = "0.00";
            this.print_btn.Location = new Point(782, 370);
            this.print_btn.Name = "print_btn";
            this.print_btn.Size = new Size(130, 28);
            this.print_btn.TabIndex = 8;
            this.print_btn.Text = "Print Proforma";
            this.print_btn.UseVisualStyleBackColor = true;
            this.print_btn.Click += new EventHandler(this.print_btn_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(924, 412);
            this.Controls.AddRange(new Control[] { this.label1, this.qty_tbx, this.label2, this.item_name_comb, this.add_btn,
            this.sales_grid, this.label3, this.customer_name, this.label4, this.sales_agent, this.label5, this.sales_date,
            this.label6, this.invoice_no_tbx, this.label7, this.total_lbl, this.print_btn });
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "generate_proforma_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Generate Proforma Invoice";
            this.Load += new EventHandler(this.generate_proforma_frm_Load);
            ((ISupportInitialize)(this.sales_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
