/*
 * Builds trial-balance rows and sales reports by running SQL through the dbase helper, with dates
 * wrapped in '#' marks, and reshaping the results in memory. The trial-balance helpers do not show
 * anything themselves; each appends rows to a table passed in by the caller: one row per purchase
 * key in processStockCost, and one signed row each in display_retained_earnings and display_stock.
 * GetCurrentAccYrStartDate and get_qty_sold_within_accYr return values only. The sales reports
 * each create their own dbase, fetch invoice numbers for a date range and optional filter, read
 * the detail lines of each invoice, total them per item or category, fill a typed dataset and show
 * it in a modal report form. Wherever a string filter is put into a query, its single quotes are
 * doubled first.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace salesperson
{
    public partial class main_reports : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends one row per key of the purchase result to statementTable, combining three
        /// grouped query results that are all looked up by that same key. It also uses the first
        /// element of getCosFifo's result. Any exception from a query or a parse shows a generic
        /// message and returns. Rows added before the failure stay in statementTable.
        /// </summary>
        private void processStockCost(string startDate, string endDate, System.Data.DataTable statementTable)
        {
            // The three dictionaries start out empty so that the lookups below still have objects
            // to work with even if a query result were never assigned.
            System.Collections.Generic.Dictionary<string, string> salesHash = new System.Collections.Generic.Dictionary<string, string>();
            System.Collections.Generic.Dictionary<string, string> purchases = new System.Collections.Generic.Dictionary<string, string>();
            System.Collections.Generic.Dictionary<string, string> outHash = new System.Collections.Generic.Dictionary<string, string>();
            try
            {
                string query = "";

                dbase cdb = new dbase();

                // Sales detail totals for invoices dated from startDate to endDate. BETWEEN
                // includes both ends.
                query = "select item_name,sum(quantity),sum(net_cost) from customer_sales_details where invoice_no in " +
                    " (select invoice_no from customer_sales where trans_date between #" + startDate + "# and #" + endDate + "#) " +
                    " group by item_name";
                // Each value is read later as '#'-separated fields, which is why "#" is passed
                // here as the joining mark.
                salesHash = cdb.return_query_result_hash(query, "#");

                // Purchase totals use every purchase up to and including endDate, with no lower
                // bound, so they count everything bought before the period as well.
                query = "select item_name,sum(quantity),sum(net_cost) from purchase_details where invoice_no in " +
                    " (select invoice_no from purchases where purchase_date<=#" + endDate + "#) " +
                    " group by item_name";
                purchases = cdb.return_query_result_hash(query, "#");

                // Quantity sold before the period starts. The strict '<' keeps these sales apart
                // from the in-period sales above, so no invoice is counted twice.
                query = "select item_name, sum(quantity) from customer_sales_details where invoice_no in " +
                   " (select invoice_no from customer_sales where trans_date<#" + startDate + "#) " +
                   " group by item_name";
                outHash = cdb.return_query_result_hash(query, "#");

                double profit = 0;
                // cosFifo is not changed anywhere in this method, so it stays 0 when profit is
                // computed below.
                double purQty = 0, purCost = 0, outQty = 0, salesCost = 0, salesQty = 0, cos = 0, stockOut = 0, cosFifo = 0;
                string[] aStr;
                item_statement_dset ds = new item_statement_dset();
                foreach (string s in purchases.Keys)
                {
                    // Field 0 of the purchase value goes into purCost and field 1 into purQty, in
                    // the order the split returns them.
                    aStr = purchases[s].Split('#');
                    purCost = double.Parse(aStr[0]);
                    purQty = double.Parse(aStr[1]);

                    // If a key has purchases but no sales in the period, both sales fields fall
                    // back to 0. They must be reset on every pass because the variables are shared
                    // across iterations.
                    if (salesHash.ContainsKey(s))
                    {
                        aStr = salesHash[s].Split('#');
                        salesQty = double.Parse(aStr[0]);
                        salesCost = double.Parse(aStr[1]);
                    }
                    else
                    {
                        salesQty = 0;
                        salesCost = 0;
                    }

                    // outQty is also reset to 0 when the key is missing, for the same reason:
                    // otherwise a value from the previous key would carry over.
                    if (outHash.ContainsKey(s))
                    {
                        aStr = outHash[s].Split('#');
                        outQty = double.Parse(aStr[0]);
                    }
                    else
                        outQty = 0;

                    // Example: purchase value "50#1200", period sales "10#300" and earlier sales
                    // "15" give stockOut = 50 - (10 + 15) = 25.
                    stockOut = purCost - (salesQty + outQty);

                    // getCosFifo receives the earlier and in-period quantities along with the
                    // shared dbase. Only element 0 of the returned array is used.
                    double[] ar = this.getCosFifo(s, outQty, salesQty, cdb);
                    cos = ar[0];

                    // Continuing the example, with cos of 700 the value is 1200 - (700 + 0) = 500.
                    profit = purQty - (cos + cosFifo);
                    // Columns are key, stockOut, profit and two zeros. This layout must match the
                    // column order of statementTable as set up by the caller.
                    object[] row3 = { s, stockOut, profit, 0, 0 };
                    statementTable.Rows.Add(row3);
                }
            }
            catch (Exception)
            {
                dbase.msg("Error occured in processing data.", "Error", MessageBoxButtons.OK);
                return;
            }
        }
        /// <summary>
        /// Appends one RETAINED EARNINGS row to the trial balance. Its amount is revenue less
        /// expenses for everything dated strictly before curAccYrStartDate. Any exception shows its
        /// message and no row is added.
        /// </summary>
        public void display_retained_earnings(string curAccYrStartDate, trial_balance_dset tdset, dbase db)
        {
            try
            {
                string query = "";

                double expenseBal = 0, revBal = 0, profitOrLoss;

                // Expense balance = DR total minus CR total. Each total is applied only if the
                // query returns a row that is not blank, because SUM over no rows comes back empty
                // rather than as 0.
                query = "select sum(amount) from expense_book where cr_or_dr='DR' and trans_date<#" + curAccYrStartDate + "#";

                ArrayList alst2 = db.return_query_result(query);
                if (alst2.Count > 0 && alst2[0].ToString().Trim() != "")
                {
                    expenseBal += double.Parse(alst2[0].ToString());
                }
                query = "select sum(amount) from expense_book where cr_or_dr='CR' and trans_date<#" + curAccYrStartDate + "#";

                alst2 = db.return_query_result(query);
                if (alst2.Count > 0 && alst2[0].ToString().Trim() != "")
                {
                    expenseBal -= double.Parse(alst2[0].ToString());
                }

                // Revenue balance has the opposite sign convention: CR adds and DR subtracts.
                query = "select sum(amount) from revenue_book where cr_or_dr='CR' and trans_date<#" + curAccYrStartDate + "#";

                alst2 = db.return_query_result(query);
                if (alst2.Count > 0 && alst2[0].ToString().Trim() != "")
                {
                    revBal += double.Parse(alst2[0].ToString());
                }
                query = "select sum(amount) from revenue_book where cr_or_dr='DR' and trans_date<#" + curAccYrStartDate + "#";

                alst2 = db.return_query_result(query);
                if (alst2.Count > 0 && alst2[0].ToString().Trim() != "")
                {
                    revBal -= double.Parse(alst2[0].ToString());
                }

                // Sales grand totals before the year start also count as revenue, on top of
                // revenue_book.
                query = "select sum(grand_cost) from customer_sales where trans_date<#" + curAccYrStartDate + "#";
                alst2 = db.return_query_result(query);
                if (alst2.Count > 0 && alst2[0].ToString().Trim() != "")
                    revBal += double.Parse(alst2[0].ToString());

                profitOrLoss = revBal - expenseBal;

                object[] row3;
                // A profit, zero included, goes in the third column. A loss is made positive and
                // goes in the second column. Example: revenue 5000 and expenses 3000 give
                // {"RETAINED EARNINGS", 0, 2000}; revenue 1000 and expenses 1500 give {"RETAINED
                // EARNINGS", 500, 0}.
                if (profitOrLoss >= 0)
                {
                    row3 = new object[] { "RETAINED EARNINGS", 0, profitOrLoss };
                }
                else
                {
                    profitOrLoss *= -1;
                    row3 = new object[] { "RETAINED EARNINGS", profitOrLoss, 0 };
                }

                tdset.trial_balance_tbl.Rows.Add(row3);
            }
            catch (System.Exception ex)
            {
                dbase.msg(ex.Message, "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Finds the start of the accounting year that contains trialBalanceDate by moving the
        /// first year's start and end forward one year at a time. The result is formatted
        /// "yyyy/MM/dd", where '/' is the current culture's date separator. It returns an empty
        /// string if the date falls before the first year or if any parse fails; on a parse failure
        /// a message box is shown first.
        /// </summary>
        public static string GetCurrentAccYrStartDate(string firstAccYrStartDate, string firstAccYrEndDate, string trialBalanceDate)
        {
            string curAccYrStartDate = "";
            try
            {
                DateTime firstSdt = DateTime.Parse(firstAccYrStartDate);
                DateTime trialBalanceEdt = DateTime.Parse(trialBalanceDate);

                DateTime firstEdt = DateTime.Parse(firstAccYrEndDate);

                // A date before the first year has no enclosing year, so the empty string is
                // returned right away.
                if (trialBalanceEdt.Date < firstSdt.Date)
                {
                    return curAccYrStartDate;
                }
                else
                {
                    // The first year is checked on its own, so the common case returns without
                    // entering the loop.
                    if (firstSdt.Date <= trialBalanceEdt.Date && firstEdt.Date >= trialBalanceEdt.Date)
                    {
                        curAccYrStartDate = firstSdt.Date.ToString("yyyy/MM/dd");
                        return curAccYrStartDate;
                    }
                    else
                    {
                        // Each pass shifts both bounds by exactly one year and tests again.
                        // Example: if the date falls in the third year, two passes are made and
                        // the start of the third year is returned. The year's length and calendar
                        // position stay as they were in the first year.
                        while (!(firstSdt.Date <= trialBalanceEdt.Date && firstEdt.Date >= trialBalanceEdt.Date))
                        {
                            firstSdt = firstSdt.Date.AddYears(1);
                            firstEdt = firstEdt.Date.AddYears(1);

                            if (firstSdt.Date <= trialBalanceEdt.Date && firstEdt.Date >= trialBalanceEdt.Date)
                            {
                                curAccYrStartDate = firstSdt.Date.ToString("yyyy/MM/dd");
                                return curAccYrStartDate;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
            }

            return curAccYrStartDate;
        }
        /// <summary>
        /// Appends one stock row named trialBalanceDisplayName to the trial balance. The amount
        /// comes from the DR purchase total up to and including endDate. Errors show their message
        /// and stack trace, and no row is added.
        /// </summary>
        private void display_stock(double cos, string endDate, dbase db, string trialBalanceDisplayName, trial_balance_dset tbal_ds)
        {
            try
            {
                double purchase = 0, sales = 0, difference = 0;
                ArrayList alst;
                string query = "";
                purchase = 0;
                sales = 0;

                // Only purchases marked DR are summed. A blank result leaves the variable named
                // sales at 0.
                query = "select sum(grand_cost) from purchases where purchase_date<=#" + endDate + "# and cr_or_dr='DR'";
                alst = db.return_query_result(query);

                if (alst.Count > 0 && alst[0].ToString().Trim() != "")
                    sales = double.Parse(alst[0].ToString());

                difference = sales - cos;
                // purchase is never given any value other than 0, so difference ends up equal to
                // the summed purchase total. This line replaces the value computed just above it.
                difference = sales - purchase;

                object[] row3;
                // A positive amount goes in the second column. Zero or a negative amount goes made
                // positive in the third column. Example: a total of 800 gives {name, 800, 0}.
                if (difference > 0)
                    row3 = new object[] { trialBalanceDisplayName, difference, 0 };
                else
                    row3 = new object[] { trialBalanceDisplayName, 0, difference * -1 };

                tbal_ds.trial_balance_tbl.Rows.Add(row3);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Returns the total quantity of one item sold on invoices dated from accYrSdt to
        /// trialBalanceDate inclusive. It returns 0 when there are no such sales. There is no catch
        /// here, so a query or parse exception passes to the caller.
        /// </summary>
        private double get_qty_sold_within_accYr(string itemName, string accYrSdt, string trialBalanceDate, dbase db)
        {
            double qty_sold_within_accYr = 0;

            string query = "select sum(quantity) from customer_sales_details where item_name='" + itemName.Replace("'", "''") + "'" +
                " and invoice_no in (select invoice_no from customer_sales where trans_date between #" + accYrSdt + "# and " +
                "#" + trialBalanceDate + "#)";

            ArrayList alst = db.return_query_result(query);
            if (alst.Count > 0 && alst[0].ToString().Trim() != "")
                qty_sold_within_accYr = double.Parse(alst[0].ToString());


            return qty_sold_within_accYr;
        }
        /// <summary>
        /// Shows a report of at most ceil customers ranked by summed grand_cost over the date
        /// range, highest first. If ceil is zero or negative, the report is empty. There is no
        /// try/catch, so errors pass to the caller.
        /// </summary>
        public void display_top_sales(int ceil, DateTime start_dt, DateTime end_dt)
        {
            // Grouping is done on customer_name, so sales under names spelled differently are
            // ranked separately.
            string query = "select customer_name,sum(grand_cost) from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "# group by customer_name " +
                " order by sum(grand_cost) desc";

            dbase db = new dbase();
            ArrayList alst = db.return_query_result(query);

            top_sales_dset ds = new top_sales_dset();
            // The loop stops at whichever comes first, ceil or the number of returned rows, so
            // asking for more customers than exist is fine.
            for (int i = 0; i < ceil && i < alst.Count; i++)
            {
                // Each result row is read as comma-separated text. Piece 0 is taken as the name
                // and piece 1 is parsed as the total.
                string[] dump = alst[i].ToString().Split(',');
                object[] row3 = { dump[0], double.Parse(dump[1]) };
                ds.top_sales_tables.Rows.Add(row3);
            }

            top_sales_rep_frm aTb = new top_sales_rep_frm();
            aTb.top_sales1.SetDataSource(ds);
            // companyName is a field of this form. It is shared by every report in this file.
            aTb.top_sales1.SetParameterValue("company_name", companyName);
            aTb.ShowDialog();
        }

        /// <summary>
        /// Totals quantity and net cost per item over every invoice in the range recorded by
        /// loginFullname, then shows them in the unit sales report. Any exception shows a generic
        /// message and the report is not opened.
        /// </summary>
        public void display_unit_sales_by_login(DateTime start_dt, DateTime end_dt, string loginFullname)
        {
            try
            {
                dbase db = new dbase();

                // alst_item, qty_alst, cost_alst and unit_alst are parallel lists. Index i in each
                // one refers to the same item, so all four must only ever grow together.
                System.Collections.ArrayList alst = new System.Collections.ArrayList();
                System.Collections.ArrayList unit_alst = new System.Collections.ArrayList();

                System.Collections.ArrayList qty_alst = new System.Collections.ArrayList();
                System.Collections.ArrayList cost_alst = new System.Collections.ArrayList();


                System.Collections.ArrayList alst_item = new System.Collections.ArrayList();


                string query = "";
                query = "select invoice_no from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "# and recorded_by='" + loginFullname.Replace("'", "''") + "'";

                System.Collections.ArrayList alst3 = db.return_query_result2(query);

                foreach (object o in alst3)
                {
                    // Detail rows come back from return_query_result2 as '$'-separated text in
                    // select order: item_name, quantity, net_cost.
                    query = "select item_name,quantity,net_cost from customer_sales_details where invoice_no='" + o.ToString().Replace("'", "''") + "'";
                    alst = db.return_query_result2(query);
                    foreach (object o2 in alst)
                    {
                        string[] data = o2.ToString().Split('$');
                        // The unit lookup runs for every detail line, but its result is only
                        // stored the first time an item is seen. Later lines of the same item keep
                        // the first unit.
                        query = "select unit_name from stock_track where item_name='" + data[0].Replace("'", "''") + "'";
                        System.Collections.ArrayList x = db.return_query_result2(query);
                        string unit_name = "";
                        if (x.Count > 0 && x[0].ToString().Trim() != "")
                            unit_name = x[0].ToString().Trim();
                        // Contains and IndexOf compare item names exactly and case-sensitively, so
                        // "Soap" and "soap" become two rows.
                        if (alst_item.Contains(data[0]))
                        {
                            int index = alst_item.IndexOf(data[0]);
                            // Running totals are stored as objects, so they are turned back into
                            // text and parsed before each addition. Example: 3 then 2 for the same
                            // item gives 5.
                            qty_alst[index] = double.Parse(qty_alst[index].ToString()) + double.Parse(data[1]);
                            cost_alst[index] = double.Parse(cost_alst[index].ToString()) + double.Parse(data[2]);
                        }
                        else
                        {
                            alst_item.Add(data[0]);
                            qty_alst.Add(double.Parse(data[1]));
                            cost_alst.Add(double.Parse(data[2]));
                            unit_alst.Add(unit_name);
                        }
                    }
                }

                unit_sales_dset ds = new unit_sales_dset();
                for (int i = 0; i < alst_item.Count; i++)
                {
                    // Quantity and unit are joined into one display string, e.g. 5 and "kg" give
                    // "5 kg". A blank unit leaves a trailing space.
                    object[] row3 = { alst_item[i], qty_alst[i] + " " + unit_alst[i].ToString(), cost_alst[i] };
                    ds.unit_sales_table.Rows.Add(row3);
                }
                unit_sales_rep_frm aTb = new unit_sales_rep_frm();
                aTb.unit_sales1.SetDataSource(ds);
                aTb.unit_sales1.SetParameterValue("agent_name", loginFullname);
                aTb.unit_sales1.SetParameterValue("company_name", companyName);
                aTb.ShowDialog();
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// Same per-item totals as the other unit sales reports, but read from the branch sales
        /// tables. branch_name is matched against customer_name, and the value "All" drops that
        /// filter.
        /// </summary>
        public void display_unit_sales_branch(DateTime start_dt, DateTime end_dt, string branch_name)
        {
            try
            {

                dbase db = new dbase();

                System.Collections.ArrayList alst = new System.Collections.ArrayList();
                System.Collections.ArrayList unit_alst = new System.Collections.ArrayList();

                System.Collections.ArrayList qty_alst = new System.Collections.ArrayList();
                System.Collections.ArrayList cost_alst = new System.Collections.ArrayList();
                System.Collections.ArrayList alst_item = new System.Collections.ArrayList();

                string query = "";
                // "All" is compared exactly, so any other spelling is treated as a real branch
                // name.
                if (branch_name == "All")
                    query = "select invoice_no from customer_sales_branch where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "#";
                else
                    query = "select invoice_no from customer_sales_branch where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "#" +
                        " and customer_name='" + branch_name.Replace("'", "''") + "'";

                System.Collections.ArrayList alst3 = db.return_query_result2(query);

                foreach (object o in alst3)
                {
                    query = "select item_name,quantity,net_cost from customer_sales_details_branch where invoice_no='" + o.ToString().Replace("'", "''") + "'";
                    alst = db.return_query_result2(query);
                    foreach (object o2 in alst)
                    {
                        string[] data = o2.ToString().Split('$');
                        query = "select unit_name from stock_track where item_name='" + data[0].Replace("'", "''") + "'";
                        System.Collections.ArrayList x = db.return_query_result2(query);
                        string unit_name = "";
                        if (x.Count > 0 && x[0].ToString().Trim() != "")
                            unit_name = x[0].ToString().Trim();
                        if (alst_item.Contains(data[0]))
                        {
                            int index = alst_item.IndexOf(data[0]);
                            qty_alst[index] = double.Parse(qty_alst[index].ToString()) + double.Parse(data[1]);
                            cost_alst[index] = double.Parse(cost_alst[index].ToString()) + double.Parse(data[2]);
                        }
                        else
                        {
                            alst_item.Add(data[0]);
                            qty_alst.Add(double.Parse(data[1]));
                            cost_alst.Add(double.Parse(data[2]));
                            unit_alst.Add(unit_name);
                        }
                    }
                }

                unit_sales_dset ds = new unit_sales_dset();
                for (int i = 0; i < alst_item.Count; i++)
                {
                    object[] row3 = { alst_item[i], qty_alst[i] + " " + unit_alst[i].ToString(), cost_alst[i] };
                    ds.unit_sales_table.Rows.Add(row3);
                }
                unit_sales_rep_frm aTb = new unit_sales_rep_frm();
                aTb.unit_sales1.SetDataSource(ds);
                // The branch name is passed through the agent_name report parameter.
                aTb.unit_sales1.SetParameterValue("agent_name", branch_name);
                aTb.unit_sales1.SetParameterValue("company_name", companyName);
                // report_period is built from the form's start_date and end_date pickers, not from
                // start_dt and end_dt, so it shows the pickers' current values.
                aTb.unit_sales1.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd") + " - " + end_date.Value.Date.ToString("yyyy/MM/dd"));
                aTb.ShowDialog();

            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// Per-item quantity and net cost for sales in the range, filtered by agent_name unless it
        /// is "All". The aggregation is the same as in display_unit_sales_by_login.
        /// </summary>
        public void display_unit_sales(DateTime start_dt, DateTime end_dt, string agent_name)
        {
            try
            {

                dbase db = new dbase();

                System.Collections.ArrayList alst = new System.Collections.ArrayList();
                System.Collections.ArrayList unit_alst = new System.Collections.ArrayList();

                System.Collections.ArrayList qty_alst = new System.Collections.ArrayList();
                System.Collections.ArrayList cost_alst = new System.Collections.ArrayList();
                System.Collections.ArrayList alst_item = new System.Collections.ArrayList();

                string query = "";
                if (agent_name == "All")
                    query = "select invoice_no from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "#";
                else
                    query = "select invoice_no from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "#" +
                        " and agent_name='" + agent_name.Replace("'", "''") + "'";

                System.Collections.ArrayList alst3 = db.return_query_result2(query);

                foreach (object o in alst3)
                {
                    query = "select item_name,quantity,net_cost from customer_sales_details where invoice_no='" + o.ToString().Replace("'", "''") + "'";
                    alst = db.return_query_result2(query);
                    foreach (object o2 in alst)
                    {
                        string[] data = o2.ToString().Split('$');
                        query = "select unit_name from stock_track where item_name='" + data[0].Replace("'", "''") + "'";
                        System.Collections.ArrayList x = db.return_query_result2(query);
                        string unit_name = "";
                        if (x.Count > 0 && x[0].ToString().Trim() != "")
                            unit_name = x[0].ToString().Trim();
                        if (alst_item.Contains(data[0]))
                        {
                            int index = alst_item.IndexOf(data[0]);
                            qty_alst[index] = double.Parse(qty_alst[index].ToString()) + double.Parse(data[1]);
                            cost_alst[index] = double.Parse(cost_alst[index].ToString()) + double.Parse(data[2]);
                        }
                        else
                        {
                            alst_item.Add(data[0]);
                            qty_alst.Add(double.Parse(data[1]));
                            cost_alst.Add(double.Parse(data[2]));
                            unit_alst.Add(unit_name);
                        }
                    }
                }

                unit_sales_dset ds = new unit_sales_dset();
                for (int i = 0; i < alst_item.Count; i++)
                {
                    object[] row3 = { alst_item[i], qty_alst[i] + " " + unit_alst[i].ToString(), cost_alst[i] };
                    ds.unit_sales_table.Rows.Add(row3);
                }
                unit_sales_rep_frm aTb = new unit_sales_rep_frm();
                aTb.unit_sales1.SetDataSource(ds);
                aTb.unit_sales1.SetParameterValue("agent_name", agent_name);
                aTb.unit_sales1.SetParameterValue("company_name", companyName);
                // Like the branch report, the period text comes from the form's date pickers
                // rather than the method's arguments.
                aTb.unit_sales1.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd") + " - " + end_date.Value.Date.ToString("yyyy/MM/dd"));
                aTb.ShowDialog();

            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", MessageBoxButtons.OK);
                return;
            }
        }
        /// <summary>
        /// Same per-item report, restricted to invoices whose payment_type is 'cash'. It can also
        /// be narrowed to one agent.
        /// </summary>
        public void display_unit_cash_sales(DateTime start_dt, DateTime end_dt, string agent_name)
        {
            try
            {

                dbase db = new dbase();
                System.Collections.ArrayList alst = new System.Collections.ArrayList();
                System.Collections.ArrayList unit_alst = new System.Collections.ArrayList();

                System.Collections.ArrayList qty_alst = new System.Collections.ArrayList();
                System.Collections.ArrayList cost_alst = new System.Collections.ArrayList();
                System.Collections.ArrayList alst_item = new System.Collections.ArrayList();


                string query = "";
                // The cash condition appears in both branches, so it applies whether or not an
                // agent filter is used.
                if (agent_name == "All")
                    query = "select invoice_no from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "# and payment_type='cash'";
                else
                    query = "select invoice_no from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "#" +
                        " and agent_name='" + agent_name.Replace("'", "''") + "' and payment_type='cash'";

                System.Collections.ArrayList alst3 = db.return_query_result2(query);

                foreach (object o in alst3)
                {
                    query = "select item_name,quantity,net_cost from customer_sales_details where invoice_no='" + o.ToString().Replace("'", "''") + "'";
                    alst = db.return_query_result2(query);
                    foreach (object o2 in alst)
                    {
                        string[] data = o2.ToString().Split('$');
                        query = "select unit_name from stock_track where item_name='" + data[0].Replace("'", "''") + "'";
                        System.Collections.ArrayList x = db.return_query_result2(query);
                        string unit_name = "";
                        if (x.Count > 0 && x[0].ToString().Trim() != "")
                            unit_name = x[0].ToString().Trim();
                        if (alst_item.Contains(data[0]))
                        {
                            int index = alst_item.IndexOf(data[0]);
                            qty_alst[index] = double.Parse(qty_alst[index].ToString()) + double.Parse(data[1]);
                            cost_alst[index] = double.Parse(cost_alst[index].ToString()) + double.Parse(data[2]);
                        }
                        else
                        {
                            alst_item.Add(data[0]);
                            qty_alst.Add(double.Parse(data[1]));
                            cost_alst.Add(double.Parse(data[2]));
                            unit_alst.Add(unit_name);
                        }
                    }
                }

                unit_sales_dset ds = new unit_sales_dset();
                for (int i = 0; i < alst_item.Count; i++)
                {
                    object[] row3 = { alst_item[i], qty_alst[i] + " " + unit_alst[i].ToString(), cost_alst[i] };
                    ds.unit_sales_table.Rows.Add(row3);
                }
                unit_sales_rep_frm aTb = new unit_sales_rep_frm();
                aTb.unit_sales1.SetDataSource(ds);
                aTb.unit_sales1.SetParameterValue("agent_name", agent_name);
                aTb.unit_sales1.SetParameterValue("company_name", companyName);
                aTb.unit_sales1.SetParameterValue("report_period", start_date.Value.Date.ToString("yyyy/MM/dd") + " - " + end_date.Value.Date.ToString("yyyy/MM/dd"));
                aTb.ShowDialog();

            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", MessageBoxButtons.OK);
                return;
            }
        }



        /// <summary>
        /// Totals net cost per category over the invoices in the range, optionally for one agent,
        /// and shows one report row for every category in item_categories, including those with
        /// zero sales. Errors show a generic message and the report is not opened.
        /// </summary>
        public void display_categorized_sales(DateTime start_dt, DateTime end_dt, string agent_name)
        {
            try
            {

                categorized_sale_dset cds = new categorized_sale_dset();

                dbase db = new dbase();
                System.Collections.ArrayList alst = new System.Collections.ArrayList();
                string query = "", category = "";
                // Sorted distinct categories fix the order of the report rows. aCategory keeps one
                // running total per category at the same index.
                query = "select distinct category from item_categories order by category";
                System.Collections.ArrayList alst2 = db.return_query_result2(query);

                double[] aCategory;
                aCategory = new double[alst2.Count];
                if (agent_name == "All")
                    query = "select invoice_no from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "#";
                else
                    query = "select invoice_no from customer_sales where trans_date between #" + start_dt.Date.ToString("yyyy/MM/dd") + "# and #" + end_dt.Date.ToString("yyyy/MM/dd") + "# and agent_name='" + agent_name.Replace("'", "''") + "'";

                System.Collections.ArrayList alst3 = db.return_query_result2(query);
                foreach (object o in alst3)
                {
                    // Only item_name and net_cost are selected, so after the split data[1] is the
                    // cost and there is no quantity.
                    query = "select item_name,net_cost from customer_sales_details where invoice_no='" + o.ToString().Replace("'", "''") + "'";
                    alst = db.return_query_result2(query);
                    foreach (object o2 in alst)
                    {
                        string[] data = o2.ToString().Split('$');
                        query = "select category from stock_track where item_name='" + data[0].Replace("'", "''") + "'";
                        System.Collections.ArrayList x = db.return_query_result2(query);
                        // category is reset for each line so that an item missing from stock_track
                        // does not inherit the previous line's category.
                        category = "";
                        if (x.Count > 0 && x[0].ToString().Trim() != "")
                            category = x[0].ToString();

                        // Each cost is added to the first category that matches exactly,
                        // untrimmed. A line whose category is blank or not listed adds to no
                        // total. Example: a 200 line under the third category raises aCategory[2]
                        // by 200.
                        for (int i = 0; i < alst2.Count; i++)
                        {
                            if (alst2[i].ToString() == category)
                            {
                                aCategory[i] += double.Parse(data[1]);
                                break;
                            }
                        }
                    }

                }


                // Every category gets a row, whether or not it had sales, so a category with no
                // sales shows 0.
                for (int n = 0; n < alst2.Count; n++)
                {
                    object[] row3 = { alst2[n], aCategory[n] };
                    cds.DataTable1.Rows.Add(row3);
                }
                categorized_sales_rep_frm aTb = new categorized_sales_rep_frm();
                aTb.categorized_sales1.SetDataSource(cds);
                aTb.categorized_sales1.SetParameterValue("agent_name", agent_name);
                aTb.categorized_sales1.SetParameterValue("company_name", companyName);
                aTb.ShowDialog();
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", MessageBoxButtons.OK);
                return;
            }
        }
    }
}
