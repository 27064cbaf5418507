/*
 * Records stock received from a branch: rows of items, quantities, unit costs, discounts and
 * expiry dates are entered in a grid, totalled into cost, discount, VAT and grand labels, and
 * saved as one batch of database commands. purchase_Load fills the branch and bank lists, the
 * Drugs and ItemsUnitCost tables in dset, and the static invoiceNumbers cache, and only then
 * builds the grid, because the item column binds to the Drugs table. Each cell edit runs set_costs
 * on that row and then display_total_cost over the whole grid. The Receive Stock button makes sure
 * a transfer id exists and passes the form's controls to the static processTransferFromBranch.
 * That method validates the input, queues OleDbCommands, runs them through
 * dbase.general_trans_commands and, on success, resets the form and adds the invoice to the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;


namespace salesperson
{
    public partial class receive_stock_from_branch_frm : Form
    {
        /// <summary>
        /// Code from TransferOperations.getCode, shown in transfer_id_tbx; fetched at load, and
        /// again on save when the box is empty, such as after a successful save clears it.
        /// </summary>
        string transferId = "";
        /// <summary>
        /// Written only by form_batch_number, as one more than the largest stock_group_id.group_id,
        /// or 1 when there is none.
        /// </summary>
        int batch_no = 0;
        /// <summary>
        /// Set back to 0 after each save attempt and decremented on each user row deletion; it is
        /// not otherwise read in this form.
        /// </summary>
        int lastRowId = 0;
        /// <summary>
        /// Holds the "Drugs" table (item names bound to the grid's item column) and the
        /// "ItemsUnitCost" table (used by set_costs to prefill unit costs).
        /// </summary>
        System.Data.DataSet dset;
        /// <summary>
        /// Static, so every instance of the form and the static processor share one cache;
        /// purchase_Load replaces it, and a successful save adds the new invoice. Keys and values
        /// are both the invoice number, and Dictionary.Add throws on a duplicate key.
        /// </summary>
        static Dictionary<string,string> invoiceNumbers;
        /// <summary>
        /// dset has to exist before purchase_Load calls moveData into it and setupPurchaseGrid
        /// binds to its tables.
        /// </summary>
        public receive_stock_from_branch_frm()
        {
            InitializeComponent();
            dset = new DataSet();
        }

        /// <summary>
        /// Fills the Branch Name drop-down, which is the list the Leave check tests typed text
        /// against.
        /// </summary>
        public void load_branches()
        {
            dbase db = new dbase();
            string query = "select distinct branch_name from branches ";
            // Clearing DataSource first makes the combo rebind to the new list rather than keep
            // the old one.
            branch_name.DataSource = null;
            branch_name.DataSource = db.return_query_result(query);
        }

        /// <summary>
        /// Fills the bank drop-down used for cheque payments; it is reloaded the same way after a
        /// bank is added.
        /// </summary>
        public void load_banks()
        {
            dbase db = new dbase();
            string query = "select distinct bank_name from bank_info";
            bank_name.DataSource = null;
            bank_name.DataSource = db.return_query_result(query);
        }

        /// <summary>
        /// Takes the caller's dbase so the read shares its connection object; the result is left in
        /// the batch_no field rather than returned.
        /// </summary>
        public void form_batch_number(dbase db)
        {
            try
            {
                string Query = "select max(group_id) from stock_group_id ";
                ArrayList myarr = db.return_query_result(Query);
                // A blank first value counts the same as no rows. Example: a max of "41" gives
                // batch_no 42, and nothing gives 1. A non-numeric max makes int.Parse throw, the
                // catch shows the message, and batch_no keeps its earlier value.
                if (myarr.Count > 0 && myarr[0].ToString().Trim() != "")
                    batch_no = int.Parse(myarr[0].ToString()) + 1;
                else
                    batch_no = 1;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }


        /// <summary>
        /// Builds the next batch code from codes.last_id for 'batch' without changing it; the
        /// increment is queued in processTransferFromBranch, so the number shown here is the one a
        /// successful save uses.
        /// </summary>
        public static string get_batchNo(dbase db)
        {
            string batchno = "B";
            string Query = "";
            try
            {

                int lastid = 0;
                Query = "select last_id from codes where code_id='batch'";
                ArrayList myarr = db.return_query_result(Query);
                if (myarr.Count > 0)
                {
                    // Example: last_id 41 becomes 42, the loop adds three zeros (5 − 2 digits),
                    // and the result is "B00042". With last_id 99999 the id has six digits, the
                    // loop runs zero times, and the result is "B100000".
                    lastid = int.Parse(myarr[0].ToString());
                    lastid++;
                    for (int x = 0; x < 5 - lastid.ToString().Length; x++)
                    {
                        batchno += "0";
                    }
                    batchno += lastid.ToString();
                }
                // When the codes row is missing, the bare "B" is returned; on an exception, the
                // catch returns whatever had been built up to that point.
                return batchno;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
                return batchno;
            }
        }

        /// <summary>
        /// Column order is part of the contract: pgrid_UserDeletingRow reads cells by index (1
        /// item, 4 cost, 7 net cost), and the other methods look cells up by these Name values.
        /// Moving or renaming a column breaks those lookups.
        /// </summary>
        void setupPurchaseGrid()
        {
            //setup row no column
            DataGridViewTextBoxColumn rowNum = new DataGridViewTextBoxColumn();
            rowNum.HeaderText = "No.";
            // Filled by pgrid_RowPostPaint; read-only, so users cannot type over the numbering.
            rowNum.Name = "row_no_col";
            rowNum.Width = 30;
            rowNum.ReadOnly = true;

            pgrid.Columns.Add(rowNum);

            //setup item name column
            DataGridViewComboBoxColumn pcb = new DataGridViewComboBoxColumn();
            // create a combobox to select product
            pcb.Name = "item_name_col";
            // Needs the "Drugs" table already loaded into dset; binding to its DefaultView means
            // that refilling the table updates the drop-down choices.
            pcb.DataSource = dset.Tables["Drugs"].DefaultView;
            pcb.DisplayMember = "item_name";
            // Value and display are both item_name, so the cell's value is the item name string
            // that set_costs and the save code compare and store.
            pcb.ValueMember = "item_name";
            pcb.HeaderText = "Item Name";
            pcb.Width = 200;
            pcb.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

            pgrid.Columns.Add(pcb);

            // setup unit cost column
            DataGridViewTextBoxColumn ucost = new DataGridViewTextBoxColumn();
            ucost.Name = "unit_cost_col";
            ucost.HeaderText = "Unit Cost";
            ucost.Width = 70;

            pgrid.Columns.Add(ucost);

            //setup quantity
            DataGridViewTextBoxColumn quantity = new DataGridViewTextBoxColumn();
            quantity.Name = "quantity_col";
            quantity.HeaderText = "Quantity";
            quantity.Width = 70;

            pgrid.Columns.Add(quantity);

            //setup cost column
            DataGridViewTextBoxColumn cost = new DataGridViewTextBoxColumn();
            cost.Name = "cost_col";
            cost.HeaderText = "Cost ";
            cost.Width = 100;
            // Read-only because set_costs writes unit cost × quantity here; display_total_cost and
            // the save path read it back.
            cost.ReadOnly = true;

            pgrid.Columns.Add(cost);

            // setup disc type column
            DataGridViewComboBoxColumn dtype = new DataGridViewComboBoxColumn();
            dtype.Name = "dtype_col";
            dtype.HeaderText = "Disc. Type";
            dtype.Width = 50;
            // set_costs compares the chosen value with dbase.currency to decide between a fixed
            // amount and a percentage, so the two items need to stay distinct.
            dtype.Items.Add(dbase.currency);
            dtype.Items.Add("%");

            pgrid.Columns.Add(dtype);

            // setup disc_value column
            DataGridViewTextBoxColumn dval = new DataGridViewTextBoxColumn();
            dval.Name = "dval_col";
            dval.HeaderText = "Disc. Value";
            dval.Width = 50;

            pgrid.Columns.Add(dval);

            // setup net cost column
            DataGridViewTextBoxColumn netcost = new DataGridViewTextBoxColumn();
            netcost.Name = "netcost_col";
            netcost.HeaderText = "Net Cost ";
            netcost.Width = 80;
            // Read-only because set_costs writes cost minus discount here; it is the figure summed
            // into the totals.
            netcost.ReadOnly = true;

            pgrid.Columns.Add(netcost);

            //setup expire date column
            DataGridViewTextBoxColumn sdate = new DataGridViewTextBoxColumn();
            sdate.Name = "expire_col";
            // The header shows the format that the save-time check enforces with ParseExact
            // "dd/MM/yyyy" and that pgrid_RowEnter writes as the default.
            sdate.HeaderText = "Expire Date (dd/mm/yyyy)";
            sdate.Width = 95;
            
            pgrid.Columns.Add(sdate);
        }

        /// <summary>
        /// Runs each setup step in turn; the catch means one failing step shows a single generic
        /// message and leaves the steps after it undone.
        /// </summary>
        private void purchase_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();

                string query = "";
                // load branches
                load_branches();

                // The designer gives payment_mode only "Credit", so index 0 selects it and fires
                // payment_mode_SelectedIndexChanged, which disables the bank and transfer id
                // boxes. Index 0 of vat_option is "Exempt VAT", and setting it fires the VAT
                // handler.
                payment_mode.SelectedIndex = 0;
                vat_option.SelectedIndex = 0;
                load_banks();
                // Guarded because setting SelectedIndex 0 on an empty item list throws.
                if (bank_name.Items.Count > 0)
                    bank_name.SelectedIndex = 0;

                // load drugs selection
                query = "select distinct item_name from stock_track order by item_name";
                // Has to come before setupPurchaseGrid, whose item column reads
                // dset.Tables["Drugs"].
                db.moveData(query, "Drugs", dset);
                //load item_unit_cost
                query = "select item_name,unit_cost from item_unit_cost";
                db.moveData(query, "ItemsUnitCost", dset);

                // Snapshot of the known invoice numbers for the duplicate check at save; the
                // query's distinct keeps repeated rows from breaking Dictionary.Add.
                ArrayList retInv = db.return_query_result("select distinct invoice_no from purchases");
                invoiceNumbers = new Dictionary<string, string>();
                foreach (string row in retInv)
                    invoiceNumbers.Add(row,row);

                // A preview only; nothing is reserved until the save's batch increment runs.
                batch_no_tbx.Text = get_batchNo(db); // assign new batch no

                // disable adding new item if authy does not have edit_stock rights
                if (!dbase.canAddItem())
                    add_item_lbl.Enabled = false;

                // Called once per load; calling it again would add a second set of columns.
                setupPurchaseGrid();

                // Shown in transfer_id_tbx and passed to the processor as reference_no, which is
                // saved as purchases.reference_no.
                transferId = TransferOperations.getCode(db,"Receive Branch Stock","RBStock");
                transfer_id_tbx.Text = transferId;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The designer lists only "Credit", so the Cash and Cheque branches take effect only if
        /// other items are added to the list. Each branch sets the reference caption and turns the
        /// bank and reference inputs on or off to match the mode.
        /// </summary>
        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_mode.Text == "Credit")
            {
                bank_name.Enabled = false;
                transfer_id_tbx.Enabled = false;
                reference_lbl.Text = "Reference No:";
            }
            else if (payment_mode.Text == "Cash")
            {
                reference_lbl.Text = "Receipt No:";
                transfer_id_tbx.Enabled = true;
                bank_name.Enabled = false;

            }
            else if (payment_mode.Text == "Cheque")
            {
                reference_lbl.Text = "Cheque No:";
                transfer_id_tbx.Enabled = true;
                bank_name.Enabled = true;
            }
        }


        /// <summary>
        /// Stops focus leaving a branch name that is not in the list by showing a message and
        /// refocusing; with an empty list the check is skipped.
        /// </summary>
        private void supplier_name_Leave(object sender, EventArgs e)
        {
            // Items holds the bound query results, so Contains compares the typed text against
            // those values.
            if (branch_name.Items.Count > 0)
                if (!branch_name.Items.Contains(branch_name.Text))
                {
                    dbase.msg("Select or enter supplier in the list", "Invalid Operation", 2);
                    branch_name.Focus();
                }
        }

        private void bank_name_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This has no empty-list guard, so when there are no banks every Leave shows the message;
        /// bank_name starts disabled and only the Cheque mode enables it.
        /// </summary>
        private void bank_name_Leave(object sender, EventArgs e)
        {
            if (!bank_name.Items.Contains(bank_name.Text))
            {
                dbase.msg("Select or enter bank in the list", "Invalid Operation", 2);
                bank_name.Focus();
            }
        }

        private void add_supplier_btn_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, so the reload below picks up whatever was
            // saved in it.
            add_creditor add_supp = new add_creditor();
            add_supp.ShowDialog();
            load_branches();
        }

        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            // Same pattern as above: modal dialog first, then reload the list so a newly added
            // bank can be selected.
            add_bank add_bank_ = new add_bank();
            add_bank_.ShowDialog();
            load_banks();
        }


        // backup processor
        public static void processPurchase2(string payment_mode, string invoice_no, string bank_name, string reference_no, string purchase_value_tbx, string batch_no_tbx, DataGridView pgrid, string purchase_date, string supplier_name, string total_cost_lbl, string discount_lbl, string vat_lbl, string grand_lbl, string newBatchNo)
        {
            // Takes plain strings instead of controls and queues a purchase with per-mode ledger
            // entries; unlike processTransferFromBranch, it checks invoice duplicates against the
            // database at save time instead of the cached dictionary.
            try
            {
                // Each payment mode checks only the fields it uses: Cheque needs bank and
                // reference, Cash needs reference, Credit needs only the invoice, and all
                // cash-moving modes need a decimal amount.
                if (payment_mode == "Cheque")
                {
                    if (!(validator.isCleanString(payment_mode) && validator.isCleanString(invoice_no) && validator.isCleanString(bank_name)
                        && validator.isCleanString(reference_no)) || !validator.isDecimal(purchase_value_tbx))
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

                if (batch_no_tbx.Trim() == "")
                {
                    dbase.msg("System does not accept empty Batch numbers.", "Invalid Batch #", 2);
                    return;
                }

                dbase db = new dbase();
                // Doubling single quotes keeps an apostrophe in the invoice number from ending the
                // SQL string literal early.
                string Query = "select invoice_no from purchases where invoice_no='" + invoice_no.Replace("'", "''") + "'";
                ArrayList myarr = db.return_query_result(Query);

                if (myarr.Count > 0)
                {
                    dbase.msg("Invoice # already exist, please enter different Invoice #.", "Existing Invoice # Error", 2);
                    return;
                }

                // A batch code already in stock_group_id would merge two receipts into one group,
                // so any existing match stops the save.
                Query = "select distinct group_id from stock_group_id where group_id='" + batch_no_tbx.Trim().Replace("'", "''") + "'";
                myarr.Clear();
                myarr = db.return_query_result(Query);
                if (myarr.Count > 0)
                {
                    dbase.msg("Batch # number already exist so please specify new one.", "Existing Batch # Error", 2);
                    return;
                }
                Query = "select last_id from  last_purchase_id ";
                // Indexing [0] assumes last_purchase_id has a row; an empty table throws, and the
                // generic catch reports it.
                int lastpurId = int.Parse(db.return_query_result(Query)[0].ToString());
                lastpurId++;
                List<OleDbCommand> trans_commands = new List<OleDbCommand>();
                // OleDb binds parameters by position, not by name, so the AddWithValue calls below
                // have to follow the order of the VALUES list exactly.
                Query = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";
                OleDbCommand com = new OleDbCommand();
                com.CommandText = Query;
                com.Parameters.AddWithValue("@purchase_id", lastpurId);
                com.Parameters.AddWithValue("@purchase_date", purchase_date);
                com.Parameters.AddWithValue("@supplier_name", supplier_name);
                com.Parameters.AddWithValue("@payment_type", payment_mode);
                com.Parameters.AddWithValue("@amount_paid", purchase_value_tbx);
                com.Parameters.AddWithValue("@reference_no", reference_no);
                com.Parameters.AddWithValue("@total_cost", total_cost_lbl);
                com.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                com.Parameters.AddWithValue("@discount", discount_lbl);
                com.Parameters.AddWithValue("@vat", vat_lbl);
                com.Parameters.AddWithValue("@grand_cost", grand_lbl);
                if (payment_mode.ToLower().Trim() == "cheque")
                    com.Parameters.AddWithValue("@bank_name", bank_name);
                else
                    com.Parameters.AddWithValue("@bank_name", "");
                com.Parameters.AddWithValue("@cr_or_dr", "DR");
                com.Parameters.AddWithValue("@invoice_no", invoice_no);
                trans_commands.Add(com);

                double cost = 0.00;
                // Rows.Count − 1 skips the grid's trailing new-entry row.
                for (int x = 0; x < pgrid.Rows.Count - 1; x++)
                {
                    if (double.Parse(pgrid.Rows[x].Cells["qty_col"].FormattedValue.ToString()) > 0)
                    {
                        com = new OleDbCommand();
                        Query = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                        com.CommandText = Query;
                        com.Parameters.AddWithValue("@purchase_id", lastpurId);
                        com.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@unit_cost", pgrid.Rows[x].Cells["unit_cost_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@quantity", pgrid.Rows[x].Cells["qty_col"].FormattedValue.ToString());

                        // Cost is recomputed here instead of read from the grid. Example: unit
                        // cost 2.50 × quantity 4 = 10, stored as both cost and net cost because
                        // this path records no discount.
                        if (pgrid.Rows[x].Cells["unit_cost_col"].EditedFormattedValue.ToString().Trim() == "")
                            cost = 0.00;
                        else
                        {
                            cost = double.Parse(pgrid.Rows[x].Cells["unit_cost_col"].EditedFormattedValue.ToString());
                            cost *= double.Parse(pgrid.Rows[x].Cells["qty_col"].EditedFormattedValue.ToString());
                        }

                        com.Parameters.AddWithValue("@cost", cost.ToString());
                        com.Parameters.AddWithValue("@disc_type", dbase.currency);
                        // AddWithValue first takes the enum as the value, and the chained .Value
                        // assignment replaces it with "0".
                        com.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";
                        com.Parameters.AddWithValue("@net_cost", cost.ToString());
                        com.Parameters.AddWithValue("@invoice_no", invoice_no);
                        com.Parameters.AddWithValue("@expire_date", "2025/12/31");

                        trans_commands.Add(com);

                        // update stock_track to include newly added records
                        Query = "update stock_track set quantity=quantity+@qty2 where item_name=@itemNameup";
                        com = new OleDbCommand();
                        com.CommandText = Query;
                        com.Parameters.AddWithValue("@qty2", pgrid.Rows[x].Cells["qty_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@itemNameup", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        trans_commands.Add(com);

                        // add record to group_id_table
                        Query = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)values(@item_name,@group_id,@expire_date,@inflow_date,@supplier_name,@invoice_no)";
                        com = new OleDbCommand();
                        com.CommandText = Query;
                        com.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@group_id", batch_no_tbx);
                        com.Parameters.AddWithValue("@expire_date", "2025/12/31");
                        com.Parameters.AddWithValue("@inflow_date", purchase_date);
                        com.Parameters.AddWithValue("@supplier_name", supplier_name);
                        com.Parameters.AddWithValue("@invoice_no", invoice_no);
                        trans_commands.Add(com);


                    }

                }

                //update last purchase id
                Query = "update last_purchase_id set last_id=" + lastpurId.ToString();
                com = new OleDbCommand();
                com.CommandText = Query;
                trans_commands.Add(com);


                //about cash handling
                if (payment_mode == "Cash")
                {
                    com = new OleDbCommand();
                    Query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                    com.CommandText = Query;
                    com.Parameters.AddWithValue("@trans_date", purchase_date);
                    com.Parameters.AddWithValue("@amount", purchase_value_tbx);
                    com.Parameters.AddWithValue("@CR_or_DR", "CR");
                    com.Parameters.AddWithValue("@description", "Cash Purchases");
                    com.Parameters.AddWithValue("@account_involved", "purchases");
                    com.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    com.Parameters.AddWithValue("@receipt_no", reference_no);
                    com.Parameters.AddWithValue("@invoice_no", invoice_no);
                    trans_commands.Add(com);

                    //update cash balance
                    db.update_cash_balance(trans_commands, DateTime.Now, purchase_value_tbx, "-");
                }
                else if (payment_mode == "Cheque")
                {

                    Query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)values(@trans_date,@amount,@posting,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                    com = new OleDbCommand();
                    com.CommandText = Query;
                    com.Parameters.AddWithValue("@trans_date", purchase_date);
                    // Some names here lack the "@" prefix; binding is by position, so the order
                    // matters rather than the names.
                    com.Parameters.AddWithValue("amount", purchase_value_tbx);
                    com.Parameters.AddWithValue("@posting", "CR");
                    com.Parameters.AddWithValue("cheque_no", reference_no);
                    com.Parameters.AddWithValue("@description", "Cash Purchases");
                    com.Parameters.AddWithValue("account_involved", "purchases");
                    com.Parameters.AddWithValue("recorded_by", dbase.user_fname);
                    com.Parameters.AddWithValue("@bank_name", bank_name.Trim());
                    com.Parameters.AddWithValue("@invoice_no", invoice_no);
                    trans_commands.Add(com);

                    // The bank balance change is also handed the shared list, followed by a direct
                    // decrease of bank_info's balance for the named bank.
                    db.update_bank_balance(trans_commands, DateTime.Now, purchase_value_tbx, "-");

                    // update bank count
                    Query = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    com = new OleDbCommand();
                    com.CommandText = Query;
                    com.Parameters.AddWithValue("@amt", purchase_value_tbx);
                    com.Parameters.AddWithValue("@bname", bank_name.Trim());
                    trans_commands.Add(com);
                }
                else if (payment_mode == "Credit")
                {
                    Query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values(@creditor_name,@trans_date,@posting,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                    com = new OleDbCommand();
                    com.CommandText = Query;
                    com.Parameters.AddWithValue("@creditor_name", supplier_name.Trim());
                    com.Parameters.AddWithValue("@trans_date", purchase_date);
                    com.Parameters.AddWithValue("@posting", "CR");
                    com.Parameters.AddWithValue("@description", "Credit Purchases");
                    com.Parameters.AddWithValue("@account_involved", "purchases");
                    com.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    com.Parameters.AddWithValue("@amount", purchase_value_tbx);
                    com.Parameters.AddWithValue("@invoice_no", invoice_no);
                    trans_commands.Add(com);

                    //update creditor balance
                    Query = "update creditors set account_balance=account_balance+@amt where creditor_name=@cred_name";
                    com = new OleDbCommand();
                    com.CommandText = Query;
                    com.Parameters.AddWithValue("@amt", purchase_value_tbx);
                    com.Parameters.AddWithValue("@cred_name", supplier_name.Trim());
                    trans_commands.Add(com);
                }

                // Advances the batch counter so the next get_batchNo returns the following code.
                Query = "update codes set last_id=last_id+1 where code_id='batch'";
                com = new OleDbCommand();
                com.CommandText = Query;
                trans_commands.Add(com);

                Query = "update codes set last_id=1 where code_id='start quantities'";
                com = new OleDbCommand();
                com.CommandText = Query;
                trans_commands.Add(com);

                // All queued commands are handed over in one call, and its boolean result picks
                // the message.
                if (db.general_trans_commands(trans_commands.ToArray()))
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
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
            catch (Exception x)
            {
                // Shows the exception text and stack first, then a second message about data
                // types.
                dbase.msg(x.Message + Environment.NewLine + x.StackTrace, "", 0);
                dbase.msg("Make sure all values entered are of the correct data types.", "Invalid Data Type Entered", 0);
            }
        }

        // new stock transfer processor
        public static void processTransferFromBranch(ComboBox payment_mode, TextBox invoice_no, ComboBox bank_name,
            TextBox reference_no, TextBox purchase_value_tbx, TextBox batch_no_tbx, DataGridView pgrid,
            DateTimePicker purchase_date, ComboBox supplier_name, Label total_cost_lbl, Label discount_lbl, 
            Label vat_lbl, Label grand_lbl, string newBatchNo, DateTimePicker due_date)
        {
            // Takes the form's controls directly: supplier_name is the branch combo, reference_no
            // is the transfer id box, and due_date is the due-date picker. Checks run from
            // cheapest to the ones that query the database, and all writes are queued and run in a
            // single call.
            try
            {
                // validator.isFieldEmpty returning true ends the save here, before any database
                // work.
                if (validator.isFieldEmpty(supplier_name.Text, "supplier_name"))
                    return;

                if (validator.isFieldEmpty(invoice_no.Text, "invoice_no"))
                    return;

                if (batch_no_tbx.Text.Trim() == "")
                {
                    dbase.msg("System does not accept empty Batch numbers.", "Invalid Batch #", 2);
                    return;
                }

                // Per-mode format checks; from this form the mode is always "Credit", which checks
                // only the mode and invoice strings.
                if (payment_mode.Text == "Cheque")
                {
                    if (!(validator.isCleanString(payment_mode.Text) && validator.isCleanString(invoice_no.Text) && validator.isCleanString(bank_name.Text)
                        && validator.isCleanString(reference_no.Text)) || !validator.isDecimal(purchase_value_tbx.Text))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else
                    if (payment_mode.Text.Trim() == "Cash")
                {
                    // A cash payment needs a receipt number; it is checked for emptiness before
                    // its format is checked.
                    if (reference_no.Text.Trim() == "")
                    {
                            dbase.msg("Receipt No is required for cash payment.", "", 2);
                        return;
                    }
                    if (!(validator.isCleanString(payment_mode.Text) && validator.isCleanString(invoice_no.Text) && validator.isCleanString(reference_no.Text))
                        || !validator.isDecimal(purchase_value_tbx.Text))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else
                        if (payment_mode.Text.Trim() == "Credit")
                {
                    if (!validator.isCleanString(payment_mode.Text) || !validator.isCleanString(invoice_no.Text))
                    {
                        dbase.msg("Make sure all inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }

                // Rejected outright instead of escaped, which keeps the invoice text usable as
                // typed in the parameters and the cache.
                if (invoice_no.Text.Contains("'"))
                {
                    dbase.msg("Invoice # cannot contain ' character; remove it to proceed.", "", 2);
                        return;
                }

                // Compared against the cache loaded at form start plus the invoices added by
                // successful saves; the trimmed text is the lookup key.
                if (invoiceNumbers.ContainsKey(invoice_no.Text.Trim()))
                {
                    dbase.msg("Invoice # already exist, please enter different Invoice #.", "Existing Invoice # Error", 2);
                    return;
                }

                //validate input
                for (int x = 0; x < pgrid.Rows.Count - 1; x++)
                {
                    if (pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString().Trim() != "")
                    {
                        if (!validator.isDecimal(pgrid.Rows[x].Cells["unit_cost_col"].FormattedValue.ToString())
                            || !validator.isDecimal(pgrid.Rows[x].Cells["quantity_col"].FormattedValue.ToString()))
                        {
                            dbase.msg("Make sure values provided for quantity and cost are numeric for Row : " + (x + 1).ToString(),
                                "Wrong Data Format", 2);
                            return;
                        }

                        // validate expire date
                        try
                        {
                            // With a null provider the current culture applies, and "/" in the
                            // pattern stands for that culture's date separator.
                            DateTime f = DateTime.ParseExact(pgrid.Rows[x].Cells["expire_col"].FormattedValue.ToString(), "dd/MM/yyyy", null);
                        }
                        catch (Exception)
                        {
                                dbase.msg("Provide valid date matching the specified format for row: " + Convert.ToString(x + 1),
                                    "Invalid Expiry Date", 2);
                                return;
                        }

                    }


                }


                dbase db = new dbase();

                string Query = "";

                //check for duplicate batch_no
                Query = "select distinct group_id from stock_group_id where group_id='" + batch_no_tbx.Text.Trim().Replace("'", "''") + "'";
                ArrayList myarr = db.return_query_result(Query);
                if (myarr.Count > 0)
                {
                    dbase.msg("Batch # number already exist so please specify new one.", "Existing Batch # Error", 2);
                    return;
                }
                Query = "select last_id from  last_purchase_id ";
                // Example: last_id 120 gives purchase id 121, which is used for the purchases row
                // and every purchase_details row, and is then written back as the new last_id.
                int lastpurId = int.Parse(db.return_query_result(Query)[0].ToString());
                lastpurId++;
                List<OleDbCommand> trans_commands = new List<OleDbCommand>();

                // insert into purchases
                Query = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";
                OleDbCommand com = new OleDbCommand();
                com.CommandText = Query;
                com.Parameters.AddWithValue("@purchase_id", lastpurId);
                // Dates are sent as "yyyy/MM/dd" strings built from the picker's date part.
                com.Parameters.AddWithValue("@purchase_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                com.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                com.Parameters.AddWithValue("@payment_type", payment_mode.Text);
                com.Parameters.AddWithValue("@amount_paid", purchase_value_tbx.Text);
                com.Parameters.AddWithValue("@reference_no", reference_no.Text);
                com.Parameters.AddWithValue("@total_cost", total_cost_lbl.Text);
                com.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                com.Parameters.AddWithValue("@discount", discount_lbl.Text);
                com.Parameters.AddWithValue("@vat", vat_lbl.Text);
                com.Parameters.AddWithValue("@grand_cost", grand_lbl.Text);
                // The bank is recorded only for cheques; other modes store an empty string.
                if (payment_mode.Text.ToLower().Trim() == "cheque")
                    com.Parameters.AddWithValue("@bank_name", bank_name.Text);
                else
                    com.Parameters.AddWithValue("@bank_name", "");
                com.Parameters.AddWithValue("@cr_or_dr", "DR");
                com.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());
                trans_commands.Add(com);

                // insert into creditors_invoice
                com = new OleDbCommand();
                // Opens an invoice owed to the branch for the grand cost; balance starts equal to
                // the amount, and the due date comes from the form's due-date picker.
                com.CommandText = "insert into creditors_invoice(invoice_no,amount,date_received,due_date,creditor_name,remark,recorded_by,balance)values(@invno,@amt,@rcvdt,@duedt,@creditor,@remark,@recby,@bal)";
                com.Parameters.AddWithValue("@invno", invoice_no.Text.Trim());
                com.Parameters.AddWithValue("@amt", grand_lbl.Text);
                com.Parameters.AddWithValue("@rcvdt", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                com.Parameters.AddWithValue("@duedt", due_date.Value.Date.ToString("yyyy/MM/dd"));
                com.Parameters.AddWithValue("@creditor", supplier_name.Text);
                com.Parameters.AddWithValue("@remark", "Credit purchases  - Invoice No: " + invoice_no.Text);
                com.Parameters.AddWithValue("@recby", dbase.user_fname);
                com.Parameters.AddWithValue("@bal", grand_lbl.Text);
                trans_commands.Add(com);

                // insert into customers_book
                string cmdSaleDetail = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved," +
                    "recorded_by,agent_name,amount,invoice_no)values(@customer_name,@trans_date,@CR_or_DR,@description,@account_involved," +
                    "@recorded_by,@agent_name,@amount,@invoice_no)";

                com = new OleDbCommand();
                com.CommandText = cmdSaleDetail;
                // Each AddWithValue receives the enum as its first value, which the chained .Value
                // assignment replaces with the string.
                com.Parameters.AddWithValue("@customer_name", SqlDbType.VarChar).Value = supplier_name.Text;
                com.Parameters.AddWithValue("@trans_date", SqlDbType.VarChar).Value = purchase_date.Value.Date.ToString("yyyy/MM/dd");
                    
                // Puts a CR entry for the branch in customers_book for the grand cost, marked as a
                // credit transfer.
                com.Parameters.AddWithValue("@CR_or_DR", SqlDbType.VarChar).Value = "CR";
                com.Parameters.AddWithValue("@description", SqlDbType.VarChar).Value = "Transfer from branch - credit";
                com.Parameters.AddWithValue("@account_involved", SqlDbType.VarChar).Value = "Purchases";
                com.Parameters.AddWithValue("@recorded_by", SqlDbType.VarChar).Value = dbase.user_fname;
                com.Parameters.AddWithValue("@agent_name", SqlDbType.VarChar).Value = "";
                com.Parameters.AddWithValue("@amount", SqlDbType.VarChar).Value = grand_lbl.Text;
                com.Parameters.AddWithValue("@invoice_no", SqlDbType.VarChar).Value = invoice_no.Text;
                trans_commands.Add(com);


                // update stock_track, group_id and purchase_details table to store batch info

                for (int x = 0; x < pgrid.Rows.Count - 1; x++)
                {
                    if (pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString() != "")
                    {
                        com = new OleDbCommand();
                        Query = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type," +
                            "disc_value,net_cost,invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,"+
                            "@disc_value,@net_cost,@invoice_no,@expire_date)";
                        com.CommandText = Query;
                        com.Parameters.AddWithValue("@purchase_id", lastpurId);
                        com.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@unit_cost", pgrid.Rows[x].Cells["unit_cost_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@quantity", pgrid.Rows[x].Cells["quantity_col"].FormattedValue.ToString());
                        // Cost, discount type and net cost are saved as the grid displays them, as
                        // computed earlier by set_costs.
                        com.Parameters.AddWithValue("@cost", pgrid.Rows[x].Cells["cost_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@disc_type", pgrid.Rows[x].Cells["dtype_col"].FormattedValue.ToString());
                        // A blank discount value is saved as "0" instead of an empty string.
                        if (pgrid.Rows[x].Cells["dval_col"].EditedFormattedValue.ToString().Trim() != "")
                            com.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = pgrid.Rows[x].Cells["dval_col"].EditedFormattedValue.ToString();
                        else
                            com.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";
                        com.Parameters.AddWithValue("@net_cost", pgrid.Rows[x].Cells["netcost_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());
                        DateTime exd;
                        // The validation loop has already checked this format, so the parse result
                        // is not tested again. Example: "05/03/2027" is stored as "2027/3/5",
                        // because the parts are joined without zero padding, unlike the
                        // "yyyy/MM/dd" dates.
                        DateTime.TryParseExact(pgrid.Rows[x].Cells["expire_col"].FormattedValue.ToString(), "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out exd);
                        com.Parameters.AddWithValue("@expire_date", exd.Year + "/" + exd.Month + "/" + exd.Day);

                        trans_commands.Add(com);

                        // update stock_track to include newly added records

                        Query = "update stock_track set quantity=quantity+@qty2 where item_name=@itemNameup";
                        com = new OleDbCommand();
                        com.CommandText = Query;
                        com.Parameters.AddWithValue("@qty2", pgrid.Rows[x].Cells["quantity_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@itemNameup", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        
                        trans_commands.Add(com);

                        // add record to group_id_table
                        Query = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)values(@item_name,@group_id,@expire_date,@inflow_date,@supplier_name,@invoice_no)";
                        com = new OleDbCommand();
                        com.CommandText = Query;
                        com.Parameters.AddWithValue("@item_name", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@group_id", batch_no_tbx.Text);
                        com.Parameters.AddWithValue("@expire_date", exd.Year + "/" + exd.Month + "/" + exd.Day);
                        com.Parameters.AddWithValue("@inflow_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        com.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                        com.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());
                        trans_commands.Add(com);

                        // update branch_stock to remove quantity moved to head office.
                        com = new OleDbCommand();
                        // supplier_name holds the branch here, so this lowers that branch's stock
                        // of the item by the quantity received.
                        com.CommandText = "update branch_stock set quantity=quantity-@bqty where branch_name=@bname and item_name=@iname";
                        com.Parameters.AddWithValue("@bqty", pgrid.Rows[x].Cells["quantity_col"].FormattedValue.ToString());
                        com.Parameters.AddWithValue("@bname", supplier_name.Text);
                        com.Parameters.AddWithValue("@iname", pgrid.Rows[x].Cells["item_name_col"].FormattedValue.ToString());
                        trans_commands.Add(com);
                    }
                }

                //update last purchase id
                Query = "update last_purchase_id set last_id=" + lastpurId.ToString();
                com = new OleDbCommand();
                com.CommandText = Query;
                trans_commands.Add(com);

                //update batch no
                Query = "update codes set last_id=last_id+1 where code_id='batch'";
                com = new OleDbCommand();
                com.CommandText = Query;
                trans_commands.Add(com);


                // On success, resets the inputs for the next receipt: clears the grid and transfer
                // id, so button1_Click fetches a fresh code next time; shows a new batch preview;
                // caches the invoice; and returns focus to the branch.
                if (db.general_trans_commands(trans_commands.ToArray()))
                {
                    dbase.msg("Stock successfully received from branch.", "Success", 1);
                    pgrid.Rows.Clear();
                    reference_no.Text = "";
                    purchase_value_tbx.Text = "0.00";
                    batch_no_tbx.Text = get_batchNo(db);
                    invoiceNumbers.Add(invoice_no.Text, invoice_no.Text);
                    invoice_no.Text = "";
                    supplier_name.Focus();
                }
                else
                    dbase.msg("System could not record purchases", "Failure", 0);
            }
            catch (FormatException)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }
            catch (Exception)
            {
                dbase.msg("Make sure all values entered are of the correct data types.", "Invalid Data Type Entered", 0);
            }
        }

        /// <summary>
        /// Runs the save. processTransferFromBranch handles its own exceptions, so lastRowId is
        /// reset after every attempt, including rejected ones.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string newBno = get_batchNo(db);
                // An empty box, as after a successful save, gets a new transfer code before the
                // processor reads it as reference_no.
                if (transfer_id_tbx.Text.Trim().Equals(""))
                {
                    transferId = TransferOperations.getCode(db, "Receive Branch Stock", "RBStock");
                    transfer_id_tbx.Text = transferId;
                }
                processTransferFromBranch(payment_mode, invoice_no, bank_name, transfer_id_tbx, purchase_value_tbx, 
                    batch_no_tbx, pgrid, purchase_date, branch_name, total_cost_lbl, discount_lbl, 
                    vat_lbl, grand_lbl, newBno,dateTimePicker1);
                //reset rowids
                lastRowId = 0;
            }
            catch (Exception x)
            {
                dbase.msg(x.Message, "", 0);
            }

        }

        /// <summary>
        /// Builds SQL strings that lower today's cash_balance by the form's purchase value, and
        /// only appends them to mqueries, so the caller has to run them. Example: today's balance
        /// 500 and a value of 120 give an update to 380.
        /// </summary>
        public void update_cash_balance(List<string> mqueries)
        {
            string Query = "";
            double newbal = 0.00;
            dbase db = new dbase();
            // Dates are written as dd/MM/yyyy between # delimiters, the Access date literal form.
            Query = "select distinct balance from cash_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
            ArrayList balarr = db.return_query_result(Query);
            if (balarr.Count > 0)
            {
                newbal = double.Parse(balarr[0].ToString());
                newbal -= double.Parse(purchase_value_tbx.Text);
                Query = "update cash_balance set balance='" + newbal.ToString() + "' where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(Query);
            }
            else
            {
                // With no row for today, the newest earlier balance is carried forward minus the
                // value and inserted as today's row; if the table is empty, balarr[0] throws.
                Query = "select balance from cash_balance where bal_date=(select max(bal_date) from cash_balance)";
                balarr.Clear();
                balarr = db.return_query_result(Query);
                newbal += double.Parse(balarr[0].ToString());
                newbal -= double.Parse(purchase_value_tbx.Text);
                Query = "insert into cash_balance(bal_date,balance)values('" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "','" + newbal.ToString() + "')";
                mqueries.Add(Query);

            }
        }

        /// <summary>
        /// Same as update_cash_balance, but for bank_balance: it adjusts today's row or carries
        /// forward the latest one, and only appends SQL text to mqueries.
        /// </summary>
        public void update_bank_balance(List<string> mqueries)
        {
            string Query = "";
            double newbal = 0.00;
            dbase db = new dbase();
            Query = "select distinct balance from bank_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
            ArrayList balarr = db.return_query_result(Query);
            if (balarr.Count > 0)
            {
                newbal = double.Parse(balarr[0].ToString());
                newbal -= double.Parse(purchase_value_tbx.Text);
                Query = "update bank_balance set balance='" + newbal.ToString() + "' where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(Query);
            }
            else
            {
                Query = "select balance from bank_balance where bal_date=(select max(bal_date) from bank_balance)";
                balarr.Clear();
                balarr = db.return_query_result(Query);
                newbal += double.Parse(balarr[0].ToString());
                newbal -= double.Parse(purchase_value_tbx.Text);
                Query = "insert into bank_balance(bal_date,balance)values('" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "','" + newbal.ToString() + "')";
                mqueries.Add(Query);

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
        /// Recomputes one row's cost and net cost from the current editor values
        /// (EditedFormattedValue), so a value still being typed is included.
        /// </summary>
        public void set_costs(int row_id, int col_id)
        {
            double cost = 0;
            double discValue = 0.00;
            double net = 0.00;
            string qty = "";
            string unitcost = "";
            string item_name = "";
            string disctype = "";
            string discval = "";

            item_name = pgrid.Rows[row_id].Cells["item_name_col"].EditedFormattedValue.ToString();
            unitcost = pgrid.Rows[row_id].Cells["unit_cost_col"].EditedFormattedValue.ToString();
            qty = pgrid.Rows[row_id].Cells["quantity_col"].EditedFormattedValue.ToString();
            disctype = pgrid.Rows[row_id].Cells["dtype_col"].EditedFormattedValue.ToString();
            discval = pgrid.Rows[row_id].Cells["dval_col"].EditedFormattedValue.ToString();


            // check item name from recently entered item
            if (item_name.Trim() == "")
            {
                // Editing cost or quantity before choosing an item stops here, and the row keeps
                // its old figures.
                dbase.msg("Please select Item Name before proceeding.", "Invalid Operation", 2);
                return;
            }

            // Column 1 is the item column: choosing an item fills its unit cost from the first
            // ItemsUnitCost row with the same trimmed name. With no match, the typed unit cost
            // stays.
            if (col_id == 1)
            {
                foreach (DataRow row in dset.Tables["ItemsUnitCost"].Rows)
                {

                    if (item_name.Trim() == row["item_name"].ToString().Trim())
                    {
                        pgrid.Rows[row_id].Cells["unit_cost_col"].Value = row["unit_cost"].ToString();
                        unitcost = row["unit_cost"].ToString();
                        break;
                    }
                }
            }

            // Example: unit 2.50 × qty 4 = cost 10; a "%" discount of 10 gives 1 and a net of 9,
            // while a currency discount of 1.5 gives a net of 8.5. A missing quantity or cost
            // leaves both cells untouched; non-numeric text throws FormatException to the caller.
            if ((qty.Trim() != "") && (unitcost.Trim() != ""))
            {
                cost = double.Parse(unitcost) * double.Parse(qty);
                if ((discval.Trim() != "") && (disctype.Trim() != ""))
                {
                    if (disctype == dbase.currency)
                        discValue = double.Parse(discval);
                    else
                        discValue = (cost * double.Parse(discval)) / 100;
                }
                net = cost - discValue;
                pgrid.Rows[row_id].Cells["cost_col"].Value = cost;
                pgrid.Rows[row_id].Cells["netcost_col"].Value = net;
            }
        }
        /// <summary>
        /// Recomputes the edited row and then every total; any exception from either is turned into
        /// a message, so the edit itself is kept.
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
        /// Adjusts the labels by the removed row's figures instead of re-summing: with VAT exempt,
        /// totals of 100 and a row with cost 20 and net 18 give total 82, grand 82, and a discount
        /// 2 lower.
        /// </summary>
        private void pgrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // update total cost by subtracting cost in deleted row
            if (e.Row.Cells[1].EditedFormattedValue.ToString().Trim() != "" && e.Row.Cells[7].EditedFormattedValue.ToString().Trim() != "")
            {
                double cost_val = double.Parse(e.Row.Cells[7].EditedFormattedValue.ToString());
                double cur_total = double.Parse(total_cost_lbl.Text);
                cur_total -= cost_val;

                total_cost_lbl.Text = cur_total.ToString();
                grand_lbl.Text = (double.Parse(grand_lbl.Text) - cost_val).ToString();
                discount_lbl.Text = (double.Parse(discount_lbl.Text) - (double.Parse(e.Row.Cells[4].EditedFormattedValue.ToString()) - double.Parse(e.Row.Cells[7].EditedFormattedValue.ToString()))).ToString();
            }
            // Decremented for every user deletion, whether or not the row had figures.
            lastRowId--;
        }

        private void pgrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

        }

        /// <summary>
        /// Re-sums every row that has an item and a cost, then derives discount, VAT and grand
        /// total and writes them to the labels and to purchase_value_tbx, which the save stores as
        /// amount_paid.
        /// </summary>
        public void display_total_cost()
        {
            string item_name = "";
            string cost = "";
            string totalNetCost = "";
            double totalcost = 0;
            double netCost = 0;
            double discount = 0;
            double vat = 0;
            double grandTotal = 0;


            // calculate discounts for entire table
            for (int x = 0; x < pgrid.Rows.Count; x++)
            {
                item_name = pgrid.Rows[x].Cells["item_name_col"].EditedFormattedValue.ToString().Trim();
                cost = pgrid.Rows[x].Cells["cost_col"].EditedFormattedValue.ToString().Trim();
                totalNetCost = pgrid.Rows[x].Cells["netcost_col"].EditedFormattedValue.ToString().Trim();
                // set_costs writes cost and net cost together, so a row with a cost also has a net
                // cost to parse.
                if ((item_name != "") && (cost != ""))
                {

                    netCost += double.Parse(totalNetCost);
                    discount += double.Parse(cost) - double.Parse(totalNetCost);

                }
            }

            netCost = Math.Round(netCost, 2);
            discount = Math.Round(discount, 2);

            if (vat_option.Text == "Apply VAT")
            {
                // Example: net costs 9 and 8.5 make 17.5, and the discount is (10 − 9) + (10 −
                // 8.5) = 2.5; with VAT applied, 17.5 × 3 / 103 = 0.5097, rounded to 0.51, so the
                // grand total is 18.01.
                vat = (netCost * 3) / 103;
                vat = Math.Round(vat, 2);
            }

            grandTotal = netCost + vat;
            grandTotal = Math.Round(grandTotal, 2);

            vat_lbl.Text = vat.ToString();
            discount_lbl.Text = discount.ToString();
            total_cost_lbl.Text = netCost.ToString();
            grand_lbl.Text = grandTotal.ToString();
            // The grand total also goes into the Transfer Value box, which is disabled, so users
            // cannot change it.
            purchase_value_tbx.Text = grandTotal.ToString();

        }

        private void pgrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        /// <summary>
        /// Both branches end in display_total_cost, which writes vat_lbl again from the current
        /// option.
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
        /// Opens the add-item dialog and then refills the Drugs table the item column is bound to;
        /// ItemsUnitCost is not reloaded here, so set_costs finds only the unit costs loaded at
        /// form start.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            add_salesItem add_item = new add_salesItem();
            add_item.ShowDialog();

            // relaod item names to capture new changes
            string query = "select distinct item_name from stock_track order by item_name";
            dbase db = new dbase();
            db.moveData(query, "Drugs", this.dset);
        }

        private void pgrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Fills a blank expiry with today plus three years in dd/MM/yyyy, so new rows pass the
            // save-time date check unless edited.
            if (pgrid.Rows[e.RowIndex].Cells["expire_col"].EditedFormattedValue.ToString().Trim() == "")
            {
                pgrid.Rows[e.RowIndex].Cells["expire_col"].Value = DateTime.Now.Date.AddYears(3).ToString("dd/MM/yyyy");
            }
        }

        #region AUTO_COMPLETE_CONTROLS
        /** this resticts users to only add text to the autocomplete combobox fields that are in the list. Also making sure the
         *  focus is only lost on entering a value that is in the list of items dynamically
         */
        private void supplier_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // The handler removes itself on its first key press, and refocuses the combo if the
            // list is still open; supplier_name_DropDown adds it again, so it is armed once for
            // each opening.
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown -= new PreviewKeyDownEventHandler(supplier_name_PreviewKeyDown);
            if (cb.DroppedDown) cb.Focus();
        }

        private void supplier_name_DropDown(object sender, EventArgs e)
        {
            // Arms the one-shot key handler above each time the list drops down.
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown += new PreviewKeyDownEventHandler(supplier_name_PreviewKeyDown);
        }

        private void bank_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Same one-shot pattern as the branch combo, paired with bank_name_DropDown.
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown -= new PreviewKeyDownEventHandler(bank_name_PreviewKeyDown);
            if (cb.DroppedDown) cb.Focus();
        }

        private void bank_name_DropDown(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.PreviewKeyDown += new PreviewKeyDownEventHandler(bank_name_PreviewKeyDown);
        }

        #endregion


        private void pgrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Set on every paint, so numbering follows the visible order after deletions.
            // Written only when it differs, and not on the new row: under Mono each write repaints the row.
            string row_no = (e.RowIndex + 1).ToString();
            if (!pgrid.Rows[e.RowIndex].IsNewRow && !row_no.Equals(pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value))
                pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value = row_no;
        }

    }
}
