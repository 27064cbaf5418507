/*
 * add_person_frm variant for creditors. The base gets the name caption, the kind and the query of
 * existing names, while this class supplies the name box, checks the opening balance and queues
 * the inserts. The queued commands are one creditors row, a creditors_book row when the balance is
 * not zero and a creditors_invoice row when it is positive, all in the list the base passes in.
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
    /// Registers a creditor with an optional opening balance. Only creditor_type 'supplier' shows
    /// in the purchase forms. A positive balance is money owed to the creditor: it goes into
    /// creditors_book as CR and into creditors_invoice, so payment_to_creditors can pay it. A
    /// negative balance is an advance: a DR book row only.
    /// </summary>
    public class add_creditor : add_person_frm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox creditor_name_tbx;
        private ComboBox creditor_type_cmb;
        private TextBox opening_balance_tbx;
        private DateTimePicker balance_date_dt;
        private Button add_creditor_btn;
        private Button cancel_btn;

        public add_creditor()
            : base("Creditor Name", "Creditor", "select creditor_name from creditors")
        {
            InitializeComponent();
        }

        protected override TextBox name_box { get { return creditor_name_tbx; } }

        /// <summary>
        /// Only the opening balance box is checked here, through the base's balance_typed;
        /// add_commands then parses the same text with double.Parse.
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
            // payment_to_creditors finds an invoice by its number alone, so it must be unique.
            string invoice_no = "BF-" + cname;

            OleDbCommand cmd = new OleDbCommand();
            // creditor_type is the combo item, "supplier" unless changed, since
            // InitializeComponent selects index 0.
            cmd.CommandText = "insert into creditors(creditor_name,creditor_type,account_balance)values(@cname,@ctype,@bal)";
            cmd.Parameters.AddWithValue("@cname", cname);
            cmd.Parameters.AddWithValue("@ctype", creditor_type_cmb.Text);
            // account_balance keeps the sign: -500 is stored as -500, while its book row gets DR
            // and 500.
            cmd.Parameters.AddWithValue("@bal", balance);
            comms.Add(cmd);

            // 1200 gives a CR book row of 1200 plus an invoice; -300 gives a DR row of 300 and no
            // invoice; 0 adds neither.
            if (balance != 0)
                comms.Add(balance_bf("creditors_book", "creditor_name", cname, bdate, balance > 0 ? "CR" : "DR", Math.Abs(balance), invoice_no));
            if (balance > 0)
            {
                // payment_to_creditors lists only creditors with an uncleared invoice.
                cmd = new OleDbCommand();
                // The invoice starts with balance equal to amount, meaning nothing is paid yet,
                // and both its received and due dates are the balance date.
                cmd.CommandText = "insert into creditors_invoice(invoice_no,amount,date_received,due_date,creditor_name,remark,recorded_by,balance)values(@invno,@amt,@rcvdt,@duedt,@creditor,@remark,@recby,@bal)";
                cmd.Parameters.AddWithValue("@invno", invoice_no);
                cmd.Parameters.AddWithValue("@amt", balance);
                cmd.Parameters.AddWithValue("@rcvdt", bdate);
                cmd.Parameters.AddWithValue("@duedt", bdate);
                cmd.Parameters.AddWithValue("@creditor", cname);
                cmd.Parameters.AddWithValue("@remark", "Balance b/f");
                cmd.Parameters.AddWithValue("@recby", dbase.user_fname);
                cmd.Parameters.AddWithValue("@bal", balance);
                comms.Add(cmd);
            }
        }

        protected override void clear()
        {
            // The balance goes back to 0 rather than empty so the next add without a balance still
            // parses; the type and the date keep their last values.
            creditor_name_tbx.Text = ""; opening_balance_tbx.Text = "0";
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.creditor_name_tbx = new TextBox();
            this.creditor_type_cmb = new ComboBox();
            this.opening_balance_tbx = new TextBox();
            this.balance_date_dt = new DateTimePicker();
            this.add_creditor_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            Label[] labels = { label1, label2, label3, label4 };
            string[] texts = { "Creditor Name:", "Creditor Type:", "Opening Balance:", "Balance Date:" };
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
            // creditor_name_tbx
            // 
            this.creditor_name_tbx.Location = new Point(140, 24);
            this.creditor_name_tbx.Name = "creditor_name_tbx";
            this.creditor_name_tbx.Size = new Size(248, 20);
            this.creditor_name_tbx.TabIndex = 0;
            // 
            // creditor_type_cmb
            // 
            this.creditor_type_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.creditor_type_cmb.Items.AddRange(new object[] { "supplier", "other" });
            this.creditor_type_cmb.Location = new Point(140, 56);
            this.creditor_type_cmb.Name = "creditor_type_cmb";
            this.creditor_type_cmb.Size = new Size(248, 21);
            this.creditor_type_cmb.TabIndex = 1;
            this.creditor_type_cmb.SelectedIndex = 0;
            // 
            // opening_balance_tbx
            // 
            this.opening_balance_tbx.Location = new Point(140, 88);
            this.opening_balance_tbx.Name = "opening_balance_tbx";
            this.opening_balance_tbx.Size = new Size(248, 20);
            this.opening_balance_tbx.TabIndex = 2;
            this.opening_balance_tbx.Text = "0";
            // 
            // balance_date_dt
            // 
            this.balance_date_dt.Format = DateTimePickerFormat.Short;
            this.balance_date_dt.Location = new Point(140, 120);
            this.balance_date_dt.Name = "balance_date_dt";
            this.balance_date_dt.Size = new Size(248, 20);
            this.balance_date_dt.TabIndex = 3;
            // 
            // add_creditor_btn
            // 
            this.add_creditor_btn.Location = new Point(140, 158);
            this.add_creditor_btn.Name = "add_creditor_btn";
            this.add_creditor_btn.Size = new Size(119, 28);
            this.add_creditor_btn.TabIndex = 4;
            this.add_creditor_btn.Text = "Add Creditor";
            this.add_creditor_btn.UseVisualStyleBackColor = true;
            this.add_creditor_btn.Click += new EventHandler(this.add_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 158);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 5;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // add_creditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 208);
            this.Controls.Add(this.creditor_name_tbx);
            this.Controls.Add(this.creditor_type_cmb);
            this.Controls.Add(this.opening_balance_tbx);
            this.Controls.Add(this.balance_date_dt);
            this.Controls.Add(this.add_creditor_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "add_creditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Creditor Form";
            this.Load += new EventHandler(this.names_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
