/*
 * Computes the figures behind several accounting reports for a WinForms form: a short
 * profit-and-loss by item, a stock position at wholesale price, a statement for one item, other
 * revenues and expenses for a date range, and trial-balance lines for ledgers. Each method builds
 * SQL text with dates wrapped in '#', reads summed quantities or amounts through dbase, works out
 * balances in memory and appends rows to a DataTable or trial_balance_dset that the caller passes
 * in. processMiniPnL takes its costs from getCosFifo, which prices sales against purchase lots in
 * purchase_id order. Each method catches its own failures and shows them in a message box, so rows
 * added before a failure stay in the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using allutilities;

namespace salesperson
{
    /// <summary>
    /// This is a summary component that displays MAIN reports
    /// </summary>
    public partial class main_reports : Form
    {
        /// <summary>
        /// Holds the costInfo table (Qty, UC) that getItemStatement fills with the item's purchase
        /// lots. It is created again on each call, because that method clears dset first.
        /// </summary>
        DataTable resultTable;
        System.Collections.ArrayList agent_names = new System.Collections.ArrayList();
        System.Collections.ArrayList asset_names = new System.Collections.ArrayList();
        System.Collections.ArrayList bank_names = new System.Collections.ArrayList();
        System.Collections.ArrayList expense_names = new System.Collections.ArrayList();
        System.Collections.ArrayList customer_names = new System.Collections.ArrayList();
        System.Collections.ArrayList creditor_names = new System.Collections.ArrayList();
        System.Collections.ArrayList revenue_names = new System.Collections.ArrayList();
        System.Collections.ArrayList liability_names = new System.Collections.ArrayList();
        System.Collections.ArrayList proj_names = new System.Collections.ArrayList();
        System.Collections.ArrayList sales_items_list = new System.Collections.ArrayList();
        System.Collections.ArrayList capital_list = new System.Collections.ArrayList();
        System.Collections.ArrayList item_category_list = new System.Collections.ArrayList();
        System.Collections.ArrayList login_accounts_list = new System.Collections.ArrayList();
        System.Collections.ArrayList branches_list = new System.Collections.ArrayList();
        
        /// <summary>
        /// Shared with getItemStatement, which clears its tables at the start of every call and
        /// then adds costInfo again, so nothing from a previous item carries over.
        /// </summary>
        System.Data.DataSet dset = new DataSet();
        string companyName = "";

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent creates the controls that the report methods read, such as
        /// start_date, end_date and id_combo.
        /// </summary>
        public main_reports()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adds one row to statementTable for each item sold between startDate and endDate. The row
        /// holds the quantity left after all sales up to endDate, the value of that remaining stock
        /// at FIFO cost, the net sales in the period, and the gross profit (period sales less their
        /// FIFO cost). Dates are inserted as text inside '#' literals, so they must be in a form
        /// the database reads as dates. Items that were purchased but not sold in the period get no
        /// row.
        /// </summary>
        private void processMiniPnL(string startDate, string endDate, DataTable statementTable)
        {
            Dictionary<string, string> sl_dict = new Dictionary<string, string>();
            Dictionary<string, string> purch_dict = new Dictionary<string, string>();
            Dictionary<string, string> pastsl_dict = new Dictionary<string, string>();

            try
            {
                string query_str = "";
                dbase db = new dbase();

                // all sales during the period, with quantity and net total
                query_str = "select item_name,sum(quantity),sum(net_cost) from customer_sales_details where invoice_no in " +
                    " (select invoice_no from customer_sales where trans_date between #" + startDate + "# and #" + endDate + "#) " +
                    " group by item_name";
                // Each value is read below as the summed quantity and net total separated by '#',
                // keyed by item name. Only the items in this dictionary drive the loop.
                sl_dict = db.return_query_result_hash(query_str, "#");

                // all purchases up to the end date, with quantity and net total
                query_str = "select item_name,sum(quantity),sum(net_cost) from purchase_details where invoice_no in " +
                    " (select invoice_no from purchases where purchase_date<=#" + endDate + "#) " +
                    " group by item_name";
                // Purchases have no lower date bound, because both the remaining quantity and the
                // remaining stock value count every lot bought up to endDate.
                purch_dict = db.return_query_result_hash(query_str, "#");


                // past sales made, this is used to calculate cost of sales
                query_str = "select item_name, sum(quantity) from customer_sales_details where invoice_no in " +
                    " (select invoice_no from customer_sales where trans_date<#" + startDate + "#) " +
                    " group by item_name";
                // Sales before startDate are kept separately so that getCosFifo can use up the
                // oldest lots for them first. This leaves the later lots to price the period's
                // sales.
                pastsl_dict = db.return_query_result_hash(query_str, "#");

                double qty_sold_during_period = 0, past_sales_qty = 0, netcost_qty = 0, sl_cos = 0, sl_start_bal = 0;
                double sl_net_tal = 0, purch_cost = 0, purch_sl = 0, purch_soc_val = 0, sl_soc_val = 0;
                string[] tmpStrArr;
                item_statement_dset dset = new item_statement_dset();

                foreach (string item_nm in sl_dict.Keys)
                {
                    // Index 0 is the summed quantity and index 1 the summed net_cost, following
                    // the column order of the select.
                    tmpStrArr = sl_dict[item_nm].Split(new char[] { '#' });
                    qty_sold_during_period = double.Parse(tmpStrArr[0]);
                    sl_net_tal = double.Parse(tmpStrArr[1]);

                    // An item sold but never purchased up to endDate counts as zero purchased. Its
                    // remaining quantity then comes out negative, and getCosFifo finds no lots to
                    // draw on.
                    if (purch_dict.ContainsKey(item_nm))
                    {
                        tmpStrArr = purch_dict[item_nm].Split(new char[] { '#' });
                        purch_sl = double.Parse(tmpStrArr[0]);
                        purch_cost = double.Parse(tmpStrArr[1]);
                    }
                    else
                    {
                        purch_sl = 0;
                        purch_cost = 0;
                    }

                    // Past sales carry only a quantity column, so only index 0 is read.
                    if (pastsl_dict.ContainsKey(item_nm))
                    {
                        tmpStrArr = pastsl_dict[item_nm].Split(new char[] { '#' });
                        past_sales_qty = double.Parse(tmpStrArr[0]);
                    }
                    else
                        past_sales_qty = 0;

                    // calculate beginning balance
                    sl_start_bal = purch_sl - (qty_sold_during_period + past_sales_qty);

                    // The quantity above is purchases to endDate less past and period sales; for
                    // example, 20 bought, 6 sold before and 4 sold during gives 10. getCosFifo
                    // returns the FIFO cost of the past sales in [0] and of the period sales in
                    // [1]. If it fails, any entry it had not yet reached stays 0.
                    var itemCOS = getCosFifo(item_nm, past_sales_qty, qty_sold_during_period, db);
                    sl_soc_val = itemCOS[0];
                    sl_cos = itemCOS[1];

                    // calculate closing balance
                    purch_soc_val = purch_cost - (sl_soc_val + sl_cos);

                    // With purchases costing 200 and FIFO costs of 60 (past) and 40 (period), the
                    // stock value left is 200 - (60 + 40) = 100. With period net sales of 100, the
                    // profit here is 100 - 40 = 60.
                    netcost_qty = sl_net_tal - sl_cos;

                    // Rows.Add fills columns by position, so statementTable must list its columns
                    // in this order: name, quantity, remaining value, period sales, profit.
                    object[] o = { item_nm, sl_start_bal, purch_soc_val, sl_net_tal, netcost_qty };
                    statementTable.Rows.Add(o);
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the loop, and rows already added for earlier items stay in
                // statementTable.
                dbase.msg("Error occured in processing data.", "Error", 0);
            }
        }
        /// <summary>
        /// Adds one row for each item purchased up to endDate. The row holds the quantity on hand
        /// (purchased less sold, both up to and including endDate) and that quantity valued at the
        /// item's whls_price from stock_track. Items sold but never bought are not listed, and an
        /// item with no price gets value 0. Example: 50 bought, 35 sold and a price of 4 give 15
        /// and 60.
        /// </summary>
        private void processStockState(string endDate, DataTable statementTable)
        {
            try
            {
                Dictionary<string, string> price_dict = new Dictionary<string, string>();
                Dictionary<string, string> purch_dict = new Dictionary<string, string>();
                Dictionary<string, string> sales_dict = new Dictionary<string, string>();

                string query_str = "";
                dbase db = new dbase();

                // price list
                query_str = "select item_name,whls_price from stock_track ";
                // Values from these two-column queries are parsed straight into doubles below, so
                // each holds just the number for its item.
                price_dict = db.return_query_result_hash(query_str, "#");

                // purchase quantity
                query_str = "select item_name,sum(quantity) from purchase_details where invoice_no in " +
                    " (select invoice_no from purchases where purchase_date<=#" + endDate + "#) " +
                    " group by item_name";
                purch_dict = db.return_query_result_hash(query_str, "#");


                query_str = "select item_name, sum(quantity) from customer_sales_details where invoice_no in " +
                    " (select invoice_no from customer_sales where trans_date<=#" + endDate + "#) " +
                    " group by item_name";
                // Sales use <= endDate, the same bound as purchases, so a sale dated on endDate is
                // deducted.
                sales_dict = db.return_query_result_hash(query_str, "#");


                double price = 0, purch_qty = 0, sales_qty = 0, bal_qty = 0, tot_val_at_rtail = 0;

                foreach (string item_name in purch_dict.Keys)
                {
                    purch_qty = double.Parse(purch_dict[item_name]);
                    price = price_dict.ContainsKey(item_name) ? double.Parse(price_dict[item_name]) : 0;

                    bal_qty = purch_qty;
                    bal_qty -= sales_dict.ContainsKey(item_name) ? double.Parse(sales_dict[item_name]) : 0;

                    tot_val_at_rtail = price * bal_qty;

                    object[] o = { item_name, bal_qty, tot_val_at_rtail };
                    statementTable.Rows.Add(o);
                }
            }
            catch (Exception ex1)
            {
                // Shows only the stack trace; rows added before the failure stay in
                // statementTable.
                dbase.msg(ex1.StackTrace, "", 0);
                return;
            }
        }
        /// <summary>
        /// Prices sales first-in-first-out against the item's purchase lots in purchase_id order.
        /// The first pass uses up lots for pastSaleQty and stores their cost in [0]. The second
        /// pass starts at the lot where the first stopped and stores the cost of periodSalesQty in
        /// [1]. Example: lots 10@2 and 5@3, past 12, period 2. The first pass gives 10*2 + 2*3 = 26
        /// and cuts the second lot to 3; the second pass gives 2*3 = 6. Any failure shows a message
        /// and returns the array as filled so far.
        /// </summary>
        private double[] getCosFifo(string itemName, double pastSaleQty, double periodSalesQty, dbase db)
        {
            double sum = 0;

            var costArr = new double[2];

            try
            {
                string query_str = "select quantity,unit_cost from purchase_details where item_name='" + itemName.Replace("'", "''") +
                    "' order by purchase_id";
                // Each row is read as quantity and unit_cost separated by '#'. The first pass
                // edits this list in place, so it is loaded afresh on every call.
                var stockList = db.return_query_result(query_str, "#");

                int stockIdx = 0;
                double stockQty = 0;
                double stockUnitCost = 0;
                double runningQty = 0;

                runningQty = pastSaleQty;
                // A quantity of 0 or less skips the loop and leaves this cost at 0.
                while (runningQty > 0)
                {
                    var vals = stockList[stockIdx].ToString().Split('#');
                    stockQty = double.Parse(vals[0]);
                    stockUnitCost = double.Parse(vals[1]);

                    // value of available stock less than available sales
                    if (runningQty >= stockQty)
                    {
                        sum += stockQty * stockUnitCost;
                        runningQty -= stockQty;
                    }
                    else
                    {
                        sum += runningQty * stockUnitCost;

                        // modify stock to represent only left over
                        stockList[stockIdx] = System.Convert.ToString(double.Parse(vals[0]) - runningQty) + "#" + vals[1];
                        runningQty = 0;
                        // The break skips stockIdx++, so the second pass starts on this partly
                        // used lot and draws on its leftover first.
                        break;
                    }
                    stockIdx++;
                }

                // This is the cost of all sales before the period, 26 in the example above.
                costArr[0] = sum;

                // at this point, stockList has only left over stocks


                // second running quantity
                runningQty = periodSalesQty;
                sum = 0;
                // Same walk for the period's sales. Here a partly used lot ends the loop by
                // setting runningQty to 0 instead of being rewritten, because the list is not read
                // after this loop.
                while (runningQty > 0)
                {
                    var vals = stockList[stockIdx].ToString().Split('#');
                    stockQty = double.Parse(vals[0]);
                    stockUnitCost = double.Parse(vals[1]);

                    // value of available stock less than available sales
                    if (runningQty >= stockQty)
                    {
                        sum += stockQty * stockUnitCost;
                        runningQty -= stockQty;
                    }
                    else
                    {
                        sum += runningQty * stockUnitCost;
                        runningQty = 0;
                    }
                    stockIdx++;
                }

                costArr[1] = sum;
            }
            catch (Exception ex)
            {
                // Reached when indexing runs past the last purchase lot (more sold than bought) or
                // when a value fails to parse. Entries not yet set stay 0.
                dbase.msg(itemName + " has negative net quantity.\n " +
                 "Please generate Item Statement report to fully understand the problem.", "Specific Item Error", 2);
            }


            return costArr;
        }


        /// <summary>
        /// Adds one row for itemName to statementTable: closing quantity and value at edate, net
        /// sales in the period, and those sales less their cost. It starts from the opening
        /// position before sdate (purchases less earlier sales, with getCOS valuing those sales).
        /// It then subtracts each in-period sale's quantity and its getCOSasAt2 cost, and adds each
        /// in-period purchase's quantity and net cost. Along the way it fills the shared costInfo
        /// table with every purchase lot of the item.
        /// </summary>
        private void getItemStatement(string itemName, DateTimePicker sdate, DateTimePicker edate, dbase db,
            DataTable statementTable)
        {
            try
            {
                double p_qty = 0, p_val = 0, sl_qty = 0, sl_val = 0, profit = 0, profit_val = 0;
                string[] cols;

                string inv_no_before = "";
                string purch_inv_before = "";
                string inv_no_during = "";
                string query_str = "";
                int without_sales = 0;

                // Clearing here means the check further down always builds costInfo again for this
                // item.
                dset.Tables.Clear();


                ArrayList item_array = new ArrayList();

                item_statement_dset stmt_dset = new item_statement_dset();


                query_str = "select invoice_no from purchases where purchase_date<#" + sdate.Value.Date.ToString("yyyy/MM/dd") + "#";
                ArrayList result_list = db.return_query_result(query_str);

                // With no purchases before sdate, p_qty and p_val stay 0 and purch_inv_before
                // stays empty, which later leaves out the union part of the lot query.
                if (result_list.Count > 0)
                {
                    // Builds an SQL IN list from the invoice numbers; for example, A and B give
                    // ('A','B'). The last number is appended outside the loop to close the list,
                    // and purch_inv_before keeps the list for the lot query.
                    inv_no_before += "('";
                    for (int i = 0; i < result_list.Count - 1; i++)
                        inv_no_before += result_list[i].ToString() + "','";
                    inv_no_before += result_list[result_list.Count - 1].ToString() + "')";
                    purch_inv_before = inv_no_before;

                    query_str = "select sum(quantity),sum(net_cost) from purchase_details where invoice_no in " + inv_no_before +
                        " and item_name='" + itemName.Replace("'", "''") + "'";

                    result_list = db.return_query_result(query_str);
                    // The sums come back as one comma-separated row. An empty column is skipped,
                    // which leaves that total at 0.
                    if (result_list.Count > 0 && result_list[0].ToString().Trim() != "") // result_list will atleast contain values
                    {
                        cols = result_list[0].ToString().Split(',');
                        if (cols[0].Trim() != "")
                            p_qty = double.Parse(cols[0]);
                        if (cols[1].Trim() != "")
                            p_val = double.Parse(cols[1]);
                    }
                }

                inv_no_before = "";
                // inv_no_before is reset so the IN list of earlier sales is built fresh, in the
                // same pattern as the purchase list.
                query_str = "select invoice_no from customer_sales where trans_date<#" + sdate.Value.Date.ToString("yyyy/MM/dd") + "#";
                result_list = db.return_query_result(query_str);
                if (result_list.Count > 0)
                {
                    inv_no_before += "('";
                    for (int i = 0; i < result_list.Count - 1; i++)
                        inv_no_before += result_list[i].ToString() + "','";
                    inv_no_before += result_list[result_list.Count - 1].ToString() + "')";

                    query_str = "select sum(quantity) from customer_sales_details where invoice_no in " + inv_no_before +
                    " and item_name='" + itemName.Replace("'", "''") + "'";
                    result_list = db.return_query_result(query_str);
                    if (result_list.Count > 0 && result_list[0].ToString().Trim() != "") // result_list will atleast contain values
                    {
                        // Opening quantity is purchases less sales before sdate, and opening value
                        // subtracts the cost getCOS gives for the sold quantity. For example, 30
                        // bought for 300 with 12 sold leaves 18, worth 300 less that cost.
                        p_qty -= double.Parse(result_list[0].ToString());
                        p_val -= getCOS(double.Parse(result_list[0].ToString()), itemName, db);
                    }
                }

                without_sales++;
                // The running closing figures start from the opening position.
                sl_qty = p_qty;
                sl_val = p_val;
                // Always true after the Clear above, so costInfo is built anew with its Qty and UC
                // columns.
                if (dset.Tables.Count <= 0)
                {
                    resultTable = new DataTable();
                    resultTable.TableName = "costInfo";
                    resultTable.Columns.Add("Qty", typeof(double));
                    resultTable.Columns.Add("UC", typeof(double));
                    dset.Tables.Add(resultTable);
                }


                /*** get all the purchases of the item, before and from the start date **/
                query_str = "";
                // When there were purchases before sdate, their lots are joined by union with
                // those from sdate onward, which gives every lot of the item.
                if (purch_inv_before.Trim() != "")
                {
                    query_str = "select quantity,unit_cost,purchase_id from purchase_details where item_name='" + itemName.Replace("'", "''") + "' and invoice_no in " + purch_inv_before + " order by purchase_id ";
                    query_str += " union ";
                }

                query_str += "select quantity,unit_cost,purchase_id from purchase_details where item_name='" + itemName.Replace("'", "''") + "' and invoice_no in " +
                         "(select invoice_no from purchases where purchase_date>=#" + sdate.Value.Date.ToString("yyyy/MM/dd") + "#) order by purchase_id";

                result_list = db.return_query_result(query_str);

                object[] tmprw;
                // Each lot adds its quantity and unit cost to costInfo; purchase_id is dropped.
                foreach (string inv in result_list)
                {
                    cols = inv.Split(',');
                    tmprw = new object[] { cols[0], cols[1] };
                    dset.Tables[0].Rows.Add(tmprw);
                }

                /* we need to get all the sales made, for those displayed */
                inv_no_during = "";
                // Selects sales invoices dated sdate to edate that contain the item, oldest first.
                // Each row holds invoice number, date and customer, split on commas below.
                query_str = "select invoice_no,trans_date,customer_name from customer_sales where trans_date between #" + sdate.Value.Date.ToString("yyyy/MM/dd") +
                    "# and #" + edate.Value.Date.ToString("yyyy/MM/dd") + "# and invoice_no in (select invoice_no from customer_sales_details where item_name='" + itemName.Replace("'", "''") +
                    "') order by trans_date,invoice_no";
                result_list = db.return_query_result(query_str);
                if (result_list.Count > 0)
                {
                    inv_no_during += "('";
                    for (int i = 0; i < result_list.Count - 1; i++) // -1 because list may only have one element,0-1=-1, loop not done any time
                    {
                        inv_no_during += result_list[i].ToString().Split(',')[0] + "','";
                        item_array.Add(result_list.ToString());
                    }
                    inv_no_during += result_list[result_list.Count - 1].ToString() + "')";
                }

                /* get all the rows of the sales invoice, for those with that particular item then use it as they
                 * would be the cumulative summation of that item sold so far */

                double net_cost = 0;
                // Each in-period invoice is summed separately for the item, so an invoice with
                // several lines of it counts once with their total.
                foreach (string invs in result_list)
                {
                    cols = invs.Split(',');
                    query_str = "select sum(quantity),sum(net_cost) from customer_sales_details where invoice_no='" + cols[0].Replace("'", "''") +
                        "' and item_name='" + itemName.Replace("'", "''") + "'";
                    item_array = db.return_query_result(query_str);

                    if (item_array.Count > 0) // result_list will atleast contain values
                    {
                        net_cost = 0;
                        var cols2 = item_array[0].ToString().Split(',');

                        if (cols2[0].Trim() != "")
                        {
                            // The cost of this invoice's quantity comes from getCOSasAt2, which
                            // receives the text of id_combo and the invoice date in cols[1].
                            // profit collects net sales, and profit_val collects sales less that
                            // cost.
                            net_cost = getCOSasAt2(double.Parse(cols2[0]), id_combo.Text, cols[1]);
                            profit += double.Parse(cols2[1]);
                            profit_val += (double.Parse(cols2[1]) - net_cost);

                            without_sales++;
                            // Each sale lowers the running closing quantity and value. For
                            // example, an opening of 18 worth 180 and a sale of 5 costing 50 leave
                            // 13 worth 130.
                            sl_qty -= double.Parse(cols2[0]);
                            sl_val -= net_cost;
                        }
                    }
                }

                /* we need to get all the purchases made, for those displayed */
                query_str = "select invoice_no,purchase_date,supplier_name from purchases where purchase_date between #" + sdate.Value.Date.ToString("yyyy/MM/dd") +
                    "# and #" + edate.Value.Date.ToString("yyyy/MM/dd") + "# and invoice_no in (select invoice_no from purchase_details where item_name='" + itemName.Replace("'", "''") +
                    "')";
                // Selects purchase invoices in the same range that contain the item. Their
                // quantities and net costs are added after all sales are taken off; since these
                // are plain sums, the closing figures do not depend on that order.
                result_list = db.return_query_result(query_str);
                if (result_list.Count > 0)
                {
                    /* get all the rows of the purchase invoice, for those with that particular item then use it as they
                     * would be the cumulative summation of that item purchased so far */
                    foreach (string invs in result_list)
                    {
                        cols = invs.Split(',');
                        query_str = "select sum(quantity),sum(net_cost) from purchase_details where invoice_no='" + cols[0].Replace("'", "''") +
                            "' and item_name='" + itemName.Replace("'", "''") + "'";
                        item_array = db.return_query_result(query_str);

                        if (item_array.Count > 0) // result_list will atleast contain values
                        {
                            var cols2 = item_array[0].ToString().Split(',');

                            without_sales++;
                            sl_qty += double.Parse(cols2[0]);
                            sl_val += double.Parse(cols2[1]);

                        }
                    }
                }


                // Columns by position: item, closing quantity, closing value, net sales in the
                // period, sales less cost.
                object[] row = { itemName, sl_qty, sl_val, profit, profit_val };
                statementTable.Rows.Add(row);
            }
            catch (Exception ex)
            {
                // A failure shows the message and stack trace and adds no row, because the row is
                // added last.
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// Returns CR entries less DR entries in revenue_book between the two dates inclusive,
        /// using the date part of each picker. Example: 800 CR and 150 DR give 650. An empty sum
        /// adds nothing. After a failure, a message is shown and the value gathered so far is
        /// returned.
        /// </summary>
        private double getOtherRevenues(DateTimePicker sdate, DateTimePicker edate, dbase db)
        {
            double rev_val = 0;
            try
            {
                string query_str = "select sum(amount) from revenue_book where cr_or_dr='CR' and  trans_date between #" + sdate.Value.Date.ToString("yyyy/MM/dd") +
                    "# and #" + edate.Value.Date.ToString("yyyy/MM/dd") + "#";

                ArrayList result_list = db.return_query_result(query_str);
                if (result_list.Count > 0 && result_list[0].ToString().Trim() != "")
                {
                    rev_val += double.Parse(result_list[0].ToString());
                }

                query_str = "select sum(amount) from revenue_book where cr_or_dr='DR' and  trans_date between #" + sdate.Value.Date.ToString("yyyy/MM/dd") +
                  "# and #" + edate.Value.Date.ToString("yyyy/MM/dd") + "#";

                result_list = db.return_query_result(query_str);
                if (result_list.Count > 0 && result_list[0].ToString().Trim() != "")
                {
                    rev_val -= double.Parse(result_list[0].ToString());
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            return rev_val;
        }
        /// <summary>
        /// Mirrors getOtherRevenues for expense_book, but takes DR less CR; for example, 500 DR and
        /// 40 CR give 460.
        /// </summary>
        private double getExpenses(DateTimePicker sdate, DateTimePicker edate, dbase db)
        {
            double exp_val = 0;
            try
            {
                string query_str = "select sum(amount) from expense_book where cr_or_dr='DR' and  trans_date between #" + sdate.Value.Date.ToString("yyyy/MM/dd") +
                    "# and #" + edate.Value.Date.ToString("yyyy/MM/dd") + "#";

                ArrayList result_list = db.return_query_result(query_str);
                if (result_list.Count > 0 && result_list[0].ToString().Trim() != "")
                {
                    exp_val += double.Parse(result_list[0].ToString());
                }

                query_str = "select sum(amount) from expense_book where cr_or_dr='CR' and  trans_date between #" + sdate.Value.Date.ToString("yyyy/MM/dd") +
                  "# and #" + edate.Value.Date.ToString("yyyy/MM/dd") + "#";

                result_list = db.return_query_result(query_str);
                if (result_list.Count > 0 && result_list[0].ToString().Trim() != "")
                {
                    exp_val -= double.Parse(result_list[0].ToString());
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            return exp_val;
        }
        /// <summary>
        /// Bolds the date pickers that apply to a checked option. oneOrTwo of 1 bolds start_date
        /// only, 2 or more bolds both, and 0 or less bolds neither. Unchecking resets both to
        /// regular. A call with 1 leaves end_date's font as it was.
        /// </summary>
        private void highLightDates(int oneOrTwo, RadioButton rbtn)
        {
            float font_sz = 7.8f;
            System.Drawing.Font font = new System.Drawing.Font("Microsoft Sans Serif", font_sz, FontStyle.Regular);
            System.Drawing.Font font2 = new System.Drawing.Font("Microsoft Sans Serif", font_sz, FontStyle.Bold);

            if (rbtn.Checked)
            {
                if (oneOrTwo > 0)
                    start_date.Font = font2;
                if (oneOrTwo > 1)
                    end_date.Font = font2;
            }
            else
            {
                start_date.Font = font;
                end_date.Font = font;
            }
        }
        /// <summary>
        /// Adds one trial-balance row for a whole book, from its entries between curYrStartDate and
        /// endDate. The DR sum is held in cr_tot and the CR sum in dr_tot. With hasDebitBal, the
        /// balance is DR less CR: a positive one goes in the second column, and a negative one goes
        /// as a positive amount in the third. Without it, CR less DR goes in the third column when
        /// positive. Example: DR 500, CR 200 and hasDebitBal give (name, 300, 0).
        /// </summary>
        private void display_ledger_accounts_oneBook_temporal(dbase db, salesperson.trial_balance_dset tbal_ds, bool hasDebitBal, string endDate,
            string bookName, string date_field, string amount_field, string trialBalanceDisplayName, string curYrStartDate)
        {
            try
            {
                double dr_tot = 0, cr_tot = 0, ledger_bal = 0;
                ArrayList records;
                string query_str = "";

                dr_tot = 0;
                cr_tot = 0;
                // bookName, date_field and amount_field are spliced in as SQL text, and the dates
                // as '#' literals, so all must already be valid for the database.
                query_str = "select sum(" + amount_field + ") from " + bookName + " where " + date_field + " between #" + curYrStartDate + "# and #" + endDate + "# and cr_or_dr='DR'";
                records = db.return_query_result(query_str);
                if (records.Count > 0 && records[0].ToString().Trim() != "")
                    cr_tot = double.Parse(records[0].ToString());

                query_str = "select sum(" + amount_field + ") from " + bookName + " where " + date_field + " between #" + curYrStartDate + "# and # " + endDate + "# and cr_or_dr='CR'";
                records = db.return_query_result(query_str);
                if (records.Count > 0 && records[0].ToString().Trim() != "")
                    dr_tot = double.Parse(records[0].ToString());



                // A zero balance falls to the else branch and is still added, with zeros in both
                // amount columns.
                if (hasDebitBal)
                {
                    ledger_bal = cr_tot - dr_tot;
                    if (ledger_bal > 0)
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, ledger_bal, 0);
                    else
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, 0, ledger_bal * -1);
                }
                else
                {
                    ledger_bal = dr_tot - cr_tot;
                    if (ledger_bal > 0)
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, 0, ledger_bal);
                    else
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, ledger_bal * -1, 0);
                }

            }
            catch (Exception ex1)
            {
                dbase.msg(ex1.Message + Environment.NewLine + ex1.StackTrace, "", 0);
            }
        }
        /// <summary>
        /// Same as display_ledger_accounts_oneBook_temporal, but with no start date, so it totals
        /// every entry up to endDate.
        /// </summary>
        private void display_ledger_accounts_oneBook(dbase db, salesperson.trial_balance_dset tbal_ds, bool hasDebitBal, string endDate,
            string bookName, string date_field, string amount_field, string trialBalanceDisplayName)
        {
            try
            {
                double dr_tot = 0, cr_tot = 0, ledger_bal = 0;
                ArrayList records;
                string query_str = "";

                dr_tot = 0;
                cr_tot = 0;
                query_str = "select sum(" + amount_field + ") from " + bookName + " where " + date_field + "<=#" + endDate + "# and cr_or_dr='DR'";
                records = db.return_query_result(query_str);
                if (records.Count > 0 && records[0].ToString().Trim() != "")
                    cr_tot = double.Parse(records[0].ToString());

                query_str = "select sum(" + amount_field + ") from " + bookName + " where " + date_field + "<=#" + endDate + "# and cr_or_dr='CR'";
                records = db.return_query_result(query_str);
                if (records.Count > 0 && records[0].ToString().Trim() != "")
                    dr_tot = double.Parse(records[0].ToString());



                if (hasDebitBal)
                {
                    ledger_bal = cr_tot - dr_tot;
                    if (ledger_bal > 0)
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, ledger_bal,0);
                    else
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, 0, ledger_bal * -1);
                }
                else
                {
                    ledger_bal = dr_tot - cr_tot;
                    if (ledger_bal > 0)
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, 0, ledger_bal);
                    else
                        tbal_ds.trial_balance_tbl.Rows.Add(trialBalanceDisplayName, ledger_bal * -1, 0);
                }

            }
            catch (Exception ex1)
            {
                dbase.msg(ex1.Message + Environment.NewLine + ex1.StackTrace, "", 0);
            }
        }
        /// <summary>
        /// Adds one trial-balance row for each distinct name in mainLedgerFld of mainLedgerTable.
        /// Each row totals that name's entries in subLedgerTable from curYrStartDate to endDate,
        /// with the same DR/CR rule as the single-book version. Names with no entries still get a
        /// row of zeros.
        /// </summary>
        private void display_ledger_accounts_temporal(dbase db, salesperson.trial_balance_dset tbal_ds, bool hasDebitBal, string endDate,
            string mainLedgerTable, string mainLedgerFld, string subLedgerTable, string ledgerDescFld,
            string date_field, string amount_field, string curYrStartDate)
        {
            try
            {
                double dr_tot = 0, cr_tot = 0, ledger_bal = 0;
                ArrayList records, records2;
                string query_str = "";

                // Names come from the main ledger table, so a name that appears only in the
                // sub-ledger gets no row.
                query_str = "select distinct " + mainLedgerFld + " from " + mainLedgerTable;
                records2 = db.return_query_result(query_str);

                // Each name runs two sum queries, so n names cost 2n + 1 queries in all.
                foreach (string ledger in records2)
                {
                    dr_tot = 0;
                    cr_tot = 0;
                    ledger.Replace("'", "''");
                    query_str = "select sum(" + amount_field + ") from " + subLedgerTable + " where " + date_field + " between #" +
                        curYrStartDate + "# and # " + endDate + "# and cr_or_dr='DR' and " + ledgerDescFld + "='" + ledger.Replace("'", "''") + "'";
                    records = db.return_query_result(query_str);
                    if (records.Count > 0 && records[0].ToString().Trim() != "")
                        cr_tot = double.Parse(records[0].ToString());

                    query_str = "select sum(" + amount_field + ") from " + subLedgerTable + " where " + date_field + " between #" + curYrStartDate + "# and #" +
                        endDate + "# and cr_or_dr='CR' and " + ledgerDescFld + "='" + ledger.Replace("'", "''") + "'";
                    records = db.return_query_result(query_str);
                    if (records.Count > 0 && records[0].ToString().Trim() != "")
                        dr_tot = double.Parse(records[0].ToString());



                    if (hasDebitBal)
                    {
                        ledger_bal = cr_tot - dr_tot;
                        if (ledger_bal > 0)
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, ledger_bal, 0);
                        else
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, 0, ledger_bal * -1);
                    }
                    else
                    {
                        ledger_bal = dr_tot - cr_tot;
                        if (ledger_bal > 0)
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, 0, ledger_bal);
                        else
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, ledger_bal * -1, 0);
                    }
                }

            }
            catch (Exception ex1)
            {
                dbase.msg(ex1.Message + Environment.NewLine + ex1.StackTrace, "", 0);
            }
        }
        /// <summary>
        /// Cumulative form of display_ledger_accounts_temporal: it sums each name's entries up to
        /// endDate, with no start date.
        /// </summary>
        private void display_ledger_accounts(dbase db, salesperson.trial_balance_dset tbal_ds, bool hasDebitBal, string endDate,
            string mainLedgerTable, string mainLedgerFld, string subLedgerTable, string ledgerDescFld,
            string date_field, string amount_field)
        {
            try
            {
                double dr_tot = 0, cr_tot = 0, ledger_bal = 0;
                ArrayList records, records2;
                string query_str = "";

                query_str = "select distinct " + mainLedgerFld + " from " + mainLedgerTable;
                records2 = db.return_query_result(query_str);

                foreach (string ledger in records2)
                {
                    dr_tot = 0;
                    cr_tot = 0;
                    ledger.Replace("'", "''");
                    query_str = "select sum(" + amount_field + ") from " + subLedgerTable + " where " + date_field + "<=#" +
                        endDate + "# and cr_or_dr='DR' and " + ledgerDescFld + "='" + ledger.Replace("'", "''") + "'";
                    records = db.return_query_result(query_str);
                    if (records.Count > 0 && records[0].ToString().Trim() != "")
                        cr_tot = double.Parse(records[0].ToString());

                    query_str = "select sum(" + amount_field + ") from " + subLedgerTable + " where " + date_field + "<=#" +
                        endDate + "# and cr_or_dr='CR' and " + ledgerDescFld + "='" + ledger.Replace("'", "''") + "'";
                    records = db.return_query_result(query_str);
                    if (records.Count > 0 && records[0].ToString().Trim() != "")
                        dr_tot = double.Parse(records[0].ToString());



                    if (hasDebitBal)
                    {
                        ledger_bal = cr_tot - dr_tot;
                        if (ledger_bal > 0)
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, ledger_bal, 0);
                        else
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, 0, ledger_bal * -1);
                    }
                    else
                    {
                        ledger_bal = dr_tot - cr_tot;
                        if (ledger_bal > 0)
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, 0, ledger_bal);
                        else
                            tbal_ds.trial_balance_tbl.Rows.Add(ledger, ledger_bal * -1, 0);
                    }
                }

            }
            catch (Exception ex1)
            {
                dbase.msg(ex1.Message + Environment.NewLine + ex1.StackTrace, "", 0);
            }
        }

        /// <summary>
        /// Works like display_ledger_accounts, with three differences: the names come from
        /// listOfItems, each row's name is indented by two spaces, and names whose balance is
        /// exactly 0 are left out.
        /// </summary>
        private void display_ledger_accounts_in_list(dbase db, salesperson.trial_balance_dset tbal_ds, bool hasDebitBal, string endDate,
          string subLedgerTable, ArrayList listOfItems, string ledgerDescFld,
          string date_field, string amount_field)
        {
            try
            {
                double dr_tot = 0, cr_tot = 0, ledger_bal = 0;
                ArrayList records;
                string query_str = "";
                object[] row;

                foreach (string ledger in listOfItems)
                {
                    dr_tot = 0;
                    cr_tot = 0;
                    ledger.Replace("'", "''");
                    // Here endDate is written between single quotes rather than '#', so the
                    // comparison with date_field depends on how the database reads that text.
                    query_str = "select sum(" + amount_field + ") from " + subLedgerTable + " where " + date_field + "<='" +
                        endDate + "' and cr_or_dr='DR' and " + ledgerDescFld + "='" + ledger.Replace("'", "''") + "'";
                    records = db.return_query_result(query_str);
                    if (records.Count > 0 && records[0].ToString().Trim() != "")
                        cr_tot = double.Parse(records[0].ToString());

                    query_str = "select sum(" + amount_field + ") from " + subLedgerTable + " where " + date_field + "<='" +
                        endDate + "' and cr_or_dr='CR' and " + ledgerDescFld + "='" + ledger.Replace("'", "''") + "'";
                    records = db.return_query_result(query_str);
                    if (records.Count > 0 && records[0].ToString().Trim() != "")
                        dr_tot = double.Parse(records[0].ToString());

                    if (hasDebitBal)
                    {
                        ledger_bal = cr_tot - dr_tot;
                        if (ledger_bal > 0)
                            row = new object[] { "  " + ledger, ledger_bal, 0 };
                        else
                            row = new object[] { "  " + ledger, 0, ledger_bal * -1 };
                    }
                    else
                    {
                        ledger_bal = dr_tot - cr_tot;
                        if (ledger_bal > 0)
                            row = new object[] { "  " + ledger, 0, ledger_bal };
                        else
                            row = new object[] { "  " + ledger, ledger_bal * -1, 0 };
                    }

                    // A row is built for every name but added only when the balance is non-zero;
                    // for example, DR 300 and CR 300 add nothing.
                    if (ledger_bal != 0)
                        tbal_ds.trial_balance_tbl.Rows.Add(row);
                }

            }
            catch (Exception ex1)
            {
                dbase.msg(ex1.Message + Environment.NewLine + ex1.StackTrace, "", 0);
            }
        }
    }
}
