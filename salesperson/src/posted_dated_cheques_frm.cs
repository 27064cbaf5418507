/*
 * Lists uncleared post-dated cheques, earliest due first, and clears the selected one once it is
 * due. Clearing marks the cheque cleared, posts a debit to the bank through
 * record_expenditure.post_bank and a credit to the customer through
 * record_bounce_cheque.post_customer, and lowers the invoice's debt balance in credit_info. All of
 * these go in one general_trans_commands batch. load_cheques refills both tables of dset and
 * rebinds the grid, on load and after each successful clear, so the debt balance used is the one
 * read at the last load.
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
    public class posted_dated_cheques_frm : Form
    {
        private Label label1;
        private DataGridView cheques_grid;
        private Button clear_btn;
        private IContainer components = null;

        /// <summary>
        /// Holds Cheques, which is bound to the grid, and CreditInfo, which is searched for the
        /// invoice's debt balance when a cheque is cleared.
        /// </summary>
        DataSet dset = new DataSet();

        public posted_dated_cheques_frm()
        {
            InitializeComponent();
        }

        //uncleared cheques, the due ones first, and the debts they pay
        private void load_cheques()
        {
            dbase db = new dbase();
            // The tables are emptied before refilling, so a reload after a clear does not keep the
            // old rows.
            if (dset.Tables.Contains("Cheques")) dset.Tables["Cheques"].Clear();
            if (dset.Tables.Contains("CreditInfo")) dset.Tables["CreditInfo"].Clear();
            db.moveData("select cheque_no,bank_name,customer_name,amount,due_date,issue_date,invoice_no from post_dated_cheques where cleared=0 order by due_date", "Cheques", dset);
            db.moveData("select invoice_no,debt_balance from credit_info", "CreditInfo", dset);
            cheques_grid.DataSource = dset.Tables["Cheques"];
        }

        private void posted_dated_cheques_frm_Load(object sender, EventArgs e)
        {
            try
            {
                load_cheques();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void clear_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing current row, or one with no data row behind it, leaves nothing to
                // clear.
                if (cheques_grid.CurrentRow == null || cheques_grid.CurrentRow.DataBoundItem == null)
                {
                    dbase.msg("Select the cheque to clear to proceed.", "Invalid Operation", 2);
                    return;
                }

                DataRow chq = ((DataRowView)cheques_grid.CurrentRow.DataBoundItem).Row;
                string cheque_no = chq["cheque_no"].ToString();
                string bank_name = chq["bank_name"].ToString();
                string customer_name = chq["customer_name"].ToString();
                string invoice_no = chq["invoice_no"].ToString();
                string amount = chq["amount"].ToString();
                // double.Parse throws on an amount that is not a number; the catch shows the
                // message and nothing is posted.
                double amt = double.Parse(amount);

                // Only the date parts are compared: a cheque due today can be cleared, one due
                // tomorrow cannot.
                if (DateTime.Parse(chq["due_date"].ToString()).Date > DateTime.Now.Date)
                {
                    dbase.msg("Selected cheque is not due yet.", "Invalid Operation", 2);
                    return;
                }

                dbase db = new dbase();
                List<OleDbCommand> mqueries = new List<OleDbCommand>();
                OleDbCommand cmd;
                // Today's date in yyyy/MM/dd form is the date given to the bank and customer
                // entries below.
                string tdate = DateTime.Now.Date.ToString("yyyy/MM/dd");

                cmd = new OleDbCommand();
                // Matching on both cheque number and invoice leaves the same cheque number on
                // another invoice uncleared.
                cmd.CommandText = "update post_dated_cheques set cleared=1 where cheque_no=@cheque_no and invoice_no=@invoice_no";
                cmd.Parameters.AddWithValue("@cheque_no", cheque_no);
                cmd.Parameters.AddWithValue("@invoice_no", invoice_no);
                mqueries.Add(cmd);

                //the money reaches the bank
                record_expenditure.post_bank(db, mqueries, tdate, amount, "DR", cheque_no, "Payment from " + customer_name + " - chq " + cheque_no, "Customers Book", bank_name, "invoice_no", invoice_no);

                //and the customer's debt goes down
                record_bounce_cheque.post_customer(mqueries, customer_name, tdate, "CR", amount, "Payment - post-dated cheque " + cheque_no, invoice_no);

                // The invoice's debt goes down by the cheque, not below 0.
                foreach (DataRow dr in dset.Tables["CreditInfo"].Rows)
                {
                    if (dr["invoice_no"].ToString() == invoice_no)
                    {
                        // Example: a debt of 500 and a cheque of 700 give -200, stored as 0. With
                        // no CreditInfo row for the invoice, no update is added. The loop stops at
                        // the first match.
                        double bal = double.Parse(dr["debt_balance"].ToString()) - amt;
                        if (bal < 0) bal = 0;
                        cmd = new OleDbCommand();
                        cmd.CommandText = "update credit_info set debt_balance=@bal where invoice_no=@invoice_no";
                        cmd.Parameters.AddWithValue("@bal", bal);
                        cmd.Parameters.AddWithValue("@invoice_no", invoice_no);
                        mqueries.Add(cmd);
                        break;
                    }
                }

                // On success the grid reloads, so the cleared cheque drops out and CreditInfo
                // holds the new balance for the next clear.
                if (db.general_trans_commands(mqueries.ToArray()))
                {
                    dbase.msg("Cheque successfully cleared.", "Success", 1);
                    load_cheques();
                }
                else
                {
                    dbase.msg("System could not clear cheque; unexpected error occured.", "Failure", 0);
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
            this.cheques_grid = new DataGridView();
            this.clear_btn = new Button();
            ((ISupportInitialize)this.cheques_grid).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Uncleared post-dated cheques (due ones first):";
            // 
            // cheques_grid
            // 
            this.cheques_grid.AllowUserToAddRows = false;
            this.cheques_grid.AllowUserToDeleteRows = false;
            this.cheques_grid.BackgroundColor = Color.White;
            this.cheques_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cheques_grid.Location = new Point(12, 32);
            this.cheques_grid.MultiSelect = false;
            this.cheques_grid.Name = "cheques_grid";
            this.cheques_grid.ReadOnly = true;
            this.cheques_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.cheques_grid.Size = new Size(740, 260);
            this.cheques_grid.TabIndex = 1;
            // 
            // clear_btn
            // 
            this.clear_btn.Location = new Point(592, 304);
            this.clear_btn.Margin = new Padding(2);
            this.clear_btn.Name = "clear_btn";
            this.clear_btn.Size = new Size(160, 28);
            this.clear_btn.TabIndex = 2;
            this.clear_btn.Text = "Clear Selected Cheque";
            this.clear_btn.UseVisualStyleBackColor = true;
            this.clear_btn.Click += new EventHandler(this.clear_btn_Click);
            // 
            // posted_dated_cheques_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(764, 344);
            this.Controls.Add(this.clear_btn);
            this.Controls.Add(this.cheques_grid);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "posted_dated_cheques_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Post-Dated Cheques Form";
            this.Load += new EventHandler(this.posted_dated_cheques_frm_Load);
            ((ISupportInitialize)this.cheques_grid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
