/*
 * Records a supplier purchase: its item lines, the totals and the matching ledger entries, all
 * sent to the database as one batch of OleDb commands. On load the form fills the supplier and
 * bank lists and caches item names and fixed unit costs in dset. It also builds the grid columns,
 * whose names the other methods use to find cells. Each finished cell edit runs set_costs for that
 * row and then display_total_cost, which refreshes the total, discount, VAT and grand labels and
 * copies the grand total into the purchase value box. Saving passes the form's controls to
 * processPurchase, which validates them, queues every insert and update in a list and hands the
 * whole list to db.general_trans_commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;
using System.Diagnostics;

namespace salesperson
{
    public partial class purchase_fixed_unit_cost : Form
    {
        /// <summary>
        /// form_batch_number sets this to the next batch number, derived from the highest group_id
        /// in stock_group_id. The save path uses the text from get_batchNo shown in batch_no_tbx
        /// instead.
        /// </summary>
        int batch_no = 0;
        /// <summary>
        /// Counter that button1_Click resets to 0 after each save attempt and pgrid_UserDeletingRow
        /// lowers by one for each deleted row.
        /// </summary>
        int lastRowId = 0;
        public purchase_fixed_unit_cost()
        {
            InitializeComponent();
            // dset must exist before purchase_Load runs, because Load fills its "Drugs" and
            // "ItemsUnitCost" tables and binds the item column to one of them.
            dset = new DataSet();
        }

        /// <summary>
        /// Rebinds the supplier combo to the distinct names of creditors whose type is 'supplier'.
        /// </summary>
        public void load_suppliers()
        {
            dbase db = new dbase();
            string query = "select distinct creditor_name from creditors where creditor_type='supplier'";
            // Detaches the old list before the new query result is attached, so a reload after
            // add_supplier_btn_Click replaces the earlier items.
            supplier_name.DataSource = null;
            supplier_name.DataSource = db.return_query_result(query);
        }

        /// <summary>
        /// Same pattern as load_suppliers for the bank combo; add_bank_btn_Click calls it again
        /// after a bank is added.
        /// </summary>
        public void load_banks()
        {
            dbase db = new dbase();
            string query = "select distinct bank_name from bank_info";
            bank_name.DataSource = null;
            bank_name.DataSource = db.return_query_result(query);
        }

        /// <summary>
        /// Sets batch_no to one more than the largest group_id in stock_group_id, or to 1 when the
        /// table gives no value. Example: a max group_id of 41 gives batch_no 42. On a parse or
        /// query error it only shows the message, and batch_no keeps its previous value.
        /// </summary>
        public void form_batch_number(dbase db)
        {
            try
            {
                ArrayList values_bc;
                string query = "select max(group_id) from stock_group_id ";
                values_bc = db.return_query_result(query);
                // A SQL MAX over an empty table returns one NULL value rather than no rows, and
                // that NULL prints as blank, so both the count and the blank text are checked
                // before parsing.
                if (values_bc.Count > 0 && values_bc[0].ToString().Trim() != "")
                    batch_no = int.Parse(values_bc[0].ToString()) + 1;

                else
                    batch_no = 1;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        /// <summary>
        /// Builds the next batch label from the 'batch' counter in codes: "B" followed by last_id +
        /// 1, left-padded with zeros to five digits. Example: last_id 41 becomes 42, the loop adds
        /// three zeros and the result is "B00042"; 123456 gets no padding and gives "B123456". With
        /// no 'batch' row, or on an error, the bare "B" is returned.
        /// </summary>
        public static string get_batchNo(dbase db)
        {
            string batchNo = "B";

            try
            {
                int last_id = 0;
                string query = "select last_id from codes where code_id='batch'";
                ArrayList values = db.return_query_result(query);
                if (values.Count > 0)
                {
                    last_id = int.Parse(values[0].ToString());
                    last_id++;
                    // The bound 5 - length is re-evaluated on every pass, but the length doesn't
                    // change inside the loop. So the loop adds exactly 5 minus the digit count in
                    // zeros, or none when that is zero or negative.
                    for (int x = 0; x < 5 - last_id.ToString().Length; x++)
                    {
                        batchNo = batchNo + "0";
                    }
                    batchNo = batchNo + last_id.ToString();
                }
                return batchNo;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
                return batchNo;
            }
        }

        /// <summary>
        /// Sets up the form in a fixed order: the lists, then the cached item data, then the batch
        /// label, then the grid columns. An exception stops the remaining setup and only shows a
        /// message, so columns that come later may be missing.
        /// </summary>
        private void purchase_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string query = "";
                load_suppliers();
                // Setting index 0 fires payment_mode_SelectedIndexChanged, so the form starts in
                // Credit mode with the bank and reference inputs disabled.
                payment_mode.SelectedIndex = 0;
                // Fires vat_option_SelectedIndexChanged, so the form starts VAT-exempt and the
                // totals are recomputed.
                vat_option.SelectedIndex = 0;

                load_banks();
                // A bank is selected only when the query returned at least one, since index 0 on
                // an empty combo would throw.
                if (bank_name.Items.Count > 0)
                    bank_name.SelectedIndex = 0;

                // "Drugs" holds the item names offered in the grid's item column;
                // linkLabel1_LinkClicked refills it after a new item is added.
                query = "select distinct item_name from stock_track order by item_name";
                db.moveData(query, "Drugs", dset);

                // "ItemsUnitCost" is the lookup that set_costs uses to overwrite a row's unit cost
                // once its item is chosen.
                query = "select item_name,unit_cost from item_unit_cost";
                db.moveData(query, "ItemsUnitCost", dset);
                // Shows the next batch label. processPurchase saves the purchase under this text
                // and rejects it if stock_group_id already has it.
                batch_no_tbx.Text = get_batchNo(db);
                // Column order matters because pgrid_UserDeletingRow reads cells by index: 1 is
                // the item name, 4 the cost and 7 the net cost. Inserting or moving a column
                // shifts those indices. The Name values are the keys set_costs, display_total_cost
                // and processPurchase use.
                DataGridViewTextBoxColumn row_no_col = new DataGridViewTextBoxColumn();
                row_no_col.HeaderText = "No.";
                row_no_col.Name = "row_no_col";
                row_no_col.Width = 30;
                row_no_col.ReadOnly = true;
                pgrid.Columns.Add(row_no_col);

                DataGridViewComboBoxColumn item_name_col = new DataGridViewComboBoxColumn();
                item_name_col.Name = "item_name_col";
                // Because the column is bound to the table's DefaultView, rows the Drugs table
                // gains later show up in the dropdown without rebinding.
                item_name_col.DataSource = dset.Tables["Drugs"].DefaultView;
                item_name_col.DisplayMember = "item_name";
                item_name_col.ValueMember = "item_name";
                item_name_col.HeaderText = "Item Name";
                item_name_col.Width = 200;
                item_name_col.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                pgrid.Columns.Add(item_name_col);

                DataGridViewTextBoxColumn unit_cost_col = new DataGridViewTextBoxColumn();
                unit_cost_col.Name = "unit_cost_col";
                unit_cost_col.HeaderText = "Unit Cost";
                unit_cost_col.Width = 70;
                pgrid.Columns.Add(unit_cost_col);

                DataGridViewTextBoxColumn qty_col = new DataGridViewTextBoxColumn();
                qty_col.Name = "quantity_col";
                qty_col.HeaderText = "Quantity";
                qty_col.Width = 70;
                pgrid.Columns.Add(qty_col);

                DataGridViewTextBoxColumn cost_col = new DataGridViewTextBoxColumn();
                cost_col.Name = "cost_col";
                cost_col.HeaderText = "Cost (GH)";
                cost_col.Width = 100;
                // Read-only because set_costs fills it as unit cost × quantity.
                cost_col.ReadOnly = true;
                pgrid.Columns.Add(cost_col);

                DataGridViewComboBoxColumn dtype_col = new DataGridViewComboBoxColumn();
                dtype_col.Name = "dtype_col";
                dtype_col.HeaderText = "Disc. Type";
                dtype_col.Width = 50;
                // Two discount types: dbase.currency means a fixed amount and "%" means a
                // percentage of the line cost. set_costs compares against dbase.currency to tell
                // them apart.
                dtype_col.Items.Add(dbase.currency);
                dtype_col.Items.Add("%");
                pgrid.Columns.Add(dtype_col);

                DataGridViewTextBoxColumn dval_col = new DataGridViewTextBoxColumn();
                dval_col.Name = "dval_col";
                dval_col.HeaderText = "Disc. Value";
                dval_col.Width = 50;
                pgrid.Columns.Add(dval_col);

                DataGridViewTextBoxColumn netcost_col = new DataGridViewTextBoxColumn();
                netcost_col.Name = "netcost_col";
                netcost_col.HeaderText = "Net Cost (GH)";
                netcost_col.Width = 80;
                // Read-only because set_costs writes cost minus discount here.
                netcost_col.ReadOnly = true;
                pgrid.Columns.Add(netcost_col);

                // Expiry is typed as dd/mm/yyyy text. pgrid_RowEnter fills in a default and
                // processPurchase reorders the three parts.
                DataGridViewTextBoxColumn expire_col = new DataGridViewTextBoxColumn();
                expire_col.Name = "expire_col";
                expire_col.HeaderText = "Expire Date (dd/mm/yyyy)";
                expire_col.Width = 95;
                pgrid.Columns.Add(expire_col);
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switches which payment fields apply. Credit disables both bank and reference; Cash
        /// enables only the reference, as a receipt number; Cheque enables both, with the reference
        /// as a cheque number. The combo is a drop-down list of just these three texts.
        /// </summary>
        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_mode.Text == "Credit")
            {
                bank_name.Enabled = false;
                reference_no.Enabled = false;
                reference_lbl.Text = "Reference No:";
            }

            else if (payment_mode.Text == "Cash")
            {
                reference_lbl.Text = "Receipt No:";
                reference_no.Enabled = true;
                bank_name.Enabled = false;
            }

            else if (payment_mode.Text == "Cheque")
            {
                reference_lbl.Text = "Cheque No:";
                reference_no.Enabled = true;
                bank_name.Enabled = true;
            }
        }

        /// <summary>
        /// Won't let focus leave the supplier box while its text isn't one of the list items; after
        /// the message, focus goes back. Typed text must therefore match a loaded supplier exactly.
        /// </summary>
        private void supplier_name_Leave(object sender, EventArgs e)
        {
            if (!supplier_name.Items.Contains(supplier_name.Text))
            {
                dbase.msg("Select or enter supplier in the list", "Invalid Operation", 2);
                supplier_name.Focus();
            }
        }

        private void bank_name_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same rule as supplier_name_Leave for the bank box: text outside the loaded banks brings
        /// focus back after the message.
        /// </summary>
        private void bank_name_Leave(object sender, EventArgs e)
        {
            if (!bank_name.Items.Contains(bank_name.Text))
            {
                dbase.msg("Select or enter bank in the list", "Invalid Operation", 2);
                bank_name.Focus();
            }
        }

        /// <summary>
        /// Opens the creditor dialog modally and reloads suppliers after it closes, so a newly
        /// added supplier can be picked and passes supplier_name_Leave.
        /// </summary>
        private void add_supplier_btn_Click(object sender, EventArgs e)
        {
            add_creditor obj = new add_creditor();
            obj.ShowDialog();
            load_suppliers();
        }

        /// <summary>
        /// Opens the bank dialog modally, then reloads the bank list so a new bank passes
        /// bank_name_Leave.
        /// </summary>
        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            add_bank obj = new add_bank();
            obj.ShowDialog();
            load_banks();
        }

        /// <summary>
        /// Variant of processPurchase that takes plain strings. Each grid row with a quantity above
        /// zero is recorded at its unit cost, with no discount and a fixed expiry, and 'start
        /// quantities' is then marked in codes. Purchase id numbering, the batch checks, the ledger
        /// entries and the batch counter follow the same steps as processPurchase. The message
        /// shown depends on what db.general_trans_commands returns.
        /// </summary>
        public static void processPurchase2(string payment_mode, string invoice_no, string bank_name, string reference_no, string purchase_value_tbx,
                                        string batch_no_tbx, DataGridView pgrid, string purchase_date, string supplier_name,
                                        string total_cost_lbl, string discount_lbl, string vat_lbl, string grand_lbl, string newBatchNo)
        {
            try
            {
                // Every insert and update is queued in this list and handed to
                // db.general_trans_commands at the end. Each early return happens before that, so
                // it queues nothing for execution.
                List<OleDbCommand> mycommands = new List<OleDbCommand>();

                // Validate payment modes
                if (payment_mode == "Cheque")
                {
                    // Cheque needs clean invoice, bank and reference text plus a decimal purchase
                    // value. Cash drops the bank check, and Credit checks only the invoice and the
                    // mode itself. Any other mode text skips these checks entirely.
                    if (!(validator.isCleanString(payment_mode) && validator.isCleanString(invoice_no) &&
                          validator.isCleanString(bank_name) && validator.isCleanString(reference_no)) ||
                          !validator.isDecimal(purchase_value_tbx))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Trim() == "Cash")
                {
                    if (!(validator.isCleanString(payment_mode) && validator.isCleanString(invoice_no) && validator.isCleanString(reference_no))
                        || !validator.isDecimal(purchase_value_tbx))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Trim() == "Credit")
                {
                    if (!validator.isCleanString(payment_mode) || !validator.isCleanString(invoice_no))
                    {
                        dbase.msg("Make sure all inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }

                // An all-blank batch label is refused before any database lookup.
                if (batch_no_tbx.Trim() == "")
                {
                    dbase.msg("System does not accept empty Batch numbers.", "Invalid Batch #", 2);
                    return;
                }

                dbase db = new dbase();
                // Doubling each single quote keeps an invoice number that contains ' inside the
                // SQL string literal.
                string query = "select invoice_no from purchases where invoice_no='" + invoice_no.Replace("'", "''") + "'";
                ArrayList values = db.return_query_result(query);
                if (values.Count > 0)
                {
                    dbase.msg("Invoice # already exist, please enter different Invoice #.", "Existing Invoice # Error", 2);
                    return;
                }

                // A batch label already used in stock_group_id is rejected, so each label groups
                // the lines of a single purchase.
                query = "select distinct group_id from stock_group_id where group_id='" + batch_no_tbx.Trim().Replace("'", "''") + "'";
                values.Clear();
                values = db.return_query_result(query);
                if (values.Count > 0)
                {
                    dbase.msg("Batch # number already exist so please specify new one.", "Existing Batch # Error", 2);
                    return;
                }

                query = "select last_id from  last_purchase_id ";
                // Takes the stored last purchase id and adds one; the update of last_purchase_id
                // queued further down writes the new value back in the same batch. Example:
                // last_id 57 gives purchase_id 58 for the header and every detail row. If the
                // table has no row, indexing the empty result throws into the catch.
                int purchase_id = int.Parse(db.return_query_result(query)[0].ToString());
                purchase_id++;

                OleDbCommand mycommand = null;
                // OleDb binds parameters by position, not by name, so each AddWithValue below must
                // follow the placeholder order in this SQL; the names only label them.
                query = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,"
                        + "total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,"
                        + "@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";
                mycommand = new OleDbCommand();
                mycommand.CommandText = query;
                mycommand.Parameters.AddWithValue("@purchase_id", purchase_id);
                mycommand.Parameters.AddWithValue("@purchase_date", purchase_date);
                mycommand.Parameters.AddWithValue("@supplier_name", supplier_name);
                mycommand.Parameters.AddWithValue("@payment_type", payment_mode);
                mycommand.Parameters.AddWithValue("@amount_paid", purchase_value_tbx);
                mycommand.Parameters.AddWithValue("@reference_no", reference_no);
                mycommand.Parameters.AddWithValue("@total_cost", total_cost_lbl);
                mycommand.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                mycommand.Parameters.AddWithValue("@discount", discount_lbl);
                mycommand.Parameters.AddWithValue("@vat", vat_lbl);
                mycommand.Parameters.AddWithValue("@grand_cost", grand_lbl);
                // A bank name is stored only for cheque payments; other modes store an empty
                // value.
                if (payment_mode.ToLower().Trim() == "cheque")
                    mycommand.Parameters.AddWithValue("@bank_name", bank_name);
                else
                    mycommand.Parameters.AddWithValue("@bank_name", "");
                // The purchase header is posted as "DR"; the cash, bank and creditor entries below
                // are posted as "CR".
                mycommand.Parameters.AddWithValue("@cr_or_dr", "DR");
                mycommand.Parameters.AddWithValue("@invoice_no", invoice_no);
                mycommands.Add(mycommand);

                double cost = 0.0;
                
                // Count - 1 leaves out the grid's trailing new row, which holds no entered data.
                for (int x = 0; x < pgrid.Rows.Count - 1; x++)
                {
                    if ((double.Parse(pgrid.Rows[x].Cells["qty_col"].FormattedValue.ToString())) > 0)
                    {
                        mycommand = new OleDbCommand();
                        query = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,"
                                            + "invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                        mycommand.CommandText = query;
                        mycommand.Parameters.AddWithValue("@purchase_id", purchase_id);
                        mycommand.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@unit_cost", pgrid.Rows[x].Cells["unit_cost_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@quantity", pgrid.Rows[x].Cells["qty_col"].FormattedValue.ToString());

                        // A blank unit cost makes the line cost 0; otherwise cost = unit cost ×
                        // quantity, e.g. 2.50 × 4 = 10. The same value is stored as the net cost,
                        // since this path applies no discount.
                        if (pgrid.Rows[x].Cells["unit_cost_col"].EditedFormattedValue.ToString().Trim() == "")
                            cost = 0;
                        else
                        {
                            cost = double.Parse(pgrid.Rows[x].Cells["unit_cost_col"].EditedFormattedValue.ToString());
                            cost *= double.Parse(pgrid.Rows[x].Cells["qty_col"].EditedFormattedValue.ToString());
                        }

                        mycommand.Parameters.AddWithValue("@cost", cost.ToString());
                        mycommand.Parameters.AddWithValue("@disc_type", dbase.currency);
                        // AddWithValue first stores the enum itself as the value; assigning Value
                        // straight after replaces it with the string "0".
                        mycommand.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";
                        mycommand.Parameters.AddWithValue("@net_cost", cost.ToString());
                        mycommand.Parameters.AddWithValue("@invoice_no", invoice_no);
                        mycommand.Parameters.AddWithValue("@expire_date", "2025/12/31");
                        mycommands.Add(mycommand);

                        // Adds the purchased quantity to the item's running stock.
                        query = "update stock_track set quantity=quantity+@qty2 where item_name=@itemNameup";

                        mycommand = new OleDbCommand();
                        mycommand.CommandText = query;
                        mycommand.Parameters.AddWithValue("@qty2", pgrid.Rows[x].Cells["qty_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@itemNameup", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        mycommands.Add(mycommand);

                        // Files the item under this purchase's batch label with its supplier and
                        // invoice; this is the table the batch duplicate check queries.
                        query = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)values(@item_name,@group_id,@expire_date,"
                                + "@inflow_date,@supplier_name,@invoice_no)";
                        mycommand = new OleDbCommand();
                        mycommand.CommandText = query;
                        mycommand.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@group_id", batch_no_tbx);
                        mycommand.Parameters.AddWithValue("@expire_date", "2025/12/31");
                        mycommand.Parameters.AddWithValue("@inflow_date", purchase_date);
                        mycommand.Parameters.AddWithValue("@supplier_name", supplier_name);
                        mycommand.Parameters.AddWithValue("@invoice_no", invoice_no);
                        mycommands.Add(mycommand);
                    }
                }

                // Built by concatenation, but purchase_id is an int, so only digits enter the SQL.
                query = "update last_purchase_id set last_id=" + purchase_id.ToString();
                mycommand = new OleDbCommand();
                mycommand.CommandText = query;
                mycommands.Add(mycommand);

                // One ledger posting is queued for the mode: cash_book for Cash; bank_book plus a
                // bank_info balance change for Cheque; creditors_book plus a rise in the creditor
                // balance for Credit.
                if (payment_mode == "Cash")
                {
                    mycommand = new OleDbCommand();
                    query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)"
                            + "values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@trans_date", purchase_date);
                    mycommand.Parameters.AddWithValue("@amount", purchase_value_tbx);
                    mycommand.Parameters.AddWithValue("@CR_or_DR", "CR");
                    mycommand.Parameters.AddWithValue("@description", "Cash Purchases");
                    mycommand.Parameters.AddWithValue("@account_involved", "purchases");
                    mycommand.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    mycommand.Parameters.AddWithValue("@receipt_no", reference_no);
                    mycommand.Parameters.AddWithValue("@invoice_no", invoice_no);
                    mycommands.Add(mycommand);
                    // Passes the queued list to db.update_cash_balance with the purchase value and
                    // the "-" sign, after the cash_book insert has been added to it.
                    db.update_cash_balance(mycommands, DateTime.Now, purchase_value_tbx, "-");
                }

                else if (payment_mode == "Cheque")
                {
                    query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)"
                            + "values(@trans_date,@amount,@posting,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@trans_date", purchase_date);
                    mycommand.Parameters.AddWithValue("amount", purchase_value_tbx);
                    mycommand.Parameters.AddWithValue("@posting", "CR");
                    mycommand.Parameters.AddWithValue("cheque_no", reference_no);
                    mycommand.Parameters.AddWithValue("@description", "Cash Purchases");
                    mycommand.Parameters.AddWithValue("account_involved", "purchases");
                    mycommand.Parameters.AddWithValue("recorded_by", dbase.user_fname);
                    mycommand.Parameters.AddWithValue("@bank_name", bank_name.Trim());
                    mycommand.Parameters.AddWithValue("@invoice_no", invoice_no);
                    mycommands.Add(mycommand);
                    // Hands the list to db.update_bank_balance with the purchase value and "-";
                    // the bank_info update is appended after that call.
                    db.update_bank_balance(mycommands, DateTime.Now, purchase_value_tbx, "-");

                    // The chosen bank's account_balance goes down by the amount paid.
                    query = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@amt", purchase_value_tbx);
                    mycommand.Parameters.AddWithValue("@bname", bank_name.Trim());
                    mycommands.Add(mycommand);
                }

                else if (payment_mode == "Credit")
                {
                    query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)"
                            + "values(@creditor_name,@trans_date,@posting,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@creditor_name", supplier_name.Trim());
                    mycommand.Parameters.AddWithValue("@trans_date", purchase_date);
                    mycommand.Parameters.AddWithValue("@posting", "CR");
                    mycommand.Parameters.AddWithValue("@description", "Credit Purchases");
                    mycommand.Parameters.AddWithValue("@account_involved", "purchases");
                    mycommand.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    mycommand.Parameters.AddWithValue("@amount", purchase_value_tbx);
                    mycommand.Parameters.AddWithValue("@invoice_no", invoice_no);
                    mycommands.Add(mycommand);

                    // A credit purchase raises the amount owed to the supplier by the purchase
                    // value.
                    query = "update creditors set account_balance=account_balance+@amt where creditor_name=@cred_name";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@amt", purchase_value_tbx);
                    mycommand.Parameters.AddWithValue("@cred_name", supplier_name.Trim());
                    mycommands.Add(mycommand);
                }

                // Advances the counter that get_batchNo reads, so the next label comes out one
                // higher.
                query = "update codes set last_id=last_id+1 where code_id='batch'";
                mycommand = new OleDbCommand();
                mycommand.CommandText = query;
                mycommands.Add(mycommand);
                // Sets the 'start quantities' flag in codes to 1 together with the rest of the
                // batch.
                query = "update codes set last_id=1 where code_id='start quantities'";
                mycommand = new OleDbCommand();
                mycommand.CommandText = query;
                mycommands.Add(mycommand);

                // All queued commands go to general_trans_commands as one array; its true or false
                // result alone decides which message appears.
                if (db.general_trans_commands(mycommands.ToArray()))
                {
                    dbase.msg("Starting Quantities successfully set.", "Success", 1);
                }
                else
                {
                    dbase.msg("System could not set starting quantities; check your input for correctness and try again.", "Unexpected Error", 0);
                }
            }
            catch (FormatException)
            {
                // A FormatException from any parse gets the generic message. Other exceptions
                // first show their own message and stack trace, then the data type message.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace,"",0);
                dbase.msg("Make sure all values entered are of the correct data types.", "Invalid Data Type Entered", 0);
            }
        }

        /// <summary>
        /// Records one purchase from the form's controls. It validates the header and every grid
        /// line and rejects a duplicate invoice or batch label. It then queues the purchase header,
        /// a credit invoice for Credit purchases, three commands per item line, the purchase id and
        /// batch counter updates, and one ledger posting for the payment mode. Nothing is written
        /// until general_trans_commands runs; on success the grid and payment fields are reset and
        /// a fresh batch label is shown. It is static, so all its state comes in through its
        /// parameters.
        /// </summary>
        public static void processPurchase(ComboBox payment_mode, TextBox invoice_no, ComboBox bank_name, TextBox reference_no, TextBox purchase_value_tbx, TextBox batch_no_tbx, DataGridView pgrid, DateTimePicker purchase_date, ComboBox supplier_name, Label total_cost_lbl, Label discount_lbl, Label vat_lbl, Label grand_lbl, string newBatchNo, DateTimePicker due_date)
        {
            try
            {
                // Per-mode checks: Cheque requires bank and reference, Cash requires the
                // reference, Credit checks only the invoice. The purchase value must be decimal
                // for Cash and Cheque.
                if (payment_mode.Text == "Cheque")
                {
                    if (!(validator.isCleanString(payment_mode.Text) && validator.isCleanString(invoice_no.Text) && 
                        validator.isCleanString(bank_name.Text) && validator.isCleanString(reference_no.Text)) || !validator.isDecimal(purchase_value_tbx.Text))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Text.Trim() == "Cash")
                {
                    if (!(validator.isCleanString(payment_mode.Text) && validator.isCleanString(invoice_no.Text) && validator.isCleanString(reference_no.Text)) 
                        || !validator.isDecimal(purchase_value_tbx.Text))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Text.Trim() == "Credit")
                {
                    if (!validator.isCleanString(payment_mode.Text) || !validator.isCleanString(invoice_no.Text))
                    {
                        dbase.msg("Make sure all inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }

                if (batch_no_tbx.Text.Trim() == "")
                {
                    dbase.msg("System does not accept empty Batch numbers.", "Invalid Batch #", 2);
                    return;
                }

                // Invoice numbers containing ' are refused outright, because the duplicate check
                // below places the raw invoice text inside a quoted SQL literal.
                if (invoice_no.Text.Contains("'"))
                {
                    dbase.msg("Invoice # cannot contain ' character; remove it to proceed.", "", 2);
                    return;
                }

                // An empty or whitespace-only invoice number is refused.
                if (invoice_no.Text.Trim() == "")
                {
                    dbase.msg("Empty Invoice # not allowed; provide value for Invoice # to continue. ", "Empty Invoice # Error", 2);
                    return;
                }

                string tmpDate;
                string[] tbxDate;

                // First pass over the lines, before anything is queued, checks every row that has
                // an item. Unit cost and quantity must be decimal and the expiry must parse. Rows
                // without an item are skipped here and in the save loop.
                for (int x = 0; x < pgrid.Rows.Count - 1; x++)
                {
                    if (pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString().Trim() != "")
                    {
                        if (!validator.isDecimal(pgrid.Rows[x].Cells["unit_cost_col"].FormattedValue.ToString()) || !validator.isDecimal(pgrid.Rows[x].Cells["quantity_col"].FormattedValue.ToString()))
                        {
                            dbase.msg("Make sure values provided for quantity and cost are numeric for Row : " + (x + 1).ToString(), "Wrong Data Format", 2);
                            return;
                        }

                        // The expiry text, in dd/mm/yyyy, is split on '/' and rejoined as
                        // yyyy/mm/dd for DateTime.Parse. A bad date throws FormatException and
                        // fewer than three parts throws an index error; both land in the catch
                        // blocks. The parsed value serves only as a check and is not kept.
                        tmpDate = pgrid.Rows[x].Cells["expire_col"].FormattedValue.ToString();
                        tbxDate = tmpDate.Split('/');
                        string myExpDate = tbxDate[2] + "/" + tbxDate[1] + "/" + tbxDate[0];
                        DateTime parsedDate = DateTime.Parse(myExpDate);
                    }
                }

                dbase db = new dbase();
                string query = "select invoice_no from purchases where invoice_no='" + invoice_no.Text + "'";
                ArrayList values = db.return_query_result(query);
                if (values.Count > 0)
                {
                    dbase.msg("Invoice # already exist, please enter different Invoice #.", "Existing Invoice # Error", 2);
                    return;
                }

                // Same batch duplicate check as processPurchase2, with quotes in the label
                // doubled.
                query = "select distinct group_id from stock_group_id where group_id='" + batch_no_tbx.Text.Trim().Replace("'", "''") + "'";
                values.Clear();
                values = db.return_query_result(query);
                if (values.Count > 0)
                {
                    dbase.msg("Batch # number already exist so please specify new one.", "Existing Batch # Error", 2);
                    return;
                }

                // Stored last id plus one; the update queued after the item loop writes it back.
                query = "select last_id from  last_purchase_id ";
                int purchase_id = int.Parse(db.return_query_result(query)[0].ToString());
                purchase_id++;
   
                // Commands are only created after every check above has passed.
                List<OleDbCommand> mycommands = new List<OleDbCommand>();
                OleDbCommand mycommand = null;
                query = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,"
                        + "total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,"
                        + "@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";
                mycommand = new OleDbCommand();
                mycommand.CommandText = query;
                mycommand.Parameters.AddWithValue("@purchase_id", purchase_id);
                // Dates are stored as yyyy/MM/dd text taken from the picker's date part, without
                // the time.
                mycommand.Parameters.AddWithValue("@purchase_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                mycommand.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                mycommand.Parameters.AddWithValue("@payment_type", payment_mode.Text);
                mycommand.Parameters.AddWithValue("@amount_paid", purchase_value_tbx.Text);
                mycommand.Parameters.AddWithValue("@reference_no", reference_no.Text);
                mycommand.Parameters.AddWithValue("@total_cost", total_cost_lbl.Text);
                mycommand.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                mycommand.Parameters.AddWithValue("@discount", discount_lbl.Text);
                mycommand.Parameters.AddWithValue("@vat", vat_lbl.Text);
                mycommand.Parameters.AddWithValue("@grand_cost", grand_lbl.Text);
                if (payment_mode.Text.ToLower().Trim() == "cheque")
                    mycommand.Parameters.AddWithValue("@bank_name", bank_name.Text);
                else
                    mycommand.Parameters.AddWithValue("@bank_name", "");
                mycommand.Parameters.AddWithValue("@cr_or_dr", "DR");
                mycommand.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                mycommands.Add(mycommand);

                // Make credit purchase invoice 
                if (payment_mode.Text.Trim().ToLower() == "credit")
                {
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = "insert into creditors_invoice(invoice_no,amount,date_received,due_date,creditor_name,remark,recorded_by,balance)values(@invno,@amt,@rcvdt,@duedt,@creditor,@remark,@recby,@bal)";
                    mycommand.Parameters.AddWithValue("@invno", invoice_no.Text);
                    mycommand.Parameters.AddWithValue("@amt", grand_lbl.Text);
                    mycommand.Parameters.AddWithValue("@rcvdt", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    mycommand.Parameters.AddWithValue("@duedt", due_date.Value.Date.ToString("yyyy/MM/dd"));
                    mycommand.Parameters.AddWithValue("@creditor", supplier_name.Text);
                    mycommand.Parameters.AddWithValue("@remark", "Credit purchases  - Invoice No: " + invoice_no.Text);
                    mycommand.Parameters.AddWithValue("@recby", dbase.user_fname);
                    mycommand.Parameters.AddWithValue("@bal", grand_lbl.Text);
                    mycommands.Add(mycommand);
                }

                // Second pass: each row with an item queues a purchase_details insert, a
                // stock_track quantity increase and a stock_group_id entry under the batch label.
                // Cost, net cost and discount type come from the cells that set_costs filled.
                for (int x = 0; x < pgrid.Rows.Count - 1; x++)
                {
                    if (pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString() != "")
                    {
                        mycommand = new OleDbCommand();
                        query = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,"
                                            + "invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                        mycommand.CommandText = query;
                        mycommand.Parameters.AddWithValue("@purchase_id", purchase_id);
                        mycommand.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@unit_cost", pgrid.Rows[x].Cells["unit_cost_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@quantity", pgrid.Rows[x].Cells["quantity_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@cost", pgrid.Rows[x].Cells["cost_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@disc_type", pgrid.Rows[x].Cells["dtype_col"].FormattedValue.ToString());

                        // A blank discount value is stored as "0".
                        if (pgrid.Rows[x].Cells["dval_col"].EditedFormattedValue.ToString().Trim() != "")
                            mycommand.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = pgrid.Rows[x].Cells["dval_col"].EditedFormattedValue.ToString(); 
                        else
                            mycommand.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";

                        mycommand.Parameters.AddWithValue("@net_cost", pgrid.Rows[x].Cells["netcost_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@invoice_no", invoice_no.Text);

                        tmpDate = pgrid.Rows[x].Cells["expire_col"].FormattedValue.ToString();
                        tbxDate = tmpDate.Split('/');
                        // Repeats the yyyy/mm/dd rebuild from the check pass; tbxDate keeps this
                        // row's parts for the stock_group_id insert below.
                        mycommand.Parameters.AddWithValue("@expire_date", tbxDate[2] + "/" + tbxDate[1] + "/" + tbxDate[0]);
                        mycommands.Add(mycommand);
                       
                        query = "update stock_track set quantity=quantity+@qty2 where item_name=@itemNameup";
                        mycommand = new OleDbCommand();
                        mycommand.CommandText = query;
                        mycommand.Parameters.AddWithValue("@qty2", pgrid.Rows[x].Cells["quantity_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@itemNameup", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        mycommands.Add(mycommand);

                        query = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)values(@item_name,@group_id,@expire_date,"
                                + "@inflow_date,@supplier_name,@invoice_no)";
                        mycommand = new OleDbCommand();
                        mycommand.CommandText = query;
                        mycommand.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        mycommand.Parameters.AddWithValue("@group_id", batch_no_tbx.Text);
                        mycommand.Parameters.AddWithValue("@expire_date", tbxDate[2] + "/" + tbxDate[1] + "/" + tbxDate[0]);
                        mycommand.Parameters.AddWithValue("@inflow_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        mycommand.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                        mycommand.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                        mycommands.Add(mycommand);
                    }
                }

                query = "update last_purchase_id set last_id=" + purchase_id.ToString();
                mycommand = new OleDbCommand();
                mycommand.CommandText = query;
                mycommands.Add(mycommand);

                // The ledger posting for each mode follows the same steps as in processPurchase2,
                // with the values read from the controls.
                if (payment_mode.Text == "Cash")
                {
                    mycommand = new OleDbCommand();
                    query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)"
                            + "values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    mycommand.Parameters.AddWithValue("@amount", purchase_value_tbx.Text);
                    mycommand.Parameters.AddWithValue("@CR_or_DR", "CR");
                    mycommand.Parameters.AddWithValue("@description", "Cash Purchases");
                    mycommand.Parameters.AddWithValue("@account_involved", "purchases");
                    mycommand.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    mycommand.Parameters.AddWithValue("@receipt_no", reference_no.Text);
                    mycommand.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                    mycommands.Add(mycommand);
                    db.update_cash_balance(mycommands, DateTime.Now, purchase_value_tbx.Text, "-");
                }

                else if (payment_mode.Text == "Cheque")
                {
                    query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)"
                            + "values(@trans_date,@amount,@posting,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    mycommand.Parameters.AddWithValue("amount", purchase_value_tbx.Text);
                    mycommand.Parameters.AddWithValue("@posting", "CR");
                    mycommand.Parameters.AddWithValue("cheque_no", reference_no.Text);
                    mycommand.Parameters.AddWithValue("@description", "Cash Purchases");
                    mycommand.Parameters.AddWithValue("account_involved", "purchases");
                    mycommand.Parameters.AddWithValue("recorded_by", dbase.user_fname);
                    mycommand.Parameters.AddWithValue("@bank_name", bank_name.Text.Trim());
                    mycommand.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                    mycommands.Add(mycommand);
                    db.update_bank_balance(mycommands, DateTime.Now, purchase_value_tbx.Text, "-");

                    query = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@amt", purchase_value_tbx.Text);
                    mycommand.Parameters.AddWithValue("@bname", bank_name.Text.Trim());
                    mycommands.Add(mycommand);
                }

                else if (payment_mode.Text == "Credit")
                {
                    query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)"
                            + "values(@creditor_name,@trans_date,@posting,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@creditor_name", supplier_name.Text.Trim());
                    mycommand.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    mycommand.Parameters.AddWithValue("@posting", "CR");
                    mycommand.Parameters.AddWithValue("@description", "Credit Purchases");
                    mycommand.Parameters.AddWithValue("@account_involved", "purchases");
                    mycommand.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    mycommand.Parameters.AddWithValue("@amount", purchase_value_tbx.Text);
                    mycommand.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                    mycommands.Add(mycommand);

                    query = "update creditors set account_balance=account_balance+@amt where creditor_name=@cred_name";
                    mycommand = new OleDbCommand();
                    mycommand.CommandText = query;
                    mycommand.Parameters.AddWithValue("@amt", purchase_value_tbx.Text);
                    mycommand.Parameters.AddWithValue("@cred_name", supplier_name.Text.Trim());
                    mycommands.Add(mycommand);
                }
                
                // Advancing the batch counter here is what lets get_batchNo, called after success,
                // return the next label.
                query = "update codes set last_id=last_id+1 where code_id='batch'";
                mycommand = new OleDbCommand();
                mycommand.CommandText = query;
                mycommands.Add(mycommand);

                // On success the grid, reference and purchase value are reset. get_batchNo, now
                // reading the advanced counter, supplies the next batch label, and focus returns
                // to the supplier box. On failure the form keeps its entries for another attempt.
                if (db.general_trans_commands(mycommands.ToArray()))
                {
                    dbase.msg("Purchases successfully recorded.", "Success", 1);
                    pgrid.Rows.Clear();
                    reference_no.Text = "";
                    purchase_value_tbx.Text = "0.00";
                    batch_no_tbx.Text = get_batchNo(db);
                    supplier_name.Focus();
                }
                else
                    dbase.msg("System could not record purchases", "Failure", 0);
            }
            catch (FormatException)
            {
                // Parse errors get the generic message; any other exception gets only the data
                // type message.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
            catch (Exception)
            {
                dbase.msg("Make sure all values entered are of the correct data types.", "Invalid Data Type Entered", 0);
            }
        }

        /// <summary>
        /// Save button: gets a batch label and hands the form's controls to processPurchase, then
        /// resets lastRowId. processPurchase catches its own errors, so this catch shows only an
        /// exception that escapes from the setup or the call.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string newBatchNo = get_batchNo(db);
                processPurchase(payment_mode, invoice_no, bank_name, reference_no, purchase_value_tbx, batch_no_tbx,
                                pgrid, purchase_date, supplier_name, total_cost_lbl, discount_lbl, vat_lbl, grand_lbl, newBatchNo, this.dateTimePicker1);
                lastRowId = 0;
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Instance helper that builds plain SQL strings into mqueries. If today has a cash_balance
        /// row, it subtracts the purchase value from it; otherwise it inserts a row for today
        /// carrying forward the latest balance minus the purchase. Example: a latest balance of 500
        /// and a purchase of 120 give an inserted 380. It runs the SELECTs itself but only appends
        /// the UPDATE or INSERT text for the caller to execute.
        /// </summary>
        public void update_cash_balance(List<string> mqueries)
        {
            string query = "";
            double mybalance = 0.0;
            dbase db = new dbase();
            // Access date literal between # signs, written in dd/MM/yyyy form.
            query = "select distinct balance from cash_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
            ArrayList values = db.return_query_result(query);
            if (values.Count > 0)
            {
                mybalance = double.Parse(values[0].ToString());
                mybalance -= double.Parse(purchase_value_tbx.Text);

                query = "update cash_balance set balance='" + mybalance.ToString() + "' where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(query);
            }
            else
            {
                // The carry-forward expects cash_balance to hold at least one row; values[0] on an
                // empty result throws.
                query = "select balance from cash_balance where bal_date=(select max(bal_date) from cash_balance)";
                values.Clear();
                values = db.return_query_result(query);
                mybalance += double.Parse(values[0].ToString());
                mybalance -= double.Parse(purchase_value_tbx.Text);

                query = "insert into cash_balance(bal_date,balance)values('" + DateTime.Now.Date.ToString("dd/MM/yyyy")
                        + "','" + mybalance.ToString() + "')";
                mqueries.Add(query);
            }
        }

        /// <summary>
        /// Same steps as update_cash_balance, against bank_balance, with the same carry-forward
        /// when today has no row.
        /// </summary>
        public void update_bank_balance(List<string> mqueries)
        {
            string query = "";
            double mybalance = 0.0;
            dbase db = new dbase();
            query = "select distinct balance from bank_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
            ArrayList values = db.return_query_result(query);
            if (values.Count > 0)
            {
                mybalance = double.Parse(values[0].ToString());
                mybalance -= double.Parse(purchase_value_tbx.Text);

                query = "update bank_balance set balance='" + mybalance.ToString() + "' where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(query);
            }
            else
            {
                query = "select balance from bank_balance where bal_date=(select max(bal_date) from bank_balance)";
                values.Clear();
                values = db.return_query_result(query);
                mybalance += double.Parse(values[0].ToString());
                mybalance -= double.Parse(purchase_value_tbx.Text);

                query = "insert into bank_balance(bal_date,balance)values('" + DateTime.Now.Date.ToString("dd/MM/yyyy")
                        + "','" + mybalance.ToString() + "')";
                mqueries.Add(query);
            }
        }

        private void pgrid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes one grid row. It looks up the chosen item's fixed unit cost in ItemsUnitCost
        /// and writes it into the row, replacing anything typed. When quantity and unit cost are
        /// both present it sets cost = unit cost × quantity and net cost = cost − discount.
        /// Example: unit 2.50 and quantity 4 give cost 10; a "%" discount of 10 makes the discount
        /// 1 and the net 9; a currency discount of 1.5 makes the net 8.5. An empty item name only
        /// shows a message.
        /// </summary>
        public void set_costs(int row_id, int col_id)
        {
            double cost = 0.0, net_cost = 0.0, disc = 0.0;
            string unit_cost, quantity, itemname, disc_type, disc_value;
            // EditedFormattedValue is read so that a value still being edited in its cell counts,
            // not just the committed one.
            itemname = pgrid.Rows[row_id].Cells["item_name_col"].EditedFormattedValue.ToString();
            unit_cost = pgrid.Rows[row_id].Cells["unit_cost_col"].EditedFormattedValue.ToString();
            quantity = pgrid.Rows[row_id].Cells["quantity_col"].EditedFormattedValue.ToString();
            disc_type = pgrid.Rows[row_id].Cells["dtype_col"].EditedFormattedValue.ToString();
            disc_value = pgrid.Rows[row_id].Cells["dval_col"].EditedFormattedValue.ToString();

            if (itemname.Trim() == "")
            {
                dbase.msg("Please select Item Name before proceeding.", "Invalid Operation", 2);
            }
            else
            {
                // First matching name wins. If the item isn't in the table, the unit cost typed in
                // the row is kept and used.
                foreach (DataRow r in dset.Tables["ItemsUnitCost"].Rows)
                {
                    if (itemname.Trim() == r["item_name"].ToString().Trim())
                    {
                        pgrid.Rows[row_id].Cells["unit_cost_col"].Value = r["unit_cost"].ToString();
                        unit_cost = r["unit_cost"].ToString();
                        break;
                    }
                }

                // Without both quantity and unit cost the cost cells are left as they are.
                // Non-numeric text throws FormatException, which pgrid_CellEndEdit catches.
                if (quantity.Trim() != "" && unit_cost.Trim() != "")
                {
                    cost = double.Parse(unit_cost) * double.Parse(quantity);

                    // With no discount type or value, disc stays 0 and the net cost equals the
                    // cost.
                    if (disc_value.Trim() != "" && disc_type.Trim() != "")
                    {
                        if (disc_type == dbase.currency)
                            disc = double.Parse(disc_value);
                        else
                            disc = (cost * double.Parse(disc_value)) / 100;
                    }

                    net_cost = cost - disc;
                    pgrid.Rows[row_id].Cells["cost_col"].Value = cost;
                    pgrid.Rows[row_id].Cells["netcost_col"].Value = net_cost;
                }
            }
        }

        /// <summary>
        /// After any cell edit, recomputes that row and then all totals. The order matters, because
        /// display_total_cost reads the cost and net cost cells that set_costs has just written. A
        /// parse error shows the generic message and skips the total refresh.
        /// </summary>
        private void pgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                set_costs(e.RowIndex, e.ColumnIndex);
                display_total_cost();
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void pgrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {

        }

        /// <summary>
        /// Before a row is deleted, takes its net cost (cell 7) off the total and grand labels and
        /// its discount, cost (cell 4) minus net cost, off the discount label. Example: cost 10 and
        /// net 9 lower the total and grand by 9 and the discount by 1. A row without an item or net
        /// cost changes no label; lastRowId is lowered either way.
        /// </summary>
        private void pgrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (e.Row.Cells[1].EditedFormattedValue.ToString().Trim() != "" && e.Row.Cells[7].EditedFormattedValue.ToString().Trim() != "")
            {
                double cost = double.Parse(e.Row.Cells[7].EditedFormattedValue.ToString());
                double totalcost = double.Parse(total_cost_lbl.Text);
                totalcost -= cost;

                total_cost_lbl.Text = totalcost.ToString();
                grand_lbl.Text = (double.Parse(grand_lbl.Text) - cost).ToString();
                discount_lbl.Text = (double.Parse(discount_lbl.Text) - (double.Parse(e.Row.Cells[4].EditedFormattedValue.ToString()) - double.Parse(e.Row.Cells[7].EditedFormattedValue.ToString()))).ToString();
            }

            lastRowId--;
        }

        private void pgrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds every summary label from the grid. It sums net cost over rows that have an item
        /// and a cost, sums cost minus net cost as the discount and rounds both to two places. It
        /// adds VAT when "Apply VAT" is selected and copies the grand total into
        /// purchase_value_tbx, which processPurchase saves as the amount paid.
        /// </summary>
        public void display_total_cost()
        {
            string itemname="", cost = "", netcost = "";
            double total_cost = 0.0, discount = 0.0, vat = 0.0, grand_total = 0.0;
            // Unlike the save loops this also visits the new row, which then drops out because its
            // item cell is empty.
            for (int x = 0; x < pgrid.Rows.Count; x++)
            {
                itemname = pgrid.Rows[x].Cells["item_name_col"].EditedFormattedValue.ToString().Trim();
                cost = pgrid.Rows[x].Cells["cost_col"].EditedFormattedValue.ToString().Trim();
                netcost = pgrid.Rows[x].Cells["netcost_col"].EditedFormattedValue.ToString().Trim();

                if (itemname != "" && cost != "")
                {
                    total_cost += double.Parse(netcost);
                    discount += double.Parse(cost) - double.Parse(netcost);
                }
            }

            total_cost = Math.Round(total_cost, 2);
            discount = Math.Round(discount, 2);

            if (vat_option.Text == "Apply VAT")
            {
                // VAT is 3/103 of the net total, rounded to two places. Example: a total of 206.00
                // gives VAT 6.00 and a grand total of 212.00.
                vat = total_cost * 3.0 / 103.0;
                vat = Math.Round(vat, 2);
            }

            grand_total = total_cost + vat;
            grand_total = Math.Round(grand_total, 2);
            // The labels hold double.ToString output, so a total of 9 shows as "9", not "9.00".
            vat_lbl.Text = vat.ToString();
            discount_lbl.Text = discount.ToString();
            total_cost_lbl.Text = total_cost.ToString();
            grand_lbl.Text = grand_total.ToString();
            purchase_value_tbx.Text = grand_total.ToString();
        }

        private void pgrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Both branches recompute the totals; the exempt branch sets the VAT label to "0.00"
        /// first, and display_total_cost then writes 0 to it.
        /// </summary>
        private void vat_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vat_option.Text != "Apply VAT")
            {
                vat_lbl.Text = "0.00";
                display_total_cost();
            }

            else
                display_total_cost();
        }

        /// <summary>
        /// Opens the add-item dialog modally, then reruns the item-name query into dset's "Drugs"
        /// table, the source of the grid's item dropdown.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            add_salesItem obj = new add_salesItem();
            obj.ShowDialog();
            string query = "select distinct item_name from stock_track order by item_name";
            dbase db = new dbase();
            db.moveData(query, "Drugs", dset);
        }

        /// <summary>
        /// Runs every time a row is entered and writes the default expiry in dd/mm/yyyy when the
        /// row has none, so an expiry entered earlier is kept. processPurchase splits that form
        /// into three parts.
        /// </summary>
        private void pgrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (pgrid.Rows[e.RowIndex].Cells["expire_col"].EditedFormattedValue.ToString().Trim() == "")
                pgrid.Rows[e.RowIndex].Cells["expire_col"].Value = "01/01/2020"; 
        }

        /// <summary>
        /// Runs on a key press after the list has opened. It unsubscribes itself, then gives the
        /// combo focus if the list is still showing. supplier_name_DropDown adds it back at each
        /// opening, so the number of subscriptions doesn't grow.
        /// </summary>
        private void supplier_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.PreviewKeyDown -= supplier_name_PreviewKeyDown;
            if (comboBox.DroppedDown)
                comboBox.Focus();
        }

        /// <summary>
        /// Subscribes the key handler again each time the supplier list opens.
        /// </summary>
        private void supplier_name_DropDown(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.PreviewKeyDown += supplier_name_PreviewKeyDown;
        }

        /// <summary>
        /// Same pair as the supplier combo: this runs on a key press after opening, removes itself
        /// and refocuses while the list shows.
        /// </summary>
        private void bank_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.PreviewKeyDown -= bank_name_PreviewKeyDown;
            if (comboBox.DroppedDown)
                comboBox.Focus();
        }

        /// <summary>
        /// Subscribes bank_name_PreviewKeyDown again each time the bank list opens.
        /// </summary>
        private void bank_name_DropDown(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.PreviewKeyDown += bank_name_PreviewKeyDown;
        }

        private void pgrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Written only when it differs, and not on the new row: under Mono each write repaints the row.
            string row_no = (e.RowIndex + 1).ToString();
            if (!pgrid.Rows[e.RowIndex].IsNewRow && !row_no.Equals(pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value))
                pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value = row_no;
        }
    }
}
