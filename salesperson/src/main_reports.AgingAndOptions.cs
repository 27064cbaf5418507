/*
 * Builds a customer debt aging report and wires the report-option radio buttons to one shared
 * selector combo box, id_combo. display_aging_analysis reads active customers. For each one it
 * runs five aggregate queries, adds a row to an aging_debt dataset, and then shows that dataset in
 * a modal report form. Each CheckedChanged handler passes a number and its button to
 * highLightDates. Aging, customer balances, stock value, price list, branch stock and stock cost
 * pass 0; trial balance and stock state pass 1; the rest pass 2. Many handlers then rebind
 * id_combo to one of the form's name lists. Others fill its Items by hand with a leading "All"
 * entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace salesperson{
    public partial class main_reports : Form
    {
        /// <summary>
        /// Builds one report row per active customer: name, account balance, sales total for the
        /// last 30 days, and overdue debt split into 1–30, 31–60, 61–90 and 91+ day buckets, each
        /// measured from due_date to today. Any exception on the way is caught, a message box is
        /// shown, and no report opens.
        /// </summary>
        public void display_aging_analysis()
        {
            try
            {
                ArrayList customer_acc_dtls = new ArrayList();
                dbase conn = new dbase();

                string query_dt1 = @"select distinct customer_name,account_balance from customers where state='active' order by customer_name";
                ArrayList list = conn.return_query_result(query_dt1);

                string[] split_vals;
                object[] column_items;

                string acc_name = "";
                double total_gross_amt = 0, total_payments = 0, rt_30 = 0, rt_60 = 0, rt_90 = 0, rt_91_plus = 0;

                // A single dataset collects the rows for every customer and is bound to the report
                // once, after the loop. If no customer is active, the report opens with no rows.
                aging_debt newData = new aging_debt();

                foreach (object rw in list)
                {
                    // The totals are reset at the top of each pass. A bucket whose query returns
                    // nothing must show 0, not the previous customer's figure.
                    total_payments = 0;
                    total_gross_amt = 0;//reinitialize these variables
                    rt_30 = 0;
                    rt_60 = 0;
                    rt_90 = 0;
                    rt_91_plus = 0;

                    // Each row comes back as one comma-joined string. The balance is the last field,
                    // so the name is everything before the last comma, commas included.
                    string rw_text = rw.ToString();
                    // Example: "Smith, J,1500.5" gives name "Smith, J" and balance "1500.5". A row
                    // with no comma makes LastIndexOf return -1, so Substring throws and the catch
                    // block takes over.
                    int last_comma = rw_text.LastIndexOf(',');
                    split_vals = new string[] { rw_text.Substring(0, last_comma), rw_text.Substring(last_comma + 1) };
                    
                    acc_name = split_vals[0];

                    // Despite the variable name, this is the customer's account_balance column,
                    // and it lands in the second report column.
                    total_payments = double.Parse(split_vals[1]);
                    // Sums grand_cost over sales whose trans_date is at most 30 days before today,
                    // with no lower bound on the difference. Doubling apostrophes keeps a name
                    // like O'Neil inside its SQL string literal. The date is formatted yyyy/MM/dd
                    // for the DateDiff call.
                    query_dt1 = "select sum(grand_cost) from customer_sales where customer_name='" + split_vals[0].Replace("'", "''") + "' and DateDiff('d',trans_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')<=30";
                    customer_acc_dtls = conn.return_query_result(query_dt1);
                    // A sum over no matching rows comes back blank. That result is skipped so
                    // double.Parse never sees an empty string, and the total stays at 0.
                    if (customer_acc_dtls.Count > 0 && customer_acc_dtls[0].ToString().Trim()!="")
                        total_gross_amt = double.Parse(customer_acc_dtls[0].ToString());


                    // Debt due 1 to 30 days ago. Debt due today or later gives a difference of 0
                    // or less, so it falls in no bucket.
                    query_dt1 = "select sum(debt_balance) from credit_info where customer_name='" + split_vals[0].Replace("'", "''") + "' and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')>=1 and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')<=30";
                    customer_acc_dtls = conn.return_query_result(query_dt1);
                    if (customer_acc_dtls.Count > 0 && customer_acc_dtls[0].ToString().Trim() != "")
                        rt_30 = double.Parse(customer_acc_dtls[0].ToString());

                    // Example: a due_date 45 days before today gives DateDiff 45, which passes
                    // >=31 and <=60, so it is added to rt_60.
                    query_dt1 = "select sum(debt_balance) from credit_info where customer_name='" + split_vals[0].Replace("'", "''") + "' and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')>=31 and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')<=60";
                    customer_acc_dtls = conn.return_query_result(query_dt1);
                    if (customer_acc_dtls.Count > 0 && customer_acc_dtls[0].ToString().Trim() != "")
                        rt_60 = double.Parse(customer_acc_dtls[0].ToString());

                    // Debt due 61 to 90 days ago. The bucket edges are contiguous whole days, so
                    // each overdue debt falls in exactly one bucket.
                    query_dt1 = "select sum(debt_balance) from credit_info where customer_name='" + split_vals[0].Replace("'", "''") + "' and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')>=61 and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')<=90";
                    customer_acc_dtls = conn.return_query_result(query_dt1);
                    if (customer_acc_dtls.Count > 0 && customer_acc_dtls[0].ToString().Trim() != "")
                        rt_90 = double.Parse(customer_acc_dtls[0].ToString());

                    // Anything due 91 or more days ago, with no upper limit.
                    query_dt1 = "select sum(debt_balance) from credit_info where customer_name='" + split_vals[0].Replace("'", "''") + "' and DateDiff('d',due_date,'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "')>=91";
                    customer_acc_dtls = conn.return_query_result(query_dt1);
                    if (customer_acc_dtls.Count > 0 && customer_acc_dtls[0].ToString().Trim() != "")
                        rt_91_plus = double.Parse(customer_acc_dtls[0].ToString());


                    // The order of values must match the column order of DataTable1, because
                    // Rows.Add maps the array by position.
                    column_items = new object[] { acc_name, total_payments, total_gross_amt, rt_30, rt_60, rt_90, rt_91_plus };
                    newData.DataTable1.Rows.Add(column_items);
                }

                debt_analysis_report_frm rp = new debt_analysis_report_frm();
                rp.aging_debts_analysis1.SetDataSource(newData);
                // The report also needs the company_name parameter. companyName is a member of
                // this form.
                rp.aging_debts_analysis1.SetParameterValue("company_name", companyName);
                // ShowDialog blocks until the report window is closed.
                rp.ShowDialog();
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error");
            }
        }

        private void indiv_bank_balances_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Shared helper for the options that pick one named item. When the button is checked,
        /// id_combo is bound to the list and limited to its entries. When the button is unchecked,
        /// the binding is dropped and free typing is allowed again. These are radio buttons, so
        /// choosing another option also fires this path for the one being left.
        /// </summary>
        public static void setDataSource(RadioButton radioButton, ComboBox combo , ArrayList list) {

            if (radioButton.Checked)
            {
                // Clearing DataSource first makes the combo rebind even when the same list object
                // is assigned again.
                combo.DataSource = null;
                combo.DataSource = list;
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else
            {
                combo.DataSource = null;
                // No list is bound here, so DropDown leaves the box as a plain text field.
                combo.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }

        private void particular_debtor_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_debtor_chx);

            // customer_names, like the other name lists passed below, is held by the form.
            setDataSource(particular_debtor_chx, id_combo, customer_names);
        }

        private void particular_creditor_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_creditor_chx);

            setDataSource(particular_creditor_chx, id_combo, creditor_names);
        }

        private void particular_expense_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_expense_chx);

            setDataSource(particular_expense_chx, id_combo, expense_names);
        }


        private void particular_bank_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_bank_chx);
            setDataSource(particular_bank_chx, id_combo, bank_names);
        }

        private void particular_agent_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_agent_chx);
            setDataSource(particular_agent_chx, id_combo, agent_names);
        }

        private void top_sales_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, top_sales_chx);

            if (top_sales_chx.Checked)
            {
                ArrayList topnSales = new ArrayList();

                // Fills the list with 5, 10, ... 95, which is 19 entries. 100 is excluded by the <
                // test.
                for(int imd = 5; imd < 100; imd += 5)
                    topnSales.Add(imd);



                id_combo.DataSource = null;
                id_combo.DataSource = topnSales;
                // Suggest autocompletion draws on the bound list items. DropDownStyle is not set
                // in this branch, so the box keeps whatever style it had before.
                id_combo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
                id_combo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            }
            else
            {
                // Unchecking drops the numbers and returns the box to free text.
                id_combo.DataSource = null;
                id_combo.DropDownStyle = ComboBoxStyle.DropDown;
            }

        }

        private void particular_agent_categorized_sl_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_agent_categorized_sl_chx);
            setDataSource(particular_agent_categorized_sl_chx, id_combo, agent_names);
        }

        private void particular_agent_unit_sl_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_agent_unit_sl_chx);
            setDataSource(particular_agent_unit_sl_chx, id_combo, agent_names);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Passes revenue_chx rather than the sender.
            highLightDates(2, revenue_chx);
        }

        private void particular_revenue_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_revenue_chx);
            setDataSource(particular_revenue_chx, id_combo, revenue_names);
        }

        private void particular_liability_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_liability_chx);
            setDataSource(particular_liability_chx, id_combo, liability_names);
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void particular_asset_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_asset_chx);
            setDataSource(particular_asset_chx, id_combo, asset_names);
        }

        private void project_expense_chx_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void project_particular_expense_chx_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void expenses_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, expenses_chx);
        }

        /// <summary>
        /// Works with id_combo_DropDown. The handler is attached when the list opens and detaches
        /// itself on the first key press, so it acts once per opening.
        /// </summary>
        private void id_combo_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            cmb.PreviewKeyDown -= new PreviewKeyDownEventHandler(id_combo_PreviewKeyDown);

            // Moves focus to the combo only while its list is shown.
            if (cmb.DroppedDown)
                cmb.Focus();
        }

        private void id_combo_DropDown(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Re-attaches the key handler each time the list opens, because the key handler
            // removes itself after firing.
            cmb.PreviewKeyDown += new PreviewKeyDownEventHandler(id_combo_PreviewKeyDown);
        }

        private void item_statement_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, item_statement_chx);
            setDataSource(item_statement_chx, id_combo, sales_items_list);
        }

        private void cash_alc_dtls_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, cash_alc_dtls);
        }


        private void bank_account_details_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, bank_account_details);

        }

        private void return_inwards_details_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, return_inwards_details);

        }

        private void return_outward_detailed_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, return_outward_detailed);
        }

        private void purchases_detailed_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, purchases_detailed);
        }

        private void sales_detailed_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, sales_detailed);
        }

        private void debtors_alc_details_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, debtors_alc_details);
        }

        private void creditors_alc_dtls_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, creditors_alc_dtls);
        }

        private void liability_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, liability_chx);
        }

        private void current_liability_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, current_liability_chx);
        }

        private void non_current_liabililty_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, non_current_liabililty_chx);
        }

        private void asset_alc_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, asset_alc_chx);
        }

        private void current_asset_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, current_asset_chx);
        }

        private void non_current_asset_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, non_current_liabililty_chx);
        }

        private void aging_analysis_chx_CheckedChanged(object sender, EventArgs e)
        {
            // Aging analysis reads no date range from this form; display_aging_analysis always
            // measures from today's date.
            highLightDates(0, aging_analysis_chx);
        }

        private void categorized_sales_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, categorized_sales_chx);
        }

        private void unit_sales_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, unit_sales_chx);
        }

        private void agents_sales_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, agents_sales_chx);
        }

        private void bounced_cheques_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, bounced_cheques);
        }

        private void customer_balances_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(0, customer_balances_chx);
        }

        private void customer_sales_summary_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, customer_sales_summary_chx);
        }

        private void stock_value_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(0, stock_value_chx);
        }

        private void particular_capital_alc_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_capital_alc_chx);
            setDataSource(particular_capital_alc_chx, id_combo, capital_list);
        }

        private void customer_sales_detail_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, customer_sales_detail_chx);
            if (customer_sales_detail_chx.Checked)
            {
                // The list is built in Items by hand rather than bound, so "All" sits at index 0.
                // That entry is then preselected.
                id_combo.Items.Clear();
                id_combo.Items.Add("All");
                id_combo.Items.AddRange(customer_names.ToArray());
                // DropDownList restricts the choice to "All" or a listed customer.
                id_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                id_combo.SelectedIndex = 0;
            }
            else
            {
                // Unchecking drops any binding, empties the items and clears the text, so the next
                // option starts from an empty free-text box.
                id_combo.DataSource = null;
                id_combo.DropDownStyle = ComboBoxStyle.DropDown;
                id_combo.Items.Clear();
                id_combo.Text = "";
            }
        }

        private void creditor_purchase_detail_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, creditor_purchase_detail_chx);
            if (creditor_purchase_detail_chx.Checked)
            {
                id_combo.Items.Clear();
                id_combo.Items.Add("All");
                // Same layout as the customer detail option, but filled from creditor_names.
                id_combo.Items.AddRange(creditor_names.ToArray());
                id_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                id_combo.SelectedIndex = 0;
            }
            else
            {
                id_combo.DataSource = null;
                id_combo.DropDownStyle = ComboBoxStyle.DropDown;
                id_combo.Items.Clear();
                id_combo.Text = "";
            }
        }

        private void trial_balance_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(1, trial_balance_chx);
        }

        private void sales_by_user_acc_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, sales_by_user_acc_chx);
            setDataSource(sales_by_user_acc_chx, id_combo, login_accounts_list);
        }

        private void price_list_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(0, price_list_chx);
            // A fresh list is built on each change, so "All" stays at index 0 and is never
            // repeated. Note that item_category_list itself is left unchanged.
            ArrayList temp = new ArrayList();
            temp.Add("All");
            temp.AddRange(item_category_list);
            setDataSource(price_list_chx, id_combo, temp);

        }

        private void branch_stock_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(0, branch_stock_chx);
            // Branch stock binds branches_list with no "All" entry. Branch sales, below, adds one.
            setDataSource(branch_stock_chx, id_combo, branches_list);
        }

        private void particular_agent_activity_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, particular_agent_activity_chx);
            setDataSource(particular_agent_activity_chx, id_combo, agent_names);
        }

        private void mini_pand_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, mini_pand);
        }

        private void credit_sales_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, credit_sales_chx);
            if (credit_sales_chx.Checked)
            {
                id_combo.Items.Clear();
                id_combo.Items.Add("All");
                // Credit sales uses the same "All"-plus-customers list as the customer sales
                // detail option.
                id_combo.Items.AddRange(customer_names.ToArray());
                id_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                id_combo.SelectedIndex = 0;
            }
            else
            {
                id_combo.DataSource = null;
                id_combo.DropDownStyle = ComboBoxStyle.DropDown;
                id_combo.Items.Clear();
                id_combo.Text = "";
            }
        }

        private void stock_state_as_at_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(1, stock_state_as_at_chx);
        }

        private void unit_sales_by_qty_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, unit_sales_by_qty_chx);
        }

        private void unit_sales_by_amt_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, unit_sales_by_amt_chx);
        }

        private void branch_account_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, branch_account_chx);
            setDataSource(branch_account_chx, id_combo, branches_list);
        }

        private void stock_cost_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(0, stock_cost_chx);
        }

        private void branch_sales_chx_CheckedChanged(object sender, EventArgs e)
        {
            highLightDates(2, branch_sales_chx);
            if (branch_sales_chx.Checked)
            {
                id_combo.Items.Clear();
                id_combo.Items.Add("All");
                // Branch sales offers "All" followed by every branch, with "All" preselected.
                id_combo.Items.AddRange(branches_list.ToArray());
                id_combo.DropDownStyle = ComboBoxStyle.DropDownList;
                id_combo.SelectedIndex = 0;
            }
            else
            {
                id_combo.DataSource = null;
                id_combo.DropDownStyle = ComboBoxStyle.DropDown;
                id_combo.Items.Clear();
                id_combo.Text = "";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the form's designer created components that need
            // disposing. The base class is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
