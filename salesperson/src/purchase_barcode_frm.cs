/*
 * Records a supplier purchase on a Windows Forms screen where items are added by barcode, quantity
 * and unit cost. purchase_Load first fills the shared DataSet with item names, barcodes and stock
 * rows, and builds the grid columns that every later step reads by name. A scanned barcode is
 * checked against the Barcodes table and mapped to an item code, then to an item name. That item
 * is merged into or added to the grid, and display_total_cost recomputes the discount, VAT and
 * grand cost shown in the labels and the purchase value box. Editing a grid cell recomputes that
 * row through set_costs before the totals. Saving passes the controls, the grid and a batch number
 * read from the codes table to purchase.processPurchase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;


namespace salesperson
{
    /// <summary>
    /// The form keeps two counters of its own, batch_no and lastRowId, plus the DataSet; everything
    /// else it needs is read back from its controls when a handler runs.
    /// </summary>
    public class purchase_barcode_frm : Form
    {
        /// <summary>
        /// Holds the Drugs, Barcodes and Stock tables that purchase_Load loads. The barcode lookups
        /// and the item name column read them by name, so they must be present before any item is
        /// added or any grid column is touched.
        /// </summary>
        DataSet dset;
        private System.Windows.Forms.ComboBox supplier_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker purchase_date;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox payment_mode;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// This box is disabled and only written by display_total_cost, which puts the grand cost
        /// in it; the two balance methods parse it as the amount to subtract.
        /// </summary>
        private System.Windows.Forms.TextBox purchase_value_tbx;
        /// <summary>
        /// The grid has no columns in the designer; purchase_Load adds them, and every cell access
        /// uses the column names given there.
        /// </summary>
        private System.Windows.Forms.DataGridView pgrid;
        private System.Windows.Forms.Button save_purchase_btn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label reference_lbl;
        private System.Windows.Forms.TextBox reference_no;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox bank_name;
        private System.Windows.Forms.Button add_bank_btn;
        private System.Windows.Forms.Button add_supplier_btn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label total_cost_lbl;
        private System.Windows.Forms.ComboBox vat_option;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label vat_lbl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label discount_lbl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label grand_lbl;
        private System.Windows.Forms.TextBox invoice_no;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Read-only; purchase_Load fills it with the next batch number so the user can see it.
        /// </summary>
        private System.Windows.Forms.TextBox batch_no_tbx;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel add_item_lbl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private Button add_item_btn;
        private TextBox barcode_tbx;
        private Label label14;
        private TextBox qty_tbx;
        private Label label15;
        private TextBox unit_cost_tbx;
        private Label label17;
        private DateTimePicker due_date;
        private Label label18;
        
        /// <summary>
        /// Written only by form_batch_number as the highest stock_group_id plus one; the save
        /// handler declares a local of the same name that hides this field.
        /// </summary>
        int batch_no = 0;
        /// <summary>
        /// Holds the grid index of the last row display_item added. It is incremented after each
        /// fill, decremented when the user deletes a row, and set back to 0 after a save.
        /// </summary>
        int lastRowId = 0;

        private System.ComponentModel.IContainer components = null;

        public purchase_barcode_frm()
        {
            InitializeComponent();
            // The DataSet is created here, before purchase_Load fills its tables.
            dset = new DataSet();   
        }
        /// <summary>
        /// Fills the supplier combo with the distinct creditor names whose type is supplier, using
        /// the ArrayList from return_query_result as the data source.
        /// </summary>
        public void load_suppliers()
        {
            dbase dbs = new dbase();
            
            string query = "select distinct creditor_name from creditors where creditor_type='supplier'";
            // Clearing the data source first drops the old items, so the reload after the
            // add-supplier dialog binds a fresh list.
            supplier_name.DataSource = null;
            supplier_name.DataSource = dbs.return_query_result(query);
            
        }

        /// <summary>
        /// Loads the distinct bank names into the bank combo in the same way as load_suppliers.
        /// </summary>
        public void load_banks()
        {
            dbase dbs = new dbase();
            string query = "select distinct bank_name from bank_info";
            bank_name.DataSource = null;
            bank_name.DataSource = dbs.return_query_result(query);
        }
        /// <summary>
        /// Uses the caller's dbase rather than creating one, so it runs on whatever connection
        /// object the caller holds.
        /// </summary>
        public void form_batch_number(dbase db)
        {
            try
            {

                // The query returns a single value; when the table is empty that value is null or
                // blank, which the check below treats as "start at 1".
                string query = "select max(group_id) from stock_group_id ";
                ArrayList arls = db.return_query_result(query);
                // A missing or blank maximum starts numbering at 1. If the lookup fails, batch_no
                // keeps its previous value.
                if (arls.Count > 0 && arls[0].ToString().Trim() != "")
                    batch_no = int.Parse(arls[0].ToString()) + 1;
                else
                    batch_no = 1;             
            }
            catch (Exception err)
            {
                // The error is shown and swallowed, so the caller cannot tell that batch_no was
                // not updated.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
                
            }
        }
        /// <summary>
        /// Pure formatting with no database access; for example 7 gives "B00007" and 12345 gives
        /// "B12345".
        /// </summary>
        public static string get_batchNo(int lastNo)
        {
            string nb = "B";
            // The number is left-padded with zeros to five digits, so 42 gives "B00042". When the
            // number already has five or more digits the loop does not run, so 123456 gives
            // "B123456".
            for (int i = 0; i < 5 - lastNo.ToString().Length; i++)
            {
                nb += "0";
            }
            nb += lastNo.ToString();

            return nb;
        }
        /// <summary>
        /// Reads the last used batch number from the codes table and returns the next one formatted
        /// like the int overload, for example a last_id of 41 gives "B00042".
        /// </summary>
        public static string get_batchNo(dbase db)
        {
            string nb = "B";
            string query = "";
            try
            {
                int lastNo = 0;
                // The next batch number is last_id plus one. It is only read here and not stored
                // back.
                query = "select last_id from codes where code_id='batch'";
                // The first column of the first row is taken as last_id; extra rows are ignored.
                ArrayList ls = db.return_query_result(query);
                // With no 'batch' row, or when last_id does not parse, the result is the bare
                // prefix "B".
                if (ls.Count > 0)
                {
                    lastNo = int.Parse(ls[0].ToString());
                    lastNo++;

                    // This is the same five-digit zero padding as in get_batchNo(int).
                    for (int i = 0; i < 5 - lastNo.ToString().Length; i++)
                    {
                        nb += "0";
                    }

                    nb += lastNo.ToString();
                }
                    
                

                return nb;
            }
            catch (Exception err)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
                // On any exception the prefix built so far is returned, which is "B" unless the
                // failure came after the padding.
                return nb;
            }
        }

        /// <summary>
        /// Runs for the Add button and for Enter in the barcode box. It validates the three inputs,
        /// confirms the barcode exists, then looks up the item and adds or merges it into the grid,
        /// and finally refreshes the totals. Any message stops the add, so nothing in the grid
        /// changes.
        /// </summary>
        private void check_and_display_item()
        {
            try
            {
                // The checks run in this order: quantity, then barcode, then unit cost, and only
                // the first blank one is reported.
                if (qty_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Quantity TextBox to continue.",
                        "No Value For Quantity", 2);
                    return;
                }

                if (barcode_tbx.Text.Trim() == "")
                {
                    dbase.msg("Scan or enter barcode into Barcode TextBox to continue.",
                        "No Barcode", 2);
                    return;
                }

                if (unit_cost_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Unit Cost TextBox to continue.",
                        "No Value For Unit Cost", 2);
                    return;
                }

                // A linear scan over every loaded barcode; the table is loaded once in
                // purchase_Load, so barcodes added elsewhere after the form opened are not found.
                bool found = false;
                foreach (DataRow dr in dset.Tables["Barcodes"].Rows)
                {
                    // The barcode must match a loaded barcode, ignoring surrounding spaces and
                    // letter case.
                    if (dr["bcode"].ToString().ToLower().Trim() == barcode_tbx.Text.ToLower().Trim())
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    dbase.msg("Barcode entered does not exist; enter valid Barcode to continue.",
                        "Invalid Barcode", 2);
                    return;
                }

                // Non-numeric quantity or unit cost makes double.Parse throw, and the catch below
                // shows the message.
                double quantity = double.Parse(qty_tbx.Text);
                double unitCost = double.Parse(unit_cost_tbx.Text);
                string scannedBarcode = barcode_tbx.Text;
                // The lookup goes barcode to item code through the Barcodes table, then item code
                // to name through the Stock table; the grid is keyed by that name.
                string itemCode = get_item_code_by_barcode(scannedBarcode);
                string itemName = get_item_name(itemCode);

                // The row must be written before the totals run, because display_total_cost reads
                // only the grid.
                display_item(itemName, quantity, unitCost);
                display_total_cost();
            }catch(Exception err)
            {
                dbase.msg(err.Message, "", 0);
            }
        }

        /// <summary>
        /// Scans the Barcodes rows in load order and returns the item code of the first row whose
        /// trimmed barcode equals the trimmed input; later duplicates of the same barcode are never
        /// reached.
        /// </summary>
        private string get_item_code_by_barcode(string bcode)
        {
            // This returns an empty string when no barcode row matches.
            string code = "";
            foreach(DataRow dr in dset.Tables["Barcodes"].Rows)
            {
                if(dr["bcode"].ToString().Trim() == bcode.Trim())
                {
                    code = dr["item_code"].ToString();
                    break;
                }
            }
            return code;
        }

        /// <summary>
        /// Either adds qty to an existing row with the same item name or appends a new row. Any
        /// exception is shown as a message, so a partly written row can remain.
        /// </summary>
        private void display_item(string itemName, double qty, double unitCost)
        {
            try
            {

                // This product is used only for a new row; a merged row recomputes its cost from
                // the combined quantity below.
                double cost = unitCost * qty;

                // Item with barcode already exists in the table so merely update relevant fields
                foreach (DataGridViewRow dr in pgrid.Rows)
                {
                    // EditedFormattedValue is read so that a cell still being edited is compared
                    // by the text shown in it.
                    if (dr.Cells["item_name_col"].EditedFormattedValue.ToString().Trim() == itemName.Trim())
                    {
                        // Lines merge by item name, not by barcode, so two barcodes for the same
                        // item share one row. The scanned quantity is added to the row's current
                        // quantity, and the unit cost is replaced by the latest one.
                        dr.Cells["quantity_col"].Value = qty + double.Parse(dr.Cells["quantity_col"].EditedFormattedValue.ToString());
                        dr.Cells["unit_cost_col"].Value = unitCost;

                        // The row's cost is the combined quantity times the newest unit cost. For
                        // example, 2 at 5.00 followed by 3 at 6.00 gives 5 × 6.00 = 30.00. Net
                        // cost is set equal to that cost.
                        double newCost = double.Parse(dr.Cells["quantity_col"].EditedFormattedValue.ToString()) * unitCost;
                        // Any discount type and value already on this row are no longer reflected
                        // in net cost until set_costs runs for the row after its next cell edit.
                        dr.Cells["cost_col"].Value = newCost;
                        dr.Cells["netcost_col"].Value = newCost;

                        // The return skips the append, so each item name keeps at most one row
                        // from this path.
                        return; // all done since part already existed so ignore code that follows
                    }
                }

                // If part does not exist in the table then add new row for it
                
                lastRowId = pgrid.Rows.Add();
                // lastRowId is the index Rows.Add returns for the new row, just above the empty
                // new-row placeholder, so a row typed into the grid is not overwritten.
                pgrid.Rows[lastRowId].Cells["item_name_col"].Value = itemName;
                // The name comes from the Stock table and the column's list from the Drugs table,
                // and both are read from stock_track item names, so a found name is one of the
                // combo column's values.
                pgrid.Rows[lastRowId].Cells["unit_cost_col"].Value = unitCost;
                pgrid.Rows[lastRowId].Cells["quantity_col"].Value = qty;
                pgrid.Rows[lastRowId].Cells["cost_col"].Value = cost;
                pgrid.Rows[lastRowId].Cells["netcost_col"].Value = cost;
                // This fixed expiry counts as a value, so pgrid_RowEnter will not replace it with
                // the three-years-ahead default.
                pgrid.Rows[lastRowId].Cells["expire_col"].Value = "01/01/2021";
                // Rows.Add sets the index again on the next append, so this increment only affects
                // what the delete handler and the save reset see.
                lastRowId++;
            }
            catch (Exception ers)
            {
                dbase.msg(ers.Message, "", 0);
            }
        }

        /// <summary>
        /// The order matters: the combos are loaded and set, then the three tables are loaded, then
        /// the batch number is shown, and the grid columns are built last because the item name
        /// column binds to the Drugs table.
        /// </summary>
        private void purchase_Load(object sender, EventArgs e)
        {
            try
            {

                // A single dbase instance serves the three table loads and the batch lookup;
                // load_suppliers and load_banks create their own.
                dbase dbs = new dbase();
                string query = "";

                load_suppliers();

                // Setting SelectedIndex raises payment_mode_SelectedIndexChanged, so the form
                // opens in Credit mode with bank and reference disabled.
                payment_mode.SelectedIndex = 0;
                // This also raises vat_option_SelectedIndexChanged, which totals a grid that has
                // no item rows yet.
                vat_option.SelectedIndex = 0;
                load_banks();
                // The first bank is selected only when the list has any entries; with none, the
                // bank box stays blank.
                if (bank_name.Items.Count > 0)
                    bank_name.SelectedIndex = 0;

                query = "select distinct item_name from stock_track order by item_name";
                // Drugs supplies the item name column's list and is reloaded after the add-item
                // dialog closes.
                dbs.moveData(query, "Drugs", dset);

                // load all barcodes
                query = "select * from barcodes";
                dbs.moveData(query, "Barcodes", dset);

                // load all stock items
                query = "select item_code,item_name from stock_track order by item_name";
                dbs.moveData(query, "Stock", dset);
                // The number shown is read from the codes row at this moment; nothing is written
                // back here.
                batch_no_tbx.Text = get_batchNo(dbs);

                // Users who may not add items get the Add New Item link disabled.
                if (!dbase.canAddItem())
                {
                    add_item_lbl.Enabled = false;
                }
                
                // The columns are built in code after the DataSet is filled because the item name
                // column binds to the "Drugs" table. Every column name read elsewhere exists only
                // once this block has run.
                DataGridViewTextBoxColumn col_no = new DataGridViewTextBoxColumn();
                col_no.HeaderText = "No.";
                col_no.Name = "row_no_col";
                col_no.Width = 30;
                col_no.ReadOnly = true;
                // The first column is a read-only row number that RowPostPaint writes, which the
                // delete handler checks as Cells[0].
                pgrid.Columns.Add(col_no);
                
                DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
                col.Name = "item_name_col";
                
                // Binding to the DefaultView means the column lists the rows of the Drugs table as
                // loaded here, by item_name for both display and value.
                col.DataSource = dset.Tables["Drugs"].DefaultView;
                col.DisplayMember = "item_name";
                col.ValueMember = "item_name";
                col.HeaderText = "Item Name";
                col.Width = 200;
                pgrid.Columns.Add(col);

                DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
                col1.Name = "unit_cost_col";
                col1.HeaderText = "Unit Cost";
                col1.Width = 70;
                pgrid.Columns.Add(col1);

                DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                col2.Name = "quantity_col";
                col2.HeaderText = "Quantity";
                col2.Width = 70;
                pgrid.Columns.Add(col2);

                DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                col3.Name = "cost_col";
                col3.HeaderText = "Cost";
                col3.Width = 100;
                // Cost and net cost are read-only because set_costs and display_item compute them.
                col3.ReadOnly=true;
                pgrid.Columns.Add(col3);

                DataGridViewComboBoxColumn col4 = new DataGridViewComboBoxColumn();
                col4.Name = "dtype_col";
                col4.HeaderText = "Disc. Type";
                col4.Width = 50;
                // set_costs compares the chosen type with dbase.currency exactly; any other
                // non-blank choice, here "%", is treated as a percentage.
                col4.Items.Add(dbase.currency);
                col4.Items.Add("%");
                pgrid.Columns.Add(col4);

                DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
                col5.Name = "dval_col";
                col5.HeaderText = "Disc. Value";
                col5.Width = 50;
                pgrid.Columns.Add(col5);

                DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
                col6.Name = "netcost_col";
                col6.HeaderText = "Net Cost";
                col6.Width = 80;
                col6.ReadOnly = true;
                pgrid.Columns.Add(col6);

                // The header asks for dd/mm/yyyy, which matches the format pgrid_RowEnter writes.
                DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
                col7.Name = "expire_col";
                col7.HeaderText = "Expire Date (dd/mm/yyyy)";
                col7.Width = 95;
                pgrid.Columns.Add(col7);
            }
            catch (Exception err)
            {
                // An exception stops the remaining steps, so any table or grid column after the
                // failing step is not created, and later handlers that use it by name will throw.
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }

            return;
        }
       
        /// <summary>
        /// Returns the item name of the first Stock row whose trimmed item code equals the trimmed
        /// input.
        /// </summary>
        private string get_item_name(string itemCode)
        {
            // This returns an empty string when no stock row has the code.
            string itemName = "";

            // DataSet table lookup by name ignores case when only one table matches, so "stock"
            // finds the table loaded as "Stock".
            foreach (DataRow dr in dset.Tables["stock"].Rows)
            {
                if (dr["item_code"].ToString().Trim() == itemCode.Trim())
                {
                    itemName = dr["item_name"].ToString();
                    break;
                }
            }
            return itemName;
        }

       

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes the form without saving; grid rows are not kept.
            Close();
        }

        /// <summary>
        /// payment_mode is a DropDownList holding only Credit, Cash and Cheque, so exactly one
        /// branch runs. The reference label text is changed to match the mode.
        /// </summary>
        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            // Credit takes no bank or reference. Cash takes a receipt number, and Cheque takes
            // both a cheque number and a bank.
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
        /// Runs when the supplier box loses focus. With AutoComplete set to Suggest the box accepts
        /// free text, and this check rejects any text that is not already in the list.
        /// </summary>
        private void supplier_name_Leave(object sender, EventArgs e)
        {
            // The typed text must equal an item in the list. Focus returns to the box until it
            // does.
            if (!supplier_name.Items.Contains(supplier_name.Text))
            {
                dbase.msg("Select or enter supplier in the list", "Invalid Operation", 2);
                // Returning focus keeps the user in the box; a blank supplier also fails the
                // check, because the list items come from names in the table.
                supplier_name.Focus();
                return;
            }
        }

        private void bank_name_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on leaving the bank box. It applies the same check when the box is disabled for
        /// Credit and Cash if focus ever leaves it.
        /// </summary>
        private void bank_name_Leave(object sender, EventArgs e)
        {
            // The typed bank must equal an item in the list, the same rule as for the supplier.
            if (!bank_name.Items.Contains(bank_name.Text))
            {
                dbase.msg("Select or enter bank in the list", "Invalid Operation", 2);
                bank_name.Focus();
                return;
            }
        }

        /// <summary>
        /// The dialog is modal, so the reload below runs only after it closes.
        /// </summary>
        private void add_supplier_btn_Click(object sender, EventArgs e)
        {
            add_creditor frm = new add_creditor();
            frm.ShowDialog();
            // The list is reloaded after the dialog closes so a newly added supplier can be
            // picked.
            load_suppliers();      
            
        }

        /// <summary>
        /// Opens the add-bank dialog modally, then reloads the bank list so a new bank can be
        /// chosen.
        /// </summary>
        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            add_bank frm = new add_bank();
            frm.ShowDialog();
            load_banks();

        }

        /// <summary>
        /// Wired to the Save Purchases button in InitializeComponent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {

                dbase dbs = new dbase();
                // This local batch_no hides the field and is read fresh from the codes row at save
                // time. It can therefore differ from the number shown in batch_no_tbx since load.
                string batch_no = get_batchNo(dbs);
                // The controls themselves are passed rather than their values, along with the
                // freshly read batch number and the due date picker.
                purchase.processPurchase(payment_mode, invoice_no, bank_name, reference_no,
                    purchase_value_tbx, batch_no_tbx, pgrid, purchase_date, supplier_name, total_cost_lbl,
                    discount_lbl, vat_lbl, grand_lbl, batch_no, due_date);

                // The row counter is reset only when processPurchase returns without throwing.
                lastRowId = 0;
            }catch(Exception err)
            {
                // Any exception from the lookup or from processPurchase is shown with its own
                // message, and the form stays open with its rows.
                dbase.msg(err.Message, "", 0);
            }
        }

        /// <summary>
        /// Builds one SQL statement that lowers today's cash balance by the purchase value and
        /// appends it to mqueries. The balance rows are read here but nothing is written.
        /// </summary>
        public void update_cash_balance(List<string>mqueries)
        {
             string query = "";
               double cash_in_till = 0;
            dbase dbs = new dbase();
            // A "/" in a custom date format is replaced by the current culture's date separator,
            // so the literal follows the machine's settings.
            query = "select distinct balance from cash_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") +
                "#";
            string query2 = "";
           
            System.Collections.ArrayList arls;
            arls = dbs.return_query_result(query);

            // The statements are only queued in mqueries for the caller to run. The amount
            // subtracted is whatever purchase_value_tbx holds, so display_total_cost must have run
            // first.
            if (arls.Count > 0)//update record on that day
            {
                // Today's balance is parsed from the first returned row; for example 500.00 less a
                // purchase value of 120.00 queues an update to 380.
                cash_in_till = double.Parse(arls[0].ToString());
                cash_in_till -= double.Parse(purchase_value_tbx.Text);
                query2 = "update cash_balance set balance='" + cash_in_till.ToString() + "' where bal_date=#"
                    + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(query2);

            }

            else//create new record on that day
            {

                // With no row for today, the latest earlier balance is carried forward. For
                // example, 500.00 minus a purchase of 120.00 queues an insert of 380.00. This
                // branch expects at least one earlier row.
                query = "select balance from cash_balance where bal_date=(select max(bal_date) from cash_balance)";
                arls.Clear();
                arls = dbs.return_query_result(query);

                cash_in_till += double.Parse(arls[0].ToString());
                cash_in_till -= double.Parse(purchase_value_tbx.Text);

                query2 = "insert into cash_balance(bal_date,balance)values('" + 
                    DateTime.Now.Date.ToString("dd/MM/yyyy") + "','" + cash_in_till.ToString() + "')";
                    
                mqueries.Add(query2);
            }

        
        }

        /// <summary>
        /// Builds the same kind of statement as update_cash_balance against bank_balance; the local
        /// named cash_in_till holds the bank balance here.
        /// </summary>
        public void update_bank_balance(List<string> mqueries)
        {
            string query = "";
            double cash_in_till = 0;
            dbase dbs = new dbase();
            query = "select distinct balance from bank_balance where bal_date=#" + DateTime.Now.Date.ToString("dd/MM/yyyy") +
                "#";
            string query2 = "";

            System.Collections.ArrayList arls;
            arls = dbs.return_query_result(query);

            if (arls.Count > 0)//update record on that day
            {
                // Today's bank balance less the purchase value becomes the new value in the queued
                // update.
                cash_in_till = double.Parse(arls[0].ToString());
                cash_in_till -= double.Parse(purchase_value_tbx.Text);
                query2 = "update bank_balance set balance='" + cash_in_till.ToString() + "' where bal_date=#"
                    + DateTime.Now.Date.ToString("dd/MM/yyyy") + "#";
                mqueries.Add(query2);

            }

            else//create new record on that day
            {

                // This follows the same carry-forward rule as the cash balance, applied to
                // bank_balance.
                query = "select balance from bank_balance where bal_date=(select max(bal_date) from bank_balance)";
                arls.Clear();
                arls = dbs.return_query_result(query);

                cash_in_till += double.Parse(arls[0].ToString());
                cash_in_till -= double.Parse(purchase_value_tbx.Text);

                query2 = "insert into bank_balance(bal_date,balance)values('" +
                    DateTime.Now.Date.ToString("dd/MM/yyyy") + "','" + cash_in_till.ToString() + "')";

                mqueries.Add(query2);
            }


        }
        /// <summary>
        /// The try block is empty, so leaving a row has no effect.
        /// </summary>
        private void pgrid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

            }
            catch (Exception err)
            {

            }
        }
        /// <summary>
        /// Recomputes cost and net cost for one grid row from its unit cost, quantity and discount
        /// cells. It writes nothing when the item name is blank or when quantity or unit cost is
        /// blank.
        /// </summary>
        public void set_costs(int row_id, int col_id)
        {
            double cost = 0, net_cost = 0;
            double discount = 0;
            string unit_cost = "";
            string quantity = "";
            string itemname = "";
            string dtype = "";
            string dvalue = "";

            // EditedFormattedValue is used so that the cell whose edit just ended is read with its
            // new text.
            itemname = pgrid.Rows[row_id].Cells["item_name_col"].EditedFormattedValue.ToString();
            unit_cost = pgrid.Rows[row_id].Cells["unit_cost_col"].EditedFormattedValue.ToString();
            quantity = pgrid.Rows[row_id].Cells["quantity_col"].EditedFormattedValue.ToString();
            dtype = pgrid.Rows[row_id].Cells["dtype_col"].EditedFormattedValue.ToString();
            dvalue = pgrid.Rows[row_id].Cells["dval_col"].EditedFormattedValue.ToString();

            // With no item selected, the warning is shown and the row's cost cells keep their old
            // values.
            if (itemname.Trim() == "")
            {
                dbase.msg("Please select Item Name before proceeding.", "Invalid Operation", 2);
                    return;
            }
            else if (quantity.Trim() != "" && unit_cost.Trim() != "")
            {
                // Cost is unit cost times quantity, for example 4 × 25.00 = 100.00. A currency
                // discount of 10 gives net 90.00, and a "%" discount of 10 also gives 10.00 off
                // and net 90.00.
                cost = double.Parse(unit_cost) * double.Parse(quantity);

                // A discount needs both a type and a value; otherwise net cost equals cost.
                if (dvalue.Trim() != "" && dtype.Trim()!="")
                {
                    // A currency discount is subtracted as given; a percentage discount is that
                    // share of the row cost.
                    if (dtype == dbase.currency)
                        discount = double.Parse(dvalue);
                    else
                        discount = cost * double.Parse(dvalue) / 100;
                    
                }

                // A discount larger than the cost is not limited, so net cost goes negative; for
                // example 100.00 with 150 off gives -50.
                net_cost = cost - discount;

                pgrid.Rows[row_id].Cells["cost_col"].Value = cost;
                pgrid.Rows[row_id].Cells["netcost_col"].Value = net_cost;
                
            }
        }

        /// <summary>
        /// Runs after any cell edit, including edits to the expiry or discount type columns. The
        /// row is recomputed first, then the totals. A non-numeric value makes a Parse throw, and
        /// the generic message is shown.
        /// </summary>
        private void pgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                set_costs(e.RowIndex, e.ColumnIndex);
                display_total_cost();
            }
            catch (Exception err)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error", 0);
            }

        }

        private void pgrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// Runs before the user's delete removes the row; the row's net cost is taken off the
        /// displayed total, so a total of 150 with a 50 row gives 100.
        /// </summary>
        private void pgrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Cells[0] is the row number column that RowPostPaint fills, so this is non-blank for
            // any row that has been drawn.
            if (e.Row.Cells[0].EditedFormattedValue.ToString().Trim() != "")
            {
                double cost = 0;
                // TryParse leaves cost at 0 when net cost is blank or not a number, so such a row
                // subtracts nothing.
                double.TryParse(e.Row.Cells["netcost_col"].EditedFormattedValue.ToString(), out cost);
                // Only total_cost_lbl is adjusted here. VAT, discount, grand cost and purchase
                // value keep their values until display_total_cost runs again.
                double total_cost =double.Parse(total_cost_lbl.Text);
                // The label text is parsed back to a number, so this depends on the label still
                // holding a number written by display_total_cost or the designer.
                total_cost -= cost;
                total_cost_lbl.Text = total_cost.ToString();
                
            }
            // display_item takes its row index from Rows.Add, so this count is not read there.
            lastRowId--;
        }

        private void pgrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds every summary figure from the grid alone: the sum of net costs, the sum of the
        /// discounts, VAT on that sum and the grand cost. All four are written to the labels, and
        /// the grand cost also goes to the purchase value box.
        /// </summary>
        public void display_total_cost()
        {
            string itemname="";
            string cost = "";
            string net_cost="";
           double total_cost=0, discount = 0;
           double vat = 0;
            // Rows.Count includes the empty new row, which the name and cost check skips.
            for (int i = 0; i < pgrid.Rows.Count; i++)
            {
                itemname = pgrid.Rows[i].Cells["item_name_col"].EditedFormattedValue.ToString().Trim();
                cost = pgrid.Rows[i].Cells["cost_col"].EditedFormattedValue.ToString().Trim();
                net_cost = pgrid.Rows[i].Cells["netcost_col"].EditedFormattedValue.ToString().Trim();
                // Rows without an item name or cost are skipped, which excludes the empty new-row
                // placeholder.
                if ( itemname!= "" && cost != "")
                {
                    // Net cost is parsed for any counted row, so a row with a cost but a blank net
                    // cost makes this throw.
                    total_cost += double.Parse(net_cost);
                    // The discount shown is the sum of cost minus net cost over the counted rows.
                    discount += (double.Parse(cost) - double.Parse(net_cost));
                    
                }
            }
            // Rounding happens after summing, so each row keeps full precision until this point.
            total_cost = Math.Round(total_cost, 2);
            discount = Math.Round(discount, 2);
            if (vat_option.Text == "Apply VAT")
            {
                // VAT is taken as 3/103 of the summed net cost and then added on top of it. For
                // example, a total of 1030.00 gives VAT 30.00 and a grand cost of 1060.00. With
                // "Exempt VAT", VAT stays 0 and the grand cost equals the total.
                vat = total_cost * 3 / 103;
                vat = Math.Round(vat, 2);
            }

            double grand_cost = total_cost + vat;
            grand_cost = Math.Round(grand_cost, 2);

            // double.ToString writes no fixed decimals, so a rounded 90 shows as "90" and 12.5 as
            // "12.5".
            vat_lbl.Text = vat.ToString();
            discount_lbl.Text = discount.ToString();
            total_cost_lbl.Text = total_cost.ToString();
            grand_lbl.Text = grand_cost.ToString();
            // update_cash_balance and update_bank_balance subtract this text, so it must be
            // refreshed before either runs.
            purchase_value_tbx.Text = grand_cost.ToString();  
        }

        private void pgrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Both branches end in display_total_cost, which sets vat_lbl again.
        /// </summary>
        private void vat_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vat_option.Text != "Apply VAT")
            {
                // The "0.00" set here is replaced at once by display_total_cost, which writes vat
                // as "0".
                vat_lbl.Text = "0.00";
                display_total_cost();
            }
            else
                display_total_cost();
        }

        /// <summary>
        /// Opens the add-item dialog modally and afterwards reloads the item name list.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            add_salesItem frm = new add_salesItem();
            frm.ShowDialog();
            // This reloads the "Drugs" table that the item name column uses as its list source.
            string query = "select distinct item_name from stock_track order by item_name";
            dbase dbs = new dbase();
            // A new dbase is used for the reload; the Barcodes and Stock tables are not reloaded,
            // so barcodes for a new item are not found until the form is reopened.
            dbs.moveData(query, "Drugs", dset);
        }

        /// <summary>
        /// Runs whenever a row gains focus, including the empty new row at the bottom.
        /// </summary>
        private void pgrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = pgrid.Rows[e.RowIndex].Cells["expire_col"];
            // When a row gains focus with no expiry, its expiry becomes three years from today in
            // dd/MM/yyyy. A value entered earlier is kept.
            if (cell.Value == null || cell.Value.ToString().Trim() == "")
                cell.Value = DateTime.Now.Date.AddYears(3).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// InitializeComponent attaches this handler once, and the drop-down handler attaches it
        /// again each time the list opens.
        /// </summary>
        private void supplier_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            var cb = (ComboBox)sender;
            // The handler removes itself after one key, so it runs once per drop-down; the
            // DropDown handler below attaches it again.
            cb.PreviewKeyDown -= supplier_name_PreviewKeyDown;
            // Calling Focus while the list is open keeps input in the combo box.
            if (cb.DroppedDown)
                cb.Focus();
        }

        /// <summary>
        /// Opening the list subscribes the key handler again after it removed itself.
        /// </summary>
        private void supplier_name_DropDown(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            cb.PreviewKeyDown += supplier_name_PreviewKeyDown;
        }

        /// <summary>
        /// This is the same remove-once key handling as for the supplier box, applied to the bank
        /// box.
        /// </summary>
        private void bank_name_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            var cb = (ComboBox)sender;
            cb.PreviewKeyDown -= bank_name_PreviewKeyDown;
            if (cb.DroppedDown)
                cb.Focus();
        }

        /// <summary>
        /// Attaches the bank key handler again each time the bank list opens.
        /// </summary>
        private void bank_name_DropDown(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
            cb.PreviewKeyDown += bank_name_PreviewKeyDown;
        }

        /// <summary>
        /// The Add button and Enter in the barcode box both reach the same validation and add path.
        /// </summary>
        private void add_item_btn_Click(object sender, EventArgs e)
        {
            check_and_display_item();
        }

        private void qty_tbx_Click(object sender, EventArgs e)
        {
            // Clicking clears the box so a new value can be typed straight away.
            qty_tbx.Text = "";
        }

        /// <summary>
        /// Clicking clears the "0.00" default or the last unit cost so a new value can be typed.
        /// </summary>
        private void unit_cost_tbx_Click(object sender, EventArgs e)
        {
            unit_cost_tbx.Text = "";
        }

        /// <summary>
        /// KeyPress gives the Enter key as '\r', so a scanner that ends with Enter triggers the add
        /// without a click.
        /// </summary>
        private void barcode_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A scanner or keyboard Enter adds the item, the same as the Add button.
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                check_and_display_item();
            }
        }

        /// <summary>
        /// Clicking clears the last barcode so the next scan starts in an empty box.
        /// </summary>
        private void barcode_tbx_Click(object sender, EventArgs e)
        {
            barcode_tbx.Text = "";
        }

        /// <summary>
        /// Numbers follow the display order, so after a delete the rows below are numbered again
        /// when they repaint.
        /// </summary>
        private void pgrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are 1-based and are rewritten whenever a row is painted.
            // Written only when it differs, and not on the new row: under Mono each write repaints the row.
            string row_no = (e.RowIndex + 1).ToString();
            if (!pgrid.Rows[e.RowIndex].IsNewRow && !row_no.Equals(pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value))
                pgrid.Rows[e.RowIndex].Cells["row_no_col"].Value = row_no;

        }

        /// <summary>
        /// Releases the designer components container when it exists, then the form's own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the event handlers this form uses, including
        /// the grid events and the Load handler. It sets the defaults quantity "1", unit cost
        /// "0.00" and purchase value "0.00", and disables the purchase value box. The grid gets no
        /// columns here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(purchase_barcode_frm));
            this.supplier_name = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.purchase_date = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.payment_mode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.purchase_value_tbx = new System.Windows.Forms.TextBox();
            this.pgrid = new System.Windows.Forms.DataGridView();
            this.save_purchase_btn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.reference_no = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.add_bank_btn = new System.Windows.Forms.Button();
            this.add_supplier_btn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.total_cost_lbl = new System.Windows.Forms.Label();
            this.vat_option = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.vat_lbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.discount_lbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.grand_lbl = new System.Windows.Forms.Label();
            this.invoice_no = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.batch_no_tbx = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.add_item_lbl = new System.Windows.Forms.LinkLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.add_item_btn = new System.Windows.Forms.Button();
            this.barcode_tbx = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.qty_tbx = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.unit_cost_tbx = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.due_date = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // supplier_name
            // 
            this.supplier_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.supplier_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.supplier_name.ForeColor = System.Drawing.Color.Blue;
            this.supplier_name.FormattingEnabled = true;
            this.supplier_name.Location = new System.Drawing.Point(127, 398);
            this.supplier_name.Name = "supplier_name";
            this.supplier_name.Size = new System.Drawing.Size(220, 21);
            this.supplier_name.TabIndex = 6;
            this.supplier_name.DropDown += new System.EventHandler(this.supplier_name_DropDown);
            this.supplier_name.Leave += new System.EventHandler(this.supplier_name_Leave);
            this.supplier_name.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.supplier_name_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(17, 406);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Supplier Name:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(397, 406);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Purchase Date:";
            // 
            // purchase_date
            // 
            this.purchase_date.Location = new System.Drawing.Point(495, 399);
            this.purchase_date.Name = "purchase_date";
            this.purchase_date.Size = new System.Drawing.Size(200, 20);
            this.purchase_date.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(17, 443);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Payment Mode:";
            // 
            // payment_mode
            // 
            this.payment_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_mode.ForeColor = System.Drawing.Color.Blue;
            this.payment_mode.FormattingEnabled = true;
            this.payment_mode.Items.AddRange(new object[] {
            "Credit",
            "Cash",
            "Cheque"});
            this.payment_mode.Location = new System.Drawing.Point(127, 436);
            this.payment_mode.Name = "payment_mode";
            this.payment_mode.Size = new System.Drawing.Size(220, 21);
            this.payment_mode.TabIndex = 9;
            this.payment_mode.SelectedIndexChanged += new System.EventHandler(this.payment_mode_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(397, 432);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Purchase Value:";
            // 
            // purchase_value_tbx
            // 
            this.purchase_value_tbx.Enabled = false;
            this.purchase_value_tbx.ForeColor = System.Drawing.Color.Blue;
            this.purchase_value_tbx.Location = new System.Drawing.Point(495, 425);
            this.purchase_value_tbx.Name = "purchase_value_tbx";
            this.purchase_value_tbx.Size = new System.Drawing.Size(200, 20);
            this.purchase_value_tbx.TabIndex = 12;
            this.purchase_value_tbx.Text = "0.00";
            // 
            // pgrid
            // 
            this.pgrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pgrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pgrid.Location = new System.Drawing.Point(10, 105);
            this.pgrid.Name = "pgrid";
            this.pgrid.Size = new System.Drawing.Size(762, 226);
            this.pgrid.TabIndex = 9;
            this.pgrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.pgrid_CellBeginEdit);
            this.pgrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_CellEndEdit);
            this.pgrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_RowEnter);
            this.pgrid.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_RowLeave);
            this.pgrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.pgrid_RowPostPaint);
            this.pgrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.pgrid_RowsAdded);
            this.pgrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.pgrid_RowsRemoved);
            this.pgrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.pgrid_UserDeletingRow);
            // 
            // save_purchase_btn
            // 
            this.save_purchase_btn.Location = new System.Drawing.Point(260, 583);
            this.save_purchase_btn.Name = "save_purchase_btn";
            this.save_purchase_btn.Size = new System.Drawing.Size(117, 23);
            this.save_purchase_btn.TabIndex = 28;
            this.save_purchase_btn.Text = "Save Purchases";
            this.save_purchase_btn.UseVisualStyleBackColor = true;
            this.save_purchase_btn.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(445, 583);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(117, 23);
            this.button2.TabIndex = 29;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.White;
            this.reference_lbl.ForeColor = System.Drawing.Color.Blue;
            this.reference_lbl.Location = new System.Drawing.Point(17, 479);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(71, 13);
            this.reference_lbl.TabIndex = 20;
            this.reference_lbl.Text = "Referece No:";
            // 
            // reference_no
            // 
            this.reference_no.ForeColor = System.Drawing.Color.Blue;
            this.reference_no.Location = new System.Drawing.Point(127, 471);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new System.Drawing.Size(220, 20);
            this.reference_no.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(397, 459);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Bank Name:";
            // 
            // bank_name
            // 
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.ForeColor = System.Drawing.Color.Blue;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Location = new System.Drawing.Point(495, 451);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(200, 21);
            this.bank_name.TabIndex = 13;
            this.bank_name.DropDown += new System.EventHandler(this.bank_name_DropDown);
            this.bank_name.SelectedIndexChanged += new System.EventHandler(this.bank_name_SelectedIndexChanged);
            this.bank_name.Leave += new System.EventHandler(this.bank_name_Leave);
            this.bank_name.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.bank_name_PreviewKeyDown);
            // 
            // add_bank_btn
            // 
            this.add_bank_btn.Location = new System.Drawing.Point(701, 451);
            this.add_bank_btn.Name = "add_bank_btn";
            this.add_bank_btn.Size = new System.Drawing.Size(24, 23);
            this.add_bank_btn.TabIndex = 14;
            this.add_bank_btn.Text = "+";
            this.add_bank_btn.UseVisualStyleBackColor = true;
            this.add_bank_btn.Click += new System.EventHandler(this.add_bank_btn_Click);
            // 
            // add_supplier_btn
            // 
            this.add_supplier_btn.Location = new System.Drawing.Point(353, 396);
            this.add_supplier_btn.Name = "add_supplier_btn";
            this.add_supplier_btn.Size = new System.Drawing.Size(24, 23);
            this.add_supplier_btn.TabIndex = 7;
            this.add_supplier_btn.Text = "+";
            this.add_supplier_btn.UseVisualStyleBackColor = true;
            this.add_supplier_btn.Click += new System.EventHandler(this.add_supplier_btn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(15, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 18);
            this.label5.TabIndex = 23;
            this.label5.Text = "Total Cost :";
            // 
            // total_cost_lbl
            // 
            this.total_cost_lbl.AutoSize = true;
            this.total_cost_lbl.BackColor = System.Drawing.Color.White;
            this.total_cost_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total_cost_lbl.Location = new System.Drawing.Point(139, 84);
            this.total_cost_lbl.Name = "total_cost_lbl";
            this.total_cost_lbl.Size = new System.Drawing.Size(33, 18);
            this.total_cost_lbl.TabIndex = 24;
            this.total_cost_lbl.Text = "0.00";
            // 
            // vat_option
            // 
            this.vat_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vat_option.ForeColor = System.Drawing.Color.Blue;
            this.vat_option.FormattingEnabled = true;
            this.vat_option.Items.AddRange(new object[] {
            "Exempt VAT",
            "Apply VAT"});
            this.vat_option.Location = new System.Drawing.Point(127, 505);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new System.Drawing.Size(220, 21);
            this.vat_option.TabIndex = 11;
            this.vat_option.SelectedIndexChanged += new System.EventHandler(this.vat_option_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.Blue;
            this.label16.Location = new System.Drawing.Point(17, 514);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 53;
            this.label16.Text = "VAT:";
            // 
            // vat_lbl
            // 
            this.vat_lbl.AutoSize = true;
            this.vat_lbl.BackColor = System.Drawing.Color.White;
            this.vat_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vat_lbl.Location = new System.Drawing.Point(294, 84);
            this.vat_lbl.Name = "vat_lbl";
            this.vat_lbl.Size = new System.Drawing.Size(33, 18);
            this.vat_lbl.TabIndex = 58;
            this.vat_lbl.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(205, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 18);
            this.label8.TabIndex = 57;
            this.label8.Text = "VAT :";
            // 
            // discount_lbl
            // 
            this.discount_lbl.AutoSize = true;
            this.discount_lbl.BackColor = System.Drawing.Color.White;
            this.discount_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discount_lbl.Location = new System.Drawing.Point(478, 84);
            this.discount_lbl.Name = "discount_lbl";
            this.discount_lbl.Size = new System.Drawing.Size(33, 18);
            this.discount_lbl.TabIndex = 60;
            this.discount_lbl.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(368, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 18);
            this.label10.TabIndex = 59;
            this.label10.Text = "Discount :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(552, 84);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 18);
            this.label12.TabIndex = 61;
            this.label12.Text = "Grand Cost :";
            // 
            // grand_lbl
            // 
            this.grand_lbl.AutoSize = true;
            this.grand_lbl.BackColor = System.Drawing.Color.White;
            this.grand_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grand_lbl.Location = new System.Drawing.Point(682, 84);
            this.grand_lbl.Name = "grand_lbl";
            this.grand_lbl.Size = new System.Drawing.Size(33, 18);
            this.grand_lbl.TabIndex = 63;
            this.grand_lbl.Text = "0.00";
            // 
            // invoice_no
            // 
            this.invoice_no.ForeColor = System.Drawing.Color.Blue;
            this.invoice_no.Location = new System.Drawing.Point(495, 480);
            this.invoice_no.Name = "invoice_no";
            this.invoice_no.Size = new System.Drawing.Size(200, 20);
            this.invoice_no.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(397, 488);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 65;
            this.label7.Text = "Invoice #:";
            // 
            // batch_no_tbx
            // 
            this.batch_no_tbx.ForeColor = System.Drawing.Color.Blue;
            this.batch_no_tbx.Location = new System.Drawing.Point(495, 506);
            this.batch_no_tbx.Name = "batch_no_tbx";
            this.batch_no_tbx.ReadOnly = true;
            this.batch_no_tbx.Size = new System.Drawing.Size(200, 20);
            this.batch_no_tbx.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(397, 514);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 103;
            this.label9.Text = "Batch #:";
            // 
            // add_item_lbl
            // 
            this.add_item_lbl.AutoSize = true;
            this.add_item_lbl.Location = new System.Drawing.Point(696, 346);
            this.add_item_lbl.Name = "add_item_lbl";
            this.add_item_lbl.Size = new System.Drawing.Size(74, 13);
            this.add_item_lbl.TabIndex = 104;
            this.add_item_lbl.TabStop = true;
            this.add_item_lbl.Text = "Add New Item";
            this.add_item_lbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(18, 370);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(604, 13);
            this.label11.TabIndex = 105;
            this.label11.Text = "-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(17, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(604, 13);
            this.label13.TabIndex = 106;
            this.label13.Text = "-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------------";
            // 
            // add_item_btn
            // 
            this.add_item_btn.Location = new System.Drawing.Point(521, 21);
            this.add_item_btn.Margin = new System.Windows.Forms.Padding(2);
            this.add_item_btn.Name = "add_item_btn";
            this.add_item_btn.Size = new System.Drawing.Size(74, 20);
            this.add_item_btn.TabIndex = 4;
            this.add_item_btn.Text = "Add";
            this.add_item_btn.UseVisualStyleBackColor = true;
            this.add_item_btn.Click += new System.EventHandler(this.add_item_btn_Click);
            // 
            // barcode_tbx
            // 
            this.barcode_tbx.Location = new System.Drawing.Point(399, 22);
            this.barcode_tbx.Margin = new System.Windows.Forms.Padding(2);
            this.barcode_tbx.Name = "barcode_tbx";
            this.barcode_tbx.Size = new System.Drawing.Size(119, 20);
            this.barcode_tbx.TabIndex = 3;
            this.barcode_tbx.Click += new System.EventHandler(this.barcode_tbx_Click);
            this.barcode_tbx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.barcode_tbx_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(339, 25);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 13);
            this.label14.TabIndex = 109;
            this.label14.Text = "Barcode : ";
            // 
            // qty_tbx
            // 
            this.qty_tbx.Location = new System.Drawing.Point(153, 21);
            this.qty_tbx.Margin = new System.Windows.Forms.Padding(2);
            this.qty_tbx.Name = "qty_tbx";
            this.qty_tbx.Size = new System.Drawing.Size(50, 20);
            this.qty_tbx.TabIndex = 1;
            this.qty_tbx.Text = "1";
            this.qty_tbx.Click += new System.EventHandler(this.qty_tbx_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(100, 24);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 13);
            this.label15.TabIndex = 107;
            this.label15.Text = "Quantity : ";
            // 
            // unit_cost_tbx
            // 
            this.unit_cost_tbx.Location = new System.Drawing.Point(272, 22);
            this.unit_cost_tbx.Margin = new System.Windows.Forms.Padding(2);
            this.unit_cost_tbx.Name = "unit_cost_tbx";
            this.unit_cost_tbx.Size = new System.Drawing.Size(50, 20);
            this.unit_cost_tbx.TabIndex = 2;
            this.unit_cost_tbx.Text = "0.00";
            this.unit_cost_tbx.Click += new System.EventHandler(this.unit_cost_tbx_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(219, 26);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 13);
            this.label17.TabIndex = 112;
            this.label17.Text = "Unit Cost: ";
            // 
            // due_date
            // 
            this.due_date.Location = new System.Drawing.Point(495, 531);
            this.due_date.Name = "due_date";
            this.due_date.Size = new System.Drawing.Size(200, 20);
            this.due_date.TabIndex = 17;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.ForeColor = System.Drawing.Color.Blue;
            this.label18.Location = new System.Drawing.Point(397, 538);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 114;
            this.label18.Text = "Due Date:";
            // 
            // purchase_barcode_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(776, 609);
            this.Controls.Add(this.due_date);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.unit_cost_tbx);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.add_item_btn);
            this.Controls.Add(this.barcode_tbx);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.qty_tbx);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.add_item_lbl);
            this.Controls.Add(this.batch_no_tbx);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.invoice_no);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.grand_lbl);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.discount_lbl);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.vat_lbl);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.vat_option);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.total_cost_lbl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.add_supplier_btn);
            this.Controls.Add(this.add_bank_btn);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.reference_no);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.save_purchase_btn);
            this.Controls.Add(this.pgrid);
            this.Controls.Add(this.purchase_value_tbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.payment_mode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.purchase_date);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.supplier_name);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "purchase_barcode_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Purchases Form";
            this.Load += new System.EventHandler(this.purchase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
