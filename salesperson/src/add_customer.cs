/*
 * add_person_frm variant for debtor customers. The base receives the caption, the kind and the
 * query of existing names, while this class supplies the name box, the balance check and the
 * commands. It queues a customers row marked active, a customers_book row when the opening balance
 * is not zero and a credit_info row when it is positive. Both extra rows carry the reference BF-
 * followed by the name.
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
    /// Registers a debtor customer with an optional opening balance. A positive balance is money
    /// the customer owes: it goes into customers_book as DR and into credit_info, so the customer
    /// payment form can collect it. A negative balance is an advance: a CR book row only.
    /// </summary>
    public class add_customer : add_person_frm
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

        public add_customer()
            : base("Customer Name", "Customer", "select customer_name from customers")
        {
            InitializeComponent();
        }

        protected override TextBox name_box { get { return customer_name_tbx; } }

        /// <summary>
        /// Only the opening balance is checked here, through the base's balance_typed, before
        /// add_commands parses it.
        /// </summary>
        protected override bool accept(string cname)
        {
            return balance_typed(opening_balance_tbx);
        }

        protected override void add_commands(List<OleDbCommand> comms, string cname)
        {
            // Parsed with the current culture, so the decimal separator follows the machine's
            // settings.
            double balance = double.Parse(opening_balance_tbx.Text.Trim());
            string bdate = balance_date_dt.Value.Date.ToString("yyyy/MM/dd");

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into customers(customer_name,account_balance,telephone_no,mobile_no,current_address,state)values(@cname,@bal,@tel,@mob,@addr,@state)";
            cmd.Parameters.AddWithValue("@cname", cname);
            // account_balance keeps the sign: an advance typed as -400 is stored as -400, while
            // its book row gets CR and 400.
            cmd.Parameters.AddWithValue("@bal", balance);
            cmd.Parameters.AddWithValue("@tel", telephone_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@mob", mobile_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@addr", address_tbx.Text.Trim());
            // Every new customer starts with state "active"; the telephone, mobile and address are
            // saved trimmed and may be empty.
            cmd.Parameters.AddWithValue("@state", "active");
            comms.Add(cmd);

            // 900 gives a DR row of 900 and a credit_info row; -150 gives a CR row of 150 only; 0
            // adds just the customers row.
            if (balance != 0)
                comms.Add(balance_bf("customers_book", "customer_name", cname, bdate, balance > 0 ? "DR" : "CR", Math.Abs(balance), "BF-" + cname));
            if (balance > 0)
            {
                // The customer payment form lists only customers found in credit_info.
                cmd = new OleDbCommand();
                // debt_balance starts equal to initial_credit, meaning nothing has been collected
                // yet, and the debt falls due on the balance date.
                cmd.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@cname,@invno,@credit,@due,@debt)";
                cmd.Parameters.AddWithValue("@cname", cname);
                cmd.Parameters.AddWithValue("@invno", "BF-" + cname);
                cmd.Parameters.AddWithValue("@credit", balance);
                cmd.Parameters.AddWithValue("@due", bdate);
                cmd.Parameters.AddWithValue("@debt", balance);
                comms.Add(cmd);
            }
        }

        protected override void clear()
        {
            // The balance returns to 0 so an untouched box still parses on the next add, while the
            // date picker keeps its value.
            customer_name_tbx.Text = ""; telephone_tbx.Text = ""; mobile_tbx.Text = "";
            address_tbx.Text = ""; opening_balance_tbx.Text = "0";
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
            this.add_customer_btn.Click += new EventHandler(this.add_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 222);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 7;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.close_btn_Click);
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
            this.Load += new EventHandler(this.names_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
