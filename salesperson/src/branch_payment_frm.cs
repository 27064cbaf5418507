/*
 * Records a payment received from a branch against its outstanding credit and can print a receipt
 * for it. The constructor loads branch debts, per-branch totals, banks, branch names, active
 * agents, company name, currency wording, receipt initials and the next receipt counter into the
 * shared DataSet and fields, and the Load handler binds the combo boxes to those tables and shows
 * the first receipt number. Picking a branch fills the current balance from the totals table. The
 * Effect Payment handler validates input, spreads the amount over that branch's invoices, queues
 * all ledger writes as one batch of commands, then prints, advances the receipt number and reloads
 * the debt tables.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace salesperson
{
    public partial class branch_payment_frm : Form
    {
        /// <summary>
        /// Holds the CreditInfo, CustomerTotalBals, Banks, BranchNames and Agents tables, filled in
        /// the constructor and read by the Load, selection and payment handlers.
        /// </summary>
        private DataSet ds;

        /// <summary>
        /// Currency symbol, name and sub-unit wording, set in the constructor and used only when
        /// printing the receipt and its amount in words.
        /// </summary>
        string currency_symbol = "";
        string currency_name = "";
        string currency_below_one = "";
        // Variables
        string company_initials = "ALTALIX";
        /// <summary>
        /// Company name printed on the receipt; stays empty unless company_info returns a non-blank
        /// first value.
        /// </summary>
        string companyName = "";
        /// <summary>
        /// Counter for the next receipt to issue: the stored last_id plus one, or 0 when the codes
        /// row is absent or blank; getReceiptNo formats it and a successful payment increments it.
        /// </summary>
        int last_receipt_no = 0;
        /// <summary>
        /// Receipt number currently shown, kept alongside receipt_tbx so it can be printed.
        /// </summary>
        string receiptNo = "";

        /// <summary>
        /// Runs all database reads before the form shows, so every table and field the Load handler
        /// and the payment handler use already exists when they run.
        /// </summary>
        public branch_payment_frm()
        {
            InitializeComponent();

            ds = new DataSet();
            dbase db = new dbase();

            // Only branches with a positive debt are loaded, in invoice_no order; that order
            // decides which invoices the payment handler settles first.
            string query = "select invoice_no,customer_name,initial_credit,due_date,debt_balance from credit_info where debt_balance>0 "+
                " and customer_name in (select branch_name from branches) "+
                " order by invoice_no";
            db.moveData(query, "CreditInfo", this.ds);

            query = "select sum(debt_balance) as TotBalance,customer_name from credit_info where debt_balance>0 "+
                " and  customer_name in (select branch_name from branches) group by customer_name";
            // One row per branch with its summed positive debt as TotBalance, which
            // customer_tbx_SelectedIndexChanged copies into current_bal.
            db.moveData(query, "CustomerTotalBals", this.ds);

            query = "select bank_name,account_balance from bank_info order by bank_name";
            db.moveData(query, "Banks", this.ds);
            
            query = "select distinct branch_name from branches";
            db.moveData(query, "BranchNames", this.ds);
            
            query = "select distinct agent_name from sales_agents where state='active'";
            db.moveData(query, "Agents", this.ds);

            ArrayList cname = db.return_query_result("select company_name from company_info");
            if (cname.Count > 0 && cname[0].ToString().Trim() != "") companyName = cname[0].ToString();

            // The code_id text is expected to hold three parts separated by '-', taken in order as
            // symbol, currency name and sub-unit name; a blank or missing row falls back to the
            // built-in wording.
            query = "select code_id from codes where last_id=-101";
            ArrayList tmp = db.return_query_result(query);
            if (tmp.Count > 0 && tmp[0].ToString().Trim() != "")
            {
                string[] currencyBits = tmp[0].ToString().Split('-');
                currency_symbol = currencyBits[0];
                currency_name = currencyBits[1];
                currency_below_one = currencyBits[2];
            }
            else
            {
                currency_symbol = "GHC";
                currency_name = "Ghana Cedis";
                currency_below_one = "Pasewas";
            }

            // A non-blank value here replaces the default receipt initials used by getReceiptNo.
            query = "select code_id from codes where last_id=-202";
            tmp = db.return_query_result(query);
            if (tmp.Count > 0 && tmp[0].ToString().Trim() != "")
            {
                company_initials = tmp[0].ToString();
            }

            // last_id stores the last receipt number used, so one is added to get the number this
            // form will issue; the database copy is only advanced by the payment batch.
            query = "select last_id from codes where code_id='payment receipt number'";
            tmp = db.return_query_result(query);
            if (tmp.Count > 0 && tmp[0].ToString().Trim() != "")
            {
                last_receipt_no = int.Parse(tmp[0].ToString());
                last_receipt_no++;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cash disables the bank and cheque fields; any other selection enables them. The cheque
        /// number is cleared on every change so a cheque number is never left behind from an
        /// earlier choice.
        /// </summary>
        private void payment_type_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_type_cmb.Text == "Cash")
            {
                this.bank_cmb.Enabled = false;
                this.cheque_no_tbx.Text = "";
                this.cheque_no_tbx.Enabled = false;
            }
            else
            {
                this.bank_cmb.Enabled = true;
                this.cheque_no_tbx.Text = "";
                this.cheque_no_tbx.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the receipt number as initials, the last two digits of the current year, the
        /// two-digit month, then last_receipt_no left-padded with zeros to seven digits. For
        /// example, month 3 gives "03" and counter 45 gives "0000045", appended after the initials
        /// and year. A counter already seven or more digits long gets no padding.
        /// </summary>
        private string getReceiptNo(string companyInit)
        {
            string numb = companyInit;
            // convert year part to two digits
            string tmpVal, tmpMonth;
            tmpVal = DateTime.Now.Date.Year.ToString();
            // Takes the last two characters of the year string, giving the two-digit year.
            tmpVal = tmpVal[tmpVal.Length - 2].ToString() + tmpVal[tmpVal.Length - 1].ToString();
            numb += tmpVal;

            tmpMonth = DateTime.Now.Date.Month.ToString();
            if (tmpMonth.Length < 2) tmpMonth = "0" + tmpMonth;
            numb += tmpMonth;

            // append 0s as needed
            for (int i = 0; i < (7 - last_receipt_no.ToString().Length); i++) numb += "0";
            numb += last_receipt_no.ToString();

            return numb;
        }

        /// <summary>
        /// Binds the combo boxes to the tables the constructor filled and shows the first receipt
        /// number; any exception ends in a generic error message rather than leaving the form
        /// half-loaded silently.
        /// </summary>
        private void cr_sale_pymt_frm_Load(object sender, EventArgs e)
        {
            try
            {
                bank_cmb.DataSource = ds.Tables["Banks"];
                bank_cmb.DisplayMember = "bank_name";
                bank_cmb.ValueMember = "bank_name";

                customer_tbx.DataSource = ds.Tables["BranchNames"];
                customer_tbx.DisplayMember = "branch_name";
                customer_tbx.ValueMember = "branch_name";

                // load agents
                this.agent_name.DataSource = ds.Tables["Agents"].DefaultView;
                this.agent_name.DisplayMember = "agent_name";
                this.agent_name.ValueMember = "agent_name";

                this.receiptNo = getReceiptNo(this.company_initials);
                this.receipt_tbx.Text = this.receiptNo;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void invoice_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        /// <summary>
        /// Checks Received From, the branch, a numeric amount and, for cheques, a cheque number in
        /// that order, stopping at the first failure. It then builds a list of commands and hands
        /// them together to general_trans_commands; only when that returns true does it print,
        /// advance the receipt and reset the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.received_from_tbx.Text.Trim()=="")
                {
                    dbase.msg("Provide value for Received From field to continue.", "", 2);
                    return;
                }
                if(this.customer_tbx.Text.Trim()=="")
                {
                    dbase.msg("Select valid Customer Name to proceed.", "Invalid Operation", 2);
                    return;
                }
                double amount_paid;
                if(this.amount_tbx.Text.Trim()=="" || !double.TryParse(amount_tbx.Text,out amount_paid))
                {
                    dbase.msg("Provide numeric value for Amount Paid field to proceed.", "Invalid Operation", 2);
                    return;
                }
                if(this.payment_type_cmb.Text.ToLower().Trim()=="cheque" && this.cheque_no_tbx.Text.Trim()=="")
                {
                    dbase.msg("Provide value for Cheque # field to proceed.", "Invalid Operation", 2);
                    return;
                }
                
                List<OleDbCommand> trans_cmds;
                trans_cmds = new List<OleDbCommand>();
                OleDbCommand cmd;
                dbase db = new dbase();
                // current_bal.Text comes from customer_tbx_SelectedIndexChanged; if it is empty or
                // not numeric the parse throws and the catch at the end shows the exception
                // message. A payment larger than the branch total is refused here, before any
                // command is built.
                double curr_bal = double.Parse(current_bal.Text) - double.Parse(amount_tbx.Text);
                if (curr_bal < 0)
                {
                    dbase.msg("Amount Paid must be less than or equal to Current Balance", "Invalid Operation", 2);
                    return;
                }
                string final_bal = "";
                // Formats the remaining balance with two decimals for the receipt: 250 becomes
                // "250.00", 12.5 rounds equal at one and two places so becomes "12.50", and 12.34
                // stays as it is.
                if (curr_bal == (int)curr_bal) final_bal = curr_bal.ToString() + ".00";
                else if (Math.Round(curr_bal, 1) == Math.Round(curr_bal, 2)) final_bal = curr_bal.ToString() + "0";
                else final_bal = curr_bal.ToString();

                string query = "";
                double amount_comp = 0.0;
                // Pays invoices in the loaded invoice_no order for the chosen branch. Each invoice
                // fully covered is zeroed and its debt taken off the remainder; the first invoice
                // not fully covered is reduced by what is left and the loop stops. For debts 100,
                // 50 and 80 with a payment of 120, the first is zeroed (20 left), the second drops
                // to 30, and the third is untouched.
                foreach(DataRow dr in ds.Tables["CreditInfo"].Rows)
                {
                    if(dr["customer_name"].ToString().Trim()==customer_tbx.Text.Trim() && amount_paid>0)
                    {
                        amount_comp = double.Parse(dr["debt_balance"].ToString());
                        if(amount_paid>=amount_comp)
                        {
                            query = "update credit_info set debt_balance=0 where invoice_no=@invNo";
                            cmd = new OleDbCommand();
                            cmd.CommandText = query;

                            cmd.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
                            trans_cmds.Add(cmd);
                            amount_paid -= amount_comp;
                        }
                        else
                        {
                            query = "update credit_info set debt_balance=debt_balance-@tamt where invoice_no=@invNo";
                            cmd = new OleDbCommand();
                            cmd.CommandText = query;

                            cmd.Parameters.AddWithValue("@tamt", amount_paid);
                            cmd.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
                            trans_cmds.Add(cmd);
                            amount_paid = 0;
                            break;
                        }
                    }
                }

                // Any payment type other than exactly "Cash", including an empty selection, is
                // booked to the bank book.
                string cashBookType = "";
                if (payment_type_cmb.Text == "Cash") cashBookType = "Cash Book";
                else cashBookType = "Bank Book";

                // Records the payment as a CR entry in the branch's customers_book, using the
                // receipt number both in the description and as invoice_no.
                query = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no,agent_name)"+
                    "values(@customer_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@invoice_no,@agent_name)";
                cmd = new OleDbCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("@customer_name", customer_tbx.Text);

                cmd.Parameters.AddWithValue("@trans_date", payment_date.Value.Date.ToString());
                cmd.Parameters.AddWithValue("@CR_or_DR", "CR");
                cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                cmd.Parameters.AddWithValue("@description", "Payment - " + receipt_tbx.Text);
                cmd.Parameters.AddWithValue("@account_involved", cashBookType);
                cmd.Parameters.AddWithValue("@recorded_by",dbase.user_fname);
                cmd.Parameters.AddWithValue("@invoice_no", receipt_tbx.Text);
                cmd.Parameters.AddWithValue("@agent_name", agent_name.Text);
                trans_cmds.Add(cmd);

                // Advances the stored receipt counter in the same batch, so the counter moves only
                // when the payment commands are submitted with it.
                cmd = new OleDbCommand();
                cmd.CommandText = "update codes set last_id=last_id+1 where code_id='payment receipt number'";
                trans_cmds.Add(cmd);

                // The command object is created before the branch because each branch adds its own
                // parameters; its CommandText is set after the branch, once query holds the
                // matching insert.
                cmd = new OleDbCommand();
                if (payment_type_cmb.Text == "Cash")
                {
                    query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)" +
                        "values(@trans_date,@amount,'DR',@description,'Customers Book',@recorded_by,@receipt_no,@invoice_no)";
                    cmd.Parameters.AddWithValue("@trans_date", this.payment_date.Value.Date.ToString());
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@description", "Payment from " + customer_tbx.Text + " - " + receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@receipt_no", receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@invoice_no", this.receipt_tbx.Text);
                    
                    // Passes the command list, the current time, the amount and "+" so the cash
                    // balance change is prepared with the rest of the batch rather than run on its
                    // own.
                    db.update_cash_balance(trans_cmds, System.DateTime.Now,
                        this.amount_tbx.Text, "+");
                }
                else // Bank
                {
                    query = "insert into bank_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,cheque_no,bank_name,invoice_no)" +
                        "values(@trans_date,@amount,'DR',@description,'Customers Book',@recorded_by,@cheque_no,@bank_name,@invoice_no)";
                    cmd.Parameters.AddWithValue("@trans_date", this.payment_date.Value.Date.ToString());
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@description", "Payment from " + customer_tbx.Text + " - " + receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@cheque_no", cheque_no_tbx.Text);
                    cmd.Parameters.AddWithValue("@bank_name", bank_cmb.Text);
                    cmd.Parameters.AddWithValue("@invoice_no", this.receipt_tbx.Text);

                    // Same as the cash case but for the bank balance, with the amount taken from
                    // amount_tbx.
                    db.update_bank_balance(trans_cmds, System.DateTime.Now,
                        this.amount_tbx.Text, "+");
                }

                cmd.CommandText = query;
                trans_cmds.Add(cmd);

                // The whole list, in order: invoice updates, customers_book insert, counter
                // update, whatever the balance call added, then the cash or bank book insert.
                if (db.general_trans_commands(trans_cmds.ToArray()))
                {
                    dbase.msg("Payment successfully recorded", "Success", 1);

                    if (print_receipt_chx.Checked)
                    {
                        // receiptType 2 selects the A5 report; every other value uses the standard
                        // report. Both receive the same parameters.
                        if (dbase.receiptType != 2)
                        {
                            payment_receipt_rpt receipt = new payment_receipt_rpt();
                            receipt.SetParameterValue("company_name", this.companyName);
                            receipt.SetParameterValue("receipt_no", this.receiptNo);
                            receipt.SetParameterValue("payment_date", this.payment_date.Value.Date.ToString("dd/MM/yyyy"));
                            receipt.SetParameterValue("received_from", this.received_from_tbx.Text + " - for - " + customer_tbx.Text);
                            receipt.SetParameterValue("amount_in_words", 
                                db.get_amount_in_words(double.Parse(this.amount_tbx.Text), this.currency_name, this.currency_below_one));
                            receipt.SetParameterValue("payment_for", "Credit Sales - Receipt No. : " + this.receipt_tbx.Text+" - Balance : "+this.currency_symbol+" "+final_bal);
                            receipt.SetParameterValue("currency_symbol", this.currency_symbol);
                            receipt.SetParameterValue("amount_in_figure", this.amount_tbx.Text);
                            receipt.SetParameterValue("payment_type", this.payment_type_cmb.Text);
                            // Cash receipts print "***" in place of a cheque number.
                            if (this.payment_type_cmb.Text.ToLower() == "cash")
                                receipt.SetParameterValue("cheque_no", "***");
                            else
                                receipt.SetParameterValue("cheque_no", this.cheque_no_tbx.Text);

                            receipt.PrintToPrinter(1, false, 0, 0);
                        }
                        else
                        {
                            payment_receipt_rpt_A5 receipt = new payment_receipt_rpt_A5();
                            receipt.SetParameterValue("company_name", this.companyName);
                            receipt.SetParameterValue("receipt_no", this.receiptNo);
                            receipt.SetParameterValue("payment_date", this.payment_date.Value.Date.ToString("dd/MM/yyyy"));
                            receipt.SetParameterValue("received_from", this.received_from_tbx.Text + " - for - " + customer_tbx.Text);
                            receipt.SetParameterValue("amount_in_words",
                                db.get_amount_in_words(double.Parse(this.amount_tbx.Text), this.currency_name, this.currency_below_one));
                            receipt.SetParameterValue("payment_for", "Credit Sales - Receipt No : " + this.receipt_tbx.Text + " - Balance : " + this.currency_symbol + " " + final_bal);
                            receipt.SetParameterValue("currency_symbol", this.currency_symbol);
                            receipt.SetParameterValue("amount_in_figure", this.amount_tbx.Text);
                            receipt.SetParameterValue("payment_type", this.payment_type_cmb.Text);
                            if (this.payment_type_cmb.Text.ToLower() == "cash")
                                receipt.SetParameterValue("cheque_no", "***");
                            else
                                receipt.SetParameterValue("cheque_no", this.cheque_no_tbx.Text);

                            receipt.PrintToPrinter(1, false, 0, 0);
                        }
                    }
                    
                    // Mirrors the counter update just sent to the database so the next payment on
                    // this form shows the following number without reloading codes.
                    this.last_receipt_no++;
                    this.receiptNo = this.getReceiptNo(this.company_initials);
                    this.receipt_tbx.Text = this.receiptNo;
                    
                    //update current balance
                    current_bal.Text = Convert.ToString(double.Parse(current_bal.Text) - double.Parse(amount_tbx.Text));

                    amount_tbx.Text = "";
                    cheque_no_tbx.Text = "";
                    received_from_tbx.Text = "";

                    // Reloads the debt and total tables so a further payment on this form
                    // allocates against the updated balances.
                    query = "select invoice_no,customer_name,initial_credit,due_date,debt_balance from credit_info order by invoice_no";
                    db.moveData(query, "CreditInfo", this.ds);

                    query = "select sum(debt_balance) as TotBalance,customer_name from credit_info where debt_balance>0 group by customer_name";
                    db.moveData(query, "CustomerTotalBals", this.ds);
                }
                else
                {
                    dbase.msg("Payment could not be recorded. Unexpected error occured.", "Unexpected Error", 0);
                }
            }
            catch (Exception ee)
            {
                // Shows the exception message and stack trace for any failure, including the parse
                // errors described above.
                dbase.msg(ee.Message + Environment.NewLine + ee.StackTrace, "", 0);
            }
        }

        /// <summary>
        /// Looks up the chosen branch in CustomerTotalBals; a branch with no positive debt leaves
        /// the balance at 0.
        /// </summary>
        private void customer_tbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                double val = 0;
                foreach (DataRow dr in ds.Tables["CustomerTotalBals"].Rows)
                {
                    if (dr["customer_name"].ToString().Trim() == customer_tbx.Text.Trim())
                    {
                        val = double.Parse(dr["TotBalance"].ToString());
                        break;
                    }
                }
                current_bal.Text = val.ToString();
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        /// <summary>
        /// Each drop-down adds one more PreviewKeyDown subscription on top of the one wired in the
        /// Designer.
        /// </summary>
        private void customer_tbx_DropDown(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown += new PreviewKeyDownEventHandler(customer_tbx_PreviewKeyDown);
        }
        /// <summary>
        /// Removes one subscription per key press, so the Designer's wiring remains. When the list
        /// is open, focus is moved back to the combo box.
        /// </summary>
        private void customer_tbx_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown -= new PreviewKeyDownEventHandler(customer_tbx_PreviewKeyDown);
            if (cb.DroppedDown) cb.Focus();
        }

        /// <summary>
        /// Follows the same add-on-drop-down, remove-on-key-press pattern as the branch combo box.
        /// </summary>
        private void invoice_cmb_DropDown(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown += new PreviewKeyDownEventHandler(invoice_cmb_PreviewKeyDown);
        }
        private void invoice_cmb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown -= new PreviewKeyDownEventHandler(invoice_cmb_PreviewKeyDown);
            if (cb.DroppedDown) cb.Focus();
        }

        /// <summary>
        /// Same drop-down pattern for the agent combo box, which also has a Designer-wired
        /// PreviewKeyDown handler.
        /// </summary>
        private void agent_name_DropDown(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown += new PreviewKeyDownEventHandler(agent_name_PreviewKeyDown);
        }
        private void agent_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown -= new PreviewKeyDownEventHandler(agent_name_PreviewKeyDown);
            if (cb.DroppedDown) cb.Focus();
        }
    }
}
