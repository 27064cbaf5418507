/*
 * Records a customer's cheque that came back unpaid: after checking the fields, save builds one
 * list of commands (a bounced_cheques row, a CR in the bank book through
 * record_expenditure.post_bank, a DR to the customer through post_customer and a credit_info
 * change) and general_trans_commands runs them together. Load fills the customer and bank lists
 * and caches the invoice numbers already in credit_info. Save uses that cache to choose between
 * raising an existing debt and inserting a new one, then adds a new number to the cache, so a
 * second bounce on it in the same session updates instead.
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
    public class record_bounce_cheque : Form
    {
        private Label label1;
        private ComboBox customer_name;
        private Label label2;
        private ComboBox bank_name;
        private Label label3;
        private TextBox cheque_no;
        private Label label4;
        private TextBox invoice_no;
        private Label label5;
        private TextBox amount_tbx;
        private Label label6;
        private DateTimePicker trans_date;
        private Label label7;
        private TextBox remark;
        private Button save_btn;
        private IContainer components = null;

        /// <summary>
        /// Holds only the CreditInfo table, filled at load and added to after each save that
        /// inserted into credit_info.
        /// </summary>
        DataSet dset = new DataSet();

        public record_bounce_cheque()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a customers_book line against the Bank Book and moves the customer's
        /// account_balance: a DR raises what the customer owes, a CR lowers it.
        /// </summary>
        public static void post_customer(List<OleDbCommand> mqueries, string customer, string tdate, string cr_or_dr, string amount, string description, string invoice)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)" +
                "values(@customer_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@invoice_no)";
            cmd.Parameters.AddWithValue("@customer_name", customer);
            cmd.Parameters.AddWithValue("@trans_date", tdate);
            cmd.Parameters.AddWithValue("@CR_or_DR", cr_or_dr);
            cmd.Parameters.AddWithValue("@amount", amount);
            cmd.Parameters.AddWithValue("@description", description);
            cmd.Parameters.AddWithValue("@account_involved", "Bank Book");
            cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
            cmd.Parameters.AddWithValue("@invoice_no", invoice);
            mqueries.Add(cmd);

            cmd = new OleDbCommand();
            // Any value other than "DR", CR included, takes the subtracting branch. Example:
            // balance 500 with DR 120 gives 620; with CR 120 it gives 380.
            cmd.CommandText = cr_or_dr == "DR"
                ? "update customers set account_balance=account_balance+@amount where customer_name=@customer_name"
                : "update customers set account_balance=account_balance-@amount where customer_name=@customer_name";
            cmd.Parameters.AddWithValue("@amount", amount);
            cmd.Parameters.AddWithValue("@customer_name", customer);
            mqueries.Add(cmd);
        }

        private void record_bounce_cheque_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // Both lists are drop-down only, so the user can only pick a loaded name; an empty
                // list leaves the text empty and save refuses it.
                customer_name.DataSource = db.return_query_result("select distinct customer_name from customers order by customer_name");
                bank_name.DataSource = db.return_query_result("select distinct bank_name from bank_info order by bank_name");
                // The invoices already in credit_info get the debt back; any other gets a new row.
                db.moveData("select invoice_no from credit_info", "CreditInfo", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Remark is optional; the amount is checked on its own below.
                if (customer_name.Text.Trim() == "" || bank_name.Text.Trim() == "" ||
                    cheque_no.Text.Trim() == "" || invoice_no.Text.Trim() == "")
                {
                    dbase.msg("Provide values for all fields to proceed.", "Invalid Operation", 2);
                    return;
                }

                double amt;
                // The parse only gates the value; every command below receives amount_tbx.Text as
                // typed, not amt.
                if (!double.TryParse(amount_tbx.Text, out amt) || amt <= 0)
                {
                    dbase.msg("Provide numeric value greater than zero for [Amount] to proceed.", "Invalid Operation", 2);
                    return;
                }

                dbase db = new dbase();
                List<OleDbCommand> mqueries = new List<OleDbCommand>();
                OleDbCommand cmd;
                string tdate = trans_date.Value.Date.ToString("yyyy/MM/dd");
                // Example: cheque 00123 with remark "no funds" gives "Bounced cheque - 00123 - no
                // funds"; the remark is not trimmed, and an empty one leaves a trailing " - ".
                string desc = "Bounced cheque - " + cheque_no.Text.Trim() + " - " + remark.Text;

                cmd = new OleDbCommand();
                cmd.CommandText = "insert into bounced_cheques(trans_date,invoice_no,customer_name,amount,cheque_no,bank_name,recorded_by)" +
                    "values(@trans_date,@invoice_no,@customer_name,@amount,@cheque_no,@bank_name,@recorded_by)";
                cmd.Parameters.AddWithValue("@trans_date", tdate);
                // The invoice number is trimmed wherever it is stored or compared; customer and
                // bank names come from the lists untrimmed.
                cmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());
                cmd.Parameters.AddWithValue("@customer_name", customer_name.Text);
                cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                cmd.Parameters.AddWithValue("@cheque_no", cheque_no.Text.Trim());
                cmd.Parameters.AddWithValue("@bank_name", bank_name.Text);
                cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                mqueries.Add(cmd);

                //the deposit comes out of the bank again
                record_expenditure.post_bank(db, mqueries, tdate, amount_tbx.Text, "CR", cheque_no.Text.Trim(), desc, "Customers Book", bank_name.Text, "invoice_no", invoice_no.Text.Trim());

                //and the customer owes it again
                post_customer(mqueries, customer_name.Text, tdate, "DR", amount_tbx.Text, desc, invoice_no.Text.Trim());

                // Matched on trimmed text with exact case against the cache, not the database.
                bool known_invoice = false;
                foreach (DataRow dr in dset.Tables["CreditInfo"].Rows)
                {
                    if (dr["invoice_no"].ToString().Trim() == invoice_no.Text.Trim())
                    {
                        known_invoice = true;
                        break;
                    }
                }

                cmd = new OleDbCommand();
                // A known invoice has its debt raised by the amount (debt 0 and a bounce of 300
                // give 300); a new one starts with initial_credit and debt_balance both equal to
                // the amount and the bounce date as its due date.
                if (known_invoice)
                {
                    cmd.CommandText = "update credit_info set debt_balance=debt_balance+@amount where invoice_no=@invoice_no";
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());
                }
                else
                {
                    cmd.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)" +
                        "values(@customer_name,@invoice_no,@initial_credit,@due_date,@debt_balance)";
                    cmd.Parameters.AddWithValue("@customer_name", customer_name.Text);
                    cmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());
                    cmd.Parameters.AddWithValue("@initial_credit", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@due_date", tdate);
                    cmd.Parameters.AddWithValue("@debt_balance", amount_tbx.Text);
                }
                mqueries.Add(cmd);

                // On failure the cache and fields are left unchanged so the entry can be retried.
                if (db.general_trans_commands(mqueries.ToArray()))
                {
                    dbase.msg("Bounced cheque successfully recorded.", "Success", 1);
                    if (!known_invoice)
                    {
                        // Only new numbers are added, so the cache follows credit_info without
                        // another load.
                        DataRow added = dset.Tables["CreditInfo"].NewRow();
                        added["invoice_no"] = invoice_no.Text.Trim();
                        dset.Tables["CreditInfo"].Rows.Add(added);
                    }
                    // Customer, bank and date stay as chosen for the next entry.
                    cheque_no.Text = "";
                    invoice_no.Text = "";
                    amount_tbx.Text = "";
                    remark.Text = "";
                }
                else
                {
                    dbase.msg("System could not record bounced cheque; unexpected error occured.", "Failure", 0);
                }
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
            this.customer_name = new ComboBox();
            this.label2 = new Label();
            this.bank_name = new ComboBox();
            this.label3 = new Label();
            this.cheque_no = new TextBox();
            this.label4 = new Label();
            this.invoice_no = new TextBox();
            this.label5 = new Label();
            this.amount_tbx = new TextBox();
            this.label6 = new Label();
            this.trans_date = new DateTimePicker();
            this.label7 = new Label();
            this.remark = new TextBox();
            this.save_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "Customer Name:";
            // 
            // customer_name
            // 
            this.customer_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.customer_name.FormattingEnabled = true;
            this.customer_name.Location = new Point(130, 24);
            this.customer_name.Name = "customer_name";
            this.customer_name.Size = new Size(248, 21);
            this.customer_name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(30, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Bank Name:";
            // 
            // bank_name
            // 
            this.bank_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Location = new Point(130, 54);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new Size(248, 21);
            this.bank_name.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DodgerBlue;
            this.label3.Location = new Point(30, 88);
            this.label3.Name = "label3";
            this.label3.Text = "Cheque No:";
            // 
            // cheque_no
            // 
            this.cheque_no.Location = new Point(130, 84);
            this.cheque_no.Name = "cheque_no";
            this.cheque_no.Size = new Size(248, 20);
            this.cheque_no.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DodgerBlue;
            this.label4.Location = new Point(30, 118);
            this.label4.Name = "label4";
            this.label4.Text = "Invoice No:";
            // 
            // invoice_no
            // 
            this.invoice_no.Location = new Point(130, 114);
            this.invoice_no.Name = "invoice_no";
            this.invoice_no.Size = new Size(248, 20);
            this.invoice_no.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DodgerBlue;
            this.label5.Location = new Point(30, 148);
            this.label5.Name = "label5";
            this.label5.Text = "Amount:";
            // 
            // amount_tbx
            // 
            this.amount_tbx.Location = new Point(130, 144);
            this.amount_tbx.Name = "amount_tbx";
            this.amount_tbx.Size = new Size(248, 20);
            this.amount_tbx.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.DodgerBlue;
            this.label6.Location = new Point(30, 178);
            this.label6.Name = "label6";
            this.label6.Text = "Date:";
            // 
            // trans_date
            // 
            this.trans_date.Location = new Point(130, 174);
            this.trans_date.Name = "trans_date";
            this.trans_date.Size = new Size(248, 20);
            this.trans_date.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.DodgerBlue;
            this.label7.Location = new Point(30, 208);
            this.label7.Name = "label7";
            this.label7.Text = "Remark:";
            // 
            // remark
            // 
            this.remark.Location = new Point(130, 204);
            this.remark.Name = "remark";
            this.remark.Size = new Size(248, 20);
            this.remark.TabIndex = 7;
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(258, 240);
            this.save_btn.Margin = new Padding(2);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 8;
            this.save_btn.Text = "Save Now";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // record_bounce_cheque
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 288);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.remark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.trans_date);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.amount_tbx);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.invoice_no);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cheque_no);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.customer_name);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "record_bounce_cheque";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Record Bounced Cheque Form";
            this.Load += new EventHandler(this.record_bounce_cheque_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
