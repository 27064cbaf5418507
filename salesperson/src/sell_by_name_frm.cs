/*
 * Provides the name-only sell screen and the static helpers that record a sale. The constructor
 * hides the barcode row and ties the paid amount to the sales value, and Load reads the receipt
 * layout into dbase.receiptType. processSales checks the grid, the payment and the debt ceiling,
 * then builds every insert and update into one list and hands it to db.general_trans_commands.
 * After that it prints, resets the form and reloads StockState, CustomerBalance and CreditInfo,
 * with addDebt, setCompanyParameters and printReceipt doing parts of that work. The helpers read
 * the Codes, StockState, CustomerBalance, DebtCeil and CompanyInfo tables of the DataSet the
 * caller passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The sell screen where items are added by name: sell_item_frm without its barcode row. Its
    /// statics hold the selling rules that the other sell forms (sell_item_frm,
    /// sell_by_barcode_frm, sell_by_item_code) and reverse_sales share.
    /// </summary>
    public class sell_by_name_frm : sell_item_frm
    {
        /// <summary>
        /// "Unit Discount" or "Flat Discount", from the codes row 'discount type' (0 unit, 1 flat).
        /// </summary>
        public static string discountType = "Unit Discount";

        /// <summary>
        /// The barcode row of sell_item_frm: hidden here, shown again by sell_by_barcode_frm.
        /// </summary>
        protected static readonly string[] barcodeRow = { "label2", "qty_tbx", "label3", "barcode_tbx", "add_item_btn" };

        public sell_by_name_frm()
        {
            // The controls are hidden, not removed, so sell_by_item_code can still copy their
            // bounds.
            foreach (string name in barcodeRow)
                Controls[name].Visible = false;
            // Mono draws no text on a button too short for it: the name row's Add and the "+" as
            // tall as the barcode row's Add.
            Controls["button1"].Height = Controls["add_customer_btn"].Height = Controls["add_item_btn"].Height;
            // After sell_item_frm's Load: the receipt layout chosen in the sales options.
            this.Load += new EventHandler(this.sell_by_name_frm_Load);
            // The base form's sales_value box is found by name, so the handler runs on every
            // change to the total, however that change is made.
            Controls["sales_value"].TextChanged += new EventHandler(this.sales_value_TextChanged);
        }

        /// <summary>
        /// Unless the sale is on credit, the amount paid follows the sales value, for a named
        /// customer too (sell_item_frm fills it for retail customers only).
        /// </summary>
        private void sales_value_TextChanged(object sender, EventArgs e)
        {
            // On credit, processSales treats the tendered amount as 0, so the paid box is left as
            // it is.
            if (Controls["payment_type"].Text.Trim() != "Credit")
            {
                Controls["paid_amt_tbx"].Text = Controls["sales_value"].Text;
                set_change_amt();
            }
        }

        private void sell_by_name_frm_Load(object sender, EventArgs e)
        {
            dbase db = new dbase();
            // With no such row, dbase.receiptType keeps its value. Because it is static, the
            // choice also holds for other forms that print through printReceipt.
            foreach (object receiptType in db.return_query_result("select last_id from codes where code_id='receipt type'"))
                dbase.receiptType = int.Parse(receiptType.ToString());
        }

        /// <summary>
        /// Ticks and enables the box when the codes row named optionName holds 1; otherwise the box
        /// is cleared and disabled.
        /// </summary>
        public static void enableOrDisableCheckBox(CheckBox chk, string optionName, DataSet dset)
        {
            bool isOn = false;
            foreach (DataRow dRow in dset.Tables["Codes"].Rows)
            {
                // The first row whose code_id equals optionName, ignoring case and surrounding
                // spaces, decides the state; for example, "Print Invoice " matches "print
                // invoice".
                if (dRow["code_id"].ToString().Trim().ToLower() == optionName.Trim().ToLower())
                {
                    isOn = dRow["last_id"].ToString().Trim() == "1";
                    break;
                }
            }
            chk.Checked = isOn;
            chk.Enabled = isOn;
        }

        /// <summary>
        /// Reads the codes row 'discount type' into discountType and titles the discount column.
        /// </summary>
        public static void set_discount_type(DataSet dset, DataGridViewTextBoxColumn disc_col)
        {
            // Reset first, so a missing row, or any value other than 1, gives Unit Discount even
            // if an earlier call set Flat.
            discountType = "Unit Discount";
            foreach (DataRow dRow in dset.Tables["Codes"].Rows)
            {
                if (dRow["code_id"].ToString().Trim().ToLower() == "discount type")
                {
                    if (dRow["last_id"].ToString().Trim() == "1")
                        discountType = "Flat Discount";
                    break;
                }
            }
            if (discountType == "Flat Discount")
                disc_col.HeaderText = "Flat Disc";
            else
                disc_col.HeaderText = "Unit Disc";
        }

        /// <summary>
        /// "Cash" gives the retail price, any other price type the credit wholesale price. No
        /// matching item gives 0.
        /// </summary>
        public static double get_price(string itemName, string priceType, DataSet dset)
        {
            double the_price = 0;
            foreach (DataRow dRow in dset.Tables["StockState"].Rows)
            {
                if (dRow["item_name"].ToString().Trim() == itemName.Trim())
                {
                    // The price type is compared ignoring case and spaces, and the first stock row
                    // with the same trimmed item name decides the price.
                    if (priceType.Trim().ToLower() == "cash")
                        the_price = double.Parse(dRow["retail_price"].ToString());
                    else
                        the_price = double.Parse(dRow["whls_price_credit"].ToString());
                    break;
                }
            }
            return the_price;
        }

        /// <summary>
        /// Records the sale on the grid in one batch: the sale and its lines, the stock taken out,
        /// and the cash book, the bank book or the customer's books by payment type. Retail
        /// customers pay in full by cash or cheque; a named customer who pays less owes the rest.
        /// On success the receipt and the way bill are printed when ticked and the form is reset
        /// for the next invoice.
        /// </summary>
        public static void processSales(DataGridView sales_grid, TextBox disc_on_whole_tbx, ComboBox payment_type, TextBox paid_amt_tbx, TextBox sales_value,
            ComboBox customer_name, TextBox customer_detail_tbx, TextBox reference_no, TextBox invoice_no_tbx, TextBox net_discount_tbx,
            ComboBox sales_type, ComboBox sales_agent, ComboBox bank_name, DateTimePicker sales_date, TextBox change_amt_tbx,
            drugs_dataset rdset, receiptDset rdsetPos, DataSet dset, DateTimePicker credit_deadline_dt, CheckBox invoice_chx, TextBox balance,
            ref int lastRowId, bool weighBill, decimal extra)
        {
            try
            {
                // The first pass counts usable lines and checks stock before anything is built, so
                // a short item stops the sale before any command exists.
                int lines = 0;
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    // A row needs both an item code and a quantity. Every grid loop in this class
                    // uses the same test, so the lines checked, saved, printed and billed are the
                    // same rows.
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() == ""
                        || dRow.Cells["qty_col"].EditedFormattedValue.ToString().Trim() == "")
                        continue;
                    lines++;
                    string itemName = dRow.Cells["description_col"].EditedFormattedValue.ToString();
                    double qty = double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString());
                    foreach (DataRow stockRow in dset.Tables["StockState"].Rows)
                    {
                        if (stockRow["item_name"].ToString().Trim() == itemName.Trim())
                        {
                            // An item with 3 in StockState and 5 on the grid stops the sale here.
                            // An item with no StockState row is not checked.
                            if (qty > double.Parse(stockRow["quantity"].ToString()))
                            {
                                dbase.msg("Quantity of [" + itemName + "] is more than the " + stockRow["quantity"].ToString() + " in stock.", "Insufficient Stock", 2);
                                return;
                            }
                            break;
                        }
                    }
                }
                if (lines == 0)
                {
                    dbase.msg("Add items to the sales grid to continue.", "No Item", 2);
                    return;
                }

                bool isCustomer = false;
                double customerBalance = 0;
                foreach (DataRow dRow in dset.Tables["CustomerBalance"].Rows)
                {
                    // The name must be in CustomerBalance, which holds active customers, and must
                    // not be "Retail Customers". A balance that cannot be read counts as 0.
                    if (dRow["customer_name"].ToString() == customer_name.Text && customer_name.Text != "Retail Customers")
                    {
                        isCustomer = true;
                        double.TryParse(dRow["account_balance"].ToString(), out customerBalance);
                        break;
                    }
                }

                string payType = payment_type.Text.Trim();
                double grand = double.Parse(sales_value.Text);
                // A credit sale or a blank paid box gives 0 tendered.
                double tendered = payType == "Credit" || paid_amt_tbx.Text.Trim() == "" ? 0 : double.Parse(paid_amt_tbx.Text);
                // Anyone not found as a customer, including a typed name that is absent from
                // CustomerBalance, must pay the whole value now.
                if (!isCustomer && (payType == "Credit" || tendered < grand))
                {
                    dbase.msg("Retail customers pay the full 'Sales Value' by cash or cheque; select a customer for credit.", "Invalid Operation", 2);
                    return;
                }
                if (payType == "Cheque" && bank_name.Text.Trim() == "")
                {
                    dbase.msg("Select [Bank Name] for cheque sales.", "Invalid Input", 2);
                    return;
                }
                if (sales_type.Text == "Sales Agent" && sales_agent.Text.Trim() == "")
                {
                    dbase.msg("Select [Sales Agent] to continue.", "Invalid Input", 2);
                    return;
                }

                // What the customer keeps: the whole value on credit, the unpaid part otherwise.
                double debt = payType == "Credit" ? grand : Math.Max(0, grand - tendered);
                // Example: a grand value of 1000 with 700 tendered gives debt 300, paid 700 and
                // change 0. With 1200 tendered it gives debt 0, paid 1000 and change 200. On
                // credit the debt is 1000, and paid and change are 0.
                double paid = payType == "Credit" ? 0 : Math.Min(tendered, grand);
                double change = payType == "Credit" ? 0 : Math.Max(0, tendered - grand);

                // Checked only when there is new debt and a DebtCeil row exists, and a ceiling of
                // 0 or one that cannot be read sets no limit. A balance of 4500 plus a debt of 800
                // makes 5300, which a ceiling of 5000 refuses.
                if (debt > 0 && dset.Tables.Contains("DebtCeil") && dset.Tables["DebtCeil"].Rows.Count > 0)
                {
                    double ceil = 0;
                    double.TryParse(dset.Tables["DebtCeil"].Rows[0]["current_ceil"].ToString(), out ceil);
                    if (ceil > 0 && customerBalance + debt > ceil)
                    {
                        dbase.msg("This sale takes the debt of [" + customer_name.Text + "] to " + (customerBalance + debt).ToString() + ", above the debt ceiling of " + ceil.ToString() + ".", "Debt Ceiling", 2);
                        return;
                    }
                }

                dbase db = new dbase();
                // The next id is last_id plus one. The counter row is written back by a command at
                // the end of the same list.
                int salesId = int.Parse(db.return_query_result("select last_id from sales_id")[0].ToString()) + 1;
                string invoiceNo = invoice_no_tbx.Text.Trim();
                // Dates go to the database as yyyy/MM/dd. trans_date is the picked date, while
                // record_date is today.
                string transDate = sales_date.Value.Date.ToString("yyyy/MM/dd");
                List<OleDbCommand> comms = new List<OleDbCommand>();

                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,vat,discount,grand_cost,sales_type,agent_name,bank_name,trans_date,record_date,sales_id,recorded_by,discount_on_whole_rate,retail_customer_detail,invoice_no,cr_or_dr,customer_paid_amt,change)values(@cname,@ptype,@ref,@paid,@total,@vat,@disc,@grand,@stype,@agent,@bank,@tdate,@rdate,@sid,@rby,@wrate,@detail,@inv,@crdr,@tendered,@chng)";
                cmd.Parameters.AddWithValue("@cname", customer_name.Text);
                cmd.Parameters.AddWithValue("@ptype", payType);
                cmd.Parameters.AddWithValue("@ref", reference_no.Text);
                cmd.Parameters.AddWithValue("@paid", paid);
                // total_cost is the value before discount: a grand value of 950 with a net
                // discount of 50 stores 1000.
                cmd.Parameters.AddWithValue("@total", grand + double.Parse(net_discount_tbx.Text));
                cmd.Parameters.AddWithValue("@vat", 0);
                cmd.Parameters.AddWithValue("@disc", double.Parse(net_discount_tbx.Text));
                cmd.Parameters.AddWithValue("@grand", grand);
                cmd.Parameters.AddWithValue("@stype", sales_type.Text);
                cmd.Parameters.AddWithValue("@agent", sales_agent.Text);
                cmd.Parameters.AddWithValue("@bank", payType == "Cheque" ? bank_name.Text : "");
                cmd.Parameters.AddWithValue("@tdate", transDate);
                cmd.Parameters.AddWithValue("@rdate", DateTime.Now.Date.ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@sid", salesId);
                cmd.Parameters.AddWithValue("@rby", dbase.user_fname);
                // A blank whole-invoice discount rate is stored as 0.
                cmd.Parameters.AddWithValue("@wrate", disc_on_whole_tbx.Text.Trim() == "" ? "0" : disc_on_whole_tbx.Text);
                cmd.Parameters.AddWithValue("@detail", customer_detail_tbx.Text);
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                cmd.Parameters.AddWithValue("@crdr", "DR");
                cmd.Parameters.AddWithValue("@tendered", tendered);
                cmd.Parameters.AddWithValue("@chng", change);
                comms.Add(cmd);

                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() == ""
                        || dRow.Cells["qty_col"].EditedFormattedValue.ToString().Trim() == "")
                        continue;
                    string itemName = dRow.Cells["description_col"].EditedFormattedValue.ToString();
                    double qty = double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString());
                    double unitPrice = double.Parse(dRow.Cells["price_col"].EditedFormattedValue.ToString());
                    string discValue = dRow.Cells["disc_col"].EditedFormattedValue.ToString().Trim();

                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into customer_sales_details(sales_id,item_name,price_type,quantity,cost,disc_type,disc_value,net_cost,invoice_no,price)values(@sid,@iname,@ptype,@qty,@cost,@dtype,@dvalue,@net,@inv,@price)";
                    cmd.Parameters.AddWithValue("@sid", salesId);
                    cmd.Parameters.AddWithValue("@iname", itemName);
                    cmd.Parameters.AddWithValue("@ptype", dRow.Cells["price_type_col"].EditedFormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@qty", qty);
                    // cost is the gross line value, quantity times price. net_cost takes the
                    // grid's after-discount amount, which return inwards later reduces.
                    cmd.Parameters.AddWithValue("@cost", qty * unitPrice);
                    cmd.Parameters.AddWithValue("@dtype", dRow.Cells["disc_type_col"].EditedFormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@dvalue", discValue == "" ? "0" : discValue);
                    cmd.Parameters.AddWithValue("@net", double.Parse(dRow.Cells["net_amount_col"].EditedFormattedValue.ToString()));
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    cmd.Parameters.AddWithValue("@price", unitPrice);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    // Stock falls by the quantity sold.
                    cmd.CommandText = "update stock_track set quantity=quantity-@qty where item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@iname", itemName);
                    comms.Add(cmd);
                }

                // Only the paid part reaches the cash or bank book. A credit sale has nothing paid
                // and gets no money row, and neither does any other payment type.
                if (payType == "Cash" && paid > 0)
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,receipt_no,recorded_by,invoice_no)values(@tdate,@amount,'DR','Sales to Customers','Customer Sales',@ref,@rby,@inv)";
                    cmd.Parameters.AddWithValue("@tdate", transDate);
                    cmd.Parameters.AddWithValue("@amount", paid);
                    cmd.Parameters.AddWithValue("@ref", reference_no.Text);
                    cmd.Parameters.AddWithValue("@rby", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    comms.Add(cmd);
                    db.update_cash_balance(comms, DateTime.Now, paid.ToString(), "+");
                }
                else if (payType == "Cheque" && paid > 0)
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into bank_book(trans_date,amount,CR_or_DR,description,account_involved,cheque_no,recorded_by,bank_name,invoice_no)values(@tdate,@amount,'DR','Sales to Customers','Customer Sales',@chq,@rby,@bank,@inv)";
                    cmd.Parameters.AddWithValue("@tdate", transDate);
                    cmd.Parameters.AddWithValue("@amount", paid);
                    cmd.Parameters.AddWithValue("@chq", reference_no.Text);
                    cmd.Parameters.AddWithValue("@rby", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@bank", bank_name.Text);
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    comms.Add(cmd);
                    // A cheque is recorded in three places: the bank_book row, the bank balance
                    // through update_bank_balance, and the named bank's account_balance.
                    db.update_bank_balance(comms, DateTime.Now, paid.ToString(), "+");

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update bank_info set account_balance=account_balance+@amount where bank_name=@bank";
                    cmd.Parameters.AddWithValue("@amount", paid);
                    cmd.Parameters.AddWithValue("@bank", bank_name.Text);
                    comms.Add(cmd);
                }

                // Any unpaid amount becomes debt on this invoice, and the description tells a full
                // credit sale apart from a part-paid one.
                if (debt > 0)
                    addDebt(comms, customer_name.Text, transDate, payType == "Credit" ? "Credit sales to customer" : "Credit Sales", sales_agent.Text,
                        debt, invoiceNo, credit_deadline_dt.Value.Date.ToString("yyyy/MM/dd"));

                cmd = new OleDbCommand();
                cmd.CommandText = "update sales_id set last_id=@sid";
                cmd.Parameters.AddWithValue("@sid", salesId);
                comms.Add(cmd);

                // On failure the grid and boxes are left as they were, so the sale can be
                // corrected and saved again.
                if (!db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("System could not record the sale; make sure data provided is valid and try again.", "Failure", 0);
                    return;
                }
                dbase.msg("Sales successfully recorded.", "Success", 1);

                if (invoice_chx.Checked)
                {
                    foreach (DataGridViewRow dRow in sales_grid.Rows)
                    {
                        if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() == ""
                            || dRow.Cells["qty_col"].EditedFormattedValue.ToString().Trim() == "")
                            continue;
                        string net = dRow.Cells["net_amount_col"].EditedFormattedValue.ToString();
                        // Receipt rows follow the layout. Type 0 takes name, quantity, price and
                        // net; the others also take the discount, which is gross minus net, and
                        // the gross. A line of 2 at 50 with a net of 90 gives a gross of 100 and a
                        // discount of 10.
                        if (dbase.receiptType == 0)
                        {
                            rdsetPos.receiptTable.Rows.Add(new object[] { dRow.Cells["description_col"].EditedFormattedValue.ToString(),
                                dRow.Cells["qty_col"].EditedFormattedValue.ToString(), dRow.Cells["price_col"].EditedFormattedValue.ToString(), net });
                        }
                        else
                        {
                            double gross = double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString()) * double.Parse(dRow.Cells["price_col"].EditedFormattedValue.ToString());
                            rdset.drugs_dt.Rows.Add(new object[] { dRow.Cells["description_col"].EditedFormattedValue.ToString(),
                                dRow.Cells["qty_col"].EditedFormattedValue.ToString(), gross - double.Parse(net), net,
                                dRow.Cells["price_col"].EditedFormattedValue.ToString(), gross });
                        }
                    }
                    // Change and the tendered amount are passed as text, and received-by and
                    // paid-by are left empty.
                    printReceipt(sales_grid, dset, customer_name.Text, invoiceNo, customer_detail_tbx.Text, "", change.ToString(), sales_agent.Text, sales_type.Text, "",
                        transDate, payType, tendered.ToString(), dbase.receiptType == 0 ? (DataSet)rdsetPos : rdset, net_discount_tbx.Text);
                    // Both receipt tables are emptied after printing, so the next receipt starts
                    // with none of this sale's rows.
                    rdset.drugs_dt.Rows.Clear();
                    rdsetPos.receiptTable.Rows.Clear();
                }

                if (weighBill)
                {
                    // The weigh bill fills its own new dataset, so it does not depend on the
                    // receipt tables that were just cleared.
                    drugs_dataset billData = new drugs_dataset();
                    foreach (DataGridViewRow dRow in sales_grid.Rows)
                    {
                        if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() == ""
                            || dRow.Cells["qty_col"].EditedFormattedValue.ToString().Trim() == "")
                            continue;
                        double gross = double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString()) * double.Parse(dRow.Cells["price_col"].EditedFormattedValue.ToString());
                        string net = dRow.Cells["net_amount_col"].EditedFormattedValue.ToString();
                        billData.drugs_dt.Rows.Add(new object[] { dRow.Cells["description_col"].EditedFormattedValue.ToString(),
                            dRow.Cells["qty_col"].EditedFormattedValue.ToString(), gross - double.Parse(net), net,
                            dRow.Cells["price_col"].EditedFormattedValue.ToString(), gross });
                    }
                    // The bill gets the company details, the paid and grand amounts and the
                    // invoice number, and is shown modally before the form resets.
                    weigh_bill_frm bill = new weigh_bill_frm();
                    bill.weigh_bill_code1.SetDataSource(billData);
                    setCompanyParameters(bill.weigh_bill_code1, dset);
                    bill.weigh_bill_code1.SetParameterValue("amount_paid", paid.ToString());
                    bill.weigh_bill_code1.SetParameterValue("grand_cost", grand.ToString());
                    bill.weigh_bill_code1.SetParameterValue("received_by", "");
                    bill.weigh_bill_code1.SetParameterValue("payment_for", "Invoice No. " + invoiceNo);
                    bill.weigh_bill_code1.SetParameterValue("invoice_no", invoiceNo);
                    bill.weigh_bill_code1.SetParameterValue("payment_date", sales_date.Value.Date.ToString("dd/MM/yyyy"));
                    bill.weigh_bill_code1.SetParameterValue("paid_by", "");
                    bill.weigh_bill_code1.SetParameterValue("customer_name", customer_name.Text);
                    // A blank agent prints as Direct Sales.
                    bill.weigh_bill_code1.SetParameterValue("agent_name", sales_agent.Text.Trim() == "" ? "Direct Sales" : sales_agent.Text);
                    bill.weigh_bill_code1.SetParameterValue("supervisor", dbase.user_fname);
                    bill.ShowDialog();
                }

                sales_grid.Rows.Clear();
                // lastRowId is the caller's counter, passed by ref, and it is set back to 0 along
                // with the emptied grid.
                lastRowId = 0;
                sales_value.Text = "0";
                net_discount_tbx.Text = "0";
                paid_amt_tbx.Text = "0.00";
                change_amt_tbx.Text = "0.00";
                disc_on_whole_tbx.Text = "0";
                invoice_no_tbx.Text = db.getInoiceNo();
                // For cash and cheque sales, the reference number starts as the new invoice
                // number. After a credit sale it keeps its old text.
                if (payType != "Credit")
                    reference_no.Text = invoice_no_tbx.Text;

                // StockState, CustomerBalance and CreditInfo are read again, so the next sale
                // checks stock and balances as they stand after this one.
                db.moveData("select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code", "StockState", dset);
                db.moveData("select customer_name,account_balance,telephone_no,mobile_no,current_address from customers where state='active' order by customer_name", "CustomerBalance", dset);
                db.moveData("select customer_name,invoice_no,initial_credit,debt_balance,due_date from credit_info where debt_balance>0", "CreditInfo", dset);
                // The balance box is refreshed only for a named customer.
                if (isCustomer)
                {
                    foreach (DataRow dRow in dset.Tables["CustomerBalance"].Rows)
                    {
                        if (dRow["customer_name"].ToString() == customer_name.Text)
                            balance.Text = dRow["account_balance"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a box or cell that does not parse as a number, is shown
                // as its message.
                dbase.msg(ex.Message, "Unexpected Error", 0);
            }
        }

        /// <summary>
        /// Makes amount the customer's debt on the invoice: a DR row in customers_book, the
        /// customer's account balance, and the credit_info row (due on dueDate, yyyy/MM/dd) that
        /// payments settle. processSales and sell_to_branch_frm record debts through it.
        /// </summary>
        public static void addDebt(List<OleDbCommand> comms, string customerName, string transDate, string description, string agentName,
            double amount, string invoiceNo, string dueDate)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Example: a debt of 300 adds a DR row of 300 and raises the customer's balance by
            // 300. It also opens a credit_info row with both initial_credit and debt_balance at
            // 300.
            cmd.CommandText = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount,invoice_no)values(@cname,@tdate,'DR',@desc,'Customer Sales',@rby,@agent,@amount,@inv)";
            cmd.Parameters.AddWithValue("@cname", customerName);
            cmd.Parameters.AddWithValue("@tdate", transDate);
            cmd.Parameters.AddWithValue("@desc", description);
            cmd.Parameters.AddWithValue("@rby", dbase.user_fname);
            cmd.Parameters.AddWithValue("@agent", agentName);
            cmd.Parameters.AddWithValue("@amount", amount);
            cmd.Parameters.AddWithValue("@inv", invoiceNo);
            comms.Add(cmd);

            cmd = new OleDbCommand();
            cmd.CommandText = "update customers set account_balance=account_balance+@amount where customer_name=@cname";
            cmd.Parameters.AddWithValue("@amount", amount);
            cmd.Parameters.AddWithValue("@cname", customerName);
            comms.Add(cmd);

            cmd = new OleDbCommand();
            cmd.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@cname,@inv,@credit,@due,@bal)";
            cmd.Parameters.AddWithValue("@cname", customerName);
            cmd.Parameters.AddWithValue("@inv", invoiceNo);
            cmd.Parameters.AddWithValue("@credit", amount);
            cmd.Parameters.AddWithValue("@due", dueDate);
            cmd.Parameters.AddWithValue("@bal", amount);
            comms.Add(cmd);
        }

        /// <summary>
        /// Company name, telephones, fax, e-mail, address and location from the CompanyInfo table.
        /// </summary>
        static void setCompanyParameters(CrystalDecisions.CrystalReports.Engine.ReportDocument rpt, DataSet dset)
        {
            // With no CompanyInfo row, a new detached row is used, and its empty fields print as
            // empty strings.
            DataRow comp = dset.Tables["CompanyInfo"].Rows.Count > 0 ? dset.Tables["CompanyInfo"].Rows[0] : dset.Tables["CompanyInfo"].NewRow();
            rpt.SetParameterValue("company_name", comp["company_name"].ToString());
            rpt.SetParameterValue("telephones", comp["telephones"].ToString());
            rpt.SetParameterValue("fax", comp["fax"].ToString());
            rpt.SetParameterValue("email_address", comp["email"].ToString());
            rpt.SetParameterValue("company_address", comp["address"].ToString());
            rpt.SetParameterValue("location", comp["location"].ToString());
        }

        /// <summary>
        /// Prints the receipt of dbase.receiptType: 0 the thermal ticket (receiptData is a
        /// receiptDset) straight to the printer, 1 the A4 receipt and 2 the A5 receipt (receiptData
        /// is a drugs_dataset) in their viewers. The grand cost is the grid's gross value less the
        /// net discount.
        /// </summary>
        public static void printReceipt(DataGridView sales_grid, DataSet dset, string customerName, string invoiceNo, string customerDetail, string receivedBy,
            string change, string agentName, string salesType, string paidBy, string transDate, string paymentType, string amountPaid,
            DataSet receiptData, string netDiscount)
        {
            try
            {
                // The gross value is summed over the same grid rows the sale used.
                double gross = 0;
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() != ""
                        && dRow.Cells["qty_col"].EditedFormattedValue.ToString().Trim() != "")
                        gross += double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString()) * double.Parse(dRow.Cells["price_col"].EditedFormattedValue.ToString());
                }
                double netDisc = 0;
                double.TryParse(netDiscount, out netDisc);
                // Example: a gross of 1000 with a net discount of "50" prints 950. Discount text
                // that is not a number counts as 0.
                string grandCost = Math.Round(gross - netDisc, 2).ToString();
                // transDate arrives as yyyy/MM/dd and is printed as dd/MM/yyyy.
                string paymentDate = DateTime.Parse(transDate).ToString("dd/MM/yyyy");
                string telephone = "", mobile = "", address = "";
                // Contact details come from CustomerBalance, and a name that is not found prints
                // them empty.
                foreach (DataRow dRow in dset.Tables["CustomerBalance"].Rows)
                {
                    if (dRow["customer_name"].ToString() == customerName)
                    {
                        telephone = dRow["telephone_no"].ToString();
                        mobile = dRow["mobile_no"].ToString();
                        address = dRow["current_address"].ToString();
                        break;
                    }
                }
                // A retail sale prints the typed customer detail as the name when one was given.
                if (customerName == "Retail Customers" && customerDetail.Trim() != "")
                    customerName = customerDetail;
                // With no agent, the sales type prints in the agent field.
                if (agentName.Trim() == "")
                    agentName = salesType;

                CrystalDecisions.CrystalReports.Engine.ReportDocument rpt;
                Form viewer = null;
                if (dbase.receiptType == 1)
                {
                    receipt_frm frm = new receipt_frm();
                    rpt = frm.CrystalReport11;
                    viewer = frm;
                }
                else if (dbase.receiptType == 2)
                {
                    A5receipt_frm frm = new A5receipt_frm();
                    rpt = frm.A5Receipt1;
                    viewer = frm;
                }
                else
                {
                    // Type 0, and any value other than 1 or 2, uses the ticket layout.
                    rpt = new pos_receipt();
                }

                rpt.SetDataSource(receiptData);
                setCompanyParameters(rpt, dset);
                rpt.SetParameterValue("invoice_no", invoiceNo);
                rpt.SetParameterValue("payment_date", paymentDate);
                rpt.SetParameterValue("customer_name", customerName);
                rpt.SetParameterValue("grand_cost", grandCost);
                rpt.SetParameterValue("received_by", receivedBy);
                rpt.SetParameterValue("payment_for", "Invoice No. " + invoiceNo);
                rpt.SetParameterValue("customer_telephone_no", telephone);
                rpt.SetParameterValue("customer_mobile_no", mobile);
                rpt.SetParameterValue("current_address", address);
                rpt.SetParameterValue("agent_name", agentName);
                rpt.SetParameterValue("supervisor", dbase.user_fname);
                rpt.SetParameterValue("payment_type", paymentType);
                // Only the ticket gets amount paid, change and discount, and it goes straight to
                // the printer with no viewer. The A4 and A5 forms are shown modally instead.
                if (viewer == null)
                {
                    rpt.SetParameterValue("amount_paid", amountPaid);
                    rpt.SetParameterValue("change", change);
                    rpt.SetParameterValue("discount", netDiscount);
                    rpt.PrintToPrinter(1, false, 0, 0);
                }
                else
                    viewer.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure while building or printing the receipt is shown as its message,
                // after the sale itself has already been recorded.
                dbase.msg(ex.Message, "Receipt", 0);
            }
        }
    }
}
