using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The sell screen: items are added by name into the sales grid, priced from StockState, and
    /// the sale is saved through processSales. Its statics hold the selling rules that the other
    /// sell forms (sell_item_frm, sell_by_barcode_frm, sell_by_item_code) and reverse_sales share.
    /// </summary>
    public class sell_by_name_frm : Form
    {
        /// <summary>
        /// "Unit Discount" or "Flat Discount", from the codes row 'discount type' (0 unit, 1 flat).
        /// </summary>
        public static string discountType = "Unit Discount";

        protected DataSet dset = new DataSet();
        protected string invoice_no = "";
        double price = 0;
        protected int lastRowId = 0;
        protected bool isNotFirstTime = false;
        drugs_dataset rdset = new drugs_dataset();
        receiptDset rdsetPos = new receiptDset();

        public sell_by_name_frm()
        {
            InitializeComponent();
            whole_disc_type_comb.SelectedIndexChanged += new EventHandler(whole_disc_type_comb_SelectedIndexChanged);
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
                int lines = 0;
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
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
                    if (dRow["customer_name"].ToString() == customer_name.Text && customer_name.Text != "Retail Customers")
                    {
                        isCustomer = true;
                        double.TryParse(dRow["account_balance"].ToString(), out customerBalance);
                        break;
                    }
                }

                string payType = payment_type.Text.Trim();
                double grand = double.Parse(sales_value.Text);
                double tendered = payType == "Credit" || paid_amt_tbx.Text.Trim() == "" ? 0 : double.Parse(paid_amt_tbx.Text);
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
                double paid = payType == "Credit" ? 0 : Math.Min(tendered, grand);
                double change = payType == "Credit" ? 0 : Math.Max(0, tendered - grand);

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
                int salesId = int.Parse(db.return_query_result("select last_id from sales_id")[0].ToString()) + 1;
                string invoiceNo = invoice_no_tbx.Text.Trim();
                string transDate = sales_date.Value.Date.ToString("yyyy/MM/dd");
                List<OleDbCommand> comms = new List<OleDbCommand>();

                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into customer_sales(customer_name,payment_type,reference_no,amount_paid,total_cost,vat,discount,grand_cost,sales_type,agent_name,bank_name,trans_date,record_date,sales_id,recorded_by,discount_on_whole_rate,retail_customer_detail,invoice_no,cr_or_dr,customer_paid_amt,change)values(@cname,@ptype,@ref,@paid,@total,@vat,@disc,@grand,@stype,@agent,@bank,@tdate,@rdate,@sid,@rby,@wrate,@detail,@inv,@crdr,@tendered,@chng)";
                cmd.Parameters.AddWithValue("@cname", customer_name.Text);
                cmd.Parameters.AddWithValue("@ptype", payType);
                cmd.Parameters.AddWithValue("@ref", reference_no.Text);
                cmd.Parameters.AddWithValue("@paid", paid);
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
                    cmd.Parameters.AddWithValue("@cost", qty * unitPrice);
                    cmd.Parameters.AddWithValue("@dtype", dRow.Cells["disc_type_col"].EditedFormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@dvalue", discValue == "" ? "0" : discValue);
                    cmd.Parameters.AddWithValue("@net", double.Parse(dRow.Cells["net_amount_col"].EditedFormattedValue.ToString()));
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    cmd.Parameters.AddWithValue("@price", unitPrice);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update stock_track set quantity=quantity-@qty where item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@iname", itemName);
                    comms.Add(cmd);
                }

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
                    db.update_bank_balance(comms, DateTime.Now, paid.ToString(), "+");

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update bank_info set account_balance=account_balance+@amount where bank_name=@bank";
                    cmd.Parameters.AddWithValue("@amount", paid);
                    cmd.Parameters.AddWithValue("@bank", bank_name.Text);
                    comms.Add(cmd);
                }

                if (debt > 0)
                {
                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount,invoice_no)values(@cname,@tdate,'DR',@desc,'Customer Sales',@rby,@agent,@amount,@inv)";
                    cmd.Parameters.AddWithValue("@cname", customer_name.Text);
                    cmd.Parameters.AddWithValue("@tdate", transDate);
                    cmd.Parameters.AddWithValue("@desc", payType == "Credit" ? "Credit sales to customer" : "Credit Sales");
                    cmd.Parameters.AddWithValue("@rby", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@agent", sales_agent.Text);
                    cmd.Parameters.AddWithValue("@amount", debt);
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update customers set account_balance=account_balance+@amount where customer_name=@cname";
                    cmd.Parameters.AddWithValue("@amount", debt);
                    cmd.Parameters.AddWithValue("@cname", customer_name.Text);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@cname,@inv,@credit,@due,@bal)";
                    cmd.Parameters.AddWithValue("@cname", customer_name.Text);
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    cmd.Parameters.AddWithValue("@credit", debt);
                    cmd.Parameters.AddWithValue("@due", credit_deadline_dt.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@bal", debt);
                    comms.Add(cmd);
                }

                cmd = new OleDbCommand();
                cmd.CommandText = "update sales_id set last_id=@sid";
                cmd.Parameters.AddWithValue("@sid", salesId);
                comms.Add(cmd);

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
                    printReceipt(sales_grid, dset, customer_name.Text, invoiceNo, customer_detail_tbx.Text, "", change.ToString(), sales_agent.Text, sales_type.Text, "",
                        transDate, payType, tendered.ToString(), dbase.receiptType == 0 ? (DataSet)rdsetPos : rdset, net_discount_tbx.Text);
                    rdset.drugs_dt.Rows.Clear();
                    rdsetPos.receiptTable.Rows.Clear();
                }

                if (weighBill)
                {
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
                    bill.weigh_bill_code1.SetParameterValue("agent_name", sales_agent.Text.Trim() == "" ? "Direct Sales" : sales_agent.Text);
                    bill.weigh_bill_code1.SetParameterValue("supervisor", dbase.user_fname);
                    bill.ShowDialog();
                }

                sales_grid.Rows.Clear();
                lastRowId = 0;
                sales_value.Text = "0";
                net_discount_tbx.Text = "0";
                paid_amt_tbx.Text = "0.00";
                change_amt_tbx.Text = "0.00";
                disc_on_whole_tbx.Text = "0";
                invoice_no_tbx.Text = db.getInoiceNo();
                if (payType != "Credit")
                    reference_no.Text = invoice_no_tbx.Text;

                db.moveData("select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code", "StockState", dset);
                db.moveData("select customer_name,account_balance,telephone_no,mobile_no,current_address from customers where state='active' order by customer_name", "CustomerBalance", dset);
                db.moveData("select customer_name,invoice_no,initial_credit,debt_balance,due_date from credit_info where debt_balance>0", "CreditInfo", dset);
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
                dbase.msg(ex.Message, "Unexpected Error", 0);
            }
        }

        /// <summary>
        /// Company name, telephones, fax, e-mail, address and location from the CompanyInfo table.
        /// </summary>
        static void setCompanyParameters(CrystalDecisions.CrystalReports.Engine.ReportDocument rpt, DataSet dset)
        {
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
                double gross = 0;
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() != ""
                        && dRow.Cells["qty_col"].EditedFormattedValue.ToString().Trim() != "")
                        gross += double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString()) * double.Parse(dRow.Cells["price_col"].EditedFormattedValue.ToString());
                }
                double netDisc = 0;
                double.TryParse(netDiscount, out netDisc);
                string grandCost = Math.Round(gross - netDisc, 2).ToString();
                string paymentDate = DateTime.Parse(transDate).ToString("dd/MM/yyyy");
                string telephone = "", mobile = "", address = "";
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
                if (customerName == "Retail Customers" && customerDetail.Trim() != "")
                    customerName = customerDetail;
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
                dbase.msg(ex.Message, "Receipt", 0);
            }
        }

        /// <summary>
        /// Fills the customer list from CustomerBalance; "Retail Customers" is added last and
        /// selected.
        /// </summary>
        public void set_customer_dsource()
        {
            customer_name.Items.Clear();
            foreach (DataRow dRow in dset.Tables["CustomerBalance"].Rows)
                customer_name.Items.Add(dRow["customer_name"].ToString());
            customer_name.Items.Add("Retail Customers");
            customer_name.Text = "Retail Customers";
            reference_no.Text = invoice_no;
        }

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
            foreach (DataRow dRow in dset.Tables["Banks"].Rows)
                bank_name.Items.Add(dRow["bank_name"].ToString());
            if (bank_name.Items.Count > 0)
                bank_name.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds qty to the row that already holds itemCode, or appends a row for it from
        /// StockState. An unknown code adds nothing.
        /// </summary>
        protected void display_item(string itemCode, double qty)
        {
            try
            {
                int the_row_id = 0;
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() == itemCode.Trim())
                    {
                        dRow.Cells["qty_col"].Value = qty + double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString());
                        display_cost(2, the_row_id);
                        return;
                    }
                    the_row_id++;
                }

                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                {
                    if (dRow["item_code"].ToString().Trim() == itemCode.Trim())
                    {
                        // The index Rows.Add returns, not lastRowId: Mono's grid raises
                        // UserDeletedRow when it rebuilds its new row.
                        int r = sales_grid.Rows.Add();
                        sales_grid.Rows[r].Cells["item_code_col"].Value = itemCode;
                        sales_grid.Rows[r].Cells["description_col"].Value = dRow["item_name"].ToString();
                        sales_grid.Rows[r].Cells["qty_available_col"].Value = dRow["quantity"].ToString();
                        sales_grid.Rows[r].Cells["qty_col"].Value = qty;
                        sales_grid.Rows[r].Cells["price_type_col"].Value = "Cash";
                        sales_grid.Rows[r].Cells["disc_type_col"].Value = dbase.currency;
                        sales_grid.Rows[r].Cells["disc_col"].Value = 0;
                        display_cost(0, r);
                        lastRowId = r + 1;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while adding the item; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void whole_disc_type_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            display_cost(0, 0);
        }

        private void sell_by_name_frm_Load(object sender, EventArgs e)
        {
            try
            {
                sell_by_barcode_frm.setDiscountOnWholeValues(whole_disc_type_comb);
                line_separator_lbl.Height = 2;
                line_separator_lbl.BorderStyle = BorderStyle.Fixed3D;
                line_separator_lbl.AutoSize = false;
                line_separator_lbl_2.Height = 2;
                line_separator_lbl_2.BorderStyle = BorderStyle.Fixed3D;
                line_separator_lbl_2.AutoSize = false;

                this.Cursor = Cursors.WaitCursor;
                dbase db = new dbase();
                db.moveData("select item_code,item_name,quantity,sales_qty,retail_price,whls_price,whls_price_credit,unit_cost,sales_qty_whls,sales_qty_name_rtl,sales_qty_name_whls from stock_track order by item_code", "StockState", dset);
                db.moveData("select * from barcodes", "Barcodes", dset);
                db.moveData("select company_name,telephones,fax,email,address,location from company_info", "CompanyInfo", dset);
                db.moveData("select code_id,last_id from codes", "Codes", dset);
                foreach (DataRow dRow in dset.Tables["Codes"].Rows)
                {
                    if (dRow["code_id"].ToString().Trim().ToLower() == "receipt type")
                        dbase.receiptType = int.Parse(dRow["last_id"].ToString());
                }
                db.moveData("select customer_name,account_balance,telephone_no,mobile_no,current_address from customers where state='active' order by customer_name", "CustomerBalance", dset);
                db.moveData("select distinct bank_name from bank_info order by bank_name", "Banks", dset);
                db.moveData("select distinct agent_name from sales_agents order by agent_name", "Agents", dset);
                db.moveData("select current_ceil from debt_ceil", "DebtCeil", dset);
                db.moveData("select customer_name,invoice_no,initial_credit,debt_balance,due_date from credit_info where debt_balance>0", "CreditInfo", dset);

                enableOrDisableCheckBox(invoice_chx, "always print invoice", dset);
                enableOrDisableCheckBox(weigh_bill_chx, "way bill", dset);
                whole_disc_type_comb.SelectedIndex = 0;
                set_discount_type(dset, disc_col);
                item_name_comb.DataSource = dset.Tables["StockState"].DefaultView;
                item_name_comb.DisplayMember = "item_name";
                item_name_comb.ValueMember = "item_name";

                invoice_no = db.getInoiceNo();
                invoice_no_tbx.Text = invoice_no;
                set_customer_dsource();
                set_bank_dsource();
                set_agents_dsource();
                sales_type.SelectedIndex = 0; payment_type.SelectedIndex = 1; vat_option.SelectedIndex = 0;
                credit_deadline_dt.Value = sales_date.Value.Date.AddDays(30);
                disc_type_col.DataSource = new ArrayList(new string[] { dbase.currency, "%" });
                reference_no.Text = invoice_no;
                isNotFirstTime = true;
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Arrow;
                dbase.msg(ex.Message, "Unexpected Error", 0);
            }
        }

        public double get_customer_balance(string customerName)
        {
            double the_balance = 0;
            foreach (DataRow dRow in dset.Tables["CustomerBalance"].Rows)
            {
                if (dRow["customer_name"].ToString().Trim() == customerName.Trim())
                {
                    the_balance = double.Parse(dRow["account_balance"].ToString());
                    break;
                }
            }
            return the_balance;
        }

        /// <summary>
        /// Red when the customer has an open credit in CreditInfo, green otherwise.
        /// </summary>
        public void check_debts(string customerName)
        {
            double owed = 0;
            foreach (DataRow dRow in dset.Tables["CreditInfo"].Rows)
            {
                if (dRow["customer_name"].ToString() == customerName)
                    owed += double.Parse(dRow["debt_balance"].ToString());
            }
            debt_btn.ForeColor = Color.White;
            if (owed > 0)
            {
                debt_btn.BackColor = Color.Red;
                debt_btn.Text = "Overdue Debt Pending";
            }
            else
            {
                debt_btn.BackColor = Color.Green;
                debt_btn.Text = "In Good Standing";
            }
        }

        /// <summary>
        /// "Retail Customers", or a typed name not in the list, sells for cash; a typed name goes
        /// into the customer detail box.
        /// </summary>
        private void customer_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (customer_name.Text == "Retail Customers" || !customer_name.Items.Contains(customer_name.Text))
            {
                payment_type.Text = "Cash";
                weigh_bill_chx.Enabled = false;
                sales_value.Enabled = false;
                amount_lbl.Text = "Sales Value : ";
                reference_no.Text = invoice_no_tbx.Text;
                customer_detail_tbx.Enabled = true;
                balance.Text = "";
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
                if (dset.Tables.Contains("Codes"))
                    enableOrDisableCheckBox(weigh_bill_chx, "way bill", dset);
                customer_detail_tbx.Enabled = false;
                customer_detail_tbx.Text = "";
            }
            if (isNotFirstTime)
                display_cost(0, 0);
        }

        /// <summary>
        /// Credit sets the amount paid to 0.00 and locks it; only cheque fills the bank list.
        /// </summary>
        private void payment_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_type.Text.Trim() == "Cash")
            {
                reference_lbl.Text = "Receipt No:"; reference_no.ReadOnly = false; bank_name.Enabled = false; bank_name.Items.Clear();
                reference_no.Text = invoice_no_tbx.Text;
                paid_amt_tbx.Enabled = true;
            }
            else if (payment_type.Text.Trim() == "Cheque")
            {
                reference_lbl.Text = "Cheque No:"; reference_no.ReadOnly = false;
                bank_name.Enabled = true; set_bank_dsource();
                reference_no.Text = invoice_no_tbx.Text;
                paid_amt_tbx.Enabled = true;
            }
            else if (payment_type.Text.Trim() == "Credit")
            {
                reference_lbl.Text = "Receipt No:"; bank_name.Enabled = false; bank_name.Items.Clear();
                paid_amt_tbx.Text = "0.00";
                reference_no.Text = ""; reference_no.ReadOnly = true;
                paid_amt_tbx.Enabled = false;
                set_change_amt();
            }
        }

        private void sales_type_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            credit_deadline_dt.Value = sales_date.Value.Date.AddDays(30);
        }

        private void paid_amt_tbx_Click(object sender, EventArgs e)
        {
            paid_amt_tbx.Text = "";
        }

        private void customer_detail_tbx_Click(object sender, EventArgs e)
        {
            customer_detail_tbx.Text = "";
        }

        /// <summary>
        /// Prices a grid row for its price type and rebuilds its net amount (qty × price less the
        /// discount: a unit or flat amount in dbase.currency, or a %), then the totals.
        /// </summary>
        public void display_cost(int column_index, int row_index)
        {
            try
            {
                if (row_index >= sales_grid.Rows.Count)
                    return;
                DataGridViewRow row = sales_grid.Rows[row_index];
                row.Cells["disc_type_col"].Style.BackColor = Color.White;
                if (customer_name.Text == "Retail Customers" && row.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() != "")
                    row.Cells["price_type_col"].Value = "Cash";

                if (row.Cells["qty_col"].EditedFormattedValue.ToString().Trim() != "")
                {
                    price = get_price(row.Cells["description_col"].EditedFormattedValue.ToString(), row.Cells["price_type_col"].EditedFormattedValue.ToString(), dset);
                    row.Cells["price_col"].Value = price;
                    double qty = double.Parse(row.Cells["qty_col"].EditedFormattedValue.ToString());
                    double net_amount = qty * price;
                    string disc = row.Cells["disc_col"].EditedFormattedValue.ToString().Trim();
                    if (disc != "" && double.Parse(disc) != 0)
                    {
                        if (row.Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == "")
                        {
                            dbase.msg("Select Discount Type.", "Invalid Operation", 2);
                            row.Cells["disc_type_col"].Style.BackColor = Color.Red;
                            return;
                        }
                        if (row.Cells["disc_type_col"].EditedFormattedValue.ToString().Trim() == dbase.currency)
                        {
                            if (discountType.Trim() == "Unit Discount")
                                net_amount -= double.Parse(disc) * qty;
                            else if (discountType.Trim() == "Flat Discount")
                                net_amount -= double.Parse(disc);
                        }
                        else
                            net_amount -= double.Parse(disc) * net_amount / 100;
                    }
                    row.Cells["net_amount_col"].Value = net_amount.ToString();
                }
                display_total_cost();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "Invalid Input", 0);
            }
        }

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
        /// Sums the net amounts, takes off the discount on the whole (a % or a fixed amount) and
        /// shows the sales value and the net discount (line discounts plus the whole discount).
        /// </summary>
        public void display_total_cost()
        {
            try
            {
                double total = 0, net_disc = 0, the_disc_on_whole = 0;
                foreach (DataGridViewRow dRow in sales_grid.Rows)
                {
                    if (dRow.Cells["item_code_col"].EditedFormattedValue.ToString().Trim() == ""
                        || dRow.Cells["net_amount_col"].EditedFormattedValue.ToString().Trim() == "")
                        continue;
                    double net = double.Parse(dRow.Cells["net_amount_col"].EditedFormattedValue.ToString());
                    total += net;
                    net_disc += double.Parse(dRow.Cells["qty_col"].EditedFormattedValue.ToString()) * double.Parse(dRow.Cells["price_col"].EditedFormattedValue.ToString()) - net;
                }
                if (disc_on_whole_tbx.Text.Trim() != "" && double.Parse(disc_on_whole_tbx.Text) > 0)
                {
                    if (whole_disc_type_comb.Text.Trim() == "%")
                        the_disc_on_whole = total * double.Parse(disc_on_whole_tbx.Text) / 100;
                    else
                        the_disc_on_whole = double.Parse(disc_on_whole_tbx.Text);
                    total -= the_disc_on_whole;
                    net_disc += the_disc_on_whole;
                }
                total = Math.Round(total, 2);
                net_disc = Math.Round(net_disc, 2);
                sales_value.Text = total.ToString();
                net_discount_tbx.Text = net_disc.ToString();
                if (customer_name.Text.Trim() == "Retail Customers" || payment_type.Text.Trim() != "Credit")
                    paid_amt_tbx.Text = total.ToString();
                set_change_amt();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "Invalid Input", 0);
            }
        }

        public void set_change_amt()
        {
            try
            {
                if (paid_amt_tbx.Text.Trim() != "" && sales_value.Text.Trim() != "")
                {
                    double change = double.Parse(paid_amt_tbx.Text) - double.Parse(sales_value.Text);
                    change_amt_tbx.Text = Math.Round(change, 2).ToString("0.00");
                }
            }
            catch (Exception ex) { dbase.msg(ex.Message, "", 0); }
        }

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
                string itemCode = null;
                foreach (DataRow dRow in dset.Tables["StockState"].Rows)
                {
                    if (dRow["item_name"].ToString().ToLower().Trim() == item_name_comb.Text.ToLower().Trim())
                    {
                        itemCode = dRow["item_code"].ToString();
                        break;
                    }
                }
                if (itemCode == null)
                {
                    dbase.msg("Item Name entered does not exist; select an item name to continue.", "Invalid Item Name", 2);
                    return;
                }
                display_item(itemCode, double.Parse(name_qty_tbx.Text));
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while adding the item; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        /// <summary>
        /// For cash and cheque an amount below the sales value is only warned about: a named
        /// customer owes the rest.
        /// </summary>
        private void paid_amt_tbx_Leave(object sender, EventArgs e)
        {
            try
            {
                if (payment_type.Text.ToLower().Trim() != "credit" && double.Parse(paid_amt_tbx.Text) < double.Parse(sales_value.Text))
                    dbase.msg("'Amount Paid' is less than 'Sales Value'; the rest is recorded as the customer's debt.", "", 2);
                set_change_amt();
            }
            catch (Exception)
            {
                dbase.msg("Provide a valid amount for 'Amount Paid'.", "Invalid Input", 2);
            }
        }

        private void disc_on_whole_tbx_Leave(object sender, EventArgs e)
        {
            if (isNotFirstTime)
                display_cost(0, 0);
        }

        private void sell_btn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            processSales(sales_grid, disc_on_whole_tbx, payment_type, paid_amt_tbx, sales_value,
                customer_name, customer_detail_tbx, reference_no, invoice_no_tbx, net_discount_tbx,
                sales_type, sales_agent, bank_name, sales_date, change_amt_tbx,
                rdset, rdsetPos, dset, credit_deadline_dt, invoice_chx, balance, ref lastRowId, weigh_bill_chx.Checked, decimal.Zero);
            invoice_no = invoice_no_tbx.Text;
            this.Cursor = Cursors.Arrow;
        }

        private void sales_grid_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            lastRowId--;
            display_cost(0, 0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            check_and_display_item_by_name();
        }

        private void name_qty_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
                check_and_display_item_by_name();
        }

        private void item_name_comb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
                check_and_display_item_by_name();
        }

        private void sales_grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Written only when it changes, and not on the new row: each write repaints the row.
            if (!sales_grid.Rows[e.RowIndex].IsNewRow
                && Convert.ToString(sales_grid.Rows[e.RowIndex].Cells["row_no_col"].Value) != (e.RowIndex + 1).ToString())
                sales_grid.Rows[e.RowIndex].Cells["row_no_col"].Value = (e.RowIndex + 1).ToString();
        }

        private void sales_value_TextChanged(object sender, EventArgs e)
        {
            decimal sales_val = 0;
            decimal.TryParse(sales_value.Text, out sales_val);
            transaction_value_lbl.Text = Math.Round(sales_val, 2).ToString("N2");
        }

        private void sales_grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        protected Label line_separator_lbl;
        protected DataGridView sales_grid;
        private DataGridViewTextBoxColumn row_no_col;
        private DataGridViewTextBoxColumn item_code_col;
        private DataGridViewTextBoxColumn description_col;
        private DataGridViewTextBoxColumn qty_available_col;
        private DataGridViewTextBoxColumn qty_col;
        private DataGridViewComboBoxColumn price_type_col;
        private DataGridViewTextBoxColumn price_col;
        private DataGridViewComboBoxColumn disc_type_col;
        private DataGridViewTextBoxColumn disc_col;
        private DataGridViewTextBoxColumn net_amount_col;
        private Label label4;
        private TextBox disc_on_whole_tbx;
        private Label line_separator_lbl_2;
        private Label label18;
        private TextBox change_amt_tbx;
        private TextBox paid_amt_tbx;
        private Label label17;
        private DateTimePicker credit_deadline_dt;
        private Label label12;
        private TextBox sales_value;
        private Label amount_lbl;
        private DateTimePicker sales_date;
        private Label label8;
        private ComboBox sales_type;
        private Label label9;
        private TextBox reference_no;
        private Label reference_lbl;
        private ComboBox payment_type;
        private Label label10;
        private ComboBox customer_name;
        private Label label11;
        private Label label16;
        private ComboBox vat_option;
        private ComboBox sales_agent;
        private Label label13;
        private ComboBox bank_name;
        private Label label15;
        private Button debt_btn;
        private Label label19;
        private TextBox balance;
        private CheckBox weigh_bill_chx;
        private CheckBox invoice_chx;
        private Button sell_btn;
        private Label label21;
        private TextBox customer_detail_tbx;
        private TextBox invoice_no_tbx;
        private Label label7;
        private TextBox net_discount_tbx;
        private Label label22;
        private ComboBox item_name_comb;
        private Button button1;
        private Label label1;
        private TextBox name_qty_tbx;
        private Label label6;
        private ComboBox whole_disc_type_comb;
        private Panel panel1;
        private Label transaction_value_lbl;
        private Label label5;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(sell_by_name_frm));
            this.line_separator_lbl = new Label();
            this.sales_grid = new DataGridView();
            this.row_no_col = new DataGridViewTextBoxColumn();
            this.item_code_col = new DataGridViewTextBoxColumn();
            this.description_col = new DataGridViewTextBoxColumn();
            this.qty_available_col = new DataGridViewTextBoxColumn();
            this.qty_col = new DataGridViewTextBoxColumn();
            this.price_type_col = new DataGridViewComboBoxColumn();
            this.price_col = new DataGridViewTextBoxColumn();
            this.disc_type_col = new DataGridViewComboBoxColumn();
            this.disc_col = new DataGridViewTextBoxColumn();
            this.net_amount_col = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.disc_on_whole_tbx = new TextBox();
            this.line_separator_lbl_2 = new Label();
            this.label18 = new Label();
            this.change_amt_tbx = new TextBox();
            this.paid_amt_tbx = new TextBox();
            this.label17 = new Label();
            this.credit_deadline_dt = new DateTimePicker();
            this.label12 = new Label();
            this.sales_value = new TextBox();
            this.amount_lbl = new Label();
            this.sales_date = new DateTimePicker();
            this.label8 = new Label();
            this.sales_type = new ComboBox();
            this.label9 = new Label();
            this.reference_no = new TextBox();
            this.reference_lbl = new Label();
            this.payment_type = new ComboBox();
            this.label10 = new Label();
            this.customer_name = new ComboBox();
            this.label11 = new Label();
            this.vat_option = new ComboBox();
            this.label16 = new Label();
            this.sales_agent = new ComboBox();
            this.label13 = new Label();
            this.bank_name = new ComboBox();
            this.label15 = new Label();
            this.debt_btn = new Button();
            this.label19 = new Label();
            this.balance = new TextBox();
            this.weigh_bill_chx = new CheckBox();
            this.invoice_chx = new CheckBox();
            this.sell_btn = new Button();
            this.label21 = new Label();
            this.customer_detail_tbx = new TextBox();
            this.invoice_no_tbx = new TextBox();
            this.label7 = new Label();
            this.net_discount_tbx = new TextBox();
            this.label22 = new Label();
            this.item_name_comb = new ComboBox();
            this.button1 = new Button();
            this.label1 = new Label();
            this.name_qty_tbx = new TextBox();
            this.label6 = new Label();
            this.whole_disc_type_comb = new ComboBox();
            this.panel1 = new Panel();
            this.transaction_value_lbl = new Label();
            this.label5 = new Label();
            ((ISupportInitialize)(this.sales_grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // line_separator_lbl
            // 
            this.line_separator_lbl.AutoSize = true;
            this.line_separator_lbl.Location = new Point(18, 94);
            this.line_separator_lbl.Name = "line_separator_lbl";
            this.line_separator_lbl.Size = new Size(0, 25);
            // 
            // sales_grid
            // 
            this.sales_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sales_grid.Columns.AddRange(new DataGridViewColumn[] {
            this.row_no_col, this.item_code_col, this.description_col, this.qty_available_col, this.qty_col,
            this.price_type_col, this.price_col, this.disc_type_col, this.disc_col, this.net_amount_col});
            this.sales_grid.Location = new Point(18, 142);
            this.sales_grid.Margin = new Padding(4);
            this.sales_grid.Name = "sales_grid";
            this.sales_grid.RowTemplate.Height = 24;
            this.sales_grid.Size = new Size(1982, 321);
            this.sales_grid.TabIndex = 10;
            this.sales_grid.CellEndEdit += new DataGridViewCellEventHandler(this.sales_grid_CellEndEdit);
            this.sales_grid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.sales_grid_RowPostPaint);
            this.sales_grid.UserDeletedRow += new DataGridViewRowEventHandler(this.sales_grid_UserDeletedRow);
            this.sales_grid.DataError += new DataGridViewDataErrorEventHandler(this.sales_grid_DataError);
            this.row_no_col.HeaderText = "No.";
            this.row_no_col.Name = "row_no_col";
            this.row_no_col.ReadOnly = true;
            this.row_no_col.Width = 30;
            this.item_code_col.HeaderText = "Code";
            this.item_code_col.Name = "item_code_col";
            this.item_code_col.ReadOnly = true;
            this.description_col.HeaderText = "Description";
            this.description_col.Name = "description_col";
            this.description_col.ReadOnly = true;
            this.description_col.Width = 250;
            this.qty_available_col.HeaderText = "Qty Available";
            this.qty_available_col.Name = "qty_available_col";
            this.qty_available_col.ReadOnly = true;
            this.qty_available_col.Width = 70;
            this.qty_col.HeaderText = "Qty.";
            this.qty_col.Name = "qty_col";
            this.qty_col.ReadOnly = true;
            this.qty_col.Width = 70;
            this.price_type_col.HeaderText = "Price Type";
            this.price_type_col.Items.AddRange(new object[] { "Cash", "Credit" });
            this.price_type_col.Name = "price_type_col";
            this.price_col.HeaderText = "Price";
            this.price_col.Name = "price_col";
            this.price_col.ReadOnly = true;
            this.price_col.Width = 90;
            this.disc_type_col.HeaderText = "Disc. Type";
            this.disc_type_col.Name = "disc_type_col";
            this.disc_col.HeaderText = "Unit Disc";
            this.disc_col.Name = "disc_col";
            this.disc_col.Width = 70;
            this.net_amount_col.HeaderText = "Net Amount";
            this.net_amount_col.Name = "net_amount_col";
            this.net_amount_col.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(1530, 492);
            this.label4.Name = "label4";
            this.label4.Size = new Size(205, 25);
            this.label4.Text = "Discount on Whole :";
            // 
            // disc_on_whole_tbx
            // 
            this.disc_on_whole_tbx.Location = new Point(1748, 488);
            this.disc_on_whole_tbx.Name = "disc_on_whole_tbx";
            this.disc_on_whole_tbx.Size = new Size(64, 31);
            this.disc_on_whole_tbx.TabIndex = 11;
            this.disc_on_whole_tbx.Text = "0";
            this.disc_on_whole_tbx.Click += new EventHandler(this.disc_on_whole_tbx_Click);
            this.disc_on_whole_tbx.Leave += new EventHandler(this.disc_on_whole_tbx_Leave);
            // 
            // whole_disc_type_comb
            // 
            this.whole_disc_type_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.whole_disc_type_comb.Location = new Point(1822, 488);
            this.whole_disc_type_comb.Name = "whole_disc_type_comb";
            this.whole_disc_type_comb.Size = new Size(84, 33);
            this.whole_disc_type_comb.TabIndex = 12;
            // 
            // line_separator_lbl_2
            // 
            this.line_separator_lbl_2.AutoSize = true;
            this.line_separator_lbl_2.Location = new Point(14, 544);
            this.line_separator_lbl_2.Name = "line_separator_lbl_2";
            this.line_separator_lbl_2.Size = new Size(0, 25);
            // 
            // customer_name
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.DodgerBlue;
            this.label11.Location = new Point(20, 590);
            this.label11.Name = "label11";
            this.label11.Text = "Customer Name:";
            this.customer_name.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.customer_name.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.customer_name.Location = new Point(220, 577);
            this.customer_name.Name = "customer_name";
            this.customer_name.Size = new Size(434, 33);
            this.customer_name.TabIndex = 106;
            this.customer_name.SelectedIndexChanged += new EventHandler(this.customer_name_SelectedIndexChanged);
            // 
            // payment_type
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.DodgerBlue;
            this.label10.Location = new Point(20, 642);
            this.label10.Name = "label10";
            this.label10.Text = "Payment Type:";
            this.payment_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.payment_type.Items.AddRange(new object[] { "Credit", "Cash", "Cheque" });
            this.payment_type.Location = new Point(220, 629);
            this.payment_type.Name = "payment_type";
            this.payment_type.Size = new Size(434, 33);
            this.payment_type.TabIndex = 107;
            this.payment_type.SelectedIndexChanged += new EventHandler(this.payment_type_SelectedIndexChanged);
            // 
            // reference_no
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.ForeColor = Color.DodgerBlue;
            this.reference_lbl.Location = new Point(20, 694);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Text = "Reference No:";
            this.reference_no.Location = new Point(220, 681);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new Size(434, 31);
            this.reference_no.TabIndex = 108;
            // 
            // sales_value
            // 
            this.amount_lbl.AutoSize = true;
            this.amount_lbl.ForeColor = Color.DodgerBlue;
            this.amount_lbl.Location = new Point(20, 752);
            this.amount_lbl.Name = "amount_lbl";
            this.amount_lbl.Text = "Amount:";
            this.sales_value.Enabled = false;
            this.sales_value.Location = new Point(220, 738);
            this.sales_value.Name = "sales_value";
            this.sales_value.Size = new Size(434, 31);
            this.sales_value.TabIndex = 109;
            this.sales_value.Text = "0";
            this.sales_value.TextChanged += new EventHandler(this.sales_value_TextChanged);
            // 
            // sales_type
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.DodgerBlue;
            this.label9.Location = new Point(20, 800);
            this.label9.Name = "label9";
            this.label9.Text = "Sales Type:";
            this.sales_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sales_type.Items.AddRange(new object[] { "Direct Sales", "Sales Agent" });
            this.sales_type.Location = new Point(220, 788);
            this.sales_type.Name = "sales_type";
            this.sales_type.Size = new Size(434, 33);
            this.sales_type.TabIndex = 110;
            this.sales_type.SelectedIndexChanged += new EventHandler(this.sales_type_SelectedIndexChanged);
            // 
            // sales_agent
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.DodgerBlue;
            this.label13.Location = new Point(20, 869);
            this.label13.Name = "label13";
            this.label13.Text = "Sales Agent:";
            this.sales_agent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sales_agent.Location = new Point(220, 852);
            this.sales_agent.Name = "sales_agent";
            this.sales_agent.Size = new Size(434, 33);
            this.sales_agent.TabIndex = 111;
            // 
            // sales_date
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.DodgerBlue;
            this.label8.Location = new Point(20, 923);
            this.label8.Name = "label8";
            this.label8.Text = "Sales Date:";
            this.sales_date.Location = new Point(220, 915);
            this.sales_date.Name = "sales_date";
            this.sales_date.Size = new Size(434, 31);
            this.sales_date.TabIndex = 112;
            this.sales_date.ValueChanged += new EventHandler(this.sales_date_ValueChanged);
            // 
            // credit_deadline_dt
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.DodgerBlue;
            this.label12.Location = new Point(20, 979);
            this.label12.Name = "label12";
            this.label12.Text = "Credit Deadline:";
            this.credit_deadline_dt.Location = new Point(220, 965);
            this.credit_deadline_dt.Name = "credit_deadline_dt";
            this.credit_deadline_dt.Size = new Size(434, 31);
            this.credit_deadline_dt.TabIndex = 113;
            // 
            // paid_amt_tbx
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.DodgerBlue;
            this.label17.Location = new Point(26, 1031);
            this.label17.Name = "label17";
            this.label17.Text = "Amount Paid :";
            this.paid_amt_tbx.Font = new Font("Microsoft Sans Serif", 14F);
            this.paid_amt_tbx.Location = new Point(220, 1021);
            this.paid_amt_tbx.Name = "paid_amt_tbx";
            this.paid_amt_tbx.Size = new Size(136, 50);
            this.paid_amt_tbx.TabIndex = 114;
            this.paid_amt_tbx.Text = "0.00";
            this.paid_amt_tbx.Click += new EventHandler(this.paid_amt_tbx_Click);
            this.paid_amt_tbx.Leave += new EventHandler(this.paid_amt_tbx_Leave);
            // 
            // change_amt_tbx
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.DodgerBlue;
            this.label18.Location = new Point(368, 1029);
            this.label18.Name = "label18";
            this.label18.Text = "Change  :";
            this.change_amt_tbx.Font = new Font("Microsoft Sans Serif", 14F);
            this.change_amt_tbx.Location = new Point(520, 1021);
            this.change_amt_tbx.Name = "change_amt_tbx";
            this.change_amt_tbx.ReadOnly = true;
            this.change_amt_tbx.Size = new Size(136, 50);
            this.change_amt_tbx.TabIndex = 115;
            this.change_amt_tbx.Text = "0.00";
            // 
            // balance
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = Color.DodgerBlue;
            this.label19.Location = new Point(812, 588);
            this.label19.Name = "label19";
            this.label19.Text = "A/c Balance:";
            this.balance.Enabled = false;
            this.balance.Location = new Point(1014, 583);
            this.balance.Name = "balance";
            this.balance.ReadOnly = true;
            this.balance.Size = new Size(118, 31);
            this.debt_btn.Location = new Point(1156, 581);
            this.debt_btn.Name = "debt_btn";
            this.debt_btn.Size = new Size(264, 44);
            this.debt_btn.Text = "Show Alc History";
            this.debt_btn.UseVisualStyleBackColor = true;
            // 
            // bank_name
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.DodgerBlue;
            this.label15.Location = new Point(812, 654);
            this.label15.Name = "label15";
            this.label15.Text = "Bank Name:";
            this.bank_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.bank_name.Location = new Point(1014, 638);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new Size(402, 33);
            this.bank_name.TabIndex = 120;
            // 
            // vat_option
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.DodgerBlue;
            this.label16.Location = new Point(812, 756);
            this.label16.Name = "label16";
            this.label16.Text = "VAT:";
            this.vat_option.DropDownStyle = ComboBoxStyle.DropDownList;
            this.vat_option.Enabled = false;
            this.vat_option.Items.AddRange(new object[] { "Exempt VAT", "Apply VAT" });
            this.vat_option.Location = new Point(1012, 752);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new Size(406, 33);
            // 
            // net_discount_tbx
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.DodgerBlue;
            this.label22.Location = new Point(810, 817);
            this.label22.Name = "label22";
            this.label22.Text = "Net Discount :";
            this.net_discount_tbx.Location = new Point(1010, 812);
            this.net_discount_tbx.Name = "net_discount_tbx";
            this.net_discount_tbx.ReadOnly = true;
            this.net_discount_tbx.Size = new Size(404, 31);
            this.net_discount_tbx.Text = "0";
            // 
            // customer_detail_tbx
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = Color.DodgerBlue;
            this.label21.Location = new Point(812, 867);
            this.label21.Name = "label21";
            this.label21.Text = "Customer Detail :";
            this.customer_detail_tbx.Location = new Point(1012, 862);
            this.customer_detail_tbx.Name = "customer_detail_tbx";
            this.customer_detail_tbx.Size = new Size(402, 31);
            this.customer_detail_tbx.TabIndex = 121;
            this.customer_detail_tbx.Click += new EventHandler(this.customer_detail_tbx_Click);
            // 
            // invoice_no_tbx
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.DodgerBlue;
            this.label7.Location = new Point(810, 923);
            this.label7.Name = "label7";
            this.label7.Text = "Receipt Number :";
            this.invoice_no_tbx.Location = new Point(1014, 915);
            this.invoice_no_tbx.Name = "invoice_no_tbx";
            this.invoice_no_tbx.ReadOnly = true;
            this.invoice_no_tbx.Size = new Size(400, 31);
            // 
            // invoice_chx, weigh_bill_chx
            // 
            this.invoice_chx.AutoSize = true;
            this.invoice_chx.ForeColor = Color.DodgerBlue;
            this.invoice_chx.Location = new Point(1012, 965);
            this.invoice_chx.Name = "invoice_chx";
            this.invoice_chx.Text = "Print Receipt";
            this.invoice_chx.UseVisualStyleBackColor = true;
            this.weigh_bill_chx.AutoSize = true;
            this.weigh_bill_chx.ForeColor = Color.DodgerBlue;
            this.weigh_bill_chx.Location = new Point(1014, 1013);
            this.weigh_bill_chx.Name = "weigh_bill_chx";
            this.weigh_bill_chx.Text = "Print WAY BILL";
            this.weigh_bill_chx.UseVisualStyleBackColor = true;
            // 
            // sell_btn
            // 
            this.sell_btn.Location = new Point(1610, 1100);
            this.sell_btn.Name = "sell_btn";
            this.sell_btn.Size = new Size(144, 54);
            this.sell_btn.TabIndex = 130;
            this.sell_btn.Text = "Sell";
            this.sell_btn.UseVisualStyleBackColor = true;
            this.sell_btn.Click += new EventHandler(this.sell_btn_Click);
            // 
            // name row: quantity, item name, Add
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(974, 48);
            this.label6.Name = "label6";
            this.label6.Text = "Quantity : ";
            this.name_qty_tbx.Location = new Point(1094, 48);
            this.name_qty_tbx.Name = "name_qty_tbx";
            this.name_qty_tbx.Size = new Size(114, 31);
            this.name_qty_tbx.TabIndex = 3;
            this.name_qty_tbx.Text = "1";
            this.name_qty_tbx.KeyPress += new KeyPressEventHandler(this.name_qty_tbx_KeyPress);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(1238, 54);
            this.label1.Name = "label1";
            this.label1.Text = "Item Name : ";
            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.Location = new Point(1376, 44);
            this.item_name_comb.Name = "item_name_comb";
            this.item_name_comb.Size = new Size(476, 33);
            this.item_name_comb.TabIndex = 4;
            this.item_name_comb.KeyPress += new KeyPressEventHandler(this.item_name_comb_KeyPress);
            this.button1.Location = new Point(1882, 44);
            this.button1.Name = "button1";
            this.button1.Size = new Size(112, 40);
            this.button1.TabIndex = 5;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.transaction_value_lbl);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new Point(1516, 646);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(412, 242);
            this.transaction_value_lbl.AutoSize = true;
            this.transaction_value_lbl.Font = new Font("Microsoft Sans Serif", 14F);
            this.transaction_value_lbl.ForeColor = Color.DeepSkyBlue;
            this.transaction_value_lbl.Location = new Point(138, 112);
            this.transaction_value_lbl.Name = "transaction_value_lbl";
            this.transaction_value_lbl.Text = "0.00";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 15F);
            this.label5.ForeColor = Color.DarkOliveGreen;
            this.label5.Location = new Point(128, 21);
            this.label5.Name = "label5";
            this.label5.Text = "Pay";
            // 
            // sell_by_name_frm
            // 
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(2018, 1171);
            this.Controls.AddRange(new Control[] {
            this.panel1, this.whole_disc_type_comb, this.item_name_comb, this.button1, this.label1, this.name_qty_tbx, this.label6,
            this.net_discount_tbx, this.label22, this.invoice_no_tbx, this.label7, this.customer_detail_tbx, this.label21,
            this.sell_btn, this.weigh_bill_chx, this.invoice_chx, this.vat_option, this.label16, this.sales_agent, this.label13,
            this.bank_name, this.label15, this.debt_btn, this.label19, this.balance, this.label18, this.change_amt_tbx,
            this.paid_amt_tbx, this.label17, this.credit_deadline_dt, this.label12, this.sales_value, this.amount_lbl,
            this.sales_date, this.label8, this.sales_type, this.label9, this.reference_no, this.reference_lbl, this.payment_type,
            this.label10, this.customer_name, this.label11, this.line_separator_lbl_2, this.disc_on_whole_tbx, this.label4,
            this.sales_grid, this.line_separator_lbl});
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "sell_by_name_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sales Form";
            this.Load += new EventHandler(this.sell_by_name_frm_Load);
            ((ISupportInitialize)(this.sales_grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
