/*
 * Books a payment against an expense or asset account as one batch of database commands. The
 * form's asset flag, fixed at construction, picks the account list, the labels and whether the
 * first command writes an expense_book line plus a balance update or an asset_records line.
 * save_btn_Click validates the input, queues that command, then hands the same list to post_cash
 * or post_bank to add the paying side and its balance moves. Nothing reaches the database until
 * general_trans_commands runs the whole list. post_cash and post_bank are static and public, so
 * other forms can queue cash or bank lines the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Records money paid out, by cash or cheque, against an expense: the expense book and
    /// balance, then the cash or bank book (post_cash, post_bank). buy_asset is this form with
    /// asset set: it lists the asset accounts and writes an asset_records line instead.
    /// </summary>
    public class record_expenditure : Form
    {
        private Label label1;
        private ComboBox account_name_comb;
        private Label label2;
        private DateTimePicker trans_date;
        private Label label3;
        private TextBox amount_tbx;
        private Label label4;
        private ComboBox payment_mode;
        private Label label5;
        private ComboBox bank_name;
        private Label reference_lbl;
        private TextBox reference_no;
        private Label label7;
        private TextBox remark;
        private Label label8;
        private ComboBox project_name_comb;
        private Button save_btn;
        /// <summary>
        /// Designer container; it is only disposed here and stays null unless something adds to it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Read by InitializeComponent and by the load and save handlers, so it has to hold its
        /// final value before any of them run.
        /// </summary>
        bool asset;

        public record_expenditure() : this(false)
        {
        }

        protected record_expenditure(bool asset)
        {
            // Must come before InitializeComponent, which reads asset for the label and window
            // titles; with the order swapped, every form would show the expense texts.
            this.asset = asset;
            InitializeComponent();
        }

        /// <summary>
        /// Adds a cash_book line and the day's cash balance move: a DR brings the amount in, a CR
        /// pays it out. ref_col names the column that ties the line to its source (project_name
        /// or invoice_no).
        /// </summary>
        public static void post_cash(dbase db, List<OleDbCommand> mqueries, string tdate, string amount, string cr_or_dr,
            string description, string account_involved, string receipt_no, string ref_col, string ref_value)
        {
            // The command is only queued on mqueries, not executed, so it commits or fails
            // together with the rest of the caller's batch.
            OleDbCommand cmd = new OleDbCommand();
            // ref_col is joined into the SQL text as a column name, while every value goes in as a
            // parameter.
            cmd.CommandText = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no," + ref_col + ")" +
                "values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@ref)";
            // OleDb binds parameters by position, not by name, so these AddWithValue calls must
            // stay in the same order as the placeholders in the values list.
            cmd.Parameters.AddWithValue("@trans_date", tdate);
            cmd.Parameters.AddWithValue("@amount", amount);
            cmd.Parameters.AddWithValue("@CR_or_DR", cr_or_dr);
            cmd.Parameters.AddWithValue("@description", description);
            cmd.Parameters.AddWithValue("@account_involved", account_involved);
            cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
            cmd.Parameters.AddWithValue("@receipt_no", receipt_no);
            cmd.Parameters.AddWithValue("@ref", ref_value);
            mqueries.Add(cmd);

            // Any value other than "DR" counts as money out. For example, save_btn_Click passes
            // "CR", so the cash balance is reduced by the amount.
            db.update_cash_balance(mqueries, DateTime.Now, amount, cr_or_dr == "DR" ? "+" : "-");
        }

        /// <summary>
        /// As post_cash for a bank: a bank_book line, the day's bank balance move and the bank's
        /// own account_balance in bank_info.
        /// </summary>
        public static void post_bank(dbase db, List<OleDbCommand> mqueries, string tdate, string amount, string cr_or_dr,
            string cheque_no, string description, string account_involved, string bank, string ref_col, string ref_value)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name," + ref_col + ")" +
                "values(@trans_date,@amount,@CR_or_DR,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@ref)";
            cmd.Parameters.AddWithValue("@trans_date", tdate);
            cmd.Parameters.AddWithValue("@amount", amount);
            cmd.Parameters.AddWithValue("@CR_or_DR", cr_or_dr);
            cmd.Parameters.AddWithValue("@cheque_no", cheque_no);
            cmd.Parameters.AddWithValue("@description", description);
            cmd.Parameters.AddWithValue("@account_involved", account_involved);
            cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
            cmd.Parameters.AddWithValue("@bank_name", bank);
            cmd.Parameters.AddWithValue("@ref", ref_value);
            mqueries.Add(cmd);

            // Same sign rule as in post_cash: "DR" adds to the day's bank balance, anything else
            // subtracts.
            db.update_bank_balance(mqueries, DateTime.Now, amount, cr_or_dr == "DR" ? "+" : "-");

            // A second command keeps the chosen bank's running balance in bank_info in step with
            // the bank_book line.
            cmd = new OleDbCommand();
            cmd.CommandText = cr_or_dr == "DR"
                ? "update bank_info set account_balance=account_balance+@amt where bank_name=@bname"
                : "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
            cmd.Parameters.AddWithValue("@amt", amount);
            cmd.Parameters.AddWithValue("@bname", bank);
            mqueries.Add(cmd);
        }

        private void record_expenditure_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // With asset set, the list comes from the asset account names in asset_alcs;
                // otherwise it comes from the expense names in expenditures.
                account_name_comb.DataSource = db.return_query_result(asset
                    ? "select distinct account_name from asset_alcs order by account_name"
                    : "select expense_name from expenditures order by expense_name");
                bank_name.DataSource = db.return_query_result("select distinct bank_name from bank_info order by bank_name");

                ArrayList proj = db.return_query_result("select project_name from projects where project_state='active' order by project_name");
                // "All" is added after the active projects and selected by default, so an entry
                // needs no project; that text is stored as the project_name.
                proj.Add("All");
                project_name_comb.DataSource = proj;
                project_name_comb.Text = "All";

                // Selecting index 0 ("Cash") raises SelectedIndexChanged, which sets the reference
                // label and disables the bank list.
                payment_mode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the two listed modes change the form. Cash takes a receipt number and no bank;
            // Cheque enables the bank list for the bank_book line.
            if (payment_mode.Text == "Cash")
            {
                reference_lbl.Text = "Receipt No:";
                bank_name.Enabled = false;
            }
            else if (payment_mode.Text == "Cheque")
            {
                reference_lbl.Text = "Cheque No:";
                bank_name.Enabled = true;
            }
        }

        protected void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order, and the first one that fails shows a message and
                // returns before anything is queued.
                if (account_name_comb.Text.Trim() == "")
                {
                    dbase.msg(asset ? "Select value for [Asset Name] to proceed." : "Select value for [Expense Name] to proceed.", "Invalid Operation", 2);
                    return;
                }

                double amt;
                // amt only gates the save. The commands get amount_tbx.Text as typed, so "abc",
                // "0" and "-5" stop here, while "12.5" goes through unchanged.
                if (!double.TryParse(amount_tbx.Text, out amt) || amt <= 0)
                {
                    dbase.msg("Provide numeric value greater than zero for [Amount] to proceed.", "Invalid Operation", 2);
                    return;
                }

                // A cheque needs both a bank and a cheque number. For cash, an empty receipt
                // number is accepted.
                if (payment_mode.Text == "Cheque" && (bank_name.Text.Trim() == "" || reference_no.Text.Trim() == ""))
                {
                    dbase.msg("Provide values for [Bank Name] and [Cheque No] to proceed.", "Invalid Operation", 2);
                    return;
                }

                dbase db = new dbase();
                List<OleDbCommand> mqueries = new List<OleDbCommand>();
                OleDbCommand cmd;
                // Only the date part of the picker is kept, written as a "yyyy/MM/dd" string.
                string tdate = trans_date.Value.Date.ToString("yyyy/MM/dd");

                string acc_inv = "";
                // The paying account is recorded on the expense or asset line, and the cash or
                // bank line below records the account name in turn, so each side points at the
                // other.
                if (payment_mode.Text == "Cash") acc_inv = "Cash Book"; else acc_inv = bank_name.Text;

                string desc;
                if (asset)
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into asset_records(asset_name,trans_date,amount,cr_or_dr,description,account_involved,recorded_by,project_name)" +
                        "values(@asset_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name)";
                    cmd.Parameters.AddWithValue("@asset_name", account_name_comb.Text);
                    cmd.Parameters.AddWithValue("@trans_date", tdate);
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    // Both the asset and expense lines are entered as DR, while the paying side
                    // below is posted as CR.
                    cmd.Parameters.AddWithValue("@cr_or_dr", "DR");
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", acc_inv);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    mqueries.Add(cmd);

                    desc = "Purchase of asset - " + account_name_comb.Text;
                }
                else
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into expense_book(expense_name,trans_date,cr_or_dr,remark,account_involved,amount,recorded_by,project_name)" +
                        "values(@expense_name,@trans_date,@cr_or_dr,@remark,@account_involved,@amount,@recorded_by,@project_name)";
                    cmd.Parameters.AddWithValue("@expense_name", account_name_comb.Text);
                    cmd.Parameters.AddWithValue("@trans_date", tdate);
                    cmd.Parameters.AddWithValue("@cr_or_dr", "DR");
                    cmd.Parameters.AddWithValue("@remark", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", acc_inv);
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    mqueries.Add(cmd);

                    // Only expenses keep a running balance here; the asset branch has no matching
                    // update.
                    cmd = new OleDbCommand();
                    cmd.CommandText = "update expenditures set expense_balance=expense_balance+@amount where expense_name=@expense_name";
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@expense_name", account_name_comb.Text);
                    mqueries.Add(cmd);

                    desc = "Expense - " + account_name_comb.Text + " - " + remark.Text;
                }

                // Both paths pass "CR", so the cash or bank balance goes down by the amount. desc
                // and the project carry over onto that line.
                if (payment_mode.Text == "Cash")
                    post_cash(db, mqueries, tdate, amount_tbx.Text, "CR", desc, account_name_comb.Text, reference_no.Text, "project_name", project_name_comb.Text);
                else
                    post_bank(db, mqueries, tdate, amount_tbx.Text, "CR", reference_no.Text, desc, account_name_comb.Text, bank_name.Text, "project_name", project_name_comb.Text);

                // The whole list is handed over as one array. Success is judged only by the
                // returned bool.
                if (db.general_trans_commands(mqueries.ToArray()))
                {
                    dbase.msg(asset ? "Asset purchase successfully recorded." : "Expenditure successfully recorded.", "Success", 1);
                    // Only the per-entry fields are cleared; the account, date, mode, bank and
                    // project stay set for the next entry.
                    amount_tbx.Text = "";
                    reference_no.Text = "";
                    remark.Text = "";
                }
                else
                {
                    dbase.msg(asset ? "System could not record asset purchase; unexpected error occured." : "System could not record expenditure; unexpected error occured.", "Failure", 0);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from building the commands, is shown as a message
                // and the form stays open.
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Standard form disposal: it releases the designer container when present and then the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; the texts that differ between the two modes are read from asset.
        /// bank_name starts disabled, which matches the Cash default set on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.account_name_comb = new ComboBox();
            this.label2 = new Label();
            this.trans_date = new DateTimePicker();
            this.label3 = new Label();
            this.amount_tbx = new TextBox();
            this.label4 = new Label();
            this.payment_mode = new ComboBox();
            this.label5 = new Label();
            this.bank_name = new ComboBox();
            this.reference_lbl = new Label();
            this.reference_no = new TextBox();
            this.label7 = new Label();
            this.remark = new TextBox();
            this.label8 = new Label();
            this.project_name_comb = new ComboBox();
            this.save_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = asset ? "Asset Name:" : "Expense Name:";
            // 
            // account_name_comb
            // 
            this.account_name_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.account_name_comb.FormattingEnabled = true;
            this.account_name_comb.Location = new Point(130, 24);
            this.account_name_comb.Name = "account_name_comb";
            this.account_name_comb.Size = new Size(248, 21);
            this.account_name_comb.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(30, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Date:";
            // 
            // trans_date
            // 
            this.trans_date.Location = new Point(130, 54);
            this.trans_date.Name = "trans_date";
            this.trans_date.Size = new Size(248, 20);
            this.trans_date.TabIndex = 2;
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
            this.label4.Text = "Payment Mode:";
            // 
            // payment_mode
            // 
            this.payment_mode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.payment_mode.FormattingEnabled = true;
            this.payment_mode.Items.AddRange(new object[] {
            "Cash",
            "Cheque"});
            this.payment_mode.Location = new Point(130, 114);
            this.payment_mode.Name = "payment_mode";
            this.payment_mode.Size = new Size(248, 21);
            this.payment_mode.TabIndex = 4;
            this.payment_mode.SelectedIndexChanged += new EventHandler(this.payment_mode_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DodgerBlue;
            this.label5.Location = new Point(30, 148);
            this.label5.Name = "label5";
            this.label5.Text = "Bank Name:";
            // 
            // bank_name
            // 
            this.bank_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bank_name.Enabled = false;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Location = new Point(130, 144);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new Size(248, 21);
            this.bank_name.TabIndex = 5;
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.ForeColor = Color.DodgerBlue;
            this.reference_lbl.Location = new Point(30, 178);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Text = "Receipt No:";
            // 
            // reference_no
            // 
            this.reference_no.Location = new Point(130, 174);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new Size(248, 20);
            this.reference_no.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.DodgerBlue;
            this.label7.Location = new Point(30, 208);
            this.label7.Name = "label7";
            this.label7.Text = asset ? "Description:" : "Remark:";
            // 
            // remark
            // 
            this.remark.Location = new Point(130, 204);
            this.remark.Name = "remark";
            this.remark.Size = new Size(248, 20);
            this.remark.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.DodgerBlue;
            this.label8.Location = new Point(30, 238);
            this.label8.Name = "label8";
            this.label8.Text = "Project Name:";
            // 
            // project_name_comb
            // 
            this.project_name_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.project_name_comb.FormattingEnabled = true;
            this.project_name_comb.Location = new Point(130, 234);
            this.project_name_comb.Name = "project_name_comb";
            this.project_name_comb.Size = new Size(248, 21);
            this.project_name_comb.TabIndex = 8;
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(258, 270);
            this.save_btn.Margin = new Padding(2);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 9;
            this.save_btn.Text = "Save Now";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // record_expenditure
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(417, 318);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.project_name_comb);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.remark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.reference_no);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.payment_mode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.amount_tbx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trans_date);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.account_name_comb);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = asset ? "Buy Asset Form" : "Record Expenditure Form";
            this.Load += new EventHandler(this.record_expenditure_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
