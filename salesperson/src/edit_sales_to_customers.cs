/*
 * Lets a user reopen one recorded customer sale, change its drug lines and payment details, and
 * store the change as a fresh sale under the same invoice number. The Load handler fills the
 * shared DataSet dset and comp_info once. Picking an invoice copies its SalesSummary row and
 * SalesDetails lines into the controls and grid, and each finished grid edit runs display_cost and
 * then display_total_cost, so row costs and footer labels stay current. Saving starts in
 * button2_Click_1, which builds one list of OleDb commands in a fixed order: form_edit_query's
 * archive and reversal commands, deletes of the invoice's old rows, then form_sales_query's new
 * rows, ledger entries and counter updates. form_sales_query hands the whole list to
 * general_trans_commands and prints a receipt only when that reports success, and the footer label
 * texts, not freshly computed numbers, are what get saved and printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Form for editing a customer sale from the last 30 days. Picking an invoice fills the form
    /// from the DataSet cached at load time. Edit Sales archives the original rows, undoes their
    /// stock and ledger effects, and records the sale again under a new sales_id but the same
    /// invoice number. The cache is not reloaded after a save.
    /// </summary>
    public class edit_sales_to_customers : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled in the Load handler by return_query_result2; printing reads only its first entry.
        /// </summary>
        private System.Collections.ArrayList comp_info;
        /// <summary>
        /// Holds SalesSummary, SalesDetails, StockState, CustomerBalance, CreditInfo,
        /// CustomerNames, BankNames and AgentNames, all filled once in the Load handler.
        /// </summary>
        private System.Data.DataSet dset;
        /// <summary>
        /// Set only by display_record.
        /// </summary>
        private string sales_id;
        System.Windows.Forms.Button button4;
        /// <summary>
        /// Read only by form_sales_query: a due date on or before today books the cheque to
        /// bank_book, and a later one parks it in post_dated_cheques.
        /// </summary>
        private System.Windows.Forms.DateTimePicker cheque_due_date;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Its date becomes due_date of every credit_info row form_sales_query inserts, for short
        /// payments, post-dated cheques and credit sales alike.
        /// </summary>
        private System.Windows.Forms.DateTimePicker credit_deadline_dt;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// paid_by and received_by are loaded from the stored sale and saved into the new sale row;
        /// received_by is printed on both the proforma and the receipt, paid_by only on the
        /// proforma.
        /// </summary>
        private System.Windows.Forms.TextBox paid_by_tbx;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox received_by_tbx;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// display_total_cost adds VAT only when this reads exactly Apply VAT; the design-time
        /// items are Exempt VAT and Apply VAT, and none is preselected.
        /// </summary>
        private System.Windows.Forms.ComboBox vat_option;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label discount_lbl;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// The footer labels hold totals as text. form_sales_query saves tot_cost_lbl, vat_lbl,
        /// discount_lbl and grand_lbl as they read and parses grand_lbl for any debt, so they must
        /// hold numbers when Edit Sales is pressed.
        /// </summary>
        private System.Windows.Forms.Label grand_lbl;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label vat_lbl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label tot_cost_lbl;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Only its date part is used: it becomes trans_date of the new sale, the date on ledger
        /// rows and the payment date on the printouts.
        /// </summary>
        private System.Windows.Forms.DateTimePicker sales_date;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Holds the seven columns built by load_grid; every handler addresses cells by index, and
        /// a blank new row sits at the end of the grid.
        /// </summary>
        private System.Windows.Forms.DataGridView grid;
        /// <summary>
        /// Its Text is saved as agent_name and printed on both documents; as a DropDownList it only
        /// takes names in its item list.
        /// </summary>
        private System.Windows.Forms.ComboBox sales_agent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox sales_type;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Filled through Items by set_bank_dsource; Cash and Credit clear its items and disable
        /// it.
        /// </summary>
        private System.Windows.Forms.ComboBox bank_name;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Holds the receipt or cheque number depending on payment type; it is saved as
        /// reference_no, as receipt_no in cash_book for Cash and as cheque_no for Cheque.
        /// </summary>
        private System.Windows.Forms.TextBox reference_no;
        private System.Windows.Forms.Label reference_lbl;
        /// <summary>
        /// The amount paid as text; form_sales_query parses it with double.Parse for Cash and
        /// Cheque, so blank or non-numeric text there throws into its catch.
        /// </summary>
        private System.Windows.Forms.TextBox amount;
        private System.Windows.Forms.Label amount_lbl;
        /// <summary>
        /// Cash, Cheque or Credit; its text selects the ledger branch in form_sales_query, and its
        /// change handler resets the amount, reference and bank inputs.
        /// </summary>
        private System.Windows.Forms.ComboBox payment_type;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Recoloured by check_debts to show whether the chosen customer has open debt.
        /// </summary>
        private System.Windows.Forms.Button debt_btn;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Data-bound to CustomerNames; its Text, not the stored sale's name, is the customer the
        /// new sale and its ledger rows are written for.
        /// </summary>
        private System.Windows.Forms.ComboBox customer_name;
        /// <summary>
        /// Read-only display of the cached account_balance for the chosen customer.
        /// </summary>
        private System.Windows.Forms.TextBox balance;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Its Text keys the whole edit: form_edit_query, the three deletes and every new row use
        /// it, while the sales_id changes on each save.
        /// </summary>
        private System.Windows.Forms.ComboBox invoice_no_comb;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Last price looked up by the grid handlers; it is shared across rows.
        /// </summary>
        double price = 0;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates the controls and wires their events before dset exists; none
        /// of those events fire until the form is shown.
        /// </summary>
        public edit_sales_to_customers()
        {
            InitializeComponent();
            // Starts with no tables; the Load handler adds each one by name, and
            // dset.Tables["..."] returns null for a name that has not been added yet.
            dset = new System.Data.DataSet();
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the first matching StockState row's price: retail_price when price_type is
        /// "cash" in any letter case, otherwise whls_price_credit. An unknown drug gives 0, so its
        /// cost comes out 0. A blank price cell makes double.Parse throw.
        /// </summary>
        public double get_price(string item_name, string price_type)
        {
            // This local shadows the price field, so a lookup leaves the shared field alone;
            // callers store the result where they need it.
            double price = 0;
            // A linear scan in table order over the StockState rows cached at load.
            foreach (System.Data.DataRow dr in dset.Tables["StockState"].Rows)
            {
                // Exact, case-sensitive comparison with no trimming; the grid's drug column stores
                // item_name itself, so names picked there match.
                if (dr["item_name"].ToString() == item_name)
                {
                    // Example: "Cash" or "CASH" picks retail_price, while "Credit", "%" or an
                    // empty string picks whls_price_credit.
                    if (price_type.ToLower() == "cash") price = double.Parse(dr["retail_price"].ToString());
                    else
                        price = double.Parse(dr["whls_price_credit"].ToString());
                    // Stops at the first row with this name, so later rows with the same name are
                    // never read.
                    break;
                }
            }
            return price;
        }

        /// <summary>
        /// Fills the form from the first SalesSummary row whose trimmed customer name matches and
        /// whose parsed trans_date equals sales_date exactly, time included.
        /// </summary>
        public void display_record(string customer_name, System.DateTime sales_date)
        {

            // A linear scan in which the first row matching both name and time wins; the break
            // further down ends the search.
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                // Only the stored name is trimmed, so the caller's name must already have no
                // leading or trailing spaces.
                if (dr["customer_name"].ToString().Trim() == customer_name)
                {
                    // DateTime.Parse reads trans_date in the current culture. Example: a caller
                    // passing a date at midnight matches a row stored as that date with no time
                    // part, but not one stored with a later time.
                    if (sales_date == System.DateTime.Parse(dr["trans_date"].ToString()))
                    {


                        this.payment_type.Text = dr["payment_type"].ToString();
                        this.reference_no.Text = dr["reference_no"].ToString();
                        this.amount.Text = dr["amount_paid"].ToString();
                        bank_name.Text = dr["bank_name"].ToString();
                        this.sales_type.Text = dr["sales_type"].ToString();
                        this.sales_agent.Text = dr["agent_name"].ToString();
                        tot_cost_lbl.Text = dr["total_cost"].ToString();
                        vat_lbl.Text = dr["VAT"].ToString();
                        grand_lbl.Text = dr["grand_cost"].ToString();
                        discount_lbl.Text = dr["discount"].ToString();
                        // This sales_id is the key that every get_* lookup and button2_Click use.
                        sales_id = dr["sales_id"].ToString();
                        // The grid is cleared first so that s indexes the row just added.
                        int s = 0;
                        grid.Rows.Clear();
                        foreach (System.Data.DataRow r in dset.Tables["SalesDetails"].Rows)
                        {
                            // Lines belong to the sale through sales_id, compared as text.
                            if (r["sales_id"].ToString() == dr["sales_id"].ToString())
                            {
                                grid.Rows.Add();
                                // Only the first four columns are filled here, so discount and net
                                // cost stay blank for these rows.
                                grid.Rows[s].Cells[0].Value = r["item_name"].ToString();
                                grid.Rows[s].Cells[1].Value = r["price_type"].ToString();
                                grid.Rows[s].Cells[2].Value = r["quantity"].ToString();
                                grid.Rows[s].Cells[3].Value = r["cost"].ToString();
                                s++;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the seven grid columns. Every handler reads cells by index, so the order is
        /// fixed: 0 drug, 1 price type, 2 quantity, 3 cost, 4 discount type, 5 discount value, 6
        /// net cost.
        /// </summary>
        public void load_grid()
        {
            // Clearing first means a repeat call rebuilds the columns instead of adding a second
            // set.
            grid.Columns.Clear();
            System.Windows.Forms.DataGridViewComboBoxColumn item_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            // Drug choices come straight from StockState, with item_name both shown and stored, so
            // cell values are names that get_price can look up.
            item_name.DataSource = dset.Tables["StockState"].DefaultView;
            item_name.DisplayMember = "item_name";
            item_name.ValueMember = "item_name";
            item_name.HeaderText = "Drug Name";
            item_name.Width = 200;
            item_name.AutoComplete = true;
            item_name.AutoComplete = true;
            // Added first, so it is column 0.
            grid.Columns.Add(item_name);

            System.Windows.Forms.DataGridViewComboBoxColumn price_type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            price_type.HeaderText = "Price Type";
            // get_price treats "Cash" as retail and any other text as credit wholesale.
            price_type.Items.Add("Cash");
            price_type.Items.Add("Credit");
            price_type.Width = 80;
            grid.Columns.Add(price_type);

            // Entered as free text; display_cost parses it with double.Parse, so a non-numeric
            // quantity throws there and is shown as an error.
            System.Windows.Forms.DataGridViewTextBoxColumn quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            quantity.HeaderText = "Quantity";
            quantity.Width = 70;
            grid.Columns.Add(quantity);

            System.Windows.Forms.DataGridViewTextBoxColumn cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cost.HeaderText = "Cost";
            // Cost and net cost are read-only; display_cost writes them.
            cost.ReadOnly = true;
            cost.Width = 80;
            grid.Columns.Add(cost);

            System.Windows.Forms.DataGridViewComboBoxColumn disc_type =
            new System.Windows.Forms.DataGridViewComboBoxColumn();
            disc_type.HeaderText = "Disc. Type";
            // display_cost treats the currency entry as a fixed amount and anything else as a
            // percentage.
            disc_type.Items.Add(dbase.currency);
            disc_type.Items.Add("%");
            disc_type.Width = 60;
            grid.Columns.Add(disc_type);

            // Read as a fixed amount or a percentage according to column 4; display_cost treats
            // the literal text 0 as needing no type.
            System.Windows.Forms.DataGridViewTextBoxColumn disc_value = new
                System.Windows.Forms.DataGridViewTextBoxColumn();
            disc_value.HeaderText = "Disc.";
            disc_value.Width = 60;
            grid.Columns.Add(disc_value);

            // Net cost is cost after the row discount; display_total_cost, the proforma and the
            // receipt each take the row discount as column 3 minus column 6.
            System.Windows.Forms.DataGridViewTextBoxColumn net_cost = new
                System.Windows.Forms.DataGridViewTextBoxColumn();
            net_cost.HeaderText = "Net Cost ";
            net_cost.ReadOnly = true;

            // Added last, so it is column 6.
            grid.Columns.Add(net_cost);



        }

        private void edit_sales_to_customers_Load(object sender, System.EventArgs e)
        {
            try
            {
                // One dbase helper runs every load query; the other methods read each moveData
                // result back through dset.Tables by the name given here.
                dbase db = new dbase();
                // SalesSummary covers trans_date from 30 days ago through today, both ends
                // included; OleDb date literals go between # marks. form_edit_query reads the
                // sales afresh, without the date range.
                string query = "select sales_id,customer_name,reference_no,payment_type,amount_paid,"
                + "total_cost,sales_type,agent_name,bank_name,trans_date,recorded_by,"
                + "discount,VAT,grand_cost,invoice_no,received_by,paid_by,record_date,cr_or_dr"
                + " from customer_sales where trans_date between #"
                + DateTime.Now.Date.AddDays(-30).ToString("yyyy/MM/dd")+"# and #"
                +DateTime.Now.Date.ToString("yyyy/MM/dd")+"#";
                // SalesSummary feeds both the invoice list and every get_* lookup.
                db.moveData(query, "SalesSummary", dset);


                // The proforma and receipt split comp_info[0] on '$' and read the fields by
                // position in this column order, from 0 company_name to 5 location. The list and
                // its order must stay in step with those reads.
                query = "select company_name,telephones,fax,email,address,location from company_info";
                comp_info = db.return_query_result2(query);

                // This first StockState query is followed by a second query into the same table
                // name further down; load_grid binds the drug column to whatever StockState holds
                // after both.
                query = "select distinct item_name,retail_price,whls_price,whls_price_credit,sales_qty from stock_track "
                + " order by item_name";
                db.moveData(query, "StockState", dset);

                query = "select customer_name,account_balance,telephone_no,mobile_no,current_address from customers "
                + " order by customer_name";
                // CustomerBalance supplies account balances for get_customer_balance, and phone
                // numbers and addresses for the receipt.
                db.moveData(query, "CustomerBalance", dset);

                // Only open debts with debt_balance above 0 are loaded, so check_debts sums
                // outstanding balances only.
                query = "select customer_name,invoice_no,initial_credit,debt_balance,due_date from credit_info where debt_balance>0";
                db.moveData(query, "CreditInfo", dset);

                // All sale lines are loaded, not just recent ones; they are matched to
                // SalesSummary through sales_id.
                query = "select sales_id,price_type,quantity,cost,item_name,disc_type,disc_value,net_cost,invoice_no from customer_sales_details";
                db.moveData(query, "SalesDetails", dset);

                query = "select distinct customer_name from customers order by customer_name";
                // CustomerNames is bound to the customer combo below.
                db.moveData(query, "CustomerNames", dset);

                query = "select distinct bank_name from bank_info order by bank_name";
                // BankNames is read by set_bank_dsource each time the bank list is refilled.
                db.moveData(query, "BankNames", dset);

                query = "select distinct agent_name from sales_agents order by agent_name";
                // AgentNames is read by set_agents_dsource each time the agent list is refilled.
                db.moveData(query, "AgentNames", dset);

                query = "select item_name,quantity,sales_qty,retail_price,whls_price,"
                + "whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls "
                + "from stock_track order by item_name";
                // This query brings quantity, unit cost and the sale quantity fields into
                // StockState under the same table name.
                db.moveData(query, "StockState", dset);

                // Bank and agent combos are filled through Items, while the customer and invoice
                // combos below are data-bound.
                set_bank_dsource();
                set_agents_dsource();


                this.customer_name.DataSource = this.dset.Tables["CustomerNames"].DefaultView;
                this.customer_name.DisplayMember = "customer_name";
                this.customer_name.ValueMember = "customer_name";
                // Building the columns here, before the invoice list is bound, means the first
                // invoice is shown in a grid that already has all seven columns.
                load_grid();

                // Binding the invoice list selects its first row and raises SelectedIndexChanged,
                // so the first invoice in SalesSummary is shown as soon as the form opens. The
                // handler builds the grid itself if columns are missing.
                invoice_no_comb.DataSource = dset.Tables["SalesSummary"].DefaultView;
                invoice_no_comb.DisplayMember = "invoice_no";
                invoice_no_comb.ValueMember = "invoice_no";
            }
            catch (System.Exception ae)
            {
                // A failure here leaves the form open with only the tables loaded before it.
                dbase.msg(ae.Message + System.Environment.NewLine + ae.StackTrace, "", dbase.MessageType.error);
            }

        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            display_record(this.customer_name.Text, this.sales_date.Value.Date);
        }

        /// <summary>
        /// Recomputes the footer totals from the grid. It sums column 3, the cost before each row's
        /// discount, and the discount is cost minus the net cost in column 6 for rows that have one.
        /// Example: costs of 100.40 and 20 with no discounts give a total of 120.40, and with
        /// "Apply VAT" the VAT is 18.06 and the grand cost 138.46.
        /// </summary>
        public void display_total_cost()
        {

            // All four start at 0, so an empty grid shows 0 for every total.
            double total_cost = 0;
            double discount = 0;
            double vat = 0;
            double grand_cost = 0;
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                // Only rows with a drug name count, so the blank new row is skipped. A non-numeric
                // cost throws out to the caller.
                if (grid.Rows[r].Cells[0].EditedFormattedValue.ToString().Trim() != "")
                {
                    // A row with a drug but no cost adds nothing to either sum.
                    if (grid.Rows[r].Cells[3].EditedFormattedValue.ToString().Trim() != "")
                    {
                        total_cost = total_cost + double.Parse(grid.Rows[r].Cells[3].EditedFormattedValue.ToString());
                        // A blank net cost leaves that row out of the discount. Example: cost 50
                        // with net 45 adds 5; cost 50 with no net cost adds 0.
                        if (grid.Rows[r].Cells[6].EditedFormattedValue.ToString().Trim() != "")
                            discount = discount + double.Parse(grid.Rows[r].Cells[3].EditedFormattedValue.ToString())
                                - double.Parse(grid.Rows[r].Cells[6].EditedFormattedValue.ToString());

                    }
                }
            }

            // Rounding is applied to the sums, not to each row. Example: rows of 10.004 and 10.004
            // sum to 20.008, shown as 20.01.
            total_cost = System.Math.Round(total_cost, 2);
            discount = System.Math.Round(discount, 2);
            // From here total_cost is the amount after discounts, and this is the figure the
            // footer shows and VAT is charged on. Example: 120.40 with a discount of 12 becomes
            // 108.40.
            total_cost = total_cost - discount;
            // VAT is a flat 15% and applies only when the option reads exactly "Apply VAT". With
            // nothing selected the text is empty and no VAT is added.
            if (vat_option.Text == "Apply VAT")
            {
                // Example: 108.40 * 15 / 100 = 16.26, which is already at two decimal places after
                // rounding.
                vat = total_cost * 15 / 100;
                vat = System.Math.Round(vat, 2);
            }


            // Example: 108.40 + 16.26 = 124.66; without VAT the grand cost equals the discounted
            // total.
            grand_cost = total_cost + vat;
            grand_cost = System.Math.Round(grand_cost, 2);

            // The labels take double.ToString output, so a zero shows as 0 rather than 0.00, and
            // these texts are what gets saved.
            vat_lbl.Text = vat.ToString();
            discount_lbl.Text = discount.ToString();
            tot_cost_lbl.Text = total_cost.ToString();
            grand_lbl.Text = grand_cost.ToString();
        }

        /// <summary>
        /// Recomputes the row cost from quantity and the looked-up price when column 0, 1 or 2
        /// changes, then refreshes the footer totals; any exception is shown in a message box.
        /// </summary>
        private void grid_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                {
                    price = get_price(grid.Rows[e.RowIndex].Cells[0].EditedFormattedValue.ToString(),
                                      grid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString());
                    if (grid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString().Trim() != "")
                    {
                        double quantity = double.Parse(grid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString());
                        quantity = quantity * price;
                        grid.Rows[e.RowIndex].Cells[3].Value = quantity.ToString();

                    }

                }
                else if (e.ColumnIndex == 0)
                {

                    if (grid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString().Trim() != ""
                        && grid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString().Trim() == "")
                    {

                        price = get_price(grid.Rows[e.RowIndex].Cells[0].EditedFormattedValue.ToString(),
                                      grid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString());
                    }
                    else if (grid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString().Trim() != ""
                        && grid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString().Trim() != "")
                    {
                        price = get_price(grid.Rows[e.RowIndex].Cells[0].EditedFormattedValue.ToString(),
                        grid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString());

                        double quantity = double.Parse(grid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString());
                        quantity = quantity * price;
                        grid.Rows[e.RowIndex].Cells[3].Value = quantity.ToString();
                    }
                }

                display_total_cost();
            }
            catch (System.Exception ae)
            {
                dbase.msg(ae.Message, "", dbase.MessageType.error);
            }
        }

        /// <summary>
        /// This and the get_* methods below return one column of the first SalesSummary row with
        /// the given sales_id as text, or an empty string when no row matches.
        /// </summary>
        public string get_customer_name(string sales_id)
        {
            string customer_name = "";
            // sales_id is compared as text, so the stored value must print exactly as the field
            // does; each get_* call repeats this scan from the first row.
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["customer_name"].ToString();

                }
            }
            return customer_name;
        }

        public string get_payment_type(string sales_id)
        {
            string payment = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["payment_type"].ToString();

                }
            }
            return payment;
        }

        public string get_amount_paid(string sales_id)
        {
            string amount_paid = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["amount_paid"].ToString();

                }
            }
            return amount_paid;
        }



        public string get_reference_no(string sales_id)
        {
            string reference_no = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["reference_no"].ToString();
                }
            }
            return reference_no;
        }

        public string get_total_cost(string sales_id)
        {
            string total_cost = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["total_cost"].ToString();
                }
            }
            return total_cost;
        }

        public string get_sales_type(string sales_id)
        {
            string sales_type = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["sales_type"].ToString();
                }
            }
            return sales_type;
        }

        public string get_agent_name(string sales_id)
        {
            string agent_name = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["agent_name"].ToString();
                }
            }
            return agent_name;
        }

        public string get_bank_name(string sales_id)
        {
            string bank_name = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["bank_name"].ToString();
                }
            }
            return bank_name;
        }

        public string get_trans_date(string sales_id)
        {
            string date = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    // The cached value is returned through ToString, so a date column comes back
                    // in the current culture's format, usually with a time part.
                    return dr["trans_date"].ToString();
                }
            }
            return date;
        }

        public string get_record_date(string sales_id)
        {
            string date = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["record_date"].ToString();
                }
            }
            return date;
        }

        public string get_recorded_by(string sales_id)
        {
            string recorded_by = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["recorded_by"].ToString();
                }
            }
            return recorded_by;
        }

        public string get_VAT(string sales_id)
        {
            string vat = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["VAT"].ToString();
                }
            }
            return vat;
        }

        public string get_discount(string sales_id)
        {
            string discount = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    return dr["discount"].ToString();
                }
            }
            return discount;
        }

        public string get_grand_cost(string sales_id)
        {
            string grand_cost = "";
            foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
            {
                if (dr["sales_id"].ToString() == sales_id)
                {
                    // Callers that do arithmetic run this text through double.Parse, which throws
                    // when no row matched and the result is empty.
                    return dr["grand_cost"].ToString();
                }
            }
            return grand_cost;
        }

        private static OleDbCommand sql_command(string sql, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? string.Empty);
            return command;
        }

        /// <summary>
        /// Saves an edit keyed on the sales_id set by display_record. It archives the stored
        /// summary and lines, deletes them, inserts the summary and lines again under the same
        /// sales_id, adjusts stock by the change in quantity, posts ledger corrections and passes
        /// the list to general_trans_commands.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The required fields are chosen by the payment and sales type stored for the
                // sale, as read from SalesSummary, and each empty block means the checks passed. A
                // pair not listed here, such as a blank payment type, skips validation.
                if (get_payment_type(sales_id) == "Cash" && get_sales_type(sales_id) == "Direct Sales")
                {
                    if (validator.isCleanString(get_customer_name(sales_id))
                        && validator.isCleanString(amount.Text) && validator.isDecimal(get_reference_no(sales_id)))
                    {
                    }
                    else
                    {
                        dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                        return;
                    }
                }
                else if (get_payment_type(sales_id) == "Cash" && get_sales_type(sales_id) == "Sales Agent")
                {
                    if (validator.isCleanString(get_customer_name(sales_id))
                        && validator.isCleanString(amount.Text) && validator.isDecimal(get_reference_no(sales_id))
                        && validator.isCleanString(sales_agent.Text))
                    {
                    }
                    else
                    {
                        dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                        return;
                    }
                }
                else if (get_payment_type(sales_id) == "Cheque" && get_sales_type(sales_id) == "Direct Sales")
                {
                    if (validator.isCleanString(get_customer_name(sales_id))
                        && validator.isCleanString(amount.Text) && validator.isDecimal(get_reference_no(sales_id))
                        && validator.isCleanString(bank_name.Text))
                    {
                    }
                    else
                    {
                        dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                        return;
                    }
                }
                else if (get_payment_type(sales_id) == "Cheque" && get_sales_type(sales_id) == "Sales Agent")
                {
                    if (validator.isCleanString(get_customer_name(sales_id))
                        && validator.isCleanString(amount.Text) && validator.isDecimal(get_reference_no(sales_id))
                        && validator.isCleanString(bank_name.Text) && validator.isCleanString(sales_agent.Text))
                    {
                    }
                    else
                    {
                        dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                        return;
                    }
                }
                else if (get_payment_type(sales_id) == "Credit" && get_sales_type(sales_id) == "Direct Sales")
                {
                    if (validator.isCleanString(get_customer_name(sales_id)) && validator.isCleanString(amount.Text))
                    {
                    }
                    else
                    {
                        dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                        return;
                    }
                }
                else if (get_payment_type(sales_id) == "Credit" && get_sales_type(sales_id) == "Sales Agent")
                {
                    if (validator.isCleanString(get_customer_name(sales_id)) && validator.isCleanString(amount.Text) && validator.isCleanString(sales_agent.Text))
                    {
                    }
                    else
                    {
                        dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                        return;
                    }
                }

                // debt stays 0 unless the Cash or Cheque branch below sets it; amount_remaining
                // becomes the change in amount paid.
                double debt = 0;
                double amount_remaining = 0;
                // Every command is collected here, and nothing is written until
                // general_trans_commands receives the list at the end.
                System.Collections.Generic.List<OleDbCommand> queries = new System.Collections.Generic.List<OleDbCommand>();



                string query = "";
                OleDbCommand command = null;

                // The archive insert's column list depends on which inputs are enabled and on the
                // stored payment type; each variant lists only the columns that apply, and its
                // arguments follow that list in order.
                if (!this.reference_no.Enabled)
                {
                    if (!this.sales_agent.Enabled)
                        command = sql_command("insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,recorded_by,discount,VAT,grand_cost,edited_by)values(?,?,?,?,?,?,?,?,?,?,?,?,?)",
                       get_customer_name(sales_id), get_payment_type(sales_id), get_reference_no(sales_id), get_amount_paid(sales_id), get_total_cost(sales_id), get_sales_type(sales_id), get_trans_date(sales_id), sales_id.ToString(), get_recorded_by(sales_id), get_discount(sales_id), get_VAT(sales_id), get_grand_cost(sales_id), dbase.user_fname);
                    else
                        command = sql_command("insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,recorded_by,agent_name,discount,VAT,grand_cost,edited_by)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                       get_customer_name(sales_id), get_payment_type(sales_id), get_reference_no(sales_id), get_amount_paid(sales_id), get_total_cost(sales_id), get_sales_type(sales_id), get_trans_date(sales_id), sales_id.ToString(), get_recorded_by(sales_id), this.sales_agent.Text, get_discount(sales_id), get_VAT(sales_id), get_grand_cost(sales_id), dbase.user_fname);

                    queries.Add(command);
                }
                else
                {
                    if (!this.sales_agent.Enabled && get_payment_type(sales_id) != "Cheque")
                        command = sql_command("insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,recorded_by,discount,VAT,grand_cost,edited_by)values(?,?,?,?,?,?,?,?,?,?,?,?,?)",
                       get_customer_name(sales_id), get_payment_type(sales_id), get_reference_no(sales_id), get_amount_paid(sales_id), get_total_cost(sales_id), get_sales_type(sales_id), get_trans_date(sales_id), sales_id.ToString(), get_recorded_by(sales_id), get_discount(sales_id), get_VAT(sales_id), get_grand_cost(sales_id), dbase.user_fname);
                    else if (!this.sales_agent.Enabled && get_payment_type(sales_id) == "Cheque")
                        command = sql_command("insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,bank_name,recorded_by,discount,VAT,grand_cost,edited_by)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                       get_customer_name(sales_id), get_payment_type(sales_id), get_reference_no(sales_id), get_amount_paid(sales_id), get_total_cost(sales_id), get_sales_type(sales_id), get_trans_date(sales_id), sales_id.ToString(), get_bank_name(sales_id), get_recorded_by(sales_id), get_discount(sales_id), get_VAT(sales_id), get_grand_cost(sales_id), dbase.user_fname);
                    else if (this.sales_agent.Enabled && get_payment_type(sales_id) != "Cheque")
                        command = sql_command("insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,agent_name,recorded_by,discount,VAT,grand_cost,edited_by)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        get_customer_name(sales_id), get_payment_type(sales_id), get_reference_no(sales_id), get_amount_paid(sales_id), get_total_cost(sales_id), get_sales_type(sales_id), get_trans_date(sales_id), sales_id.ToString(), get_agent_name(sales_id), get_recorded_by(sales_id), get_discount(sales_id), get_VAT(sales_id), get_grand_cost(sales_id), dbase.user_fname);
                    else if (this.sales_agent.Enabled && get_payment_type(sales_id) == "Cheque")
                        command = sql_command("insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,bank_name,agent_name,recorded_by,discount,VAT,grand_cost,edited_by)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                      get_customer_name(sales_id), get_payment_type(sales_id), get_reference_no(sales_id), get_amount_paid(sales_id), get_total_cost(sales_id), get_sales_type(sales_id), get_trans_date(sales_id), sales_id.ToString(), get_bank_name(sales_id), get_agent_name(sales_id), get_recorded_by(sales_id), get_discount(sales_id), get_VAT(sales_id), get_grand_cost(sales_id), dbase.user_fname);

                    queries.Add(command);
                }

                // The stored summary row is deleted before the replacement insert that reuses the
                // same sales_id.
                queries.Add(sql_command("delete from customer_sales where sales_id=" + sales_id));

                // The replacement row's columns are again chosen by the enabled inputs and by the
                // payment type now in the form.
                if (!this.reference_no.Enabled)
                {
                    if (!this.sales_agent.Enabled)
                        command = sql_command("insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,recorded_by,discount,VAT,grand_cost)values(?,?,?,?,?,?,?,?,?,?,?,?)",
                        this.customer_name.Text, this.payment_type.Text,
                        this.reference_no.Text, debt.ToString(),
                        tot_cost_lbl.Text, this.sales_type.Text,
                        sales_date.Value.Date.ToString("MM/dd/yyyy"), sales_id.ToString(), dbase.user_fname, discount_lbl.Text, vat_lbl.Text, grand_lbl.Text);
                    else
                        command = sql_command("insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,recorded_by,agent_name,discount,VAT,grand_cost)values(?,?,?,?,?,?,?,?,?,?,?,?,?)",
           this.customer_name.Text, this.payment_type.Text,
          this.reference_no.Text, debt.ToString(),
            tot_cost_lbl.Text, this.sales_type.Text,
            sales_date.Value.Date.ToString("MM/dd/yyyy"), sales_id.ToString(), dbase.user_fname, this.sales_agent.Text, discount_lbl.Text, vat_lbl.Text, grand_lbl.Text);

                    queries.Add(command);
                }
                else
                {
                    if (!this.sales_agent.Enabled && this.payment_type.Text != "Cheque")
                        command = sql_command("insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,recorded_by,discount,VAT,grand_cost)values(?,?,?,?,?,?,?,?,?,?,?,?)",
                        this.customer_name.Text, this.payment_type.Text,
                        this.reference_no.Text, this.amount.Text,
                        tot_cost_lbl.Text, this.sales_type.Text,
                        sales_date.Value.Date.ToString("MM/dd/yyyy"), sales_id.ToString(), dbase.user_fname, discount_lbl.Text, vat_lbl.Text, grand_lbl.Text);
                    else
                        if (!this.sales_agent.Enabled && this.payment_type.Text == "Cheque")
                        command = sql_command("insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,bank_name,recorded_by,discount,VAT,grand_cost)values(?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        this.customer_name.Text, this.payment_type.Text,
                        this.reference_no.Text, this.amount.Text,
                        tot_cost_lbl.Text, this.sales_type.Text,
                        sales_date.Value.Date.ToString("MM/dd/yyyy"), sales_id.ToString(), this.bank_name.Text, dbase.user_fname, discount_lbl.Text, vat_lbl.Text, grand_lbl.Text);
                    else if (this.sales_agent.Enabled && this.payment_type.Text != "Cheque")
                        command = sql_command("insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,agent_name,recorded_by,discount,VAT,grand_cost)values(?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        this.customer_name.Text, this.payment_type.Text,
                        this.reference_no.Text, this.amount.Text,
                        tot_cost_lbl.Text, this.sales_type.Text,
                        sales_date.Value.Date.ToString("MM/dd/yyyy"), sales_id.ToString(), this.sales_agent.Text, dbase.user_fname, discount_lbl.Text, vat_lbl.Text, grand_lbl.Text);
                    else if (this.sales_agent.Enabled && this.payment_type.Text == "Cheque")
                        command = sql_command("insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,sales_type,trans_date,sales_id,bank_name,agent_name,recorded_by,discount,VAT,grand_cost)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                        this.customer_name.Text, this.payment_type.Text,
                        this.reference_no.Text, this.amount.Text,
                        tot_cost_lbl.Text, this.sales_type.Text,
                        sales_date.Value.Date.ToString("dd/MM/yy"), sales_id.ToString(), this.bank_name.Text, this.sales_agent.Text, dbase.user_fname, discount_lbl.Text, vat_lbl.Text, grand_lbl.Text);

                    queries.Add(command);
                }

                // The stored lines are copied into the archive table with select *, which needs
                // both tables to have matching column layouts, before the delete queued below
                // removes them.
                queries.Add(sql_command("insert into edited_customer_sales_details select * from customer_sales_details where sales_id=" + sales_id));

                /////////reset stock_track back to original values///

                dbase db = new dbase();
                System.Collections.ArrayList arr = new System.Collections.ArrayList();
                query = "select item_name,quantity from customer_sales_details where sales_id=" + sales_id;
                // This read runs at once, before any queued command, so arr holds the sale's lines
                // as currently stored; each entry is split on commas into name and quantity below.
                arr = db.return_query_result(query);
                queries.Add(sql_command("delete from customer_sales_details where sales_id=" + sales_id));
                string[] record = new string[2];
                double new_qty = 0;
                string qty_change = "";
                //inserting new customer_sales_details
                for (int c = 0; c < this.grid.Rows.Count; c++)
                {
                    // A grid row is saved only when it has a drug name and a cost.
                    if (grid.Rows[c].Cells[0].EditedFormattedValue.ToString() != "" && grid.Rows[c].Cells[3].EditedFormattedValue.ToString() != "")
                    {

                        queries.Add(sql_command("insert into customer_sales_details(sales_id,item_name,price_type,quantity,cost)values(" +
                                      sales_id.ToString() + ",?,?,?,?)", grid.Rows[c].Cells[0].EditedFormattedValue.ToString(),
                                      grid.Rows[c].Cells[1].EditedFormattedValue.ToString(),
                                      grid.Rows[c].Cells[2].EditedFormattedValue.ToString(),
                                      grid.Rows[c].Cells[3].EditedFormattedValue.ToString()));
                        //updating stock track using difference in quantity

                        query = "";
                        // Looks for the drug among the stored lines; the first match gives the
                        // change as new quantity minus old. Example: old 5 and new 8 give 3, and
                        // the update subtracts 3 divided by the item's sales_qty.
                        for (int k = 0; k < arr.Count; k++)
                        {
                            record = arr[k].ToString().Split(',');
                            if (record[0] == grid.Rows[c].Cells[0].FormattedValue.ToString())
                            {
                                new_qty = double.Parse(grid.Rows[c].Cells[2].FormattedValue.ToString()) -
                                   double.Parse(record[1]);
                                query = "update stock_track set quantity=quantity-?/sales_qty where item_name=?";
                                qty_change = new_qty.ToString();
                                break;
                            }

                        }
                        // A drug that was not in the stored sale has its full grid quantity
                        // subtracted.
                        if (query.Trim() == "")
                        {
                            query = "update stock_track set quantity=quantity-?/sales_qty where item_name=?";
                            qty_change = grid.Rows[c].Cells[2].FormattedValue.ToString();
                        }
                        // Parameters bind in order: the quantity change first, then the item name.
                        queries.Add(sql_command(query, qty_change, grid.Rows[c].Cells[0].FormattedValue.ToString()));
                    }
                }
                //inserting customers bookkeeping records
                double amount_entered = 0;
                double outstanding = 0;
                double diff = 0;


                // diff is what the stored sale left unpaid, its grand cost minus amount paid.
                // Example: 138.46 and 100 give 38.46.
                diff = double.Parse(get_grand_cost(sales_id)) - double.Parse(get_amount_paid(sales_id));
                // A positive diff is booked as CR and taken off the customer's balance, removing
                // the debt the stored sale added.
                if (diff > 0)
                {
                    queries.Add(sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values(?,?,'CR',?,'edit customer sales','Customers Sales',?)",
                    get_customer_name(sales_id), sales_date.Value.Date.ToString("dd/MM/yy"),
                    diff.ToString(), dbase.user_fname));


                    queries.Add(sql_command("update customers set account_balance=account_balance-" + diff.ToString() +
                    " where customer_name=?", get_customer_name(sales_id)));

                }

                // A negative diff is an over payment; it is made positive, booked as DR and added
                // back to the balance. Example: -11.54 becomes 11.54.
                if (diff < 0)
                {
                    diff = diff * -1;
                    queries.Add(sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values(?,?,'DR',?,'edit customer sales','Customers Sales',?)",
                    get_customer_name(sales_id), sales_date.Value.Date.ToString("dd/MM/yy"),
                    diff.ToString(), dbase.user_fname));


                    queries.Add(sql_command("update customers set account_balance=account_balance+" + diff.ToString() +
                    " where customer_name=?", get_customer_name(sales_id)));
                }

                // For a stored Credit sale the whole stored grand cost is booked as CR and taken
                // off the balance.
                if (get_payment_type(sales_id) == "Credit")
                {
                    queries.Add(sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount)values(?,?,'CR','edited customer sales','Customer Sales',?,?,?)",
                    get_customer_name(sales_id), sales_date.Value.Date.ToString("dd/MM/yy"),
                    dbase.user_fname,
                    get_agent_name(sales_id), get_grand_cost(sales_id)));

                    queries.Add(sql_command("update customers set account_balance=account_balance-? where customer_name=?",
                    get_grand_cost(sales_id), this.get_customer_name(sales_id)));

                }


                //updating cash_book if applicable
                if (payment_type.Text == "Cash")
                {
                    // The stored payment is reversed with a CR row and the new amount is booked as
                    // DR, each with its own receipt number.
                    queries.Add(sql_command("insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,receipt_no,recorded_by)values(?,?,'CR','Return Inwards'" +
                   ",'Customer Sales',?,?)", sales_date.Value.Date.ToString("dd/MM/yy"), get_amount_paid(sales_id),
                   get_reference_no(sales_id), get_recorded_by(sales_id)));

                    queries.Add(sql_command("insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,receipt_no,recorded_by)values(?,?,'DR','Sales to Customers'" +
                    ",'Customer Sales',?,?)", sales_date.Value.Date.ToString("dd/MM/yy"), amount.Text,
                    reference_no.Text, dbase.user_fname));


                    // Example: 120 entered now against 100 stored gives amount_remaining 20,
                    // passed with + to update_cash_balance.
                    amount_entered = double.Parse(this.amount.Text);
                    debt = double.Parse(get_amount_paid(sales_id));
                    amount_remaining = amount_entered - debt;
                    db.update_cash_balance(queries, System.DateTime.Now, amount_remaining.ToString(), "+");


                    // A short payment adds the unpaid part to the balance and an over payment
                    // takes the excess off; an exact payment books neither.
                    if (double.Parse(amount.Text) < double.Parse(grand_lbl.Text))
                    {
                        outstanding = double.Parse(grand_lbl.Text) - double.Parse(amount.Text);
                        if (!this.sales_agent.Enabled)
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values(?,?,'DR',?,'Credit Sales','Customers Sales',?)",
                              this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"),
                              this.amount.Text, dbase.user_fname);
                        }
                        else
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,agent_name)values(?,?,'DR',?,'Credit Sales','Customers Sales',?,?)",
                             this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"),
                             this.amount.Text, dbase.user_fname, this.sales_agent.Text);
                        }
                        queries.Add(command);

                        queries.Add(sql_command("update customers set account_balance=account_balance+? where customer_name=?",
                       outstanding.ToString(), this.customer_name.Text));

                    }
                    else if (double.Parse(grand_lbl.Text) < double.Parse(amount.Text))
                    {
                        outstanding = double.Parse(amount.Text) - double.Parse(grand_lbl.Text);

                        if (!this.sales_agent.Enabled)
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values(?,?,'CR',?,'Over Payment for Sales','Customer Sales',?)",
                              this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"), outstanding.ToString(),
                              dbase.user_fname);
                        }
                        else
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,agent_name)values(?,?,'CR',?,'Over Payment for Sales','Customer Sales',?,?)",
                             this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"), outstanding.ToString(),
                              dbase.user_fname, this.sales_agent.Text);
                        }
                        queries.Add(command);


                        queries.Add(sql_command("update customers set account_balance=account_balance-? where customer_name=?",
                        outstanding.ToString(), this.customer_name.Text));
                    }
                }
                else if (payment_type.Text == "Cheque")
                {
                    // Cheque mirrors Cash with bank_book rows instead of cash_book, and also
                    // adjusts bank_info balances for both the stored bank and the bank now
                    // selected.
                    queries.Add(sql_command("insert into bank_book(trans_date,amount,CR_or_DR,description,account_involved,"
                    + "cheque_no,recorded_by,bank_name)values(?,?,'CR','edited sales','Customer Sales',?,?,?)", sales_date.Value.Date.ToString("dd/MM/yy"),
                    get_amount_paid(sales_id), get_reference_no(sales_id),
                    dbase.user_fname, get_bank_name(sales_id)));




                    queries.Add(sql_command("insert into bank_book(trans_date,amount,CR_or_DR,description,account_involved,"
                    + "cheque_no,recorded_by,bank_name)values(?,?,'DR','Sales to Customers','Customer Sales',?,?,?)", sales_date.Value.Date.ToString("dd/MM/yy"),
                    amount.Text, reference_no.Text,
                    dbase.user_fname, bank_name.Text));


                    // Example: 120 entered against 100 stored passes 20 to update_bank_balance.
                    amount_entered = double.Parse(this.amount.Text);
                    debt = double.Parse(get_amount_paid(sales_id));
                    amount_remaining = amount_entered - debt;
                    db.update_bank_balance(queries, System.DateTime.Now, amount_remaining.ToString(), "+");

                    queries.Add(sql_command("update bank_info set account_balance=account_balance+? where bank_name=?", get_amount_paid(sales_id), get_bank_name(sales_id)));

                    queries.Add(sql_command("update bank_info set account_balance=account_balance+? where bank_name=?", amount.Text, bank_name.Text));

                    //if actual cost of sales is more than amount paid, note the difference as debt owed and update the actual debt
                    if (double.Parse(amount.Text) < double.Parse(grand_lbl.Text))
                    {
                        outstanding = double.Parse(grand_lbl.Text) - double.Parse(amount.Text);
                        if (!this.sales_agent.Enabled)
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values(?,?,'DR',?,'Credit Sales','Customers Sales',?)",
                              this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"),
                              this.amount.Text, dbase.user_fname);
                        }
                        else
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,agent_name)values(?,?,'DR',?,'Credit Sales','Customers Sales',?,?)",
                             this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"),
                             this.amount.Text, dbase.user_fname, this.sales_agent.Text);
                        }
                        queries.Add(command);

                        queries.Add(sql_command("update customers set account_balance=account_balance+? where customer_name=?",
                           outstanding.ToString(), this.customer_name.Text));
                    }
                    else if (double.Parse(grand_lbl.Text) < double.Parse(amount.Text))
                    {
                        outstanding = double.Parse(amount.Text) - double.Parse(grand_lbl.Text);
                        if (!this.sales_agent.Enabled)
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values(?,?,'CR',?,'Over Payment for Sales','Customer Sales',?)",
                              this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"), outstanding.ToString(),
                              dbase.user_fname);
                        }
                        else
                        {
                            command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,agent_name)values(?,?,'CR',?,'Over Payment for Sales','Customer Sales',?,?)",
                             this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"), outstanding.ToString(),
                              dbase.user_fname, this.sales_agent.Text);
                        }
                        queries.Add(command);


                        queries.Add(sql_command("update customers set account_balance=account_balance-? where customer_name=?",
                        outstanding.ToString(), this.customer_name.Text));
                    }
                }

                else if (payment_type.Text == "Credit")
                {
                    // Credit books the whole grand cost from grand_lbl as DR and adds it to the
                    // customer's balance.
                    if (!this.sales_agent.Enabled)
                    {
                        command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values(?,?,'DR','Credit sales to customer','Customer Sales',?,?)",
                        this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"),
                        dbase.user_fname, grand_lbl.Text);
                    }
                    else
                    {
                        command = sql_command("insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount)values(?,?,'DR','Credit sales to customer','Customer Sales',?,?,?)",
                        this.customer_name.Text, sales_date.Value.Date.ToString("dd/MM/yy"),
                        dbase.user_fname, this.sales_agent.Text, grand_lbl.Text);
                    }
                    queries.Add(command);
                    queries.Add(sql_command("update customers set account_balance=account_balance+? where customer_name=?", grand_lbl.Text,
                    this.customer_name.Text));
                }

                // Commands run in the order they were queued, and the form is cleared only when
                // this reports success.
                if (db.general_trans_commands(queries.ToArray()))
                {
                    dbase.msg("Sales to customer edit successfully recorded.", "Success", dbase.MessageType.info);
                    this.amount.Text = "";
                    reference_no.Text = "";
                    customer_name.Focus();
                    grid.Rows.Clear();
                }
                else
                {
                    dbase.msg("System could not record sales to customer edit. Unexpected error occured.", "Failure", dbase.MessageType.error);
                }
                // The totals reset whatever the outcome.
                tot_cost_lbl.Text = "0.00";
                vat_lbl.Text = "0.00";
                discount_lbl.Text = "0.00";
                grand_lbl.Text = "0.00";
            }
            catch (System.Exception ae)
            {
                dbase.msg(ae.Message + System.Environment.NewLine + ae.StackTrace, "", dbase.MessageType.error);
            }
        }

        private void payment_type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.payment_type.Text == "Cash")
            {
                this.reference_lbl.Text = "Receipt No:";
                this.bank_name.Enabled = false;
                this.amount.Enabled = true;
            }
            else if (this.payment_type.Text == "Cheque")
            {
                this.reference_lbl.Text = "Cheque No:";
                this.bank_name.Enabled = true;
                this.amount.Enabled = true;
            }
            else if (this.payment_type.Text == "Credit")
            {
                this.reference_lbl.Text = "Receipt No:";
                this.bank_name.Enabled = false;
                this.amount.Enabled = false;
            }
        }

        private void sales_type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.sales_type.Text == "Direct Sales")
                sales_agent.Enabled = false;
            else
                sales_agent.Enabled = true;
        }

        private void discount_amt_LocationChanged(object sender, System.EventArgs e)
        {


        }

        private void discount_amt_Leave(object sender, System.EventArgs e)
        {
            this.display_total_cost();
        }

        private void discount_type_Leave(object sender, System.EventArgs e)
        {
            this.display_total_cost();
        }

        private void vat_option_Leave(object sender, System.EventArgs e)
        {
            this.display_total_cost();
        }

        /// <summary>
        /// Shows the selected invoice: its summary fields and its lines from SalesDetails. It first
        /// runs automatically when the invoice list is bound at load, hence the checks that build
        /// the grid and bank list if they are not there yet.
        /// </summary>
        private void invoice_no_comb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!(grid.Columns.Count > 0)) load_grid();
                // bank_name is filled through Items and is not given a DataSource in this form, so
                // this refills the bank list on every selection.
                if (bank_name.DataSource == null) set_bank_dsource();

                // Every field is cleared first so an invoice number that matches no row leaves a
                // blank form rather than the previous invoice's values.
                this.grid.Rows.Clear();
                customer_name.Text = "";
                payment_type.Text = "";
                reference_no.Text = "";
                amount.Text = "";
                tot_cost_lbl.Text = "";
                vat_lbl.Text = "";
                discount_lbl.Text = "";
                grand_lbl.Text = "";
                sales_type.Text = "";
                sales_agent.Text = "";
                bank_name.Text = "";
                received_by_tbx.Text = "";
                paid_by_tbx.Text = "";

                // Only the first SalesSummary row with this invoice number is shown, and
                // SalesSummary holds only the last 30 days.
                foreach (System.Data.DataRow dr in dset.Tables["SalesSummary"].Rows)
                {
                    // Exact text comparison against the invoice number shown in the combo.
                    if (dr["invoice_no"].ToString() == invoice_no_comb.Text)
                    {
                        customer_name.Text = dr["customer_name"].ToString();
                        // Payment type is set before the amount and reference number. Changing it
                        // fires payment_type_SelectedIndexChanged_1, which resets amount to 0 for
                        // Cash and Credit and clears and locks the reference for Credit. Assigning
                        // those fields afterwards keeps the stored values.
                        payment_type.Text = dr["payment_type"].ToString();
                        reference_no.Text = dr["reference_no"].ToString();
                        amount.Text = dr["amount_paid"].ToString();
                        tot_cost_lbl.Text = dr["total_cost"].ToString();
                        // DataRow lookup by column name falls back to a case-insensitive match, so
                        // "vat" reads the VAT column.
                        vat_lbl.Text = dr["vat"].ToString();
                        discount_lbl.Text = dr["discount"].ToString();
                        grand_lbl.Text = dr["grand_cost"].ToString();
                        // Setting the sales type fires sales_type_SelectedIndexChanged_1, which
                        // empties or refills the agent list, so the stored agent name is assigned
                        // only after it.
                        sales_type.Text = dr["sales_type"].ToString();
                        sales_agent.Text = dr["agent_name"].ToString();
                        bank_name.Text = dr["bank_name"].ToString();
                        received_by_tbx.Text = dr["received_by"].ToString();
                        paid_by_tbx.Text = dr["paid_by"].ToString();
                        // SalesDetails holds every sale line, so the whole table is scanned for
                        // each invoice shown.
                        foreach (System.Data.DataRow r in dset.Tables["SalesDetails"].Rows)
                        {
                            if (r["sales_id"].ToString() == dr["sales_id"].ToString())
                            {
                                this.grid.Rows.Add();
                                // AllowUserToAddRows keeps a blank new row at the end of the grid,
                                // so the row just added sits at Count - 2. Example: an empty grid
                                // has 1 row; after Add it has 2 and the new row is index 0.
                                this.grid.Rows[grid.Rows.Count - 2].Cells[0].Value = r["item_name"].ToString();
                                this.grid.Rows[grid.Rows.Count - 2].Cells[1].Value = r["price_type"].ToString();
                                this.grid.Rows[grid.Rows.Count - 2].Cells[2].Value = r["quantity"].ToString();
                                this.grid.Rows[grid.Rows.Count - 2].Cells[3].Value = r["cost"].ToString();
                                grid.Rows[grid.Rows.Count - 2].Cells[4].Value = r["disc_type"].ToString();
                                grid.Rows[grid.Rows.Count - 2].Cells[5].Value = r["disc_value"].ToString();
                                // A blank or zero discount gets the currency type so a row never
                                // shows a discount value without a type. form_sales_query refuses
                                // to save such rows and display_cost stops on them. The ||
                                // short-circuits, so double.Parse only sees non-blank text.
                                // Non-numeric text throws into the catch and the remaining rows
                                // are not loaded.
                                if (r["disc_value"].ToString().Trim() == "" ||
                                    double.Parse(r["disc_value"].ToString()) == 0) grid.Rows[grid.Rows.Count - 2].Cells[4].Value = dbase.currency;
                                // Net cost is copied as stored and not recomputed, so the footer
                                // keeps the stored totals until a cell is edited.
                                grid.Rows[grid.Rows.Count - 2].Cells[6].Value = r["net_cost"].ToString();
                            }
                        }
                        break;
                    }
                }

            }
            catch (System.Exception ae)
            {
                dbase.msg(ae.Message, "", dbase.MessageType.error);
            }
        }

        public void set_customer_dsource()
        {

            this.customer_name.Items.Clear();
            foreach (System.Data.DataRow dr in dset.Tables["CustomerBalance"].Rows)
            {
                this.customer_name.Items.Add(dr["customer_name"].ToString());
            }
            if (this.customer_name.Items.Count > 0) this.customer_name.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills the agent list from AgentNames and selects the first entry if there is one,
        /// which raises SelectedIndexChanged.
        /// </summary>
        public void set_agents_dsource()
        {
            // Items.Clear is allowed here because sales_agent is never given a DataSource in this
            // form.
            this.sales_agent.Items.Clear();
            foreach (System.Data.DataRow dr in dset.Tables["AgentNames"].Rows)
                sales_agent.Items.Add(dr["agent_name"].ToString());
            // Selecting index 0 means a refilled list shows the first agent until a caller sets
            // Text.
            if (this.sales_agent.Items.Count > 0) this.sales_agent.SelectedIndex = 0;
        }

        /// <summary>
        /// Refills the bank list from BankNames and selects the first entry if there is one.
        /// </summary>
        public void set_bank_dsource()
        {

            // Clearing drops any bank chosen earlier, so callers set bank_name.Text afterwards
            // when they need a stored bank.
            this.bank_name.Items.Clear();
            foreach (System.Data.DataRow dr in dset.Tables["BankNames"].Rows)
                this.bank_name.Items.Add(dr["bank_name"].ToString());
            if (this.bank_name.Items.Count > 0) this.bank_name.SelectedIndex = 0;
        }

        /// <summary>
        /// Adjusts the inputs to the payment type. Cash and Credit drop the bank list and set
        /// amount to 0, while Cheque reloads the banks. Any other text changes nothing.
        /// </summary>
        private void payment_type_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            try
            {
                if (this.payment_type.Text == "Cash")
                {
                    this.reference_lbl.Text = "Receipt No:";
                    // Cash and Cheque unlock the reference box that Credit makes read-only.
                    this.reference_no.ReadOnly = false;
                    this.bank_name.Enabled = false;
                    // Items.Clear is not allowed while a DataSource is attached, so the binding is
                    // dropped first.
                    bank_name.DataSource = null;
                    bank_name.Items.Clear();
                    this.amount.Enabled = true;
                    amount.Text = "0";
                }
                else if (this.payment_type.Text == "Cheque")
                {
                    this.reference_lbl.Text = "Cheque No:";

                    reference_no.ReadOnly = false;
                    this.bank_name.Enabled = true;
                    // Cheque refills the banks and selects the first one, and amount keeps its
                    // current text.
                    set_bank_dsource();
                    this.amount.Enabled = true;
                }
                else if (this.payment_type.Text == "Credit")
                {
                    this.reference_lbl.Text = "Receipt No:";
                    this.bank_name.Enabled = false;
                    bank_name.DataSource = null;
                    bank_name.Items.Clear();
                    this.amount.Enabled = false;
                    // Credit sales take no payment now, so amount stays 0 and the reference is
                    // cleared and locked. This matches the Credit checks in form_sales_query,
                    // which do not ask for a reference.
                    amount.Text = "0";
                    reference_no.Text = "";
                    reference_no.ReadOnly = true;

                }
            }
            catch (System.Exception ae)
            {
                dbase.msg(ae.Message, "", dbase.MessageType.error);
            }
        }
        /// <summary>
        /// Returns the account_balance of the first CustomerBalance row whose trimmed name matches
        /// the customer combo's trimmed text, or 0 when none does.
        /// </summary>
        public double get_customer_balance(string customerName)
        {
            double acc_balance = 0;
            foreach (System.Data.DataRow dr in dset.Tables["CustomerBalance"].Rows)
            {
                if (dr["customer_name"].ToString().Trim() == this.customer_name.Text.Trim())
                {
                    // A blank or non-numeric account_balance makes double.Parse throw out of this
                    // method.
                    acc_balance = double.Parse(dr["account_balance"].ToString());
                    break;
                }
            }
            return acc_balance;
        }

        /// <summary>
        /// Colours the debt button red when the customer has any open debt in CreditInfo and green
        /// otherwise. Due dates are not compared, so a debt not yet due also shows as pending.
        /// Names must match exactly, with no trimming.
        /// </summary>
        public void check_debts(string customerName)
        {
            double sum_of_debts = 0;
            foreach (System.Data.DataRow row in this.dset.Tables["CreditInfo"].Rows)
            {
                if (row["customer_name"].ToString() == customerName)
                {
                    // Example: open debts of 40 and 25.5 sum to 65.5, so the button turns red.
                    sum_of_debts = sum_of_debts + double.Parse(row["debt_balance"].ToString());
                }
            }
            if (sum_of_debts > 0)
            {
                debt_btn.BackColor = System.Drawing.Color.Red;
                debt_btn.ForeColor = System.Drawing.Color.White;
                debt_btn.Text = "Overdue Debt Pending";
            }
            else
            {
                debt_btn.BackColor = System.Drawing.Color.Green;
                debt_btn.ForeColor = System.Drawing.Color.White;
                debt_btn.Text = "In Good Standing";
            }
        }

        /// <summary>
        /// "Retail Customers" is forced to Cash with the amount locked, and its balance and debt
        /// status are not looked up.
        /// </summary>
        private void customer_name_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.customer_name.Text == "Retail Customers")
            {
                // Setting the payment type fires payment_type_SelectedIndexChanged_1, which
                // enables amount for Cash. Amount is disabled after that call so this setting is
                // the one that stays.
                this.payment_type.Text = "Cash";
                this.amount.Enabled = false;
            }
            else
            {
                // balance shows the account_balance cached at load, so it does not include saves
                // made while the form is open.
                balance.Text = get_customer_balance(customer_name.Text).ToString();
                check_debts(customer_name.Text);
                // Any other customer may pay any amount, so the amount box is unlocked.
                this.amount.Enabled = true;
            }
        }

        private void button3_Click_1(object sender, System.EventArgs e)
        {
            // Closing discards any unsaved changes; commands are only built when Edit Sales is
            // pressed.
            this.Close();
        }

        /// <summary>
        /// Direct Sales empties the agent list, so agent_name is saved as an empty string. Sales
        /// Agent reloads the list and preselects the first agent.
        /// </summary>
        private void sales_type_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            try
            {
                if (sales_type.Text == "Direct Sales")
                {
                    // Disabled and emptied for Direct Sales, so no agent can be chosen.
                    sales_agent.Enabled = false;
                    this.sales_agent.Items.Clear();
                }
                else
                {
                    sales_agent.Enabled = true;
                    set_agents_dsource();
                }
            }
            catch (System.Exception ae)
            {
                dbase.msg(ae.Message, "", dbase.MessageType.error);
            }
        }

        private void sales_agent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Prints a proforma from the current grid without saving anything. Only rows with a drug
        /// name and a net cost are included.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A fresh drugs_dataset each time, so rows from an earlier proforma are not
                // carried over.
                drugs_dataset data = new drugs_dataset();
                for (int r = 0; r < grid.Rows.Count; r++)
                {
                    if (grid.Rows[r].Cells[0].EditedFormattedValue.ToString().Trim() != "" &&
                    grid.Rows[r].Cells[6].EditedFormattedValue.ToString().Trim() != "")
                    {
                        // drugs_dt takes values by position: drug, quantity, discount amount (cost
                        // minus net cost), net cost. Example: a cost of 37.5 and a net of 33.75
                        // give 3.75.
                        object[] record = {grid.Rows[r].Cells[0].EditedFormattedValue.ToString(),
                       grid.Rows[r].Cells[2].EditedFormattedValue.ToString(),
                       double.Parse(grid.Rows[r].Cells[3].EditedFormattedValue.ToString()) -
                       double.Parse(grid.Rows[r].Cells[6].EditedFormattedValue.ToString()),
                      grid.Rows[r].Cells[6].EditedFormattedValue.ToString() };
                        data.drugs_dt.Rows.Add(record);
                    }
                }
                // comp_info needs at least one entry with five '$'-separated fields here, and six
                // for the receipt. Fewer makes the indexer throw into the catch below.
                string[] comp_det = comp_info[0].ToString().Split('$');
                // proforma_frm hosts the report as proforma1; each name passed to
                // SetParameterValue must match a parameter defined in that report.
                proforma_frm prof = new salesperson.proforma_frm();
                prof.proforma1.SetDataSource(data);
                prof.proforma1.SetParameterValue("company_name", comp_det[0]);
                prof.proforma1.SetParameterValue("telephones", comp_det[1]);
                prof.proforma1.SetParameterValue("fax", comp_det[2]);
                prof.proforma1.SetParameterValue("email_address", comp_det[3]);
                prof.proforma1.SetParameterValue("company_address", comp_det[4]);
                prof.proforma1.SetParameterValue("invoice_no", invoice_no_comb.Text);
                // Printed in day/month/year form.
                prof.proforma1.SetParameterValue("payment_date", sales_date.Value.Date.ToString("dd/MM/yyyy"));
                prof.proforma1.SetParameterValue("customer_name", customer_name.Text);
                prof.proforma1.SetParameterValue("amount_paid", amount.Text);
                prof.proforma1.SetParameterValue("grand_cost", grand_lbl.Text);
                prof.proforma1.SetParameterValue("received_by", received_by_tbx.Text);
                prof.proforma1.SetParameterValue("paid_by", paid_by_tbx.Text);
                prof.proforma1.SetParameterValue("agent_name", this.sales_agent.Text);
                // The preview is modal, so this form waits until it is closed.
                prof.ShowDialog();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", dbase.MessageType.error);
            }
        }

        /// <summary>
        /// Queues commands that archive the selected invoice and undo its effects. It copies the
        /// summary and each line into the edited_* tables, puts each line's quantity back into
        /// stock, then reverses the ledger entry for the payment type. Only the first SalesSummary
        /// row with the invoice number is used; if none matches, nothing is queued.
        /// </summary>
        public void form_edit_query(System.Collections.Generic.List<OleDbCommand> mqries)
        {
            // This first command carries the summary archive; each later statement gets its own
            // OleDbCommand, so parameters never mix between commands.
            OleDbCommand query = new OleDbCommand();
            // OleDb binds parameters by position, not by name. The AddWithValue calls below must
            // follow the column order of this values list exactly, and the @names are only labels.
            string sql = "insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,vat,discount,grand_cost,sales_type,agent_name,bank_name,trans_date,record_date,sales_id,recorded_by,received_by,paid_by,invoice_no,cr_or_dr,edited_by)values(@customer_name,@payment_type,@reference_no,@amount_paid,@total_cost,@vat,@discount,@grand_cost,@sales_type,@agent_name,@bank_name,@trans_date,@record_date,@sales_id,@recorded_by,@received_by,@paid_by,@invoice_no,@cr_or_dr,@edited_by)";
            query.CommandText = sql;

            dbase db = new dbase();
            // A separate DataSet, so this fresh read does not touch the cached tables behind the
            // form's combos.
            System.Data.DataSet current = new System.Data.DataSet();
            // Whole tables are read now, while the list is built and before any queued command
            // runs, so they show the invoice as stored before this edit.
            db.moveData("select * from customer_sales", "SalesSummary", current);
            db.moveData("select * from customer_sales_details", "SalesDetails", current);

            foreach (System.Data.DataRow dr in current.Tables["SalesSummary"].Rows)
            {
                // Matched by invoice number, so the stored sale is found whatever its current
                // sales_id is.
                if (dr["invoice_no"].ToString() == invoice_no_comb.Text)
                {
                    query.Parameters.AddWithValue("@customer_name", dr["customer_name"].ToString());
                    query.Parameters.AddWithValue("@payment_type", dr["payment_type"].ToString());
                    query.Parameters.AddWithValue("@reference_no", dr["reference_no"].ToString());
                    query.Parameters.AddWithValue("@amount_paid", dr["amount_paid"].ToString());
                    query.Parameters.AddWithValue("@total_cost", dr["total_cost"].ToString());
                    query.Parameters.AddWithValue("@vat", dr["vat"].ToString());
                    query.Parameters.AddWithValue("@discount", dr["discount"].ToString());
                    query.Parameters.AddWithValue("@grand_cost", dr["grand_cost"].ToString());
                    query.Parameters.AddWithValue("@sales_type", dr["sales_type"].ToString());
                    query.Parameters.AddWithValue("@agent_name", dr["agent_name"].ToString());
                    query.Parameters.AddWithValue("@bank_name", dr["bank_name"].ToString());
                    query.Parameters.AddWithValue("@trans_date", dr["trans_date"].ToString());
                    query.Parameters.AddWithValue("@record_date", dr["record_date"].ToString());
                    query.Parameters.AddWithValue("@sales_id", dr["sales_id"].ToString());
                    query.Parameters.AddWithValue("@recorded_by", dr["recorded_by"].ToString());
                    query.Parameters.AddWithValue("@received_by", dr["received_by"].ToString());
                    query.Parameters.AddWithValue("@paid_by", dr["paid_by"].ToString());
                    query.Parameters.AddWithValue("@invoice_no", dr["invoice_no"].ToString());
                    query.Parameters.AddWithValue("@cr_or_dr", dr["cr_or_dr"].ToString());
                    query.Parameters.AddWithValue("@edited_by", dbase.user_fname);

                    // The summary archive is queued before its lines and their stock reversals.
                    mqries.Add(query);

                    foreach (System.Data.DataRow det in current.Tables["SalesDetails"].Rows)
                    {
                        if (det["sales_id"].ToString() == dr["sales_id"].ToString())
                        {
                            query = new OleDbCommand();
                            // The eight values are added in the order of the column list. sales_id
                            // is not copied, so archived lines are tied to the sale through
                            // invoice_no.
                            query.CommandText = "insert into edited_customer_sales_details(item_name,price_type,quantity,cost,disc_type,disc_value,net_cost,invoice_no)values(@item_name,@price_type,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no)";

                            query.Parameters.AddWithValue("@item_name", det["item_name"].ToString());
                            query.Parameters.AddWithValue("@price_type", det["price_type"].ToString());
                            query.Parameters.AddWithValue("@quantity", det["quantity"].ToString());
                            query.Parameters.AddWithValue("@cost", det["cost"].ToString());
                            query.Parameters.AddWithValue("@disc_type", det["disc_type"].ToString());
                            query.Parameters.AddWithValue("@disc_value", det["disc_value"].ToString());
                            query.Parameters.AddWithValue("@net_cost", det["net_cost"].ToString());
                            query.Parameters.AddWithValue("@invoice_no", det["invoice_no"].ToString());

                            mqries.Add(query);
                            query = new OleDbCommand();
                            // Puts the originally sold quantity back into stock. form_sales_query
                            // later subtracts the new quantity, so the net stock change per item
                            // is new minus old. Example: an item first sold as 5 and edited to 8
                            // gets +5 then -8, a net drop of 3.
                            query.CommandText = "update stock_track set quantity=quantity+@old_qty where item_name=@itm_nm";
                            // The quantity is bound as text and the database evaluates
                            // quantity+@old_qty.
                            query.Parameters.AddWithValue("@old_qty", det["quantity"].ToString());
                            query.Parameters.AddWithValue("@itm_nm", det["item_name"].ToString());
                            mqries.Add(query);
                        }
                    }
                    string sql_query;
                    // Payment types compare in lower case. Cash deletes its cash_book and
                    // customers_book rows, takes amount_paid back off the cash balance and grand
                    // cost less amount paid off the customer's balance. Cheque, when bank_book
                    // holds the cheque, takes amount_paid back off the bank and grand cost less
                    // amount paid off the customer; a post-dated cheque takes the grand cost off
                    // the customer. It then deletes its bank_book and customers_book rows. Credit
                    // deletes its customers_book rows and takes grand_cost back off the customer's
                    // balance. Any other payment type leaves the ledgers untouched.
                    if (dr["payment_type"].ToString().ToLower() == "cash")
                    {
                        sql_query = "delete from cash_book where invoice_no=@invoice_no";
                        query = new OleDbCommand();
                        query.CommandText = sql_query;
                        query.Parameters.AddWithValue("@invoice_no", dr["invoice_no"].ToString());
                        mqries.Add(query);

                        mqries.Add(sql_command("delete from customers_book where invoice_no=?", dr["invoice_no"].ToString()));
                        // Example: grand cost 138.46 with 100 paid gives owed 38.46, taken back
                        // off the balance that the short payment raised.
                        double owed = double.Parse(dr["grand_cost"].ToString()) - double.Parse(dr["amount_paid"].ToString());
                        mqries.Add(sql_command("update customers set account_balance=account_balance-? where customer_name=?",
                            owed.ToString(), dr["customer_name"].ToString()));
                        // The list is handed over with "-", so the cash balance falls by the
                        // stored amount paid.
                        db.update_cash_balance(mqries, System.DateTime.Now, dr["amount_paid"].ToString(), "-");
                    }
                    else if (dr["payment_type"].ToString().ToLower() == "cheque")
                    {
                        double owed = double.Parse(dr["grand_cost"].ToString()) - double.Parse(dr["amount_paid"].ToString());
                        // These conditional updates are queued before the bank_book delete further
                        // down, so their exists tests still see the cheque's rows when they run.
                        mqries.Add(sql_command("update bank_info set account_balance=account_balance-? where bank_name=? and exists (select * from bank_book where invoice_no=?)",
                            dr["amount_paid"].ToString(), dr["bank_name"].ToString(), dr["invoice_no"].ToString()));
                        // Exactly one of the two customer updates matches, depending on whether
                        // bank_book holds the invoice. Example: grand 200, paid 150 and a banked
                        // cheque take 50 off; a post-dated cheque takes the full 200 off.
                        mqries.Add(sql_command("update customers set account_balance=account_balance-? where customer_name=? and exists (select * from bank_book where invoice_no=?)",
                            owed.ToString(), dr["customer_name"].ToString(), dr["invoice_no"].ToString()));
                        mqries.Add(sql_command("update customers set account_balance=account_balance-? where customer_name=? and not exists (select * from bank_book where invoice_no=?)",
                            dr["grand_cost"].ToString(), dr["customer_name"].ToString(), dr["invoice_no"].ToString()));

                        sql_query = "delete from bank_book where invoice_no=@invoice_no";
                        query = new OleDbCommand();
                        query.CommandText = sql_query;
                        query.Parameters.AddWithValue("@invoice_no", dr["invoice_no"].ToString());
                        mqries.Add(query);

                        mqries.Add(sql_command("delete from customers_book where invoice_no=?", dr["invoice_no"].ToString()));
                    }
                    else if (dr["payment_type"].ToString().ToLower() == "credit")
                    {
                        sql_query = "delete from customers_book where invoice_no=@invoice_no";
                        query = new OleDbCommand();
                        query.CommandText = sql_query;
                        query.Parameters.AddWithValue("@invoice_no", dr["invoice_no"].ToString());
                        mqries.Add(query);

                        // Example: a stored credit sale of 138.46 takes 138.46 off the customer's
                        // balance, matching the full-cost debt that sale added.
                        sql_query = "update customers set account_balance=account_balance-@grand_cost where customer_name=@customer_name";
                        query = new OleDbCommand();
                        query.CommandText = sql_query;
                        query.Parameters.AddWithValue("@grand_cost", dr["grand_cost"].ToString());
                        query.Parameters.AddWithValue("@customer_name", dr["customer_name"].ToString());
                        mqries.Add(query);
                    }
                    break;
                }
            }

        }

        /// <summary>
        /// Validates the form and appends commands that record it as a new sale under the selected
        /// invoice number. It then runs the whole list, including what the caller queued, through
        /// general_trans_commands and prints a receipt on success. A validation failure returns
        /// without running anything.
        /// </summary>
        public void form_sales_query(System.Collections.Generic.List<OleDbCommand> mqries)
        {
            try
            {
                // Rows need both a drug name and a net cost to be checked, and a discount value
                // without a discount type stops the whole save.
                for (int r = 0; r < grid.Rows.Count; r++)
                {
                    if (grid.Rows[r].Cells[0].EditedFormattedValue.ToString().Trim() != "" &&
                        grid.Rows[r].Cells[6].EditedFormattedValue.ToString().Trim() != "")
                    {
                        // Example: a discount of 5 with no type stops the save here; a type with
                        // no value passes.
                        if (grid.Rows[r].Cells[5].EditedFormattedValue.ToString().Trim() != "" &&
                            grid.Rows[r].Cells[4].EditedFormattedValue.ToString().Trim() == "")
                        {
                            dbase.msg("Please provide Discount Type for all Discount values.", "Invalid Operation", dbase.MessageType.warning);
                            return;
                        }

                    }
                }
                // Retail Customers skips field validation entirely. Otherwise only the six payment
                // and sales type pairs below are checked, and any other pair, such as a blank
                // payment type, passes through unchecked.
                if (customer_name.Text != "Retail Customers")
                {
                    // Cash and Cheque need the amount to be a decimal, while Credit checks only
                    // names because its amount is held at 0.
                    if (payment_type.Text == "Cash" && sales_type.Text == "Direct Sales")
                    {
                        if (validator.isCleanString(customer_name.Text)
                            && validator.isCleanString(reference_no.Text) && validator.isDecimal((amount.Text)))
                        {
                        }
                        else
                        {
                            dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                            return;
                        }
                    }
                    else if (payment_type.Text == "Cash" && sales_type.Text == "Sales Agent")
                    {
                        if (validator.isCleanString(customer_name.Text)
                            && validator.isCleanString(reference_no.Text) && validator.isDecimal(amount.Text)
                            && validator.isCleanString(sales_agent.Text))
                        {
                        }
                        else
                        {
                            dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                            return;
                        }
                    }
                    else if (payment_type.Text == "Cheque" && sales_type.Text == "Direct Sales")
                    {
                        if (validator.isCleanString(customer_name.Text)
                            && validator.isCleanString(reference_no.Text) && validator.isDecimal(amount.Text)
                            && validator.isCleanString(bank_name.Text))
                        {
                        }
                        else
                        {
                            dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                            return;
                        }
                    }
                    else if (payment_type.Text == "Cheque" && sales_type.Text == "Sales Agent")
                    {
                        if (validator.isCleanString(customer_name.Text)
                            && validator.isCleanString(reference_no.Text) && validator.isDecimal(amount.Text)
                            && validator.isCleanString(bank_name.Text) && validator.isCleanString(sales_agent.Text))
                        {
                        }
                        else
                        {
                            dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                            return;
                        }
                    }
                    else if (payment_type.Text == "Credit" && sales_type.Text == "Direct Sales")
                    {
                        if (validator.isCleanString(customer_name.Text))
                        {
                        }
                        else
                        {
                            dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                            return;
                        }
                    }
                    else if (payment_type.Text == "Credit" && sales_type.Text == "Sales Agent")
                    {
                        if (validator.isCleanString(customer_name.Text) && validator.isCleanString(sales_agent.Text))
                        {
                        }
                        else
                        {
                            dbase.msg("Provide valid data for all required fields.", "Invalid Input", dbase.MessageType.warning);
                            return;
                        }
                    }
                }

                // debt holds the short or over payment amount in whichever branch runs.
                double debt = 0;
                double amount_remaining = 0;
                // db1 reads the counter now and later receives the list for the balance helpers
                // and for running it.
                dbase db1 = new dbase();
                string sql = "select last_id from sales_id";

                // The new sales_id is one more than the stored counter, and the counter is written
                // back at the end of this same command list. Example: last_id 517 gives this sale
                // 518 and sets last_id to 518. The sales_id therefore changes on every edit while
                // invoice_no stays the same. If the counter row is missing or not an integer,
                // int.Parse throws into the catch and nothing is run.
                int mlastID = int.Parse(db1.return_query_result(sql)[0].ToString());
                mlastID = mlastID + 1;
                sql = "insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,vat,discount,grand_cost,sales_type,agent_name,bank_name,trans_date,record_date,sales_id,recorded_by,received_by,paid_by,invoice_no,cr_or_dr)values(@customer_name,@payment_type,@reference_no,@amount_paid,@total_cost,@vat,@discount,@grand_cost,@sales_type,@agent_name,@bank_name,@trans_date,@record_date,@sales_id,@recorded_by,@received_by,@paid_by,@invoice_no,@cr_or_dr)";
                OleDbCommand query = new OleDbCommand();

                query.CommandText = sql;
                // The SqlDbType.VarChar passed here is only the parameter's first value, and
                // .Value replaces it at once with the control text, so each parameter ends up
                // holding a string. Binding is by position, so the add order follows the column
                // list above.
                query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = this.customer_name.Text;
                query.Parameters.AddWithValue("@payment_type", SqlDbType.VarChar).Value = this.payment_type.Text;
                query.Parameters.AddWithValue("@reference_no", SqlDbType.VarChar).Value = this.reference_no.Text;
                query.Parameters.AddWithValue("@amount_paid", SqlDbType.VarChar).Value = this.amount.Text;
                query.Parameters.AddWithValue("@total_cost", SqlDbType.VarChar).Value = tot_cost_lbl.Text;
                query.Parameters.AddWithValue("@vat", SqlDbType.VarChar).Value = vat_lbl.Text;
                query.Parameters.AddWithValue("@discount", SqlDbType.VarChar).Value = discount_lbl.Text;
                query.Parameters.AddWithValue("@grand_cost", SqlDbType.VarChar).Value = grand_lbl.Text;
                query.Parameters.AddWithValue("@sales_type", SqlDbType.VarChar).Value = this.sales_type.Text;
                query.Parameters.AddWithValue("@agent_name", SqlDbType.VarChar).Value = this.sales_agent.Text;
                query.Parameters.AddWithValue("@bank_name", SqlDbType.VarChar).Value = bank_name.Text;
                // Dates are written as yyyy/MM/dd text: trans_date is the chosen sales date,
                // record_date is today.
                query.Parameters.AddWithValue("@trans_date", SqlDbType.VarChar).Value = sales_date.Value.Date.ToString("yyyy/MM/dd");
                query.Parameters.AddWithValue("@record_date", SqlDbType.VarChar).Value = DateTime.Now.Date.ToString("yyyy/MM/dd");
                query.Parameters.AddWithValue("@sales_id", SqlDbType.VarChar).Value = mlastID.ToString();
                query.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                query.Parameters.AddWithValue("@received_by", SqlDbType.VarChar).Value = received_by_tbx.Text;
                query.Parameters.AddWithValue("@paid_by", SqlDbType.VarChar).Value = paid_by_tbx.Text;
                query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                // Every sale saved here is marked DR.
                query.Parameters.AddWithValue("@cr_or_dr", SqlDbType.VarChar).Value = "DR";
                mqries.Add(query);
                // A grid row is saved only when it has a drug name and a cost in column 3.
                for (int c = 0; c < this.grid.Rows.Count; c++)
                {
                    // A row passes with any cost text, including a cost of 0 for a drug get_price
                    // did not find.
                    if (grid.Rows[c].Cells[0].EditedFormattedValue.ToString() != "" && grid.Rows[c].Cells[3].EditedFormattedValue.ToString() != "")
                    {
                        query = new OleDbCommand();
                        query.CommandText = "insert into customer_sales_details(sales_id,item_name,price_type,quantity,cost,disc_type,disc_value,net_cost,invoice_no,price)values(@sales_id,@item_name,@price_type,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@price)";

                        // Each line carries both the new sales_id and the invoice number, so a
                        // later form_edit_query finds it by invoice.
                        query.Parameters.AddWithValue("@sales_id", SqlDbType.VarChar).Value = mlastID.ToString();
                        query.Parameters.AddWithValue("@item_name", SqlDbType.VarChar).Value = grid.Rows[c].Cells[0].EditedFormattedValue.ToString();
                        query.Parameters.AddWithValue("@price_type", SqlDbType.VarChar).Value = grid.Rows[c].Cells[1].EditedFormattedValue.ToString();
                        query.Parameters.AddWithValue("@quantity", SqlDbType.VarChar).Value = grid.Rows[c].Cells[2].EditedFormattedValue.ToString();
                        query.Parameters.AddWithValue("@cost", SqlDbType.VarChar).Value = grid.Rows[c].Cells[3].EditedFormattedValue.ToString();
                        query.Parameters.AddWithValue("@disc_type", SqlDbType.VarChar).Value = grid.Rows[c].Cells[4].EditedFormattedValue.ToString();
                        // Blank discount values are stored as 0.
                        if (grid.Rows[c].Cells[5].EditedFormattedValue.ToString().Trim() != "")
                            query.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = grid.Rows[c].Cells[5].EditedFormattedValue.ToString();
                        else
                            query.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";
                        query.Parameters.AddWithValue("@net_cost", SqlDbType.VarChar).Value = grid.Rows[c].Cells[6].EditedFormattedValue.ToString();
                        query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                        // The stored price comes from the StockState prices at save time.
                        query.Parameters.AddWithValue("@price", SqlDbType.VarChar).Value = get_price(grid.Rows[c].Cells[0].EditedFormattedValue.ToString(), grid.Rows[c].Cells[1].EditedFormattedValue.ToString());

                        mqries.Add(query);
                        query = new OleDbCommand();
                        // Subtracts the full new quantity, because form_edit_query has already
                        // added the old quantity back earlier in the same command list.
                        query.CommandText = "update stock_track set quantity=quantity-@quantity where item_name=@item_name";
                        // The quantity text is bound as it is and the database does the
                        // subtraction. Example: a line of 8 lowers stock_track.quantity by 8.
                        query.Parameters.AddWithValue("@quantity", grid.Rows[c].Cells[2].EditedFormattedValue.ToString());
                        query.Parameters.AddWithValue("@item_name", grid.Rows[c].Cells[0].EditedFormattedValue.ToString());
                        mqries.Add(query);
                    }
                }

                //deleting records with the invoice number
                sql = "delete from credit_info where invoice_no=@invoice_no";
                // Any open debt and post-dated cheque already recorded for this invoice are
                // removed before the branches below add fresh ones. An edit therefore replaces
                // those entries instead of adding a second set.
                query = new OleDbCommand();
                query.CommandText = sql;
                query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                mqries.Add(query);

                sql = "delete from post_dated_cheques where invoice_no=@invoice_no";
                query = new OleDbCommand();
                query.CommandText = sql;
                query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                mqries.Add(query);

                // Cash: the amount paid goes into cash_book and the cash balance, and any gap to
                // the grand cost becomes customer debt or credit.
                if (payment_type.Text == "Cash")
                {
                    // invoice_no is stored so that a later edit can delete this row through
                    // form_edit_query.
                    sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,receipt_no,recorded_by,invoice_no)values(@trans_date,@amount,'DR','Sales to Customers'" +
                    ",'Customer Sales',@receipt_no,@recorded_by,@invoice_no)";
                    query = new OleDbCommand();
                    query.CommandText = sql;
                    // No format string is given, so the text follows the current culture and
                    // includes a midnight time.
                    query.Parameters.AddWithValue("@trans_date", sales_date.Value.Date.ToString());
                    query.Parameters.AddWithValue("@amount", this.amount.Text);
                    query.Parameters.AddWithValue("@receipt_no", reference_no.Text);
                    query.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                    mqries.Add(query);
                    // update_cash_balance is handed mqries rather than run on its own, so its work
                    // is tied to this command list.
                    db1.update_cash_balance(mqries, System.DateTime.Now, this.amount.Text, "+");

                    // Short payment: the unpaid part becomes debt. Example: a grand cost of 138.46
                    // with 100 paid gives a debt of 38.46. That debt is booked as DR in
                    // customers_book, added to the customer's balance, and opened in credit_info
                    // with the credit deadline as its due date.
                    if (double.Parse(this.amount.Text) < double.Parse(grand_lbl.Text))
                    {
                        // Example: grand 138.46 with 100 paid gives a debt of 38.46.
                        debt = double.Parse(grand_lbl.Text) - double.Parse(this.amount.Text);
                        query = new OleDbCommand();
                        query.CommandText = "insert into customers_book(customer_name,trans_date,amount,CR_or_DR,description,account_involved,recorded_by,agent_name,invoice_no)values(@customer_name,@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@agent_name,@invoice_no)";
                        query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                        query.Parameters.AddWithValue("@trans_date", SqlDbType.VarChar).Value = sales_date.Value.Date.ToString("yyyy/MM/dd");
                        query.Parameters.AddWithValue("@amount", SqlDbType.VarChar).Value = debt.ToString();
                        query.Parameters.AddWithValue("@CR_or_DR", SqlDbType.VarChar).Value = "DR";
                        query.Parameters.AddWithValue("@description", SqlDbType.VarChar).Value = "Credit Sales";
                        query.Parameters.AddWithValue("@account_involved", SqlDbType.VarChar).Value = "Customers Sales";
                        query.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                        query.Parameters.AddWithValue("@agent_name", SqlDbType.VarChar).Value = sales_agent.Text;
                        query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                        mqries.Add(query);

                        query = new OleDbCommand();
                        query.CommandText = "update customers set account_balance=account_balance+'" + debt.ToString() + "' where customer_name=@customer_name";
                        query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                        mqries.Add(query);//account balance updated to reflect debt.

                        query = new OleDbCommand();
                        // credit_info carries the invoice number, so the delete queued above
                        // replaces this row on the next edit.
                        query.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@customer_name,@invoice_no,@initial_credit,@due_date,@debt_balance)";
                        query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                        query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                        query.Parameters.AddWithValue("@initial_credit", SqlDbType.VarChar).Value = debt.ToString();
                        query.Parameters.AddWithValue("@due_date", SqlDbType.VarChar).Value = credit_deadline_dt.Value.Date.ToString("yyyy/MM/dd");
                        query.Parameters.AddWithValue("@debt_balance", SqlDbType.VarChar).Value = debt.ToString();
                        query.Parameters.AddWithValue("@bank_name", SqlDbType.VarChar).Value = bank_name.Text;
                        mqries.Add(query);
                    }
                    else if (double.Parse(grand_lbl.Text) < double.Parse(this.amount.Text))
                    {
                        // Over payment: the excess is booked as CR and taken off the customer's
                        // balance. Example: 150 paid against 138.46 leaves 11.54 in the customer's
                        // favour. An exact payment books neither.
                        debt = double.Parse(this.amount.Text) - double.Parse(grand_lbl.Text);

                        sql = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,agent_name,invoice_no)values(@customer_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@agent_name,@invoice_no)";
                        query = new OleDbCommand();
                        query.CommandText = sql;
                        query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                        query.Parameters.AddWithValue("@trans_date", SqlDbType.VarChar).Value = sales_date.Value.Date.ToString("yyyy/MM/dd");
                        query.Parameters.AddWithValue("@CR_or_DR", SqlDbType.VarChar).Value = "CR";
                        query.Parameters.AddWithValue("@amount", SqlDbType.VarChar).Value = debt.ToString();
                        query.Parameters.AddWithValue("@description", SqlDbType.VarChar).Value = "Over Payment";
                        query.Parameters.AddWithValue("@account_involved", SqlDbType.VarChar).Value = "Customer Sales";
                        query.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                        query.Parameters.AddWithValue("@agent_name", SqlDbType.VarChar).Value = this.sales_agent.Text;
                        query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                        mqries.Add(query);
                        query = new OleDbCommand();
                        query.CommandText = "update customers set account_balance=account_balance-'" + debt.ToString() + "' where customer_name=@customer_name";
                        query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                        mqries.Add(query);
                    }


                }
                else if (payment_type.Text == "Cheque")
                {
                    // Only the date part is compared, so a cheque due today or earlier is treated
                    // as banked and takes this branch.
                    if (cheque_due_date.Value.Date <= DateTime.Now.Date)
                    {
                        // Carrying invoice_no lets form_edit_query's exists tests and delete find
                        // this row on a later edit.
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,description,account_involved,"
                           + "cheque_no,recorded_by,bank_name,invoice_no)values(@trans_date,@amount,'DR','Sales to Customers','Customer Sales',@cheque_no,@recorded_by,@bank_name,@invoice_no)";
                        query = new OleDbCommand();
                        query.CommandText = sql;
                        query.Parameters.AddWithValue("@trans_date", sales_date.Value.Date.ToString("yyyy/MM/dd"));
                        query.Parameters.AddWithValue("@amount", amount.Text);
                        query.Parameters.AddWithValue("@cheque_no", reference_no.Text);
                        query.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        query.Parameters.AddWithValue("@bank_name", bank_name.Text);
                        query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                        mqries.Add(query);
                        db1.update_bank_balance(mqries, System.DateTime.Now, this.amount.Text, "+");

                        // The bank's own balance rises by the amount entered; form_edit_query
                        // takes amount_paid back off on a later edit.
                        sql = "update bank_info set account_balance=account_balance+@amount where bank_name=@bank_name";
                        query = new OleDbCommand();
                        query.CommandText = sql;
                        query.Parameters.AddWithValue("@amount", amount.Text);
                        query.Parameters.AddWithValue("@bank_name", bank_name.Text);
                        mqries.Add(query);
                        // Short and over payments are handled as for Cash, with the over payment
                        // described as Over Payment for Sales.
                        if (double.Parse(amount.Text) < double.Parse(grand_lbl.Text))
                        {
                            debt = double.Parse(grand_lbl.Text) - double.Parse(this.amount.Text);
                            sql = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,agent_name,invoice_no)values(@customer_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@agent_name,@invoice_no)";
                            query = new OleDbCommand();
                            query.CommandText = sql;
                            query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                            query.Parameters.AddWithValue("@trans_date", SqlDbType.VarChar).Value = sales_date.Value.Date.ToString("yyyy/MM/dd");
                            query.Parameters.AddWithValue("@CR_or_DR", SqlDbType.VarChar).Value = "DR";
                            query.Parameters.AddWithValue("@amount", SqlDbType.VarChar).Value = debt.ToString();
                            query.Parameters.AddWithValue("@description", SqlDbType.VarChar).Value = "Credit Sales";
                            query.Parameters.AddWithValue("@account_involved", SqlDbType.VarChar).Value = "Customer Sales";
                            query.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                            query.Parameters.AddWithValue("@agent_name", SqlDbType.VarChar).Value = this.sales_agent.Text;
                            query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                            mqries.Add(query);
                            sql = "update customers set account_balance=account_balance+'" + debt.ToString() +
                            "' where customer_name=@customer_name";
                            query = new OleDbCommand();
                            query.CommandText = sql;
                            query.Parameters.AddWithValue("@customer_name", this.customer_name.Text);
                            mqries.Add(query);
                            query = new OleDbCommand();
                            query.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@customer_name,@invoice_no,@initial_credit,@due_date,@debt_balance)";
                            query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                            query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                            query.Parameters.AddWithValue("@initial_credit", SqlDbType.VarChar).Value = debt.ToString();
                            query.Parameters.AddWithValue("@due_date", SqlDbType.VarChar).Value = credit_deadline_dt.Value.Date.ToString("yyyy/MM/dd");
                            query.Parameters.AddWithValue("@debt_balance", SqlDbType.VarChar).Value = debt.ToString();
                            query.Parameters.AddWithValue("@bank_name", SqlDbType.VarChar).Value = bank_name.Text;

                            mqries.Add(query);
                        }
                        else if (double.Parse(grand_lbl.Text) < double.Parse(this.amount.Text))
                        {
                            debt = double.Parse(this.amount.Text) - double.Parse(grand_lbl.Text);
                            sql = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,agent_name,invoice_no)values(@customer_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@agent_name,@invoice_no)";
                            query = new OleDbCommand();
                            query.CommandText = sql;
                            query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                            query.Parameters.AddWithValue("@trans_date", SqlDbType.VarChar).Value = sales_date.Value.Date.ToString("yyyy/MM/dd");
                            query.Parameters.AddWithValue("@CR_or_DR", SqlDbType.VarChar).Value = "CR";
                            query.Parameters.AddWithValue("@amount", SqlDbType.VarChar).Value = debt.ToString();
                            query.Parameters.AddWithValue("@description", SqlDbType.VarChar).Value = "Over Payment for Sales";
                            query.Parameters.AddWithValue("@account_involved", SqlDbType.VarChar).Value = "Customer Sales";
                            query.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                            query.Parameters.AddWithValue("@agent_name", SqlDbType.VarChar).Value = this.sales_agent.Text;
                            query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                            mqries.Add(query);
                            sql = "update customers set account_balance=account_balance-'" + debt.ToString() +
                            "' where customer_name=@customer_name";
                            query = new OleDbCommand();
                            query.CommandText = sql;
                            query.Parameters.AddWithValue("@customer_name", this.customer_name.Text);
                            mqries.Add(query);

                        }
                    }
                    else
                    {
                        // Post-dated cheque: nothing reaches bank_book yet. The cheque is parked
                        // in post_dated_cheques with its due date. The whole grand cost is
                        // recorded as customer debt in credit_info, customers_book and the
                        // customer's balance, whatever amount is entered.
                        query = new OleDbCommand();
                        // amount records what was written on the cheque, while the debt below uses
                        // the grand cost.
                        query.CommandText = "insert into post_dated_cheques(cheque_no,bank_name,customer_name,amount,due_date,issue_date,invoice_no,recorded_by)values(@cheque_no,@bank_name,@customer_name,@amount,@due_date,@issue_date,@invoice_no,@recorded_by)";
                        query.Parameters.AddWithValue("@cheque_no", SqlDbType.VarChar).Value = reference_no.Text;
                        query.Parameters.AddWithValue("@bank_name", SqlDbType.VarChar).Value = bank_name.Text;
                        query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                        query.Parameters.AddWithValue("@amount", SqlDbType.VarChar).Value = amount.Text;
                        query.Parameters.AddWithValue("@due_date", SqlDbType.VarChar).Value = cheque_due_date.Value.Date.ToString("yyyy/MM/dd");
                        query.Parameters.AddWithValue("@issue_date", SqlDbType.VarChar).Value = sales_date.Value.Date.ToString("yyyy/MM/dd");
                        query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                        query.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                        mqries.Add(query);
                        query = new OleDbCommand();
                        query.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@customer_name,@invoice_no,@initial_credit,@due_date,@debt_balance)";
                        query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                        query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                        // Example: a grand cost of 138.46 opens credit_info with 138.46 as both
                        // initial credit and debt balance.
                        query.Parameters.AddWithValue("@initial_credit", SqlDbType.VarChar).Value = grand_lbl.Text;
                        query.Parameters.AddWithValue("@due_date", SqlDbType.VarChar).Value = credit_deadline_dt.Value.Date.ToString("yyyy/MM/dd");
                        query.Parameters.AddWithValue("@debt_balance", SqlDbType.VarChar).Value = grand_lbl.Text;
                        query.Parameters.AddWithValue("@bank_name", SqlDbType.VarChar).Value = bank_name.Text;
                        mqries.Add(query);

                        sql = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount,invoice_no)values(@customer_name,@trans_date" +
                        ",'DR','Credit sales to customer','Customer Sales',@recorded_by,@agent_name,@amount,@invoice_no)";
                        query = new OleDbCommand();
                        query.CommandText = sql;
                        query.Parameters.AddWithValue("@customer_name", customer_name.Text);
                        query.Parameters.AddWithValue("@trans_date", sales_date.Value.Date.ToString());
                        query.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        query.Parameters.AddWithValue("@agent_name", sales_agent.Text);
                        query.Parameters.AddWithValue("@amount", grand_lbl.Text);
                        query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                        mqries.Add(query);
                        sql = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                        query = new OleDbCommand();
                        query.CommandText = sql;
                        query.Parameters.AddWithValue("@amount", grand_lbl.Text);
                        query.Parameters.AddWithValue("@customer_name", customer_name.Text);
                        mqries.Add(query);
                    }
                }
                else if (payment_type.Text == "Credit")
                {
                    // Credit: the whole grand cost is owed and recorded as debt. The amount field
                    // plays no part here; the payment-type handler holds it at 0.
                    sql = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount,invoice_no)values(@customer_name,@trans_date,@CR_or_DR,@description,@account_involved,@recorded_by,@agent_name,@amount,@invoice_no)";
                    query = new OleDbCommand();
                    query.CommandText = sql;
                    query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                    query.Parameters.AddWithValue("@trans_date", SqlDbType.VarChar).Value = sales_date.Value.Date.ToString();
                    query.Parameters.AddWithValue("@CR_or_DR", SqlDbType.VarChar).Value = "DR";
                    query.Parameters.AddWithValue("@description", SqlDbType.VarChar).Value = "Credit sales to customer";
                    query.Parameters.AddWithValue("@account_involved", SqlDbType.VarChar).Value = "Customer Sales";
                    query.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                    query.Parameters.AddWithValue("@agent_name", SqlDbType.VarChar).Value = sales_agent.Text;
                    query.Parameters.AddWithValue("@amount", SqlDbType.VarChar).Value = grand_lbl.Text;
                    query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                    mqries.Add(query);
                    sql = "update customers set account_balance=account_balance+@amount where customer_name=@customer_name";
                    query = new OleDbCommand();
                    query.CommandText = sql;
                    query.Parameters.AddWithValue("@amount", grand_lbl.Text);
                    query.Parameters.AddWithValue("@customer_name", customer_name.Text);

                    mqries.Add(query);
                    query = new OleDbCommand();
                    // With debt_balance above 0, this row makes check_debts show the customer as
                    // having open debt on a later load.
                    query.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@customer_name,@invoice_no,@initial_credit,@due_date,@debt_balance)";
                    query.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = customer_name.Text;
                    query.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no_comb.Text;
                    query.Parameters.AddWithValue("@initial_credit", SqlDbType.VarChar).Value = grand_lbl.Text;
                    query.Parameters.AddWithValue("@due_date", SqlDbType.VarChar).Value = credit_deadline_dt.Value.Date.ToString("yyyy/MM/dd");
                    query.Parameters.AddWithValue("@debt_balance", SqlDbType.VarChar).Value = grand_lbl.Text;
                    query.Parameters.AddWithValue("@bank_name", SqlDbType.VarChar).Value = bank_name.Text;
                    mqries.Add(query);
                }
                query = new OleDbCommand();
                // The counter update runs in the same command list as the sale it numbers.
                query.CommandText = "update sales_id set last_id=" + mlastID.ToString();
                mqries.Add(query);

                query = new OleDbCommand();
                // receipt_id_info advances by one for every edit saved this way.
                query.CommandText = "update receipt_id_info set last_id=last_id+1";
                mqries.Add(query);

                // The receipt and the field clearing happen only when general_trans_commands
                // reports success.
                if (db1.general_trans_commands(mqries.ToArray()))
                {
                    dbase.msg("Sales to customer successfully edited.", "Success", dbase.MessageType.info);

                    // The receipt rows are built from the grid after the save, so they show the
                    // edited lines.
                    drugs_dataset data = new drugs_dataset();
                    for (int r = 0; r < grid.Rows.Count; r++)
                    {
                        if (grid.Rows[r].Cells[0].EditedFormattedValue.ToString().Trim() != "" &&
                            grid.Rows[r].Cells[6].EditedFormattedValue.ToString().Trim() != "")
                        {
                            // Values go into drugs_dt by position: drug, quantity, discount
                            // amount, net cost, unit price. The discount is cost minus net cost,
                            // and the unit price is looked up again from StockState.
                            object[] record = {grid.Rows[r].Cells[0].EditedFormattedValue.ToString(),
                       grid.Rows[r].Cells[2].EditedFormattedValue.ToString(),
                       double.Parse(grid.Rows[r].Cells[3].EditedFormattedValue.ToString()) - 
                       double.Parse(grid.Rows[r].Cells[6].EditedFormattedValue.ToString()),
                         grid.Rows[r].Cells[6].EditedFormattedValue.ToString(),
                       get_price(grid.Rows[r].Cells[0].EditedFormattedValue.ToString(),
                       grid.Rows[r].Cells[1].EditedFormattedValue.ToString())};
                            data.drugs_dt.Rows.Add(record);
                        }
                    }
                    string[] comp_det = comp_info[0].ToString().Split('$');
                    receipt_frm cash_slip = new salesperson.receipt_frm();
                    // receipt_frm exposes its report as CrystalReport11; each parameter name set
                    // below must exist in that report.
                    cash_slip.CrystalReport11.SetDataSource(data);
                    cash_slip.CrystalReport11.SetParameterValue("company_name", comp_det[0]);
                    cash_slip.CrystalReport11.SetParameterValue("telephones", comp_det[1]);
                    cash_slip.CrystalReport11.SetParameterValue("fax", comp_det[2]);
                    cash_slip.CrystalReport11.SetParameterValue("email_address", comp_det[3]);
                    cash_slip.CrystalReport11.SetParameterValue("company_address", comp_det[4]);
                    cash_slip.CrystalReport11.SetParameterValue("location", comp_det[5]);
                    cash_slip.CrystalReport11.SetParameterValue("invoice_no", invoice_no_comb.Text);
                    cash_slip.CrystalReport11.SetParameterValue("payment_date", sales_date.Value.Date.ToString("dd/MM/yyyy"));
                    cash_slip.CrystalReport11.SetParameterValue("customer_name", customer_name.Text);
                    cash_slip.CrystalReport11.SetParameterValue("grand_cost", grand_lbl.Text);
                    cash_slip.CrystalReport11.SetParameterValue("received_by", received_by_tbx.Text);

                    // There is no break, so the last matching customer row wins. When the customer
                    // is not in CustomerBalance, the phone and address parameters are left unset.
                    foreach (System.Data.DataRow dr in dset.Tables["CustomerBalance"].Rows)
                    {
                        if (customer_name.Text == dr["customer_name"].ToString())
                        {
                            cash_slip.CrystalReport11.SetParameterValue("customer_telephone_no", dr["telephone_no"].ToString() + " " +
                            dr["mobile_no"].ToString());
                            cash_slip.CrystalReport11.SetParameterValue("current_address", dr["current_address"].ToString());
                        }
                    }
                    if (sales_agent.Text == "Direct Sales")
                        cash_slip.CrystalReport11.SetParameterValue("agent_name", "Direct Sales");
                    else
                        cash_slip.CrystalReport11.SetParameterValue("agent_name", this.sales_agent.Text);
                    // supervisor is the signed-in user's name from dbase.user_fname.
                    cash_slip.CrystalReport11.SetParameterValue("supervisor", dbase.user_fname);
                    // The dialog is modal; the form's fields are cleared only after it closes.
                    cash_slip.ShowDialog();
                    this.amount.Text = "";
                    reference_no.Text = "";
                    received_by_tbx.Text = "";
                    paid_by_tbx.Text = "";
                    customer_name.Focus();
                    // The invoice list and dset still hold the sale as it was before this save.
                    grid.Rows.Clear();
                }
                else
                {
                    dbase.msg("System could not record sales to customer. Unexpected error occured.", "Failure", dbase.MessageType.error);
                }
                // The totals reset whether the save succeeded or failed.
                tot_cost_lbl.Text = "0.00";
                vat_lbl.Text = "0.00";
                discount_lbl.Text = "0.00";
                grand_lbl.Text = "0.00";
            }
            catch (System.Exception ae)
            {
                // Also catches failures while printing, which happen after the commands have
                // already run.
                dbase.msg(ae.Message + System.Environment.NewLine + ae.StackTrace, "", dbase.MessageType.error);
            }
        }

        /// <summary>
        /// Edit Sales: queues the archive and reversal of the original invoice and deletes its
        /// sale, detail and breakdown rows. It then lets form_sales_query append the new sale and
        /// run everything.
        /// </summary>
        private void button2_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                // All commands for the edit go into this one list. Nothing is written until
                // form_sales_query passes the whole list to general_trans_commands. If that method
                // returns early on a validation message, every command queued here is dropped with
                // it.
                List<OleDbCommand> data = new List<OleDbCommand>();


                // The archive and reversal read the invoice's current rows from the database, not
                // the rows cached in dset when the form loaded.
                form_edit_query(data);//records updated as edited sales
                // These deletes are queued after the archive commands and before form_sales_query
                // appends the new rows. That way they remove the old rows for this invoice and
                // never the re-recorded ones.
                string sql = "delete from customer_sales where invoice_no=@invoice_no";
                OleDbCommand query = new OleDbCommand();
                query.CommandText = sql;
                query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                data.Add(query);

                sql = "delete from customer_sales_details where invoice_no=@invoice_no";
                query = new OleDbCommand();
                query.CommandText = sql;
                query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                data.Add(query);

                sql = "delete from sales_breakdown where invoice_no=@invoice_no";
                query = new OleDbCommand();
                query.CommandText = sql;
                query.Parameters.AddWithValue("@invoice_no", invoice_no_comb.Text);
                // sales_breakdown rows for the invoice are deleted, and form_sales_query writes no
                // new ones.
                data.Add(query);

                // form_sales_query catches and shows its own exceptions, so the catch below only
                // sees failures raised while building the archive and delete commands.
                form_sales_query(data);//records are inserted as new sales as opposed to editing of the sales.
            }
            catch (System.Exception ae)
            {
                dbase.msg(ae.Message, "", dbase.MessageType.error);
            }
        }

        /// <summary>
        /// Recomputes cost and net cost for one row after an edit. Example: quantity 3 at a price
        /// of 12.50 gives a cost of 37.5. A 10% discount leaves a net cost of 33.75, and a fixed
        /// discount of 5 leaves 32.5.
        /// </summary>
        public void display_cost(int column_index, int row_index)
        {
            try
            {
                // Clears the red missing-type mark left by an earlier attempt.
                grid.Rows[row_index].Cells[4].Style.BackColor = System.Drawing.Color.White;
                // With a price type set, the row's price is looked up again; with none, the shared
                // price field keeps whatever the last lookup left.
                if (grid.Rows[row_index].Cells[1].EditedFormattedValue.ToString().Trim() != "")
                    this.price = this.get_price(grid.Rows[row_index].Cells[0].EditedFormattedValue.ToString(),
                    grid.Rows[row_index].Cells[1].EditedFormattedValue.ToString());
                // Picking a price type before a drug is refused.
                if (column_index == 1)
                {
                    // Checking the drug name stops before any cost is written for this row.
                    if (grid.Rows[row_index].Cells[0].EditedFormattedValue.ToString().Trim() == "")
                    {
                        dbase.msg("Please Select Drug Name.", "Invalid Operation", dbase.MessageType.warning);
                        return;
                    }
                    this.price = this.get_price(grid.Rows[row_index].Cells[0].EditedFormattedValue.ToString(),
                    grid.Rows[row_index].Cells[1].EditedFormattedValue.ToString());
                }

                // A non-numeric quantity or discount throws into the catch, leaving cost and net
                // cost as they were.
                if (grid.Rows[row_index].Cells[2].EditedFormattedValue.ToString() != "")
                {
                    // Example: quantity 3 at a price of 12.50 gives 37.5.
                    double total = double.Parse(grid.Rows[row_index].Cells[2].EditedFormattedValue.ToString());
                    total = total * price;
                    grid.Rows[row_index].Cells[3].Value = total.ToString();

                    if (grid.Rows[row_index].Cells[5].EditedFormattedValue.ToString().Trim() == "")
                    {
                        // With no discount value, net cost equals cost.
                        grid.Rows[row_index].Cells[6].Value = total.ToString();
                    }
                    else
                    {
                        // A discount value other than the literal text "0" needs a type, so the
                        // cell is marked red and the net cost left unchanged. "0.0" counts as a
                        // value here.
                        if (grid.Rows[row_index].Cells[4].EditedFormattedValue.ToString().Trim() == ""
                            && grid.Rows[row_index].Cells[5].EditedFormattedValue.ToString().Trim() != "0")
                        {
                            dbase.msg("Select Discount Type.", "Invalid Operaiton", dbase.MessageType.warning);
                            grid.Rows[row_index].Cells[4].Style.BackColor = System.Drawing.Color.Red;
                            return;
                        }
                        // Compared with dbase.currency as exact text.
                        if (grid.Rows[row_index].Cells[4].EditedFormattedValue.ToString() == dbase.currency)
                            total = total - double.Parse(grid.Rows[row_index].Cells[5].EditedFormattedValue.ToString());
                        else
                            total = total - (double.Parse(grid.Rows[row_index].Cells[5].EditedFormattedValue.ToString()) * total) / 100;
                        // Net cost is written as unrounded double.ToString text. Example: 37.5
                        // less 10% is 33.75.
                        grid.Rows[row_index].Cells[6].Value = total.ToString();
                    }
                }
            }
            catch (System.Exception ae)
            {
                // The stack trace goes in the message body and the exception message in the title.
                dbase.msg(ae.StackTrace, ae.Message, dbase.MessageType.error);
            }
        }

        /// <summary>
        /// display_cost must run first, because display_total_cost sums column 3, which
        /// display_cost has just rewritten.
        /// </summary>
        private void grid_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            display_cost(e.ColumnIndex, e.RowIndex);
            display_total_cost();
        }

        private void vat_option_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Both branches recompute the totals; vat_lbl is reset first, but display_total_cost
            // overwrites it at once.
            if (this.vat_option.Text != "Apply VAT")
            {
                this.vat_lbl.Text = "0.00";
                display_total_cost();
            }
            else
                display_total_cost();
        }

        private void invoice_no_comb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            dbase.fixDuplicateDropDown(sender);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists; base.Dispose then disposes the form and
            // its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Events are wired here: grid edits go to grid_CellEndEdit_1, the Edit Sales button to
        /// button2_Click_1, Cancel to button3_Click_1, and payment and sales type changes to their
        /// _1 handlers. The agent and bank combos get design-time items that the Load handler
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(edit_sales_to_customers));
            this.button4 = new System.Windows.Forms.Button();
            this.cheque_due_date = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.credit_deadline_dt = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.paid_by_tbx = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.received_by_tbx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.vat_option = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.discount_lbl = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.grand_lbl = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.vat_lbl = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tot_cost_lbl = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.sales_date = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.grid = new System.Windows.Forms.DataGridView();
            this.sales_agent = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.sales_type = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.reference_no = new System.Windows.Forms.TextBox();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.amount = new System.Windows.Forms.TextBox();
            this.amount_lbl = new System.Windows.Forms.Label();
            this.payment_type = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.debt_btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.customer_name = new System.Windows.Forms.ComboBox();
            this.balance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.invoice_no_comb = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.button4.Location = new System.Drawing.Point(260, 473);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(107, 23);
            this.button4.TabIndex = 142;
            this.button4.Text = "Generate Proforma";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.cheque_due_date.Location = new System.Drawing.Point(435, 136);
            this.cheque_due_date.Name = "cheque_due_date";
            this.cheque_due_date.Size = new System.Drawing.Size(203, 20);
            this.cheque_due_date.TabIndex = 10;
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label14.Location = new System.Drawing.Point(334, 140);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 141;
            this.label14.Text = "Cheque Due:";
            this.credit_deadline_dt.Location = new System.Drawing.Point(110, 216);
            this.credit_deadline_dt.Name = "credit_deadline_dt";
            this.credit_deadline_dt.Size = new System.Drawing.Size(219, 20);
            this.credit_deadline_dt.TabIndex = 7;
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(9, 223);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 139;
            this.label12.Text = "Credit Deadline:";
            this.paid_by_tbx.Location = new System.Drawing.Point(435, 163);
            this.paid_by_tbx.Name = "paid_by_tbx";
            this.paid_by_tbx.Size = new System.Drawing.Size(202, 20);
            this.paid_by_tbx.TabIndex = 11;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(335, 170);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(46, 13);
            this.label10.TabIndex = 137;
            this.label10.Text = "Paid By:";
            this.received_by_tbx.Location = new System.Drawing.Point(110, 137);
            this.received_by_tbx.Name = "received_by_tbx";
            this.received_by_tbx.Size = new System.Drawing.Size(202, 20);
            this.received_by_tbx.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label5.Location = new System.Drawing.Point(9, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 136;
            this.label5.Text = "Received By:";
            this.vat_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vat_option.FormattingEnabled = true;
            this.vat_option.Items.AddRange(new object[] {
            "Exempt VAT",
            "Apply VAT"});
            this.vat_option.Location = new System.Drawing.Point(436, 215);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new System.Drawing.Size(201, 21);
            this.vat_option.TabIndex = 13;
            this.vat_option.SelectedIndexChanged += new System.EventHandler(this.vat_option_SelectedIndexChanged);
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label16.Location = new System.Drawing.Point(336, 223);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 131;
            this.label16.Text = "VAT:";
            this.discount_lbl.AutoSize = true;
            this.discount_lbl.BackColor = System.Drawing.Color.White;
            this.discount_lbl.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discount_lbl.Location = new System.Drawing.Point(404, 257);
            this.discount_lbl.Name = "discount_lbl";
            this.discount_lbl.Size = new System.Drawing.Size(29, 16);
            this.discount_lbl.TabIndex = 130;
            this.discount_lbl.Text = "0.00";
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(310, 257);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 16);
            this.label15.TabIndex = 129;
            this.label15.Text = "Discount :";
            this.grand_lbl.AutoSize = true;
            this.grand_lbl.BackColor = System.Drawing.Color.White;
            this.grand_lbl.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grand_lbl.Location = new System.Drawing.Point(566, 257);
            this.grand_lbl.Name = "grand_lbl";
            this.grand_lbl.Size = new System.Drawing.Size(29, 16);
            this.grand_lbl.TabIndex = 128;
            this.grand_lbl.Text = "0.00";
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label13.Location = new System.Drawing.Point(459, 257);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 16);
            this.label13.TabIndex = 127;
            this.label13.Text = "Grand Cost :";
            this.vat_lbl.AutoSize = true;
            this.vat_lbl.BackColor = System.Drawing.Color.White;
            this.vat_lbl.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vat_lbl.Location = new System.Drawing.Point(249, 257);
            this.vat_lbl.Name = "vat_lbl";
            this.vat_lbl.Size = new System.Drawing.Size(29, 16);
            this.vat_lbl.TabIndex = 126;
            this.vat_lbl.Text = "0.00";
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(173, 257);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 16);
            this.label11.TabIndex = 125;
            this.label11.Text = "VAT :";
            this.tot_cost_lbl.AutoSize = true;
            this.tot_cost_lbl.BackColor = System.Drawing.Color.White;
            this.tot_cost_lbl.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tot_cost_lbl.Location = new System.Drawing.Point(116, 257);
            this.tot_cost_lbl.Name = "tot_cost_lbl";
            this.tot_cost_lbl.Size = new System.Drawing.Size(29, 16);
            this.tot_cost_lbl.TabIndex = 124;
            this.tot_cost_lbl.Text = "0.00";
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Sylfaen", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(15, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 16);
            this.label9.TabIndex = 123;
            this.label9.Text = "Total Cost :";
            this.sales_date.Location = new System.Drawing.Point(110, 190);
            this.sales_date.Name = "sales_date";
            this.sales_date.Size = new System.Drawing.Size(219, 20);
            this.sales_date.TabIndex = 6;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label4.Location = new System.Drawing.Point(9, 194);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 13);
            this.label4.TabIndex = 122;
            this.label4.Text = "Sales Date:";
            this.button3.Location = new System.Drawing.Point(407, 473);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(107, 23);
            this.button3.TabIndex = 135;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            this.button2.Location = new System.Drawing.Point(95, 473);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(107, 23);
            this.button2.TabIndex = 134;
            this.button2.Text = "Edit Sales";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            this.grid.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(15, 278);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(701, 189);
            this.grid.TabIndex = 14;
            this.grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit_1);
            this.sales_agent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sales_agent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.sales_agent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sales_agent.FormattingEnabled = true;
            this.sales_agent.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.sales_agent.Location = new System.Drawing.Point(436, 189);
            this.sales_agent.Name = "sales_agent";
            this.sales_agent.Size = new System.Drawing.Size(203, 21);
            this.sales_agent.TabIndex = 12;
            this.sales_agent.SelectedIndexChanged += new System.EventHandler(this.sales_agent_SelectedIndexChanged);
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label8.Location = new System.Drawing.Point(336, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 121;
            this.label8.Text = "Sales Agent:";
            this.sales_type.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sales_type.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.sales_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sales_type.FormattingEnabled = true;
            this.sales_type.Items.AddRange(new object[] {
            "Direct Sales",
            "Sales Agent"});
            this.sales_type.Location = new System.Drawing.Point(110, 163);
            this.sales_type.Name = "sales_type";
            this.sales_type.Size = new System.Drawing.Size(219, 21);
            this.sales_type.TabIndex = 5;
            this.sales_type.SelectedIndexChanged += new System.EventHandler(this.sales_type_SelectedIndexChanged_1);
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(9, 170);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 120;
            this.label7.Text = "Sales Type:";
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.bank_name.Location = new System.Drawing.Point(436, 107);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(203, 21);
            this.bank_name.TabIndex = 9;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label6.Location = new System.Drawing.Point(335, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 119;
            this.label6.Text = "Bank Name:";
            this.reference_no.Location = new System.Drawing.Point(110, 108);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new System.Drawing.Size(219, 20);
            this.reference_no.TabIndex = 3;
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.White;
            this.reference_lbl.ForeColor = System.Drawing.Color.DodgerBlue;
            this.reference_lbl.Location = new System.Drawing.Point(9, 115);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(77, 13);
            this.reference_lbl.TabIndex = 118;
            this.reference_lbl.Text = "Reference No:";
            this.amount.Location = new System.Drawing.Point(435, 81);
            this.amount.Name = "amount";
            this.amount.Size = new System.Drawing.Size(202, 20);
            this.amount.TabIndex = 8;
            this.amount_lbl.AutoSize = true;
            this.amount_lbl.BackColor = System.Drawing.Color.White;
            this.amount_lbl.ForeColor = System.Drawing.Color.DodgerBlue;
            this.amount_lbl.Location = new System.Drawing.Point(334, 89);
            this.amount_lbl.Name = "amount_lbl";
            this.amount_lbl.Size = new System.Drawing.Size(73, 13);
            this.amount_lbl.TabIndex = 117;
            this.amount_lbl.Text = "Amount Paid :";
            this.payment_type.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.payment_type.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.payment_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_type.FormattingEnabled = true;
            this.payment_type.Items.AddRange(new object[] {
            "Credit",
            "Cash",
            "Cheque"});
            this.payment_type.Location = new System.Drawing.Point(110, 81);
            this.payment_type.Name = "payment_type";
            this.payment_type.Size = new System.Drawing.Size(219, 21);
            this.payment_type.TabIndex = 2;
            this.payment_type.SelectedIndexChanged += new System.EventHandler(this.payment_type_SelectedIndexChanged_1);
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label3.Location = new System.Drawing.Point(9, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 116;
            this.label3.Text = "Payment Type:";
            this.debt_btn.Location = new System.Drawing.Point(506, 52);
            this.debt_btn.Name = "debt_btn";
            this.debt_btn.Size = new System.Drawing.Size(132, 23);
            this.debt_btn.TabIndex = 104;
            this.debt_btn.Text = "Show Alc History";
            this.debt_btn.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(335, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 115;
            this.label2.Text = "A/c Balance:";
            this.customer_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.customer_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.customer_name.FormattingEnabled = true;
            this.customer_name.Location = new System.Drawing.Point(110, 54);
            this.customer_name.Name = "customer_name";
            this.customer_name.Size = new System.Drawing.Size(219, 21);
            this.customer_name.TabIndex = 1;
            this.customer_name.SelectedIndexChanged += new System.EventHandler(this.customer_name_SelectedIndexChanged);
            this.balance.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.balance.Enabled = false;
            this.balance.Location = new System.Drawing.Point(435, 52);
            this.balance.Name = "balance";
            this.balance.ReadOnly = true;
            this.balance.Size = new System.Drawing.Size(61, 20);
            this.balance.TabIndex = 103;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(9, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 114;
            this.label1.Text = "Customer Name:";
            this.invoice_no_comb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.invoice_no_comb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.invoice_no_comb.FormattingEnabled = true;
            this.invoice_no_comb.Location = new System.Drawing.Point(110, 27);
            this.invoice_no_comb.Name = "invoice_no_comb";
            this.invoice_no_comb.Size = new System.Drawing.Size(219, 21);
            this.invoice_no_comb.TabIndex = 0;
            this.invoice_no_comb.SelectedIndexChanged += new System.EventHandler(this.invoice_no_comb_SelectedIndexChanged);
            this.invoice_no_comb.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.invoice_no_comb_PreviewKeyDown);
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label17.Location = new System.Drawing.Point(9, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 13);
            this.label17.TabIndex = 144;
            this.label17.Text = "Invoice #:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(738, 513);
            this.Controls.Add(this.invoice_no_comb);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.cheque_due_date);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.credit_deadline_dt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.paid_by_tbx);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.received_by_tbx);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.vat_option);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.discount_lbl);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.grand_lbl);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.vat_lbl);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tot_cost_lbl);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.sales_date);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.sales_agent);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sales_type);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.reference_no);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.amount);
            this.Controls.Add(this.amount_lbl);
            this.Controls.Add(this.payment_type);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.debt_btn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.customer_name);
            this.Controls.Add(this.balance);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "edit_sales_to_customers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Customer Sales Form";
            this.Load += new System.EventHandler(this.edit_sales_to_customers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
