/*
 * Reprints the receipt of a recorded sale. Load fills the form's DataSet with all sales, newest
 * invoice first, and with stock, company and customer tables. Display looks up the chosen invoice
 * in that cached sales table, reads its lines from the database and fills the grid. Print builds
 * the receipt rows from the grid and hands them, with the sale's header fields, to
 * sell_by_name_frm.printReceipt. The handlers depend on each other through the fields dset and
 * sale, so Display must run before Print.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Regenerates the receipt of a recorded sale: the invoice's header and lines are read back
    /// from customer_sales and customer_sales_details and printed again through
    /// sell_by_name_frm.printReceipt. Nothing is written.
    /// </summary>
    public class regenerate_invoice : Form
    {
        private Label label1;
        private ComboBox invoice_no_comb;
        private Button display_btn;
        private Label customer_lbl;
        private DataGridView sales_grid;
        private DataGridViewTextBoxColumn item_code_col;
        private DataGridViewTextBoxColumn description_col;
        private DataGridViewTextBoxColumn qty_col;
        private DataGridViewTextBoxColumn price_type_col;
        private DataGridViewTextBoxColumn price_col;
        private DataGridViewTextBoxColumn disc_col;
        private DataGridViewTextBoxColumn net_amount_col;
        private Button print_btn;
        private IContainer components = null;

        /// <summary>
        /// Filled once on Load. CustomerSales feeds the combo and the lookup in Display, StockState
        /// supplies the item codes, and the whole set is passed to printReceipt.
        /// </summary>
        DataSet dset = new DataSet();
        /// <summary>
        /// The customer_sales row of the invoice last displayed; null until Display finds a match,
        /// and Print refuses to run while it is null.
        /// </summary>
        DataRow sale = null;

        public regenerate_invoice()
        {
            InitializeComponent();
        }

        private void regenerate_invoice_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // Descending order puts the highest invoice number at index 0, which is the one
                // selected below.
                db.moveData("select * from customer_sales order by invoice_no desc", "CustomerSales", dset);
                db.moveData("select item_code,item_name from stock_track", "StockState", dset);
                db.moveData("select company_name,telephones,fax,email,address,location from company_info", "CompanyInfo", dset);
                db.moveData("select customer_name,account_balance,telephone_no,mobile_no,current_address from customers order by customer_name", "CustomerBalance", dset);
                foreach (DataRow dRow in dset.Tables["CustomerSales"].Rows)
                    invoice_no_comb.Items.Add(dRow["invoice_no"].ToString());
                // This only puts a number in the box; the grid stays empty until Display is
                // clicked.
                if (invoice_no_comb.Items.Count > 0)
                    invoice_no_comb.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void display_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing sale and the grid first means a failed lookup leaves nothing of the
                // previous invoice for Print to use.
                sale = null;
                sales_grid.Rows.Clear();
                foreach (DataRow dRow in dset.Tables["CustomerSales"].Rows)
                {
                    // The comparison is on trimmed text, so a typed number with surrounding spaces
                    // still matches; the first matching row wins.
                    if (dRow["invoice_no"].ToString().Trim() == invoice_no_comb.Text.Trim())
                    {
                        sale = dRow;
                        break;
                    }
                }
                if (sale == null)
                {
                    customer_lbl.Text = "";
                    dbase.msg("Select an invoice number from the list to continue.", "Invalid Invoice", 2);
                    return;
                }
                customer_lbl.Text = sale["customer_name"].ToString() + "   " + sale["payment_type"].ToString() + "   " + sale["grand_cost"].ToString();

                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "select item_name,quantity,price_type,price,disc_value,net_cost from customer_sales_details where invoice_no=@inv";
                // OleDb binds parameters by position, so this single value fills the one
                // placeholder whatever its name.
                cmd.Parameters.AddWithValue("@inv", sale["invoice_no"].ToString());
                cmd.Connection = db.conn;
                DataTable lines = new DataTable();
                new OleDbDataAdapter(cmd).Fill(lines);
                foreach (DataRow line in lines.Rows)
                {
                    // Stays "-" when no stock row has exactly the same item name; the comparison
                    // is case-sensitive and untrimmed, and the first match wins.
                    string code = "-";
                    foreach (DataRow item in dset.Tables["StockState"].Rows)
                    {
                        if (item["item_name"].ToString() == line["item_name"].ToString())
                        {
                            code = item["item_code"].ToString();
                            break;
                        }
                    }
                    // Values are added in the grid's column order: code, description, quantity,
                    // price type, price, discount, net amount.
                    sales_grid.Rows.Add(code, line["item_name"].ToString(), line["quantity"].ToString(), line["price_type"].ToString(),
                        line["price"].ToString(), line["disc_value"].ToString(), line["net_cost"].ToString());
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Fills the receipt data of dbase.receiptType (receiptTable for the thermal ticket,
        /// drugs_dt for A4 and A5) from the grid and prints it.
        /// </summary>
        private void print_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (sale == null || sales_grid.Rows.Count == 0)
                {
                    dbase.msg("Display an invoice to continue.", "No Invoice", 2);
                    return;
                }
                drugs_dataset drugsDset = new drugs_dataset();
                receiptDset receiptDsetx = new receiptDset();
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    string net = dRow.Cells["net_amount_col"].Value.ToString();
                    // Type 0 fills the four-column thermal table; any other value fills drugs_dt.
                    if (dbase.receiptType == 0)
                        receiptDsetx.receiptTable.Rows.Add(new object[] { dRow.Cells["description_col"].Value.ToString(),
                            dRow.Cells["qty_col"].Value.ToString(), dRow.Cells["price_col"].Value.ToString(), net });
                    else
                    {
                        // The discount is recomputed rather than read from the Disc column. For
                        // example, qty 3 at price 10 with net 27 gives gross 30 and a discount of
                        // 3. A cell that is not a number makes double.Parse throw, and the catch
                        // below reports the error.
                        double gross = double.Parse(dRow.Cells["qty_col"].Value.ToString()) * double.Parse(dRow.Cells["price_col"].Value.ToString());
                        drugsDset.drugs_dt.Rows.Add(new object[] { dRow.Cells["description_col"].Value.ToString(),
                            dRow.Cells["qty_col"].Value.ToString(), gross - double.Parse(net), net, dRow.Cells["price_col"].Value.ToString(), gross });
                    }
                }
                // The stored date is reformatted as yyyy/MM/dd, and the DataSet passed matches the
                // branch taken above for dbase.receiptType.
                sell_by_name_frm.printReceipt(sales_grid, dset, sale["customer_name"].ToString(), sale["invoice_no"].ToString(),
                    sale["retail_customer_detail"].ToString(), "", sale["change"].ToString(), sale["agent_name"].ToString(), sale["sales_type"].ToString(), "",
                    DateTime.Parse(sale["trans_date"].ToString()).ToString("yyyy/MM/dd"), sale["payment_type"].ToString(), sale["customer_paid_amt"].ToString(),
                    dbase.receiptType == 0 ? (DataSet)receiptDsetx : drugsDset, sale["discount"].ToString());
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(regenerate_invoice));
            this.label1 = new Label();
            this.invoice_no_comb = new ComboBox();
            this.display_btn = new Button();
            this.customer_lbl = new Label();
            this.sales_grid = new DataGridView();
            this.item_code_col = new DataGridViewTextBoxColumn();
            this.description_col = new DataGridViewTextBoxColumn();
            this.qty_col = new DataGridViewTextBoxColumn();
            this.price_type_col = new DataGridViewTextBoxColumn();
            this.price_col = new DataGridViewTextBoxColumn();
            this.disc_col = new DataGridViewTextBoxColumn();
            this.net_amount_col = new DataGridViewTextBoxColumn();
            this.print_btn = new Button();
            ((ISupportInitialize)(this.sales_grid)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Invoice No:";
            this.invoice_no_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.invoice_no_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.invoice_no_comb.Location = new Point(90, 12);
            this.invoice_no_comb.Name = "invoice_no_comb";
            this.invoice_no_comb.Size = new Size(200, 21);
            this.invoice_no_comb.TabIndex = 0;
            this.display_btn.Location = new Point(300, 10);
            this.display_btn.Name = "display_btn";
            this.display_btn.Size = new Size(130, 24);
            this.display_btn.TabIndex = 1;
            this.display_btn.Text = "Display Invoice";
            this.display_btn.UseVisualStyleBackColor = true;
            this.display_btn.Click += new EventHandler(this.display_btn_Click);
            this.customer_lbl.AutoSize = true;
            this.customer_lbl.ForeColor = Color.DodgerBlue;
            this.customer_lbl.Location = new Point(450, 16);
            this.customer_lbl.Name = "customer_lbl";
            this.item_code_col.HeaderText = "Code";
            this.item_code_col.Name = "item_code_col";
            this.description_col.HeaderText = "Description";
            this.description_col.Name = "description_col";
            this.description_col.Width = 220;
            this.qty_col.HeaderText = "Qty.";
            this.qty_col.Name = "qty_col";
            this.price_type_col.HeaderText = "Price Type";
            this.price_type_col.Name = "price_type_col";
            this.price_col.HeaderText = "Price";
            this.price_col.Name = "price_col";
            this.disc_col.HeaderText = "Disc";
            this.disc_col.Name = "disc_col";
            this.net_amount_col.HeaderText = "Net Amount";
            this.net_amount_col.Name = "net_amount_col";
            this.sales_grid.AllowUserToAddRows = false;
            this.sales_grid.Columns.AddRange(new DataGridViewColumn[] { this.item_code_col, this.description_col, this.qty_col,
            this.price_type_col, this.price_col, this.disc_col, this.net_amount_col });
            this.sales_grid.Location = new Point(12, 44);
            this.sales_grid.Name = "sales_grid";
            this.sales_grid.ReadOnly = true;
            this.sales_grid.Size = new Size(860, 300);
            this.sales_grid.TabIndex = 2;
            this.print_btn.Location = new Point(742, 354);
            this.print_btn.Name = "print_btn";
            this.print_btn.Size = new Size(130, 28);
            this.print_btn.TabIndex = 3;
            this.print_btn.Text = "Print Invoice";
            this.print_btn.UseVisualStyleBackColor = true;
            this.print_btn.Click += new EventHandler(this.print_btn_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 394);
            this.Controls.AddRange(new Control[] { this.label1, this.invoice_no_comb, this.display_btn, this.customer_lbl,
            this.sales_grid, this.print_btn });
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "regenerate_invoice";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Regenerate Invoice";
            this.Load += new EventHandler(this.regenerate_invoice_Load);
            ((ISupportInitialize)(this.sales_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
