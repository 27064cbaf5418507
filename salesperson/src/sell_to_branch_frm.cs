/*
 * Records a credit sale of stock to a branch. On load, the form fills the shared dset with branch
 * names, stock levels and the branch_stock pairs. The Add button then builds grid lines priced at
 * the credit price. On Sell, the grid lines become a list of OleDb commands: the sale header, each
 * line's detail, stock moves, and the debt entries that addDebt appends. These run in a single
 * general_trans_commands call. After a successful run, the form resets and reloads stock so the
 * next sale sees the new quantities and branch items.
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
    /// Sells stock to a company branch on credit, at the credit price: the sale goes into
    /// customer_sales_branch and its lines into customer_sales_details_branch, the quantities
    /// move from stock_track to the branch's branch_stock, and the value becomes the branch's
    /// debt (customers_book, customers.account_balance and credit_info, which branch_payment_frm
    /// settles).
    /// </summary>
    public class sell_to_branch_frm : Form
    {
        private Label label1;
        private ComboBox branch_name_comb;
        private Button add_branch_btn;
        private Label label2;
        private TextBox qty_tbx;
        private Label label3;
        private ComboBox item_name_comb;
        private Button add_item_btn;
        private DataGridView sales_grid;
        private DataGridViewTextBoxColumn item_code_col;
        private DataGridViewTextBoxColumn description_col;
        private DataGridViewTextBoxColumn qty_available_col;
        private DataGridViewTextBoxColumn qty_col;
        private DataGridViewTextBoxColumn price_col;
        private DataGridViewTextBoxColumn net_amount_col;
        private Label label4;
        private DateTimePicker sales_date;
        private Label label5;
        private DateTimePicker due_date;
        private Label label6;
        private TextBox invoice_no_tbx;
        private Label label7;
        private Label total_lbl;
        private Button sell_btn;
        private IContainer components = null;

        /// <summary>
        /// Holds the Branches, StockState and BranchStock tables; each moveData call refills its
        /// named table in this one DataSet.
        /// </summary>
        DataSet dset = new DataSet();

        public sell_to_branch_frm()
        {
            InitializeComponent();
        }

        private void load_branches()
        {
            dbase db = new dbase();
            // Distinct keeps a branch listed once even if branches has several rows for it.
            db.moveData("select distinct branch_name from branches order by branch_name", "Branches", dset);
            // Cleared first so that reloading after a new branch is added does not list every name
            // twice.
            branch_name_comb.Items.Clear();
            foreach (DataRow dRow in dset.Tables["Branches"].Rows)
                branch_name_comb.Items.Add(dRow["branch_name"].ToString());
        }

        private void load_stock()
        {
            dbase db = new dbase();
            // The price columns are loaded because sell_by_name_frm.get_price reads the item's
            // price from this table in dset.
            db.moveData("select item_code,item_name,quantity,retail_price,whls_price,whls_price_credit from stock_track order by item_name", "StockState", dset);
            // Read once here and again after each sale; sell_btn_Click uses these pairs to decide
            // between updating and inserting a branch_stock row.
            db.moveData("select branch_name,item_name from branch_stock", "BranchStock", dset);
        }

        private void sell_to_branch_frm_Load(object sender, EventArgs e)
        {
            try
            {
                load_branches();
                load_stock();
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                    item_name_comb.Items.Add(dRow["item_name"].ToString());
                if (branch_name_comb.Items.Count > 0)
                    branch_name_comb.SelectedIndex = 0;
                // The due date defaults to 30 days after the sales day, which the user may change
                // before selling.
                due_date.Value = sales_date.Value.Date.AddDays(30);
                dbase db = new dbase();
                invoice_no_tbx.Text = db.getInoiceNo();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_branch_btn_Click(object sender, EventArgs e)
        {
            try
            {
                add_branch_frm frm = new add_branch_frm();
                frm.ShowDialog();
                // An empty name from the dialog leaves the branch list untouched.
                if (frm.BranchName != "")
                {
                    load_branches();
                    // Setting Text on this drop-down list selects the matching item from the
                    // freshly loaded list.
                    branch_name_comb.Text = frm.BranchName;
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void show_total()
        {
            double total = 0;
            // The total is the sum of the net amounts, rounded to 2 places; for example, 37.5 +
            // 12.345 shows as 49.85.
            foreach (DataGridViewRow dRow in sales_grid.Rows)
                total += double.Parse(dRow.Cells["net_amount_col"].Value.ToString());
            total_lbl.Text = Math.Round(total, 2).ToString();
        }

        private void add_item_btn_Click(object sender, EventArgs e)
        {
            try
            {
                double qty;
                // Text that is not numeric, zero or negative is rejected before any stock lookup.
                if (!double.TryParse(qty_tbx.Text, out qty) || qty <= 0)
                {
                    dbase.msg("Provide value for Quantity TextBox to continue.", "No Value For Quantity", 2);
                    return;
                }
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                {
                    // Item names are compared trimmed and case-insensitively, and the first stock
                    // row that matches is used.
                    if (dRow["item_name"].ToString().Trim().ToLower() != item_name_comb.Text.Trim().ToLower())
                        continue;
                    double price = sell_by_name_frm.get_price(dRow["item_name"].ToString(), "Credit", dset);
                    // Adding an item already in the grid merges it into that line instead of
                    // adding a second line.
                    foreach (DataGridViewRow gRow in sales_grid.Rows)
                    {
                        if (gRow.Cells["description_col"].Value.ToString() == dRow["item_name"].ToString())
                        {
                            // qty becomes the new total; for example, a line of 3 at 12.5 plus 2
                            // more gives qty 5 and a net of 62.5.
                            qty += double.Parse(gRow.Cells["qty_col"].Value.ToString());
                            gRow.Cells["qty_col"].Value = qty;
                            gRow.Cells["net_amount_col"].Value = Math.Round(qty * price, 2);
                            show_total();
                            return;
                        }
                    }
                    // The available quantity is taken from StockState as it was last loaded, and
                    // Sell checks against this captured figure.
                    sales_grid.Rows.Add(dRow["item_code"].ToString(), dRow["item_name"].ToString(), dRow["quantity"].ToString(), qty, price, Math.Round(qty * price, 2));
                    show_total();
                    return;
                }
                // Reached only when no stock row matched the typed name.
                dbase.msg("Item Name entered does not exist; select an item name to continue.", "Invalid Item Name", 2);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void sales_grid_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            show_total();
        }

        private void sell_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!branch_name_comb.Items.Contains(branch_name_comb.Text))
                {
                    dbase.msg("Select [Branch Name] from the list to proceed.", "", 2);
                    return;
                }
                // The grid cannot be empty, because every row in it was added by the Add button.
                if (sales_grid.Rows.Count == 0)
                {
                    dbase.msg("Add items to the sales grid to continue.", "No Item", 2);
                    return;
                }
                foreach (DataGridViewRow gRow in sales_grid.Rows)
                {
                    // Each line is checked against its captured Qty Available; for example, 8
                    // wanted against 5 available stops the sale before any command is built.
                    if (double.Parse(gRow.Cells["qty_col"].Value.ToString()) > double.Parse(gRow.Cells["qty_available_col"].Value.ToString()))
                    {
                        dbase.msg("Quantity of [" + gRow.Cells["description_col"].Value.ToString() + "] is more than the " + gRow.Cells["qty_available_col"].Value.ToString() + " in stock.", "Insufficient Stock", 2);
                        return;
                    }
                }

                string branch = branch_name_comb.Text;
                string invoiceNo = invoice_no_tbx.Text.Trim();
                string transDate = sales_date.Value.Date.ToString("yyyy/MM/dd");
                // The grand total comes from the label, so it is already rounded to 2 places.
                double grand = double.Parse(total_lbl.Text);
                List<OleDbCommand> comms = new List<OleDbCommand>();

                OleDbCommand cmd = new OleDbCommand();
                // The header records a full credit sale with nothing paid and no discount, so
                // total_cost and grand_cost are the same value.
                cmd.CommandText = "insert into customer_sales_branch(customer_name,payment_type,amount_paid,total_cost,discount,grand_cost,trans_date,recorded_by,invoice_no,cr_or_dr)values(@cname,'Credit',0,@total,0,@grand,@tdate,@rby,@inv,'DR')";
                // OleDb binds parameters by position rather than by name, so the order of the
                // AddWithValue calls must match the order of the placeholders in the text.
                cmd.Parameters.AddWithValue("@cname", branch);
                cmd.Parameters.AddWithValue("@total", grand);
                cmd.Parameters.AddWithValue("@grand", grand);
                cmd.Parameters.AddWithValue("@tdate", transDate);
                cmd.Parameters.AddWithValue("@rby", dbase.user_fname);
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                comms.Add(cmd);

                foreach (DataGridViewRow gRow in sales_grid.Rows)
                {
                    string itemName = gRow.Cells["description_col"].Value.ToString();
                    double qty = double.Parse(gRow.Cells["qty_col"].Value.ToString());
                    cmd = new OleDbCommand();
                    // cost and net_cost both take the line's net amount, because no discount
                    // applies to branch sales.
                    cmd.CommandText = "insert into customer_sales_details_branch(invoice_no,item_name,price_type,quantity,price,cost,net_cost)values(@inv,@iname,'Credit',@qty,@price,@cost,@net)";
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    cmd.Parameters.AddWithValue("@iname", itemName);
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@price", double.Parse(gRow.Cells["price_col"].Value.ToString()));
                    cmd.Parameters.AddWithValue("@cost", double.Parse(gRow.Cells["net_amount_col"].Value.ToString()));
                    cmd.Parameters.AddWithValue("@net", double.Parse(gRow.Cells["net_amount_col"].Value.ToString()));
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    // Stock leaves the main store by name, in the same command list as its arrival
                    // at the branch.
                    cmd.CommandText = "update stock_track set quantity=quantity-@qty where item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@iname", itemName);
                    comms.Add(cmd);

                    bool inBranch = false;
                    foreach (DataRow bRow in dset.Tables["BranchStock"].Rows)
                    {
                        // This is an exact, case-sensitive match on the branch and item name as
                        // loaded into BranchStock.
                        if (bRow["branch_name"].ToString() == branch && bRow["item_name"].ToString() == itemName)
                        {
                            inBranch = true;
                            break;
                        }
                    }
                    cmd = new OleDbCommand();
                    if (inBranch)
                        cmd.CommandText = "update branch_stock set quantity=quantity+@qty where branch_name=@bname and item_name=@iname";
                    else
                        cmd.CommandText = "insert into branch_stock(quantity,branch_name,item_name)values(@qty,@bname,@iname)";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@bname", branch);
                    cmd.Parameters.AddWithValue("@iname", itemName);
                    comms.Add(cmd);
                }

                // Appends the debt commands for this invoice to the same list, with the due date
                // in the same year/month/day form, so they run together with the sale.
                sell_by_name_frm.addDebt(comms, branch, transDate, "Sales to branch", "", grand, invoiceNo, due_date.Value.Date.ToString("yyyy/MM/dd"));

                dbase db = new dbase();
                // The whole list goes through a single call, and only a true result is reported as
                // a recorded sale.
                if (!db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("System could not record the sale to the branch; make sure data provided is valid and try again.", "Failure", 0);
                    return;
                }
                dbase.msg("Sales to branch successfully recorded.", "Success", 1);
                sales_grid.Rows.Clear();
                total_lbl.Text = "0.00";
                // A fresh invoice number is fetched for the next sale.
                invoice_no_tbx.Text = db.getInoiceNo();
                // The reload refreshes the available quantities and brings in any branch_stock
                // rows this sale inserted, so selling the same item to that branch again issues an
                // update.
                load_stock();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "Unexpected Error", 0);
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

        /// <summary>
        /// The grid is read-only and shows no new-row line, so every row comes from
        /// add_item_btn_Click and has numeric quantity and amount cells that the total and Sell can
        /// parse.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(sell_to_branch_frm));
            this.label1 = new Label();
            this.branch_name_comb = new ComboBox();
            this.add_branch_btn = new Button();
            this.label2 = new Label();
            this.qty_tbx = new TextBox();
            this.label3 = new Label();
            this.item_name_comb = new ComboBox();
            this.add_item_btn = new Button();
            this.sales_grid = new DataGridView();
            this.item_code_col = new DataGridViewTextBoxColumn();
            this.description_col = new DataGridViewTextBoxColumn();
            this.qty_available_col = new DataGridViewTextBoxColumn();
            this.qty_col = new DataGridViewTextBoxColumn();
            this.price_col = new DataGridViewTextBoxColumn();
            this.net_amount_col = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.sales_date = new DateTimePicker();
            this.label5 = new Label();
            this.due_date = new DateTimePicker();
            this.label6 = new Label();
            this.invoice_no_tbx = new TextBox();
            this.label7 = new Label();
            this.total_lbl = new Label();
            this.sell_btn = new Button();
            ((ISupportInitialize)(this.sales_grid)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Branch Name:";
            this.branch_name_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.branch_name_comb.Location = new Point(100, 12);
            this.branch_name_comb.Name = "branch_name_comb";
            this.branch_name_comb.Size = new Size(250, 21);
            this.branch_name_comb.TabIndex = 0;
            this.add_branch_btn.Location = new Point(356, 11);
            this.add_branch_btn.Name = "add_branch_btn";
            this.add_branch_btn.Size = new Size(26, 23);
            this.add_branch_btn.TabIndex = 1;
            this.add_branch_btn.Text = "+";
            this.add_branch_btn.UseVisualStyleBackColor = true;
            this.add_branch_btn.Click += new EventHandler(this.add_branch_btn_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Text = "Quantity :";
            this.qty_tbx.Location = new Point(100, 46);
            this.qty_tbx.Name = "qty_tbx";
            this.qty_tbx.Size = new Size(60, 20);
            this.qty_tbx.TabIndex = 2;
            this.qty_tbx.Text = "1";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(175, 50);
            this.label3.Name = "label3";
            this.label3.Text = "Item Name :";
            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.Location = new Point(245, 46);
            this.item_name_comb.Name = "item_name_comb";
            this.item_name_comb.Size = new Size(260, 21);
            this.item_name_comb.TabIndex = 3;
            this.add_item_btn.Location = new Point(515, 44);
            this.add_item_btn.Name = "add_item_btn";
            this.add_item_btn.Size = new Size(70, 24);
            this.add_item_btn.TabIndex = 4;
            this.add_item_btn.Text = "Add";
            this.add_item_btn.UseVisualStyleBackColor = true;
            this.add_item_btn.Click += new EventHandler(this.add_item_btn_Click);
            this.item_code_col.HeaderText = "Code";
            this.item_code_col.Name = "item_code_col";
            this.description_col.HeaderText = "Description";
            this.description_col.Name = "description_col";
            this.description_col.Width = 220;
            this.qty_available_col.HeaderText = "Qty Available";
            this.qty_available_col.Name = "qty_available_col";
            this.qty_col.HeaderText = "Qty.";
            this.qty_col.Name = "qty_col";
            this.price_col.HeaderText = "Price";
            this.price_col.Name = "price_col";
            this.net_amount_col.HeaderText = "Net Amount";
            this.net_amount_col.Name = "net_amount_col";
            this.sales_grid.AllowUserToAddRows = false;
            this.sales_grid.Columns.AddRange(new DataGridViewColumn[] { this.item_code_col, this.description_col, this.qty_available_col,
            this.qty_col, this.price_col, this.net_amount_col });
            this.sales_grid.Location = new Point(12, 78);
            this.sales_grid.Name = "sales_grid";
            this.sales_grid.ReadOnly = true;
            this.sales_grid.Size = new Size(760, 250);
            this.sales_grid.TabIndex = 5;
            this.sales_grid.UserDeletedRow += new DataGridViewRowEventHandler(this.sales_grid_UserDeletedRow);
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DodgerBlue;
            this.label4.Location = new Point(12, 344);
            this.label4.Name = "label4";
            this.label4.Text = "Sales Date:";
            this.sales_date.Location = new Point(100, 340);
            this.sales_date.Name = "sales_date";
            this.sales_date.Size = new Size(250, 20);
            this.sales_date.TabIndex = 6;
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DodgerBlue;
            this.label5.Location = new Point(12, 374);
            this.label5.Name = "label5";
            this.label5.Text = "Due Date:";
            this.due_date.Location = new Point(100, 370);
            this.due_date.Name = "due_date";
            this.due_date.Size = new Size(250, 20);
            this.due_date.TabIndex = 7;
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.DodgerBlue;
            this.label6.Location = new Point(400, 344);
            this.label6.Name = "label6";
            this.label6.Text = "Invoice No:";
            this.invoice_no_tbx.Location = new Point(480, 340);
            this.invoice_no_tbx.Name = "invoice_no_tbx";
            this.invoice_no_tbx.ReadOnly = true;
            this.invoice_no_tbx.Size = new Size(200, 20);
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.DodgerBlue;
            this.label7.Location = new Point(400, 374);
            this.label7.Name = "label7";
            this.label7.Text = "Total:";
            this.total_lbl.AutoSize = true;
            this.total_lbl.Font = new Font("Microsoft Sans Serif", 12F);
            this.total_lbl.Location = new Point(480, 370);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Text = "0.00";
            this.sell_btn.Location = new Point(672, 400);
            this.sell_btn.Name = "sell_btn";
            this.sell_btn.Size = new Size(100, 30);
            this.sell_btn.TabIndex = 8;
            this.sell_btn.Text = "Sell";
            this.sell_btn.UseVisualStyleBackColor = true;
            this.sell_btn.Click += new EventHandler(this.sell_btn_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 442);
            this.Controls.AddRange(new Control[] { this.label1, this.branch_name_comb, this.add_branch_btn, this.label2, this.qty_tbx,
            this.label3, this.item_name_comb, this.add_item_btn, this.sales_grid, this.label4, this.sales_date, this.label5,
            this.due_date, this.label6, this.invoice_no_tbx, this.label7, this.total_lbl, this.sell_btn });
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "sell_to_branch_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sell to Branch";
            this.Load += new EventHandler(this.sell_to_branch_frm_Load);
            ((ISupportInitialize)(this.sales_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
