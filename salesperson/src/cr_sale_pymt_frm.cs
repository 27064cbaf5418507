/*
 * Records a customer's payment against credit sales and keeps the ledgers in step. The constructor
 * loads outstanding debts, per-customer totals, banks, customers and active agents into one
 * DataSet, reads the currency, receipt prefix and next receipt counter from the codes table, and
 * computes each customer's usable credit. Picking a customer shows their total debt, and the
 * payment type decides which inputs are enabled. The Effect Payment handler validates the form and
 * spreads the amount over the customer's invoices in invoice-number order. It queues every update
 * and ledger insert as one batch, then prints a receipt if asked and reloads the cached data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace salesperson                         
{
    public partial class cr_sale_pymt_frm : Form
    {
        /// <summary>
        /// Holds the tables CreditInfo, CustomerTotalBals, Banks, CustomerNames and Agents. Event
        /// handlers read these by name, so a renamed table in the constructor breaks them.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Set in the constructor from the first three dash-separated parts of the codes row with
        /// last_id -101, or from built-in defaults if that row is missing or blank.
        /// </summary>
        String currency_symbol = "";
        String currency_name = "";
        String currency_below_one = "";

        /// <summary>
        /// Used as the receipt prefix. Replaced by the codes row with last_id -202 when one exists.
        /// </summary>
        String company_initials = "ALTALIX";
        String companyName = "";

        /// <summary>
        /// Holds the number the next receipt will carry: the stored counter plus one, or 0 if no
        /// counter row exists. It is raised again after each recorded payment, matching the batched
        /// counter update.
        /// </summary>
        int last_receipt_no = 0;
        /// <summary>
        /// The receipt string currently shown and printed. getReceiptNo rebuilds it at load and
        /// after each payment.
        /// </summary>
        string receiptNo = "";

        /// <summary>
        /// Keyed by customer name, filled in the constructor and again after each recorded payment.
        /// </summary>
        Dictionary<string, decimal> customersCreditBalances = new Dictionary<string, decimal>();

        /// <summary>
        /// Only reads the database and fills fields. Controls are bound later, in the Load handler,
        /// from the tables loaded here.
        /// </summary>
        public cr_sale_pymt_frm()
        {
            InitializeComponent();

            ds = new DataSet();
            dbase db = new dbase();
            // Only invoices with debt left are loaded. The payment loop relies on the invoice_no
            // ordering to pay the lowest invoice numbers first.
            String sqlQry = "select invoice_no,customer_name,initial_credit,due_date,debt_balance from credit_info where debt_balance>0 order by invoice_no";
            db.moveData(sqlQry, "CreditInfo", ds);

            // Gives one total per customer, which the customer selection handler shows as the
            // current balance.
            sqlQry = "select sum(debt_balance) as TotBalance,customer_name from credit_info where debt_balance>0 group by customer_name";
            db.moveData(sqlQry, "CustomerTotalBals", ds);


            sqlQry = "select bank_name,account_balance from bank_info order by bank_name";
            db.moveData(sqlQry, "Banks", ds);

            sqlQry = "select distinct customer_name from credit_info";
            db.moveData(sqlQry, "CustomerNames", ds);


            sqlQry = "select distinct agent_name from sales_agents where state='active'";
            db.moveData(sqlQry, "Agents", ds);

          
            ArrayList rtnQry = db.return_query_result("select company_name from company_info");
            if(rtnQry.Count>0 && rtnQry[0].ToString().Trim()!="")
                companyName = rtnQry[0].ToString();

            sqlQry = "select code_id from codes where last_id=-101";
            ArrayList mv = db.return_query_result(sqlQry);

            //Get currency symbol
            if (mv.Count > 0 && mv[0].ToString().Trim() != "")
            {
                // The code_id is expected to hold at least three parts separated by '-': symbol,
                // currency name and the name of the sub-unit.
                String[] currency = mv[0].ToString().Split('-');
                currency_symbol = currency[0];
                currency_name = currency[1];
                currency_below_one = currency[2];
            }
            else
            {
                currency_symbol = "GHC";
                currency_name = "Ghana Cedis";
                currency_below_one = "Pasewas";
            }

            //Get sales initials
            sqlQry = "select code_id from codes where last_id=-202";
            mv = db.return_query_result(sqlQry);

            if (mv.Count > 0 && mv[0].ToString().Trim() != "")
            {
                company_initials = mv[0].ToString();
            }

            //Get the latest receipt number
            sqlQry = "select last_id from codes where code_id='payment receipt number'";
            mv = db.return_query_result(sqlQry);

            if (mv.Count > 0 && mv[0].ToString().Trim() != "")
            {
                // int.Parse throws if the stored counter is not numeric. Adding one turns the last
                // issued number into the next one.
                last_receipt_no = int.Parse(mv[0].ToString());
                last_receipt_no++;
            }

            // Replaces the empty dictionary from the field initializer with balances computed from
            // customers_book.
            customersCreditBalances = getCustomersCreditBalances(db);
        }

        /// <summary>
        /// Closes the form without saving. Anything queued in button1_Click exists only during that
        /// call, so nothing is left pending.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enables or disables the bank and cheque inputs to match the chosen payment type. It also
        /// clears the cheque number on every change.
        /// </summary>
        private void payment_type_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_type_cmb.Text == "Cash")
            {
                bank_cmb.Enabled = false;
                cheque_no_tbx.Text = "";
                cheque_no_tbx.Enabled = false;
            }
            else if (payment_type_cmb.Text == "Credit Balance")
            {
                // A customer is in the dictionary only if they have positive usable credit. When
                // they are not, the warning is shown but the inputs keep their current state, and
                // button1_Click blocks the payment.
                if (!customersCreditBalances.ContainsKey(customer_tbx.Text))
                {
                    dbase.msg("Selected customer does not have credit balance.", "Invalid Operation", 2);                    
                }
                else
                {
                    bank_cmb.Enabled = false;
                    cheque_no_tbx.Text = "";
                    cheque_no_tbx.Enabled = false;
                }
            }
            else
            {
                // Covers Cheque, the only other item in the list. It is the one type that needs a
                // bank and cheque number.
                bank_cmb.Enabled = true;
                cheque_no_tbx.Text = "";
                cheque_no_tbx.Enabled = true;
            }
        }

        
        /// <summary>
        /// Builds the prefix, then two-digit year, two-digit month, then the counter zero-padded to
        /// seven digits. Example: prefix AB, month 3 and counter 42 give AB, the year's last two
        /// digits, 03, then 0000042.
        /// </summary>
        private string getReceiptNo(string companyInit)
        {
            string receiptNo = companyInit;

            string year;
            string month;

            year = DateTime.Now.Date.Year.ToString();
            // Keeps only the last two characters of the four-digit year string.
            year = year[year.Length - 2].ToString() + year[year.Length - 1].ToString();

            receiptNo += year;

            month = DateTime.Now.Date.Month.ToString();
            if (month.Length < 2)
                month = "0" + month;

            receiptNo += month;

            // Pads up to seven digits. A counter of eight or more digits gets no padding and is
            // not cut.
            for (int i = 0; i < (7 - last_receipt_no.ToString().Length); i++)
                receiptNo += "0";

            receiptNo += last_receipt_no.ToString();

            return receiptNo;
        }

        /// <summary>
        /// Static and passed its own dbase, so it can be reused outside this form. Any failure
        /// shows a message and returns whatever was collected up to that point.
        /// </summary>
        public static Dictionary<string, decimal> getCustomersCreditBalances(dbase db)
        {
            Dictionary<string, decimal> customersCreditBalances = new Dictionary<string, decimal>();

            try {
                String qry;

                // The first pass sums every entry of each customer regardless of side. So every
                // key the second pass looks up already exists here.
                qry = "select customer_name,sum(amount) from customers_book group by customer_name";
                Dictionary<string, string> customerTotalDb = db.return_query_result_hash(qry, "~");
                foreach(KeyValuePair<string, string> pair in customerTotalDb)
                    customersCreditBalances.Add(pair.Key, decimal.Parse(pair.Value));


                // Subtracting twice the debit sum from the all-entry sum leaves credits minus
                // debits. For example, credits 350 and debits 150 give a total of 500, and 500 −
                // 2×150 = 200.
                qry = "select customer_name,sum(amount) from customers_book where cr_or_dr='dr' group by customer_name";
                Dictionary<string, string> customerDrTotalDb = db.return_query_result_hash(qry, "~");

                decimal totalDrs = 0;

                foreach (KeyValuePair<string, string> pair in customerDrTotalDb)
                {
                    totalDrs = decimal.Parse(pair.Value) * 2;


                    // Customers whose credits do not exceed their debits are dropped. Absence from
                    // the dictionary therefore means no usable credit.
                    if ((customersCreditBalances[pair.Key] - totalDrs) <= 0)
                    {
                        customersCreditBalances.Remove(pair.Key);
                    } else
                        customersCreditBalances[pair.Key] -= totalDrs;
                }
            }catch(Exception e)
            {
                // An entry whose amount does not parse as decimal stops the loop. The message is
                // shown and the partial dictionary is returned.
                dbase.msg(e.Message, "", 0);
            }

            return customersCreditBalances;
        }

        /// <summary>
        /// Binds the combo boxes to the tables loaded in the constructor and shows the first
        /// receipt number. Any exception is reported with a generic message.
        /// </summary>
        private void cr_sale_pymt_frm_Load(object sender, EventArgs e)
        {
            try
            {
                // Value and display are both bank_name, so bank_cmb.Text is what goes into
                // bank_book.
                bank_cmb.DataSource = ds.Tables["Banks"];
                bank_cmb.DisplayMember = "bank_name";
                bank_cmb.ValueMember = "bank_name";

                customer_tbx.DataSource = ds.Tables["CustomerNames"];
                customer_tbx.DisplayMember = "customer_name";
                customer_tbx.ValueMember = "customer_name";

                // The agent list is bound through the DefaultView rather than the table itself.
                // agent_name.Text ends up in customers_book.
                agent_name.DataSource = ds.Tables["Agents"].DefaultView;
                agent_name.DisplayMember = "agent_name";
                agent_name.ValueMember = "agent_name";

                //Set receipt #
                receiptNo = this.getReceiptNo(this.company_initials);
                // receipt_tbx and receiptNo carry the same string. The ledger inserts use
                // receipt_tbx.Text, and the printed report uses receiptNo.
                receipt_tbx.Text = receiptNo;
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
        /// Validates input, queues every change as an OleDbCommand in one list, and hands the list
        /// to general_trans_commands. Follow-up work happens only if that call returns true.
        /// Because OleDb binds parameters by position, each AddWithValue sequence below must follow
        /// the order of the placeholders in its SQL.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Must match the "Credit Balance" item of payment_type_cmb exactly, since it is
                // compared with Equals.
                String CREDIT_BALANCE_CHK_QUERY = "Credit Balance";

                if (received_from_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Received From field to continue.", "", 2);
                    return;
                }
                if(this.customer_tbx.Text.Trim()=="")
                {
                    dbase.msg("Select valid Customer Name to proceed.", "Invalid Operation", 2);
                    return;
                }

                double pay_amt;
                // pay_amt is used only for spreading the payment over invoices. The later steps
                // reparse amount_tbx.Text or pass the text itself as the amount.
                if (amount_tbx.Text.Trim() == "" || !double.TryParse(amount_tbx.Text, out pay_amt))
                {
                    dbase.msg("Provide numeric value for Amount Paid field to proceed.", "Invalid Operation", 2);
                    return;
                }
                if (payment_type_cmb.Text.ToLower().Trim() == "cheque" && cheque_no_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Cheque # field to proceed.", "Invalid Operation", 2);
                    return;
                }

                // This check has to run before the next one. The next one indexes the dictionary
                // by customer and would throw for a missing key; && skips that index for any type
                // other than Credit Balance.
                if (!customersCreditBalances.ContainsKey(this.customer_tbx.Text) && this.payment_type_cmb.Text.Equals(CREDIT_BALANCE_CHK_QUERY))
                {
                    dbase.msg("Selected customer does not have credit balance.", "Invalid Operation", 2);
                    return;
                }

                if (payment_type_cmb.Text.Equals(CREDIT_BALANCE_CHK_QUERY) && (customersCreditBalances[customer_tbx.Text] < decimal.Parse(amount_tbx.Text)))
                {
                    dbase.msg("Selected customer can only pay up to " + customersCreditBalances[customer_tbx.Text].ToString() + " from credit balance.", "Invalid Operation", 2);
                    return;
                }

                List<OleDbCommand> sqlQueries = new List<OleDbCommand>();
                OleDbCommand cmd;
                dbase db = new dbase();


                // The current balance is the customer's total from CustomerTotalBals, so a payment
                // can never exceed the total outstanding debt.
                double rem_bal = double.Parse(current_bal.Text) - double.Parse(amount_tbx.Text);
                if (rem_bal < 0)
                {
                    dbase.msg("Amount Paid must be less than or equal to Current Balance", "Invalid Operation", 2);
                    return;
                }

                String rtnBalance =String.Empty;
                // Builds a two-decimal string for the receipt. 150 gives "150.00", 150.5 gives
                // "150.50" because rounding to one or two places gives the same value, and 150.37
                // is left as "150.37".
                if (rem_bal == (int)rem_bal)
                    rtnBalance = rem_bal.ToString() + ".00";
                else if(Math.Round(rem_bal,1)==Math.Round(rem_bal,2))
                    rtnBalance = rem_bal.ToString() + "0";
                else 
                    rtnBalance = rem_bal.ToString();

                //Update credit info
                String qry = "";
                double tamt = 0;
                // Pays the customer's invoices in the table's order and stops when the payment
                // runs out. Example: debts 100 then 80 and a payment of 150 set the first invoice
                // to 0, leaving 50, then reduce the second by 50.
                foreach (DataRow dr in ds.Tables["CreditInfo"].Rows)
                {
                    if (dr["customer_name"].ToString().Trim() == customer_tbx.Text.Trim() && pay_amt > 0)
                    {
                        tamt = double.Parse(dr["debt_balance"].ToString());

                        // After the post-payment reload, rows with zero balance are also present.
                        // For them the payment is always at least the debt, so they are set to 0
                        // again and pay_amt is unchanged.
                        if (pay_amt >= tamt)
                        {
                            qry = "update credit_info set debt_balance=0 where invoice_no=@invNo";

                            cmd = new OleDbCommand();
                            cmd.CommandText = qry;
                            cmd.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
                            sqlQueries.Add(cmd);

                            pay_amt = pay_amt - tamt;
                        }
                        else
                        {
                            // The break is needed because pay_amt is now 0. Leaving it out would
                            // still skip the remaining rows, since the outer condition requires
                            // pay_amt > 0.
                            qry = "update credit_info set debt_balance=debt_balance-@tamt where invoice_no=@invNo";

                            cmd = new OleDbCommand();
                            cmd.CommandText = qry;
                            cmd.Parameters.AddWithValue("@tamt", pay_amt);
                            cmd.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
                            sqlQueries.Add(cmd);

                            pay_amt = 0;

                            break;
                        }
                    }
                }

                //Update customer balance
                String sign = "-";

                // A real payment lowers the customer's account balance. Applying credit raises it
                // instead, by the same amount.
                if (payment_type_cmb.Text.Equals(CREDIT_BALANCE_CHK_QUERY))
                    sign = "+";

                qry = "update customers set account_balance=account_balance " + sign + " @amount where customer_name=@customer_name";
                cmd = new OleDbCommand();
                cmd.CommandText = qry;
                cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                cmd.Parameters.AddWithValue("@customer_name", customer_tbx.Text);
                sqlQueries.Add(cmd);

                //Customer book
                String acc_inv = "";
                // Any type other than Cash, Credit Balance included, is recorded against "Bank
                // Book".
                if (payment_type_cmb.Text == "Cash")
                    acc_inv = "Cash Book";
                else
                    acc_inv = "Bank Book";

                // Money received is a CR entry in customers_book. Applied credit is written as a
                // DR entry, which getCustomersCreditBalances subtracts from the customer's usable
                // credit.
                if (!payment_type_cmb.Text.Equals(CREDIT_BALANCE_CHK_QUERY))
                {
                    qry = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no,agent_name)" +
                "values(@customer_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@invoice_no,@agent_name)";

                    cmd = new OleDbCommand();
                    cmd.CommandText = qry;

                    cmd.Parameters.AddWithValue("@customer_name", customer_tbx.Text);
                    cmd.Parameters.AddWithValue("@trans_date", payment_date.Value.Date.ToString());
                    cmd.Parameters.AddWithValue("@CR_or_DR", "CR");
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@description", "Payment - " + receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@account_involved", acc_inv);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@invoice_no", receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@agent_name", agent_name.Text);

                    sqlQueries.Add(cmd);
                } else
                {
                    qry = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no,agent_name)" +
                "values(@customer_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@invoice_no,@agent_name)";

                    cmd = new OleDbCommand();
                    cmd.CommandText = qry;

                    cmd.Parameters.AddWithValue("@customer_name", customer_tbx.Text);
                    cmd.Parameters.AddWithValue("@trans_date", payment_date.Value.Date.ToString());
                    cmd.Parameters.AddWithValue("@CR_or_DR", "DR");
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@description", "Applied Credit Balance to invoices - " + receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@account_involved", acc_inv);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@invoice_no", receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@agent_name", agent_name.Text);

                    sqlQueries.Add(cmd);
                }

                //Update receipt number
                cmd = new OleDbCommand();
                // Keeps the stored counter in step with last_receipt_no, which is raised only
                // after the batch succeeds. For Credit Balance this is still the command in cmd
                // when the guarded book insert is reached, which is why that guard also stops it
                // from being queued twice.
                cmd.CommandText = "update codes set last_id=last_id+1 where code_id='payment receipt number'";
                sqlQueries.Add(cmd);

                //get effected in cash or bank book
                if (payment_type_cmb.Text == "Cash")
                {
                    // The command is built here but queued later. The cash balance commands added
                    // by update_cash_balance therefore go into the list before this insert.
                    qry = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)" +
                        "values(@trans_date,@amount,'DR',@description,'Customers Book',@recorded_by,@receipt_no,@invoice_no)";

                    cmd = new OleDbCommand();
                    cmd.CommandText = qry;
                    cmd.Parameters.AddWithValue("@trans_date", payment_date.Value.Date.ToString());
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@description", "Payment from " + customer_tbx.Text + " - " + receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@receipt_no", receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@invoice_no", receipt_tbx.Text);

                    //update cash book
                    db.update_cash_balance(sqlQueries, DateTime.Now, amount_tbx.Text, "+");
                }
                else if (!payment_type_cmb.Text.Equals(CREDIT_BALANCE_CHK_QUERY))
                {
                    // Same pattern as the cash branch: the bank balance update is queued first,
                    // then this insert. Credit Balance goes through neither branch, so no cash or
                    // bank book is touched.
                    qry = "insert into bank_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,cheque_no,bank_name,invoice_no)" +
                        "values(@trans_date,@amount,'DR',@description,'Customers Book',@recorded_by,@cheque_no,@bank_name,@invoice_no)";

                    cmd = new OleDbCommand();
                    cmd.CommandText = qry;
                    cmd.Parameters.AddWithValue("@trans_date", payment_date.Value.Date.ToString());
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@description", "Payment from " + customer_tbx.Text + " - " + receipt_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@cheque_no", cheque_no_tbx.Text);
                    cmd.Parameters.AddWithValue("@bank_name", bank_cmb.Text);
                    cmd.Parameters.AddWithValue("@invoice_no", receipt_tbx.Text);

                    //update bank
                    db.update_bank_balance(sqlQueries, DateTime.Now, amount_tbx.Text, "+");
                }

                //cash or bank book entry; applied credit brings in no money, so it has none
                if (!payment_type_cmb.Text.Equals(CREDIT_BALANCE_CHK_QUERY))
                    sqlQueries.Add(cmd);

                //Execute batch command
                if (db.general_trans_commands(sqlQueries.ToArray()))
                {
                    // Everything after this point runs only when the batch reports success. A
                    // failed batch leaves the counter, the form fields and the cached tables
                    // unchanged.
                    dbase.msg("Payment successfully recorded", "Success", 1);

                    //Print payment receipt
                    if (print_receipt_chx.Checked)
                    {
                        // A receiptType of 2 selects the A5 layout. Any other value uses the
                        // standard report. Both get the same parameters.
                        if (dbase.receiptType != 2)
                        {
                            payment_receipt_rpt rpt = new payment_receipt_rpt();

                            rpt.SetParameterValue("company_name", companyName);
                            rpt.SetParameterValue("receipt_no", receiptNo);
                            rpt.SetParameterValue("payment_date", payment_date.Value.Date.ToString("dd/MM/yyyy"));
                            rpt.SetParameterValue("received_from", received_from_tbx.Text + " - for - "+customer_tbx.Text);
                            rpt.SetParameterValue("amount_in_words", db.get_amount_in_words(Double.Parse(amount_tbx.Text), currency_name, currency_below_one));
                            rpt.SetParameterValue("payment_for", "Credit Sales - Receipt No. : "+ receipt_tbx.Text +" - Balance : "+currency_symbol+" "+rtnBalance);
                            rpt.SetParameterValue("currency_symbol", currency_symbol);
                            rpt.SetParameterValue("amount_in_figure", amount_tbx.Text);
                            rpt.SetParameterValue("payment_type", payment_type_cmb.Text);

                            // Cash receipts show "***" instead of a cheque number. Credit Balance
                            // receipts print the cheque box text, which the type handler cleared.
                            if (payment_type_cmb.Text.ToLower() == "cash")
                                rpt.SetParameterValue("cheque_no", "***");
                            else
                                rpt.SetParameterValue("cheque_no", cheque_no_tbx.Text);
                            
                            rpt.PrintToPrinter(1, false, 0, 0);
                        }
                        else
                        {
                            payment_receipt_rpt_A5 rpt = new payment_receipt_rpt_A5();

                            rpt.SetParameterValue("company_name", companyName);
                            rpt.SetParameterValue("receipt_no", receiptNo);
                            rpt.SetParameterValue("payment_date", payment_date.Value.Date.ToString("dd/MM/yyyy"));
                            rpt.SetParameterValue("received_from", received_from_tbx.Text + " - for - "+customer_tbx.Text);
                            rpt.SetParameterValue("amount_in_words", db.get_amount_in_words(Double.Parse(amount_tbx.Text), currency_name, currency_below_one));
                            rpt.SetParameterValue("payment_for", "Credit Sales - Receipt No : " + receipt_tbx.Text + " - Balance : " + currency_symbol + " " + rtnBalance);
                            rpt.SetParameterValue("currency_symbol", currency_symbol);
                            rpt.SetParameterValue("amount_in_figure", amount_tbx.Text);
                            rpt.SetParameterValue("payment_type", payment_type_cmb.Text);

                            if (payment_type_cmb.Text.ToLower() == "cash")
                                rpt.SetParameterValue("cheque_no", "***");
                            else
                                rpt.SetParameterValue("cheque_no", cheque_no_tbx.Text);
                            
                            rpt.PrintToPrinter(1, false, 0, 0);
                        }
                    }

                    //Update receipt number
                    last_receipt_no++;
                    // The counter is raised first, so the new receipt string carries the number
                    // the database counter now points to.
                    receiptNo = this.getReceiptNo(this.company_initials);
                    this.receipt_tbx.Text = receiptNo;


                    //Update all necessary controls
                    current_bal.Text = Convert.ToString(double.Parse(current_bal.Text) - double.Parse(amount_tbx.Text));
                    // The amount field is cleared only after the balance line above has parsed it.
                    // Swapping the order would make that parse fail on an empty string.
                    amount_tbx.Text = "";
                    cheque_no_tbx.Text = "";
                    
                    received_from_tbx.Text = "";

                    //Reload credit info fror invoices / customer
                    qry = "select invoice_no,customer_name,initial_credit,due_date,debt_balance from credit_info order by invoice_no";
                    // Unlike the constructor's query, this one has no debt_balance>0 filter, so
                    // settled invoices are reloaded as well.
                    db.moveData(qry, "CreditInfo", ds);

                    qry = "select sum(debt_balance) as TotBalance,customer_name from credit_info where debt_balance>0 group by customer_name";
                    db.moveData(qry, "CustomerTotalBals", ds);

                    // Refreshed so a Credit Balance payment just made is counted before the next
                    // check.
                    customersCreditBalances = getCustomersCreditBalances(db);
                }
                else
                {
                    dbase.msg("Payment could not be recorded. Unexpected error occured.", "Unexpected Error", 0);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including parse failures from the balance or amount fields, ends
                // up here, and its stack trace is shown to the user.
                dbase.msg(ex.Message+System.Environment.NewLine+ex.StackTrace, "", 0);
            }
        }

        /// <summary>
        /// Finds the selected customer's total in CustomerTotalBals. It shows 0 when the customer
        /// has no outstanding debt, and that blocks any payment through the remaining-balance
        /// check.
        /// </summary>
        private void customer_tbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                double cur_bal = 0;
                foreach (DataRow dr1 in ds.Tables["CustomerTotalBals"].Rows)
                {
                    if (dr1["customer_name"].ToString().Trim() == customer_tbx.Text.Trim())
                    {
                        cur_bal = double.Parse(dr1["TotBalance"].ToString());
                        break;
                    }
                }

                current_bal.Text = cur_bal.ToString();

            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void customer_tbx_DropDown(object sender, EventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;

            // Adds a one-off PreviewKeyDown subscription each time the list opens.
            cmbBx.PreviewKeyDown += customer_tbx_PreviewKeyDown;
        }

        private void customer_tbx_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;
            // Each call removes one subscription of this handler, undoing one addition made on
            // drop down.
            cmbBx.PreviewKeyDown -= customer_tbx_PreviewKeyDown;

            // Focus is set only while the list is open, so keys typed at that point go to this
            // combo box.
            if (cmbBx.DroppedDown == true)
                cmbBx.Focus();
        }

        private void invoice_cmb_DropDown(object sender, EventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;

            cmbBx.PreviewKeyDown += invoice_cmb_PreviewKeyDown;
        }

        private void invoice_cmb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;
            cmbBx.PreviewKeyDown -= invoice_cmb_PreviewKeyDown;

            if (cmbBx.DroppedDown == true)
                cmbBx.Focus();
        }

        private void agent_name_DropDown(object sender, EventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;

            // Same open-list pattern as the customer combo box, applied to the agent list.
            cmbBx.PreviewKeyDown += agent_name_PreviewKeyDown;
        }

        private void agent_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cmbBx = (ComboBox)sender;
            // Removes one subscription per key press, then focuses the box if its list is still
            // open.
            cmbBx.PreviewKeyDown -= agent_name_PreviewKeyDown;

            if (cmbBx.DroppedDown == true)
                cmbBx.Focus();
        }
    }
}
