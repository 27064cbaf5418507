/*
 * Records an invoice received from a creditor. It checks the form's fields and makes sure the
 * invoice number is not already in the list loaded when the form opened. It then passes three
 * commands to one general_trans_commands call: a creditors_invoice row whose balance equals the
 * amount, a CR entry in creditors_book, and an increase of the creditor's account_balance. On
 * success the new number is added to the cached list and the per-invoice fields are cleared.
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
    public class invoice_from_creditor : Form
    {
        private Label label1;
        private ComboBox creditor_name;
        private Label label2;
        private TextBox invoice_no;
        private Label label3;
        private TextBox amount_tbx;
        private Label label4;
        private DateTimePicker date_received;
        private Label label5;
        private DateTimePicker due_date;
        private Label label6;
        private TextBox remark;
        private Button save_btn;
        private IContainer components = null;

        /// <summary>
        /// Holds the Invoices table of existing invoice numbers that the duplicate check reads.
        /// </summary>
        DataSet dset = new DataSet();

        public invoice_from_creditor()
        {
            InitializeComponent();
        }

        private void invoice_from_creditor_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // The combo is a DropDownList, so only names returned by this query can be chosen.
                creditor_name.DataSource = db.return_query_result("select distinct creditor_name from creditors order by creditor_name");
                // Loaded once when the form opens. Afterwards the duplicate check sees only these
                // numbers plus the ones saved from this form.
                db.moveData("select invoice_no from creditors_invoice", "Invoices", dset);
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
                if (creditor_name.Text.Trim() == "" || invoice_no.Text.Trim() == "")
                {
                    dbase.msg("Provide values for [Creditor Name] and [Invoice No] to proceed.", "Invalid Operation", 2);
                    return;
                }

                double amt;
                // TryParse rejects blank or non-numeric text, and amt <= 0 rejects zero and
                // negative amounts.
                if (!double.TryParse(amount_tbx.Text, out amt) || amt <= 0)
                {
                    dbase.msg("Provide numeric value greater than zero for [Amount] to proceed.", "Invalid Operation", 2);
                    return;
                }

                // Payment to creditors finds and clears an invoice by its number alone.
                foreach (DataRow chk in dset.Tables["Invoices"].Rows)
                {
                    // The comparison ignores case and outer spaces, so " inv-7" counts as a
                    // duplicate of "INV-7".
                    if (chk["invoice_no"].ToString().Trim().ToLower() == invoice_no.Text.Trim().ToLower())
                    {
                        dbase.msg("Invoice # already exist, please enter different Invoice #.", "Existing Invoice # Error", 2);
                        return;
                    }
                }

                dbase db = new dbase();
                List<OleDbCommand> mqueries = new List<OleDbCommand>();
                OleDbCommand cmd;

                // balance starts at the amount; payment to creditors lowers it and sets cleared
                cmd = new OleDbCommand();
                // OleDb binds parameters by position, so the AddWithValue calls below must follow
                // the order of the column list and placeholders.
                cmd.CommandText = "insert into creditors_invoice(invoice_no,amount,date_received,due_date,creditor_name,remark,recorded_by,balance)" +
                    "values(@invno,@amt,@rcvdt,@duedt,@creditor,@remark,@recby,@bal)";
                cmd.Parameters.AddWithValue("@invno", invoice_no.Text.Trim());
                cmd.Parameters.AddWithValue("@amt", amount_tbx.Text);
                // Both dates are sent as yyyy/MM/dd text with no time part.
                cmd.Parameters.AddWithValue("@rcvdt", date_received.Value.Date.ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@duedt", due_date.Value.Date.ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@creditor", creditor_name.Text);
                cmd.Parameters.AddWithValue("@remark", remark.Text);
                cmd.Parameters.AddWithValue("@recby", dbase.user_fname);
                // The balance starts out equal to the amount entered.
                cmd.Parameters.AddWithValue("@bal", amount_tbx.Text);
                mqueries.Add(cmd);

                cmd = new OleDbCommand();
                cmd.CommandText = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)" +
                    "values(@cr_name,@trn_dt,@cr_dr,@amt,@desc,@alc_inv,@rec_by,@inv_no)";
                cmd.Parameters.AddWithValue("@cr_name", creditor_name.Text);
                cmd.Parameters.AddWithValue("@trn_dt", date_received.Value.Date.ToString("yyyy/MM/dd"));
                // The invoice goes into the creditors book as CR, and account_involved marks it as
                // a creditor invoice.
                cmd.Parameters.AddWithValue("@cr_dr", "CR");
                cmd.Parameters.AddWithValue("@amt", amount_tbx.Text);
                // E.g. number 12 with remark "stock" gives "Invoice No: 12 - stock".
                cmd.Parameters.AddWithValue("@desc", "Invoice No: " + invoice_no.Text.Trim() + " - " + remark.Text);
                cmd.Parameters.AddWithValue("@alc_inv", "Creditor Invoice");
                cmd.Parameters.AddWithValue("@rec_by", dbase.user_fname);
                cmd.Parameters.AddWithValue("@inv_no", invoice_no.Text.Trim());
                mqueries.Add(cmd);

                cmd = new OleDbCommand();
                // Adds the invoice amount to the creditor's running account_balance, matched by
                // name.
                cmd.CommandText = "update creditors set account_balance=account_balance+@amount where creditor_name=@creditor_nm";
                cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                cmd.Parameters.AddWithValue("@creditor_nm", creditor_name.Text);
                mqueries.Add(cmd);

                // All three commands go to one general_trans_commands call, and its bool result
                // decides which message the user sees.
                if (db.general_trans_commands(mqueries.ToArray()))
                {
                    dbase.msg("Creditor invoice successfully recorded.", "Success", 1);
                    // Adding the number to the cached table makes the duplicate check reject it if
                    // it is entered again in this session.
                    DataRow added = dset.Tables["Invoices"].NewRow();
                    added["invoice_no"] = invoice_no.Text.Trim();
                    dset.Tables["Invoices"].Rows.Add(added);
                    // Only the number, amount and remark are cleared. The creditor and both dates
                    // stay set for the next invoice.
                    invoice_no.Text = "";
                    amount_tbx.Text = "";
                    remark.Text = "";
                }
                else
                {
                    dbase.msg("System could not record creditor invoice; unexpected error occured.", "Failure", 0);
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
            this.creditor_name = new ComboBox();
            this.label2 = new Label();
            this.invoice_no = new TextBox();
            this.label3 = new Label();
            this.amount_tbx = new TextBox();
            this.label4 = new Label();
            this.date_received = new DateTimePicker();
            this.label5 = new Label();
            this.due_date = new DateTimePicker();
            this.label6 = new Label();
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
            this.label1.Text = "Creditor Name:";
            // 
            // creditor_name
            // 
            this.creditor_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.creditor_name.FormattingEnabled = true;
            this.creditor_name.Location = new Point(130, 24);
            this.creditor_name.Name = "creditor_name";
            this.creditor_name.Size = new Size(248, 21);
            this.creditor_name.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(30, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Invoice No:";
            // 
            // invoice_no
            // 
            this.invoice_no.Location = new Point(130, 54);
            this.invoice_no.Name = "invoice_no";
            this.invoice_no.Size = new Size(248, 20);
            this.invoice_no.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DodgerBlue;
            this.label3.Location = new Point(30, 88);
            this.label3.Name = "label3";
            this.label3.Text = "Amount:";
            // 
            // amount_tbx
            // 
            this.amount_tbx.Location = new Point(130, 84);
            this.amount_tbx.Name = "amount_tbx";
            this.amount_tbx.Size = new Size(248, 20);
            this.amount_tbx.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DodgerBlue;
            this.label4.Location = new Point(30, 118);
            this.label4.Name = "label4";
            this.label4.Text = "Date Received:";
            // 
            // date_received
            // 
            this.date_received.Location = new Point(130, 114);
            this.date_received.Name = "date_received";
            this.date_received.Size = new Size(248, 20);
            this.date_received.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DodgerBlue;
            this.label5.Location = new Point(30, 148);
            this.label5.Name = "label5";
            this.label5.Text = "Due Date:";
            // 
            // due_date
            // 
            this.due_date.Location = new Point(130, 144);
            this.due_date.Name = "due_date";
            this.due_date.Size = new Size(248, 20);
            this.due_date.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.DodgerBlue;
            this.label6.Location = new Point(30, 178);
            this.label6.Name = "label6";
            this.label6.Text = "Remark:";
            // 
            // remark
            // 
            this.remark.Location = new Point(130, 174);
            this.remark.Name = "remark";
            this.remark.Size = new Size(248, 20);
            this.remark.TabIndex = 6;
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(258, 210);
            this.save_btn.Margin = new Padding(2);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 7;
            this.save_btn.Text = "Save Now";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // invoice_from_creditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 258);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.remark);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.due_date);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.date_received);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.amount_tbx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.invoice_no);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.creditor_name);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "invoice_from_creditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Invoice From Creditor Form";
            this.Load += new EventHandler(this.invoice_from_creditor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
