/*
 * Builds ledger, cheque and stock reports for the report form. On load it enables the report radio
 * buttons the user's rights allow and fills lookup lists from the database; the report methods
 * then query account tables, fill typed datasets and pass them to Crystal report forms.
 * Balance-brought-forward helpers net DR and CR sums dated before a start date, and the detail
 * loaders append dated debit/credit rows to a dataset's first table, so a ledger is built by
 * adding the b/f row first and then calling a loader. Cost of sales is worked out
 * first-in-first-out: purchase lines in purchase_id order go into a "costInfo" table, quantity
 * already sold is consumed from the oldest lines, and the requested quantity is priced from what
 * remains. Several cost methods replace the tables of the form-level dset, so getCOSasAt2 prices
 * from whatever costInfo the last loader left there.
 */
using allutilities;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Microsoft.Web.WebView2.Core;


using System;


using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace salesperson
{
    public partial class main_reports : Form
    {
        /// <summary>
        /// Loads all lookup lists once, when the form opens. Each list is the ArrayList of
        /// single-column values that return_query_result gives back. If any query throws, the lists
        /// after it stay unloaded, and the user sees the raw message and stack trace followed by a
        /// generic message.
        /// </summary>
        private void wholesale_reports_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before the queries, so the report permissions are set even when a later
                // query fails.
                apply_userview();

                string sqry = "select distinct agent_name from sales_agents order by agent_name";
                dbase db = new dbase();
                agent_names = db.return_query_result(sqry);
                sqry = "select branch_name  from branches order by branch_name";
                branches_list = db.return_query_result(sqry);
                sqry = "select company_name from company_info";
                companyName = "";
                ArrayList coy_details = db.return_query_result(sqry);
                // companyName stays empty when company_info has no row or only a blank name; every
                // report receives it as the company_name parameter.
                if (coy_details.Count > 0 && coy_details[0].ToString().Trim() != "") companyName = coy_details[0].ToString();
                sqry = "select distinct bank_name from bank_info order by bank_name";
                bank_names = db.return_query_result(sqry);
                sqry = "select distinct expense_name from expenditures order by expense_name";
                expense_names = db.return_query_result(sqry);
                sqry = "select distinct customer_name from customers order by customer_name";
                customer_names = db.return_query_result(sqry);
                sqry = "select distinct creditor_name from creditors order by creditor_name";
                creditor_names = db.return_query_result(sqry);
                sqry = "select distinct account_name from revenue_alcs order by account_name";
                revenue_names = db.return_query_result(sqry);
                sqry = "select account_name from liability_alcs order by account_name";
                liability_names = db.return_query_result(sqry);
                sqry = "select distinct item_name from stock_track order by item_name";
                sales_items_list = db.return_query_result(sqry);
                sqry = "select distinct category from item_categories order by category";
                item_category_list = db.return_query_result(sqry);
                // The union adds a literal STOCK entry to the asset account names so that stock
                // can be picked like an asset ledger, and the outer order by sorts the combined
                // list.
                sqry = "(select distinct account_name from asset_alcs order by account_name)  union (select 'STOCK' from asset_alcs) order by account_name ";
                asset_names = db.return_query_result(sqry);
                sqry = "select distinct account_name from capital_alcs";
                capital_list = db.return_query_result(sqry);
                sqry = "select sp_fullname from sales_logger order by sp_fullname";
                login_accounts_list = db.return_query_result(sqry);
                // Only active projects are offered for filtering.
                sqry = "select project_name from projects where project_state='active' order by project_name";
                proj_names = db.return_query_result(sqry);
                // "All" goes to index 0 so it is the first choice. The balance and detail helpers
                // compare the trimmed, lower-cased combo text with "all" to decide whether to add
                // a project_name condition.
                proj_names.Insert(0, "All");
                proj_selector_comb.DataSource = proj_names;
            }
            catch (Exception x)
            {

                dbase.msg(x.Message + "\r\n" + x.StackTrace);
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error");

            }
        }

        /// <summary>
        /// Collects, for each granted access code, the access_rpt_radio_name of the matching
        /// AllRights row. That value may hold several radio button names separated by commas.
        /// RadioButtons directly inside report_box are then disabled and re-enabled when their name
        /// appears in any collected entry. The disable/enable passes sit inside the outer loop, so
        /// they repeat once per granted row, and the last pass uses the full list. When GivenRights
        /// has no rows, no button is touched.
        /// </summary>
        private void apply_userview()
        {
            ArrayList permited_access = new ArrayList();
            foreach (DataRow rw in dbase.appDset.Tables["GivenRights"].Rows)
            {
                foreach (DataRow rw1 in dbase.appDset.Tables["AllRights"].Rows)
                {
                    if (rw["access_code"].ToString().Trim() == rw1["access_code"].ToString().Trim())
                    {
                        // Rights with an empty radio name add nothing. The break stops at the
                        // first AllRights row with the same code, so later rows with a duplicate
                        // code are never read.
                        if (rw1["access_rpt_radio_name"].ToString() != "") permited_access.Add(rw1["access_rpt_radio_name"].ToString());
                        break;
                    }
                }
                Type t = (typeof(RadioButton));

                foreach (Control c in report_box.Controls)
                {
                    // The exact type comparison skips classes derived from RadioButton, and
                    // Controls holds only direct children, so buttons nested in inner containers
                    // are left as they are.
                    if (c.GetType() == t) c.Enabled = false;
                }

                foreach (Control c in report_box.Controls)
                {
                    if (c.GetType() == t)
                    {
                        foreach (object o in permited_access)
                        {
                            string[] arr = o.ToString().Split(',');
                            // Names are trimmed and compared with case. For example, the entry
                            // "rbA, rbB" enables controls named rbA and rbB.
                            for (int n = 0; n < arr.Length; n++) if (arr[n].Trim() == c.Name.Trim()) c.Enabled = true;

                        }

                    }
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void report_type_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void indiv_agent_sales_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// account_name is used as a table name. The method runs two SUM queries over
        /// amt_field_name, one for DR rows and one for CR rows, both dated strictly before
        /// upto_date. Transactions on upto_date itself are left out, so load_details (which uses
        /// &gt;= start) lists them instead. Example: DR 500 and CR 200 give 300 for "asset" and
        /// -300 for any other alc_type.
        /// </summary>
        public double get_bal_bf(string account_name, string amt_field_name, string date_fld_name, DateTime upto_date, string alc_type)
        {
            double balance = 0.0, credit_amt = 0.0, debit_amt = 0.0;
            ArrayList results = new ArrayList();
            bool include_prj_condition = false;
            if (proj_selector_comb.Text.ToLower().Trim() != "all") include_prj_condition = true;
            dbase mydb = new dbase();
            // Dates go in as #-delimited yyyy/MM/dd literals. Field and table names are inserted
            // exactly as the caller passes them.
            string sqry = "select sum(" + amt_field_name + ") from " + account_name + " where cr_or_dr='DR' and " + date_fld_name + "<#" + upto_date.Date.ToString("yyyy/MM/dd") + "#";
            // This project filter compares against the lower-cased combo text.
            if (include_prj_condition) sqry += " and project_name='" + proj_selector_comb.Text.ToLower().Replace("'", "''") + "'";
            results = mydb.return_query_result(sqry);
            // SUM over no rows comes back blank, and the amount then stays 0.
            if (results.Count > 0 && results[0].ToString().Trim() != "") debit_amt = double.Parse(results[0].ToString());
            sqry = "select sum(" + amt_field_name + ") from " + account_name + " where cr_or_dr='CR' and " + date_fld_name + "<#" + upto_date.Date.ToString("yyyy/MM/dd") + "#";
            if (include_prj_condition) sqry += " and project_name='" + proj_selector_comb.Text.ToLower().Replace("'", "''") + "'";
            results = mydb.return_query_result(sqry);
            if (results.Count > 0 && results[0].ToString().Trim() != "") credit_amt = double.Parse(results[0].ToString());
            // Only the exact string "asset" is debit-normal; any other value, including a
            // different case, nets credit minus debit.
            if (alc_type == "asset") balance = debit_amt - credit_amt;
            else balance = credit_amt - debit_amt;
            return balance;
        }

        /// <summary>
        /// Works like get_bal_bf but also limits both sums to rows where cond_fld_name equals
        /// cond_value. showCustomerAccount uses it this way for one customer in customers_book.
        /// </summary>
        public double get_particular_bal_bf(string account_name, string amt_field_name, string date_fld_name, DateTime upto_date, string alc_type, String cond_fld_name, String cond_value)
        {
            double balance = 0.0, credit_amt = 0.0, debit_amt = 0.0;
            ArrayList results = new ArrayList();
            bool include_prj_condition = false;
            if (proj_selector_comb.Text.ToLower().Trim() != "all") include_prj_condition = true;
            dbase mydb = new dbase();
            // Doubling single quotes keeps a value that contains an apostrophe inside the SQL
            // string literal. cond_fld_name is not changed.
            cond_value = cond_value.Replace("'", "''");
            string sqry = "select sum(" + amt_field_name + ") from " + account_name + " where cr_or_dr='DR' and " + date_fld_name + "<#" + upto_date.Date.ToString("yyyy/MM/dd") + "# and " + cond_fld_name + " ='" + cond_value + "'";
            // Here the project name is compared as typed, not lower-cased.
            if (include_prj_condition) sqry += " and project_name='" + proj_selector_comb.Text.Replace("'", "''") + "'";
            results = mydb.return_query_result(sqry);
            if (results.Count > 0 && results[0].ToString().Trim() != "") debit_amt = double.Parse(results[0].ToString());
            sqry = "select sum(" + amt_field_name + ") from " + account_name + " where cr_or_dr='CR' and " + date_fld_name + "<#" + upto_date.Date.ToString("yyyy/MM/dd") + "# and " + cond_fld_name + " ='" + cond_value + "'";
            if (include_prj_condition) sqry += " and project_name='" + proj_selector_comb.Text.Replace("'", "''") + "'";
            results = mydb.return_query_result(sqry);
            if (results.Count > 0 && results[0].ToString().Trim() != "") credit_amt = double.Parse(results[0].ToString());
            if (alc_type == "asset") balance = debit_amt - credit_amt;
            else balance = credit_amt - debit_amt;
            return balance;
        }

        /// <summary>
        /// Reads every row of table_name dated from the start_date picker through the end_date
        /// picker, both inclusive and in date order, filtered by project unless "All" is chosen.
        /// Each row is appended to dset.Tables[0] as {date, description, debit, credit}. Any parse
        /// or database error stops the loop and shows a message; rows added before that stay in the
        /// table.
        /// </summary>
        public void load_details(string table_name, string date_fld_name, string amt_fld_name, string descrip_fld_name, DateTime start_dt, DateTime end_dt, DataSet dset)
        {
            try
            {
                bool include_prj_condition = false;
                if (proj_selector_comb.Text.ToLower().Trim() != "all") include_prj_condition = true;
                dbase mydb = new dbase();
                // The column order date, amount, description, cr_or_dr matters, because the split
                // below reads the fields by position 0 to 3.
                string sqry = "select " + date_fld_name + "," + amt_fld_name + "," + descrip_fld_name + ",cr_or_dr from " + table_name + " where " + date_fld_name + ">=#" + start_date.Value.Date.ToString("yyyy/MM/dd") + "# and " + date_fld_name + "<=#" + end_date.Value.Date.ToString("yyyy/MM/dd") + "#";
                if (include_prj_condition) sqry += " and project_name='" + proj_selector_comb.Text.Replace("'", "''") + "'";
                sqry += " order by " + date_fld_name;
                ArrayList results = mydb.return_query_result(sqry);
                object[] arr1;
                foreach (object ob in results)
                {
                    string[] arr = ob.ToString().Split(',');
                    // A case-insensitive "dr" puts the amount in the debit column; any other value
                    // puts it in the credit column.
                    if (arr[3].ToLower() == "dr")
                    {
                        // The target table's column order is date, description, debit, credit, the
                        // same as the b/f row built in showCustomerAccount.
                        arr1 = new object[] { DateTime.Parse(arr[0]), arr[2], double.Parse(arr[1]), 0 };
                    }
                    else arr1 = new object[] { DateTime.Parse(arr[0]), arr[2], 0, double.Parse(arr[1]) };
                    dset.Tables[0].Rows.Add(arr1);
                }
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error");

            }
        }

        /// <summary>
        /// Selects balance_col_name from every row of table_name, with no date or project filter.
        /// Each result goes through the same date/description/debit/credit mapping as load_details
        /// before being appended to dset.Tables[0].
        /// </summary>
        public void load_current_balance(string table_name, string balance_col_name, DataSet dset)
        {
            try
            {
                dbase mydb = new dbase();
                string sqry = "select " + balance_col_name + " from " + table_name;
                ArrayList results = mydb.return_query_result(sqry);
                object[] arr1;
                foreach (object ob in results)
                {
                    string[] arr = ob.ToString().Split(',');
                    if (arr[3].ToLower() == "dr")
                    {
                        arr1 = new object[] { DateTime.Parse(arr[0]), arr[2], double.Parse(arr[1]), 0 };
                    }
                    else arr1 = new object[] { DateTime.Parse(arr[0]), arr[2], 0, double.Parse(arr[1]) };
                    dset.Tables[0].Rows.Add(arr1);
                }
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error");

            }
        }

        /// <summary>
        /// Works like load_details with one more equality condition on cond_fld_name. It fills the
        /// movements of one party's ledger after the b/f row has been added.
        /// </summary>
        public void load_particular_details(string table_name, string date_fld_name, string amt_fld_name, string descrip_fld_name, DateTime start_dt, DateTime end_dt, DataSet dset, String cond_fld_name, String cond_value)
        {
            try
            {
                bool include_prj_condition = false;
                if (proj_selector_comb.Text.ToLower().Trim() != "all") include_prj_condition = true;
                dbase mydb = new dbase();
                cond_value = cond_value.Replace("'", "''");
                // cond_value was quote-escaped above; the field name is inserted as given.
                string sqry = "select " + date_fld_name + "," + amt_fld_name + "," + descrip_fld_name + ",cr_or_dr from " + table_name + " where " + date_fld_name + ">=#" + start_date.Value.Date.ToString("yyyy/MM/dd") + "# and " + date_fld_name + "<=#" + end_date.Value.Date.ToString("yyyy/MM/dd") + "# and " + cond_fld_name + "='" + cond_value + "'";
                if (include_prj_condition) sqry += " and project_name='" + proj_selector_comb.Text.Replace("'", "''") + "'";
                sqry += " order by " + date_fld_name;
                ArrayList results = mydb.return_query_result(sqry);
                object[] arr1;
                foreach (object ob in results)
                {
                    string[] arr = ob.ToString().Split(',');
                    if (arr[3].ToLower() == "dr")
                    {
                        arr1 = new object[] { DateTime.Parse(arr[0]), arr[2], double.Parse(arr[1]), 0 };
                    }
                    else arr1 = new object[] { DateTime.Parse(arr[0]), arr[2], 0, double.Parse(arr[1]) };
                    dset.Tables[0].Rows.Add(arr1);
                }
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error");

            }
        }

        /// <summary>
        /// Lists bounced cheques dated between the two pickers; between includes both ends, and no
        /// project filter is applied. The method has no try block, so a query or parse error goes
        /// to the caller. The dataset is shown in a modal report with the company name.
        /// </summary>
        public void display_bounced_cheques()
        {
            dbase db = new dbase();
            string sqry = "select trans_date,invoice_no,customer_name,amount,cheque_no,bank_name from " +
                " bounced_cheques where trans_date between #" + start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" +
                end_date.Value.Date.ToString("yyyy/MM/dd") + "#";
            // The code splits each row from return_query_result2 on '$', and the six fields follow
            // the select order: date, invoice, customer, amount, cheque number, bank.
            ArrayList results = db.return_query_result2(sqry);
            bounced_chqs_dset ds = new bounced_chqs_dset();
            foreach (object ob in results)
            {
                string[] arr = ob.ToString().Split('$');
                object[] arr1 = new object[] { DateTime.Parse(arr[0]), arr[1], arr[2], double.Parse(arr[3]), arr[4], arr[5] };
                ds.bounced_chqs_table.Rows.Add(arr1);
            }
            bounced_cheque_report_frm frm = new bounced_cheque_report_frm();
            frm.bounced_cheques1.SetDataSource(ds);
            frm.bounced_cheques1.SetParameterValue("company_name", companyName);
            frm.ShowDialog();
        }

        /// <summary>
        /// Prices qty first-in-first-out from the costInfo table already in dset, without changing
        /// its quantities. Example: rows 10 @ 2.0 and 5 @ 3.0 with qty 12 give 10*2 + 2*3 = 26. If
        /// qty is more than the stock in the table, the result is the value of all rows. A missing
        /// costInfo table throws, which is reported here, and 0 is returned.
        /// </summary>
        public double getCOSasAt2(double qty, string itemName, String tdate)
        {
            double totalCOS = 0.0;
            try
            {
                foreach (DataRow rw in dset.Tables["costInfo"].Rows)
                {
                    // When a row holds at least the remaining quantity, only that remainder is
                    // priced at the row's unit cost and the loop stops. Otherwise the whole row is
                    // priced and its quantity is taken off what is still needed.
                    if (double.Parse(rw["Qty"].ToString()) >= qty)
                    {
                        totalCOS += double.Parse(rw["UC"].ToString()) * qty;
                        break;
                    }
                    else
                    {
                        totalCOS += double.Parse(rw["Qty"].ToString()) * double.Parse(rw["UC"].ToString());
                        qty -= double.Parse(rw["Qty"].ToString());
                    }
                }
            }
            catch (Exception x)
            {
                dbase.msg(x.Message + "\r\n" + x.StackTrace);
            }
            return totalCOS;
        }

        /// <summary>
        /// Self-contained first-in-first-out cost. It builds a local table of purchase lines for
        /// the item in purchase_id order, removes the quantity sold before tdate from the oldest
        /// lines, then prices qty from what remains. Form state is not touched. tdate is put
        /// between # as given, so callers must pass a date string the database accepts, such as
        /// yyyy/MM/dd. An item with no purchases returns 0.
        /// </summary>
        public static double getCOSasAt(double qty, string itemName, String tdate)
        {
            double totalCOS = 0.0;
            dbase db = new dbase();
            try
            {
                string sqry = "";
                DataTable dt = new DataTable();
                dt.Columns.Add("Qty", typeof(double));
                dt.Columns.Add("UC", typeof(double));
                dt.Rows.Clear();
                sqry = "select quantity,unit_cost from purchase_details where item_name='" + itemName.Replace("'", "''") + "' order by purchase_id";
                ArrayList results = db.return_query_result(sqry);
                if (results.Count > 0)
                {
                    for (int n = 0; n < results.Count; n++)
                    {
                        string[] arr = results[n].ToString().Split(',');
                        object[] al = { double.Parse(arr[0]), double.Parse(arr[1]) };
                        dt.Rows.Add(al);
                    }
                    // Now delete purchases
                    // First, determine qty of stock disposed as at given date.

                    double stockDispAsAt = 0.0; // Stock disposed as at given date
                    // Sales count when their invoice's trans_date is strictly before tdate; sales
                    // on tdate itself are not treated as disposed.
                    sqry = "select sum(quantity) from customer_sales_details where item_name='" + itemName.Replace("'", "''") + "' and invoice_no in (select invoice_no from customer_sales where trans_date<#" + tdate + "#)";
                    results = db.return_query_result(sqry);
                    if (results.Count > 0 && results[0].ToString().Trim() != "") stockDispAsAt = double.Parse(results[0].ToString());
                    // delete stock disposed
                    foreach (DataRow rw in dt.Rows)
                    {
                        if (double.Parse(rw["Qty"].ToString()) >= stockDispAsAt)
                        {
                            rw["Qty"] = double.Parse(rw["Qty"].ToString()) - stockDispAsAt;
                            break;
                        }
                        else
                        {
                            stockDispAsAt -= double.Parse(rw["Qty"].ToString());
                            rw["Qty"] = 0;
                        }
                    }
                    // Now determine COS
                    foreach (DataRow rw in dt.Rows)
                    {
                        // Zeroed rows add nothing. Continuing the example, qty 2 skips the empty
                        // first row and takes 2 from the row of 3, at that row's unit cost.
                        if (double.Parse(rw["Qty"].ToString()) >= qty)
                        {
                            totalCOS += double.Parse(rw["UC"].ToString()) * qty;
                            break;
                        }
                        else
                        {
                            totalCOS += double.Parse(rw["Qty"].ToString()) * double.Parse(rw["UC"].ToString());
                            qty -= double.Parse(rw["Qty"].ToString());
                        }
                    }
                }
                dt.Rows.Clear();
            }
            catch (Exception x)
            {
                dbase.msg(x.Message + "\r\n" + x.StackTrace);
            }
            return totalCOS;
        }

        /// <summary>
        /// Same first-in-first-out steps as getCOSasAt, with two differences. The working table
        /// becomes the form's resultTable and the only table in dset. Pricing also reduces row
        /// quantities, so costInfo afterwards holds the stock left after this sale, and a later
        /// getCOSasAt2 call prices from those reduced quantities.
        /// </summary>
        double getCOS(double qty, string itemName, String sdate, dbase db)
        {
            double totalCOS = 0.0;
            double stockDispAsAt=0.0; // Stock disposed as at given date
            try
            {
                string sqry = "";
                sqry = "select quantity as Qty,unit_cost as UC from purchase_details where item_name='" + itemName.Replace("'", "''") + "' order by purchase_id";
                ArrayList results = db.return_query_result(sqry);
                resultTable = new DataTable();
                resultTable.TableName = "costInfo";
                resultTable.Columns.Add("Qty", typeof(double));
                resultTable.Columns.Add("UC", typeof(double));
                // Clearing dset first makes costInfo its only table, and Tables[0] then refers to
                // it.
                dset.Tables.Clear();
                dset.Tables.Add(resultTable);
                foreach (string st in results)
                {
                    string[] arr = st.Split(',');
                    // The Qty and UC columns are typed double, so the text values are converted
                    // when the row is added. A non-numeric value throws and is reported in the
                    // catch below.
                    object[] al = { arr[0], arr[1] };
                    resultTable.Rows.Add(al);
                }
                // Now delete purchases
                // First, determine qty of stock disposed as at given date.


                sqry = "select sum(quantity) from customer_sales_details where item_name='" + itemName.Replace("'", "''") + "' and invoice_no in (select invoice_no from customer_sales where trans_date<#" + sdate + "#)";
                results = db.return_query_result(sqry);
                if (results.Count > 0 && results[0].ToString().Trim() != "") stockDispAsAt = double.Parse(results[0].ToString());
                // delete stock disposed
                foreach (DataRow rw in dset.Tables["costInfo"].Rows)
                {
                    if (double.Parse(rw["Qty"].ToString()) >= stockDispAsAt)
                    {
                        rw["Qty"] = double.Parse(rw["Qty"].ToString()) - stockDispAsAt;
                        break;
                    }
                    else
                    {
                        stockDispAsAt -= double.Parse(rw["Qty"].ToString());
                        rw["Qty"] = 0;
                    }
                }
                // Now determine COS
                foreach (DataRow rw in dset.Tables["costInfo"].Rows)
                {
                    if (double.Parse(rw["Qty"].ToString()) >= qty)
                    {
                        totalCOS += qty * double.Parse(rw["UC"].ToString());
                        // Taking the sold quantity off the row here is what sets this overload
                        // apart from getCOSasAt, which leaves its table unchanged.
                        rw["Qty"] = double.Parse(rw["Qty"].ToString()) - qty;
                        break;
                    }
                    else
                    {
                        totalCOS += double.Parse(rw["Qty"].ToString()) * double.Parse(rw["UC"].ToString());
                        qty -= double.Parse(rw["Qty"].ToString());
                        rw["Qty"] = 0;
                    }
                }
            }
            catch (Exception x)
            {
                dbase.msg(x.Message + System.Environment.NewLine + x.StackTrace);
            }
            return totalCOS;
        }

        /// <summary>
        /// Loads every purchase line of the item, in purchase_id order, with Qty, UC, purchase id
        /// and purchase date. The date comes from a separate query on purchases for each line. The
        /// table also replaces dset's tables. On any error a message is shown and the partly filled
        /// table is returned. getItemStatement stops counting opening stock at the first row dated
        /// on or after its start date.
        /// </summary>
        DataTable getPurchaseDataTable(string itemName, dbase db)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqry = "";
                sqry = "select quantity as Qty,unit_cost as UC, purchase_id as PID from purchase_details where item_name='" + itemName.Replace("'", "''") + "' order by purchase_id";
                ArrayList results = db.return_query_result(sqry);
                dt.TableName = "costInfo";
                dt.Columns.Add("Qty", typeof(double));
                dt.Columns.Add("UC", typeof(double));
                dt.Columns.Add("PID", typeof(int));
                dt.Columns.Add("TDATE", typeof(DateTime));
                dset.Tables.Clear();
                dset.Tables.Add(dt);
                foreach (string st in results)
                {
                    string[] arr1 = st.Split(',');                    
                    sqry = "select purchase_date from purchases where purchase_id=" + arr1[2];
                    // Indexing [0] throws when no purchases row matches the id, and control then
                    // goes to the catch.
                    DateTime tdate = DateTime.Parse(db.return_query_result(sqry)[0].ToString());
                    object[] arr = { arr1[0], arr1[1], arr1[2],tdate };
                    dt.Rows.Add(arr);
                }
            }
            catch (Exception)
            {
                dbase.msg("Error loading purchase details.", "Error");
            }
            return dt;
        }
        /// <summary>
        /// Give a data table containing purchase details plus purchases dates can be used to calculate cost of goods sold as at a give date
        /// </summary>
        /// <param name="purchaseDetailsTable"></param>
        /// <param name="qty"></param>
        /// <returns></returns>
        double getCOS(DataTable purchaseDetailsTable, double qty)
        {
            
            // Prices qty first-in-first-out and consumes it from the passed table in place, so
            // repeated calls carry on from where the last one stopped. Example: rows 10 @ 2 and 5
            // @ 3 with qty 12 return 26 and leave quantities 0 and 3. If qty is more than the
            // stock left, every row is zeroed and the shortfall adds no cost.
            double totalCOS = 0.0;
            foreach (DataRow rw in purchaseDetailsTable.Rows)
            {
                // Negative quantities are skipped as well.
                if (double.Parse(rw["Qty"].ToString()) <= 0) continue; // skip if qty is 0
                if (double.Parse(rw["Qty"].ToString()) >= qty)
                {
                    totalCOS += qty * double.Parse(rw["UC"].ToString());
                    rw["Qty"] = double.Parse(rw["Qty"].ToString()) - qty;
                    break;
                }
                else
                {
                    totalCOS += double.Parse(rw["Qty"].ToString()) * double.Parse(rw["UC"].ToString());
                    qty -= double.Parse(rw["Qty"].ToString());
                    rw["Qty"] = 0;
                }
            }
            return totalCOS;
        }

        /// <summary>
        /// Prices qty from purchase lines whose invoice belongs to a purchase dated before the
        /// start_date picker. Row quantities are not changed. The result is 0 when there are no
        /// such purchases or when an error is reported.
        /// </summary>
        double getCOS(double qty, string itemName, dbase db)
        {
            double totalCOS = 0.0;
            try
            {
                string sqry = "";
                string st;
                sqry = "select invoice_no from purchases where purchase_date<#" + start_date.Value.Date.ToString("yyyy/MM/dd") + "# order by purchase_date";
                ArrayList results = db.return_query_result(sqry);
                if (results.Count > 0)
                {
                    // Builds a quoted IN list from the invoice numbers; for example, A1 and A2
                    // become ('A1','A2'). The Count > 0 check above ensures that results[Count-1]
                    // exists.
                    st = "('";
                    for (int n = 0; n < results.Count - 1; n++)
                    {
                        st = st + results[n].ToString() + "','";
                    }
                    st = st + results[results.Count - 1].ToString() + "')";
                    sqry = "select quantity as Qty,unit_cost as UC from purchase_details where invoice_no in " + st + " and item_name='" + itemName.Replace("'", "''") + "'";
                    results = db.return_query_result(sqry);
                    resultTable = new DataTable();
                    resultTable.TableName = "costInfo";
                    resultTable.Columns.Add("Qty", typeof(double));
                    resultTable.Columns.Add("UC", typeof(double));
                    dset.Tables.Clear();
                    dset.Tables.Add(resultTable);
                    foreach (string st1 in results)
                    {
                        string[] arr = st1.Split(',');
                        object[] al = { arr[0], arr[1] };
                        resultTable.Rows.Add(al);
                    }


                    // Tables[0] is the resultTable added just above, because dset was cleared
                    // first.
                    foreach (DataRow rw in dset.Tables[0].Rows)
                    {
                        if (double.Parse(rw["Qty"].ToString()) >= qty)
                        {
                            totalCOS += double.Parse(rw["UC"].ToString()) * qty;
                            break;
                        }
                        else
                        {
                            totalCOS += double.Parse(rw["Qty"].ToString()) * double.Parse(rw["UC"].ToString());
                            qty -= double.Parse(rw["Qty"].ToString());
                        }
                    }
                }
            }
            catch (Exception x)
            {
                dbase.msg(x.Message + System.Environment.NewLine + x.StackTrace);
            }
            return totalCOS;
        }

        /// <summary>
        /// Shows one customer's ledger for the picked period. The b/f balance treats customers_book
        /// as an asset, so a positive balance is a debit and goes in the debit column. A negative
        /// balance is flipped into the credit column; for example, -150 is shown as credit 150. The
        /// period's movements are then appended after it.
        /// </summary>
        public void showCustomerAccount()
        {
            alc_content_dset ds = new alc_content_dset();
            double bal_bf = get_particular_bal_bf("customers_book", "amount", "trans_date", start_date.Value.Date, "asset", "customer_name", id_combo.Text);
            object[] arr1;
            if (bal_bf >= 0)
            {
                arr1 = new object[] { start_date.Value.Date, "Balance blf", bal_bf, 0 };
                ds.alc_content_tbl.Rows.Add(arr1);
            }
            else
            {
                arr1 = new object[] { start_date.Value.Date, "Balance blf", 0, (bal_bf * -1) };
                ds.alc_content_tbl.Rows.Add(arr1);
            }
            // load_particular_details writes to the dataset's first table. The b/f row and the
            // movements share one table only when alc_content_tbl is that first table.
            load_particular_details("customers_book", "trans_date", "amount", "description", start_date.Value.Date, end_date.Value.Date, ds, "customer_name", id_combo.Text);
            customers_alc_report_frm frm = new customers_alc_report_frm();
            frm.customers_alc1.SetDataSource(ds);
            frm.customers_alc1.SetParameterValue("customer_name", id_combo.Text);
            frm.customers_alc1.SetParameterValue("company_name", companyName);
            frm.customers_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
            frm.ShowDialog();
        }
        /// <summary>
        /// Builds a quantity-and-cost statement for one item over a period. The order of steps
        /// matters because every getCOS call consumes purchasesTable in place. Sales before the
        /// start date are consumed first. Opening stock is then counted and priced. After that,
        /// in-period sales and purchases are merged by date, each sale priced first-in-first-out
        /// from what remains. quantityBalance ends as opening quantity plus purchases minus sales;
        /// valueBal ends as opening cost plus purchase cost minus the cost of each sale.
        /// </summary>
        void getItemStatement(string itemName, DateTime startDate, DateTime endDate)
        {
            item_statement_dset ds = new item_statement_dset();
            try
            {
                dbase db = new dbase();
                double COSsas = 0.0;
                double dispQty = 0.0;
                int sno = 1;
                double quantityBalance = 0.0;
                double valueBal = 0.0;
                DataTable purchasesTable = getPurchaseDataTable(itemName, db);
                // Determine qty of stock disposed to date
                string sqry = "select sum(quantity) from customer_sales_details where item_name='" + itemName.Replace("'", "''") + "' and invoice_no in (select invoice_no from customer_sales where trans_date < #"
                    + startDate.Date.ToString("yyyy/MM/dd") + "#)";
                ArrayList results = db.return_query_result(sqry);
                // A blank SUM means nothing was sold before the period, so nothing is consumed.
                dispQty = results[0].ToString().Trim()==""?0.0: double.Parse(results[0].ToString());
                // delete purchases that have been disposed off to date.
                getCOS(purchasesTable,dispQty);
                DateTime dt = end_date.Value.Date;
                // Determine initial stock balance
                double stockBal = 0.0;
                foreach (DataRow rw in purchasesTable.Rows)
                {
                    // Counts the remaining quantity of lines dated before startDate, stopping at
                    // the first line that is not.
                    if (DateTime.Parse(rw["TDATE"].ToString()) < startDate)
                    {                        
                        stockBal += double.Parse(rw["Qty"].ToString());
                        
                    }
                    else
                    {
                       break;
                    }
                }
                quantityBalance+=stockBal;
                // Pricing the opening quantity also takes it out of purchasesTable, so the
                // in-period sales are priced from the lines left after it.
                COSsas = getCOS(purchasesTable,stockBal);
                valueBal += COSsas;
                object[] arr1 = { sno, startDate.Date.ToString("yyyy/MM/dd"), "Balance B/f ", stockBal, COSsas, 0, 0 };
                ds.statementTable.Rows.Add(arr1);
                sno++;
                // Add sales
                sqry = "select quantity,net_cost,customer_name,trans_date from customer_sales A, customer_sales_details B where A.trans_date between#"
                     + startDate.Date.ToString("yyyy/MM/dd") + "# and #" + endDate.Date.ToString("yyyy/MM/dd") + "# and B.item_name='" + itemName.Replace("'", "''")
                    + "' and  A.sales_id = B.sales_id order by A.trans_date";
                ArrayList sales = db.return_query_result(sqry);
                DataTable dt1 = new DataTable();
                dt1.TableName = "saleslist";
                dt1.Columns.Add("Qty", typeof(double));
                dt1.Columns.Add("SalesValue", typeof(double));
                dt1.Columns.Add("Customer", typeof(string));
                dt1.Columns.Add("TDATE", typeof(DateTime));
                foreach (string st in sales)
                {
                    string[] arr = st.Split(',');
                    arr1 = new object[] { arr[0], arr[1], arr[2], DateTime.Parse(arr[3]) };
                    dt1.Rows.Add(arr1);
                    // Sales only lower the quantity balance here; their cost is taken off valueBal
                    // when each sale is priced.
                    quantityBalance -= double.Parse(arr[0]);
                }

                // Now add purchases to a data table
                sqry = "select quantity,net_cost,supplier_name,purchase_date from purchases A, purchase_details B where A.purchase_date between #"
                    + startDate.Date.ToString("yyyy/MM/dd") + "# and #" + endDate.Date.ToString("yyyy/MM/dd") + "# and B.item_name='" + itemName.Replace("'", "''")
                    + "' and A.purchase_id = B.purchase_id order by A.purchase_date";
                ArrayList purchases = db.return_query_result(sqry);
                DataTable dtpurchases = new DataTable();
                dtpurchases.TableName = "purchaselist";
                dtpurchases.Columns.Add("Qty", typeof(double));
                dtpurchases.Columns.Add("Cost", typeof(double));
                dtpurchases.Columns.Add("Supplier", typeof(string));
                dtpurchases.Columns.Add("TDATE", typeof(DateTime));
                foreach (string st in purchases)
                {
                    string[] arr = st.Split(',');
                    arr1 = new object[] { arr[0], arr[1], arr[2], DateTime.Parse(arr[3]) };
                    dtpurchases.Rows.Add(arr1);
                    quantityBalance += double.Parse(arr[0]);
                    valueBal += double.Parse(arr[1]);
                }
                DateTime tdate;
                foreach (DataRow rw in dtpurchases.Rows)
                {
                    tdate = DateTime.Parse(rw["TDATE"].ToString());
                    // process sales that occured b4 time of purchase
                    while (dt1.Rows.Count > 0)
                    {
                        DataRow srw = dt1.Rows[0];
                        DateTime sdate = DateTime.Parse(srw["TDATE"].ToString());
                        if (sdate < tdate)
                        {
                            COSsas = getCOS(purchasesTable, double.Parse(srw["Qty"].ToString()));
                            // Each sale row's margin is the sale value minus its
                            // first-in-first-out cost.
                            arr1 = new object[] { sno, srw["TDATE"].ToString(), "Sales to " + srw["Customer"].ToString(), srw["Qty"].ToString(), COSsas, srw["SalesValue"].ToString(), double.Parse(srw["SalesValue"].ToString()) - COSsas };
                            ds.statementTable.Rows.Add(arr1);
                            sno++;
                            // These rows were added without AcceptChanges, so they are in the
                            // Added state; Delete removes them from the collection outright, and
                            // Rows[0] moves to the next sale.
                            dt1.Rows[0].Delete();
                            valueBal -= COSsas;
                            continue;
                        }
                        else break;
                    }
                    // Now process purchase
                    arr1 = new object[] { sno, rw["TDATE"].ToString(), "Purchase from " + rw["Supplier"].ToString(), rw["Qty"].ToString(), rw["Cost"].ToString(), 0, 0 };
                    ds.statementTable.Rows.Add(arr1);
                    sno++;
                }
                // Now do remain sales
                foreach (DataRow srw in dt1.Rows)
                {
                    COSsas = getCOS(purchasesTable, double.Parse(srw["Qty"].ToString()));
                    arr1 = new object[] { sno, srw["TDATE"].ToString(), "Sales to " + srw["Customer"].ToString(), srw["Qty"].ToString(), COSsas, srw["SalesValue"].ToString(), double.Parse(srw["SalesValue"].ToString()) - COSsas };
                    ds.statementTable.Rows.Add(arr1);
                    sno++;
                    valueBal -= COSsas;
                }
                // The view is sorted on the statement table's Date column and copied with ToTable,
                // so the report receives the rows in that order.
                ds.statementTable.DefaultView.Sort = "Date";
                DataTable dt3 = ds.statementTable.DefaultView.ToTable();
                item_statement_rpt_frm frm = new item_statement_rpt_frm();
                frm.item_statement_rpt1.SetDataSource(dt3);
                frm.item_statement_rpt1.SetParameterValue("item_name", itemName);
                frm.item_statement_rpt1.SetParameterValue("start_date", startDate.Date.ToString("yyyy/MM/dd"));
                frm.item_statement_rpt1.SetParameterValue("end_date", endDate.Date.ToString("yyyy/MM/dd"));
                frm.item_statement_rpt1.SetParameterValue("net_quantity", quantityBalance);
                frm.item_statement_rpt1.SetParameterValue("net_cost", valueBal);
                // Show makes this report modeless, while the other reports open with ShowDialog.
                frm.Show();

            }
            catch (Exception x)
            {
                // Any failure shows a generic message and then the stack trace. No report is
                // opened.
                dbase.msg("Unexpected error occured.", "Error");
                dbase.msg("Error : " + x.StackTrace, x.Message);
            }
        }
    }
}
