/*
 * Records supplier purchases in a Windows Forms screen and posts them to an OleDb database as one
 * batch of commands. On load the form fills the supplier and bank lists, loads item names and
 * stored unit costs into a DataSet, reads existing invoice numbers into a static set, shows the
 * next batch code and builds the grid columns, which bind to the loaded item names. While the user
 * edits the grid, set_costs works out one row's cost and net cost, and display_total_cost sums
 * every row into the total, discount, VAT and grand total labels and the purchase value box.
 * Saving goes through the static processPurchase, which validates the inputs, checks the invoice
 * and batch numbers, and queues the header, detail, stock, batch, ledger and counter commands. It
 * runs them all through dbase.general_trans_commands, so either every command succeeds or the
 * method reports failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace salesperson
{
    public partial class purchase : Form
    {
        /// <summary>
        /// Holds the "Drugs" table of item names that the item column of the grid lists, and the
        /// "ItemsUnitCost" table that set_costs searches for default prices. Both are filled by
        /// db.moveData in purchase_Load, so they must exist before setupPurchaseGrid binds the item
        /// column; the add-item link reloads "Drugs" into this same DataSet.
        /// </summary>
        DataSet dset;
        /// <summary>
        /// Numeric batch value that form_batch_number sets from the largest stock_group_id group_id
        /// plus one; the batch code shown and saved comes from get_batchNo instead.
        /// </summary>
        private int batch_no = 0;

        /// <summary>
        /// Static, so every instance of this form and every caller of the static processPurchase
        /// share one set. The invoice number is both key and value, so the dictionary works as a
        /// set; purchase_Load replaces it on each load, and Dictionary.Add throws if a key repeats.
        /// </summary>
        private static Dictionary<string, string> invoiceNumbers;

        /// <summary>
        /// InitializeComponent creates the controls and wires their handlers, including Load; the
        /// DataSet is created here so it exists before purchase_Load fills it when the form is
        /// shown.
        /// </summary>
        public purchase()
        {
            InitializeComponent();
            dset = new DataSet();
        }

        /// <summary>
        /// Setting DataSource to null first drops the old binding, so the new list from
        /// return_query_result takes effect even after the first load. add_supplier_btn_Click calls
        /// this again after its dialog closes so a newly added supplier appears. Only creditors
        /// whose creditor_type is 'supplier' are listed.
        /// </summary>
        public void load_suppliers()
        {
            dbase db = new dbase();
            String txt = "select distinct creditor_name from creditors where creditor_type='supplier'";

            supplier_name.DataSource = null;
            supplier_name.DataSource = db.return_query_result(txt);
        }
        /// <summary>
        /// Same rebinding pattern as load_suppliers, reading every distinct bank name;
        /// add_bank_btn_Click calls it again after its dialog so a new bank appears.
        /// </summary>
        public void load_banks()
        {
            dbase db = new dbase();
            String txt = "select distinct bank_name from bank_info";

            bank_name.DataSource = null;
            bank_name.DataSource = db.return_query_result(txt);
        }
        /// <summary>
        /// Sets batch_no to one more than the largest group_id. Example: a maximum of "41" gives
        /// 42; an empty result or a blank value gives 1. If the stored group_id is not a plain
        /// integer, int.Parse throws, the catch shows an error, and batch_no keeps its previous
        /// value.
        /// </summary>
        public void form_batch_number(dbase db)
        {
            try
            {
                string txt = "select max(group_id) from stock_group_id ";
                System.Collections.ArrayList alist = db.return_query_result(txt);
                // An empty list or a blank first value is taken to mean that no batch exists yet.
                if (alist.Count > 0 && alist[0].ToString().Trim() != "")
                    batch_no = int.Parse(alist[0].ToString()) + 1;
                else
                    batch_no = 1;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",
                dbase.MSG_ERROR);
            }
        }

        /// <summary>
        /// Builds the next batch code from the 'batch' counter in the codes table without changing
        /// the counter; processPurchase queues the increment, so the code moves on only after a
        /// save commits. If no counter row exists the result is just "B", and if the stored value
        /// does not parse the catch returns "B" as well.
        /// </summary>
        public static string get_batchNo(dbase db )
        {
            string newBatchNo = "B";
            string txt = "";

            try {
                int batchNo = 0;
                txt = "select last_id from codes where code_id='batch'";
                System.Collections.ArrayList alist = db.return_query_result(txt);
                // The stored last_id plus one is padded with zeros to at least five digits after
                // the "B" prefix.
                if (alist.Count > 0)
                {
                    batchNo = int.Parse( alist[0].ToString());
                    batchNo++;
                    // Example: last_id 41 becomes 42, whose two digits leave room for three zeros,
                    // so the code is "B00042". A number of five or more digits gets no padding, so
                    // 123456 gives "B123456".
                    for (int i = 0; i < 5 - batchNo.ToString().Length; i++)
                    {
                        newBatchNo += "0";
                    }

                    newBatchNo += batchNo.ToString();
                }
                return newBatchNo;
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; " +
                    "please ensure valid input data.", "Unexpected Error",
                     dbase.MSG_ERROR);

                return newBatchNo;
            }
        }

       

        /// <summary>
        /// Handler for EditingControlShowing, attached in setupPurchaseGrid. It acts only while the
        /// current cell is in the item name column, and then only if the editing control is a
        /// ComboBox. The DropDown style lets the user type into the combo, and Suggest with
        /// ListItems offers matching item names from the bound list as they type.
        /// </summary>
        private void pgrid_add_autocomplete_setting_to_item_name(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (pgrid.CurrentCell.ColumnIndex == pgrid.Columns["item_name_col"].Index) //Desired Column
            {
                ComboBox cb = e.Control as ComboBox;
                if (cb != null)
                {
                    cb.DropDownStyle = ComboBoxStyle.DropDown;

                    cb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                }
            }
        }

        /// <summary>
        /// Builds the grid columns in code. The column names are the keys that set_costs,
        /// display_total_cost and processPurchase read. The order matters as well: set_costs treats
        /// column index 1 as the item name column, and pgrid_UserDeletingRow reads cells 1, 4 and 7
        /// as item name, cost and net cost. Inserting or reordering columns would shift those
        /// indexes.
        /// </summary>
        private void setupPurchaseGrid()
        {
            DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
            txtCol.HeaderText = "No.";
            txtCol.Name = "row_no_col";
            txtCol.Width = 30;
            txtCol.ReadOnly = true;
            pgrid.Columns.Add(txtCol);

            DataGridViewComboBoxColumn dgvCmb = new DataGridViewComboBoxColumn();
            dgvCmb.Name = "item_name_col";
            // Binds to the DefaultView of the "Drugs" table. Tables["Drugs"] is null when the
            // table was not loaded, and then this line throws; purchase_Load catches that and
            // shows its generic error.
            dgvCmb.DataSource = dset.Tables["Drugs"].DefaultView;
            dgvCmb.DisplayMember = "item_name";
            dgvCmb.ValueMember = "item_name";
            dgvCmb.HeaderText = "Item Name";
            dgvCmb.Width = 200;
            dgvCmb.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            pgrid.Columns.Add(dgvCmb);
            // The handler is attached here rather than in the designer, and setupPurchaseGrid runs
            // once per load, so it is subscribed once.
            pgrid.EditingControlShowing += new
                       DataGridViewEditingControlShowingEventHandler(
                        pgrid_add_autocomplete_setting_to_item_name);

            DataGridViewTextBoxColumn dgvText = new DataGridViewTextBoxColumn();
            dgvText.Name = "unit_cost_col";
            dgvText.HeaderText = "Unit Cost";
            dgvText.Width = 70;
            pgrid.Columns.Add(dgvText);

            DataGridViewTextBoxColumn dgvtxtbox2 = new DataGridViewTextBoxColumn();
            dgvtxtbox2.Name = "quantity_col";
            dgvtxtbox2.HeaderText = "Quantity";
            dgvtxtbox2.Width = 70;
            pgrid.Columns.Add(dgvtxtbox2);

            DataGridViewTextBoxColumn dgvtxtbox3 = new DataGridViewTextBoxColumn();
            dgvtxtbox3.Name = "cost_col";
            dgvtxtbox3.HeaderText = "Cost ";
            dgvtxtbox3.Width = 100;
            // Cost is computed by set_costs as unit cost times quantity, so the user cannot type
            // it.
            dgvtxtbox3.ReadOnly = true;
            pgrid.Columns.Add(dgvtxtbox3);

            DataGridViewComboBoxColumn dtypeCmb = new DataGridViewComboBoxColumn();
            dtypeCmb.Name = "dtype_col";
            dtypeCmb.HeaderText = "Disc. Type";
            dtypeCmb.Width = 50;
            // set_costs treats the dbase.currency entry as a flat amount and any other non-blank
            // type, here "%", as a percentage of the gross cost.
            dtypeCmb.Items.Add(dbase.currency);
            dtypeCmb.Items.Add("%");
            pgrid.Columns.Add(dtypeCmb);

            DataGridViewTextBoxColumn dgvtxtbox4 = new DataGridViewTextBoxColumn();
            dgvtxtbox4.Name = "dval_col";
            dgvtxtbox4.HeaderText = "Disc. Value";
            dgvtxtbox4.Width = 50;
            pgrid.Columns.Add(dgvtxtbox4);

            DataGridViewTextBoxColumn dgvtxtbox5 = new DataGridViewTextBoxColumn();
            dgvtxtbox5.Name = "netcost_col";
            dgvtxtbox5.HeaderText = "Net Cost ";
            dgvtxtbox5.Width = 80;
            // Net cost is gross cost minus discount, written by set_costs, and the grand totals
            // are summed from it.
            dgvtxtbox5.ReadOnly = true;
            pgrid.Columns.Add(dgvtxtbox5);


            DataGridViewTextBoxColumn dgvtxtbox6 = new DataGridViewTextBoxColumn();
            dgvtxtbox6.Name = "expire_col";
            // processPurchase parses this text with the "dd/MM/yyyy" format and pgrid_RowEnter
            // fills it with a default in the same format, so the two must stay in step.
            dgvtxtbox6.HeaderText = "Expire Date (dd/mm/yyyy)";
            dgvtxtbox6.Width = 95;
            pgrid.Columns.Add(dgvtxtbox6);
        }
        /// <summary>
        /// Load sequence: lists and default selections first, then the DataSet tables, the invoice
        /// set and the batch code, and the grid last because its item column binds to the "Drugs"
        /// table. Any exception shows one generic message, and the steps after the failure,
        /// including grid setup, are skipped.
        /// </summary>
        private void purchase_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string txt = "";
                load_suppliers();

                // Setting SelectedIndex raises SelectedIndexChanged, so
                // payment_mode_SelectedIndexChanged runs for "Credit" and disables the bank and
                // reference fields, and vat_option_SelectedIndexChanged runs display_total_cost.
                payment_mode.SelectedIndex = 0;
                vat_option.SelectedIndex = 0;

                load_banks();
                // Guarded because setting SelectedIndex to 0 on an empty combo throws
                // ArgumentOutOfRangeException.
                if (bank_name.Items.Count > 0)
                    bank_name.SelectedIndex = 0;

                // pinde drugs names 
                txt = "select distinct item_name from stock_track order by item_name";
                // The grid's item combo lists only names that already exist in stock_track, which
                // is also the table that processPurchase updates by item name.
                db.moveData(txt, "Drugs", dset);

                txt = "select item_name,unit_cost from item_unit_cost";
                // set_costs searches this table to prefill the unit cost when an item is chosen.
                db.moveData(txt, "ItemsUnitCost", dset);


                System.Collections.ArrayList alist = db.return_query_result("select distinct invoice_no from purchases");
                invoiceNumbers = new Dictionary<string, string>();
                // Each element is cast to string, and Add throws if the same key appears twice,
                // which sends control to the catch and skips the rest of the load.
                foreach (string key in alist)
                {
                    invoiceNumbers.Add(key, key);
                }

                // The counter itself is not advanced here, so the code on screen is only a preview
                // until a save commits.
                batch_no_tbx.Text = get_batchNo(db);

                // When dbase.canAddItem returns false the "Add New Item" link is disabled, so its
                // dialog cannot be opened from this form.
                if (!dbase.canAddItem())
                    add_item_lbl.Enabled = false;

                setupPurchaseGrid();

            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",
                dbase.MSG_ERROR);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The handler sets which fields the chosen payment mode uses, to match the checks in
        /// processPurchase. Credit needs no bank or reference, Cash needs a receipt number, and
        /// Cheque needs both a cheque number and a bank. Disabling a field does not clear it:
        /// processPurchase writes reference_no.Text into the purchases row in every mode, but
        /// stores the bank name only for cheques.
        /// </summary>
        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (payment_mode.Text == "Credit")
            {
                bank_name.Enabled = false;
                reference_no.Enabled = false;
                this.reference_lbl.Text = "Reference No:";
            }
            else if (payment_mode.Text == "Cash")
            {
                this.reference_lbl.Text = "Receipt No:";
                reference_no.Enabled = true;
                bank_name.Enabled = false;
            }
            else if (payment_mode.Text == "Cheque")
            {
                this.reference_lbl.Text = "Cheque No:";
                reference_no.Enabled = true;
                bank_name.Enabled = true;
            }
        }

        /// <summary>
        /// When the list has entries, leaving the combo with text that Items.Contains does not
        /// match shows a warning and puts focus back. With an empty list any text is accepted.
        /// </summary>
        private void supplier_name_Leave(object sender, EventArgs e)
        {
            //me user myst kies suplier oop die combobox

            if (supplier_name.Items.Count > 0)
            {
                if (!supplier_name.Items.Contains(supplier_name.Text))
                {
                    dbase.msg("Select or enter supplier in the list", "Invalid Operation", dbase.MSG_WARNING);
                    supplier_name.Focus();
                }
            }


        }

        private void bank_name_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlike supplier_name_Leave there is no guard for an empty list, so when no banks are
        /// loaded every exit from the combo warns and refocuses it.
        /// </summary>
        private void bank_name_Leave(object sender, EventArgs e)
        {
            if (!bank_name.Items.Contains(bank_name.Text))
            {
                dbase.msg("Select or enter bank in the list", "Invalid Operation", dbase.MSG_WARNING);

                bank_name.Focus();
            }
        }

        /// <summary>
        /// ShowDialog blocks until the add_creditor form closes, so the reload that follows sees
        /// any supplier saved there; rebinding also resets the current selection.
        /// </summary>
        private void add_supplier_btn_Click(object sender, EventArgs e)
        {
            add_creditor add = new add_creditor();
            add.ShowDialog();
            this.load_suppliers();
        }

        /// <summary>
        /// Same pattern as add_supplier_btn_Click, with the add_bank dialog and load_banks.
        /// </summary>
        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            add_bank add = new add_bank();
            add.ShowDialog();
            this.load_banks();
        }
        /// <summary>
        /// Static variant of the save that takes plain strings instead of controls. It checks
        /// duplicate invoices with a database query, reads grid cells by the names given below,
        /// computes each row's cost as unit cost times quantity, stores a zero discount and a fixed
        /// expiry date string, and also sets the 'start quantities' code to 1. On success it
        /// reports that starting quantities were set and leaves the grid and fields unchanged.
        /// </summary>
        public static void processPurchase2(string payment_mode, string invoice_no, string bank_name, string reference_no,
            string purchase_value_tbx, string batch_no_tbx, DataGridView pgrid, string purchase_date,
            string supplier_name, string total_cost_lbl, string discount_lbl, string vat_lbl, string grand_lbl,
            string newBatchNo)
        {
            try
            {
                // Checks by mode: Cheque checks the bank, the reference and a decimal value; Cash
                // leaves out the bank; Credit checks only the mode and the invoice. A mode
                // matching none of the three passes with no format checks.
                if (payment_mode == "Cheque")
                {
                    if ((!validator.isCleanString(payment_mode) || !validator.isCleanString(invoice_no) || !validator.isCleanString(bank_name) || !validator.isCleanString(reference_no)) ||
                        !validator.isDecimal(purchase_value_tbx))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.",
                            "Invalid Operation", dbase.MSG_WARNING);
                        return;
                    }


                }
                else if (payment_mode.Trim() == "Cash")
                {

                    if ((!validator.isCleanString(payment_mode) || !validator.isCleanString(invoice_no) || !validator.isCleanString(reference_no)) ||
                        !validator.isDecimal(purchase_value_tbx))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.",
                            "Invalid Operation", dbase.MSG_WARNING);
                        return;
                    }
                }
                else if (payment_mode.Trim() == "Credit")
                {
                    if (!validator.isCleanString(payment_mode) || !validator.isCleanString(invoice_no) )
                    {
                        dbase.msg("Make sure all inputs are of the right format.",
                            "Invalid Operation", dbase.MSG_WARNING);
                        return;
                    }
                }

                // An empty batch code is rejected before any database work.
                if (batch_no_tbx.Trim() == "")
                {
                    dbase.msg("System does not accept empty Batch numbers.",
                       "Invalid Batch #", dbase.MSG_WARNING);
                    return;
                }



                dbase mydb = new dbase();
                // Apostrophes are doubled for the quoted SQL literal, so an invoice A'1 is
                // searched as 'A''1'. Any existing purchases row with the number stops the save.
                string txt = "select invoice_no from purchases where invoice_no='" + invoice_no.Replace("'", "''") + "'";
                System.Collections.ArrayList alist = mydb.return_query_result(txt);
                if (alist.Count > 0)
                {
                    dbase.msg("Invoice # already exist, please enter different Invoice #.",
                   "Existing Invoice # Error", dbase.MSG_WARNING);
                    return;
                }


                //ensure Batch no does not exist to avoid overwritting batch info other than it fails to save to the database
                txt = "select distinct group_id from stock_group_id where group_id='" + batch_no_tbx.Trim().Replace("'", "''") + "'";
                // The list is cleared and then replaced by the new query result.
                alist.Clear();
                alist = mydb.return_query_result(txt);
                if (alist.Count > 0)
                {
                    dbase.msg("Batch # number already exist so please specify new one.",
                        "Existing Batch # Error", dbase.MSG_WARNING);
                    return;
                }

                txt = "select last_id from  last_purchase_id ";
                // The next purchase id is the stored last_id plus one; for example, 57 gives 58.
                // It is read outside the transaction, and the update queued below stores it back.
                // An empty last_purchase_id table makes the [0] index throw, which the final catch
                // reports.
                int purchase_id = int.Parse(mydb.return_query_result(txt)[0].ToString());
                purchase_id++;


                // Nothing runs until general_trans_commands receives this list. The commands are
                // created without a connection, so the connection and transaction that run them
                // come from that method.
                List<OleDbCommand> mqueries = new List<OleDbCommand>();

                txt = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,"
                    + "total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values("
                    + "@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,"
                    + "@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";

                OleDbCommand myCmd = new OleDbCommand();
                myCmd.CommandText = txt;

                // OleDb binds parameters by position, not by name, so each AddWithValue must come
                // in the same order as its placeholder in the SQL text. This is also why the
                // unprefixed names used for bank_book still bind correctly.
                myCmd.Parameters.AddWithValue("@purchase_id", purchase_id);
                myCmd.Parameters.AddWithValue("@purchase_date", purchase_date);
                myCmd.Parameters.AddWithValue("@supplier_name", supplier_name);
                myCmd.Parameters.AddWithValue("@payment_type", payment_mode);
                myCmd.Parameters.AddWithValue("@amount_paid", purchase_value_tbx);
                myCmd.Parameters.AddWithValue("@reference_no", reference_no);
                myCmd.Parameters.AddWithValue("@total_cost", total_cost_lbl);
                myCmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                myCmd.Parameters.AddWithValue("@discount", discount_lbl);
                myCmd.Parameters.AddWithValue("@vat", vat_lbl);
                myCmd.Parameters.AddWithValue("@grand_cost", grand_lbl);


                // The bank name is stored only for cheque payments; other modes store an empty
                // string even if the bank combo holds text.
                if (payment_mode.ToLower().Trim() == "cheque")
                    myCmd.Parameters.AddWithValue("@bank_name", bank_name);
                else
                    myCmd.Parameters.AddWithValue("@bank_name", "");


                myCmd.Parameters.AddWithValue("@cr_or_dr", "DR");
                myCmd.Parameters.AddWithValue("@invoice_no", invoice_no);

                mqueries.Add(myCmd);

                double total = 0;

                // Rows.Count - 1 leaves out the last row, which is the grid's empty new-entry row
                // while the grid allows users to add rows.
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                {
                    if (double.Parse(pgrid.Rows[i].Cells["qty_col"].FormattedValue.ToString()) > 0)
                    {
                        myCmd = new OleDbCommand();
                        txt = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)"
                            + "values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                        myCmd.CommandText = txt;

                        myCmd.Parameters.AddWithValue("@purchase_id", purchase_id);
                        myCmd.Parameters.AddWithValue("@item_name", pgrid.Rows[i].Cells["item_name_col"].FormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@unit_cost", pgrid.Rows[i].Cells["unit_cost_col"].FormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@quantity", pgrid.Rows[i].Cells["qty_col"].FormattedValue.ToString());


                        // A blank unit cost gives a cost of 0; otherwise cost is unit cost times
                        // quantity. For example, 2.5 times 4 gives 10.
                        if (pgrid.Rows[i].Cells["unit_cost_col"].EditedFormattedValue.ToString().Trim() == "")
                            total = 0;
                        else
                        {
                            total = double.Parse(pgrid.Rows[i].Cells["unit_cost_col"].EditedFormattedValue.ToString());
                            total *= double.Parse(pgrid.Rows[i].Cells["qty_col"].EditedFormattedValue.ToString());
                        }

                        myCmd.Parameters.AddWithValue("@cost", total.ToString());
                        myCmd.Parameters.AddWithValue("@disc_type", dbase.currency);

                        // The second argument becomes the parameter's first value and the
                        // assignment replaces it at once, so the parameter holds the string "0".
                        myCmd.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";

                        myCmd.Parameters.AddWithValue("@net_cost", total.ToString());
                        myCmd.Parameters.AddWithValue("@invoice_no", invoice_no);
                        // Every detail row in this variant gets the same hard-coded expiry string,
                        // and the stock_group_id insert below uses it too.
                        myCmd.Parameters.AddWithValue("@expire_date", "2025/12/31");

                        mqueries.Add(myCmd);

                        //update strock_track
                        txt = "update stock_track set quantity=quantity+@qty2 where item_name=@itemNameup";

                        //update needed inorder for the rollback command to work well - roll back command(3)
                        myCmd = new OleDbCommand();
                        myCmd.CommandText = txt;
                        myCmd.Parameters.AddWithValue("@qty2", pgrid.Rows[i].Cells["qty_col"].FormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@itemNameup", pgrid.Rows[i].Cells["item_name_col"].FormattedValue.ToString());
                        mqueries.Add(myCmd);

                        //keep track of batch number
                        txt = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)"
                             + "values(@item_name,@group_id,@expire_date,@inflow_date,@supplier_name,@invoice_no)";
                        myCmd = new OleDbCommand();
                        myCmd.CommandText = txt;
                        myCmd.Parameters.AddWithValue("@item_name", pgrid.Rows[i].Cells["item_name_col"].FormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@group_id", batch_no_tbx);
                        myCmd.Parameters.AddWithValue("@expire_date", "2025/12/31");
                        myCmd.Parameters.AddWithValue("@inflow_date", purchase_date);
                        myCmd.Parameters.AddWithValue("@supplier_name", supplier_name);
                        myCmd.Parameters.AddWithValue("@invoice_no", invoice_no);

                        mqueries.Add(myCmd);

                    }



                }

                //update the purchase_id
                txt = "update last_purchase_id set last_id=" + purchase_id.ToString();
                myCmd = new OleDbCommand();
                myCmd.CommandText = txt;
                mqueries.Add(myCmd);



                if (payment_mode == "Cash")
                {


                    myCmd = new OleDbCommand();
                    txt = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)"
                            + "values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@trans_date", purchase_date );
                    myCmd.Parameters.AddWithValue("@amount", purchase_value_tbx );
                    myCmd.Parameters.AddWithValue("@CR_or_DR", "CR");
                    myCmd.Parameters.AddWithValue("@description", "Cash Purchases");
                    myCmd.Parameters.AddWithValue("@account_involved", "purchases");
                    myCmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    myCmd.Parameters.AddWithValue("@receipt_no", reference_no );
                    myCmd.Parameters.AddWithValue("@invoice_no", invoice_no);
                    mqueries.Add(myCmd);

                    // The shared list, the amount and "-" go to dbase.update_cash_balance, so any
                    // commands it adds there run inside the same transaction as the purchase.
                    mydb.update_cash_balance(mqueries, DateTime.Now,purchase_value_tbx, "-");
                }

                if (payment_mode == "Cheque")
                {
                    txt = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)"
                            + "values(@trans_date,@amount,@posting,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@trans_date", purchase_date );
                    // The name lacks the @ prefix, which does not matter because OleDb binds by
                    // position.
                    myCmd.Parameters.AddWithValue("amount", purchase_value_tbx );
                    myCmd.Parameters.AddWithValue("@posting", "CR");
                    myCmd.Parameters.AddWithValue("cheque_no", reference_no);
                    myCmd.Parameters.AddWithValue("@description", "Cash Purchases");
                    myCmd.Parameters.AddWithValue("account_involved", "purchases");
                    myCmd.Parameters.AddWithValue("recorded_by", dbase.user_fname);
                    myCmd.Parameters.AddWithValue("@bank_name", bank_name.Trim());
                    myCmd.Parameters.AddWithValue("@invoice_no", invoice_no);

                    mqueries.Add(myCmd);

                    mydb.update_bank_balance(mqueries,DateTime.Now, purchase_value_tbx, "-");

                    //update bank account   
                    txt = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@amt", purchase_value_tbx);
                    myCmd.Parameters.AddWithValue("@bname", bank_name.Trim());
                    mqueries.Add(myCmd);
                }

                if (payment_mode == "Credit")
                {
                    txt = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)"
                            + "values(@creditor_name,@trans_date,@posting,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@creditor_name", supplier_name.Trim());
                    myCmd.Parameters.AddWithValue("@trans_date", purchase_date );
                    myCmd.Parameters.AddWithValue("@posting", "CR");
                    myCmd.Parameters.AddWithValue("@description", "Credit Purchases");
                    myCmd.Parameters.AddWithValue("@account_involved", "purchases");
                    myCmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    myCmd.Parameters.AddWithValue("@amount", purchase_value_tbx);
                    myCmd.Parameters.AddWithValue("@invoice_no", invoice_no);
                    mqueries.Add(myCmd);

                    txt = "update creditors set account_balance=account_balance+@amt where creditor_name=@cred_name";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@amt", purchase_value_tbx);
                    myCmd.Parameters.AddWithValue("@cred_name", supplier_name.Trim());
                    mqueries.Add(myCmd);
                }

                //update Batch and opening sales codes
                txt = "update codes set last_id=last_id+1 where code_id='batch'";
                myCmd = new OleDbCommand();
                myCmd.CommandText = txt;
                mqueries.Add(myCmd);
                txt = "update codes set last_id=1 where code_id='start quantities'";
                myCmd = new OleDbCommand();
                myCmd.CommandText = txt;
                mqueries.Add(myCmd);


                //execute transactions
                if (mydb.general_trans_commands(mqueries.ToArray()))
                {
                    dbase.msg("Starting Quantities successfully set.", "Success", dbase.MSG_INFOR);
                }
                else
                {
                    dbase.msg("System could not set starting quantities; check your input for correctness and try again.",
                       "Unexpected Error", dbase.MSG_ERROR);
                }
            }
            catch (FormatException)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",
                dbase.MSG_ERROR);
            }
            catch (Exception x)
            {
                dbase.msg(x.Message + Environment.NewLine + x.StackTrace, "", dbase.MSG_ERROR);
                dbase.msg("Make sure all values entered are of the correct data types.",
                     "Invalid Data Type Entered", dbase.MSG_ERROR);
            }
        }
        /// <summary>
        /// Static save that reads and writes the controls passed in, so a form other than this one
        /// can post a purchase through it. Checks run in order: required supplier, invoice and
        /// batch; checks by payment mode; an apostrophe in the invoice; a duplicate invoice in the
        /// shared set; numeric cost, numeric quantity and a valid expiry date on each filled row;
        /// and a batch code that is not yet used. Only then are the commands queued and run in one
        /// transaction.
        /// </summary>
        public static void processPurchase(ComboBox payment_mode, TextBox invoice_no, ComboBox bank_name, TextBox reference_no,
            TextBox purchase_value_tbx, TextBox batch_no_tbx, DataGridView pgrid, DateTimePicker purchase_date,
            ComboBox supplier_name, Label total_cost_lbl, Label discount_lbl, Label vat_lbl, Label grand_lbl, 
            string newBatchNo, DateTimePicker due_date)
        {
            try
            {

                // validator.isFieldEmpty returns true for an empty field and the save stops there;
                // no message is shown at this point for the two required fields.
                if (validator.isFieldEmpty(supplier_name.Text, "supplier_name") == true)
                {
                    return;
                }
                if (validator.isFieldEmpty(invoice_no.Text, "invoice_no") == true)
                {
                    return;
                }
                if (batch_no_tbx.Text.Trim() == "")
                {
                    dbase.msg("System does not accept empty Batch numbers.",
                       "Invalid Batch #", dbase.MSG_WARNING);
                    return;
                }

                // Cheque needs a clean bank and reference and a decimal purchase value. Cash first
                // needs a non-blank receipt number, then the same checks without the bank. Credit
                // checks only the mode and the invoice. Any other mode text gets no checks here.
                if (payment_mode.Text == "Cheque")
                {
                    if ((!validator.isCleanString(payment_mode.Text) || !validator.isCleanString(invoice_no.Text) ||
                       !validator.isCleanString(bank_name.Text) ||
                        !validator.isCleanString(reference_no.Text)) ||
                        !validator.isDecimal(purchase_value_tbx.Text))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.",
                            "Invalid Operation", dbase.MSG_WARNING);
                        return;
                    }


                }
                else if (payment_mode.Text.Trim() == "Cash")
                {
                    if (reference_no.Text.Trim() == "")
                    {
                        dbase.msg("Receipt No is required for cash payment.", "", dbase.MSG_WARNING);
                        return;
                    }

                    if ((!validator.isCleanString(payment_mode.Text) || !validator.isCleanString(invoice_no.Text) ||
                        !validator.isCleanString(reference_no.Text)) ||
                        !validator.isDecimal(purchase_value_tbx.Text))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.",
                            "Invalid Operation", dbase.MSG_WARNING);
                        return;
                    }
                }
                else if (payment_mode.Text.Trim() == "Credit")
                {
                    if (!validator.isCleanString(payment_mode.Text) || !validator.isCleanString(invoice_no.Text))
                    {
                        dbase.msg("Make sure all inputs are of the right format.",
                            "Invalid Operation", dbase.MSG_WARNING);
                        return;
                    }
                }
                // An invoice containing an apostrophe is refused outright, whereas the batch code
                // is made usable by doubling its quotes.
                if (invoice_no.Text.Contains("'"))
                {
                    dbase.msg("Invoice # cannot contain ' character; remove it to proceed.", "", dbase.MSG_WARNING);
                    return;
                }
                // This checks only the in-memory set. It holds invoice numbers read when the form
                // loaded plus those saved from this form since; the barcode form, which posts
                // through here, has them read on its first save. The key is trimmed before lookup.
                if (invoiceNumbers == null)
                {
                    invoiceNumbers = new Dictionary<string, string>();
                    foreach (string key in new dbase().return_query_result("select distinct invoice_no from purchases"))
                        invoiceNumbers.Add(key, key);
                }
                // ContainsKey uses the Dictionary's default comparer, which is ordinal and
                // case-sensitive, so "inv1" and "INV1" count as different invoices here.
                if (invoiceNumbers.ContainsKey(invoice_no.Text.Trim()))
                {
                    dbase.msg("Invoice # already exist, please enter different Invoice #.",
                   "Existing Invoice # Error", dbase.MSG_WARNING);
                    return;
                }

                //ensure quantity and Unit Cost are numeric
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                {
                    // Rows with a blank item name are skipped by this check, and the insert loop
                    // below also skips rows whose item name is empty.
                    if (pgrid.Rows[i].Cells["item_name_col"].FormattedValue.ToString().Trim() != "")
                    {
                        if (!validator.isDecimal(pgrid.Rows[i].Cells["unit_cost_col"].FormattedValue.ToString()) ||
                            !validator.isDecimal(pgrid.Rows[i].Cells["quantity_col"].FormattedValue.ToString()))
                        {
                            // The row number in the message is 1-based, so the grid's first row
                            // reports as Row 1.
                            dbase.msg("Make sure values provided for quantity and cost are numeric for Row : "
                                + (i + 1).ToString(), "Wrong Data Format", dbase.MSG_WARNING);
                            return;
                        }

                        try
                        {
                            // With a null provider the "/" in the format stands for the current
                            // culture's date separator, as it does in the RowEnter default that
                            // uses the same format, so typed dates must use that separator. Text
                            // that does not match throws, and the catch names the row.
                            DateTime.ParseExact(pgrid.Rows[i].Cells["expire_col"].FormattedValue.ToString(), "dd/MM/yyyy", null);
                        }
                        catch (Exception)
                        {
                            dbase.msg("Provide valid date matching the specified format for row: " + Convert.ToString(i + 1),
                                "Invalid Expiry Date", dbase.MSG_WARNING);
                            return;
                        }

                    }
                }

                dbase db = new dbase();
                string txt = "";

                //ensure Batch no does not exist to avoid overwritting batch info other than it fails to save to the database
                txt = "select distinct group_id from stock_group_id where group_id='" + batch_no_tbx.Text.Trim().Replace("'", "''") + "'";
                // The batch code is quoted with doubled apostrophes. If any stock_group_id row
                // already has it, the save stops, because every detail row of this purchase would
                // insert rows under the same group_id.
                System.Collections.ArrayList alist = db.return_query_result(txt);
                if (alist.Count > 0)
                {
                    dbase.msg("Batch # number already exist so please specify new one.",
                        "Existing Batch # Error", dbase.MSG_WARNING);
                    return;
                }


                txt = "select last_id from  last_purchase_id ";
                // The next purchase id is last_id plus one, read before the transaction; the
                // update queued further down stores it.
                int purchase_id = int.Parse(db.return_query_result(txt)[0].ToString());
                purchase_id++;


                List<OleDbCommand> mqueries = new List<OleDbCommand>();

                txt = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,"
                    + "total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values("
                    + "@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,"
                    + "@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";

                OleDbCommand myCmd = new OleDbCommand();
                myCmd.CommandText = txt;

                myCmd.Parameters.AddWithValue("@purchase_id", purchase_id);
                // Dates are sent as yyyy/MM/dd strings, where "/" again becomes the current
                // culture's date separator.
                myCmd.Parameters.AddWithValue("@purchase_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                myCmd.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                myCmd.Parameters.AddWithValue("@payment_type", payment_mode.Text);
                myCmd.Parameters.AddWithValue("@amount_paid", purchase_value_tbx.Text);
                myCmd.Parameters.AddWithValue("@reference_no", reference_no.Text);
                myCmd.Parameters.AddWithValue("@total_cost", total_cost_lbl.Text);
                myCmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                myCmd.Parameters.AddWithValue("@discount", discount_lbl.Text);
                myCmd.Parameters.AddWithValue("@vat", vat_lbl.Text);
                myCmd.Parameters.AddWithValue("@grand_cost", grand_lbl.Text);


                if (payment_mode.Text.ToLower().Trim() == "cheque")
                    myCmd.Parameters.AddWithValue("@bank_name", bank_name.Text);
                else
                    myCmd.Parameters.AddWithValue("@bank_name", "");


                myCmd.Parameters.AddWithValue("@cr_or_dr", "DR");
                myCmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());

                mqueries.Add(myCmd);

                // add invoice if it is credit
                if (payment_mode.Text.Trim().ToLower() == "credit")
                {
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = "insert into creditors_invoice(invoice_no,amount,date_received,due_date,creditor_name,remark,recorded_by,balance)" +
                        "values(@invno,@amt,@rcvdt,@duedt,@creditor,@remark,@recby,@bal)";
                    myCmd.Parameters.AddWithValue("@invno", invoice_no.Text.Trim() );
                    myCmd.Parameters.AddWithValue("@amt", grand_lbl.Text );
                    myCmd.Parameters.AddWithValue("@rcvdt", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    // The due date comes from the picker passed as due_date; in this form that is
                    // dateTimePicker1, the "Due Date:" field.
                    myCmd.Parameters.AddWithValue("@duedt", due_date.Value.Date.ToString("yyyy/MM/dd") );
                    myCmd.Parameters.AddWithValue("@creditor", supplier_name.Text);
                    myCmd.Parameters.AddWithValue("@remark", "Credit purchases  - Invoice No: " + invoice_no.Text);
                    myCmd.Parameters.AddWithValue("@recby", dbase.user_fname);
                    myCmd.Parameters.AddWithValue("@bal", grand_lbl.Text);
                    mqueries.Add(myCmd);
                }

                // Each filled row queues three commands: a purchase_details insert, a stock_track
                // quantity increase and a stock_group_id batch row. Two filled rows therefore add
                // six commands, all in the same transaction.
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                {
                    if (pgrid.Rows[i].Cells["item_name_col"].FormattedValue.ToString() != "")
                    {
                        myCmd = new OleDbCommand();
                        txt = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)"
                            + "values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                        myCmd.CommandText = txt;

                        myCmd.Parameters.AddWithValue("@purchase_id", purchase_id);
                        myCmd.Parameters.AddWithValue("@item_name", pgrid.Rows[i].Cells["item_name_col"].EditedFormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@unit_cost", pgrid.Rows[i].Cells["unit_cost_col"].EditedFormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@quantity", pgrid.Rows[i].Cells["quantity_col"].EditedFormattedValue.ToString());
                        // Cost, discount and net cost are taken as shown in the grid, as set_costs
                        // last computed them, not recalculated here.
                        myCmd.Parameters.AddWithValue("@cost", pgrid.Rows[i].Cells["cost_col"].EditedFormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@disc_type", pgrid.Rows[i].Cells["dtype_col"].EditedFormattedValue.ToString());

                        // A blank discount value is stored as "0"; the value is set through .Value
                        // after AddWithValue, as in processPurchase2.
                        if (pgrid.Rows[i].Cells["dval_col"].EditedFormattedValue.ToString().Trim() != "")
                            myCmd.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = pgrid.Rows[i].Cells["dval_col"].EditedFormattedValue.ToString();
                        else
                            myCmd.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";

                        myCmd.Parameters.AddWithValue("@net_cost", pgrid.Rows[i].Cells["netcost_col"].EditedFormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim() );
                        
                        DateTime expd;
                        // The expiry was already checked with ParseExact above, so this parse
                        // succeeds for the rows that reach here. Year, month and day are joined
                        // without zero padding, unlike the yyyy/MM/dd strings used for the
                        // purchase and inflow dates.
                        DateTime.TryParseExact(pgrid.Rows[i].Cells["expire_col"].EditedFormattedValue.ToString(), "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out expd);
                        myCmd.Parameters.AddWithValue("@expire_date", expd.Year + "/" + expd.Month + "/" + expd.Day);

                        mqueries.Add(myCmd);

                        //update strock_track

                        txt = "update stock_track set quantity=quantity+@qty2 where item_name=@itemNameup";

                        myCmd = new OleDbCommand();
                        myCmd.CommandText = txt;

                        // The quantity is added to the item's existing stock; an item name with no
                        // stock_track row matches nothing, so the update changes no row.
                        myCmd.Parameters.AddWithValue("@qty2", pgrid.Rows[i].Cells["quantity_col"].EditedFormattedValue.ToString() );
                        myCmd.Parameters.AddWithValue("@itemNameup", pgrid.Rows[i].Cells["item_name_col"].EditedFormattedValue.ToString());

                        mqueries.Add(myCmd);


                        //keep track of batch number
                        txt = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)"
                             + "values(@item_name,@group_id,@expire_date,@inflow_date,@supplier_name,@invoice_no)";
                        myCmd = new OleDbCommand();
                        myCmd.CommandText = txt;
                        myCmd.Parameters.AddWithValue("@item_name", pgrid.Rows[i].Cells["item_name_col"].EditedFormattedValue.ToString());
                        myCmd.Parameters.AddWithValue("@group_id", batch_no_tbx.Text);
                        myCmd.Parameters.AddWithValue("@expire_date", expd.Year + "/" + expd.Month + "/" + expd.Day);
                        myCmd.Parameters.AddWithValue("@inflow_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        myCmd.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                        myCmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim());


                        mqueries.Add(myCmd);
                    }
                }

                //update the purchase_id
                txt = "update last_purchase_id set last_id=" + purchase_id.ToString();
                myCmd = new OleDbCommand();
                myCmd.CommandText = txt;
                mqueries.Add(myCmd);

               


                // Cash purchases post a CR entry to cash_book and pass the amount with "-" to
                // dbase.update_cash_balance, which is given the same command list.
                if (payment_mode.Text == "Cash")
                {

                    myCmd = new OleDbCommand();
                    txt = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)"
                            + "values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    myCmd.Parameters.AddWithValue("@amount", purchase_value_tbx.Text);
                    myCmd.Parameters.AddWithValue("@CR_or_DR", "CR");
                    myCmd.Parameters.AddWithValue("@description", "Cash Purchases");
                    myCmd.Parameters.AddWithValue("@account_involved", "purchases");
                    myCmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    myCmd.Parameters.AddWithValue("@receipt_no", reference_no.Text);
                    myCmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim() );
                    mqueries.Add(myCmd);

                    db.update_cash_balance(mqueries, DateTime.Now,purchase_value_tbx.Text, "-");
                }

                // Cheque purchases post a CR entry to bank_book, pass the amount to
                // dbase.update_bank_balance, and lower the account_balance of the named bank in
                // bank_info by the purchase value.
                if (payment_mode.Text == "Cheque")
                {
                    txt = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)"
                            + "values(@trans_date,@amount,@posting,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    myCmd.Parameters.AddWithValue("amount", purchase_value_tbx.Text);
                    myCmd.Parameters.AddWithValue("@posting", "CR");
                    myCmd.Parameters.AddWithValue("cheque_no", reference_no.Text);
                    myCmd.Parameters.AddWithValue("@description", "Cash Purchases");
                    myCmd.Parameters.AddWithValue("account_involved", "purchases");
                    myCmd.Parameters.AddWithValue("recorded_by", dbase.user_fname);
                    myCmd.Parameters.AddWithValue("@bank_name", bank_name.Text.Trim());
                    myCmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim() );

                    mqueries.Add(myCmd);

                    db.update_bank_balance(mqueries, DateTime.Now, purchase_value_tbx.Text, "-");

                    //update bank account   
                    txt = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@amt",purchase_value_tbx.Text);
                    myCmd.Parameters.AddWithValue("@bname", bank_name.Text.Trim());
                    mqueries.Add(myCmd);
                }

                // Credit purchases post a CR entry to creditors_book and raise the supplier's
                // account_balance in creditors by the purchase value.
                if (payment_mode.Text == "Credit")
                {
                    txt = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)"
                            + "values(@creditor_name,@trans_date,@posting,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@creditor_name", supplier_name.Text.Trim());
                    myCmd.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    myCmd.Parameters.AddWithValue("@posting", "CR");
                    myCmd.Parameters.AddWithValue("@description", "Credit Purchases");
                    myCmd.Parameters.AddWithValue("@account_involved", "purchases");
                    myCmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    myCmd.Parameters.AddWithValue("@amount", purchase_value_tbx.Text);                    
                    myCmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text.Trim() );
                    mqueries.Add(myCmd);

                    txt = "update creditors set account_balance=account_balance+@amt where creditor_name=@cred_name";
                    myCmd = new OleDbCommand();
                    myCmd.CommandText = txt;
                    myCmd.Parameters.AddWithValue("@amt", purchase_value_tbx.Text);
                    myCmd.Parameters.AddWithValue("@cred_name", supplier_name.Text.Trim());
                    mqueries.Add(myCmd);
                }

                //update Batch codes
                txt = "update codes set last_id=last_id+1 where code_id='batch'";
                myCmd = new OleDbCommand();
                myCmd.CommandText = txt;
                mqueries.Add(myCmd);


                //execute transactions
                if (db.general_trans_commands(mqueries.ToArray()))
                {
                    dbase.msg("Purchases successfully recorded.", "Success", dbase.MSG_INFOR);
                    // On success the grid rows, the reference and the value are reset; the total,
                    // discount, VAT and grand total labels keep their values until the next edit
                    // or VAT change recomputes them.
                    pgrid.Rows.Clear();
                    reference_no.Text = "";
                    purchase_value_tbx.Text = "0.00";
                    

                    // The code is read after the commit, so it reflects the counter just
                    // incremented.
                    batch_no_tbx.Text = get_batchNo(db);
                    // Recording the number in the shared set makes later saves in this process
                    // reject it without a query; the text is added as typed, while the check above
                    // looks it up trimmed.
                    invoiceNumbers.Add(invoice_no.Text , invoice_no.Text );
                    invoice_no.Text = "";
                    supplier_name.Focus();
                }
                else
                    dbase.msg("System could not record purchases", "Failure", dbase.MSG_ERROR);

            }
            catch (FormatException)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",
                dbase.MSG_ERROR);
            }
            catch (Exception )
            {
                dbase.msg("Make sure all values entered are of the correct data types.", "Invalid Data Type Entered", dbase.MSG_ERROR);
            }
        }
        /// <summary>
        /// Click handler of the "Save Purchases" button, wired in the designer. It passes this
        /// form's controls, including dateTimePicker1 as the due date, to processPurchase, and
        /// shows the message of any exception that escapes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();

                string newBatchNo = get_batchNo(db);

                processPurchase( payment_mode, invoice_no,bank_name, reference_no,
            purchase_value_tbx, batch_no_tbx, pgrid, purchase_date,
            supplier_name, total_cost_lbl, discount_lbl, vat_lbl, grand_lbl,
             newBatchNo, dateTimePicker1);

                // Reset after every save attempt, whether or not the purchase was recorded.
                lastRowId = 0;
                
            }
            catch (Exception x)
            {
                dbase.msg(x.Message, "", 0);
            }
        }

        /// <summary>
        /// Builds plain SQL strings to adjust the cash balance by this form's purchase value. If a
        /// row for today exists, its balance is reduced and an update is queued; otherwise the
        /// balance on the latest bal_date is reduced and a row for today is inserted. Example: a
        /// balance of 500 and a purchase value of 120.5 give 379.5. An empty cash_balance table
        /// makes alist[0] throw.
        /// </summary>
        public void update_cash_balance(List<string> mqueries)
        {
            string txt = "";
            double balance = 0;
            dbase db = new dbase();
            // #...# is the Access date literal; the date text is built as dd/MM/yyyy from today.
            txt = "select distinct balance from cash_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
            System.Collections.ArrayList alist = db.return_query_result(txt);
            if (alist.Count > 0)
            {
                balance = double.Parse(alist[0].ToString());
                balance -= double.Parse(this.purchase_value_tbx.Text);
                txt = "update cash_balance set balance='" + balance.ToString()
                    + "' where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(txt);
            }
            //last balance
            else
            {
                txt = "select balance from cash_balance where bal_date=(select max(bal_date) from cash_balance)";
                alist.Clear();
                alist = db.return_query_result(txt);
                // balance starts at 0, so after this addition it equals the latest stored balance.
                balance += double.Parse(alist[0].ToString());
                balance -= double.Parse(this.purchase_value_tbx.Text);

                txt = "insert into cash_balance(bal_date,balance)values('" + DateTime.Now.Date.ToString("dd/MM/yyyy") +
                    "','" + balance.ToString() + "')";
                mqueries.Add(txt);
            }
        }

        /// <summary>
        /// Same logic as update_cash_balance, applied to the bank_balance table: update today's row
        /// if it exists, otherwise insert today's row from the latest balance minus the purchase
        /// value.
        /// </summary>
        public void update_bank_balance(List<string> mqueries)
        {
            string txt = "";
            double balance = 0;
            dbase db = new dbase();
            txt = "select distinct balance from bank_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
            System.Collections.ArrayList alist = db.return_query_result(txt);
            if (alist.Count > 0)
            {
                balance = double.Parse(alist[0].ToString());
                balance -= double.Parse(this.purchase_value_tbx.Text);
                txt = "update bank_balance set balance='" + balance.ToString()
                    + "' where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(txt);
            }
            //last balance
            else
            {
                txt = "select balance from bank_balance where bal_date=(select max(bal_date) from bank_balance)";
                alist.Clear();
                alist = db.return_query_result(txt);
                balance += double.Parse(alist[0].ToString());
                balance -= double.Parse(this.purchase_value_tbx.Text);

                txt = "insert into bank_balance(bal_date,balance)values('" + DateTime.Now.Date.ToString("dd/MM/yyyy") +
                    "','" + balance.ToString() + "')";
                mqueries.Add(txt);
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
        /// Recomputes one row's cost and net cost. When the item name column (index 1) was the one
        /// edited, the first ItemsUnitCost row whose trimmed name matches overwrites the unit cost
        /// cell, so picking an item replaces any cost typed before. If the quantity or unit cost is
        /// blank, the cost cells keep their old values. Parse errors throw to pgrid_CellEndEdit.
        /// </summary>
        public void set_costs(int row_id, int col_id)
        {
            //show cost
            double gross_cost = 0;
            double discount = 0;
            double netcost = 0;

            string unit_cost = "";
            string qty = "";
            string itemname = "";
            string dtype = "";
            string dval = "";

            // EditedFormattedValue returns the text as it currently appears in the cell, including
            // a value still being edited.
            itemname = pgrid.Rows[row_id].Cells["item_name_col"].EditedFormattedValue.ToString();
            unit_cost = pgrid.Rows[row_id].Cells["unit_cost_col"].EditedFormattedValue.ToString();
            qty = pgrid.Rows[row_id].Cells["quantity_col"].EditedFormattedValue.ToString();
            dtype = pgrid.Rows[row_id].Cells["dtype_col"].EditedFormattedValue.ToString();
            dval = pgrid.Rows[row_id].Cells["dval_col"].EditedFormattedValue.ToString();

            // Editing any cell of a row with no item name shows this warning, and no cost is
            // computed for that row.
            if (itemname.Trim() == "")
            {
                dbase.msg("Please select Item Name before proceeding.", "Invalid Operation", dbase.MSG_WARNING);
            }
            else
            {
                if (col_id == 1)
                {
                    // When no stored unit cost matches, unit_cost keeps whatever was in the cell.
                    foreach (System.Data.DataRow dr in dset.Tables["ItemsUnitCost"].Rows)
                    {
                        if (itemname.Trim() == dr["item_name"].ToString().Trim())
                        {
                            pgrid.Rows[row_id].Cells["unit_cost_col"].Value = dr["unit_cost"].ToString();
                            unit_cost = dr["unit_cost"].ToString();
                            break;
                        }
                    }
                }
                // Example: unit cost 12.5 and quantity 4 give a gross cost of 50. A "%" discount
                // of 10 takes off 5, giving a net cost of 45; a currency discount of 10 gives a
                // net cost of 40. No discount applies unless both the type and the value are
                // filled.
                if (qty.Trim() != "" && unit_cost.Trim() != "")
                {
                    gross_cost = double.Parse(unit_cost) * double.Parse(qty);

                    if (dval.Trim() != "" && dtype.Trim() != "")
                    {
                        if (dtype == dbase.currency)
                            discount = double.Parse(dval);
                        else
                            discount = gross_cost * double.Parse(dval) / 100;
                    }
                    netcost = gross_cost - discount;
                    pgrid.Rows[row_id].Cells["cost_col"].Value = gross_cost;
                    pgrid.Rows[row_id].Cells["netcost_col"].Value = netcost;
                }
            }



        }
        /// <summary>
        /// Each edit first updates the row through set_costs and then redoes the form totals, so
        /// the labels and the purchase value box follow every edit. Any exception, such as
        /// non-numeric text, shows a generic error and leaves the row and totals as they were at
        /// the point of failure.
        /// </summary>
        private void pgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //show cost
                set_costs(e.RowIndex, e.ColumnIndex);
                display_total_cost();
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",
                dbase.MSG_ERROR);
            }
        }

        private void pgrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// Adjusts the totals in place instead of recomputing them, using cells 1, 4 and 7, which
        /// are item name, cost and net cost. Example: total and grand total 150, and a deleted row
        /// with cost 50, net 45 and a discount label of 5, give a total of 105, a grand total of
        /// 105 and a discount of 0. The VAT label and the purchase value box are not changed here.
        /// </summary>
        private void pgrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (e.Row.Cells[1].EditedFormattedValue.ToString().Trim() != "" &&
                e.Row.Cells[7].EditedFormattedValue.ToString().Trim() != "")
            {
                //update total cost               
                double cost = double.Parse(e.Row.Cells[7].EditedFormattedValue.ToString());
                double net = double.Parse(this.total_cost_lbl.Text);
                net -= cost;
                total_cost_lbl.Text = net.ToString();
                this.grand_lbl.Text = (double.Parse(this.grand_lbl.Text) - cost).ToString();
                this.discount_lbl.Text =( double.Parse(this.discount_lbl.Text) - 
                    (double.Parse(e.Row.Cells[4].EditedFormattedValue.ToString()) - double.Parse(e.Row.Cells[7].EditedFormattedValue.ToString()))).ToString();
            }
            // Decremented for every row the user deletes, including rows without an item.
            lastRowId--;
        }

        private void pgrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        /// <summary>
        /// Sums the net cost and discount (cost minus net cost) over every row that has both an
        /// item name and a cost; the empty new row fails that check. Both sums are rounded to two
        /// places. Only with "Apply VAT" is vat_amount computed, as total times 3 divided by 103,
        /// and the grand total is total plus that amount. Example: a total of 206 gives VAT 6 and a
        /// grand total of 212.
        /// </summary>
        public void display_total_cost()
        {
            string itemname = "";
            string cost = "";
            string net_cost = "";

            double total = 0;
            double discount = 0;
            double vat_amount = 0;
            double grandTotal = 0;

            for (int i = 0; i < pgrid.Rows.Count; i++)
            {
                itemname = pgrid.Rows[i].Cells["item_name_col"].EditedFormattedValue.ToString().Trim();
                cost = pgrid.Rows[i].Cells["cost_col"].EditedFormattedValue.ToString().Trim();
                net_cost = pgrid.Rows[i].Cells["netcost_col"].EditedFormattedValue.ToString().Trim();
                if (itemname != "" && cost != "")
                {
                    total += double.Parse(net_cost);
                    discount += double.Parse(cost) - double.Parse(net_cost);
                }
            }
            // Rounding happens after summing, so sums such as 0.1 + 0.2 are shown to two places.
            total = Math.Round(total, 2);
            discount = Math.Round(discount, 2);

            if (this.vat_option.Text == "Apply VAT")
            {
                vat_amount = (total * 3) / 103;
                vat_amount = Math.Round(vat_amount, 2);
            }

            grandTotal = total + vat_amount;
            grandTotal = Math.Round(grandTotal, 2);


            // double.ToString drops trailing zeros, so after a recalculation the labels show "0"
            // or "45.5" rather than "0.00" or "45.50".
            vat_lbl.Text = vat_amount.ToString();
            discount_lbl.Text = discount.ToString();
            total_cost_lbl.Text = total.ToString();
            grand_lbl.Text = grandTotal.ToString();
            // This box holds the amount that processPurchase posts as amount paid and to the cash,
            // bank or creditor ledgers, so it follows the grand total.
            purchase_value_tbx.Text = grandTotal.ToString();
        }

        private void pgrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        /// <summary>
        /// display_total_cost runs in both branches and rewrites vat_lbl, so in the exempt branch
        /// the "0.00" set first is replaced by "0".
        /// </summary>
        private void vat_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            //show vat
            if (this.vat_option.Text != "Apply VAT")
            {
                vat_lbl.Text = "0.00";
                display_total_cost();
            }
            else
                display_total_cost();
        }

        /// <summary>
        /// After the modal add_salesItem dialog closes, the item names are read again into the
        /// "Drugs" table that the grid's item column is bound to; ItemsUnitCost is not reloaded
        /// here.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            add_salesItem add = new add_salesItem();
            add.ShowDialog();

            //reload items name
            string txt = "select distinct item_name from stock_track order by item_name";
            dbase db = new dbase();
            db.moveData(txt, "Drugs", dset);
        }
        /// <summary>
        /// Set to 0 after each save attempt and decremented when the user deletes a row.
        /// </summary>
        int lastRowId = 0;
        /// <summary>
        /// When a row is entered with a blank expiry, it is filled with today's date plus three
        /// years in dd/MM/yyyy, the format that processPurchase parses, so the user only changes
        /// the dates that differ.
        /// </summary>
        private void pgrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (pgrid.Rows[e.RowIndex].Cells["expire_col"].EditedFormattedValue.ToString().Trim() == "")
            {
                DataGridViewCell expCell = pgrid.Rows[e.RowIndex].Cells["expire_col"];
                DateTime expD = DateTime.Now.Date;
                expD = expD.AddYears(3);

                expCell.Value = expD.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// The designer subscribes this handler and each DropDown subscribes it again. Each call
        /// removes one subscription, and if the list is open it puts focus back on the combo.
        /// </summary>
        private void supplier_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            combo.PreviewKeyDown -= this.supplier_name_PreviewKeyDown;
            if (combo.DroppedDown)
                combo.Focus();
        }

        /// <summary>
        /// Adds one PreviewKeyDown subscription each time the list opens, which
        /// supplier_name_PreviewKeyDown then removes.
        /// </summary>
        private void supplier_name_DropDown(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            combo.PreviewKeyDown += this.supplier_name_PreviewKeyDown;
            
        }

        /// <summary>
        /// Same pattern as supplier_name_PreviewKeyDown for the bank combo: remove one
        /// subscription, and refocus the combo if its list is open.
        /// </summary>
        private void bank_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            combo.PreviewKeyDown -= this.bank_name_PreviewKeyDown;
            if (combo.DroppedDown)
                combo.Focus();
        }

        /// <summary>
        /// Adds one PreviewKeyDown subscription each time the bank list opens, which
        /// bank_name_PreviewKeyDown removes.
        /// </summary>
        private void bank_name_DropDown(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            combo.PreviewKeyDown += this.bank_name_PreviewKeyDown;
        }

        private void pgrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Renumbered on every paint, so numbers close up after a row is deleted.
            // Written only when it differs, and not on the new row: under Mono each write repaints the row.
            string row_no = (e.RowIndex + 1).ToString();
            // Equals here compares the string with the cell's object value, so it is true only
            // when the cell already holds the same string.
            if (!pgrid.Rows[e.RowIndex].IsNewRow && !row_no.Equals(pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value))
                pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value = row_no;
        }
    }
}
