/*
 * Builds and shows one report for the option ticked on main_reports. It checks that some option is
 * ticked and that the dates are in order, then runs the first matching branch of a long if/else
 * chain. Most branches query the database, split each returned row string into a typed dataset,
 * bind it to a Crystal Reports document and set parameters such as companyName and the project
 * combo text. Ledger-style branches first add a brought-forward row from get_bal_bf or
 * get_particular_bal_bf, then append period rows with load_details or load_particular_details.
 * id_combo supplies whatever account, agent, customer, branch, count or category a report needs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace salesperson
{
    public partial class main_reports : Form
    {
        /// <summary>
        /// Validation runs before the try block, so its early returns happen before the cursor
        /// changes. Inside the try, the else-if order sets priority: if several options are ticked,
        /// only the earliest branch below runs and the other ticked options are ignored. Each
        /// branch builds its own dataset and report form, so nothing is shared between branches
        /// except the query and amt locals and the date pickers.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Rejects the click when no report option is ticked. Any option added to the chain
            // below must also be added to this condition. Otherwise ticking only that option would
            // still be stopped here by the "No Report Selected" message.
            if (bank_account_details.Checked == false &&
                this.bounced_cheques.Checked == false &&
                cash_alc_dtls.Checked == false &&
                creditors_alc_dtls.Checked == false &&
                debtors_alc_details.Checked == false &&
                purchases_detailed.Checked == false &&
                sales_detailed.Checked == false &&
                return_inwards_details.Checked == false &&
                return_outward_detailed.Checked == false &&
                expenses_chx.Checked == false &&
                particular_creditor_chx.Checked == false &&
                particular_debtor_chx.Checked == false &&
                particular_expense_chx.Checked == false &&
                particular_bank_chx.Checked == false &&
                aging_analysis_chx.Checked == false &&
                categorized_sales_chx.Checked == false &&
                unit_sales_chx.Checked == false &&
                agents_sales_chx.Checked == false &&
                particular_agent_chx.Checked == false &&
                top_sales_chx.Checked == false &&
                particular_agent_categorized_sl_chx.Checked == false &&
                particular_agent_unit_sl_chx.Checked == false &&
                customer_balances_chx.Checked == false &&
                customer_sales_summary_chx.Checked == false &&
                stock_value_chx.Checked == false &&
                revenue_chx.Checked == false &&
                particular_revenue_chx.Checked == false &&
                liability_chx.Checked == false &&
                particular_liability_chx.Checked == false &&
                current_liability_chx.Checked == false &&
                non_current_liabililty_chx.Checked == false &&
                asset_alc_chx.Checked == false &&
                particular_asset_chx.Checked == false &&
                current_asset_chx.Checked == false &&
                non_current_asset_chx.Checked == false &&
                item_statement_chx.Checked == false &&
                capital_alc_chx.Checked == false &&
                particular_capital_alc_chx.Checked == false &&
                customer_sales_detail_chx.Checked == false &&
                creditor_purchase_detail_chx.Checked == false &&
                net_sales_chx.Checked == false &&
                cash_sales_chx.Checked == false &&
                trial_balance_chx.Checked == false &&
                sales_by_user_acc_chx.Checked == false &&
                price_list_chx.Checked == false &&
                branch_stock_chx.Checked == false &&
                particular_agent_activity_chx.Checked == false &&
                mini_pand.Checked == false &&
                credit_sales_chx.Checked == false &&
                stock_state_as_at_chx.Checked == false &&
                unit_sales_by_qty_chx.Checked == false &&
                unit_sales_by_amt_chx.Checked == false &&
                branch_account_chx.Checked == false &&
                stock_cost_chx.Checked == false &&
                branch_sales_chx.Checked==false
                )
            {
                dbase.msg("Please select a report before proceeding.", "No Report Selected", MsgBoxStyle.Exclamation);
                return;
            }
            // Only the date parts are compared, so equal start and end dates pass and give a
            // one-day range. The time of day on either picker has no effect. Reports that use only
            // start_date, such as trial balance, stock state and stock cost, are still blocked
            // when start is later than end.
            if (start_date.Value.Date > end_date.Value.Date)
            {
                dbase.msg("Start Date must be earlier than End Date.", "Invalid Operation", MsgBoxStyle.Exclamation);
                return;
            }
            try
            {
                // The wait cursor is set on this form. Branches that open their report with
                // ShowDialog block this handler until the report window closes, so the wait cursor
                // lasts that long. Branches that use Show return at once.
                Cursor = Cursors.WaitCursor;
                // query and amt are shared by many branches. Each branch assigns them before
                // reading them, so no value carries over from one branch to another.
                string query = "";
                double amt = 0;
                // The branch order starts here. branch_sales_chx is tested first, so it takes
                // priority over every other ticked option.
                if (branch_sales_chx.Checked)
                {
                    // id_combo.Text is passed unchanged as the third argument, together with the
                    // two dates with their time parts dropped.
                    display_unit_sales_branch(start_date.Value.Date, end_date.Value.Date, id_combo.Text);
                }
                else if (cash_alc_dtls.Checked)
                {
                    // Rows go into alc_content_tbl by position: date, description, third-column
                    // amount, fourth-column amount. Every row added in this file and by the load
                    // helpers uses that order, so it must match the table's column order.
                    alc_content_dset dset = new alc_content_dset();
                    // get_bal_bf is given the table, amount column, date column, start date and
                    // the 'asset' side. The sign of the result picks which amount column the
                    // opening row uses.
                    amt = get_bal_bf("cash_book", "amount", "trans_date", start_date.Value.Date, "asset");
                    // Asset-side books put a positive brought-forward amount in the third column
                    // and a negative one, made positive, in the fourth. Example: amt = 1200 gives
                    // {start, "Balance blf", 1200, 0}, and amt = -350 gives {start, "Balance blf",
                    // 0, 350}. Zero takes the first case and gives 0 in both columns.
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    // The period's cash_book rows are appended after the opening row, so the
                    // brought-forward line is always the first row. The fourth argument is the
                    // column expression used as each row's description.
                    load_details("cash_book", "trans_date", "amount", "description", start_date.Value.Date, end_date.Value.Date, dset);
                    cash_alc_report_frm pfr = new cash_alc_report_frm();
                    // The data source is bound first and the parameters are set afterwards.
                    // Parameter names such as company_name and project_name must match those
                    // defined in the report.
                    pfr.cash_alc1.SetDataSource(dset);
                    pfr.cash_alc1.SetParameterValue("company_name", companyName);
                    pfr.cash_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    // ShowDialog blocks here until the user closes the report window.
                    pfr.ShowDialog();
                }
                else if (bank_account_details.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // This branch follows the same pattern as the cash account, over bank_book
                    // with the asset-side opening row.
                    amt = get_bal_bf("bank_book", "amount", "trans_date", start_date.Value.Date, "asset");
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    // The description joins bank_name and description with ' -- ', so rows from
                    // different banks can be told apart in the combined bank account.
                    load_details("bank_book", "trans_date", "amount", "bank_name+' -- '+description", start_date.Value.Date, end_date.Value.Date, dset);
                    bank_alc_report_frm pfr = new bank_alc_report_frm();
                    pfr.bank_alc1.SetDataSource(dset);
                    pfr.bank_alc1.SetParameterValue("company_name", companyName);
                    pfr.bank_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (customer_balances_chx.Checked)
                {
                    // There is no date filter here. The report lists every customer's stored
                    // account_balance as it is now, sorted by name, and the chosen dates are
                    // ignored.
                    query = "select customer_name,account_balance from customers order by customer_name";
                    dbase dbs = new dbase();
                    // return_query_result2 returns one string per row, with the columns joined by
                    // '$', and the split below relies on that. A '$' inside a customer name would
                    // shift the values into the wrong columns.
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    customer_balances_dt dset = new customer_balances_dt();
                    foreach (object s in result)
                    {
                        string[] run = s.ToString().Split(new char[] { '$' });
                        // The two split pieces are added as strings, in name-then-balance order.
                        object[] row = { run[0], run[1] };
                        dset.customer_balances_tbl.Rows.Add(row);
                    }
                    customer_balances_rpt pfr = new customer_balances_rpt();
                    pfr.customer_balances1.SetDataSource(dset);
                    pfr.customer_balances1.SetParameterValue("company_name", companyName);
                    pfr.ShowDialog();
                }
                else if (item_statement_chx.Checked)
                {
                    // The full DateTime values, time of day included, are passed here. Most other
                    // branches pass only .Date.
                    getItemStatement(id_combo.Text, start_date.Value, end_date.Value);

                }
                else if (customer_sales_summary_chx.Checked)
                {
                    // Sales in the range are grouped by customer. The second sum adds discount
                    // back onto grand_cost: for example, grand_cost 900 with discount 100 gives
                    // 1000 in the third column. Dates are written as yyyy/MM/dd between '#' marks,
                    // the Access date-literal form, and BETWEEN includes both end dates.
                    query = "select customer_name, sum(grand_cost),sum(grand_cost+discount) from customer_sales where trans_date between #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") +
                        "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") +
                        "# group by customer_name";
                    dbase dbs = new dbase();
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    customer_sales_summary dset = new customer_sales_summary();
                    foreach (object s in result)
                    {
                        string[] run = s.ToString().Split(new char[] { '$' });
                        object[] row = { run[0], run[1], run[2] };
                        dset.customer_sales_summary_tbl.Rows.Add(row);
                    }
                    customer_sales_summary_rep_form pfr = new customer_sales_summary_rep_form();
                    pfr.customer_sales_summary_rpt1.SetDataSource(dset);
                    // The period parameters are passed as yyyy/MM/dd strings, not as date values.
                    pfr.customer_sales_summary_rpt1.SetParameterValue("start_date", start_date.Value.Date.ToString("yyyy/MM/dd"));
                    pfr.customer_sales_summary_rpt1.SetParameterValue("end_date", end_date.Value.Date.ToString("yyyy/MM/dd"));
                    pfr.customer_sales_summary_rpt1.SetParameterValue("company_name", companyName);
                    pfr.ShowDialog();
                }
                else if (stock_value_chx.Checked)
                {
                    // DialogResult.Yes.ToString() is "Yes". Answering Yes keeps items with zero
                    // quantity, and answering No adds the quantity>0 filter.
                    if (MessageBox.Show("Show Zero Quantities?", "Show Zeros", MessageBoxButtons.YesNo).ToString() == "Yes")
                        query = "select item_name,quantity,quantity*retail_price from stock_track order by item_name";
                    else
                        query = "select item_name,quantity,quantity*retail_price from stock_track where quantity>0 order by item_name";
                    dbase dbs = new dbase();
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    stock_value_dset dset = new stock_value_dset();
                    foreach (object s in result)
                    {
                        string[] run = s.ToString().Split(new char[] { '$' });
                        object[] row = { run[0], run[1], run[2] };
                        dset.stock_value_tbl.Rows.Add(row);
                    }
                    stock_value_rpt_frm pfr = new stock_value_rpt_frm();
                    pfr.stock_value_rpt1.SetDataSource(dset);
                    pfr.stock_value_rpt1.SetParameterValue("company_name", companyName);
                    pfr.ShowDialog();
                }
                else if (branch_stock_chx.Checked)
                {
                    // This branch has its own try. A failure here shows only ex.Message and then
                    // continues to the cursor reset, instead of reaching the outer catch and its
                    // two messages.
                    try
                    {
                        dbase dbs = new dbase();
                        // Single quotes in the branch name are doubled for the SQL literal, so a'b
                        // becomes a''b. The name is trimmed for the query, but the rows and the
                        // report parameter use id_combo.Text as typed.
                        query = "select item_name,quantity from branch_stock where branch_name='" + id_combo.Text.Trim().Replace("'", "''") + "' order by item_name";
                        System.Collections.ArrayList result = dbs.return_query_result2(query);
                        branch_dset dset = new branch_dset();
                        // foreach casts each result element to string. Every row gets the branch
                        // name as its third value, next to item_name and quantity.
                        foreach (string s in result)
                        {
                            string[] run = s.Split(new char[] { '$' });
                            object[] row = { run[0], run[1], id_combo.Text };
                            dset.stock_state_tbl.Rows.Add(row);
                        }
                        stock_rep_branch_rep_frm pfr = new stock_rep_branch_rep_frm();
                        pfr.branch_stock_state_rpt1.SetDataSource(dset);
                        pfr.branch_stock_state_rpt1.SetParameterValue("branch_name", id_combo.Text);
                        // Show opens the report without blocking, so the handler goes on to the
                        // cursor reset while the report is still open.
                        pfr.Show();

                    }
                    catch (Exception ex)
                    {
                        dbase.msg(ex.Message, "", MsgBoxStyle.Critical);
                    }
                }
                else if (particular_bank_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // This is the opening balance for one bank only. The two extra arguments name
                    // the filter column, bank_name, and the value to match, taken from id_combo.
                    amt = get_particular_bal_bf("bank_book", "amount", "trans_date", start_date.Value.Date, "asset", "bank_name", id_combo.Text);
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    // Rows are filtered the same way. A plain description is enough here because
                    // every row belongs to the one selected bank.
                    load_particular_details("bank_book", "trans_date", "amount", "description", start_date.Value.Date, end_date.Value.Date, dset, "bank_name", id_combo.Text);
                    particular_bank_alc_rep_frm pfr = new particular_bank_alc_rep_frm();
                    pfr.particular_bank_alc1.SetDataSource(dset);
                    pfr.particular_bank_alc1.SetParameterValue("asset_name", id_combo.Text);
                    pfr.particular_bank_alc1.SetParameterValue("company_name", companyName);
                    pfr.particular_bank_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (branch_account_chx.Checked)
                {
                    // This option shares showCustomerAccount with particular_debtor_chx. No
                    // arguments are passed, so any filtering happens inside that method.
                    showCustomerAccount();
                }
                else if (bounced_cheques.Checked)
                {
                    // display_bounced_cheques takes no arguments, so the chosen dates are not
                    // handed to it.
                    display_bounced_cheques();
                }
                else if (purchases_detailed.Checked)
                {
                    // Purchases have no brought-forward row. The report holds only the rows dated
                    // within the range, each described by supplier_name.
                    alc_content_dset dset = new alc_content_dset();
                    load_details("purchases", "purchase_date", "grand_cost", "supplier_name", start_date.Value.Date, end_date.Value.Date, dset);
                    purchase_alc_report_frm pfr = new purchase_alc_report_frm();
                    pfr.purchases_alc1.SetDataSource(dset);
                    pfr.purchases_alc1.SetParameterValue("company_name", companyName);
                    pfr.purchases_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (return_outward_detailed.Checked)
                {
                    // Purchase returns do get an opening row. It uses the 'asset' side, so a
                    // positive total goes in the third column.
                    amt = get_bal_bf("purchase_returns", "grand_returns", "return_date", start_date.Value.Date, "asset");
                    alc_content_dset dset = new alc_content_dset();
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_details("purchase_returns", "return_date", "grand_returns", "supplier_name", start_date.Value.Date, end_date.Value.Date, dset);
                    return_outwards_alc_frm pfr = new return_outwards_alc_frm();
                    pfr.return_outwards_alc1.SetDataSource(dset);
                    pfr.return_outwards_alc1.SetParameterValue("company_name", companyName);
                    pfr.return_outwards_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (sales_detailed.Checked)
                {
                    // Like purchases, sales show only the rows in the period, keyed by
                    // customer_name, with no opening balance.
                    alc_content_dset dset = new alc_content_dset();
                    load_details("customer_sales", "trans_date", "grand_cost", "customer_name", start_date.Value.Date, end_date.Value.Date, dset);
                    sales_alc_report_frm pfr = new sales_alc_report_frm();
                    pfr.sales_alc1.SetDataSource(dset);
                    pfr.sales_alc1.SetParameterValue("company_name", companyName);
                    pfr.sales_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (return_inwards_details.Checked)
                {
                    // Return inwards read customer_sales_returns, use grand_return as the amount,
                    // and start with an asset-side opening row.
                    amt = get_bal_bf("customer_sales_returns", "grand_return", "trans_date", start_date.Value.Date, "asset");
                    alc_content_dset dset = new alc_content_dset();
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_details("customer_sales_returns", "trans_date", "grand_return", "customer_name", start_date.Value.Date, end_date.Value.Date, dset);
                    return_inwards_alc_report_frm pfr = new return_inwards_alc_report_frm();
                    pfr.return_inwards_alc1.SetDataSource(dset);
                    pfr.return_inwards_alc1.SetParameterValue("company_name", companyName);
                    pfr.return_inwards_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (debtors_alc_details.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // All customers are combined. The opening balance covers the whole
                    // customers_book, and each row is described as the customer name, ' -- ', then
                    // the description.
                    amt = get_bal_bf("customers_book", "amount", "trans_date", start_date.Value.Date, "asset");
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_details("customers_book", "trans_date", "amount", "customer_name+' -- '+description", start_date.Value.Date, end_date.Value.Date, dset);
                    customers_alc_report_frm pfr = new customers_alc_report_frm();
                    pfr.customers_alc1.SetDataSource(dset);
                    // The customer_name parameter gets the fixed label "All Customers" because no
                    // single customer is selected in this branch.
                    pfr.customers_alc1.SetParameterValue("customer_name", "All Customers");
                    pfr.customers_alc1.SetParameterValue("company_name", companyName);
                    pfr.customers_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (particular_debtor_chx.Checked)
                {
                    showCustomerAccount();
                }
                else if (creditors_alc_dtls.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // Creditors use the 'liability' side, and the opening row swaps columns: a
                    // positive amount goes in the fourth column, and a negative one, made
                    // positive, in the third. Example: amt = 800 gives {start, "Balance blf", 0,
                    // 800}, and amt = -50 gives {start, "Balance blf", 50, 0}.
                    amt = get_bal_bf("creditors_book", "amount", "trans_date", start_date.Value.Date, "liability");
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_details("creditors_book", "trans_date", "amount", "creditor_name+' -- '+description", start_date.Value.Date, end_date.Value.Date, dset);
                    creditors_alc_report_frm pfr = new creditors_alc_report_frm();
                    pfr.creditors_alc1.SetDataSource(dset);
                    pfr.creditors_alc1.SetParameterValue("creditor_name", "All Creditors");
                    pfr.creditors_alc1.SetParameterValue("company_name", companyName);
                    pfr.creditors_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (particular_creditor_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // For a single creditor, the balance and the rows are filtered on
                    // creditor_name equal to id_combo.Text. The all-creditors report form is
                    // reused, with that name as its creditor_name parameter.
                    amt = get_particular_bal_bf("creditors_book", "amount", "trans_date", start_date.Value.Date, "liability", "creditor_name", id_combo.Text);
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_particular_details("creditors_book", "trans_date", "amount", "description", start_date.Value.Date, end_date.Value.Date, dset, "creditor_name", id_combo.Text);
                    creditors_alc_report_frm pfr = new creditors_alc_report_frm();
                    pfr.creditors_alc1.SetDataSource(dset);
                    pfr.creditors_alc1.SetParameterValue("creditor_name", id_combo.Text);
                    pfr.creditors_alc1.SetParameterValue("company_name", companyName);
                    pfr.creditors_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (capital_alc_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // Capital uses the same liability-side opening row as creditors: a positive
                    // balance goes in the fourth column.
                    amt = get_bal_bf("capital_book", "amount", "trans_date", start_date.Value.Date, "liability");
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    // Each row's description joins capital_name and remark with ' -- ' so that
                    // different capital accounts stay apart.
                    load_details("capital_book", "trans_date", "amount", "capital_name+' -- '+remark", start_date.Value.Date, end_date.Value.Date, dset);
                    capital_alc_rpt_frm pfr = new capital_alc_rpt_frm();
                    pfr.capital_alc1.SetDataSource(dset);
                    pfr.capital_alc1.SetParameterValue("capital_name", "All Capital");
                    pfr.capital_alc1.SetParameterValue("company_name", companyName);
                    pfr.capital_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (particular_capital_alc_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    amt = get_particular_bal_bf("capital_book", "amount", "trans_date", start_date.Value.Date, "liability", "capital_name", id_combo.Text);
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    // For one capital account, remark alone is the description, since the filter
                    // already fixes capital_name.
                    load_particular_details("capital_book", "trans_date", "amount", "remark", start_date.Value.Date, end_date.Value.Date, dset, "capital_name", id_combo.Text);
                    capital_alc_rpt_frm pfr = new capital_alc_rpt_frm();
                    pfr.capital_alc1.SetDataSource(dset);
                    pfr.capital_alc1.SetParameterValue("capital_name", id_combo.Text);
                    pfr.capital_alc1.SetParameterValue("company_name", companyName);
                    pfr.capital_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (expenses_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // Expenses have no opening balance. Each row's description is expense_name and
                    // remark joined by ' - ', with a single dash, unlike the ' -- ' used by the
                    // other books.
                    load_details("expense_book", "trans_date", "amount", "expense_name+' - '+remark", start_date.Value.Date, end_date.Value.Date, dset);
                    expense_alc_report_frm pfr = new expense_alc_report_frm();
                    pfr.expense_alc1.SetDataSource(dset);
                    pfr.expense_alc1.SetParameterValue("expense_name", "All Expenses");
                    pfr.expense_alc1.SetParameterValue("company_name", companyName);
                    pfr.expense_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (particular_expense_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // expense_book is filtered on expense_name. The report form and its
                    // expense_name title parameter are shared with the all-expenses branch.
                    load_particular_details("expense_book", "trans_date", "amount", "remark", start_date.Value.Date, end_date.Value.Date, dset, "expense_name", id_combo.Text);
                    expense_alc_report_frm pfr = new expense_alc_report_frm();
                    pfr.expense_alc1.SetDataSource(dset);
                    pfr.expense_alc1.SetParameterValue("expense_name", id_combo.Text);
                    pfr.expense_alc1.SetParameterValue("company_name", companyName);
                    pfr.expense_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (aging_analysis_chx.Checked)
                {
                    // display_aging_analysis takes no arguments, so the chosen date range is not
                    // passed to it.
                    display_aging_analysis();
                }
                else if (categorized_sales_chx.Checked)
                {
                    // The literal "All" is passed where an agent name would go. The
                    // particular-agent branch passes id_combo.Text to the same method.
                    display_categorized_sales(start_date.Value.Date, end_date.Value.Date, "All");
                }
                else if (particular_agent_categorized_sl_chx.Checked)
                {
                    display_categorized_sales(start_date.Value.Date, end_date.Value.Date, id_combo.Text);
                }
                else if (unit_sales_by_qty_chx.Checked)
                {
                    // Sale headers are joined to their detail lines on invoice_no, limited to
                    // headers whose trans_date is in the range. quantity and net_cost are summed
                    // per item_name, and items are listed highest total quantity first.
                    query = "SELECT customer_sales_details.item_name, Sum(customer_sales_details.quantity) AS qty, Sum(customer_sales_details.net_cost) AS sales FROM customer_sales INNER JOIN customer_sales_details ON customer_sales.invoice_no = customer_sales_details.invoice_no where customer_sales.trans_date between  #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" +
                        end_date.Value.Date.ToString("yyyy/MM/dd") + "# GROUP BY customer_sales_details.item_name order by Sum(customer_sales_details.quantity) desc; ";
                    dbase dbs = new dbase();
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    unit_sales_dset dset = new unit_sales_dset();
                    foreach (object s in result)
                    {
                        string[] run = s.ToString().Split(new char[] { '$' });
                        object[] row = { run[0], run[1], run[2] };
                        dset.unit_sales_table.Rows.Add(row);
                    }
                    // agent_name is set to an empty string because the query above has no agent
                    // filter.
                    unit_sales_rep_frm pfr = new unit_sales_rep_frm();
                    pfr.unit_sales1.SetDataSource(dset);
                    pfr.unit_sales1.SetParameterValue("agent_name", "");
                    pfr.unit_sales1.SetParameterValue("company_name", companyName);
                    pfr.unit_sales1.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd") + " - " + end_date.Value.ToString());
                    pfr.ShowDialog();

                }
                else if (unit_sales_by_amt_chx.Checked)
                {
                    // Same query as the quantity version. Only the ORDER BY differs: it ranks by
                    // summed net_cost, highest first.
                    query = "SELECT customer_sales_details.item_name, Sum(customer_sales_details.quantity) AS qty, Sum(customer_sales_details.net_cost) AS sales FROM customer_sales INNER JOIN customer_sales_details ON customer_sales.invoice_no = customer_sales_details.invoice_no where customer_sales.trans_date between  #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" +
                        end_date.Value.Date.ToString("yyyy/MM/dd") + "# GROUP BY customer_sales_details.item_name order by Sum(customer_sales_details.net_cost) desc; ";
                    dbase dbs = new dbase();
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    unit_sales_dset dset = new unit_sales_dset();
                    foreach (object s in result)
                    {
                        string[] run = s.ToString().Split(new char[] { '$' });
                        object[] row = { run[0], run[1], run[2] };
                        dset.unit_sales_table.Rows.Add(row);
                    }
                    unit_sales_rep_frm pfr = new unit_sales_rep_frm();
                    pfr.unit_sales1.SetDataSource(dset);
                    pfr.unit_sales1.SetParameterValue("agent_name", "");
                    pfr.unit_sales1.SetParameterValue("company_name", companyName);
                    pfr.unit_sales1.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd") + " - " + end_date.Value.ToString());
                    pfr.ShowDialog();
                }
                else if (unit_sales_chx.Checked)
                {
                    // This calls the same method as the particular-agent branch below, with "All"
                    // in place of an agent name.
                    display_unit_sales(start_date.Value.Date, end_date.Value.Date, "All");
                }
                else if (particular_agent_unit_sl_chx.Checked)
                {
                    display_unit_sales(start_date.Value.Date, end_date.Value.Date, id_combo.Text);
                }
                else if (sales_by_user_acc_chx.Checked)
                {
                    display_unit_sales_by_login(start_date.Value.Date, end_date.Value.Date, id_combo.Text);
                }
                else if (agents_sales_chx.Checked)
                {
                    // grand_cost is totalled per agent_name over the range. Each total goes
                    // through double.Parse before it is stored, so any text that parser rejects
                    // throws to the outer catch.
                    query = "select agent_name,sum(grand_cost) from customer_sales where trans_date between #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") +
                        "# group by agent_name";
                    dbase dbs = new dbase();
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    agent_sales_dset dset = new agent_sales_dset();
                    foreach (object s in result)
                    {
                        string[] run = s.ToString().Split(new char[] { '$' });
                        object[] row = { run[0], double.Parse(run[1]) };
                        dset.agent_sales_table.Rows.Add(row);
                    }
                    agent_sales_report_frm pfr = new agent_sales_report_frm();
                    pfr.agent_sales1.SetDataSource(dset);
                    pfr.agent_sales1.SetParameterValue("company_name", companyName);
                    pfr.ShowDialog();
                }
                else if (particular_agent_activity_chx.Checked)
                {
                    // Agent activity has three headline figures and one detail table. total_sales
                    // sums the agent's invoices in the range. payments sums CR entries in
                    // customers_book dated in the range whose invoice belongs to the agent,
                    // whatever the invoice's own date. balance is the difference between the two.
                    dbase dbs = new dbase();
                    double total_sales = 0, payments = 0, balance = 0;
                    query = "select sum(grand_cost) from customer_sales where agent_name='" + id_combo.Text.Trim().Replace("'", "''") +
                       "' and trans_date between #" + start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "#";
                    System.Collections.ArrayList result = dbs.return_query_result(query);
                    // An empty sum leaves total_sales at 0 instead of passing an empty string to
                    // double.Parse.
                    if (result.Count > 0 && result[0].ToString().Trim() != "")
                        total_sales = double.Parse(result[0].ToString());
                    query = "select sum(amount) from customers_book where trans_date between #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") +
                        "# and invoice_no in (select invoice_no from customer_sales  where agent_name='" +
                        id_combo.Text.Replace("'", "''") + "') and cr_or_dr='CR'";
                    result = dbs.return_query_result(query);
                    if (result.Count > 0 && result[0].ToString().Trim() != "")
                        payments = double.Parse(result[0].ToString());

                    // Example: sales of 5000 and payments of 3200 give a balance of 1800. With no
                    // payments found, the balance equals total_sales.
                    balance = total_sales - payments;
                    // This lists the agent's invoice numbers in the range. Each invoice is then
                    // expanded into its item lines, with one extra query per line to find returns.
                    query = "select invoice_no from customer_sales where agent_name='" + id_combo.Text.Trim().Replace("'", "''") +
                       "' and trans_date between #" + start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "#";
                    result = dbs.return_query_result(query);
                    string[] run;
                    int returns = 0;
                    int sold = 0;
                    int balnce = 0;
                    System.Collections.ArrayList result1 = new System.Collections.ArrayList();
                    System.Collections.ArrayList result2 = new System.Collections.ArrayList();
                    System.Collections.ArrayList composite_result = new System.Collections.ArrayList();

                    foreach (string sin in result)
                    {
                        query = "select item_name,quantity from customer_sales_details where invoice_no='" + sin.Replace("'", "''") + "'";
                        // The query is called with "~", and the rows are split on '~' below.
                        // run[0] is item_name and run[1] is quantity.
                        result1 = dbs.return_query_result(query, "~");
                        foreach (string inv in result1)
                        {
                            run = inv.Split(new char[] { '~' });
                            // Only the first qty_returned value found for this invoice and item is
                            // used.
                            query = "select qty_returned from customer_sales_returns_details where invoice_no='" + sin.Replace("'", "''") + "' and item_name='" + run[0].Replace("'", "''") + "'";
                            result2 = dbs.return_query_result(query);
                            if (result2.Count > 0 && result2[0].ToString().Trim() != "")
                            {
                                // sold is the detail quantity plus the returned quantity, so
                                // balnce = sold - returns equals the detail quantity. Example:
                                // quantity 8 with 2 returned gives sold 10, returns 2 and balance
                                // 8. Both values go through int.Parse, so a text such as 2.5
                                // throws.
                                returns = int.Parse(result2[0].ToString());
                                sold = returns + int.Parse(run[1]);
                            }
                            else
                            {
                                returns = 0;
                                sold = int.Parse(run[1]);
                            }
                            balnce = sold - returns;
                            // Five fields are joined with '~' in this order: invoice, sold,
                            // returns, item name, balance. This order must match the columns of
                            // the agent_activity table, because the split array becomes the row
                            // values directly.
                            composite_result.Add(sin + "~" + sold.ToString() + "~" + returns.ToString() + "~" + run[0] + "~" + balnce.ToString());
                        }
                    }
                    particular_sales_agent_dset dset = new particular_sales_agent_dset();
                    foreach (string inv in composite_result)
                    {
                        run = inv.Split(new char[] { '~' });
                        // The string[] goes straight to Rows.Add as its value list, and each
                        // string fills the column at the same position.
                        dset.agent_activity.Rows.Add(run);

                    }
                    // x is empty, so each figure parameter below is a string that starts with a
                    // space, such as " 1800".
                    string x = "";
                    agent_activity_rep_frm pfr = new agent_activity_rep_frm();
                    pfr.agent_activity_rpt1.SetDataSource(dset);
                    pfr.agent_activity_rpt1.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd") + " - " + end_date.Value.Date.ToString("yyyy/MM/dd"));
                    pfr.agent_activity_rpt1.SetParameterValue("total_sales", x + " " + total_sales.ToString());
                    pfr.agent_activity_rpt1.SetParameterValue("payments", x + " " + payments.ToString());
                    pfr.agent_activity_rpt1.SetParameterValue("balance", x + " " + balance.ToString());
                    pfr.Show();
                }
                else if (particular_agent_chx.Checked)
                {
                    // This lists one agent's sales in date order, giving customer, date, invoice
                    // and grand_cost for each.
                    query = "select customer_name,trans_date,invoice_no,grand_cost from customer_sales  where trans_date between #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "#  and #" +
                        end_date.Value.Date.ToString("yyyy/MM/dd") + "# and agent_name='" + id_combo.Text.Replace("'", "''") + "' order by trans_date";
                    dbase dbs = new dbase();
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    particular_sales_agent_dset dset = new particular_sales_agent_dset();
                    foreach (object s in result)
                    {
                        string[] run = s.ToString().Split(new char[] { '$' });
                        // The date and amount are parsed with the current culture before they are
                        // stored, so the dataset receives typed values. A value either parser
                        // rejects throws to the outer catch.
                        object[] row = { run[0], DateTime.Parse(run[1]), run[2], double.Parse(run[3]) };
                        dset.DataTable1.Rows.Add(row);
                    }
                    particular_agent_sales_rep_frm pfr = new particular_agent_sales_rep_frm();
                    pfr.particular_sales_agent1.SetDataSource(dset);
                    pfr.particular_sales_agent1.SetParameterValue("agent_name", id_combo.Text);
                    pfr.particular_sales_agent1.SetParameterValue("company_name", companyName);
                    pfr.ShowDialog();
                }
                else if (revenue_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // Revenue uses the liability-side opening row: a positive balance goes in the
                    // fourth column.
                    amt = get_bal_bf("revenue_book", "amount", "trans_date", start_date.Value.Date, "liability");
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_details("revenue_book", "trans_date", "amount", "account_name+' -- '+remark", start_date.Value.Date, end_date.Value.Date, dset);
                    revenue_alc_rpt_frm pfr = new revenue_alc_rpt_frm();
                    pfr.revenue_alc1.SetDataSource(dset);
                    pfr.revenue_alc1.SetParameterValue("company_name", companyName);
                    pfr.revenue_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (particular_revenue_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // One revenue account is filtered on account_name and shown in its own report
                    // form.
                    amt = get_particular_bal_bf("revenue_book", "amount", "trans_date", start_date.Value.Date, "liability", "account_name", id_combo.Text);
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_particular_details("revenue_book", "trans_date", "amount", "remark", start_date.Value.Date, end_date.Value.Date, dset, "account_name", id_combo.Text);
                    particular_revenue_rpt_frm pfr = new particular_revenue_rpt_frm();
                    pfr.particular_revenue_alc1.SetDataSource(dset);
                    pfr.particular_revenue_alc1.SetParameterValue("account_name", id_combo.Text);
                    pfr.particular_revenue_alc1.SetParameterValue("company_name", companyName);
                    pfr.particular_revenue_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (liability_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // All liabilities are combined, with a liability-side opening row and rows
                    // described as liability name, ' -- ', then remark.
                    amt = get_bal_bf("liabilities_book", "amount", "trans_date", start_date.Value.Date, "liability");
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_details("liabilities_book", "trans_date", "amount", "liability_name+' -- '+remark", start_date.Value.Date, end_date.Value.Date, dset);
                    liability_rep_frm pfr = new liability_rep_frm();
                    pfr.liability1.SetDataSource(dset);
                    pfr.liability1.SetParameterValue("account_name", "All Liabilities");
                    pfr.liability1.SetParameterValue("company_name", companyName);
                    pfr.liability1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (particular_liability_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // One liability is filtered on liability_name. It reuses the all-liabilities
                    // form, with the name as the account_name parameter.
                    amt = get_particular_bal_bf("liabilities_book", "amount", "trans_date", start_date.Value.Date, "liability", "liability_name", id_combo.Text);
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (amt * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_particular_details("liabilities_book", "trans_date", "amount", "remark", start_date.Value.Date, end_date.Value.Date, dset, "liability_name", id_combo.Text);
                    liability_rep_frm pfr = new liability_rep_frm();
                    pfr.liability1.SetDataSource(dset);
                    pfr.liability1.SetParameterValue("account_name", id_combo.Text);
                    pfr.liability1.SetParameterValue("company_name", companyName);
                    pfr.liability1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (current_liability_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    dbase dbs = new dbase();
                    // Class totals: each Current account listed in liability_alcs contributes its
                    // own brought-forward balance, and the sum becomes a single opening row.
                    // Example: two accounts at -100 and 300 give bal 200, shown as {start,
                    // "Balance blf", 0, 200}.
                    query = "select distinct account_name from liability_alcs where account_class='Current'";
                    System.Collections.ArrayList result = dbs.return_query_result(query);
                    double bal = 0;
                    foreach (object s in result)
                    {
                        amt = get_particular_bal_bf("liabilities_book", "amount", "trans_date", start_date.Value.Date, "liability", "liability_name", s.ToString());
                        bal += amt;
                    }
                    if (bal >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (bal) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (bal * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    // Period rows are then appended one account at a time, in the order the names
                    // came back. Rows are therefore grouped by account rather than merged by date,
                    // and the description keeps the liability name so the accounts can be told
                    // apart.
                    foreach (object s in result)
                        load_particular_details("liabilities_book", "trans_date", "amount", "liability_name+' -- '+remark", start_date.Value.Date, end_date.Value.Date, dset, "liability_name", s.ToString());

                    liability_rep_frm pfr = new liability_rep_frm();
                    pfr.liability1.SetDataSource(dset);
                    pfr.liability1.SetParameterValue("account_name", "Current Liability");
                    pfr.liability1.SetParameterValue("company_name", companyName);
                    pfr.liability1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (non_current_liabililty_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    dbase dbs = new dbase();
                    // The same steps as the current class, with account_class 'Non-Current'.
                    query = "select distinct account_name from liability_alcs where account_class='Non-Current'";
                    System.Collections.ArrayList result = dbs.return_query_result(query);
                    double bal = 0;
                    foreach (object s in result)
                    {
                        amt = get_particular_bal_bf("liabilities_book", "amount", "trans_date", start_date.Value.Date, "liability", "liability_name", s.ToString());
                        bal += amt;
                    }
                    if (bal >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (bal) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", (bal * -1), 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    foreach (object s in result)
                        load_particular_details("liabilities_book", "trans_date", "amount", "liability_name+' -- '+remark", start_date.Value.Date, end_date.Value.Date, dset, "liability_name", s.ToString());
                    liability_rep_frm pfr = new liability_rep_frm();
                    pfr.liability1.SetDataSource(dset);
                    pfr.liability1.SetParameterValue("account_name", "Non-current Liability");
                    pfr.liability1.SetParameterValue("company_name", companyName);
                    pfr.liability1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (asset_alc_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // Covers asset_records across all asset names, with an asset-side opening row
                    // and rows described by asset name and description.
                    amt = get_bal_bf("asset_records", "amount", "trans_date", start_date.Value.Date, "asset");
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_details("asset_records", "trans_date", "amount", "asset_name+' -- '+description", start_date.Value.Date, end_date.Value.Date, dset);
                    asset_account_rep_frm pfr = new asset_account_rep_frm();
                    pfr.asset_alc1.SetDataSource(dset);
                    pfr.asset_alc1.SetParameterValue("asset_name", "All Assets");
                    pfr.asset_alc1.SetParameterValue("company_name", companyName);
                    pfr.asset_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (particular_asset_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    // One asset, filtered on asset_name, is shown with its own report form.
                    amt = get_particular_bal_bf("asset_records", "amount", "trans_date", start_date.Value.Date, "asset", "asset_name", id_combo.Text);
                    if (amt >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", amt, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (amt * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    load_particular_details("asset_records", "trans_date", "amount", "description", start_date.Value.Date, end_date.Value.Date, dset, "asset_name", id_combo.Text);
                    particular_asset_account_rep_frm pfr = new particular_asset_account_rep_frm();
                    pfr.asset_alc1.SetDataSource(dset);
                    pfr.asset_alc1.SetParameterValue("asset_name", id_combo.Text);
                    pfr.asset_alc1.SetParameterValue("company_name", companyName);
                    pfr.asset_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.ShowDialog();
                }
                else if (current_asset_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    dbase dbs = new dbase();
                    // Current assets: each listed account's opening balance is added into one
                    // asset-side row, then each account's rows are appended in turn. Example:
                    // balances of 500 and -200 give bal 300 in the third column.
                    query = "select distinct account_name from asset_alcs where account_class='Current'";
                    System.Collections.ArrayList result = dbs.return_query_result(query);
                    double bal = 0;
                    foreach (object s in result)
                    {
                        amt = get_particular_bal_bf("asset_records", "amount", "trans_date", start_date.Value.Date, "asset", "asset_name", s.ToString());
                        bal += amt;
                    }
                    if (bal >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", bal, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (bal * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    foreach (object s in result)
                        load_particular_details("asset_records", "trans_date", "amount", "asset_name+' -- '+description", start_date.Value.Date, end_date.Value.Date, dset, "asset_name", s.ToString());

                    current_asset_account_rep_frm pfr = new current_asset_account_rep_frm();
                    pfr.asset_alc1.SetDataSource(dset);
                    pfr.asset_alc1.SetParameterValue("asset_name", "Current Assets");
                    pfr.asset_alc1.SetParameterValue("company_name", companyName);
                    pfr.asset_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    // This branch and the non-current branch open their reports with Show, so
                    // neither blocks the handler.
                    pfr.Show();
                }
                else if (non_current_asset_chx.Checked)
                {
                    alc_content_dset dset = new alc_content_dset();
                    dbase dbs = new dbase();
                    // The same steps as current assets, with account_class 'Non-current'.
                    query = "select distinct account_name from asset_alcs where account_class='Non-current'";
                    System.Collections.ArrayList result = dbs.return_query_result(query);
                    double bal = 0;
                    foreach (object s in result)
                    {
                        amt = get_particular_bal_bf("asset_records", "amount", "trans_date", start_date.Value.Date, "asset", "asset_name", s.ToString());
                        bal += amt;
                    }
                    if (bal >= 0)
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", bal, 0 };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    else
                    {
                        object[] row2 = { start_date.Value.Date, "Balance blf", 0, (bal * -1) };
                        dset.alc_content_tbl.Rows.Add(row2);
                    }
                    foreach (object s in result)
                        load_particular_details("asset_records", "trans_date", "amount", "asset_name+' -- '+description", start_date.Value.Date, end_date.Value.Date, dset, "asset_name", s.ToString());

                    current_asset_account_rep_frm pfr = new current_asset_account_rep_frm();
                    // The current-assets form is reused. Only the window title and the asset_name
                    // parameter change.
                    pfr.Text = "Non-current Assets Account Form";
                    pfr.asset_alc1.SetDataSource(dset);
                    pfr.asset_alc1.SetParameterValue("asset_name", "Non-current Assets");
                    pfr.asset_alc1.SetParameterValue("company_name", companyName);
                    pfr.asset_alc1.SetParameterValue("project_name", proj_selector_comb.Text);
                    pfr.Show();
                }
                else if (top_sales_chx.Checked)
                {
                    // id_combo must hold a whole number here. int.Parse throws on anything else,
                    // and the outer catch then shows its messages.
                    int count = int.Parse(id_combo.Text);
                    display_top_sales(count, start_date.Value.Date, end_date.Value.Date);
                }
                else if (customer_sales_detail_chx.Checked)
                {
                    dbase dbs = new dbase();
                    string[] items, sales;
                    object[] row;
                    string invoice = "";
                    customer_sales_purchases_dset dset = new customer_sales_purchases_dset();
                    // The text "All", after trimming and compared with its exact case, removes the
                    // customer filter. Any other text is treated as one customer name.
                    if (id_combo.Text.Trim() == "All")
                    {
                        query = "select trans_date,payment_type,invoice_no,customer_name from customer_sales where trans_date between #" +
                           start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "# order by trans_date,invoice_no";
                    }
                    else
                    {
                        query = "select trans_date,payment_type,invoice_no,customer_name from customer_sales where trans_date between #" +
                               start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") +
                               "# and customer_name='" + id_combo.Text.Replace("'", "''") + "' order by trans_date,invoice_no";
                    }
                    // Header rows come back joined with '~' as date, payment type, invoice and
                    // customer. Each invoice then needs one more query to fetch its lines.
                    System.Collections.ArrayList result = dbs.return_query_result(query, "~");
                    foreach (string res in result)
                    {
                        items = res.Split(new char[] { '~' });
                        invoice = items[2];
                        // cost-net_cost is computed in SQL: for example, cost 120 with net_cost
                        // 100 gives 20. That value sits between cost and net_cost in the row.
                        query = "select item_name,quantity,price,cost,cost-net_cost,net_cost from customer_sales_details where invoice_no='" + invoice.Replace("'", "''") + "'";
                        System.Collections.ArrayList sales_details = dbs.return_query_result(query, "~");
                        foreach (string line in sales_details)
                        {
                            sales = line.Split(new char[] { '~' });
                            // Columns are reordered as rows are built: price (sales[2]) comes
                            // before quantity (sales[1]). The header's customer name is the tenth
                            // value.
                            row = new object[] { items[0], items[1], items[2], sales[0], sales[2], sales[1], sales[3], sales[4], sales[5], items[3] };
                            dset.customer_sales_detail_tbl.Rows.Add(row);
                        }
                    }
                    customer_sales_details_rpt_frm pfr = new customer_sales_details_rpt_frm();
                    pfr.customer_sales_detail_rpt1.SetDataSource(dset);
                    pfr.customer_sales_detail_rpt1.SetParameterValue("customer_name", id_combo.Text);
                    pfr.customer_sales_detail_rpt1.SetParameterValue("start_date", start_date.Value.Date);
                    pfr.customer_sales_detail_rpt1.SetParameterValue("end_date", end_date.Value.Date);
                    pfr.Show();
                }
                else if (credit_sales_chx.Checked)
                {
                    // Credit sales have the same shape as the customer detail branch, limited to
                    // payment_type 'credit' and without the customer column.
                    dbase dbs = new dbase();
                    string[] items, sales;
                    object[] row;
                    string invoice = "";
                    customer_sales_purchases_dset dset = new customer_sales_purchases_dset();
                    if (id_combo.Text.Trim() == "All")
                    {
                        query = "select trans_date,payment_type,invoice_no from customer_sales where trans_date between #" +
                           start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "# and payment_type='credit' order by trans_date,invoice_no";
                    }
                    else
                    {
                        query = "select trans_date,payment_type,invoice_no from customer_sales where trans_date between #" +
                               start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") +
                               "# and customer_name='" + id_combo.Text.Replace("'", "''") + "' and payment_type='credit' order by trans_date,invoice_no";
                    }
                    System.Collections.ArrayList result = dbs.return_query_result(query, "~");
                    foreach (string res in result)
                    {
                        items = res.Split(new char[] { '~' });
                        invoice = items[2];
                        query = "select item_name,quantity,price,cost,cost-net_cost,net_cost from customer_sales_details where invoice_no='" + invoice.Replace("'", "''") + "'";
                        System.Collections.ArrayList sales_details = dbs.return_query_result(query, "~");
                        foreach (string line in sales_details)
                        {
                            sales = line.Split(new char[] { '~' });
                            // Only nine values are added here. The tenth, customer column that the
                            // detail branch fills is left unset.
                            row = new object[] { items[0], items[1], items[2], sales[0], sales[2], sales[1], sales[3], sales[4], sales[5] };
                            dset.customer_sales_detail_tbl.Rows.Add(row);
                        }
                    }
                    customer_sales_details_rpt_frm pfr = new customer_sales_details_rpt_frm();
                    pfr.customer_sales_detail_rpt1.SetDataSource(dset);
                    pfr.customer_sales_detail_rpt1.SetParameterValue("customer_name", id_combo.Text);
                    pfr.customer_sales_detail_rpt1.SetParameterValue("start_date", start_date.Value.Date);
                    pfr.customer_sales_detail_rpt1.SetParameterValue("end_date", end_date.Value.Date);
                    pfr.Show();
                }
                else if (creditor_purchase_detail_chx.Checked)
                {
                    // Purchases by creditor reuse the sales dataset table. Headers come from
                    // purchases, filtered on supplier_name, and lines come from purchase_details.
                    dbase dbs = new dbase();
                    string[] items, sales;
                    object[] row;
                    string invoice = "";
                    customer_sales_purchases_dset dset = new customer_sales_purchases_dset();
                    if (id_combo.Text.Trim() == "All")
                    {
                        query = "select purchase_date,payment_type,invoice_no from purchases where purchase_date between #" +
                           start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "# order by purchase_date,invoice_no";
                    }
                    else
                    {
                        query = "select purchase_date,payment_type,invoice_no from purchases where purchase_date between #" +
                               start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") +
                               "# and supplier_name='" + id_combo.Text.Replace("'", "''") + "' order by purchase_date,invoice_no";
                    }
                    System.Collections.ArrayList result = dbs.return_query_result(query, "~");
                    foreach (string res in result)
                    {
                        items = res.Split(new char[] { '~' });
                        invoice = items[2];
                        // unit_cost takes the place that price has in the sales version, so it
                        // lands in the same column of the shared table.
                        query = "select item_name,quantity,unit_cost,cost,cost-net_cost,net_cost from purchase_details where invoice_no='" + invoice.Replace("'", "''") + "'";
                        System.Collections.ArrayList sales_details = dbs.return_query_result(query, "~");
                        foreach (string line in sales_details)
                        {
                            sales = line.Split(new char[] { '~' });
                            row = new object[] { items[0], items[1], items[2], sales[0], sales[2], sales[1], sales[3], sales[4], sales[5] };
                            dset.customer_sales_detail_tbl.Rows.Add(row);
                        }
                    }
                    creditor_sales_detail_rpt_frm pfr = new creditor_sales_detail_rpt_frm();
                    pfr.creditor_purchases_detail_rpt1.SetDataSource(dset);
                    pfr.creditor_purchases_detail_rpt1.SetParameterValue("creditor_name", id_combo.Text);
                    pfr.creditor_purchases_detail_rpt1.SetParameterValue("start_date", start_date.Value.Date);
                    pfr.creditor_purchases_detail_rpt1.SetParameterValue("end_date", end_date.Value.Date);
                    pfr.Show();
                }
                else if (net_sales_chx.Checked)
                {
                    // All of the net sales figures use the same date range, and each stays at 0
                    // when its sum comes back empty.
                    dbase dbs = new dbase();
                    double total_sales = 0;
                    double total_expense = 0;
                    double net_sales = 0;
                    double cashsales = 0;
                    double creditsales = 0;
                    double cashsalesnetexp = 0;

                    System.Collections.ArrayList result = dbs.return_query_result("select sum(grand_cost) from customer_sales where trans_date between #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "#");
                    if (result.Count > 0 && result[0].ToString().Trim() != "")
                        total_sales = double.Parse(result[0].ToString());
                    result = dbs.return_query_result("select sum(grand_cost) from customer_sales where payment_type='credit' and trans_date between #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "#");
                    if (result.Count > 0 && result[0].ToString().Trim() != "")
                        creditsales = double.Parse(result[0].ToString());
                    // Cash sales are not queried but worked out: every sale not marked 'credit'
                    // counts as cash.
                    cashsales = total_sales - creditsales;
                    result = dbs.return_query_result("select sum(amount) from expense_book where trans_date between #" +
                        start_date.Value.Date.ToString("yyyy/MM/dd") + "# and #" + end_date.Value.Date.ToString("yyyy/MM/dd") + "#");
                    if (result.Count > 0 && result[0].ToString().Trim() != "")
                        total_expense = double.Parse(result[0].ToString());
                    // Example: total sales 10000 and credit sales 4000 give cash sales of 6000.
                    // Expenses of 1500 then give net cash sales of 4500 and net sales of 8500.
                    cashsalesnetexp = cashsales - total_expense;
                    net_sales = total_sales - total_expense;
                    // No dataset is bound to this report; it is driven entirely by parameters.
                    net_sales_frm pfr = new net_sales_frm();
                    pfr.net_sales_rpt1.SetParameterValue("company_name", companyName);
                    pfr.net_sales_rpt1.SetParameterValue("start_date", start_date.Value.Date.ToString("yyyy/MM/dd"));
                    pfr.net_sales_rpt1.SetParameterValue("end_date", end_date.Value.Date.ToString("yyyy/MM/dd"));
                    pfr.net_sales_rpt1.SetParameterValue("total_sales", total_sales);
                    pfr.net_sales_rpt1.SetParameterValue("total_expense", total_expense);
                    pfr.net_sales_rpt1.SetParameterValue("net_sales", net_sales);
                    pfr.net_sales_rpt1.SetParameterValue("credit_sales", creditsales);
                    pfr.net_sales_rpt1.SetParameterValue("cash_sales", cashsales);
                    pfr.net_sales_rpt1.SetParameterValue("net_cash_sales", cashsalesnetexp);
                    pfr.Show();
                }
                else if (cash_sales_chx.Checked)
                {
                    display_unit_cash_sales(start_date.Value.Date, end_date.Value.Date, "All");
                }
                else if (trial_balance_chx.Checked)
                {
                    // The trial balance is taken as at start_date, and end_date is not used. This
                    // branch's own catch shows the stack trace and keeps errors from reaching the
                    // outer catch.
                    try
                    {
                        dbase dbs = new dbase();
                        string start = "";
                        string end = "";
                        string curr_start = "";
                        string curr = "";
                        // curr is the as-at date written as yyyy/MM/dd. It is handed to every
                        // ledger helper below and used in the disposal query.
                        curr = start_date.Value.Date.ToString("yyyy/MM/dd");
                        string[] res;

                        // The accounting year is stored in the class_name of the codes row chosen
                        // by last_code. The text is split on '-', and parts 1 and 2 become start
                        // and end, so those dates must not contain '-' themselves.
                        System.Collections.ArrayList result = dbs.return_query_result("select class_name from codes where last_code=-303");
                        if (result.Count > 0 && result[0].ToString().Trim() != "")
                        {
                            res = result[0].ToString().Split(new char[] { '-' });
                            start = res[1].Trim();
                            end = res[2].Trim();
                        }
                        else
                        {
                            // With no stored year, the user is asked for one. The dialog hands
                            // back its values through static properties, which are read after it
                            // closes.
                            accounting_year_frm afrm = new accounting_year_frm();
                            afrm.ShowDialog();
                            start = accounting_year_frm.FirstAccountingYearStartDate;
                            end = accounting_year_frm.FirstAccountingYearEndDate;
                        }
                        // A blank start, for example when the dialog closes without a value, stops
                        // the report here.
                        if (start.Trim() == "")
                            return;
                        // GetCurrentAccYrStartDate returns an empty string when the as-at date is
                        // before the first year's start, which leads to the message below.
                        // Otherwise its result becomes curr_start for the income, sales,
                        // sales-related and expense helpers.
                        curr_start = GetCurrentAccYrStartDate(start, end, curr);
                        if (curr_start.Trim() == "")
                        {
                            dbase.msg("System can only display Trial Balance for a date after First Accounting Year Start Date (" + start + ").", "Invalid Operation", MsgBoxStyle.Exclamation);
                            return;
                        }

                        // Rows are appended in report order. Section headers are rows with zero
                        // amounts, and each helper adds its account rows under the header added
                        // just before it.
                        trial_balance_dset dset = new trial_balance_dset();
                        object[] row1 = { "NON-CURRENT ASSETS", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row1);
                        query = "select distinct asset_name from assets_register where main_type_name='Fixed Asset'";
                        System.Collections.ArrayList res1 = dbs.return_query_result(query);
                        // The bool argument is true for asset and expense groups, and false for
                        // depreciation, disposal, liability, capital and income groups.
                        display_ledger_accounts_in_list(dbs, dset, true, curr, "asset_records", res1, "asset_name", "trans_date", "amount");
                        object[] row2 = { "ACCUMULATED DEPRECIATION", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row2);
                        // The Fixed Asset names in res1 are reused to read
                        // accumulated_depreciation, so depreciation is looked up for those names
                        // only.
                        display_ledger_accounts_in_list(dbs, dset, false, curr, "accumulated_depreciation", res1, "asset_name", "trans_date", "amount");
                        query = "select distinct asset_code from asset_disposal_alc where trans_date<='" + curr + "'";
                        res1 = dbs.return_query_result(query);
                        object[] row2a = { "ASSET DISPOSAL", 0, 0 };
                        // The ASSET DISPOSAL header is added only when at least one disposal
                        // exists on or before the as-at date.
                        if (res1.Count > 0)
                        {
                            dset.trial_balance_tbl.Rows.Add(row2a);
                            display_ledger_accounts_in_list(dbs, dset, false, curr, "asset_disposal_alc", res1, "asset_code", "trans_date", "amount");
                        }
                        object[] row3 = { "CURRENT ASSETS", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row3);
                        // Cash is a single book with no per-account names, so the one-book helper
                        // adds it under the label '  Cash'.
                        display_ledger_accounts_oneBook(dbs, dset, true, curr, "cash_book", "trans_date", "amount", "  Cash");
                        query = "select distinct asset_name from assets_register where main_type_name='Current Asset'";
                        res1 = dbs.return_query_result(query);
                        display_ledger_accounts_in_list(dbs, dset, true, curr, "asset_records", res1, "asset_name", "trans_date", "amount");
                        // Bank and customer accounts take their names from bank_info and
                        // customers, and their amounts from the matching books.
                        display_ledger_accounts(dbs, dset, true, curr, "bank_info", "bank_name", "bank_book", "bank_name", "trans_date", "amount");
                        display_ledger_accounts(dbs, dset, true, curr, "customers", "customer_name", "customers_book", "customer_name", "trans_date", "amount");
                        object[] row4 = { "LIABILITIES", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row4);
                        display_ledger_accounts(dbs, dset, false, curr, "liabilities_alcs", "liability_name", "liabilities_book", "liability_name", "trans_date", "amount");
                        display_ledger_accounts(dbs, dset, false, curr, "creditors", "creditor_name", "creditors_book", "creditor_name", "trans_date", "amount");
                        object[] row5 = { "CAPITAL/OWNERS EQUITY", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row5);
                        display_ledger_accounts(dbs, dset, false, curr, "capital_alcs", "capital_name", "capital_book", "capital_name", "trans_date", "amount");
                        object[] row6 = { "INCOME/REVENUE", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row6);
                        // Income, sales and sales-related accounts use the temporal helpers, which
                        // also receive curr_start.
                        display_ledger_accounts_temporal(dbs, dset, false, curr, "other_operating_incomes_alcs", "income_name", "other_operating_income_book", "income_name", "trans_date", "amount", curr_start);
                        display_ledger_accounts_oneBook_temporal(dbs, dset, false, curr, "customer_sales", "trans_date", "grand_cost", "  SALES", curr_start);
                        object[] row6a = { "SALES RELATED", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row6a);
                        display_ledger_accounts_temporal(dbs, dset, false, curr, "sales_related_alcs", "account_name", "sales_related_book", "account_name", "trans_date", "amount", curr_start);
                        // Retained earnings are added only when the current accounting year starts
                        // after the first one, that is, when at least one earlier year exists.
                        if (DateTime.Parse(curr_start).Date > DateTime.Parse(start).Date)
                        {
                            display_retained_earnings(curr_start, dset, dbs);
                        }
                        object[] row7 = { "EXPENSES", 0, 0 };
                        dset.trial_balance_tbl.Rows.Add(row7);
                        display_ledger_accounts_temporal(dbs, dset, true, curr, "expenditures", "expense_name", "expense_book", "expense_name", "trans_date", "amount", curr_start);
                        trial_balance_rep_frm pfr = new trial_balance_rep_frm();
                        pfr.trial_balance_rpt1.SetDataSource(dset);
                        pfr.trial_balance_rpt1.SetParameterValue("company_name", companyName);
                        // The report's end_date parameter shows the as-at start_date in dd/MM/yyyy
                        // order, not the yyyy/MM/dd form used in the queries.
                        pfr.trial_balance_rpt1.SetParameterValue("end_date", start_date.Value.Date.ToString("dd/MM/yyyy"));
                        pfr.Show();
                    }
                    catch (Exception ex)
                    {
                        dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "", MsgBoxStyle.Critical);
                    }
                }
                else if (price_list_chx.Checked)
                {
                    // Items.Contains needs the exact text of a list entry, so typed text that is
                    // not in the list stops here.
                    if (!id_combo.Items.Contains(id_combo.Text))
                    {
                        dbase.msg("Select an item in the list to continue.", "No Item Selected", MsgBoxStyle.Exclamation);
                        return;
                    }
                    DialogResult res = MessageBox.Show("Show Zero Prices?", "Show Zeros", MessageBoxButtons.YesNo);
                    string cat = id_combo.Text.Trim().Replace("'", "''");
                    // There are four query shapes. "all", in any case, removes the category
                    // filter, and answering No adds whls_price>0. cat already has its quotes
                    // doubled, and that same text is used as the report's category parameter.
                    if (cat.ToLower().Trim() == "all" && res.ToString().ToLower() == "yes")
                        query = "select item_name,retail_price,category from stock_track order by item_name,category";
                    else if (cat.ToLower().Trim() == "all" && res.ToString().ToLower() == "no")
                        query = "select item_name,retail_price,category from stock_track where whls_price>0 order by item_name,category";
                    else if (cat.ToLower().Trim() != "all" && res.ToString().ToLower() == "yes")
                        query = "select item_name,retail_price,category from stock_track where category='" + cat + "' order by item_name,category";
                    else if (cat.ToLower().Trim() != "all" && res.ToString().ToLower() == "no")
                        query = "select item_name,retail_price,category from stock_track where whls_price>0 and category='" + cat + "' order by item_name,category";
                    dbase dbs = new dbase();
                    System.Collections.ArrayList result = dbs.return_query_result2(query);
                    price_list_ds dset = new price_list_ds();
                    foreach (string r in result)
                    {
                        string[] run = r.Split(new char[] { '$' });
                        object[] row = { run[0], run[1], run[2] };
                        dset.price_list_tbl.Rows.Add(row);
                    }
                    // currency stays empty and is passed to the report as it is.
                    string currency = "";
                    string comp_name = "";
                    string comp_loc = "";
                    string comp_tel = "";
                    query = "select company_name,location,telephones from company_info";
                    // Only the first company_info row is used, split into name, location and
                    // telephones. If no row is found, those parameters stay empty.
                    result = dbs.return_query_result(query, "$");
                    if (result.Count > 0 && result[0].ToString().Trim() != "")
                    {
                        string[] run = result[0].ToString().Split(new char[] { '$' });
                        comp_name = run[0];
                        comp_loc = run[1];
                        comp_tel = run[2];
                    }
                    price_list_rep_frm pfr = new price_list_rep_frm();
                    pfr.price_list_rep1.SetDataSource(dset);
                    pfr.price_list_rep1.SetParameterValue("category", cat);
                    pfr.price_list_rep1.SetParameterValue("currency", currency);
                    pfr.price_list_rep1.SetParameterValue("company_name", comp_name);
                    pfr.price_list_rep1.SetParameterValue("location", comp_loc);
                    pfr.price_list_rep1.SetParameterValue("telephones", comp_tel);
                    pfr.Show();
                }

                else if (mini_pand.Checked)

                {
                    dbase dbs = new dbase();

                    drugs_dataset dset = new drugs_dataset();
                    // processMiniPnL fills item_statement_all_tbl directly. Other revenues and
                    // expenses for the range are then passed to the report as parameters.
                    processMiniPnL(start_date.Value.Date.ToString("yyyy/MM/dd"), end_date.Value.Date.ToString("yyyy/MM/dd"), dset.item_statement_all_tbl);
                    double revenues = getOtherRevenues(start_date, end_date, dbs);
                    double expenses = getExpenses(start_date, end_date, dbs);
                    // The report document is created here and set as the viewer's ReportSource,
                    // rather than through a report member of the form as in the other branches.
                    mini_pl_rpt pfr = new mini_pl_rpt();
                    pfr.SetDataSource(dset);
                    pfr.SetParameterValue("period_expenses", expenses);
                    pfr.SetParameterValue("period_revenues", revenues);
                    pfr.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd") + " - " + end_date.Value.Date.ToString("yyyy/MM/dd"));
                    mini_pl_rpt_frm mp = new mini_pl_rpt_frm();
                    mp.mini_pl_rep_vwer.ReportSource = pfr;
                    mp.Show();

                }
                else if (stock_state_as_at_chx.Checked)
                {
                    drugs_dataset dset = new drugs_dataset();
                    // Stock state uses start_date alone as its as-at date.
                    processStockState(start_date.Value.Date.ToString("yyyy/MM/dd"), dset.stock_state_tbl);
                    stock_state_as_at_rep_frm pfr = new stock_state_as_at_rep_frm();
                    pfr.stock_state_as_at_rpt1.SetDataSource(dset);
                    pfr.stock_state_as_at_rpt1.SetParameterValue("report_date", start_date.Value.Date.ToString("yyyy/MM/dd"));
                    pfr.Show();
                }
                else if (stock_cost_chx.Checked)
                {
                    dbase dbs = new dbase();

                    drugs_dataset dset = new drugs_dataset();
                    // start_date is passed as both date arguments, and end_date plays no part. The
                    // mini P&L layout is reused, with revenues and expenses set to 0.
                    processStockCost(start_date.Value.Date.ToString("yyyy/MM/dd"), start_date.Value.Date.ToString("yyyy/MM/dd"), dset.item_statement_all_tbl);

                    mini_pl_rpt pfr = new mini_pl_rpt();
                    pfr.SetDataSource(dset);
                    pfr.SetParameterValue("period_expenses", 0);
                    pfr.SetParameterValue("period_revenues", 0);
                    pfr.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd"));
                    mini_pl_rpt_frm mp = new mini_pl_rpt_frm();
                    mp.mini_pl_rep_vwer.ReportSource = pfr;
                    mp.Show();
                }
                // The arrow cursor is restored after the chosen branch finishes without an
                // exception.
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // Any exception from the chain that no inner catch handles lands here. The first
                // box shows the message and stack trace, and the second shows a general note.
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "Unexpected Error", MsgBoxStyle.Critical);
                dbase.msg("Database related error occured, inform System Developer about this error.", "Unexpected Error", MsgBoxStyle.Critical);
            }

        }
      
    }
}
