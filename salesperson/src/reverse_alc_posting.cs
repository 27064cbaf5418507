/*
 * Lets a user find a posted double-entry transaction by ledger, account and date, step through the
 * matching pairs of transaction_log rows, and reverse the pair on show. On load the form fills the
 * three ledger combos from the user's rights and caches the name lists that each ledger's detail
 * combo is filled from. search_btn_Click loads every log row of each matching tid into searchList
 * as '~'-joined strings, and display_transaction copies the pair at navigator into the entry
 * fields and sets tid. button1_Click then queues one command batch that archives and deletes the
 * log rows, deletes the tid from both ledger tables through getDbLedgerName and undoes running
 * balances through updateAffectedBalance. prepare_posting builds the forward posting commands,
 * whose balance directions updateAffectedBalance inverts side for side.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;

namespace salesperson
{
    public partial class reverse_alc_posting : Form
    {
        /// <summary>
        /// Detail names for the Asset ledger, read once on load from asset_alcs and copied by
        /// set_account_details_list into whichever detail combo asks; the lists below work the same
        /// way for their own ledgers. A list left null because an earlier load query failed makes
        /// that copy throw, which set_account_details_list catches.
        /// </summary>
        ArrayList assets_list;
        /// <summary>
        /// Customer names, shared by the Customer, Sales and Return Inwards ledgers in
        /// set_account_details_list.
        /// </summary>
        ArrayList customers_list;
        ArrayList bank_list;
        /// <summary>
        /// Creditor names, shared by the Creditor, Purchases and Return Outwards ledgers in
        /// set_account_details_list.
        /// </summary>
        ArrayList creditors_list;
        ArrayList expenses_list;
        ArrayList revenue_list;
        ArrayList liability_list;
        ArrayList stock_items_list;
        ArrayList capital_list;
        /// <summary>
        /// Search results: one '~'-joined string per transaction_log row holding ledger, account,
        /// posting, amount, remark, project and tid in that order. Rows of one tid sit next to each
        /// other, and display_transaction reads them two at a time, the first as the main entry and
        /// the second as the affected one.
        /// </summary>
        ArrayList searchList;
        /// <summary>
        /// Distinct tids in which the searched ledger and account appear on the searched date,
        /// ascending; search_btn_Click uses it to fetch every row of each tid.
        /// </summary>
        ArrayList tidList;


        /// <summary>
        /// Entries of the form friendly ledger name, '$', table name, built by
        /// load_main_account_ledgers and searched by getDbLedgerName. It stays null until the form
        /// has loaded, so a lookup before then throws.
        /// </summary>
        ArrayList LedgerDictionary;
        /// <summary>
        /// Index in searchList of the main row on show. It moves in steps of two so it stays on the
        /// first row of a pair, and -1 means there is nothing to show.
        /// </summary>
        int navigator = 0;
        /// <summary>
        /// tid of the transaction on show, set by display_transaction; button1_Click uses it as the
        /// key for the archive copy and for every delete. It keeps its last value after a reversal.
        /// </summary>
        int tid = 0;

        public reverse_alc_posting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Next: moves on only when a whole pair remains after the current one. With four entries
        /// (two tids of two rows each), navigator 0 passes 0 &lt; 2 and becomes 2; at 2 the test 2
        /// &lt; 2 fails and nothing changes. After a reversal navigator is -1 and the list is
        /// empty, so -1 &lt; -2 fails as well.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (searchList != null && navigator < searchList.Count - 2)
            {
                navigator += 2;
                display_transaction();
            }
            
        }

        //populate ledgers dictionary
        private void load_main_account_ledgers()
        {
            // Rebuilt on every call, so a second call replaces the table instead of growing it.
            // Stock and Asset both map to asset_records, so a reversal on either ledger deletes
            // from the same table.
            LedgerDictionary = new ArrayList();

            LedgerDictionary.Add("Asset"            + "$" + "asset_records");
            LedgerDictionary.Add("Bank"             + "$" + "bank_book");
            LedgerDictionary.Add("Cash"             + "$" + "cash_book");
            LedgerDictionary.Add("Creditor"         + "$" + "creditors_book");
            LedgerDictionary.Add("Customer"         + "$" + "customers_book");
            LedgerDictionary.Add("Expense"          + "$" + "expense_book");
            LedgerDictionary.Add("Liability"        + "$" + "liabilities_book");
            LedgerDictionary.Add("Purchases"        + "$" + "purchases");
            LedgerDictionary.Add("Return Inwards"   + "$" + "customer_sales_returns");
            LedgerDictionary.Add("Return Outwards"  + "$" + "purchase_returns");
            LedgerDictionary.Add("Revenue"          + "$" + "revenue_book");
            LedgerDictionary.Add("Sales"            + "$" + "customer_sales");
            LedgerDictionary.Add("Stock"            + "$" + "asset_records");
            LedgerDictionary.Add("Capital"          + "$" + "capital_book");

            // Supervisors, matched on the trimmed lowercase user type, get every non-blank
            // posting_class in AllRights. Each name goes into all three ledger combos so the
            // search, main and affected lists offer the same ledgers; the combos are sorted, so
            // the order of rows here does not matter.
            if (dbase.usertype.ToLower().Trim() == "supervisor")
            {
                foreach (DataRow dr in dbase.appDset.Tables["AllRights"].Rows)
                {
                    if (dr["posting_class"].ToString().Trim() != "")
                    {
                        account_name_comb.Items.Add(dr["posting_class"].ToString());
                        affected_alc_name.Items.Add(dr["posting_class"].ToString());
                        search_main_alc_comb.Items.Add(dr["posting_class"].ToString());
                    }
                }
            }
            else
            {
                //load ledgers with user rights
                foreach (DataRow gr in dbase.appDset.Tables["GivenRights"].Rows)
                {
                    // Only rights of code type "a" grant ledgers. Each is joined to AllRights on
                    // trimmed access_code; a code given twice, or shared by two AllRights rows,
                    // adds its posting class more than once because nothing checks for duplicates.
                    if (gr["code_type"].ToString().Trim() == "a")
                    {
                        foreach (DataRow ar in dbase.appDset.Tables["AllRights"].Rows)
                        {
                            if (gr["access_code"].ToString().Trim() == ar["access_code"].ToString().Trim() && ar["posting_class"].ToString().Trim() != "")
                            {
                                account_name_comb.Items.Add(ar["posting_class"].ToString());
                                affected_alc_name.Items.Add(ar["posting_class"].ToString());
                                search_main_alc_comb.Items.Add(ar["posting_class"].ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the ledger combos first, then reads each detail list with its own query. If any
        /// step throws, the later queries are skipped, their lists stay null, and the catch shows a
        /// generic message while the form stays open.
        /// </summary>
        private void debit_credit_frm_Load(object sender, EventArgs e)
        {
            try
            {
                //populate combo boxes for all accounts and names
                load_main_account_ledgers();
                dbase db = new dbase();


                // set_account_details_list enumerates every result as strings, so each query must
                // return a single text column.
                string cmdStr = "select distinct account_name from asset_alcs";
                assets_list = db.return_query_result(cmdStr);

                cmdStr = "select distinct bank_name from bank_info order by bank_name";
                bank_list = db.return_query_result(cmdStr);

                cmdStr = "select distinct customer_name from customers order by customer_name";
                customers_list = db.return_query_result(cmdStr);

                cmdStr = "select distinct creditor_name from creditors order by creditor_name";
                creditors_list = db.return_query_result(cmdStr);

                // This query and the liability one have no distinct, so a name stored twice in the
                // table is listed twice in the combo.
                cmdStr = "select expense_name from expenditures order by expense_name";
                expenses_list = db.return_query_result(cmdStr);

                cmdStr = "select distinct account_name from revenue_alcs order by account_name";
                revenue_list = db.return_query_result(cmdStr);

                cmdStr = "select account_name from liability_alcs order by account_name";
                liability_list = db.return_query_result(cmdStr);

                cmdStr = "select distinct item_name from stock_track order by item_name";
                stock_items_list = db.return_query_result(cmdStr);

                cmdStr = "select distinct account_name from capital_alcs order by account_name";
                capital_list = db.return_query_result(cmdStr);


                // Only active projects are offered. "All" is appended after the query so it sits
                // last, and setting Text to it makes it the initial choice before any transaction
                // is shown.
                cmdStr = "select project_name from projects where project_state='active' order by project_name";
                ArrayList proj = db.return_query_result(cmdStr);

                proj.Add("All");

                project_name_comb.DataSource = proj;

                project_name_comb.Text = "All";


            }
            catch (Exception ex)
            {
                // Any load failure shows the same text as a failed save, without the exception
                // details.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
                
            }
        }

        /// <summary>
        /// Maps a friendly ledger name to its table by exact, case-sensitive match and returns an
        /// empty string for anything else. Its keys and tables are its own: "Customers",
        /// "Creditors" and "Expenses" are plural here but singular in LedgerDictionary, and "Return
        /// Outwards" gives return_outwards here but purchase_returns there, so this and
        /// getDbLedgerName cannot be swapped for one another.
        /// </summary>
        public string get_db_name(string user_fndly_name)
        {
            string ret_val = "";

            switch (user_fndly_name)
            {
                case "Cash":            return "cash_book";
                case "Asset":           return "asset_records";
                case "Bank":            return "bank_book";
                case "Customers":       return "customers_book";
                case "Creditors":       return "creditors_book";
                case "Expenses":        return "expense_book";
                case "Sales":           return "customer_sales";
                case "Purchases":       return "purchases";
                case "Return Inwards":  return "customer_sales_returns";
                case "Return Outwards": return "return_outwards";
                case "Revenue":         return "revenue_book";
                default: break;
            }

            return ret_val;
        }

        //populate combobox for account details
        private void set_account_details_list(string account_group_name,ComboBox account_detl_comb)
        {
            // Picks the cached list for the given ledger and copies it into the supplied combo
            // after clearing its old items; the same routine serves the main, affected and search
            // detail combos. Ledger names are matched exactly and case-sensitively, so "customer"
            // falls through to the editable default branch.
            try
            {

            //set combo account type and names
                if (account_group_name == "Asset")
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in assets_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (account_group_name == "Bank")
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in bank_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (account_group_name == "Cash")
                {
                    // Cash has no detail: the combo is only disabled, so its previous items and
                    // selection stay. button1_Click skips the detail check for a disabled combo,
                    // which is how a Cash leg passes validation.
                    account_detl_comb.Enabled = false;
                }
                else if (
                    account_group_name == "Customer" ||
                    account_group_name == "Sales" ||
                    account_group_name == "Return Inwards"
                    )
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in customers_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (
                    account_group_name == "Creditor" ||
                    account_group_name == "Purchases"||
                    account_group_name == "Return Outwards"
                    )
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in creditors_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (account_group_name == "Expense")
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in expenses_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (account_group_name == "Revenue")
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in revenue_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (account_group_name == "Liability")
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in liability_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (account_group_name == "Stock")
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in stock_items_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else if (account_group_name == "Capital")
                {
                    account_detl_comb.Enabled = true;
                    account_detl_comb.Items.Clear();
                    foreach (string a in capital_list)
                        account_detl_comb.Items.Add(a);

                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                {
                    // Any ledger without a list, such as Purchases Related or Control, gets an
                    // editable combo so a detail can be typed in freely.
                    account_detl_comb.Enabled = true;
                    account_detl_comb.DataSource = null;
                    account_detl_comb.DropDownStyle = ComboBoxStyle.DropDown;
                }

            }
            catch (Exception ex)
            {
                // Reached when a cached list is null or holds a non-string; the combo is then left
                // enabled and cleared, and the generic save message is shown.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
                
            }
        }

        /// <summary>
        /// Changing the main ledger refills the main detail combo; display_transaction relies on
        /// this by setting the ledger before the detail.
        /// </summary>
        private void account_name_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_account_details_list(account_name_comb.Text, account_detl_comb);

        }

        /// <summary>
        /// Queues, without running them, the commands that post one leg of a transaction: a
        /// transaction_log row first, then the insert chosen by alc_type, plus a balance update for
        /// Bank, Customer, Creditor, Expense, Purchases, Return Outwards, Sales and Return Inwards.
        /// Amount, remark, date, project and detail come from the form fields, not from arguments,
        /// so the form must hold the values to post. An alc_type with no branch queues only the log
        /// row. OleDb binds parameters by the order they are added, so each AddWithValue sequence
        /// must follow its statement's placeholder order.
        /// </summary>
        public void prepare_posting(List<OleDbCommand> mqries, dbase db, string alc_type, string alc_name, string dr_or_cr, string tid)
        {
            OleDbCommand cmd = new OleDbCommand();
            OleDbCommand cmdLog = new OleDbCommand();

            //log transaction
            cmdLog.CommandText = "insert into transaction_log(ledger_name,account_name,tid,trans_date,posting,amount,remark,project_name)values(@lname,@accname,@ttid,@tdate,@posting,@amount,@remark,@pname)";
            cmdLog.Parameters.AddWithValue("@lname", alc_type);
            cmdLog.Parameters.AddWithValue("@accname", alc_name);
            cmdLog.Parameters.AddWithValue("@ttid", tid);
            // Only the date part is stored, as yyyy/MM/dd text; search_btn_Click formats
            // search_date the same way, and both must keep this format for a search to find the
            // row.
            cmdLog.Parameters.AddWithValue("@tdate", effective_date.Value.Date.ToString("yyyy/MM/dd"));
            // The reversal search and its archive read these four back.
            cmdLog.Parameters.AddWithValue("@posting", dr_or_cr);
            cmdLog.Parameters.AddWithValue("@amount", amount_tbx.Text);
            cmdLog.Parameters.AddWithValue("@remark", remark.Text);
            cmdLog.Parameters.AddWithValue("@pname", project_name_comb.Text);

            mqries.Add(cmdLog);

            string db_cmd = "";

                // Asset stores the account as asset_name and the main detail combo as
                // account_involved; Stock postings further down go into the same asset_records
                // table.
                if (alc_type == "Asset") 
                {
                    db_cmd = "insert into asset_records(asset_name,trans_date,amount,cr_or_dr,description,account_involved,recorded_by,project_name,tid)values(@asset_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@asset_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                   

                }
                else if (alc_type == "Bank")
                {
                    db_cmd = "insert into bank_book(trans_date,amount,cr_or_dr,description,account_involved,bank_name,recorded_by,project_name,tid)values(@trans_date,@amount,@cr_or_dr,@description,@account_involved,@bank_name,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@bank_name", alc_name);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);
                   
                    // The insert is queued before cmd is replaced by a new object; filling the
                    // same object for the balance update would overwrite the text and parameters
                    // of the queued insert.
                    mqries.Add(cmd);

                    //update bank balance
                    cmd = new OleDbCommand();
                    // A trimmed "DR" raises the bank's account_balance and any other side lowers
                    // it. Example: DR 500 on a bank at 2000 leaves 2500; updateAffectedBalance
                    // applies the opposite change when that entry is reversed.
                    if (dr_or_cr.Trim() == "DR")
                        db_cmd = "update bank_info set account_balance=account_balance+@amt where bank_name=@bname";
                    else
                        db_cmd = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";

                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amt", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@bname", alc_name);

                    mqries.Add(cmd);
                    
                    

                }
                else if (alc_type == "Cash")
                {
                    // Cash has no named account of its own, so the ledger's account name is stored
                    // as account_involved and the detail combo is not read.
                    db_cmd = "insert into cash_book(trans_date,amount,cr_or_dr,description,account_involved,recorded_by,project_name,tid)values(@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", alc_name);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);

                }
                else if (alc_type == "Control")
                {
                    // The column list names remark but the placeholder is @description; with
                    // positional binding the fifth value added, remark.Text, lands in remark.
                    db_cmd = "insert into control_book(control_name,trans_date,amount,cr_or_dr,remark,account_involved,recorded_by,project_name,tid)values(@control_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@control_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                }
                else if (alc_type == "Sales Related")
                {
                    // Sales Related and Purchases Related write the same nine values into their
                    // own tables, keyed by account_name, and change no balance table.
                    db_cmd = "insert into sales_related_book(account_name,trans_date,amount,cr_or_dr,remark,account_involved,recorded_by,project_name,tid)values(@alc_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@alc_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                }
                else if (alc_type == "Purchases Related")
                {
                    db_cmd = "insert into purchases_related_book(account_name,trans_date,amount,cr_or_dr,remark,account_involved,recorded_by,project_name,tid)values(@alc_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@alc_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                }
                else if (alc_type == "Capital")
                {
                    // Capital, Liability and Interest Payable share this shape, differing only in
                    // table and name column; Interest Payable writes into liabilities_book exactly
                    // as Liability does.
                    db_cmd = "insert into capital_book(capital_name,trans_date,amount,cr_or_dr,remark,account_involved,recorded_by,project_name,tid)values(@capital_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@capital_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                }
                else if (alc_type == "Liability")
                {
                    db_cmd = "insert into liabilities_book(liability_name,trans_date,amount,cr_or_dr,remark,account_involved,recorded_by,project_name,tid)values(@liability_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@liability_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    
                }


                else if (alc_type == "Customer")
                {
                    // Customer, Creditor, Expense and the trading ledgers below each start from a
                    // new command, then queue a second one for the balance table.
                    db_cmd = "insert into customers_book(customer_name,trans_date,cr_or_dr,description,account_involved,amount,recorded_by,project_name,tid) values(@customer_name,@trans_date,@cr_or_dr,@description,@account_involved,@amount,@recorded_by,@project_name,@tid)";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                   

                    //save also in t customers' table
                    if (dr_or_cr == "DR")
                    {
                        // Customer balance moves with the side, as for Bank: DR raises
                        // account_balance and CR lowers it. Only exactly "DR" counts as debit
                        // here, with no trimming, so any other text takes the CR path.
                        db_cmd = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@customer_name", alc_name);
                        mqries.Add(cmd);
                    }
                    else
                    {
                        db_cmd = "update customers set account_balance=account_balance-@amount where customer_name=@customer_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@customer_name", alc_name);
                        mqries.Add(cmd);
                    }
                  

                }
                else if (alc_type == "Creditor")
                {
                    db_cmd = "insert into creditors_book(creditor_name,trans_date,cr_or_dr,description,account_involved,amount,recorded_by,project_name,tid) values(@creditor_name,@trans_date,@cr_or_dr,@description,@account_involved,@amount,@recorded_by,@project_name,@tid)";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                   

                    //save also in creditors' table
                    if (dr_or_cr == "DR")
                    {
                        // For a creditor the direction is reversed: DR lowers account_balance and
                        // CR raises it. Example: CR 200 on a creditor at 1000 leaves 1200.
                        db_cmd = "update creditors set account_balance=account_balance-@amount where creditor_name=@creditor_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                        mqries.Add(cmd);
                    }
                    else
                    {
                        db_cmd = "update creditors set account_balance=account_balance+@amount where creditor_name=@creditor_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                        mqries.Add(cmd);
                    }
                    

                }


                else if (alc_type == "Expense")
                {
                    db_cmd = "insert into expense_book(expense_name,trans_date,cr_or_dr,remark,account_involved,amount,recorded_by,project_name,tid) values(@expense_name,@trans_date,@cr_or_dr,@remark,@account_involved,@amount,@recorded_by,@project_name,@tid)";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@expense_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@remark", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    
                    //save also in expense' table
                    if (dr_or_cr == "DR")
                    {
                        // Expense balance rises on DR and falls on CR, in expense_balance of
                        // expenditures keyed by expense_name.
                        db_cmd = "update expenditures set expense_balance=expense_balance+@amount where expense_name=@expense_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@expense_name", alc_name);
                        mqries.Add(cmd);
                    }
                    else
                    {
                        db_cmd = "update expenditures set expense_balance=expense_balance-@amount where expense_name=@expense_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@expense_name", alc_name);
                        mqries.Add(cmd);
                    }
                   

                }
                else if (alc_type == "Interest Payable")
                {
                    db_cmd = "insert into liabilities_book(liability_name,trans_date,amount,cr_or_dr,remark,account_involved,recorded_by,project_name,tid)values(@liability_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@liability_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                   
                }
                else if (alc_type == "Other Operating Income")
                {
                    // income_name is filled through a parameter named @liability_name; under
                    // positional binding only its first place matters, not its name.
                    db_cmd = "insert into other_operating_income_book(income_name,trans_date,amount,cr_or_dr,remark,account_involved,recorded_by,project_name,tid)values(@liability_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@liability_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@description", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                  

                }
                else if (alc_type == "Purchases")
                {
                    // Purchases stores the account as supplier_name, the remark as reference_no
                    // and the amount as grand_cost, and has no account_involved column.
                    db_cmd = "insert into purchases(supplier_name,purchase_date,cr_or_dr,reference_no,grand_cost,recorded_by,project_name,tid) values(@supplier_name,@purchase_date,@cr_or_dr,@reference_no,@grand_cost,@recorded_by,@project_name,@tid)";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@supplier_name", alc_name);
                    cmd.Parameters.AddWithValue("@purchase_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@reference_no", remark.Text);
                    cmd.Parameters.AddWithValue("@grand_cost", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                    //save also on creditors' book
                    if (dr_or_cr == "DR")
                    {
                        // Purchases moves the creditor balance the opposite way to the Creditor
                        // branch: DR raises account_balance and CR lowers it.
                        db_cmd = "update creditors set account_balance=account_balance+@amount where creditor_name=@creditor_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                        mqries.Add(cmd);
                    }
                    else
                    {
                        db_cmd = "update creditors set account_balance=account_balance-@amount where creditor_name=@creditor_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                        mqries.Add(cmd);                      
                    }


                }
                else if (alc_type == "Return Outwards")
                {
                    // Written to purchase_returns, the table LedgerDictionary maps Return Outwards
                    // to, so the tid delete in button1_Click reaches these rows; the creditor
                    // balance moves as for Purchases.
                    db_cmd = "insert into purchase_returns(supplier_name,return_date,cr_or_dr,reference_no,grand_returns,recorded_by,project_name,tid) values(@supplier_name,@return_date,@cr_or_dr,@reference_no,@grand_returns,@recorded_by,@project_name,@tid)";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@supplier_name", alc_name);
                    cmd.Parameters.AddWithValue("@return_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@reference_no", remark.Text);
                    cmd.Parameters.AddWithValue("@grand_returns", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);

                    //save also on creditors' book
                    if (dr_or_cr == "DR")
                    {
                        db_cmd = "update creditors set account_balance=account_balance+@amount where creditor_name=@creditor_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                        mqries.Add(cmd);
                    }
                    else
                    {
                        db_cmd = "update creditors set account_balance=account_balance-@amount where creditor_name=@creditor_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                        mqries.Add(cmd);
                    }
                   

                }
                else if (alc_type == "Sales")
                {
                    // Sales stores the account as customer_name, the remark as reference_no and
                    // the amount as grand_cost, and stores an empty invoice number.
                    db_cmd = "insert into customer_sales(customer_name,trans_date,cr_or_dr,reference_no,grand_cost,recorded_by,project_name,invoice_no,tid) values(@customer_name,@trans_date,@cr_or_dr,@reference_no,@grand_cost,@recorded_by,@project_name,@invoice_no,@tid)";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@reference_no", remark.Text);
                    cmd.Parameters.AddWithValue("@grand_cost", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);

                    // Eighth value, matched to invoice_no by position rather than by its name, so
                    // it must stay between project_name and tid.
                    cmd.Parameters.AddWithValue("@invoiceNo", "");

                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                    //save also on custonmers' book
                    if (dr_or_cr == "DR")
                    {
                        // Sales moves the customer balance the opposite way to the Customer
                        // branch: DR lowers account_balance and CR raises it.
                        db_cmd = "update customers set account_balance=account_balance-@amount where customer_name=@customer_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@customer_name", alc_name);
                        mqries.Add(cmd);
                    }
                    else
                    {
                        db_cmd = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@customer_name", alc_name);
                        mqries.Add(cmd);
                    }
                    

                }
                else if (alc_type == "Return Inwards")
                {
                    //added customer sales return feature

                    db_cmd = "insert into customer_sales_returns(customer_name,trans_date,cr_or_dr,reference_no,grand_return,recorded_by,project_name,tid) values(@customer_name,@trans_date,@cr_or_dr,@reference_no,@grand_return,@recorded_by,@project_name,@tid)";
                    // Same shape as Sales but into customer_sales_returns with grand_return and no
                    // invoice number; the customer balance moves as for Sales.
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@reference_no", remark.Text);
                    cmd.Parameters.AddWithValue("@grand_return", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);

                    //save also on custonmers' book
                    if (dr_or_cr == "DR")
                    {
                        db_cmd = "update customers set account_balance=account_balance-@amount where customer_name=@customer_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@customer_name", alc_name);
                        mqries.Add(cmd);
                    }
                    else
                    {
                        db_cmd = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                        cmd = new OleDbCommand();
                        cmd.CommandText = db_cmd;
                        cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                        cmd.Parameters.AddWithValue("@customer_name", alc_name);
                        mqries.Add(cmd);
                    }
                   

                }
                else if (alc_type == "Stock")
                {
                    // Stock rows go into asset_records under the fixed asset_name STOCK, and no
                    // stock balance table is touched.
                    db_cmd = "insert into asset_records(asset_name,trans_date,amount,cr_or_dr,description,account_involved,recorded_by,project_name,tid)values(@asset_name,@trans_date,@amount,@cr_or_dr,@description,@account_involved,@recorded_by,@project_name,@tid)";
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@asset_name", "STOCK");
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    // The item name survives only as a prefix of description: item Cement with
                    // remark April gives "Cement - April".
                    cmd.Parameters.AddWithValue("@description", alc_name + " - " + remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                }
                else if (alc_type == "Revenue")
                {
                    // Revenue writes revenue_book only and changes no balance table.
                    db_cmd = "insert into revenue_book(account_name,trans_date,cr_or_dr,remark,account_involved,amount,recorded_by,project_name,tid) values(@account_name,@trans_date,@cr_or_dr,@remark,@account_involved,@amount,@recorded_by,@project_name,@tid)";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@account_name", alc_name);
                    cmd.Parameters.AddWithValue("@trans_date", effective_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@cr_or_dr", dr_or_cr);
                    cmd.Parameters.AddWithValue("@remark", remark.Text);
                    cmd.Parameters.AddWithValue("@account_involved", account_detl_comb.Text);
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@project_name", project_name_comb.Text);
                    cmd.Parameters.AddWithValue("@tid", tid);

                    mqries.Add(cmd);
                    

                }




        }

        //attempt to reverse
        private void button1_Click(object sender, EventArgs e)
        {
            

            // Requires every field of the shown transaction, and a detail only when its combo is
            // enabled, which set_account_details_list decides from the ledger. Ledger, type,
            // amount and remark are disabled for typing, so in practice only display_transaction
            // fills them, which is why the message asks for a search.
            try
            {

                //validate all fields
                if (
                account_name_comb.Text.Trim()        == "" ||
                    (account_detl_comb.Text.Trim()   == "" && account_detl_comb.Enabled == true)||
                entry_type.Text.Trim()               == "" ||
                amount_tbx.Text.Trim()               == "" ||
                remark.Text.Trim()                   == "" ||
                affected_alc_name.Text.Trim()        == "" ||
                (affected_alc_detail.Text.Trim()     == "" && affected_alc_detail.Enabled == true)
                )
                {
                    dbase.msg("Please search for transaction before proceeding.", "Invalid Operation", 2);
                    return;
                }

                //reversed cr/dr
                string posting_dr_cr="";

                // The affected leg is taken to sit on the opposite side of the shown entry: a
                // trimmed "DR" gives CR and anything else gives DR. Example: shown entry CR, so
                // the affected ledger's balance is undone as a DR.
                if (entry_type.Text.Trim() == "DR")
                    posting_dr_cr = "CR";
                else
                    posting_dr_cr = "DR";


                //confirm reversal dialog
                if (MessageBox.Show("Do you want to reverse the displayed transaction?", "Confirm Reversal Dialog", MessageBoxButtons.YesNo).ToString().ToLower().Trim() == "yes")
                {
                    //execute reversal transaction
                    List<OleDbCommand> mqries = new List<OleDbCommand>();
                    OleDbCommand cmdInsertRev = new OleDbCommand();

                    // Batch order matters: this archive copy selects from transaction_log, so it
                    // must be queued before the delete of those same rows.
                    cmdInsertRev.CommandText = "insert into reversed_transaction(ledger_name,account_name,trans_date,amount,remark,project_name,tid,reversed_by) select ledger_name,account_name,trans_date,amount,remark,project_name,tid,@reversedBy from transaction_log where tid=@tid";
                    cmdInsertRev.Parameters.AddWithValue("@reversedBy", dbase.user_fname);
                    // Copies every log row of this tid, stamped with the current user's name;
                    // trans_date and the other columns come from the stored rows, not from the
                    // form fields.
                    cmdInsertRev.Parameters.AddWithValue("@tid", tid);
                    mqries.Add(cmdInsertRev);

                    OleDbCommand cmdDelete = new OleDbCommand();
                    cmdDelete.CommandText = "delete from transaction_log where tid=@dtid";
                    cmdDelete.Parameters.AddWithValue("@dtid", tid);
                    mqries.Add(cmdDelete);


                    //delete from first account book
                    string dbName = getDbLedgerName(account_name_comb.Text);
                    cmdDelete = new OleDbCommand();
                    // The table name is spliced in from LedgerDictionary because OleDb parameters
                    // cannot stand for a table name. A ledger missing from the dictionary gives an
                    // empty name, leaving the statement without a table.
                    cmdDelete.CommandText = "delete from " + dbName + " where tid=@ftid";
                    cmdDelete.Parameters.AddWithValue("@ftid", tid);
                    // The main leg is undone with its original side, since updateAffectedBalance
                    // already inverts what prepare_posting did for that side.
                    mqries.Add(cmdDelete);

                    //update balance in first account book where necessary                   
                    updateAffectedBalance(account_name_comb.Text, account_detl_comb.Text, entry_type.Text, mqries);
                    

                    //delete from second account book
                    dbName = getDbLedgerName(affected_alc_name.Text);
                    cmdDelete = new OleDbCommand();
                    // If both legs name the same ledger, this second delete targets the same table
                    // and finds no rows left for the tid.
                    cmdDelete.CommandText = "delete from " + dbName + " where tid=@stid";
                    cmdDelete.Parameters.AddWithValue("@stid", tid);
                    // The affected leg is undone with the flipped side. Example: Bank DR 500 shown
                    // with a Customer as affected: the bank balance drops by 500, and the customer
                    // is undone as CR, which raises its balance by 500.
                    mqries.Add(cmdDelete);

                    //update balance in second account book where necessary
                    updateAffectedBalance(affected_alc_name.Text, affected_alc_detail.Text, posting_dr_cr, mqries);
                  



                    //save transactionss
                    dbase db = new dbase();

                    // All commands go to general_trans_commands in the order they were queued;
                    // success is read only from its boolean result.
                    if (db.general_trans_commands(mqries.ToArray()))
                    {
                        dbase.msg("Transaction successfully reversed.", "Success", 1);

                        //clear up search variable to prevent error when displaying next transaction to be certain
                        searchList.Clear();
                        // With searchList empty and navigator -1, Next (-1 < -2), Previous (-1 >
                        // 0) and display_transaction (navigator >= 0) all do nothing until a new
                        // search; the form fields and tid keep the reversed values.
                        navigator = -1; //guarantee correct



                    }
                    else
                    {
                        dbase.msg("System could not reverse transaction; unexpected error occured.", "Failure", 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown while the batch is still being built means
                // general_trans_commands is never called.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
                
            }


        }

        //used to generate update script also keeping account balance upto date
        private void updateAffectedBalance(string ledgerFriedlyName, string alc_name,string dr_or_cr, List<OleDbCommand> mqries)
        {
            // Queues one balance update that undoes the given side for ledgers that keep a running
            // balance; for every ledger and side it moves the balance opposite to prepare_posting.
            // Example: a customer DR 300 raised its balance by 300 when posted, and DR here lowers
            // it by 300. Cash, Asset, Stock, Revenue, Liability, Capital and any other ledger get
            // no command. The amount comes from amount_tbx, and alc_name is the detail name used
            // as the key.
            OleDbCommand cmd;
            string db_cmd = "";
            #region "update affected balannce"
            if (ledgerFriedlyName.Trim() == "Bank")
            {
                cmd = new OleDbCommand();
                // Only the Bank branch trims the side; the other branches need exactly "DR", and
                // anything else takes the credit path.
                if (dr_or_cr.Trim() == "DR")
                    db_cmd = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                else
                    db_cmd = "update bank_info set account_balance=account_balance+@amt where bank_name=@bname";

                cmd.CommandText = db_cmd;
                cmd.Parameters.AddWithValue("@amt", amount_tbx.Text);
                cmd.Parameters.AddWithValue("@bname", alc_name);

                mqries.Add(cmd);

            }
            else if (ledgerFriedlyName.Trim() == "Customer")
            {
                // Customer reversal: DR lowers account_balance and CR raises it, the inverse of
                // prepare_posting's Customer branch.
                if (dr_or_cr == "DR")
                {
                    db_cmd = "update customers set account_balance=account_balance-@amount where customer_name=@customer_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    mqries.Add(cmd);
                }
                else
                {
                    db_cmd = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    mqries.Add(cmd);
                }
            }
            else if (ledgerFriedlyName.Trim() == "Creditor")
            {
                // Creditor reversal: DR raises a creditor's balance, inverting prepare_posting,
                // where DR lowers it.
                if (dr_or_cr == "DR")
                {
                    db_cmd = "update creditors set account_balance=account_balance+@amount where creditor_name=@creditor_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                    mqries.Add(cmd);
                }
                else
                {
                    db_cmd = "update creditors set account_balance=account_balance-@amount where creditor_name=@creditor_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                    mqries.Add(cmd);
                }
            }
            else if (ledgerFriedlyName.Trim() == "Expense")
            {
                // Expense reversal: DR lowers expense_balance and CR raises it.
                if (dr_or_cr == "DR")
                {
                    db_cmd = "update expenditures set expense_balance=expense_balance-@amount where expense_name=@expense_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@expense_name", alc_name);
                    mqries.Add(cmd);
                }
                else
                {
                    db_cmd = "update expenditures set expense_balance=expense_balance+@amount where expense_name=@expense_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@expense_name", alc_name);
                    mqries.Add(cmd);
                }
            }
            else if (ledgerFriedlyName.Trim() == "Purchases")
            {
                // Purchases and Return Outwards both adjust the creditors table, keyed by the
                // detail name, with DR lowering the balance.
                if (dr_or_cr == "DR")
                {
                    db_cmd = "update creditors set account_balance=account_balance-@amount where creditor_name=@creditor_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                    mqries.Add(cmd);
                }
                else
                {
                    db_cmd = "update creditors set account_balance=account_balance+@amount where creditor_name=@creditor_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                    mqries.Add(cmd);
                }
            }
            else if (ledgerFriedlyName.Trim() == "Return Outwards")
            {
                if (dr_or_cr == "DR")
                {
                    db_cmd = "update creditors set account_balance=account_balance-@amount where creditor_name=@creditor_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                    mqries.Add(cmd);
                }
                else
                {
                    db_cmd = "update creditors set account_balance=account_balance+@amount where creditor_name=@creditor_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@creditor_name", alc_name);
                    mqries.Add(cmd);
                }
            }
            else if (ledgerFriedlyName.Trim() == "Sales")
            {
                // Sales and Return Inwards adjust the customers table, with DR raising the
                // balance.
                if (dr_or_cr == "DR")
                {
                    db_cmd = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    mqries.Add(cmd);
                }
                else
                {
                    db_cmd = "update customers set account_balance=account_balance-@amount where customer_name=@customer_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    mqries.Add(cmd);
                }
            }
            else if (ledgerFriedlyName.Trim() == "Return Inwards")
            {
                if (dr_or_cr == "DR")
                {
                    db_cmd = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    mqries.Add(cmd);
                }
                else
                {
                    db_cmd = "update customers set account_balance=account_balance-@amount where customer_name=@customer_name";
                    cmd = new OleDbCommand();
                    cmd.CommandText = db_cmd;
                    cmd.Parameters.AddWithValue("@amount", amount_tbx.Text);
                    cmd.Parameters.AddWithValue("@customer_name", alc_name);
                    mqries.Add(cmd);
                }
            }
            #endregion
        }

        //return database name
        private string getDbLedgerName(string friendlyLedgerName)
        {
            // Linear search of LedgerDictionary comparing trimmed lowercase names, so "bank "
            // matches "Bank". The first match wins, and no match returns an empty string.
            string ret_Val = "";

            foreach (string x in LedgerDictionary)
            {
                // Each entry splits into exactly two parts only while no ledger or table name
                // contains '$'.
                string[] arr = x.Split('$');

                if (arr[0].ToLower().Trim() == friendlyLedgerName.ToLower().Trim())
                {
                    ret_Val = arr[1];
                    break;
                }
            }

            return ret_Val;
        }

        //load combo for affected account
        private void affected_alc_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the affected detail combo from the chosen ledger; display_transaction relies
            // on this before it sets the affected detail.
            set_account_details_list(affected_alc_name.Text, affected_alc_detail);
        }

        private void account_detl_comb_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //populate ledger detail combo according to account type selected
        private void search_main_alc_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The search detail combo must be filled this way first, because search_btn_Click
            // refuses to run without both search values.
            set_account_details_list(search_main_alc_comb.Text, search_alc_comb);
        }


        private void display_transaction()
        {
            try
            {
                // Shows the pair at navigator and navigator+1: the first row fills the main fields
                // and tid, the second only the affected ledger and detail. The date shown is the
                // search date, since the joined rows carry none. An odd count leaves the last row
                // without a partner, so stepping to it throws and the catch shows the error.
                if (navigator >= 0 && searchList.Count > 0)
                {
                    // Parts follow the order search_btn_Click joined them: 0 ledger, 1 account, 2
                    // posting, 3 amount, 4 remark, 5 project, 6 tid. Values must not contain '~';
                    // a remark holding one shifts project and tid to later parts.
                    string[] main_row = searchList[navigator].ToString().Split(Convert.ToChar("~"));

                    string[] affected_row = searchList[navigator + 1].ToString().Split(Convert.ToChar("~"));

                    //populate form accordingly
                    effective_date.Value = search_date.Value;

                    // Ledger is set before detail because setting it refills the detail combo
                    // through its SelectedIndexChanged handler; the other way round the detail
                    // would have no matching item to select.
                    account_name_comb.Text = main_row[0];
                    account_detl_comb.Text = main_row[1];

                    entry_type.Text = main_row[2];

                    amount_tbx.Text = main_row[3];

                    remark.Text = main_row[4];

                    project_name_comb.Text = main_row[5];

                    // Both rows share this tid because they came from one per-tid query;
                    // button1_Click keys the archive copy and all deletes on it.
                    tid = Convert.ToInt32(main_row[6]);

                    // Only ledger and detail of the second row are used; its posting, amount and
                    // remark are ignored, and button1_Click derives its side by flipping the main
                    // one.
                    affected_alc_name.Text = affected_row[0];

                    affected_alc_detail.Text = affected_row[1];
                }
            }
            catch (Exception ex)
            {
                // Shows the raw exception message with its stack trace, for example the index
                // error of an incomplete pair.
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "", 0);
            }
            
        }


        //display transaction
        private void search_btn_Click(object sender, EventArgs e)
        {
            // Runs in two stages on one connection: first the distinct tids in which the chosen
            // ledger and account appear on the chosen date, then every log row of each tid, so the
            // other leg of each transaction comes back as well.
            try
            {
                if (search_main_alc_comb.Text.Trim() == "" || search_alc_comb.Text.Trim() == "")
                {
                    dbase.msg("Select values for [Search Account Name] and [Search Account Detail] to proceed.", "Invalid Operation", 2);
                    return;
                }

                //retrieve transaction identifiers
                dbase db = new dbase();

                // ledger_name and account_name are compared with the combo texts, so they must
                // equal what was logged; the date is the same yyyy/MM/dd text prepare_posting
                // stores.
                string msqlToken = "select distinct tid from transaction_log where ledger_name=@lname and account_name=@accname and trans_date=@tdate order by tid";

                OleDbCommand cmd = new OleDbCommand(msqlToken);
                cmd.Parameters.AddWithValue("@lname", search_main_alc_comb.Text);
                cmd.Parameters.AddWithValue("@accname", search_alc_comb.Text);
                cmd.Parameters.AddWithValue("@tdate", search_date.Value.Date.ToString("yyyy/MM/dd"));

                cmd.Connection = db.conn;
                // The connection state is compared as text; the connection is opened only when
                // closed and is left open afterwards.
                if (db.conn.State.ToString().ToLower().Trim() == "closed")
                    db.conn.Open();

                OleDbDataReader oleRd = cmd.ExecuteReader();

                tidList = new ArrayList();

                if (oleRd.HasRows)
                {
                    while (oleRd.Read())
                        tidList.Add(oleRd.GetValue(0).ToString());
                }
                else
                {
                    // With no match, the earlier searchList, navigator and displayed fields stay
                    // as they were.
                    dbase.msg("No transaction found.", "No Transaction Error", 2);
                    return;
                }

                // The reader is closed before the next ExecuteReader, since an open data reader
                // blocks other commands on the same connection.
                oleRd.Close();

                //retrieve transactions using tid
                if (tidList.Count > 0)
                {
                    searchList = new ArrayList();

                    foreach (string t in tidList)
                    {
                        // Ordering by tid is constant within one tid, so recid desc alone sets the
                        // row order: the most recently inserted row comes first and becomes the
                        // main entry.
                        msqlToken = "select ledger_name,account_name,posting,amount,remark,project_name,tid from transaction_log where  tid=@tid order by tid,recid desc";

                        cmd = new OleDbCommand();
                        cmd.CommandText = msqlToken;

                        cmd.Connection = db.conn;
                        if (db.conn.State.ToString().ToLower().Trim() == "closed")
                            db.conn.Open();
                        cmd.Parameters.AddWithValue("@tid", t);
                        oleRd = cmd.ExecuteReader();
                        if (oleRd.HasRows)
                        {
                            // Each row becomes one '~'-joined string; a null column turns into an
                            // empty part, which keeps the seven-part layout display_transaction
                            // expects.
                            while (oleRd.Read())
                                searchList.Add(oleRd.GetValue(0) + "~" + oleRd.GetValue(1) + "~" + oleRd.GetValue(2) + "~" + oleRd.GetValue(3).ToString() + "~" +
                                    oleRd.GetValue(4).ToString() + "~" + oleRd.GetValue(5).ToString() + "~" + oleRd.GetValue(6).ToString());
                        }

                        oleRd.Close();
                    }
                }

                //display
                if (searchList.Count > 0)
                {
                    // Starting at 0 shows the first pair; an empty result sets -1 so Next,
                    // Previous and display do nothing.
                    navigator = 0;
                    display_transaction();
                }
                else
                {
                    navigator = -1;
                }


            }
            catch (Exception ex)
            {
                // Shows only the exception text. A failure midway leaves searchList partly rebuilt
                // while navigator keeps its earlier value.
                dbase.msg(ex.Message, "", 0);
            }
        }

        //previous transaction
        private void previous_btn_Click(object sender, EventArgs e)
        {
            // Previous: steps back one pair, so navigator 2 returns to 0; at 0 or -1 nothing
            // changes.
            if (navigator > 0)
            {
                navigator -= 2;
                display_transaction();
            }
                

        }
    }
}
