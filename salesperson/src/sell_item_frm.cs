/*
 * Runs the sales screen. On load it copies stock, barcode, customer, bank, agent, credit and
 * setting tables from the database into the shared DataSet dset, and later lookups read that
 * in-memory copy. Items reach the grid by barcode or by name: both paths resolve an item code and
 * call display_item. display_item either adds to an existing row's quantity or appends a new row.
 * display_cost then prices that row, and display_total_cost re-totals the whole grid into the
 * sales value, the net discount and, for retail customers, the paid amount and change. The
 * customer, payment type and sales type handlers switch which fields are enabled and what
 * reference_no shows. The sale itself is handed to sell_by_name_frm.processSales along with the
 * form's controls and datasets.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;

namespace salesperson
{
    public partial class sell_item_frm : Form
    {
        /// <summary>
        /// Holds every table the Load handler fills, under the names StockState, Barcodes,
        /// CompanyInfo, Codes, CustomerBalance, Banks, Agents, DebtCeil and CreditInfo. The
        /// price-change, receive-stock and add-customer handlers refill StockState or
        /// CustomerBalance in place after their dialogs close.
        /// </summary>
        protected DataSet dset = new DataSet();
        /// <summary>
        /// Invoice number from dbase.getInoiceNo. It is fetched on load and again whenever it is
        /// blank in set_customer_dsource or customer_name_SelectedIndexChanged. It is copied into
        /// reference_no for cash, cheque and retail sales.
        /// </summary>
        string invoice_no = "";
        /// <summary>
        /// Unit price last found by display_cost. It is a shared field, overwritten on every call
        /// rather than kept per row.
        /// </summary>
        double price = 0;
        /// <summary>
        /// Counts the item rows added to the grid. display_item increments it,
        /// sales_grid_UserDeletedRow decrements it, and sell_btn_Click passes it by reference to
        /// processSales, which can change it.
        /// </summary>
        int lastRowId = 0;
        /// <summary>
        /// Stays false until the Load handler finishes. This keeps CellEndEdit and the
        /// whole-discount Leave handler from running display_cost while the form is still being
        /// filled.
        /// </summary>
        bool isNotFirstTime = false;
        /// <summary>
        /// These two datasets are only handed on to processSales when selling.
        /// </summary>
        drugs_dataset rdset = new drugs_dataset();
        receiptDset rdsetPos = new receiptDset();


        public sell_item_frm()
        {
            InitializeComponent();
            // Attached after InitializeComponent, so every change of the whole-discount type
            // re-totals the sale through display_cost(0, 0). The Load handler's SelectedIndex = 0
            // fires this handler once.
            whole_disc_type_comb.SelectedIndexChanged+=new EventHandler(whole_disc_type_comb_SelectedIndexChanged);
        }

        /// <summary>
        /// Rebuilds the customer list from CustomerBalance and always appends "Retail Customers"
        /// last. Setting Text to that entry selects it, which can run
        /// customer_name_SelectedIndexChanged.
        /// </summary>
        public void set_customer_dsource()
        {
            customer_name.Items.Clear();
            foreach (DataRow dRow in dset.Tables["CustomerBalance"].Rows)
            {
                customer_name.Items.Add(dRow["customer_name"].ToString());
            }
            // A new invoice number is fetched here only when at least one customer was listed and
            // no number is held yet.
            if (customer_name.Items.Count > 0)
            {
                if (invoice_no.Trim() == "")
                {
                    dbase db = new dbase();
                    invoice_no = db.getInoiceNo();
                }
            }
            customer_name.Items.Add("Retail Customers");
            customer_name.Text = "Retail Customers";
            reference_no.Text = invoice_no;
        }

        /// <summary>
        /// With an empty Agents table the list stays empty and nothing is selected. Otherwise the
        /// first agent is selected.
        /// </summary>
        public void set_agents_dsource()
        {
            sales_agent.Items.Clear();
            foreach (DataRow dRow in dset.Tables["Agents"].Rows)
                sales_agent.Items.Add(dRow["agent_name"].ToString());

            if (sales_agent.Items.Count > 0)
                sales_agent.SelectedIndex = 0;
        }

        public void set_bank_dsource()
        {
            bank_name.Items.Clear();
            // The table is looked up as "banks" while Load stores "Banks". DataSet table lookup by
            // name falls back to a case-insensitive match when only one table fits, so it reads
            // the loaded table.
            foreach (DataRow dRow in dset.Tables["banks"].Rows)
                bank_name.Items.Add(dRow["bank_name"].ToString());

            if (bank_name.Items.Count > 0)
                bank_name.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds quantity for an item code in two passes. First it merges into a grid row that
        /// already holds the code; only if none does, it appends a new row filled from StockState.
        /// Either way, the row is then priced through display_cost.
        /// </summary>
        protected void display_item(string itemCode, double qty)
        {
            try
            {
                // Counts the rows scanned, so when a match is found it equals that row's index.
                int the_row_id = 0;
                foreach (DataGridViewRow dRow in sales_grid.Rows)//Update qty by adding to the quantity on the row that the item code is already been added to the sales grid.
                {
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() == itemCode.Trim())
                    {
                        // Adds the new quantity to the row's current one. For example, a row
                        // showing 2 with 3 scanned becomes 5.
                        dRow.Cells["qty_col"].Value = qty + double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString());
                        // Column index 2 matches none of display_cost's special branches. Only its
                        // main recompute runs, using the row's existing price type and discount.
                        display_cost(2, the_row_id);
                        return;
                    }
                    the_row_id++;
                }

                // If the code is neither in the grid nor in StockState, nothing is added and no
                // message is shown.
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)//Add a new row to the sales grid if the item code doesn't exist in the grid; if this part of the method is reached.
                {
                    if (dRow["item_code"].ToString().Trim() == itemCode.Trim())
                    {
                        // The cells are written at the index Rows.Add returns: Mono's grid raises
                        // UserDeletedRow when it cancels its new row, which moves lastRowId.
                        lastRowId = sales_grid.Rows.Add();
                        sales_grid.Rows[lastRowId].Cells["item_code_col"].Value = itemCode;
                        sales_grid.Rows[lastRowId].Cells["description_col"].Value = dRow["item_name"].ToString();
                        sales_grid.Rows[lastRowId].Cells["qty_available_col"].Value = dRow["quantity"].ToString();
                        sales_grid.Rows[lastRowId].Cells["qty_col"].Value = qty;
                        // New rows start at the Cash price type, a discount typed in
                        // dbase.currency, and a zero discount. display_cost then treats the
                        // discount as absent and the net amount is quantity times price.
                        sales_grid.Rows[lastRowId].Cells["price_type_col"].Value = "Cash";
                        sales_grid.Rows[lastRowId].Cells["disc_type_col"].Value = dbase.currency;
                        sales_grid.Rows[lastRowId].Cells["disc_col"].Value = 0;
                        // Column 0 makes display_cost look up the price from the price type. For
                        // retail customers it also forces the price type to Cash.
                        display_cost(0, lastRowId);
                        // Moves past the row just written, so the field keeps counting the item
                        // rows added.
                        lastRowId++;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a non-numeric quantity in an existing row, ends here with a
                // generic message. Cells written before the failure stay in the grid.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",0);
            }
        }

        /// <summary>
        /// Returns the item code of the first Barcodes row whose bcode equals the scanned text
        /// after trimming both sides. The comparison is case-sensitive. It returns "" when nothing
        /// matches.
        /// </summary>
        private string get_item_code_by_barcode(string bcode)
        {
            string item_code = "";
            foreach (DataRow dRow in dset.Tables["Barcodes"].Rows)
            {
                if (dRow["bcode"].ToString().Trim() == bcode.Trim())
                {
                    item_code = dRow["item_code"].ToString();
                    break;
                }
            }

            return item_code;
        }

        /// <summary>
        /// Recomputes row 0, which also re-totals the whole sale. With no rows, display_cost's own
        /// catch reports the error.
        /// </summary>
        private void whole_disc_type_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            display_cost(0, 0);
        }

        /// <summary>
        /// The order matters: every table is loaded into dset before the list-filling helpers and
        /// the item-name binding read it, and isNotFirstTime is set last.
        /// </summary>
        private void sell_by_barcode_frm_Load(object sender, EventArgs e)
        {
            try
            {
                sell_by_barcode_frm.setDiscountOnWholeValues(whole_disc_type_comb);
                // Turns the zero-size designer labels into thin etched separator lines.
                line_separator_lbl.Height = 2;
                line_separator_lbl.BorderStyle = BorderStyle.Fixed3D;
                line_separator_lbl.AutoSize = false;

                line_separator_lbl_2.Height = 2;
                line_separator_lbl_2.BorderStyle = BorderStyle.Fixed3D;
                line_separator_lbl_2.AutoSize = false;


                this.Cursor = Cursors.WaitCursor;

                dbase db = new dbase();
                // get_price and the price and stock refresh handlers read these StockState
                // columns.
                string data_query = "select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code";
                db.moveData(data_query, "StockState", dset);
                data_query = "select * from barcodes";
                db.moveData(data_query, "Barcodes", dset);
                data_query = "select company_name,telephones,fax,email,address,location from company_info";
                db.moveData(data_query, "CompanyInfo", dset);
                data_query = "select code_id,last_id from codes";
                db.moveData(data_query, "Codes", dset);
                data_query = "select customer_name,account_balance,telephone_no,mobile_no,current_address from customers where state='active' order by customer_name";
                db.moveData(data_query, "CustomerBalance", dset);
                data_query = "select distinct bank_name from bank_info order by bank_name";
                db.moveData(data_query, "Banks", dset);
                data_query = "select distinct agent_name from sales_agents order by agent_name";
                db.moveData(data_query, "Agents", dset);
                // CompanyInfo, Codes and DebtCeil are not read in this file; they reach
                // processSales inside dset.
                data_query = "select current_ceil from debt_ceil";
                db.moveData(data_query, "DebtCeil", dset);
                // Only debts with a positive balance are loaded. check_debts adds them up per
                // customer.
                data_query = "select customer_name,invoice_no,initial_credit,debt_balance,due_date from credit_info where debt_balance>0";
                db.moveData(data_query, "CreditInfo", dset);


                // Each checkbox's state depends on a named setting looked up through dset.
                sell_by_name_frm.enableOrDisableCheckBox(invoice_chx, "always print invoice", dset);
                sell_by_name_frm.enableOrDisableCheckBox(weigh_bill_chx, "way bill", dset);

              
                // Index 0 is "%", the first entry setDiscountOnWholeValues adds. Setting it fires
                // the handler attached in the constructor.
                whole_disc_type_comb.SelectedIndex = 0;
                
                sell_by_name_frm.set_discount_type(dset, disc_col);
                // A bound combo cannot be sorted.
                item_name_comb.Sorted = false;
                // Binds the item list to StockState's default view, so typed names are checked
                // against the same rows. Display and value are both item_name.
                item_name_comb.DataSource = dset.Tables["StockState"].DefaultView;
                item_name_comb.DisplayMember = "item_name";
                item_name_comb.ValueMember = "item_name";
                set_customer_dsource();
                set_bank_dsource();
                set_agents_dsource();

                // The payment type list is Credit, Cash, Cheque, so index 1 is Cash. Each
                // assignment runs that control's handler. Selecting Direct Sales disables and
                // clears the agent list filled just above.
                sales_type.SelectedIndex = 0; payment_type.SelectedIndex = 1; vat_option.SelectedIndex = 0;
                // Sets the credit deadline to 30 days after today's date. The round trip through a
                // string keeps only the date.
                credit_deadline_dt.Value = DateTime.Parse(credit_deadline_dt.Value.Date.AddDays(30).ToString());

                // Replaces the column's designer items with dbase.currency and "%". These are the
                // two values display_cost compares against.
                disc_type_col.DataSource = new ArrayList(new string[] { dbase.currency, "%" });

                
                // A fresh number is fetched here even if set_customer_dsource already fetched one.
                invoice_no = db.getInoiceNo();
                invoice_no_tbx.Text = invoice_no;
                if (payment_type.Text.Trim().ToLower() == "cash")
                    reference_no.Text = invoice_no;
                
                // Permission checks in dbase disable the price-change and receive-stock links.
                if (!dbase.canChangePrice())
                    change_price_lbl.Enabled = false;
                if (!dbase.canPurchase())///Speical Permission
                    receive_stock_lbl.Enabled = false;
                isNotFirstTime = true;

                this.Cursor = Cursors.Arrow;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",0);
            }
        }

        /// <summary>
        /// Matches rows against the text now shown in customer_name and returns the first match's
        /// account_balance. It returns 0 when no row matches.
        /// </summary>
        public double get_customer_balance(string customerName)
        {
            double balance = 0;
            foreach (DataRow dRow in dset.Tables["CustomerBalance"].Rows)
            {
                if (dRow["customer_name"].ToString().Trim() == customer_name.Text.Trim())
                {
                    balance = double.Parse(dRow["account_balance"].ToString());
                    break;
                }
            }
            return balance;
        }

        /// <summary>
        /// Adds up the debt_balance of every CreditInfo row whose name matches exactly, then
        /// colours the button. For example, open debts of 40 and 10 give 50, so the button turns
        /// red. A customer with no rows gets the green "In Good Standing".
        /// </summary>
        public void check_debts(string customerName)
        {
            double owed = 0;

            foreach (DataRow dRow in dset.Tables["CreditInfo"].Rows)
            {
                if (dRow["customer_name"].ToString() == customerName)
                {
                    owed += double.Parse(dRow["debt_balance"].ToString());
                }
            }

            if (owed > 0)
            {
                debt_btn.BackColor = Color.Red;
                debt_btn.ForeColor = Color.White;
                debt_btn.Text = "Overdue Debt Pending";
            }
            else
            {
                debt_btn.BackColor = Color.Green;
                debt_btn.ForeColor = Color.White;
                debt_btn.Text = "In Good Standing";
            }
        }

        private void customer_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Retail Customers" and any typed name not in the list are both handled as a walk-in
            // cash sale. Only a listed customer gets the balance and debt check.
            if (customer_name.Text == "Retail Customers" || !customer_name.Items.Contains(customer_name.Text))
            {
                // Assigning "Cash" selects that item, which can run
                // payment_type_SelectedIndexChanged.
                payment_type.Text = "Cash";
                sales_value.Enabled = false;
                amount_lbl.Text = "Sales Value : ";
                reference_no.Text = invoice_no;
                customer_detail_tbx.Enabled = true;
                // For a typed, unlisted name, the name itself becomes the customer detail.
                if (customer_name.Text == "Retail Customers")
                    customer_detail_tbx.Text = "Cash Customer";
                else
                    customer_detail_tbx.Text = customer_name.Text;
            }
            else
            {
                balance.Text = get_customer_balance(customer_name.Text).ToString();
                check_debts(customer_name.Text);
                invoice_chx.Enabled = true;
                customer_detail_tbx.Enabled = false;
                customer_detail_tbx.Text = "";
            }
            // Fills in an invoice number if none is held yet, whichever branch ran.
            if (invoice_no.Trim() == "")
            {
                dbase db = new dbase();
                invoice_no = db.getInoiceNo();
                reference_no.Text = invoice_no;
            }

        }

        /// <summary>
        /// Cash and Cheque allow a paid amount and show the invoice number as the reference. Credit
        /// zeroes and locks the paid amount and clears and locks the reference. Any other text
        /// leaves the fields as they are.
        /// </summary>
        private void payment_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_type.Text.Trim() == "Cash")
            {
                // The DataSource is cleared before Items.Clear, so the list can be emptied whether
                // or not it was bound.
                reference_lbl.Text = "Receipt No:"; reference_no.ReadOnly = false; bank_name.Enabled = false; bank_name.DataSource = null; bank_name.Items.Clear();
                reference_no.Text = invoice_no;
                paid_amt_tbx.Enabled = true;
            }
            else if (payment_type.Text.Trim() == "Cheque")
            {
                reference_lbl.Text = "Cheque No:"; reference_no.ReadOnly = false;
                // The bank list is rebuilt from dset each time Cheque is chosen, because Cash and
                // Credit empty it.
                bank_name.Enabled = true; set_bank_dsource();
                reference_no.Text = invoice_no;
                paid_amt_tbx.Enabled = true;
            }
            else if (payment_type.Text.Trim() == "Credit")
            {
                reference_lbl.Text = "Receipt No:"; bank_name.Enabled = false; bank_name.DataSource = null; bank_name.Items.Clear();
                sales_value.Enabled = false; paid_amt_tbx.Text = "0.00"; 
                reference_no.Text = ""; reference_no.ReadOnly = true;
                paid_amt_tbx.Enabled = false;
            }
        }

        private void sales_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Direct sales empty and disable the agent list. Any other sales type refills it and
            // selects the first agent.
            if (sales_type.Text == "Direct Sales")
            {
                sales_agent.Enabled = false; sales_agent.Items.Clear();
            }
            else
            {
                sales_agent.Enabled = true; set_agents_dsource();
            }
        }

        private void sales_date_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the credit deadline 30 days after whatever sales date is picked.
            credit_deadline_dt.Value = DateTime.Parse(sales_date.Value.Date.AddDays(30).ToString());
        }

        private void amount_Click(object sender, EventArgs e)
        {
            sales_value.Text = "";
        }

        private void paid_amt_tbx_Click(object sender, EventArgs e)
        {
            // Clears the box for fresh entry. set_change_amt skips an empty paid amount.
            paid_amt_tbx.Text = "";
        }

        private void change_amt_tbx_Click(object sender, EventArgs e)
        {
           
        }

        private void customer_detail_tbx_Click(object sender, EventArgs e)
        {
            customer_detail_tbx.Text = "";
        }

        /// <summary>
        /// Prices one grid row and then re-totals the sale. The column_index value picks which
        /// lookups run; the grid's columns are 3 = Qty Available and 4 = Qty. Callers pass 0 for a
        /// plain recompute, 2 after merging a quantity, and 6 after a price refresh.
        /// </summary>
        public void display_cost(int column_index, int row_index)
        {
            try
            {
                // Clears any red highlight left by an earlier missing discount type.
                sales_grid.Rows[row_index].Cells["disc_type_col"].Style.BackColor = Color.White;

                if (column_index == 0)
                {
                    if (sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString().Trim() != "")
                        price = sell_by_name_frm.get_price(sales_grid.Rows[row_index].Cells["description_col"].EditedFormattedValue.ToString(),
                            sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString(), dset);

                    // Retail customers always get the Cash price type. The main branch below reads
                    // the price type again.
                    if (customer_name.Text == "Retail Customers")
                    {
                        sales_grid.Rows[row_index].Cells["price_type_col"].Value = "Cash";
                    }
                }

                if (column_index == 4)
                {
                    price = sell_by_name_frm.get_price(sales_grid.Rows[row_index].Cells["description_col"].EditedFormattedValue.ToString(), 
                        sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString(), dset);
                }

                // The main branch needs a quantity, or column index 3. It fetches the price again,
                // so price_col always ends up holding get_price's result.
                if (sales_grid.Rows[row_index].Cells["qty_col"].EditedFormattedValue.ToString().Trim() != ""
                    || column_index == 3)
                {
                    price = sell_by_name_frm.get_price(sales_grid.Rows[row_index].Cells["description_col"].EditedFormattedValue.ToString(),
                            sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString(), dset);
                    sales_grid.Rows[row_index].Cells["price_col"].Value = price;
                    // Gross amount is quantity times price. For example, 3 × 10 = 30.
                    double net_amount = double.Parse(sales_grid.Rows[row_index].Cells["qty_col"].EditedFormattedValue.ToString());
                    net_amount *= price;
                    // A blank or zero discount leaves the net amount at the gross amount.
                    if (sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString().Trim() == ""
                        || double.Parse(sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString()) == 0)
                    {
                        sales_grid.Rows[row_index].Cells["net_amount_col"].Value = net_amount.ToString();
                    }
                    else
                    {
                        // A discount without a type marks the cell red and returns before
                        // display_total_cost, so the totals keep their previous values.
                        if (sales_grid.Rows[row_index].Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == "")
                        {
                            dbase.msg("Select Discount Type.","Invalid Operaiton", 2);
                            sales_grid.Rows[row_index].Cells["disc_type_col"].Style.BackColor = Color.Red;
                            return;
                        }
                        // A currency discount depends on sell_by_name_frm.discountType. A unit
                        // discount of 2 on 3 × 10 gives 30 − 2 × 3 = 24. A flat discount of 2
                        // gives 28. With any other discountType nothing is deducted.
                        if (sales_grid.Rows[row_index].Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == dbase.currency)
                        {
                            if (sell_by_name_frm.discountType.Trim() == "Unit Discount")
                                net_amount -= double.Parse(sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString()) * 
                                    double.Parse(sales_grid.Rows[row_index].Cells["qty_col"].EditedFormattedValue.ToString());
                            else if (sell_by_name_frm.discountType.Trim() == "Flat Discount")
                                net_amount -= double.Parse(sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString());
                        }
                        else
                        {
                            // A percentage discount takes that share of the gross amount. For
                            // example, 10 on 30 gives 30 − 3 = 27.
                            net_amount -= double.Parse(sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString()) * net_amount / 100;
                        }
                        sales_grid.Rows[row_index].Cells["net_amount_col"].Value = net_amount.ToString();
                    }
                }
                display_total_cost();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.StackTrace, ex.Message, 0);
            }
        }

        /// <summary>
        /// Recomputes the edited row with the edited column's index, but only once loading has
        /// finished.
        /// </summary>
        private void sales_grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (isNotFirstTime)
                display_cost(e.ColumnIndex, e.RowIndex);
        }

        private void disc_on_whole_tbx_Click(object sender, EventArgs e)
        {
            disc_on_whole_tbx.Text = "";
        }

        /// <summary>
        /// Sums the net amounts of rows that have both a code and a net amount, so the new row is
        /// skipped. It rebuilds the net discount from the discount cells, applies the whole-sale
        /// discount, and writes the sales value and net discount.
        /// </summary>
        public void display_total_cost()
        {
            try
            {
                double total = 0, net_disc = 0, the_disc_on_whole = 0;

                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() != ""
                        && dRow.Cells["net_amount_col"].EditedFormattedValue.ToString().Trim() != "")
                    {
                        // The row totals already include each row's own discount.
                        total += double.Parse(dRow.Cells["net_amount_col"].EditedFormattedValue.ToString());

                        // The net discount is rebuilt from each row's discount cell in the same
                        // way display_cost deducted it. A percentage row is disc / 100 × qty ×
                        // price: 10% on 3 × 10 adds 3.
                        if (dRow.Cells["disc_col"].EditedFormattedValue.ToString().Trim() != "")
                        {
                            if (dRow.Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == dbase.currency.Trim())
                            {
                                if (sell_by_name_frm.discountType.Trim() == "Unit Discount")
                                    net_disc += double.Parse(dRow.Cells["disc_col"].EditedFormattedValue.ToString())
                                        * double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString());
                                else if (sell_by_name_frm.discountType.Trim() == "Flat Discount")
                                    net_disc += double.Parse(dRow.Cells["disc_col"].EditedFormattedValue.ToString());
                            }
                            else
                                net_disc += double.Parse(dRow.Cells["disc_col"].EditedFormattedValue.ToString()) / 100 *
                                    double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString()) *
                                    double.Parse(dRow.Cells["price_col"].EditedFormattedValue.ToString());
                        }
                    }
                }

                // The whole-sale discount applies after the row discounts. A percentage is taken
                // of that total. For example, rows of 24 and 50 give 74, and 10% takes 7.4,
                // leaving 66.6 with 7.4 added to the net discount. A value of 0 or a blank box
                // applies nothing.
                if (disc_on_whole_tbx.Text.Trim() != "" && double.Parse(disc_on_whole_tbx.Text) > 0)
                {
                    if (whole_disc_type_comb.Text.Trim().ToLower() == "%")
                    {
                        the_disc_on_whole = total * double.Parse(disc_on_whole_tbx.Text) / 100;
                    }
                    else
                    {
                        the_disc_on_whole = double.Parse(disc_on_whole_tbx.Text);
                    }
                    total -= the_disc_on_whole;
                    net_disc += the_disc_on_whole;
                }

                // Both figures are rounded to two decimals before display.
                total = Math.Round(total, 2);
                net_disc = Math.Round(net_disc, 2);

                // Writing the sales value runs sales_value_TextChanged, which updates the large
                // amount shown in the Pay panel.
                sales_value.Text = total.ToString();
                //display discount.
                net_discount_tbx.Text = net_disc.ToString();
                // For retail customers the paid amount follows the total, so the change shown is
                // 0.
                if (customer_name.Text.Trim() == "Retail Customers")
                {
                    paid_amt_tbx.Text = total.ToString();
                    set_change_amt();
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Change is paid minus total. For example, 100 paid on 66.6 gives 33.4. It is formatted as
        /// currency and the first character is dropped. An empty paid box leaves the change
        /// unchanged.
        /// </summary>
        public void set_change_amt()
        {
            try
            {
                if (paid_amt_tbx.Text.Trim() != "")
                {
                    double paid = 0, change = 0, total_amt = 0;

                    total_amt = double.Parse(sales_value.Text);
                    paid = double.Parse(paid_amt_tbx.Text);
                    change = paid - total_amt;
                    change_amt_tbx.Text = change.ToString("C").Substring(1);
                }
            }
            catch (Exception ex) { dbase.msg(ex.Message, "", 0); }
        }

        /// <summary>
        /// Adds an item by name. It checks that a quantity and a name were given, and that the name
        /// matches a StockState item_name ignoring case and surrounding spaces. Then it resolves
        /// the code and calls display_item. Each failed check shows its own message and stops.
        /// </summary>
        private void check_and_display_item_by_name()
        {
            try
            {
                if (name_qty_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Quantity TextBox to continue.", "No Value For Quantity", 2);
                    return;
                }
                if (item_name_comb.Text.Trim() == "")
                {
                    dbase.msg("Select Item Name to continue.", "No Item Name", 2);
                    return;
                }

                bool item_name_exist = false;
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                {
                    if (dRow["item_name"].ToString().ToLower().Trim() ==
                    item_name_comb.Text.ToLower().Trim())
                        {
                            item_name_exist = true;
                            break;
                        }
                }

                if (!item_name_exist)
                {
                    dbase.msg("Item Name entered does not exist; select an item name to continue.", "Invalid Item Name", 2);
                    return;
                }
                // A non-numeric quantity throws here and ends in the generic message.
                double qty = double.Parse(name_qty_tbx.Text);
                string itemName = item_name_comb.Text;
                //__Just display items for already entered Item Names
                string itemCode = get_item_code_by_item_name(itemName);

                display_item(itemCode, qty);
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",0);
            }
        }

        /// <summary>
        /// Uses the same case-insensitive, trimmed match as the existence check above. Returns the
        /// first row's item_code, or "" when none matches.
        /// </summary>
        private string get_item_code_by_item_name(string itemName)
        {
            string item_code = "";
            foreach (DataRow dRow in dset.Tables["StockState"].Rows)
            {
                if (dRow["item_name"].ToString().ToLower().Trim() == itemName.ToLower().Trim())
                {
                    item_code = dRow["item_code"].ToString();
                    break;
                }
            }

            return item_code;
        }

        /// <summary>
        /// Adds an item by barcode with the same checks as the name path: a quantity, a barcode,
        /// and a barcode present in Barcodes.
        /// </summary>
        private void check_and_display_item()
        {
            try
            {
                if (qty_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Quantity TextBox to continue.", "No Value For Quantity", 2);
                    return;
                }
                if (barcode_tbx.Text.Trim() == "")
                {
                    dbase.msg("Scan or enter barcode into Barcode TextBox to continue.", "No Barcode", 2);
                    return;
                }

                bool barcode_exist = false;
                // The existence check ignores case, while get_item_code_by_barcode compares
                // case-sensitively.
                foreach (DataRow dRow in dset.Tables["Barcodes"].Rows)
                {
                    if (dRow["bcode"].ToString().ToLower().Trim() ==
                    barcode_tbx.Text.ToLower().Trim())
                    {
                        barcode_exist = true;
                        break;
                    }
                }

                if (!barcode_exist)
                {
                    dbase.msg("Barcode entered does not exist; enter valid Barcode to continue.", "Invalid Barcode", 2);
                    return;
                }
                double qty = double.Parse(qty_tbx.Text);
                string bcode = barcode_tbx.Text;

                string itemCode = get_item_code_by_barcode(bcode);

                display_item(itemCode, qty);
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",0);
            }
        }

        private void add_item_btn_Click(object sender, EventArgs e)
        {
            check_and_display_item();
        }

        private void barcode_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Either a carriage return or a line feed triggers the add, so a scanner that ends its
            // input with either one adds the item.
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
            {
                check_and_display_item();
            }
        }

        private void qty_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
            {
                check_and_display_item();
            }
        }

        private void sales_grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void sales_grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
        }

        private void qty_tbx_Click(object sender, EventArgs e)
        {
            qty_tbx.Text = "";
        }

        /// <summary>
        /// For cash and cheque sales, a paid amount below the sales value shows a warning and
        /// returns before the change is recomputed. Credit sales skip the check.
        /// </summary>
        private void paid_amt_tbx_Leave(object sender, EventArgs e)
        {
            try
            {
                if (payment_type.Text.ToLower().Trim() != "credit")
                {
                    double the_paid_amt = double.Parse(paid_amt_tbx.Text);
                    double sales_value_amt = double.Parse(sales_value.Text);
                    if (the_paid_amt < sales_value_amt)
                    {
                        dbase.msg("'Amount Paid' must be greater than or equal to 'Sales Value' in cash/cheque transactions.", "", 2);
                        return;
                    }
                }
                set_change_amt();
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",0);
            }
        }

        private void disc_on_whole_tbx_Leave(object sender, EventArgs e)
        {
            // Re-totals through row 0 so a new whole-sale discount takes effect. It is skipped
            // while the form is still loading.
            if (isNotFirstTime)
                display_cost(0, 0);
        }

        private void sell_by_barcode_frm_Paint(object sender, PaintEventArgs e)
        {
            // Draws faint, semi-transparent blue guide lines at fixed form coordinates on every
            // paint.
            Pen p = new Pen(Color.FromArgb(50, 0, 0, 200));
            e.Graphics.DrawLine(p, 12, 60, 990, 60);
            e.Graphics.DrawLine(p, 12, 280, 990, 280);
            e.Graphics.DrawLine(p, 12, 570, 990, 570);
            e.Graphics.DrawLine(p, 460, 10, 460, 60);
        }

        private void sell_btn_Click(object sender, EventArgs e)
        {
            // Hands the grid, every sales field and the datasets to processSales. lastRowId goes
            // by reference, so the count processSales leaves behind is kept here.
            sell_by_name_frm.processSales(sales_grid, disc_on_whole_tbx, payment_type, paid_amt_tbx, sales_value,
            customer_name, customer_detail_tbx, reference_no, invoice_no_tbx, net_discount_tbx,
            sales_type, sales_agent, bank_name, sales_date, change_amt_tbx,
            rdset, rdsetPos, dset, credit_deadline_dt, invoice_chx, balance, ref lastRowId,weigh_bill_chx.Checked, decimal.Zero);
            // Restores the arrow cursor after processSales returns.
            this.Cursor = Cursors.Arrow;
        }

        private void sales_grid_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Keeps the added-row count in step with user deletions. The recompute through row 0
            // then re-totals without the deleted row.
            lastRowId--;
            display_cost(0,0);
        }

        private void sales_grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void transaction_id_tbx_TextChanged(object sender, EventArgs e)
        {

        }

        private void balance_TextChanged(object sender, EventArgs e)
        {

        }

        private void barcode_tbx_Click(object sender, EventArgs e)
        {
            barcode_tbx.Text = "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            check_and_display_item_by_name();
        }

        private void name_qty_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
            {
                check_and_display_item_by_name();
            }
        }

        private void item_name_comb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
            {
                check_and_display_item_by_name();
            }
        }

        private void item_name_comb_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void item_name_comb_DropDown(object sender, EventArgs e)
        {
            // Opening the list adds a key preview subscription; each call of the preview handler
            // removes one.
            ComboBox cbo = (ComboBox)sender;
            // Add the event handler
            cbo.PreviewKeyDown += new PreviewKeyDownEventHandler(item_name_comb_PreviewKeyDown);
        }

        private void item_name_comb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Detach the event handler
            cbo.PreviewKeyDown -= new PreviewKeyDownEventHandler(item_name_comb_PreviewKeyDown);

            // Only change the focus when the dropdown is showing
            if (cbo.DroppedDown)
                cbo.Focus();
        }

        private void customer_name_DropDown(object sender, EventArgs e)
        {
            // Same attach-on-open, detach-on-key pattern as the item-name combo.
            ComboBox cbo = (ComboBox)sender;
            // Add the event handler
            cbo.PreviewKeyDown += new PreviewKeyDownEventHandler(customer_name_PreviewKeyDown);
        }

        private void customer_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Detach the event handler
            cbo.PreviewKeyDown -= new PreviewKeyDownEventHandler(customer_name_PreviewKeyDown);

            // Only change the focus when the dropdown is showing
            if (cbo.DroppedDown)
                cbo.Focus();
        }

        /// <summary>
        /// Row numbers are 1-based: row index 0 shows "1". linkLabel1_LinkClicked turns this text
        /// back into a row index by subtracting 1.
        /// </summary>
        private void sales_grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Written only when it differs, and not on the new row: under Mono each write repaints the row.
            string row_no = (e.RowIndex + 1).ToString();
            if (!sales_grid.Rows[e.RowIndex].IsNewRow && !row_no.Equals(sales_grid.Rows[e.RowIndex].Cells["row_no_col"].Value))
                sales_grid.Rows[e.RowIndex].Cells["row_no_col"].Value = row_no;
        }
        /// <summary>
        /// After the price dialog closes, reloads StockState and reprices every grid row whose
        /// description matches an item name. Errors are swallowed without a message.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try 
            {
                edit_unit_price theForm = new edit_unit_price();
                theForm.ShowDialog();
                int r_no = 0;
                int indexOfPrice = 0;

                //Get database data and refresh the dataset
                dbase db = new dbase();
                string data_query = "select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code";
                db.moveData(data_query, "StockState", dset);

                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    foreach (DataRow itemRow in dset.Tables["StockState"].Rows)
                    {
                        if (itemRow["item_name"].ToString().Trim() == dRow.Cells["description_col"].EditedFormattedValue.ToString().Trim())
                        {
                            // This wholesale price is written first. display_cost then fetches the
                            // price for the row's own price type and writes that over it.
                            dRow.Cells["price_col"].Value = itemRow["whls_price"]; // Refresh the cost columnm
                            r_no = int.Parse(dRow.Cells["row_no_col"].EditedFormattedValue.ToString()) - 1;
                            // Column index 6 matches none of display_cost's special branches, so
                            // only the main recompute runs.
                            indexOfPrice = 6;
                            display_cost(indexOfPrice, r_no);
                            break;
                        }
                    }
                }
            } 
            catch (Exception) 
            { 
            }
        }

        /// <summary>
        /// After the stock dialog closes, reloads StockState and refreshes only the Qty Available
        /// cells. Prices and net amounts are not recomputed.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try 
            {
                purchase theForm = new purchase();
                theForm.ShowDialog();

                dbase db = new dbase();
                string data_query = "select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code";
                db.moveData(data_query, "StockState", dset);

                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    foreach (DataRow itemRow in dset.Tables["StockState"].Rows)
                    {
                        if (itemRow["item_name"].ToString().Trim() == dRow.Cells["description_col"].EditedFormattedValue.ToString().Trim())
                        {
                            dRow.Cells["qty_available_col"].Value = itemRow["quantity"];
                            break;
                        }
                    }
                }
            } 
            catch (Exception) 
            {
            }
        }

        private void add_customer_btn_Click(object sender, EventArgs e)
        {
            try 
            {
                add_customer theForm = new add_customer();
                theForm.ShowDialog();

                dbase db = new dbase();
                // Unlike the load query, this one has no state filter, so it lists every customer.
                // set_customer_dsource then reselects "Retail Customers".
                string data_query = "select customer_name,account_balance,telephone_no,mobile_no,current_address from customers order by customer_name";
                db.moveData(data_query, "CustomerBalance", dset);
                set_customer_dsource();
            }
            catch (Exception ex) { dbase.msg(ex.Message, "", 0); }
        }

        private void sales_value_TextChanged(object sender, EventArgs e)
        {
            // Rounds to two decimals, formats as currency and drops the first character. In a
            // culture with a one-character leading symbol, 66.6 shows as "66.60".
            Decimal sales_val = Math.Round(Decimal.Parse(sales_value.Text), 2);
            string total_cost = sales_val.ToString("C");
            transaction_value_lbl.Text = total_cost.Substring(1);
        }
    }
}
