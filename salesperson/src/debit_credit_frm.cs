using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Account Posting. reverse_alc_posting is a copy of this form: the same ledger and detail
    /// lists, the same Load (debit_credit_frm_Load) and the same prepare_posting, whose balance
    /// updates its reversal undoes. This form is that one without the search and reverse panels,
    /// with its fields open for entry and a Post button.
    /// </summary>
    public class debit_credit_frm : reverse_alc_posting
    {
        private Button post_btn;

        private ComboBox account_name_comb;
        private ComboBox account_detl_comb;
        private ComboBox entry_type;
        private TextBox amount_tbx;
        private TextBox remark;
        private ComboBox affected_alc_name;
        private ComboBox affected_alc_detail;
        private ComboBox project_name_comb;

        public debit_credit_frm()
        {
            InitializeComponent();
        }

        private Control find(string name)
        {
            return this.Controls.Find(name, true)[0];
        }

        //the detail of a leg, or its ledger name where the ledger has no detail (Cash)
        private string leg_name(ComboBox ledger, ComboBox detail)
        {
            return detail.Enabled ? detail.Text : ledger.Text;
        }

        private void post_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (
                account_name_comb.Text.Trim() == "" ||
                    (account_detl_comb.Text.Trim() == "" && account_detl_comb.Enabled == true) ||
                entry_type.Text.Trim() == "" ||
                amount_tbx.Text.Trim() == "" ||
                remark.Text.Trim() == "" ||
                affected_alc_name.Text.Trim() == "" ||
                (affected_alc_detail.Text.Trim() == "" && affected_alc_detail.Enabled == true)
                )
                {
                    dbase.msg("Provide values for all fields to proceed.", "Invalid Operation", 2);
                    return;
                }

                double amt;
                if (!double.TryParse(amount_tbx.Text, out amt) || amt <= 0)
                {
                    dbase.msg("Provide numeric value greater than zero for [Amount] to proceed.", "Invalid Operation", 2);
                    return;
                }

                dbase db = new dbase();

                // Both legs share one new tid; a reversed tid stays used.
                int tid = 0;
                foreach (string qry in new string[] { "select max(tid) from transaction_log", "select max(tid) from reversed_transaction" })
                {
                    ArrayList mx = db.return_query_result(qry);
                    int t;
                    if (mx.Count > 0 && int.TryParse(mx[0].ToString(), out t) && t > tid)
                        tid = t;
                }
                tid++;

                // The affected leg first, on the opposite side, so that the main leg gets the
                // higher recid and shows first in Reverse Posting's search.
                string affected_dr_cr = entry_type.Text.Trim() == "DR" ? "CR" : "DR";

                List<OleDbCommand> mqries = new List<OleDbCommand>();
                prepare_posting(mqries, db, affected_alc_name.Text, leg_name(affected_alc_name, affected_alc_detail), affected_dr_cr, tid.ToString());
                prepare_posting(mqries, db, account_name_comb.Text, leg_name(account_name_comb, account_detl_comb), entry_type.Text, tid.ToString());

                if (db.general_trans_commands(mqries.ToArray()))
                {
                    dbase.msg("Transaction successfully posted.", "Success", 1);
                    amount_tbx.Text = "";
                    remark.Text = "";
                }
                else
                {
                    dbase.msg("System could not post transaction; unexpected error occured.", "Failure", 0);
                }
            }
            catch (Exception ex)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void InitializeComponent()
        {
            this.account_name_comb = (ComboBox)find("account_name_comb");
            this.account_detl_comb = (ComboBox)find("account_detl_comb");
            this.entry_type = (ComboBox)find("entry_type");
            this.amount_tbx = (TextBox)find("amount_tbx");
            this.remark = (TextBox)find("remark");
            this.affected_alc_name = (ComboBox)find("affected_alc_name");
            this.affected_alc_detail = (ComboBox)find("affected_alc_detail");
            this.project_name_comb = (ComboBox)find("project_name_comb");
            this.post_btn = new Button();
            this.SuspendLayout();

            // the search and reverse panels belong to Reverse Posting; the fields move up into
            // the search panel's place
            find("panel1").Visible = false;
            find("panel2").Visible = false;
            foreach (Control c in this.Controls)
                c.Top -= 110;
            this.ClientSize = new Size(this.ClientSize.Width, 280);

            foreach (Control c in new Control[] { account_name_comb, account_detl_comb, entry_type, amount_tbx, remark,
                affected_alc_name, affected_alc_detail, project_name_comb })
                c.Enabled = true;
            // 
            // post_btn
            // 
            this.post_btn.ForeColor = SystemColors.Highlight;
            this.post_btn.Location = new Point(217, 226);
            this.post_btn.Name = "post_btn";
            this.post_btn.Size = new Size(237, 28);
            this.post_btn.TabIndex = 25;
            this.post_btn.Text = "Post Now";
            this.post_btn.UseVisualStyleBackColor = true;
            this.post_btn.Click += new EventHandler(this.post_btn_Click);
            // 
            // debit_credit_frm
            // 
            this.Controls.Add(this.post_btn);
            this.Name = "debit_credit_frm";
            this.Text = "Account Posting Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
