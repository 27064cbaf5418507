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
    /// Registers a debtor customer with an optional opening balance. A positive balance is money
    /// the customer owes: it goes into customers_book as DR and into credit_info, so the customer
    /// payment form can collect it. A negative balance is an advance: a CR book row only.
    /// </summary>
    public class add_customer : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox customer_name_tbx;
        private TextBox telephone_tbx;
        private TextBox mobile_tbx;
        private TextBox address_tbx;
        private TextBox opening_balance_tbx;
        private DateTimePicker balance_date_dt;
        private Button add_customer_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public add_customer()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_customer_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select customer_name from customers", "Customers", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void add_customer_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string cname = customer_name_tbx.Text.Trim();
                if (cname == "")
                {
                    dbase.msg("Provide value for [Customer Name] to proceed.", "", 2);
                    return;
                }
                // Reports split their result rows on these characters.
                if (cname.IndexOfAny(new char[] { ',', '$', '~' }) >= 0)
                {
                    dbase.msg("[Customer Name] cannot contain , $ or ~.", "", 2);
                    return;
                }
                foreach (DataRow chk in dset.Tables["Customers"].Rows)
                {
                    if (chk["customer_name"].ToString().Trim().ToLower() == cname.ToLower())
                    {
                        dbase.msg("Customer Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }
                if (opening_balance_tbx.Text.Trim() == "")
                    opening_balance_tbx.Text = "0";
                if (!validator.isDecimal(opening_balance_tbx.Text.Trim()))
                {
                    dbase.msg("Provide valid numeric value for [Opening Balance] to proceed.", "", 2);
                    return;
                }
                double balance = double.Parse(opening_balance_tbx.Text.Trim());
                string bdate = balance_date_dt.Value.Date.ToString("yyyy/MM/dd");

                List<OleDbCommand> comms = new List<OleDbCommand>();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into customers(customer_name,account_balance,telephone_no,mobile_no,current_address,state)values(@cname,@bal,@tel,@mob,@addr,@state)";
                cmd.Parameters.AddWithValue("@cname", cname);
                cmd.Parameters.AddWithValue("@bal", balance);
                cmd.Parameters.AddWithValue("@tel", telephone_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@mob", mobile_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@addr", address_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@state", "active");
                comms.Add(cmd);

                if (balance != 0)
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)values(@cname,@tdate,@crdr,@amt,@desc,@alc,@recby,@invno)";
                    cmd.Parameters.AddWithValue("@cname", cname);
                    cmd.Parameters.AddWithValue("@tdate", bdate);
                    cmd.Parameters.AddWithValue("@crdr", balance > 0 ? "DR" : "CR");
                    cmd.Parameters.AddWithValue("@amt", Math.Abs(balance));
                    cmd.Parameters.AddWithValue("@desc", "Balance b/f");
                    cmd.Parameters.AddWithValue("@alc", "Opening Balance");
                    cmd.Parameters.AddWithValue("@recby", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@invno", "BF-" + cname);
                    comms.Add(cmd);
                }
                if (balance > 0)
                {
                    // The customer payment form lists only customers found in credit_info.
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@cname,@invno,@credit,@due,@debt)";
                    cmd.Parameters.AddWithValue("@cname", cname);
                    cmd.Parameters.AddWithValue("@invno", "BF-" + cname);
                    cmd.Parameters.AddWithValue("@credit", balance);
                    cmd.Parameters.AddWithValue("@due", bdate);
                    cmd.Parameters.AddWithValue("@debt", balance);
                    comms.Add(cmd);
                }

                dbase db = new dbase();
                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Customer successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Customers"].NewRow();
                    added["customer_name"] = cname;
                    dset.Tables["Customers"].Rows.Add(added);
                    customer_name_tbx.Text = ""; telephone_tbx.Text = ""; mobile_tbx.Text = "";
                    address_tbx.Text = ""; opening_balance_tbx.Text = "0";
                    return;
                }
                dbase.msg("System failed to add Customer to database; make sure data is in right format and try again.", "", 0);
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.customer_name_tbx = new TextBox();
            this.telephone_tbx = new TextBox();
            this.mobile_tbx = new TextBox();
            this.address_tbx = new TextBox();
            this.opening_balance_tbx = new TextBox();
            this.balance_date_dt = new DateTimePicker();
            this.add_customer_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            Label[] labels = { label1, label2, label3, label4, label5, label6 };
            string[] texts = { "Customer Name:", "Telephone No:", "Mobile No:", "Address:", "Opening Balance:", "Balance Date:" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(30, 28 + i * 32);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                this.Controls.Add(labels[i]);
            }
            // 
            // text boxes
            // 
            TextBox[] boxes = { customer_name_tbx, telephone_tbx, mobile_tbx, address_tbx, opening_balance_tbx };
            string[] names = { "customer_name_tbx", "telephone_tbx", "mobile_tbx", "address_tbx", "opening_balance_tbx" };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Location = new Point(140, 24 + i * 32);
                boxes[i].Name = names[i];
                boxes[i].Size = new Size(248, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            this.opening_balance_tbx.Text = "0";
            // 
            // balance_date_dt
            // 
            this.balance_date_dt.Format = DateTimePickerFormat.Short;
            this.balance_date_dt.Location = new Point(140, 184);
            this.balance_date_dt.Name = "balance_date_dt";
            this.balance_date_dt.Size = new Size(248, 20);
            this.balance_date_dt.TabIndex = 5;
            // 
            // add_customer_btn
            // 
            this.add_customer_btn.Location = new Point(140, 222);
            this.add_customer_btn.Name = "add_customer_btn";
            this.add_customer_btn.Size = new Size(119, 28);
            this.add_customer_btn.TabIndex = 6;
            this.add_customer_btn.Text = "Add Customer";
            this.add_customer_btn.UseVisualStyleBackColor = true;
            this.add_customer_btn.Click += new EventHandler(this.add_customer_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 222);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 7;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
            // 
            // add_customer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 272);
            this.Controls.Add(this.balance_date_dt);
            this.Controls.Add(this.add_customer_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "add_customer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Customer Form";
            this.Load += new EventHandler(this.add_customer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
