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
    /// Takes back goods of a sales invoice from the customer (return inwards). The header goes
    /// to customer_sales_returns as DR (it lowers what the customer owes), and
    /// customer_sales_returns_details keeps one row per invoice and item with the quantity
    /// returned so far, which the agent report adds back to the sale. Stock rises and the
    /// customer_sales_details line falls by the quantity and its share of the net cost, so a second
    /// return is limited to what is left. The money undoes what the sale took: a credit sale
    /// lowers the customer, its book and the invoice debt; a cash or cheque sale pays the money
    /// out of the cash or bank book.
    /// </summary>
    public class sales_to_customer_returns : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox invoice_no_comb;
        private Label customer_lbl;
        private Label payment_type_lbl;
        private DateTimePicker return_date;
        private TextBox reference_no;
        private DataGridView rgrid;
        private Label total_lbl;
        private Button save_btn;
        private Button close_btn;
        private IContainer components = null;

        DataSet dset = new DataSet();

        public sales_to_customer_returns()
        {
            InitializeComponent();
        }

        private void load_data()
        {
            dbase db = new dbase();
            foreach (DataTable t in dset.Tables) t.Clear();
            db.moveData("select invoice_no,customer_name,payment_type,bank_name from customer_sales order by invoice_no", "Sales", dset);
            db.moveData("select invoice_no,item_name,quantity,net_cost from customer_sales_details", "Details", dset);
            db.moveData("select invoice_no,item_name,qty_returned from customer_sales_returns_details", "Returns", dset);
        }

        private void sales_to_customer_returns_Load(object sender, EventArgs e)
        {
            try
            {
                load_data();
                foreach (DataRow dr in dset.Tables["Sales"].Rows)
                    invoice_no_comb.Items.Add(dr["invoice_no"].ToString());
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private DataRow find_sale(string invoiceNo)
        {
            foreach (DataRow dr in dset.Tables["Sales"].Rows)
            {
                if (dr["invoice_no"].ToString() == invoiceNo)
                    return dr;
            }
            return null;
        }

        /// <summary>
        /// The price of one unit as sold, net of discounts: the line's net cost over its quantity.
        /// </summary>
        private double unit_net(DataRow detail)
        {
            double qty = double.Parse(detail["quantity"].ToString());
            return qty == 0 ? 0 : Math.Round(double.Parse(detail["net_cost"].ToString()) / qty, 2);
        }

        private bool has_return_row(string invoiceNo, string itemName)
        {
            foreach (DataRow dr in dset.Tables["Returns"].Rows)
            {
                if (dr["invoice_no"].ToString() == invoiceNo && dr["item_name"].ToString() == itemName)
                    return true;
            }
            return false;
        }

        private void invoice_no_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            rgrid.Rows.Clear();
            total_lbl.Text = "0.00";
            DataRow sale = find_sale(invoice_no_comb.Text);
            if (sale == null) return;
            customer_lbl.Text = sale["customer_name"].ToString();
            payment_type_lbl.Text = sale["payment_type"].ToString();
            foreach (DataRow dr in dset.Tables["Details"].Rows)
            {
                if (dr["invoice_no"].ToString() == invoice_no_comb.Text)
                    rgrid.Rows.Add(dr["item_name"], unit_net(dr), dr["quantity"], "", "");
            }
        }

        private void rgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                show_total();
            }
            catch (Exception)
            {
                dbase.msg("Make sure values provided for quantity are numeric.", "Wrong Data Format", 2);
            }
        }

        private double show_total()
        {
            double total = 0;
            foreach (DataGridViewRow row in rgrid.Rows)
            {
                string qty = row.Cells["return_qty_col"].EditedFormattedValue.ToString().Trim();
                if (qty == "") continue;
                double value = double.Parse(qty) * double.Parse(row.Cells["unit_price_col"].Value.ToString());
                row.Cells["value_col"].Value = value;
                total += value;
            }
            total = Math.Round(total, 2);
            total_lbl.Text = total.ToString();
            return total;
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow sale = find_sale(invoice_no_comb.Text);
                if (sale == null)
                {
                    dbase.msg("Select [Invoice #] from the list to proceed.", "", 2);
                    return;
                }
                int lines = 0;
                for (int i = 0; i < rgrid.Rows.Count; i++)
                {
                    string qty = rgrid.Rows[i].Cells["return_qty_col"].EditedFormattedValue.ToString().Trim();
                    if (qty == "") continue;
                    if (!validator.isDecimal(qty) || double.Parse(qty) < 0)
                    {
                        dbase.msg("Make sure value provided for return quantity is numeric for Row : " + (i + 1).ToString(), "Wrong Data Format", 2);
                        return;
                    }
                    if (double.Parse(qty) > double.Parse(rgrid.Rows[i].Cells["sold_col"].Value.ToString()))
                    {
                        dbase.msg("Return quantity cannot exceed the quantity sold for Row : " + (i + 1).ToString(), "Invalid Operation", 2);
                        return;
                    }
                    if (double.Parse(qty) > 0) lines++;
                }
                if (lines == 0)
                {
                    dbase.msg("Enter the quantities to return to proceed.", "Invalid Operation", 2);
                    return;
                }
                string total = show_total().ToString();
                string invoiceNo = invoice_no_comb.Text;
                string customer = sale["customer_name"].ToString();
                string paymentType = sale["payment_type"].ToString();
                string rdate = return_date.Value.Date.ToString("yyyy/MM/dd");

                dbase db = new dbase();
                List<OleDbCommand> comms = new List<OleDbCommand>();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into customer_sales_returns(customer_name,trans_date,cr_or_dr,reference_no,grand_return,recorded_by,project_name)" +
                    "values(@customer_name,@trans_date,'DR',@reference_no,@grand_return,@recorded_by,@project_name)";
                cmd.Parameters.AddWithValue("@customer_name", customer);
                cmd.Parameters.AddWithValue("@trans_date", rdate);
                cmd.Parameters.AddWithValue("@reference_no", invoiceNo);
                cmd.Parameters.AddWithValue("@grand_return", total);
                cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                cmd.Parameters.AddWithValue("@project_name", "");
                comms.Add(cmd);

                foreach (DataGridViewRow row in rgrid.Rows)
                {
                    string qty = row.Cells["return_qty_col"].EditedFormattedValue.ToString().Trim();
                    if (qty == "" || double.Parse(qty) == 0) continue;
                    string item = row.Cells["item_name_col"].Value.ToString();

                    cmd = new OleDbCommand();
                    if (has_return_row(invoiceNo, item))
                    {
                        cmd.CommandText = "update customer_sales_returns_details set qty_returned=qty_returned+@qty,cost=cost+@amt where invoice_no=@inv and item_name=@iname";
                        cmd.Parameters.AddWithValue("@qty", qty);
                        cmd.Parameters.AddWithValue("@amt", row.Cells["value_col"].Value.ToString());
                        cmd.Parameters.AddWithValue("@inv", invoiceNo);
                        cmd.Parameters.AddWithValue("@iname", item);
                    }
                    else
                    {
                        cmd.CommandText = "insert into customer_sales_returns_details(invoice_no,item_name,qty_returned,price,cost)values(@inv,@iname,@qty,@price,@amt)";
                        cmd.Parameters.AddWithValue("@inv", invoiceNo);
                        cmd.Parameters.AddWithValue("@iname", item);
                        cmd.Parameters.AddWithValue("@qty", qty);
                        cmd.Parameters.AddWithValue("@price", row.Cells["unit_price_col"].Value.ToString());
                        cmd.Parameters.AddWithValue("@amt", row.Cells["value_col"].Value.ToString());
                    }
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update stock_track set quantity=quantity+@qty where item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@iname", item);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update customer_sales_details set quantity=quantity-@qty,net_cost=net_cost-@amt where invoice_no=@inv and item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@amt", row.Cells["value_col"].Value.ToString());
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    cmd.Parameters.AddWithValue("@iname", item);
                    comms.Add(cmd);
                }

                if (paymentType == "Credit")
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount,invoice_no)" +
                        "values(@customer_name,@trans_date,'CR',@description,@account_involved,@recorded_by,@agent_name,@amount,@invoice_no)";
                    cmd.Parameters.AddWithValue("@customer_name", customer);
                    cmd.Parameters.AddWithValue("@trans_date", rdate);
                    cmd.Parameters.AddWithValue("@description", "Return Inwards");
                    cmd.Parameters.AddWithValue("@account_involved", "Return Inwards");
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@agent_name", "");
                    cmd.Parameters.AddWithValue("@amount", total);
                    cmd.Parameters.AddWithValue("@invoice_no", invoiceNo);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update customers set account_balance=account_balance-@amt where customer_name=@cname";
                    cmd.Parameters.AddWithValue("@amt", total);
                    cmd.Parameters.AddWithValue("@cname", customer);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update credit_info set debt_balance=debt_balance-@amt where invoice_no=@inv";
                    cmd.Parameters.AddWithValue("@amt", total);
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    comms.Add(cmd);
                }
                else if (paymentType == "Cash")
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)" +
                        "values(@trans_date,@amount,'CR',@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                    cmd.Parameters.AddWithValue("@trans_date", rdate);
                    cmd.Parameters.AddWithValue("@amount", total);
                    cmd.Parameters.AddWithValue("@description", "Return Inwards");
                    cmd.Parameters.AddWithValue("@account_involved", "Customer Sales");
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@receipt_no", reference_no.Text);
                    cmd.Parameters.AddWithValue("@invoice_no", invoiceNo);
                    comms.Add(cmd);
                    db.update_cash_balance(comms, DateTime.Now, total, "-");
                }
                else if (paymentType == "Cheque")
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)" +
                        "values(@trans_date,@amount,'CR',@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                    cmd.Parameters.AddWithValue("@trans_date", rdate);
                    cmd.Parameters.AddWithValue("@amount", total);
                    cmd.Parameters.AddWithValue("@cheque_no", reference_no.Text);
                    cmd.Parameters.AddWithValue("@description", "Return Inwards");
                    cmd.Parameters.AddWithValue("@account_involved", "Customer Sales");
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@bank_name", sale["bank_name"].ToString());
                    cmd.Parameters.AddWithValue("@invoice_no", invoiceNo);
                    comms.Add(cmd);
                    db.update_bank_balance(comms, DateTime.Now, total, "-");

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    cmd.Parameters.AddWithValue("@amt", total);
                    cmd.Parameters.AddWithValue("@bname", sale["bank_name"].ToString());
                    comms.Add(cmd);
                }

                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Goods successfully taken back from customer.", "Success", 1);
                    load_data();
                    invoice_no_comb_SelectedIndexChanged(invoice_no_comb, EventArgs.Empty);
                    reference_no.Text = "";
                    return;
                }
                dbase.msg("System could not record returns.", "Failure", 0);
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

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.invoice_no_comb = new ComboBox();
            this.customer_lbl = new Label();
            this.payment_type_lbl = new Label();
            this.return_date = new DateTimePicker();
            this.reference_no = new TextBox();
            this.rgrid = new DataGridView();
            this.total_lbl = new Label();
            this.save_btn = new Button();
            this.close_btn = new Button();
            ((ISupportInitialize)(this.rgrid)).BeginInit();
            this.SuspendLayout();

            Label[] labels = { label1, label2, label3, label4, label5 };
            string[] texts = { "Invoice #:", "Customer:", "Payment Type:", "Return Date:", "Receipt/Cheque #:" };
            Control[] inputs = { invoice_no_comb, customer_lbl, payment_type_lbl, return_date, reference_no };
            string[] names = { "invoice_no_comb", "customer_lbl", "payment_type_lbl", "return_date", "reference_no" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(12 + (i % 2) * 330, 16 + (i / 2) * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(110 + (i % 2) * 330, 12 + (i / 2) * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(200, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.invoice_no_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.invoice_no_comb.SelectedIndexChanged += new EventHandler(this.invoice_no_comb_SelectedIndexChanged);
            this.return_date.Format = DateTimePickerFormat.Short;
            // 
            // rgrid
            // 
            string[] cols = { "item_name_col", "unit_price_col", "sold_col", "return_qty_col", "value_col" };
            string[] heads = { "Item Name", "Unit Price", "Qty Sold", "Qty Returned", "Value" };
            for (int i = 0; i < cols.Length; i++)
            {
                DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
                txtCol.Name = cols[i];
                txtCol.HeaderText = heads[i];
                txtCol.Width = i == 0 ? 200 : 80;
                txtCol.ReadOnly = cols[i] != "return_qty_col";
                this.rgrid.Columns.Add(txtCol);
            }
            this.rgrid.AllowUserToAddRows = false;
            this.rgrid.AllowUserToDeleteRows = false;
            this.rgrid.BackgroundColor = Color.White;
            this.rgrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rgrid.Location = new Point(12, 106);
            this.rgrid.Name = "rgrid";
            this.rgrid.Size = new Size(640, 220);
            this.rgrid.TabIndex = 6;
            this.rgrid.CellEndEdit += new DataGridViewCellEventHandler(this.rgrid_CellEndEdit);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.DodgerBlue;
            this.label6.Location = new Point(12, 340);
            this.label6.Name = "label6";
            this.label6.Text = "Total Returns:";
            // 
            // total_lbl
            // 
            this.total_lbl.AutoSize = true;
            this.total_lbl.Location = new Point(110, 340);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Text = "0.00";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(402, 334);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(120, 28);
            this.save_btn.TabIndex = 7;
            this.save_btn.Text = "Take Back Goods";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(532, 334);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(120, 28);
            this.close_btn.TabIndex = 8;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // sales_to_customer_returns
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 374);
            this.Controls.Add(this.rgrid);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.total_lbl);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "sales_to_customer_returns";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Return Inwards Form";
            this.Load += new EventHandler(this.sales_to_customer_returns_Load);
            ((ISupportInitialize)(this.rgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
