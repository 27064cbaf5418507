/*
 * Loads a past invoice from cached copies of the sales tables into the grid and header fields,
 * then reverses it or reprints its receipt. The Load handler fills the shared DataSet dset with
 * every table the form reads. The lookups and combo handlers read from that cache, and
 * display_item copies a matched invoice out of it. The Reverse Sale click turns the displayed
 * values into a list of OLE DB commands, passes them to dbase.general_trans_commands in one call
 * and reloads part of the cache on success. Grid edits flow through display_cost into
 * display_total_cost and set_change_amt, but only once Load has set isNotFirstTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace salesperson
{
    /// <summary>
    /// Reverse-sale screen. Display Transaction loads an invoice from cached tables into the grid.
    /// Reverse Sale archives it into the edited_ tables, returns stock, lowers a credit customer's
    /// balance and deletes the invoice and its ledger entries in one batch.
    /// </summary>
    public class reverse_sales : Form
    {
        private System.Windows.Forms.Label line_separator_lbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView sales_grid;

        public reverse_sales()
        {
            // Only builds the controls and wires their events. The data arrives in the Load
            // handler, so the combos and grid stay empty until the form is first shown.
            InitializeComponent();
        }

        /// <summary>
        /// Shared cache for the whole form. Each moveData call fills one named table, and every
        /// lookup indexes a table by that name. A new lookup needs its table loaded in Load first,
        /// because a missing name gives a null table and its Rows access throws.
        /// </summary>
        System.Data.DataSet dset = new System.Data.DataSet();
        /// <summary>
        /// Filled once from dbase.getInoiceNo by the customer handler while still empty.
        /// sell_btn_Click overwrites it with invoice_no_tbx before building commands. After a
        /// reversal it is therefore non-empty, so later retail switches reuse that number as
        /// reference_no.
        /// </summary>
        private string invoice_no = "";
        /// <summary>
        /// Scratch value for display_cost. Each branch that reads it assigns it first.
        /// </summary>
        private double price = 0.0;
        /// <summary>
        /// Reset to 0 after a successful reversal and decremented in sales_grid_UserDeletedRow.
        /// </summary>
        private int lastRowId = 0;
        /// <summary>
        /// Gate for the grid and whole-discount recalculations. It starts false, turns true only at
        /// the end of a successful Load and is never set back to false.
        /// </summary>
        private bool isNotFirstTime = false;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox disc_on_whole_tbx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label line_separator_lbl_2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox change_amt_tbx;
        private System.Windows.Forms.TextBox paid_amt_tbx;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Disabled in the designer, so only code moves it: Load and sales_date_ValueChanged each
        /// place it 30 days ahead.
        /// </summary>
        private System.Windows.Forms.DateTimePicker credit_deadline_dt;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Holds the invoice total as text. set_change_amt, paid_amt_tbx_Leave and the reversal all
        /// parse it with double.Parse, so it must stay numeric in the current culture.
        /// </summary>
        private System.Windows.Forms.TextBox sales_value;
        private System.Windows.Forms.Label amount_lbl;
        private System.Windows.Forms.DateTimePicker sales_date;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox sales_type;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox reference_no;
        private System.Windows.Forms.Label reference_lbl;
        private System.Windows.Forms.ComboBox payment_type;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox customer_name;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker cheque_due_date;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox vat_option;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox sales_agent;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox bank_name;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Only check_debts changes it, recolouring and relabelling it by whether the customer has
        /// open debts.
        /// </summary>
        private System.Windows.Forms.Button debt_btn;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox balance;
        private System.Windows.Forms.CheckBox weigh_bill_chx;
        private System.Windows.Forms.CheckBox invoice_chx;

        /// <summary>
        /// Defaults to Retail Customers only when at least one customer exists. That name need not
        /// be in the list.
        /// </summary>
        public void set_customer_dsource()
        {
            // Clearing first keeps repeated calls from stacking duplicate names in the list.
            customer_name.Items.Clear();
            foreach (System.Data.DataRow row in dset.Tables["CustomerBalance"].Rows)
            {
                customer_name.Items.Add(row["customer_name"].ToString());
            }
            if (customer_name.Items.Count > 0)
                customer_name.Text = "Retail Customers";
        }

        /// <summary>
        /// Rebuilds the agent list from the cached Agents table and selects the first name. With no
        /// agents the list stays empty and nothing is selected.
        /// </summary>
        public void set_agents_dsource()
        {
            sales_agent.Items.Clear();
            foreach (System.Data.DataRow row in dset.Tables["Agents"].Rows)
                sales_agent.Items.Add(row["agent_name"].ToString());
            if (sales_agent.Items.Count > 0)
                sales_agent.SelectedIndex = 0;
        }


        /// <summary>
        /// Called at load and again whenever payment switches to Cheque, because the Cash and
        /// Credit branches empty this list.
        /// </summary>
        public void set_bank_dsource()
        {
            bank_name.Items.Clear();
            foreach (System.Data.DataRow row in dset.Tables["banks"].Rows)
                bank_name.Items.Add(row["bank_name"].ToString());
            if (bank_name.Items.Count > 0)
                bank_name.SelectedIndex = 0;
        }




        /// <summary>
        /// Case-insensitive, trimmed name lookup in StockState. The first match wins, and an
        /// unknown name returns an empty string.
        /// </summary>
        private string get_item_code(string itemName)
        {
            string item_code = "";
            foreach (System.Data.DataRow row2 in dset.Tables["StockState"].Rows)
            {
                // Both sides are lowercased and trimmed, so " Sugar " matches "sugar". A DBNull
                // item_name turns into an empty string and never matches a non-empty name.
                if (row2["item_name"].ToString().Trim().ToLower() == itemName.ToLower().Trim())
                {
                    item_code = row2["item_code"].ToString();
                    break;
                }
            }
            return item_code;
        }


        /// <summary>
        /// Fills the header fields and the grid from the cached CustomerSales and
        /// CustomerSalesDetails tables. Invoice numbers match case-insensitively after trimming,
        /// and only the first matching sale is used. With no match, the fields keep their previous
        /// values except balance, which is cleared.
        /// </summary>
        private void display_item(string invoiceNo)
        {
            try
            {
                int counter = 0;              
                // Cleared up front. For a named credit customer, the customer_name assignment
                // below can refill it through that combo's handler.
                balance.Text = "";
              
                    // Linear scan of the cached sales. Load caches them newest invoice first, but
                    // after a reversal the table is reloaded without ordering.
                    foreach (System.Data.DataRow row4 in dset.Tables["CustomerSales"].Rows)
                    {
                        if (row4["invoice_no"].ToString().ToLower().Trim() == invoiceNo.ToLower().Trim())
                        {
                            // Order matters here. Setting customer_name and payment_type can raise
                            // their SelectedIndexChanged handlers, which overwrite payment_type,
                            // reference_no, paid_amt_tbx and customer_detail_tbx. The record's own
                            // values are assigned afterwards so they win.
                            customer_name.Text = row4["customer_name"].ToString();
                            payment_type.Text = row4["payment_type"].ToString();
                            reference_no.Text = row4["reference_no"].ToString();
                            // Shows the stored grand cost as it is. Totals are not recomputed from
                            // the grid here, so sales_value matches the record even if stock
                            // prices have changed since.
                            sales_value.Text = row4["grand_cost"].ToString();                            
                            sales_agent.Text = row4["agent_name"].ToString();
                            sales_type.Text = row4["sales_type"].ToString();
                            net_discount_tbx.Text = row4["discount"].ToString();
                            // DateTime.Parse uses the current culture. A changed date also moves
                            // credit_deadline_dt to 30 days later through sales_date_ValueChanged.
                            sales_date.Value = DateTime.Parse(row4["trans_date"].ToString());
                            paid_amt_tbx.Text = row4["customer_paid_amt"].ToString();
                            bank_name.Text = row4["bank_name"].ToString();
                            disc_on_whole_tbx.Text = row4["discount_on_whole_rate"].ToString();
                            customer_detail_tbx.Text = row4["retail_customer_detail"].ToString();
                            change_amt_tbx.Text = row4["change"].ToString();
                            // The reversal and printing key on invoice_no_tbx, not on the combo,
                            // so this box must come from the matched record.
                            invoice_no_tbx.Text = row4["invoice_no"].ToString();
                            // Cleared only once a sale matches. An unknown number therefore leaves
                            // the previous invoice's lines in the grid.
                            sales_grid.Rows.Clear();
                            foreach (System.Data.DataRow row3 in dset.Tables["CustomerSalesDetails"].Rows)
                            {
                                if (row3["invoice_no"].ToString().Trim().ToLower() == invoiceNo.ToLower().Trim())
                                {
                                    // Rows.Clear leaves only the blank new row and Rows.Add
                                    // inserts ahead of it, so counter is the index of the row just
                                    // added.
                                    sales_grid.Rows.Add();
                                    // Details store only the item name, so the code is recovered
                                    // from StockState by name. An empty result marks a line that
                                    // reversal and printing will skip.
                                    sales_grid.Rows[counter].Cells["item_code_col"].Value = get_item_code(row3["item_name"].ToString());
                                    sales_grid.Rows[counter].Cells["description_col"].Value = row3["item_name"].ToString();
                                    sales_grid.Rows[counter].Cells["qty_col"].Value = row3["quantity"].ToString();
                                    sales_grid.Rows[counter].Cells["price_type_col"].Value = row3["price_type"].ToString();
                                    sales_grid.Rows[counter].Cells["disc_type_col"].Value = row3["disc_type"].ToString();
                                    sales_grid.Rows[counter].Cells["disc_col"].Value = row3["disc_value"].ToString();
                                    sales_grid.Rows[counter].Cells["price_col"].Value = row3["price"].ToString();
                                    sales_grid.Rows[counter].Cells["net_amount_col"].Value = row3["net_cost"].ToString();
                                    counter++;
                                }

                            }

                            break;

                        }


                    }
            }
            catch (Exception ex)
            {
                // A parse failure, such as a trans_date the current culture cannot read, ends the
                // fill part way. Fields set before the failure keep their new values.
                dbase.msg(ex.Message);
            }

        }

        /// <summary>
        /// Exact barcode match after trimming, case-sensitive. An unknown barcode returns an empty
        /// string.
        /// </summary>
        private string get_item_code_by_barcode(string bcode)
        {
            string item_code = "";
            foreach (System.Data.DataRow row2 in dset.Tables["Barcodes"].Rows)
            {
                // " 123 " matches "123", but "abc" does not match "ABC".
                if (row2["bcode"].ToString().Trim() == bcode.Trim())
                {
                    item_code = row2["item_code"].ToString();
                    break;
                }
            }
            return item_code;
        }





        private void sell_by_barcode_frm_Load(object sender, EventArgs e)
        {
            try
            {
                // A 2-pixel label with a 3D border draws as a horizontal rule.
                line_separator_lbl.Height = 2;
                line_separator_lbl.BorderStyle = BorderStyle.Fixed3D;
                line_separator_lbl.AutoSize = false;

                line_separator_lbl_2.Height = 2;
                line_separator_lbl_2.BorderStyle = BorderStyle.Fixed3D;
                line_separator_lbl_2.AutoSize = false;

                // Shown while the database tables load below.
                this.Cursor = Cursors.WaitCursor;


                // Caches every table the form reads. Later lookups use these in-memory copies
                // until a reversal reloads some of them.
                dbase dc = new dbase();
                // Holds the columns the lookups read. get_item_code uses item_name and item_code,
                // and get_price uses retail_price and whls_price_credit.
                string str = "select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code";
                dc.moveData(str, "StockState", dset);
               
                // Read only by get_item_code_by_barcode.
                str = "select * from barcodes";
                dc.moveData(str, "Barcodes", dset);
                 // This form never reads it by name. It travels inside dset to
                 // sell_by_name_frm.printReceipt.
                 str = "select company_name,telephones,fax,email,address,location from company_info";
                dc.moveData(str, "CompanyInfo", dset);

                // Feeds both the customer combo and get_customer_balance.
                str = "select customer_name,account_balance,telephone_no,mobile_no,current_address from customers order by customer_name";
                dc.moveData(str, "CustomerBalance", dset);

                // distinct lists each bank once in the Cheque list.
                str = "select distinct bank_name from bank_info order by bank_name";
                dc.moveData(str, "Banks", dset);

                str = "select distinct agent_name from sales_agents order by agent_name";
                dc.moveData(str, "Agents", dset);

                str = "select current_ceil from debt_ceil";
                dc.moveData(str, "DebtCeil", dset);

                str = "select customer_name,invoice_no,initial_credit,debt_balance,due_date from credit_info where debt_balance>0";
                dc.moveData(str, "CreditInfo", dset);

                // Uses select * because display_item reads many columns by name, among them
                // change, retail_customer_detail and discount_on_whole_rate.
                str = "select * from customer_sales order by invoice_no desc";
                dc.moveData(str, "CustomerSales", dset);

                str = "select * from customer_sales_details order by invoice_no desc";
                dc.moveData(str, "CustomerSalesDetails", dset);

                str = "select invoice_no from customer_sales order by invoice_no desc";
                dc.moveData(str, "InvoiceNos", dset);
                // The combo is bound to the view, so its first item, the top invoice number in
                // descending order, becomes its text and is copied into invoice_no_tbx below.
                invoice_no_comb.DataSource = dset.Tables["InvoiceNos"].DefaultView;
                invoice_no_comb.DisplayMember = "invoice_no";
                invoice_no_comb.ValueMember = "invoice_no";

                // These run after the tables exist, since each set_ method reads its table from
                // dset.
                set_customer_dsource();
                set_bank_dsource();
                set_agents_dsource();

                // Index 0 is Direct Sales here and Exempt VAT for vat_option.
                sales_type.SelectedIndex = 0;
                // Index 1 is Cash in the designer order Credit, Cash, Cheque.
                payment_type.SelectedIndex = 1;
                vat_option.SelectedIndex = 0;
                // The deadline defaults to 30 days after today.
                credit_deadline_dt.Value = DateTime.Parse(credit_deadline_dt.Value.Date.AddDays(30).ToString());
                invoice_no_tbx.Text = invoice_no_comb.Text;

                // Set last so the grid and discount-box handlers do not recalculate while the form
                // is still loading.
                isNotFirstTime = true;
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }

        /// <summary>
        /// The cash price type gives retail_price; any other type, including an empty one, gives
        /// whls_price_credit. Item names must match exactly, untrimmed and case-sensitive, and no
        /// match returns 0.0.
        /// </summary>
        public double get_price(string item_name, string price_type)
        {
            double price = 0.0;
            foreach (System.Data.DataRow row in dset.Tables["StockState"].Rows)
            {
                if (row["item_name"].ToString() == item_name)
                {
                    if (price_type.ToLower() == "cash")
                        price = double.Parse(row["retail_price"].ToString());
                    else
                        price = double.Parse(row["whls_price_credit"].ToString());
                    break;
                }
            }

            return price;
        }

        /// <summary>
        /// Returns 0.0 when no row in CustomerBalance matches.
        /// </summary>
        public double get_customer_balance(string customerName)
        {
            double balance = 0.0;
            foreach (System.Data.DataRow row in dset.Tables["CustomerBalance"].Rows)
            {
                if (row["customer_name"].ToString().Trim() == customer_name.Text.Trim())
                {
                    balance = double.Parse(row["account_balance"].ToString());
                    break;
                }
            }
            return balance;
        }

        /// <summary>
        /// CreditInfo holds only rows with debt_balance &gt; 0, so any exact name match turns the
        /// button red. The sum is only compared with zero.
        /// </summary>
        public void check_debts(string customerName)
        {
            // Sums every open invoice for the customer, so 40 and 60 give 100.
            double initial_debt = 0.0;
            foreach (System.Data.DataRow row in dset.Tables["CreditInfo"].Rows)
            {
                // Exact match on the name: untrimmed and case-sensitive.
                if (row["customer_name"].ToString() == customerName)
                {
                    initial_debt += double.Parse(row["debt_balance"].ToString());                    
                }
            }

            if (initial_debt > 0)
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


        /// <summary>
        /// A name not in the list is handled like a retail customer, with cash payment and a
        /// free-text customer detail. A new invoice number is fetched only while invoice_no is
        /// still empty, so repeated switches reuse it.
        /// </summary>
        private void customer_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (customer_name.Text == "Retail Customers" || !customer_name.Items.Contains(customer_name.Text))
            {
                payment_type.Text = "Cash";
                weigh_bill_chx.Enabled = false;
                sales_value.Enabled = false;
                amount_lbl.Text = "Sales Value : ";
                if (invoice_no.Trim() == "")
                {
                    // Reached only when invoice_no is empty, so at most one number is requested
                    // for the life of the form until a reversal sets it.
                    dbase dc = new dbase();
                    invoice_no = dc.getInoiceNo();
                }
                // The number comes from invoice_no, not from invoice_no_tbx, so it can differ from
                // the displayed invoice.
                reference_no.Text = invoice_no;
                customer_detail_tbx.Enabled = true;
                // The typed or default name becomes the detail text. A one-off buyer's name is
                // kept this way.
                customer_detail_tbx.Text = customer_name.Text;

            }
            else
            {
                // The cached balance is shown with default formatting, so 380.5 appears as
                // "380.5".
                balance.Text = get_customer_balance(customer_name.Text).ToString();
                check_debts(customer_name.Text);
                invoice_chx.Enabled = true;
                weigh_bill_chx.Enabled = true;                
                customer_detail_tbx.Enabled = false;
                customer_detail_tbx.Text = "";
            }
        }

        /// <summary>
        /// Credit clears the paid amount and locks the reference box. Cash and cheque copy the
        /// invoice number into it, and only cheque enables the bank list.
        /// </summary>
        private void payment_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_type.Text == "Cash")
            {
                reference_lbl.Text = "Receipt No:";
                reference_no.ReadOnly = false;
                bank_name.Enabled = false;
                // DataSource is cleared first because a combo's Items cannot be changed while a
                // DataSource is set, and Items.Clear would throw.
                bank_name.DataSource = null;
                bank_name.Items.Clear();
                reference_no.Text = invoice_no_tbx.Text;
            }
            else if (payment_type.Text == "Cheque")
            {
                reference_lbl.Text = "Cheque No:";
                reference_no.ReadOnly = false;
                bank_name.Enabled = true;
                // Reloaded here because the Cash and Credit branches empty the list.
                set_bank_dsource();
                reference_no.Text = invoice_no_tbx.Text;
            }
            else if (payment_type.Text == "Credit")
            {
                reference_lbl.Text = "Receipt No:";
                bank_name.Enabled = false;
                bank_name.DataSource = null;
                bank_name.Items.Clear();
                sales_value.Enabled = false;
                // A credit sale has nothing paid up front, so the paid box is set to zero text
                // that still parses as a number.
                paid_amt_tbx.Text = "0.00";
                reference_no.Text = "";
                reference_no.ReadOnly = true;
            }
        }

        /// <summary>
        /// Direct Sales empties and disables the agent list. Any other type reloads the list and
        /// selects the first agent.
        /// </summary>
        private void sales_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compared with the exact item text from the designer list.
            if (sales_type.Text == "Direct Sales")
            {
                sales_agent.Enabled = false;
                sales_agent.Items.Clear();
            }
            else
            {
                sales_agent.Enabled = true;
                set_agents_dsource();
            }
        }

        private void sales_date_ValueChanged(object sender, EventArgs e)
        {
            // Adds 30 days to the date part and parses it back in the current culture. A sale on
            // the 1st of a 31-day month gets a deadline on the 31st.
            credit_deadline_dt.Value = DateTime.Parse(sales_date.Value.Date.AddDays(30).ToString());
        }

        private void amount_Click(object sender, EventArgs e)
        {
            sales_value.Text = "";
        }

        private void paid_amt_tbx_Click(object sender, EventArgs e)
        {
            // An emptied box makes set_change_amt skip. paid_amt_tbx_Leave then fails to parse it
            // and shows the error message.
            paid_amt_tbx.Text = "";
        }

        private void change_amt_tbx_Click(object sender, EventArgs e)
        {

        }

        private void customer_detail_tbx_Click(object sender, EventArgs e)
        {
            // Only clears the text. Nothing here restores the retail name.
            customer_detail_tbx.Text = "";
        }



        /// <summary>
        /// Recomputes one grid row, then the totals. Column 0 is item_code_col, 3 is price_type_col
        /// and 4 is price_col. Whenever the row has a quantity, the price is fetched again from
        /// StockState and replaces the grid price.
        /// </summary>
        public void display_cost(int column_index, int row_index)
        {
            try
            {
                // Resets the red warning from an earlier missing discount type on each
                // recalculation.
                sales_grid.Rows[row_index].Cells["disc_type_col"].Style.BackColor = Color.White;
                // Column 0 is also the index that disc_on_whole_tbx_Leave and
                // sales_grid_UserDeletedRow pass, with row 0, to force a refresh of the totals.
                if (column_index == 0)
                {
                    if (sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString().Trim() != "")
                        price = get_price(sales_grid.Rows[row_index].Cells["description_col"].EditedFormattedValue.ToString(), sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString());
                    if (customer_name.Text == "Retail Customers")
                    {
                        sales_grid.Rows[row_index].Cells["price_type_col"].Value = "Cash";
                    }

                }
                // Editing the price column does not keep the typed price. The lookup here, and
                // again below when a quantity exists, replaces it with the stock price.
                if (column_index == 4)
                {
                    price = get_price(sales_grid.Rows[row_index].Cells["description_col"].EditedFormattedValue.ToString(), sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString());
                }

                // The full recompute runs when the row has a quantity or the price type has just
                // changed. A row with neither skips straight to the totals.
                if (sales_grid.Rows[row_index].Cells["qty_col"].EditedFormattedValue.ToString().Trim() != "" || column_index == 3)
                {
                    price = get_price(sales_grid.Rows[row_index].Cells["description_col"].EditedFormattedValue.ToString(), sales_grid.Rows[row_index].Cells["price_type_col"].EditedFormattedValue.ToString());
                    sales_grid.Rows[row_index].Cells["price_col"].Value = price;
                    // When only a price-type edit brought control here, an empty quantity throws
                    // on this parse, and the catch shows the stack trace.
                    double amount = double.Parse(sales_grid.Rows[row_index].Cells["qty_col"].EditedFormattedValue.ToString());
                    amount *= price;
                    // Net amount is qty × price less the row discount. qty 3 at 20 is 60; a 10 %
                    // discount gives 54, and a flat 5 in dbase.currency gives 55. An empty or zero
                    // discount leaves 60.
                    if (sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString().Trim() == "" || (double.Parse(sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString()) == 0))
                    {
                        sales_grid.Rows[row_index].Cells["net_amount_col"].Value = amount.ToString();
                    }
                    else
                    {
                        if (sales_grid.Rows[row_index].Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == "")
                        {
                            // A non-zero discount without a type stops here with the cell marked
                            // red. The totals are not refreshed until a type is chosen.
                            dbase.msg("Select Discount Type.", "Invalid Operaiton", 2);
                            sales_grid.Rows[row_index].Cells["disc_type_col"].Style.BackColor = Color.Red;
                            return;
                        }
                        // Any type other than dbase.currency is taken as a percentage. The
                        // designer gives the type column the single item "%".
                        if (sales_grid.Rows[row_index].Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == dbase.currency)
                        {
                            amount = amount - double.Parse(sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString());
                        }
                        else
                        {
                            amount = amount - ((double.Parse(sales_grid.Rows[row_index].Cells["disc_col"].EditedFormattedValue.ToString())) * amount) / 100.0;
                        }
                        sales_grid.Rows[row_index].Cells["net_amount_col"].Value = amount.ToString();
                    }
                }

                display_total_cost();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Passes the edited cell's column and row to display_cost, which uses the column index to
        /// decide which lookups to repeat.
        /// </summary>
        private void sales_grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (isNotFirstTime)
                display_cost(e.ColumnIndex, e.RowIndex);
        }

        private void disc_on_whole_tbx_Click(object sender, EventArgs e)
        {
            // An empty box counts as no whole-invoice discount in display_total_cost.
            disc_on_whole_tbx.Text = "";
        }

        /// <summary>
        /// Only rows with both a code and a net amount count. The whole-invoice rate applies after
        /// the row discounts: rows totalling 200 at 5 % lose 10 and become 190, and the 10 joins
        /// the discount total. Both figures are rounded to 2 places after summing.
        /// </summary>
        public void display_total_cost()
        {
            try
            {
                double total_cost = 0.0;
                double disc_val = 0.0;
                double add_disc = 0.0;
                foreach (DataGridViewRow row in sales_grid.Rows)
                {
                    // The trailing new row has no code, so it is left out of both sums.
                    if (row.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() != "" && row.Cells["net_amount_col"].EditedFormattedValue.ToString().Trim() != "")
                    {
                        total_cost += double.Parse(row.Cells["net_amount_col"].EditedFormattedValue.ToString());
                        if (row.Cells["disc_col"].EditedFormattedValue.ToString().Trim() != "")
                        {
                            // A flat discount is added once per row, so 5 adds 5. A percentage is
                            // rebuilt from qty × price: 10 % of 3 × 20 adds 6.
                            if (row.Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == dbase.currency.Trim())
                                disc_val += double.Parse(row.Cells["disc_col"].EditedFormattedValue.ToString());
                            else
                                disc_val += (double.Parse(row.Cells["disc_col"].EditedFormattedValue.ToString()) / 100.0) * double.Parse(row.Cells["qty_col"].EditedFormattedValue.ToString()) * double.Parse(row.Cells["price_col"].EditedFormattedValue.ToString());
                        }
                    }
                }


                // A zero or negative rate is ignored. A non-numeric rate throws, and the catch
                // leaves sales_value and net_discount_tbx as they were.
                if (disc_on_whole_tbx.Text.Trim() != "" && double.Parse(disc_on_whole_tbx.Text) > 0)
                {
                    add_disc = total_cost * double.Parse(disc_on_whole_tbx.Text) / 100.0;
                    total_cost -= add_disc;
                    disc_val += add_disc;
                }
                // Math.Round rounds halves to even by default.
                total_cost = Math.Round(total_cost, 2);
                disc_val = Math.Round(disc_val, 2);
                sales_value.Text = total_cost.ToString();
                net_discount_tbx.Text = disc_val.ToString();
                // Retail sales count as paid in full, so paid equals the total and change becomes
                // 0.
                if (customer_name.Text.Trim() == "Retail Customers")
                {
                    paid_amt_tbx.Text = total_cost.ToString();                    
                    set_change_amt();
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }



        /// <summary>
        /// Change is paid minus sales value: 100 − 85.5 = 14.5. Underpayment gives a negative
        /// figure. Nothing is done while the paid box is empty, and a non-numeric value shows a
        /// message instead.
        /// </summary>
        public void set_change_amt()
        {
            try
            {
                if (paid_amt_tbx.Text.Trim() != "")
                {
                    double amtPaid = 0.0;
                    double change = 0.0;
                    // This local shadows the balance text box field for the rest of the block.
                    double balance = 0.0;
                    balance += double.Parse(sales_value.Text);
                    amtPaid = double.Parse(paid_amt_tbx.Text);
                    change = amtPaid - balance;
                    change_amt_tbx.Text = change.ToString();
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }

        private void check_and_display_item()
        {

        }

        private void add_item_btn_Click(object sender, EventArgs e)
        {
            check_and_display_item();
        }

        private void barcode_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives in KeyPress as '\r'. '\n' is what Ctrl+Enter produces.
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                check_and_display_item();
            }
        }

        private void qty_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                check_and_display_item();
            }
        }

        private void sales_grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void sales_grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Setting Cancel blocks each user deletion, so sales_grid_UserDeletedRow is not
            // reached through the Delete key.
            e.Cancel = true;
        }

        private void qty_tbx_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For cash and cheque, an underpayment only shows a warning and returns before
        /// set_change_amt, so the change box keeps its earlier value.
        /// </summary>
        private void paid_amt_tbx_Leave(object sender, EventArgs e)
        {
            try
            {
                // Credit skips the check. With paid at 0.00, the change becomes negative: 0 − 120
                // gives −120.
                if (payment_type.Text.ToLower().Trim() != "credit")
                {
                    double amtPaid = double.Parse(paid_amt_tbx.Text);
                    double costs = double.Parse(sales_value.Text);
                    // A box that doesn't parse throws before this comparison, and the catch shows
                    // the message.
                    if (amtPaid < costs)
                    {
                        dbase.msg("'Amount Paid' must be greater than or equal to 'Sales Value' in cash/cheque transactions.", "", 2);
                        return;
                    }
                }
                set_change_amt();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }




        private void disc_on_whole_tbx_Leave(object sender, EventArgs e)
        {
            // Recalculates through row 0 so the whole-invoice discount reaches the totals. Skipped
            // during load.
            if (isNotFirstTime)
                display_cost(0, 0);
        }

        /// <summary>
        /// Draws three translucent separator lines at fixed heights 60, 280 and 570. They do not
        /// follow layout changes.
        /// </summary>
        private void sell_by_barcode_frm_Paint(object sender, PaintEventArgs e)
        {
            // Alpha 50 out of 255 gives a faint blue line over the form background.
            Pen newpen = new Pen(Color.FromArgb(50, 0, 0, 200));
            e.Graphics.DrawLine(newpen, 12, 60, 990, 60);
            e.Graphics.DrawLine(newpen, 12, 280, 990, 280);
            e.Graphics.DrawLine(newpen, 12, 570, 990, 570);
        }

        private void sell_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // A DataGridView that allows user-added rows always keeps a trailing blank row.
                // More than one row therefore means at least one real line; with only the blank
                // row the click does nothing.
                if (sales_grid.Rows.Count > 1)
                {
                    string sql = "";
                    double cost = 0.0;

                    // The variable is reassigned for each later command. Each command added to
                    // queryList keeps its own parameters.
                    System.Data.OleDb.OleDbCommand drugsCommand = new System.Data.OleDb.OleDbCommand();
                    List<System.Data.OleDb.OleDbCommand> queryList = new List<OleDbCommand>();
                    // Also used after success to reload the cached tables.
                    dbase dc = new dbase();
                    // Every command below is keyed on the displayed invoice number, matching the
                    // item rows and totals in the grid as last displayed.
                    invoice_no = invoice_no_tbx.Text;
                    // OLE DB binds these parameters by position, not by name, so the AddWithValue
                    // calls below must stay in the same order as the placeholders in this VALUES
                    // list. @edited_by fills the recorded_by column.
                    sql = "insert into edited_customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,vat,discount,grand_cost,sales_type,agent_name,bank_name,trans_date,record_date,recorded_by,discount_on_whole_rate,retail_customer_detail,invoice_no,cr_or_dr,customer_paid_amt,change)values(@customer_name,@payment_type,@reference_no,@amount_paid,@total_cost,@vat,@discount,@grand_cost,@sales_type,@agent_name,@bank_name,@trans_date,@record_date,@edited_by,@disc_on_whole_rate,@retail_customer_detail,@invoice_no,@cr_or_dr,@c_amt_pd,@chng)";
                    drugsCommand.CommandText = sql;
                    // The SqlDbType passed here is only the parameter's first Value. The
                    // assignment to .Value replaces it, so each parameter's type is inferred from
                    // the value assigned last.
                    drugsCommand.Parameters.AddWithValue("@customer_name", System.Data.SqlDbType.VarChar).Value = customer_name.Text;
                    drugsCommand.Parameters.AddWithValue("@payment_type", System.Data.SqlDbType.VarChar).Value = payment_type.Text;
                    drugsCommand.Parameters.AddWithValue("@reference_no", System.Data.SqlDbType.VarChar).Value = reference_no.Text;
                    drugsCommand.Parameters.AddWithValue("@amount_paid", System.Data.SqlDbType.VarChar).Value = paid_amt_tbx.Text;
                    // total_cost is archived as the pre-discount amount, grand cost plus net
                    // discount: 90 + 10 gives 100. An empty or non-numeric box throws here, before
                    // any command is run.
                    drugsCommand.Parameters.AddWithValue("@total_cost", System.Data.SqlDbType.VarChar).Value = double.Parse(sales_value.Text) + double.Parse(net_discount_tbx.Text);
                    // VAT is always archived as 0, whatever vat_option shows.
                    drugsCommand.Parameters.AddWithValue("@vat", System.Data.SqlDbType.VarChar).Value = 0;
                    drugsCommand.Parameters.AddWithValue("@discount", System.Data.SqlDbType.VarChar).Value = net_discount_tbx.Text;
                    drugsCommand.Parameters.AddWithValue("@grand_cost", System.Data.SqlDbType.VarChar).Value = sales_value.Text;
                    drugsCommand.Parameters.AddWithValue("@sales_type", System.Data.SqlDbType.VarChar).Value = sales_type.Text;
                    drugsCommand.Parameters.AddWithValue("@agent_name", System.Data.SqlDbType.VarChar).Value = sales_agent.Text;                    
                    // Only cheque sales keep a bank name. Cash and credit store an empty string.
                    if (payment_type.Text.ToLower().Trim() == "cheque")
                        drugsCommand.Parameters.AddWithValue("@bank_name", System.Data.SqlDbType.VarChar).Value = bank_name.Text;
                    else
                        drugsCommand.Parameters.AddWithValue("@bank_name", System.Data.SqlDbType.VarChar).Value = "";

                    // In a custom format, '/' stands for the culture's date separator. A culture
                    // whose separator is '-' therefore writes yyyy-MM-dd.
                    drugsCommand.Parameters.AddWithValue("@trans_date", System.Data.SqlDbType.VarChar).Value = sales_date.Value.Date.ToString("yyyy/MM/dd");
                    drugsCommand.Parameters.AddWithValue("@record_date", System.Data.SqlDbType.VarChar).Value = DateTime.Now.Date.ToString("yyyy/MM/dd");
                    drugsCommand.Parameters.AddWithValue("@edited_by", System.Data.SqlDbType.VarChar).Value = dbase.user_fname;
                    drugsCommand.Parameters.AddWithValue("@disc_on_whole_rate", System.Data.SqlDbType.Float).Value = disc_on_whole_tbx.Text;
                    drugsCommand.Parameters.AddWithValue("@retail_customer_detail", System.Data.SqlDbType.VarChar).Value = customer_detail_tbx.Text;
                    drugsCommand.Parameters.AddWithValue("@invoice_no", System.Data.SqlDbType.VarChar).Value = invoice_no;
                    // Every archived sale gets the same fixed marker.
                    drugsCommand.Parameters.AddWithValue("@cr_or_dr", System.Data.SqlDbType.VarChar).Value = "DR";
                    drugsCommand.Parameters.AddWithValue("@c_amt_pd", System.Data.SqlDbType.VarChar).Value = paid_amt_tbx.Text;
                    drugsCommand.Parameters.AddWithValue("@chng", System.Data.SqlDbType.VarChar).Value = change_amt_tbx.Text;
                    queryList.Add(drugsCommand);

                    // Only credit sales touch the customer's account. The sale value is
                    // subtracted, so a balance of 500 after a 120 sale becomes 380. Cash and
                    // cheque reversals leave customers unchanged.
                    if (payment_type.Text.ToLower().Trim() == "credit")
                    {
                        drugsCommand = new System.Data.OleDb.OleDbCommand();
                        drugsCommand.CommandText = "update customers set account_balance=account_balance-@cusAmt where customer_name=@cusName";
                        // Positional binding applies here too: @cusAmt must come first and
                        // @cusName second, as in the SQL text.
                        drugsCommand.Parameters.AddWithValue("@cusAmt", sales_value.Text);
                        drugsCommand.Parameters.AddWithValue("@cusName", customer_name.Text);
                        queryList.Add(drugsCommand);
                    }

                    for (int row = 0; row < sales_grid.Rows.Count; row++)
                    {
                        // Rows with an empty code are skipped. display_item leaves the code empty
                        // when an item name no longer matches stock_track, so such lines are
                        // neither archived nor restocked. The trailing blank row is skipped the
                        // same way.
                        if (sales_grid.Rows[row].Cells["item_code_col"].EditedFormattedValue.ToString() != "" && sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString() != "")
                        {
                            drugsCommand = new System.Data.OleDb.OleDbCommand();
                            drugsCommand.CommandText = "insert into edited_customer_sales_details(item_name,price_type,quantity,cost,disc_type,disc_value,net_cost,invoice_no,price)values(@item_name,@price_type,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@price)";
                            drugsCommand.Parameters.AddWithValue("@item_name", System.Data.SqlDbType.VarChar).Value = sales_grid.Rows[row].Cells["description_col"].EditedFormattedValue.ToString();
                            drugsCommand.Parameters.AddWithValue("@price_type", System.Data.SqlDbType.VarChar).Value = sales_grid.Rows[row].Cells["price_type_col"].EditedFormattedValue.ToString();
                            drugsCommand.Parameters.AddWithValue("@quantity", System.Data.SqlDbType.VarChar).Value = sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString();
                            // cost is the gross line value, price 20 × qty 3 = 60, before the row
                            // discount that net_cost already includes.
                            cost = double.Parse(sales_grid.Rows[row].Cells["price_col"].EditedFormattedValue.ToString()) * double.Parse(sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString());
                            // Archived as a number, while the other detail fields go in as text.
                            drugsCommand.Parameters.AddWithValue("@cost", System.Data.SqlDbType.VarChar).Value = cost;
                            drugsCommand.Parameters.AddWithValue("@disc_type", System.Data.SqlDbType.VarChar).Value = sales_grid.Rows[row].Cells["disc_type_col"].EditedFormattedValue.ToString();
                            // An empty discount is archived as "0", not as an empty string.
                            if (sales_grid.Rows[row].Cells["disc_col"].EditedFormattedValue.ToString().Trim() != "")
                                drugsCommand.Parameters.AddWithValue("@disc_value", System.Data.SqlDbType.VarChar).Value = sales_grid.Rows[row].Cells["disc_col"].EditedFormattedValue.ToString();
                            else
                                drugsCommand.Parameters.AddWithValue("@disc_value", System.Data.SqlDbType.VarChar).Value = "0";
                            drugsCommand.Parameters.AddWithValue("@net_cost", System.Data.SqlDbType.VarChar).Value = sales_grid.Rows[row].Cells["net_amount_col"].EditedFormattedValue.ToString();
                            drugsCommand.Parameters.AddWithValue("@invoice_no", System.Data.SqlDbType.VarChar).Value = invoice_no;
                            // The archived price is looked up again in StockState, not taken from
                            // the grid. It follows the loaded price list for the row's price type
                            // and is 0.0 when the item name has no exact match.
                            drugsCommand.Parameters.AddWithValue("@price", System.Data.SqlDbType.VarChar).Value = get_price(sales_grid.Rows[row].Cells["description_col"].EditedFormattedValue.ToString(), sales_grid.Rows[row].Cells["price_type_col"].EditedFormattedValue.ToString());
                            queryList.Add(drugsCommand);

                            drugsCommand = new System.Data.OleDb.OleDbCommand();
                            // Stock is restored by item name, adding the sold quantity to every
                            // stock_track row with that name.
                            drugsCommand.CommandText = "update stock_track set quantity=quantity+@itemQty where item_name=@itemName";
                            // @itemQty must come first and @itemName second to match the
                            // placeholders.
                            drugsCommand.Parameters.AddWithValue("@itemQty", sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString());
                            drugsCommand.Parameters.AddWithValue("@itemName", sales_grid.Rows[row].Cells["description_col"].EditedFormattedValue.ToString());
                            queryList.Add(drugsCommand);

                        }
                    }

                    // The archive rows are built from the form, not read from these tables. Each
                    // delete affects no rows when the invoice has no entry in that table.
                    drugsCommand = new System.Data.OleDb.OleDbCommand();
                    // Six deletes follow: the invoice header, its lines, and the entries in
                    // cash_book, bank_book, customers_book and credit_info.
                    drugsCommand.CommandText = "delete from customer_sales where invoice_no=@invoiceNo";
                    drugsCommand.Parameters.AddWithValue("@invoiceNo", invoice_no);
                    queryList.Add(drugsCommand);

                    drugsCommand = new System.Data.OleDb.OleDbCommand();
                    drugsCommand.CommandText = "delete from customer_sales_details where invoice_no=@invoiceNo";
                    drugsCommand.Parameters.AddWithValue("@invoiceNo", invoice_no);
                    queryList.Add(drugsCommand);

                    drugsCommand = new System.Data.OleDb.OleDbCommand();
                    drugsCommand.CommandText = "delete from cash_book where invoice_no=@invoiceNo";
                    drugsCommand.Parameters.AddWithValue("@invoiceNo", invoice_no);
                    queryList.Add(drugsCommand);

                    drugsCommand = new System.Data.OleDb.OleDbCommand();
                    drugsCommand.CommandText = "delete from bank_book where invoice_no=@invoiceNo";
                    drugsCommand.Parameters.AddWithValue("@invoiceNo", invoice_no);
                    queryList.Add(drugsCommand);

                    drugsCommand = new System.Data.OleDb.OleDbCommand();
                    drugsCommand.CommandText = "delete from customers_book where invoice_no=@invoiceNo";
                    drugsCommand.Parameters.AddWithValue("@invoiceNo", invoice_no);
                    queryList.Add(drugsCommand);

                    drugsCommand = new System.Data.OleDb.OleDbCommand();
                    drugsCommand.CommandText = "delete from credit_info where invoice_no=@invoiceNo";
                    drugsCommand.Parameters.AddWithValue("@invoiceNo", invoice_no);
                    queryList.Add(drugsCommand);

                    // Nothing reaches the database before this call. Any parse failure above drops
                    // into the catch with no command run. The whole list goes to
                    // general_trans_commands in one call: archive inserts, credit adjustment,
                    // detail inserts and restocking, then deletes. Only the bool result decides
                    // the message and the refresh.
                    if (dc.general_trans_commands(queryList.ToArray()))
                    {
                        dbase.msg("Sales successfully reversed.", "Success", 1);
                        // Clears the lines of the reversed invoice. The grid keeps only its blank
                        // new row.
                        sales_grid.Rows.Clear();
                        sales_value.Text = "0.00";
                        paid_amt_tbx.Text = "0.00";
                        change_amt_tbx.Text = "0.00";
                        customer_name.Text = "Retail Customers";
                        customer_detail_tbx.Text = "Retail Customers";
                        net_discount_tbx.Text = "0.00";
                        balance.Text = "0.00";
                        // "0" is what display_total_cost treats as no whole-invoice discount.
                        disc_on_whole_tbx.Text = "0";
                        // After success the form resets to a retail cash state and reloads the
                        // cached stock, balance, credit and sales tables, so a later display sees
                        // the reversed state.
                        lastRowId = 0;
                        string str = "select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code";
                        dc.moveData(str, "StockState", dset);

                        str = "select customer_name,account_balance,telephone_no,mobile_no,current_address from customers order by customer_name";
                        dc.moveData(str, "CustomerBalance", dset);

                        str = "select customer_name,invoice_no,initial_credit,debt_balance,due_date from credit_info where debt_balance>0";
                        dc.moveData(str, "CreditInfo", dset);

                        // Reloaded without ORDER BY, unlike at Load. display_item scans for a
                        // match, so the order matters only when one invoice number has several
                        // rows.
                        str = "select * from customer_sales";
                        dc.moveData(str, "CustomerSales", dset);

                        str = "select * from customer_sales_details";
                        dc.moveData(str, "CustomerSalesDetails", dset);

                    }
                    else
                    {
                        // On failure the form and the cache keep the displayed invoice as it was,
                        // and the reversal can be retried.
                        dbase.msg("System could not reverse sales transaction. Make sure data provided for is valid.");
                    }

                }


            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
            // Runs after both success and a caught exception, so the cursor is restored either
            // way.
            this.Cursor = Cursors.Arrow;

        }

        /// <summary>
        /// After a user deletes a row, the totals are rebuilt through row 0.
        /// </summary>
        private void sales_grid_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            lastRowId--;

            // Row 0 and column 0 only trigger a full refresh. display_total_cost always sums every
            // row.
            display_cost(0, 0);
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

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Uses the combo's text, so a typed number is looked up as well as a picked one.
            display_item(invoice_no_comb.Text);
        }

        private void invoice_chx_CheckedChanged(object sender, EventArgs e)
        {

        }
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox customer_detail_tbx;
        private System.Windows.Forms.TextBox invoice_no_tbx;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox net_discount_tbx;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox invoice_no_comb;
        private System.Windows.Forms.Button button1;
        private DataGridViewTextBoxColumn item_code_col;
        private DataGridViewTextBoxColumn description_col;
        private DataGridViewTextBoxColumn qty_col;
        private DataGridViewComboBoxColumn price_type_col;
        private DataGridViewTextBoxColumn price_col;
        private DataGridViewComboBoxColumn disc_type_col;
        private DataGridViewTextBoxColumn disc_col;
        private DataGridViewTextBoxColumn net_amount_col;
        /// <summary>
        /// Public, and disabled in the designer. Nothing in this form enables it.
        /// </summary>
        public Button pirnt_invoice_btn;
        /// <summary>
        /// Public and disabled in the designer like the print button. Its Click runs
        /// sell_btn_Click.
        /// </summary>
        public Button reverse_btn;

        private void invoice_no_comb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            dbase.fixDuplicateDropDown(sender);
        }

        /// <summary>
        /// Attaching any handler stops the grid's default error dialog. That dialog would otherwise
        /// appear, for example, when a combo cell holds a value missing from its items.
        /// </summary>
        private void sales_grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try { }
            catch (Exception) { }

        }

        /// <summary>
        /// Rebuilds the receipt lines from the grid and passes them to
        /// sell_by_name_frm.printReceipt. Receipt types 1 and 2 use the six-column drugs_dt layout
        /// and type 0 uses the four-column receiptTable. Any other type builds rows but prints
        /// nothing.
        /// </summary>
        private void pirnt_invoice_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Fresh typed datasets on each click, so lines from an earlier print never carry
                // over.
                drugs_dataset drugsDset = new drugs_dataset();
                receiptDset receiptDsetx = new receiptDset();
                for (int row = 0; row < sales_grid.Rows.Count; row++)
                {
                    // Uses the same skip rule as the reversal: rows without a code or a quantity,
                    // including the trailing blank row, are left off the receipt.
                    if (sales_grid.Rows[row].Cells["item_code_col"].EditedFormattedValue.ToString() != "" && sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString() != "")
                    {

                        if (dbase.receiptType == 1 || dbase.receiptType == 2)
                        {
                            // Row values are assigned by position, so this order must match
                            // drugs_dt's column order. Slot 2 is filled below as gross minus net:
                            // qty 2 at 50 with net 90 gives gross 100 and discount 10.
                            object[] rowValues = new object[]
                            {
                            sales_grid.Rows[row].Cells["description_col"].EditedFormattedValue.ToString(),
                            sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString(),
                            0.0,
                            sales_grid.Rows[row].Cells["net_amount_col"].EditedFormattedValue.ToString(),
                            sales_grid.Rows[row].Cells["price_col"].EditedFormattedValue.ToString(),
                            (double.Parse(sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString())*double.Parse(sales_grid.Rows[row].Cells["price_col"].EditedFormattedValue.ToString())),

                            };
                            rowValues[2] = double.Parse(rowValues[5].ToString()) - double.Parse(sales_grid.Rows[row].Cells["net_amount_col"].EditedFormattedValue.ToString());
                            drugsDset.drugs_dt.Rows.Add(rowValues);
                        }
                        else
                        {
                            // Four values by position: name, quantity, price and net amount. They
                            // must follow receiptTable's column order.
                            object[] rowValues = new object[]
                            {
                            sales_grid.Rows[row].Cells["description_col"].EditedFormattedValue.ToString(),
                            sales_grid.Rows[row].Cells["qty_col"].EditedFormattedValue.ToString(),
                            sales_grid.Rows[row].Cells["price_col"].EditedFormattedValue.ToString(),
                            sales_grid.Rows[row].Cells["net_amount_col"].EditedFormattedValue.ToString()
                            };
                            receiptDsetx.receiptTable.Rows.Add(rowValues);
                        }

                    }
                }

                dbase dc = new dbase();
                // Taken from the text box, not the combo, so the receipt carries the number of the
                // invoice last displayed.
                string invNo = invoice_no_tbx.Text.Trim();
                if (dbase.receiptType == 1)
                {
                    // Types 1 and 2 pass the same arguments and the same drugs_dt rows.
                    sell_by_name_frm.printReceipt(sales_grid, dset, customer_name.Text, invNo, customer_detail_tbx.Text, "", change_amt_tbx.Text, sales_agent.Text, sales_type.Text, "", sales_date.Value.Date.ToString("yyyy/MM/dd"), payment_type.Text, paid_amt_tbx.Text, drugsDset, net_discount_tbx.Text);
                }
                else if (dbase.receiptType == 0)
                {
                    sell_by_name_frm.printReceipt(sales_grid, dset, customer_name.Text, invNo, customer_detail_tbx.Text, "", change_amt_tbx.Text, sales_agent.Text, sales_type.Text, "", sales_date.Value.Date.ToString("yyyy/MM/dd"), payment_type.Text, paid_amt_tbx.Text, receiptDsetx, net_discount_tbx.Text);
                }
                else if (dbase.receiptType == 2)
                {
                    sell_by_name_frm.printReceipt(sales_grid, dset, customer_name.Text, invNo, customer_detail_tbx.Text, "", change_amt_tbx.Text, sales_agent.Text, sales_type.Text, "", sales_date.Value.Date.ToString("yyyy/MM/dd"), payment_type.Text, paid_amt_tbx.Text, drugsDset, net_discount_tbx.Text);
                }
                // Both tables are emptied once the print call returns.
                drugsDset.drugs_dt.Rows.Clear();
                receiptDsetx.receiptTable.Rows.Clear();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }

        private void disc_on_whole_tbx_TextChanged(object sender, EventArgs e)
        {

        }

        private LinkLabel linkLabel1;

        /// <summary>
        /// Opens the search form non-modally, with the sales table and the retail-detail and
        /// customer-name fields preset.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Non-modal, so this form keeps running while the search is open. The search fields
            // are filled after the form is already visible.
            search_frm frm2 = new search_frm();
            frm2.Show();
            frm2.search_table.Text = "Sales";
            frm2.search_fld1.Text = "retail customer detail";
            frm2.search_fld2.Text = "customer name";

        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container. InitializeComponent never creates it, so it stays null and Dispose
        /// goes straight to the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose, not during finalization, and
            // only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(reverse_sales));
            this.line_separator_lbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sales_grid = new System.Windows.Forms.DataGridView();
            this.item_code_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price_type_col = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.price_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disc_type_col = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.disc_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.net_amount_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.disc_on_whole_tbx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.line_separator_lbl_2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.change_amt_tbx = new System.Windows.Forms.TextBox();
            this.paid_amt_tbx = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.credit_deadline_dt = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.sales_value = new System.Windows.Forms.TextBox();
            this.amount_lbl = new System.Windows.Forms.Label();
            this.sales_date = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.sales_type = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.reference_no = new System.Windows.Forms.TextBox();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.payment_type = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.customer_name = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cheque_due_date = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.vat_option = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.sales_agent = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.debt_btn = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.balance = new System.Windows.Forms.TextBox();
            this.weigh_bill_chx = new System.Windows.Forms.CheckBox();
            this.invoice_chx = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.reverse_btn = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.customer_detail_tbx = new System.Windows.Forms.TextBox();
            this.invoice_no_tbx = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.net_discount_tbx = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.invoice_no_comb = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.pirnt_invoice_btn = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.sales_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // line_separator_lbl
            // 
            this.line_separator_lbl.AutoSize = true;
            this.line_separator_lbl.Location = new System.Drawing.Point(9, 49);
            this.line_separator_lbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.line_separator_lbl.Name = "line_separator_lbl";
            this.line_separator_lbl.Size = new System.Drawing.Size(0, 13);
            this.line_separator_lbl.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(98, 34);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Invoice Number : ";
            // 
            // sales_grid
            // 
            this.sales_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sales_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.item_code_col,
            this.description_col,
            this.qty_col,
            this.price_type_col,
            this.price_col,
            this.disc_type_col,
            this.disc_col,
            this.net_amount_col});
            this.sales_grid.Location = new System.Drawing.Point(9, 74);
            this.sales_grid.Margin = new System.Windows.Forms.Padding(2);
            this.sales_grid.Name = "sales_grid";
            this.sales_grid.RowTemplate.Height = 24;
            this.sales_grid.Size = new System.Drawing.Size(991, 167);
            this.sales_grid.TabIndex = 6;
            this.sales_grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sales_grid_CellContentClick);
            this.sales_grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.sales_grid_CellEndEdit);
            this.sales_grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.sales_grid_CellValueChanged);
            this.sales_grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.sales_grid_DataError);
            this.sales_grid.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.sales_grid_UserDeletedRow);
            this.sales_grid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.sales_grid_UserDeletingRow);
            // 
            // item_code_col
            // 
            this.item_code_col.HeaderText = "Code";
            this.item_code_col.Name = "item_code_col";
            this.item_code_col.ReadOnly = true;
            // 
            // description_col
            // 
            this.description_col.HeaderText = "Description";
            this.description_col.Name = "description_col";
            this.description_col.ReadOnly = true;
            this.description_col.Width = 250;
            // 
            // qty_col
            // 
            this.qty_col.FillWeight = 70F;
            this.qty_col.HeaderText = "Qty.";
            this.qty_col.Name = "qty_col";
            this.qty_col.ReadOnly = true;
            this.qty_col.Width = 70;
            // 
            // price_type_col
            // 
            this.price_type_col.HeaderText = "Price Type";
            this.price_type_col.Name = "price_type_col";
            this.price_type_col.ReadOnly = true;
            // 
            // price_col
            // 
            this.price_col.FillWeight = 90F;
            this.price_col.HeaderText = "Price";
            this.price_col.Name = "price_col";
            this.price_col.ReadOnly = true;
            this.price_col.Width = 90;
            // 
            // disc_type_col
            // 
            this.disc_type_col.HeaderText = "Disc. Type";
            this.disc_type_col.Items.AddRange(new object[] {
            "%"});
            this.disc_type_col.Name = "disc_type_col";
            this.disc_type_col.ReadOnly = true;
            // 
            // disc_col
            // 
            this.disc_col.FillWeight = 70F;
            this.disc_col.HeaderText = "Unit Disc";
            this.disc_col.Name = "disc_col";
            this.disc_col.ReadOnly = true;
            this.disc_col.Width = 70;
            // 
            // net_amount_col
            // 
            this.net_amount_col.HeaderText = "Net Amount";
            this.net_amount_col.Name = "net_amount_col";
            this.net_amount_col.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(765, 256);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Discount on Whole :";
            // 
            // disc_on_whole_tbx
            // 
            this.disc_on_whole_tbx.Enabled = false;
            this.disc_on_whole_tbx.Location = new System.Drawing.Point(874, 254);
            this.disc_on_whole_tbx.Margin = new System.Windows.Forms.Padding(2);
            this.disc_on_whole_tbx.Name = "disc_on_whole_tbx";
            this.disc_on_whole_tbx.Size = new System.Drawing.Size(34, 20);
            this.disc_on_whole_tbx.TabIndex = 8;
            this.disc_on_whole_tbx.Text = "0";
            this.disc_on_whole_tbx.Click += new System.EventHandler(this.disc_on_whole_tbx_Click);
            this.disc_on_whole_tbx.TextChanged += new System.EventHandler(this.disc_on_whole_tbx_TextChanged);
            this.disc_on_whole_tbx.Leave += new System.EventHandler(this.disc_on_whole_tbx_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(911, 257);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "%";
            // 
            // line_separator_lbl_2
            // 
            this.line_separator_lbl_2.AutoSize = true;
            this.line_separator_lbl_2.Location = new System.Drawing.Point(7, 283);
            this.line_separator_lbl_2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.line_separator_lbl_2.Name = "line_separator_lbl_2";
            this.line_separator_lbl_2.Size = new System.Drawing.Size(0, 13);
            this.line_separator_lbl_2.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label18.Location = new System.Drawing.Point(184, 535);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 13);
            this.label18.TabIndex = 123;
            this.label18.Text = "Change  :";
            // 
            // change_amt_tbx
            // 
            this.change_amt_tbx.Location = new System.Drawing.Point(260, 531);
            this.change_amt_tbx.Name = "change_amt_tbx";
            this.change_amt_tbx.ReadOnly = true;
            this.change_amt_tbx.Size = new System.Drawing.Size(70, 20);
            this.change_amt_tbx.TabIndex = 122;
            this.change_amt_tbx.Text = "0.00";
            this.change_amt_tbx.Click += new System.EventHandler(this.change_amt_tbx_Click);
            // 
            // paid_amt_tbx
            // 
            this.paid_amt_tbx.Enabled = false;
            this.paid_amt_tbx.Location = new System.Drawing.Point(110, 531);
            this.paid_amt_tbx.Name = "paid_amt_tbx";
            this.paid_amt_tbx.Size = new System.Drawing.Size(70, 20);
            this.paid_amt_tbx.TabIndex = 121;
            this.paid_amt_tbx.Text = "0.00";
            this.paid_amt_tbx.Click += new System.EventHandler(this.paid_amt_tbx_Click);
            this.paid_amt_tbx.Leave += new System.EventHandler(this.paid_amt_tbx_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label17.Location = new System.Drawing.Point(13, 536);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 13);
            this.label17.TabIndex = 120;
            this.label17.Text = "Amount Paid :";
            // 
            // credit_deadline_dt
            // 
            this.credit_deadline_dt.Enabled = false;
            this.credit_deadline_dt.Location = new System.Drawing.Point(110, 502);
            this.credit_deadline_dt.Name = "credit_deadline_dt";
            this.credit_deadline_dt.Size = new System.Drawing.Size(219, 20);
            this.credit_deadline_dt.TabIndex = 118;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(10, 509);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 13);
            this.label12.TabIndex = 119;
            this.label12.Text = "Credit Deadline:";
            // 
            // sales_value
            // 
            this.sales_value.Enabled = false;
            this.sales_value.Location = new System.Drawing.Point(110, 384);
            this.sales_value.Name = "sales_value";
            this.sales_value.Size = new System.Drawing.Size(219, 20);
            this.sales_value.TabIndex = 109;
            this.sales_value.Click += new System.EventHandler(this.amount_Click);
            // 
            // amount_lbl
            // 
            this.amount_lbl.AutoSize = true;
            this.amount_lbl.BackColor = System.Drawing.Color.White;
            this.amount_lbl.ForeColor = System.Drawing.Color.DodgerBlue;
            this.amount_lbl.Location = new System.Drawing.Point(10, 391);
            this.amount_lbl.Name = "amount_lbl";
            this.amount_lbl.Size = new System.Drawing.Size(46, 13);
            this.amount_lbl.TabIndex = 117;
            this.amount_lbl.Text = "Amount:";
            // 
            // sales_date
            // 
            this.sales_date.Enabled = false;
            this.sales_date.Location = new System.Drawing.Point(110, 476);
            this.sales_date.Name = "sales_date";
            this.sales_date.Size = new System.Drawing.Size(219, 20);
            this.sales_date.TabIndex = 111;
            this.sales_date.ValueChanged += new System.EventHandler(this.sales_date_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label8.Location = new System.Drawing.Point(10, 480);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 116;
            this.label8.Text = "Sales Date:";
            // 
            // sales_type
            // 
            this.sales_type.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sales_type.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.sales_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sales_type.FormattingEnabled = true;
            this.sales_type.Items.AddRange(new object[] {
            "Direct Sales",
            "Sales Agent"});
            this.sales_type.Location = new System.Drawing.Point(110, 410);
            this.sales_type.Name = "sales_type";
            this.sales_type.Size = new System.Drawing.Size(219, 21);
            this.sales_type.TabIndex = 110;
            this.sales_type.SelectedIndexChanged += new System.EventHandler(this.sales_type_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(10, 416);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 115;
            this.label9.Text = "Sales Type:";
            // 
            // reference_no
            // 
            this.reference_no.Enabled = false;
            this.reference_no.Location = new System.Drawing.Point(110, 354);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new System.Drawing.Size(219, 20);
            this.reference_no.TabIndex = 108;
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.White;
            this.reference_lbl.ForeColor = System.Drawing.Color.DodgerBlue;
            this.reference_lbl.Location = new System.Drawing.Point(10, 361);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(77, 13);
            this.reference_lbl.TabIndex = 114;
            this.reference_lbl.Text = "Reference No:";
            // 
            // payment_type
            // 
            this.payment_type.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.payment_type.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.payment_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_type.FormattingEnabled = true;
            this.payment_type.Items.AddRange(new object[] {
            "Credit",
            "Cash",
            "Cheque"});
            this.payment_type.Location = new System.Drawing.Point(110, 327);
            this.payment_type.Name = "payment_type";
            this.payment_type.Size = new System.Drawing.Size(219, 21);
            this.payment_type.TabIndex = 107;
            this.payment_type.SelectedIndexChanged += new System.EventHandler(this.payment_type_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(10, 334);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 113;
            this.label10.Text = "Payment Type:";
            // 
            // customer_name
            // 
            this.customer_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.customer_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.customer_name.Enabled = false;
            this.customer_name.FormattingEnabled = true;
            this.customer_name.Location = new System.Drawing.Point(110, 300);
            this.customer_name.Name = "customer_name";
            this.customer_name.Size = new System.Drawing.Size(219, 21);
            this.customer_name.TabIndex = 106;
            this.customer_name.SelectedIndexChanged += new System.EventHandler(this.customer_name_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(10, 307);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 13);
            this.label11.TabIndex = 112;
            this.label11.Text = "Customer Name:";
            // 
            // cheque_due_date
            // 
            this.cheque_due_date.Enabled = false;
            this.cheque_due_date.Location = new System.Drawing.Point(506, 361);
            this.cheque_due_date.Name = "cheque_due_date";
            this.cheque_due_date.Size = new System.Drawing.Size(203, 20);
            this.cheque_due_date.TabIndex = 133;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label14.Location = new System.Drawing.Point(405, 365);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 134;
            this.label14.Text = "Cheque Due:";
            // 
            // vat_option
            // 
            this.vat_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vat_option.Enabled = false;
            this.vat_option.FormattingEnabled = true;
            this.vat_option.Items.AddRange(new object[] {
            "Exempt VAT",
            "Apply VAT"});
            this.vat_option.Location = new System.Drawing.Point(506, 391);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new System.Drawing.Size(205, 21);
            this.vat_option.TabIndex = 132;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label16.Location = new System.Drawing.Point(406, 393);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 131;
            this.label16.Text = "VAT:";
            // 
            // sales_agent
            // 
            this.sales_agent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sales_agent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.sales_agent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sales_agent.FormattingEnabled = true;
            this.sales_agent.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.sales_agent.Location = new System.Drawing.Point(110, 443);
            this.sales_agent.Name = "sales_agent";
            this.sales_agent.Size = new System.Drawing.Size(219, 21);
            this.sales_agent.TabIndex = 127;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label13.Location = new System.Drawing.Point(10, 452);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 130;
            this.label13.Text = "Sales Agent:";
            // 
            // bank_name
            // 
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.bank_name.Location = new System.Drawing.Point(507, 332);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(203, 21);
            this.bank_name.TabIndex = 126;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(406, 340);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 13);
            this.label15.TabIndex = 129;
            this.label15.Text = "Bank Name:";
            // 
            // debt_btn
            // 
            this.debt_btn.Location = new System.Drawing.Point(578, 302);
            this.debt_btn.Name = "debt_btn";
            this.debt_btn.Size = new System.Drawing.Size(132, 23);
            this.debt_btn.TabIndex = 125;
            this.debt_btn.Text = "Show Alc History";
            this.debt_btn.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label19.Location = new System.Drawing.Point(406, 306);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 13);
            this.label19.TabIndex = 128;
            this.label19.Text = "A/c Balance:";
            // 
            // balance
            // 
            this.balance.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.balance.Enabled = false;
            this.balance.Location = new System.Drawing.Point(507, 303);
            this.balance.Name = "balance";
            this.balance.ReadOnly = true;
            this.balance.Size = new System.Drawing.Size(61, 20);
            this.balance.TabIndex = 124;
            this.balance.TextChanged += new System.EventHandler(this.balance_TextChanged);
            // 
            // weigh_bill_chx
            // 
            this.weigh_bill_chx.AutoSize = true;
            this.weigh_bill_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.weigh_bill_chx.Location = new System.Drawing.Point(507, 527);
            this.weigh_bill_chx.Name = "weigh_bill_chx";
            this.weigh_bill_chx.Size = new System.Drawing.Size(100, 17);
            this.weigh_bill_chx.TabIndex = 136;
            this.weigh_bill_chx.Text = "Print WAY BILL";
            this.weigh_bill_chx.UseVisualStyleBackColor = true;
            this.weigh_bill_chx.Visible = false;
            // 
            // invoice_chx
            // 
            this.invoice_chx.AutoSize = true;
            this.invoice_chx.Enabled = false;
            this.invoice_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.invoice_chx.Location = new System.Drawing.Point(506, 502);
            this.invoice_chx.Name = "invoice_chx";
            this.invoice_chx.Size = new System.Drawing.Size(85, 17);
            this.invoice_chx.TabIndex = 135;
            this.invoice_chx.Text = "Print Invoice";
            this.invoice_chx.UseVisualStyleBackColor = true;
            this.invoice_chx.Visible = false;
            this.invoice_chx.CheckedChanged += new System.EventHandler(this.invoice_chx_CheckedChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(9, 565);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0, 13);
            this.label20.TabIndex = 137;
            // 
            // reverse_btn
            // 
            this.reverse_btn.Enabled = false;
            this.reverse_btn.Location = new System.Drawing.Point(805, 587);
            this.reverse_btn.Margin = new System.Windows.Forms.Padding(2);
            this.reverse_btn.Name = "reverse_btn";
            this.reverse_btn.Size = new System.Drawing.Size(77, 28);
            this.reverse_btn.TabIndex = 138;
            this.reverse_btn.Text = "Reverse Sale";
            this.reverse_btn.UseVisualStyleBackColor = true;
            this.reverse_btn.Click += new System.EventHandler(this.sell_btn_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.White;
            this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label21.Location = new System.Drawing.Point(406, 451);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(87, 13);
            this.label21.TabIndex = 140;
            this.label21.Text = "Customer Detail :";
            // 
            // customer_detail_tbx
            // 
            this.customer_detail_tbx.Enabled = false;
            this.customer_detail_tbx.Location = new System.Drawing.Point(506, 448);
            this.customer_detail_tbx.Name = "customer_detail_tbx";
            this.customer_detail_tbx.Size = new System.Drawing.Size(203, 20);
            this.customer_detail_tbx.TabIndex = 141;
            this.customer_detail_tbx.Click += new System.EventHandler(this.customer_detail_tbx_Click);
            // 
            // invoice_no_tbx
            // 
            this.invoice_no_tbx.Location = new System.Drawing.Point(507, 476);
            this.invoice_no_tbx.Name = "invoice_no_tbx";
            this.invoice_no_tbx.ReadOnly = true;
            this.invoice_no_tbx.Size = new System.Drawing.Size(202, 20);
            this.invoice_no_tbx.TabIndex = 143;
            this.invoice_no_tbx.TextChanged += new System.EventHandler(this.transaction_id_tbx_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(405, 480);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 142;
            this.label7.Text = "Invoice Number :";
            // 
            // net_discount_tbx
            // 
            this.net_discount_tbx.Location = new System.Drawing.Point(505, 422);
            this.net_discount_tbx.Name = "net_discount_tbx";
            this.net_discount_tbx.ReadOnly = true;
            this.net_discount_tbx.Size = new System.Drawing.Size(204, 20);
            this.net_discount_tbx.TabIndex = 145;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.White;
            this.label22.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label22.Location = new System.Drawing.Point(405, 425);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 13);
            this.label22.TabIndex = 144;
            this.label22.Text = "Net Discount :";
            // 
            // invoice_no_comb
            // 
            this.invoice_no_comb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.invoice_no_comb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.invoice_no_comb.FormattingEnabled = true;
            this.invoice_no_comb.Location = new System.Drawing.Point(186, 28);
            this.invoice_no_comb.Margin = new System.Windows.Forms.Padding(2);
            this.invoice_no_comb.Name = "invoice_no_comb";
            this.invoice_no_comb.Size = new System.Drawing.Size(195, 21);
            this.invoice_no_comb.TabIndex = 0;
            this.invoice_no_comb.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.invoice_no_comb_PreviewKeyDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(388, 26);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 22);
            this.button1.TabIndex = 1;
            this.button1.Text = "Display Transaction";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pirnt_invoice_btn
            // 
            this.pirnt_invoice_btn.Enabled = false;
            this.pirnt_invoice_btn.Location = new System.Drawing.Point(711, 587);
            this.pirnt_invoice_btn.Margin = new System.Windows.Forms.Padding(2);
            this.pirnt_invoice_btn.Name = "pirnt_invoice_btn";
            this.pirnt_invoice_btn.Size = new System.Drawing.Size(77, 28);
            this.pirnt_invoice_btn.TabIndex = 146;
            this.pirnt_invoice_btn.Text = "Print Invoice";
            this.pirnt_invoice_btn.UseVisualStyleBackColor = true;
            this.pirnt_invoice_btn.Click += new System.EventHandler(this.pirnt_invoice_btn_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(525, 32);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(91, 13);
            this.linkLabel1.TabIndex = 147;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "search for invoice";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // reverse_sales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1009, 609);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.pirnt_invoice_btn);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.invoice_no_comb);
            this.Controls.Add(this.net_discount_tbx);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.invoice_no_tbx);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.customer_detail_tbx);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.reverse_btn);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.weigh_bill_chx);
            this.Controls.Add(this.invoice_chx);
            this.Controls.Add(this.cheque_due_date);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.vat_option);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.sales_agent);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.debt_btn);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.balance);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.change_amt_tbx);
            this.Controls.Add(this.paid_amt_tbx);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.credit_deadline_dt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.sales_value);
            this.Controls.Add(this.amount_lbl);
            this.Controls.Add(this.sales_date);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sales_type);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.reference_no);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.payment_type);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.customer_name);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.line_separator_lbl_2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.disc_on_whole_tbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.sales_grid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.line_separator_lbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "reverse_sales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reverse Sales Form";
            this.Load += new System.EventHandler(this.sell_by_barcode_frm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sell_by_barcode_frm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.sales_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
