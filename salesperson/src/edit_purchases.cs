using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace salesperson
{
    public class edit_purchases : Form
    {

        /// <summary>
        /// In-memory cache filled in edit_purchases_Load with the tables BatchNos, Drugs,
        /// Purchases, PurchaseDetails and CreditorsAccount. The lookup helpers, the invoice display
        /// and form_edit_query read from it rather than querying the database again, so it reflects
        /// the data as it stood at load time or at the last reload.
        /// </summary>
        DataSet dset;
        private Label label7;
        private Label grand_lbl;
        private Label label12;
        private Label discount_lbl;
        private Label label10;
        private Label vat_lbl;
        private Label label8;
        private ComboBox vat_option;
        private Label label16;
        private Label total_cost_lbl;
        private Label label5;
        private Button add_supplier_btn;
        private Button add_bank_btn;
        private ComboBox bank_name;
        private Label label6;
        private TextBox reference_no;
        private Label reference_lbl;
        private Button button2;
        private Button button1;
        private DataGridView pgrid;
        private TextBox purchase_value_tbx;
        private Label label4;
        private ComboBox payment_mode;
        private Label label3;
        private DateTimePicker purchase_date;
        private Label label1;
        private ComboBox supplier_name;
        private Label label2;
        /// <summary>
        /// Purchase id of the record shown by display_record. button1_Click keys every archive,
        /// delete, reinsert and getter lookup on this value, so display_record must run first or
        /// the field stays 0.
        /// </summary>
        private int pid;
        private ComboBox invoice_no;
        private TextBox batch_no_tbx;
        private Label label9;
        /// <summary>
        /// Cost cell value captured by pgrid_CellBeginEdit before a quantity edit;
        /// pgrid_CellEndEdit sets it back to 0 after recomputing the totals.
        /// </summary>
        private double old_cost=0;
        /// <summary>
        /// Next stock group id computed by form_batch_number: the highest group_id in
        /// stock_group_id plus one, or 1 when the table has none.
        /// </summary>
        private int batch_no = 0;

        public edit_purchases()
        {
            // Controls must exist before anything else touches them; the Load handler that fills
            // dset runs later, when the form is first shown, by which time dset has been created
            // here.
            InitializeComponent();
            dset = new DataSet();
        }

        /// <summary>
        /// Fills supplier_name with the distinct names of creditors whose creditor_type is
        /// 'supplier'. Runs at load and again after the add-creditor dialog closes.
        /// </summary>
        public void load_suppliers()
        {
            dbase db = new dbase();
            string query = "select distinct creditor_name from creditors where creditor_type='supplier'";
            // Clearing DataSource first makes the combo drop its old binding before it binds to
            // the freshly queried list.
            this.supplier_name.DataSource = null;
            this.supplier_name.DataSource = db.return_query_result(query);
        }

        /// <summary>
        /// Fills bank_name with the distinct bank names from bank_info, clearing the old binding
        /// first in the same way as load_suppliers.
        /// </summary>
        public void load_banks()
        {
            dbase db = new dbase();
            string query = "select distinct bank_name from bank_info";
            this.bank_name.DataSource = null;
            this.bank_name.DataSource = db.return_query_result(query);
        }

        /// <summary>
        /// Finds the first cached purchase whose supplier name and date both match, shows its
        /// header values and lists its line items in the grid, and stores its id in pid for
        /// button1_Click. If nothing matches, the fields stay blank and pid keeps its previous
        /// value.
        /// </summary>
        public void display_record(string sup_name, DateTime pur_date)
        {
            payment_mode.Text = "";
            purchase_value_tbx.Text = "";
            reference_no.Text = "";
            bank_name.Text = "";
            total_cost_lbl.Text = "";
            // Clearing before the search means a failed match leaves an empty grid rather than the
            // previous purchase's lines.
            pgrid.Rows.Clear();

            for (int i = 0; i < dset.Tables["Purchases"].Rows.Count; i++)
            {
                // The stored date is parsed and compared for exact equality, so a stored value
                // with a time part never matches the Date-only value that button3_Click passes in.
                if (sup_name == dset.Tables["Purchases"].Rows[i]["supplier_name"].ToString() && pur_date == DateTime.Parse(dset.Tables["Purchases"].Rows[i]["purchase_date"].ToString()))
                {
                    payment_mode.Text = dset.Tables["Purchases"].Rows[i]["payment_type"].ToString();
                    purchase_value_tbx.Text = dset.Tables["Purchases"].Rows[i]["amount_paid"].ToString();
                    reference_no.Text = dset.Tables["Purchases"].Rows[i]["reference_no"].ToString();
                    bank_name.Text = dset.Tables["Purchases"].Rows[i]["bank_name"].ToString();
                    total_cost_lbl.Text = dset.Tables["Purchases"].Rows[i]["total_cost"].ToString();
                    vat_lbl.Text = dset.Tables["Purchases"].Rows[i]["VAT"].ToString();
                    discount_lbl.Text = dset.Tables["Purchases"].Rows[i]["discount"].ToString();
                    grand_lbl.Text = dset.Tables["Purchases"].Rows[i]["grand_cost"].ToString();

                    pid = int.Parse(dset.Tables["Purchases"].Rows[i]["purchase_id"].ToString());
                    // y counts the detail rows added so far; each Rows.Add inserts ahead of the
                    // grid's new-row placeholder, so index y is always the row just added.
                    int y = 0;
                    for (int j = 0; j < dset.Tables["PurchaseDetails"].Rows.Count; j++)
                    {
                        // Detail rows are matched to the header by purchase_id text, not by
                        // invoice number as invoice_no_SelectedIndexChanged does.
                        if (dset.Tables["Purchases"].Rows[i]["purchase_id"].ToString() == dset.Tables["PurchaseDetails"].Rows[j]["purchase_id"].ToString())
                        {
                            this.pgrid.Rows.Add();
                            pgrid.Rows[y].Cells[0].Value = dset.Tables["PurchaseDetails"].Rows[j]["item_name"].ToString();
                            pgrid.Rows[y].Cells[1].Value =dset.Tables["PurchaseDetails"].Rows[j]["unit_cost"].ToString();
                            pgrid.Rows[y].Cells[2].Value = dset.Tables["PurchaseDetails"].Rows[j]["quantity"].ToString();                           
                            pgrid.Rows[y].Cells[3].Value = dset.Tables["PurchaseDetails"].Rows[j]["cost"].ToString();
                            y++;
                        }
                    }

                    // Only the first matching purchase is shown even if several share the same
                    // supplier and date.
                    break;
                }
            }
        }

        /// <summary>
        /// Recomputes the four summary labels from the grid. Each row with a non-empty column 0 and
        /// column 3 adds its column 6 (net cost) to the total and column 3 minus column 6 to the
        /// discount, so a row with cost 100 and net cost 90 adds 90 to the total and 10 to the
        /// discount. Rows with column 0 or column 3 blank, including the new-row placeholder, are
        /// skipped.
        /// </summary>
        public void display_total_cost()
        {
            string item_name = "";
            string item_qty = "";
            string item_expires = "";
            double discount_amt = 0;
            double total_cost = 0;
            double vat_amt = 0;
            double grand_cost = 0;

            for (int i = 0; i < this.pgrid.Rows.Count; i++)
            {
                // The locals item_qty and item_expires hold columns 3 and 6, the cost and net cost
                // cells, not a quantity or a date.
                item_name = pgrid.Rows[i].Cells[0].EditedFormattedValue.ToString().Trim();
                item_qty = pgrid.Rows[i].Cells[3].EditedFormattedValue.ToString().Trim();
                item_expires = pgrid.Rows[i].Cells[6].EditedFormattedValue.ToString().Trim();

                if (item_name != "" && item_qty != "")
                {
                    // double.Parse throws a FormatException if a row has a name and a cost but an
                    // empty column 6; pgrid_CellEndEdit_1 catches it and shows the message, while
                    // other callers let it propagate.
                    total_cost = total_cost + double.Parse(item_expires);
                    discount_amt = discount_amt + (double.Parse(item_qty) - double.Parse(item_expires));
                }

            }
            // Total and discount are rounded to two places before VAT is derived, so VAT is
            // computed from the rounded total.
            total_cost = Math.Round(total_cost, 2);
            discount_amt = Math.Round(discount_amt, 2);

            // VAT is 3/103 of the total and is added on top to give the grand cost. Example: total
            // 90 gives 90 × 3 / 103 = 2.6213, rounded to 2.62, and a grand cost of 92.62. With
            // Exempt VAT the grand cost equals the total.
            if (vat_option.Text == "Apply VAT")
            {
                vat_amt = total_cost * 3 / 103;
                vat_amt = Math.Round(vat_amt, 2);
            }

            grand_cost = total_cost + vat_amt;

            grand_cost = Math.Round(grand_cost, 2);

            // The labels get the default ToString of the doubles, so a whole amount shows as "90"
            // rather than "90.00"; the purchase-writing methods later parse these label texts back
            // into numbers.
            this.vat_lbl.Text = vat_amt.ToString();
            this.discount_lbl.Text = discount_amt.ToString();
            this.total_cost_lbl.Text = total_cost.ToString();
            this.grand_lbl.Text = grand_cost.ToString();

        }

        /// <summary>
        /// Sets batch_no to one more than the largest group_id in stock_group_id, e.g. a maximum of
        /// 41 gives 42, or to 1 when the query returns no row or an empty value. On any failure the
        /// message is shown and batch_no keeps its previous value.
        /// </summary>
        public void form_batch_number(dbase db)
        {
            try
            {
                string query = "select max(group_id) from stock_group_id ";
                ArrayList results = db.return_query_result(query);
                // A max() over an empty table comes back as an empty value, which is treated like
                // no row so int.Parse is never handed a blank string.
                if (results.Count > 0 && results[0].ToString().Trim() != "") {
                    batch_no = int.Parse(results[0].ToString()) + 1;
                } else
                    batch_no = 1;
            } catch (Exception ex) {
                dbase.msg(ex.Message, "", 0);
            }

        }
        /// <summary>
        /// Returns the trimmed group_id of the first cached BatchNos row whose trimmed invoice_no
        /// equals the trimmed argument, or an empty string if none matches. The local batch_no
        /// shadows the field, so this lookup never changes the field.
        /// </summary>
        private string get_batch_no(string inv_no)
        {
            string batch_no = "";
            for (int i = 0; i < dset.Tables["BatchNos"].Rows.Count; i++) {
                if (dset.Tables["BatchNos"].Rows[i]["invoice_no"].ToString().Trim() == inv_no.Trim()) {
                    batch_no = dset.Tables["BatchNos"].Rows[i]["group_id"].ToString().Trim();
                    break;
                }
            }
            return batch_no;
        }

        /// <summary>
        /// Fills combos and the dset cache, builds the grid, and binds invoice_no last. Any
        /// exception stops the remaining steps and is shown with its stack trace.
        /// </summary>
        private void edit_purchases_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string query = "";
                this.load_suppliers();

                // Selecting the first payment mode raises payment_mode_SelectedIndexChanged_1,
                // which sets the reference label and which controls are enabled.
                this.payment_mode.SelectedIndex = 0;

                this.load_banks();
                                              
                query = "select group_id,invoice_no from stock_group_id";
                // BatchNos maps invoice numbers to stock group ids and is read by get_batch_no
                // when an invoice is shown.
                db.moveData(query, "BatchNos", dset);

                query = "select distinct item_name from stock_track order by item_name";
                db.moveData(query, "Drugs", dset);

                query = "select purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,bank_name,total_cost,recorded_by,VAT,discount,grand_cost,invoice_no,cr_or_dr from purchases";
                db.moveData(query, "Purchases", dset);

                // ExpireDate is built in the query as text from the day, month and year parts
                // joined by '/', so it reaches the grid's column 7 as day/month/year;
                // form_edit_query copies that same text into the archived detail row.
                query = "select purchase_id,item_name,quantity,unit_cost,cost,disc_type,disc_value,net_cost,invoice_no,str(day(expire_date))+'/'+str(month(expire_date))+'/'+str(year(expire_date)) as ExpireDate from purchase_details";
                db.moveData(query, "PurchaseDetails", dset);

                query = "select * from creditors_book";
                db.moveData(query, "CreditorsAccount", dset);


                // load_grid must follow the Drugs load because the item column binds to that
                // table's view.
                this.load_grid();
                // Binding is done after the grid and every cached table are ready because binding
                // can select the first invoice and raise invoice_no_SelectedIndexChanged, which
                // reads them.
                this.invoice_no.DataSource = dset.Tables["Purchases"].DefaultView;
                this.invoice_no.DisplayMember = "invoice_no";
                this.invoice_no.ValueMember = "invoice_no";
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "Unexpected Error", 0);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the purchase matching the chosen supplier and date; .Date strips the picker's time
        /// so the exact date comparison in display_record can succeed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.display_record(this.supplier_name.Text, this.purchase_date.Value.Date);
        }

        /// <summary>
        /// When item, unit cost and quantity are all filled, writes quantity × unit cost into the
        /// cost column and recomputes the summary labels. Example: unit cost 2.5 and quantity 4 put
        /// 10 in column 3. A non-numeric value makes double.Parse throw, which is shown as a
        /// warning and leaves the row unchanged.
        /// </summary>
        private void pgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.pgrid.Rows[e.RowIndex].Cells[0].EditedFormattedValue.ToString().Trim() != "" && this.pgrid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString().Trim() != "" && this.pgrid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString().Trim() != "")
                {
                    double item_cost = double.Parse(this.pgrid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString()) * double.Parse(this.pgrid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString());
                    this.pgrid.Rows[e.RowIndex].Cells[3].Value = item_cost.ToString();
                    item_cost = item_cost + double.Parse(this.total_cost_lbl.Text);
                    item_cost = item_cost - this.old_cost;
                    this.display_total_cost();
                    // old_cost is cleared so a later edit does not reuse the value captured for
                    // this one.
                    this.old_cost = 0;
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 2);
            }
        }

        /// <summary>
        /// Before a quantity (column 2) edit starts, records the row's current cost from column 3
        /// in old_cost. A cost cell holding non-numeric text shows a format warning and reselects
        /// the cell.
        /// </summary>
        private void pgrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    if (this.pgrid.Rows[e.RowIndex].Cells[3].EditedFormattedValue.ToString().Trim() != "")
                    {
                        this.old_cost = double.Parse(pgrid.Rows[e.RowIndex].Cells[3].EditedFormattedValue.ToString());
                    }
                }
            }
            catch (Exception)
            {
                dbase.msg("Numeric value expected.", "Wrong Data Format", 2);
                this.pgrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }
        }

        /// <summary>
        /// Returns the cached recorded_by value of the purchase whose purchase_id text equals pid,
        /// or an empty string if no row matches. The table is named "purchases" here while Load
        /// creates "Purchases"; the DataSet lookup ignores case when only one table matches, so it
        /// reaches the same cached table.
        /// </summary>
        public string get_recorded_by(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                return dset.Tables["purchases"].Rows[i]["recorded_by"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached amount_paid for the purchase with this id, or "" when none matches.
        /// button1_Click parses this text as the amount paid before the edit, so a missing id makes
        /// that double.Parse throw.
        /// </summary>
        public string get_amount(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["amount_paid"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached reference_no for the purchase with this id, or "" when none matches;
        /// used as the receipt or cheque number on the reversing entries.
        /// </summary>
        public string get_reference_no(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["reference_no"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached grand_cost for the purchase with this id, or "" when none matches;
        /// button1_Click subtracts the old amount paid from it to find the old creditor balance to
        /// undo.
        /// </summary>
        public string get_grand_cost(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["grand_cost"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached bank_name for the purchase with this id, or "" when none matches;
        /// only the Cheque archive insert uses it.
        /// </summary>
        public string get_bank_name(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["bank_name"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached supplier_name for the purchase with this id, or "" when none matches;
        /// the reversing creditor entries are posted against this name, the new ones against the
        /// name in the form.
        /// </summary>
        public string get_supplier(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["supplier_name"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached VAT value for the purchase with this id, or "" when none matches.
        /// </summary>
        public string get_VAT(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["VAT"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached total_cost for the purchase with this id, or "" when none matches.
        /// </summary>
        public string get_tot_cost(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["total_cost"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached payment_type for the purchase with this id, or "" when none matches.
        /// </summary>
        public string get_payment_mode(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["payment_type"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached discount for the purchase with this id, or "" when none matches.
        /// </summary>
        public string get_discount(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["discount"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the cached purchase_date text for the purchase with this id, or "" when none
        /// matches; the text is copied into the archive row as it was stored.
        /// </summary>
        public string get_purchase_date(string pid)
        {
            for (int i = 0; i < this.dset.Tables["purchases"].Rows.Count; i++)
            {
                if (dset.Tables["purchases"].Rows[i]["purchase_id"].ToString() == pid)
                    return dset.Tables["purchases"].Rows[i]["purchase_date"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Rewrites the purchase held in pid by queuing plain SQL strings in order: archive the old
        /// header, delete and reinsert it with the form's values, archive and replace the detail
        /// rows, adjust stock by the change in quantity, then post reversing and new account
        /// entries for the payment mode. The list then runs through db.general_trans2, whose true
        /// result counts as success. Old values come from the dset cache through the get_ helpers,
        /// new ones from the controls.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            try
            {
                List<string> ques = new List<string>();
                string query = "";

                // Only the Cheque form of the archive insert includes bank_name; the other modes
                // leave that column out.
                if (this.payment_mode.Text != "Cheque")
                query = "insert into edited_purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,edited_by)values(" + this.pid.ToString() + ",'" + this.get_purchase_date(this.pid.ToString()) + "','" + get_supplier(this.pid.ToString()) + "','" + this.get_payment_mode(this.pid.ToString()) + "','" + this.get_amount(this.pid.ToString()) + "','" + this.get_reference_no(this.pid.ToString()) + "','" + this.get_tot_cost(this.pid.ToString()) + "','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.get_discount(this.pid.ToString()) + "','" + this.get_VAT(this.pid.ToString()) + "','" + this.get_grand_cost(this.pid.ToString()) + "','" + dbase.user_fname + "')";
                else
                query = "insert into edited_purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,bank_name,discount,VAT,grand_cost,edited_by)values(" + this.pid.ToString() + ",'" + this.get_purchase_date(this.pid.ToString()) + "','" + get_supplier(this.pid.ToString()) + "','" + this.get_payment_mode(this.pid.ToString()) + "','" + this.get_amount(this.pid.ToString()) + "','" + this.get_reference_no(this.pid.ToString()) + "','" + this.get_tot_cost(this.pid.ToString()) + "','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.get_bank_name(this.pid.ToString()) + "','" + this.get_discount(this.pid.ToString()) + "','" + this.get_VAT(this.pid.ToString()) + "','" + this.get_grand_cost(this.pid.ToString()) + "','" + dbase.user_fname + "')";
                ques.Add(query);

                // The header is deleted and reinserted under the same pid, so detail rows and
                // other records that use that id stay linked to it.
                query = "delete from purchases where purchase_id=" + this.pid.ToString();
                ques.Add(query);

                if (this.payment_mode.Text != "Cheque")
                    query = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost)values(" + this.pid.ToString() + ",'" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.supplier_name.Text + "','" + this.payment_mode.Text + "','" + this.purchase_value_tbx.Text + "','" + this.reference_no.Text + "','" + this.total_cost_lbl.Text + "','" + dbase.user_fname + "','" + this.discount_lbl.Text + "','" + this.vat_lbl.Text + "','" + this.grand_lbl.Text + "')";
                else
                    query = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,bank_name,discount,VAT,grand_cost)values(" + this.pid.ToString() + ",'" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.supplier_name.Text + "','" + this.payment_mode.Text + "','" + this.purchase_value_tbx.Text + "','" + this.reference_no.Text + "','" + this.total_cost_lbl.Text + "','" + dbase.user_fname + "','" + this.bank_name.Text + "','" + this.discount_lbl.Text + "','" + this.vat_lbl.Text + "','" + this.grand_lbl.Text + "')";

                ques.Add(query);

                // Old detail rows are copied to edited_purchase_details before the delete queued
                // below, so the archive holds the lines as they were.
                query = "insert into edited_purchase_details select * from purchase_details where purchase_id=" + this.pid.ToString();
                ques.Add(query);

                dbase db = new dbase();
                // This select runs immediately, before any queued command, so it reads the
                // quantities as they were before the edit; they drive the stock adjustment below.
                query = "select item_name,quantity from purchase_details where purchase_id=" + this.pid.ToString();
                ArrayList results = db.return_query_result(query);
                
                query = "delete * from purchase_details where purchase_id=" + this.pid.ToString();

                ques.Add(query);
                
                string[] data = new string[2];
                double change;
                // Count - 1 skips the grid's trailing new-row placeholder, and rows with an empty
                // item name are skipped too.
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                {
                    if (pgrid.Rows[i].Cells[0].FormattedValue.ToString() != "")
                    {
                        query = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost)values(" + this.pid.ToString() + ",'" + pgrid.Rows[i].Cells[0].FormattedValue.ToString() + "','" + pgrid.Rows[i].Cells[1].FormattedValue.ToString() + "','" + pgrid.Rows[i].Cells[2].FormattedValue.ToString() + "','" + pgrid.Rows[i].Cells[3].FormattedValue.ToString() + "')";
                        ques.Add(query);
                        
                        query = "";
                        for (int j = 0; j < results.Count; j++)
                        {
                            // Each result entry is split on ',' and its first two parts are read
                            // as item name and old quantity.
                            data = results[j].ToString().Split(',');
                            if (data[0] == pgrid.Rows[i].Cells[0].FormattedValue.ToString())
                            {
                                // Stock moves only by the difference between the new and the old
                                // quantity. Example: old 10 and new 12 give change 2, so the
                                // stored quantity grows by 2/sales_qty for that item.
                                change = double.Parse(pgrid.Rows[i].Cells[2].FormattedValue.ToString()) - double.Parse(data[1]);
                                query = "update stock_track set quantity=quantity+'" + change.ToString() + "'/sales_qty where item_name='" + pgrid.Rows[i].Cells[0].FormattedValue.ToString() + "'";
                                break;
                            }
                        }
                        // An item with no old detail row keeps query empty after the inner loop,
                        // so its whole new quantity is added to stock.
                        if (query.Trim() == "")
                        {
                            query = "update stock_track set quantity=quantity+'" + pgrid.Rows[i].Cells[2].FormattedValue.ToString() + "'/sales_qty where item_name='" + pgrid.Rows[i].Cells[0].FormattedValue.ToString() + "'";
                        }

                            ques.Add(query);
                    } 
                }

                /* Treating accounts */
                double prev_amt = 0;
                double new_amt = 0;
                double balance = 0;
                // Each mode first posts a DR of the old amount paid to reverse the original entry,
                // then a CR of the new amount, and passes old minus new to the balance update with
                // "+". Example: old 500 and new 450 pass 50.
                if (this.payment_mode.Text == "Cash")
                {
                    if (double.Parse(this.grand_lbl.Text) == double.Parse(this.purchase_value_tbx.Text))
                    {
                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.get_amount(this.pid.ToString()) + "','DR','cash account debit for purchase edit','edited purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.get_reference_no(this.pid.ToString()) + "')";
                        ques.Add(query);

                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.purchase_value_tbx.Text + "','CR','Full payment for purchases','purchases','" + dbase.user_fname + "','" + this.reference_no.Text + "')";
                        ques.Add(query);

                        prev_amt = double.Parse(this.get_amount(this.pid.ToString()));
                        new_amt = double.Parse(this.purchase_value_tbx.Text);
                        balance = prev_amt - new_amt;

                        // The update is handed ques while the list is still being built, so any
                        // commands it adds run with the rest, after the entries queued so far.
                        db.update_cash_balance(ques, DateTime.Now, balance.ToString(), "+");

                    }
                    else if (double.Parse(this.grand_lbl.Text) > double.Parse(this.purchase_value_tbx.Text))
                    {
                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.get_amount(this.pid.ToString()) + "','DR','cash alc debit for edited purchase','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.get_reference_no(this.pid.ToString()) + "')";
                        ques.Add(query);

                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.purchase_value_tbx.Text + "','CR','Part payment for purchases','purchases','" + dbase.user_fname + "','" + this.reference_no.Text + "')";
                        ques.Add(query);

                        // Old grand cost minus old amount paid is the credit left on the supplier
                        // by the original purchase. Example: grand 1000 and paid 600 leave 400,
                        // reversed by a DR of 400 and a 400 cut in the supplier balance; a
                        // negative value reverses an old over-payment by adding it back.
                        double balable = double.Parse(this.get_grand_cost(this.pid.ToString())) - double.Parse(this.get_amount(this.pid.ToString()));
                        if (balable > 0)
                        {
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + balable.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance-'" + balable.ToString() + "' where creditor_name='" + this.get_supplier(this.pid.ToString()) + "'";
                            ques.Add(query);
                        }
                        else
                            if (balable < 0)
                        {
                            balable = balable * -1;
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + balable.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance+'" + balable.ToString() + "' where creditor_name='" + this.get_supplier(this.pid.ToString()) + "'";
                            ques.Add(query);
                        }

                        // The new outstanding credit is the new grand cost minus the new payment,
                        // posted as a CR and added to the supplier named in the form. Example:
                        // grand 1000 and paid 700 add 300.
                        balable = double.Parse(this.grand_lbl.Text) - double.Parse(this.purchase_value_tbx.Text);
                        query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + supplier_name.Text + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','Purchase of goods on credit','purchases','" + dbase.user_fname + "','" + balable.ToString() + "')";
                        ques.Add(query);

                        query = "update creditors set account_balance=account_balance+'" + balable.ToString() + "' where creditor_name='" + this.supplier_name.Text + "'";
                        ques.Add(query);

                        prev_amt = double.Parse(this.get_amount(this.pid.ToString()));
                        new_amt = double.Parse(this.purchase_value_tbx.Text);
                        balance = prev_amt - new_amt;
                        db.update_cash_balance(ques, DateTime.Now, balance.ToString(), "+");
                    }
                    else if (double.Parse(this.grand_lbl.Text) < double.Parse(this.purchase_value_tbx.Text))
                    {
                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.get_amount(this.pid.ToString()) + "','DR','debit for edited purchase','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.get_reference_no(this.pid.ToString()) + "')";
                        ques.Add(query);

                        // The over-payment branch reverses the old creditor balance in the same
                        // way as the part-payment branch before posting the new payment.
                        double balable = double.Parse(this.get_grand_cost(this.pid.ToString())) - double.Parse(this.get_amount(this.pid.ToString()));
                        if (balable > 0)
                        {
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + balable.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance-'" + balable.ToString() + "' where creditor_name='" + this.get_supplier(this.pid.ToString()) + "'";
                            ques.Add(query);
                        }
                        else
                            if (balable < 0)
                        {
                            balable = balable * -1;
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + balable.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance+'" + balable.ToString() + "' where creditor_name='" + this.get_supplier(this.pid.ToString()) + "'";
                            ques.Add(query);
                        }

                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.purchase_value_tbx.Text + "','CR','Over payment for purchases','purchases','" + dbase.user_fname + "','" + this.reference_no.Text + "')";
                        ques.Add(query);

                        // The excess of the new payment over the new grand cost is posted as a DR
                        // against the supplier and subtracted from its balance. Example: paid 1100
                        // against grand 1000 takes 100 off.
                        double credit = double.Parse(this.purchase_value_tbx.Text) - double.Parse(this.grand_lbl.Text);
                        query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + supplier_name.Text + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','Over payment for purchases','purchases','" + dbase.user_fname + "','" + credit.ToString() + "')";
                        ques.Add(query);

                        query = "update creditors set account_balance=account_balance-'" + credit.ToString() + "' where creditor_name='" + this.supplier_name.Text + "'";
                        ques.Add(query);

                        prev_amt = double.Parse(this.get_amount(this.pid.ToString()));
                        new_amt = double.Parse(this.purchase_value_tbx.Text);
                        balance = prev_amt - new_amt;
                        db.update_cash_balance(ques, DateTime.Now, balance.ToString(), "+");
                    }
                }
                else if (this.payment_mode.Text == "Cheque")
                {
                    // Cheque cases mirror the cash ones on bank_book, with the cheque number
                    // carried in cheque_no and the bank taken from the form.
                    if (double.Parse(this.purchase_value_tbx.Text) == double.Parse(this.grand_lbl.Text))
                    {
                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.get_amount(this.pid.ToString()) + "','DR','" + this.get_reference_no(this.pid.ToString()) + "','debit for edited purchase','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.bank_name.Text + "')";
                        ques.Add(query);

                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.purchase_value_tbx.Text + "','CR','" + this.reference_no.Text + "','Full payment for purchases of goods','purchases','" + dbase.user_fname + "','" + this.bank_name.Text + "')";
                        ques.Add(query);

                        prev_amt = double.Parse(this.get_amount(this.pid.ToString()));
                        new_amt = double.Parse(this.purchase_value_tbx.Text);
                        balance = prev_amt - new_amt;
                        db.update_bank_balance(ques, DateTime.Now, balance.ToString(), "+");

                    }
                    else if (double.Parse(this.purchase_value_tbx.Text) < double.Parse(this.grand_lbl.Text))
                    {
                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.get_amount(this.pid.ToString()) + "','DR','" + this.get_reference_no(this.pid.ToString()) + "','edit for edited purchase','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.bank_name.Text + "')";
                        ques.Add(query);

                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.purchase_value_tbx.Text + "','CR','" + this.reference_no.Text + "','Part payment for purchases of goods','purchases','" + dbase.user_fname + "','" + this.bank_name.Text + "')";
                        ques.Add(query);

                        // Same old-credit reversal as in the cash branches: old grand minus old
                        // amount paid, DR and subtract when positive, CR and add the absolute
                        // value when negative.
                        double credit = double.Parse(this.get_grand_cost(this.pid.ToString())) - double.Parse(this.get_amount(this.pid.ToString()));
                        if (credit > 0)
                        {
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + credit.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance-'" + credit.ToString() + "' where creditor_name='" + this.get_supplier(this.pid.ToString()) + "'";
                            ques.Add(query);
                        }
                        else
                            if (credit < 0)
                        {
                            credit = credit * -1;
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + credit.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance+'" + credit.ToString() + "' where creditor_name='" + this.get_supplier(this.pid.ToString()) + "'";
                            ques.Add(query);
                        }

                        prev_amt = double.Parse(this.get_amount(this.pid.ToString()));
                        new_amt = double.Parse(this.purchase_value_tbx.Text);
                        balance = prev_amt - new_amt;
                        // Here the bank balance update is called before the new credit entries are
                        // queued, so anything it adds to ques lands ahead of them.
                        db.update_bank_balance(ques, DateTime.Now, balance.ToString(), "+");

                        credit = double.Parse(this.grand_lbl.Text) - double.Parse(this.purchase_value_tbx.Text);
                        query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values('" + this.supplier_name.Text + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','" + credit.ToString() + "','Purchases on credit','purchases','" + dbase.user_fname + "')";
                        ques.Add(query);
                        
                        query = "update creditors set account_balance=account_balance+'" + credit.ToString() + "' where creditor_name='" + this.supplier_name.Text + "'";
                        ques.Add(query);
                    }
                    else
                        if (double.Parse(this.purchase_value_tbx.Text) > double.Parse(this.grand_lbl.Text))
                    {
                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.get_amount(this.pid.ToString()) + "','DR','" + this.get_reference_no(this.pid.ToString()) + "','debit for edited purchase','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.bank_name.Text + "')";
                        ques.Add(query);

                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + this.purchase_value_tbx.Text + "','CR','" + this.reference_no.Text + "','Over payment for purchases of goods','purchases','" + dbase.user_fname + "','" + this.bank_name.Text + "')";
                        ques.Add(query);

                        prev_amt = double.Parse(this.get_amount(this.pid.ToString()));
                        new_amt = double.Parse(this.purchase_value_tbx.Text);
                        balance = prev_amt - new_amt;
                        db.update_bank_balance(ques, DateTime.Now, balance.ToString(), "+");

                        double credit = double.Parse(this.purchase_value_tbx.Text) - double.Parse(this.grand_lbl.Text);
                        query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values('" + this.supplier_name.Text + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','" + credit.ToString() + "','Over payment for purchases','purchases','" + dbase.user_fname + "')";
                        ques.Add(query);

                        // In this branch the balance updates for the reversal use the supplier
                        // name from the form rather than the cached one, while the book entry uses
                        // the cached name.
                        double balable = double.Parse(this.get_grand_cost(this.pid.ToString())) - double.Parse(this.get_amount(this.pid.ToString()));
                        if (balable > 0)
                        {
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + balable.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance-'" + balable.ToString() + "' where creditor_name='" + this.supplier_name.Text + "'";
                            ques.Add(query);
                        }
                        else
                            if (balable < 0)
                        {
                            balable = balable * -1;
                            query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + balable.ToString() + "')";
                            ques.Add(query);

                            query = "update creditors set account_balance=account_balance+'" + balable.ToString() + "' where creditor_name='" + this.supplier_name.Text + "'";
                            ques.Add(query);
                        }


                        query = "update creditors set account_balance=account_balance-'" + credit.ToString() + "' where creditor_name='" + this.supplier_name.Text + "'";
                        ques.Add(query);
                    }

                    // For every cheque case both the old amount paid and the new payment are
                    // subtracted from the account of the bank named in the form.
                    query = "update bank_info set account_balance=account_balance-'" + this.get_amount(this.pid.ToString()) + "' where bank_name='" + this.bank_name.Text + "'";
                    ques.Add(query);

                    query = "update bank_info set account_balance=account_balance-'" + this.purchase_value_tbx.Text + "' where bank_name='" + this.bank_name.Text + "'";
                    ques.Add(query);
                }
                else if (this.payment_mode.Text == "Credit")
                {
                    query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + get_supplier(this.pid.ToString()) + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + this.get_recorded_by(this.pid.ToString()) + "','" + this.get_grand_cost(this.pid.ToString()) + "')";
                    ques.Add(query);

                    query = "update creditors set account_balance=account_balance-'" + this.get_grand_cost(this.pid.ToString()) + "' where creditor_name='" + this.get_supplier(this.pid.ToString()) + "'";
                    ques.Add(query);

                    query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + supplier_name.Text + "','" + this.purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','Credit Purchases of goods','purchases','" + dbase.user_fname + "','" + this.grand_lbl.Text + "')";
                    ques.Add(query);

                    query = "update creditors set account_balance=account_balance+'" + this.grand_lbl.Text + "' where creditor_name='" + supplier_name.Text + "'";
                    ques.Add(query);
                }

                // general_trans2 receives the queued strings in the order built above; on success
                // the form's totals, grid, reference and payment value are reset.
                string [] comnds = ques.ToArray();
                if (db.general_trans2(comnds))
                {
                    dbase.msg("Purchases successfully edited", "Success", 1);

                    this.vat_lbl.Text = "0.00";
                    this.discount_lbl.Text = "0.00";
                    this.total_cost_lbl.Text = "0.00";
                    this.grand_lbl.Text = "0.00";
                    this.pgrid.Rows.Clear();
                    this.reference_no.Text = "";
                    this.purchase_value_tbx.Text = "0.00";
                }
                else
                {
                    dbase.msg("System could not edit purchases.", "Failure", 0);
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "", 0);
            }
        }

        /// <summary>
        /// Recomputes all summary labels when the control handled here loses focus.
        /// </summary>
        private void discount_amt_Leave(object sender, EventArgs e)
        {
            this.display_total_cost();
        }

        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Closes the form without writing anything; this is the handler the Cancel button is wired
        /// to.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the add-creditor dialog modally and reloads supplier_name after it closes so a
        /// newly added supplier can be chosen.
        /// </summary>
        private void add_supplier_btn_Click(object sender, EventArgs e)
        {
            add_creditor frm = new add_creditor();
            frm.ShowDialog();
            this.load_suppliers();
        }

        /// <summary>
        /// Opens the add-bank dialog modally and reloads bank_name after it closes.
        /// </summary>
        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            add_bank frm = new add_bank();
            frm.ShowDialog();
            this.load_banks();
        }
        
        /// <summary>
        /// Builds the eight grid columns whose positions every other method indexes by number: 0
        /// item (bound to the Drugs view), 1 unit cost, 2 quantity, 3 cost, 4 discount type, 5
        /// discount value, 6 net cost, 7 expiry date as day/month/year text. Columns 3 and 6 are
        /// read-only because set_costs fills them.
        /// </summary>
        public void load_grid()
        {
            // Existing columns are cleared first so calling this again does not append a second
            // set.
            if (pgrid.Columns.Count > 0)
                pgrid.Columns.Clear();
            DataGridViewComboBoxColumn item = new DataGridViewComboBoxColumn();
            item.DataSource = dset.Tables["Drugs"].DefaultView;
            item.DisplayMember = "item_name";
            item.ValueMember = "item_name";
            item.HeaderText = "Drug Name";
            item.Width = 200;

            pgrid.Columns.Add(item);
            DataGridViewTextBoxColumn cost = new DataGridViewTextBoxColumn();
            cost.HeaderText = "Unit Cost";
            cost.Width = 70;
            pgrid.Columns.Add(cost);
            DataGridViewTextBoxColumn qty = new DataGridViewTextBoxColumn();
            qty.HeaderText = "Quantity";
            qty.Width = 70;
            pgrid.Columns.Add(qty);
            DataGridViewTextBoxColumn qty_cost = new DataGridViewTextBoxColumn();
            qty_cost.HeaderText = "Cost ";
            qty_cost.Width = 120;
            qty_cost.ReadOnly = true;
            pgrid.Columns.Add(qty_cost);


            DataGridViewComboBoxColumn disc_type = new DataGridViewComboBoxColumn();
            disc_type.HeaderText = "Disc. Type";
            disc_type.Width = 50;
            // Discount type offers the currency symbol from dbase.currency for a fixed amount and
            // "%" for a percentage; set_costs compares against dbase.currency to tell them apart.
            disc_type.Items.Add(dbase.currency);
            disc_type.Items.Add("%");
            pgrid.Columns.Add(disc_type);
            DataGridViewTextBoxColumn disc_val = new DataGridViewTextBoxColumn();
            disc_val.HeaderText = "Disc. Value";
            disc_val.Width = 50;
            pgrid.Columns.Add(disc_val);
            DataGridViewTextBoxColumn net_cost = new DataGridViewTextBoxColumn();
            net_cost.HeaderText = "Net Cost ";
            net_cost.Width = 100;
            net_cost.ReadOnly = true;
            pgrid.Columns.Add(net_cost);
            DataGridViewTextBoxColumn expire_dt = new DataGridViewTextBoxColumn();
            expire_dt.HeaderText = "Expire Date (dd/mm/yyyy)";
            expire_dt.Width = 95;
            pgrid.Columns.Add(expire_dt);

        }

        /// <summary>
        /// Shows the cached purchase whose invoice_no equals the combo's text: fills the header
        /// controls, chooses the VAT option, looks up the batch number and lists the matching
        /// detail rows. Any failure, such as a blank VAT or discount value that double.Parse
        /// rejects, is caught and shown as a generic error.
        /// </summary>
        private void invoice_no_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid is built here if Load has not built it yet, because binding invoice_no
                // can raise this handler.
                if (!(pgrid.Columns.Count > 0))
                    load_grid();
                pgrid.Rows.Clear();
                foreach (DataRow dr in dset.Tables["Purchases"].Rows)
                {
                    if (dr["invoice_no"].ToString() == this.invoice_no.Text)
                    {
                        this.supplier_name.Text = dr["supplier_name"].ToString();
                        // Setting payment_mode.Text selects that item in the drop-down list, which
                        // raises payment_mode_SelectedIndexChanged_1 and updates which fields are
                        // enabled.
                        payment_mode.Text = dr["payment_type"].ToString();
                        reference_no.Text = dr["reference_no"].ToString();
                        this.purchase_date.Value = DateTime.Parse(dr["purchase_date"].ToString());
                        // The purchase value box is filled from grand_cost, not from amount_paid.
                        purchase_value_tbx.Text = dr["grand_cost"].ToString();
                        bank_name.Text = dr["bank_name"].ToString();
                        total_cost_lbl.Text = dr["total_cost"].ToString();
                        vat_lbl.Text = dr["vat"].ToString();
                        grand_lbl.Text = dr["grand_cost"].ToString();
                        discount_lbl.Text = dr["discount"].ToString();
                        
                        // A stored VAT above zero selects Apply VAT; zero selects Exempt VAT.
                        // Changing the option raises vat_option_SelectedIndexChanged.
                        if (double.Parse(vat_lbl.Text) > 0)
                            this.vat_option.Text = "Apply VAT";
                        else
                            this.vat_option.Text = "Exempt VAT";
                        // The batch number comes from the cached BatchNos table, matched on the
                        // trimmed invoice number.
                        this.batch_no_tbx.Text = this.get_batch_no(this.invoice_no.Text.Trim());
                        foreach (DataRow row in dset.Tables["PurchaseDetails"].Rows)
                        {
                            // Detail rows are matched by invoice number here, and form_edit_query
                            // archives the same set of rows.
                            if (row["invoice_no"].ToString() == dr["invoice_no"].ToString())
                            {
                                pgrid.Rows.Add();
                                // After Rows.Add the new-row placeholder stays last, so Count - 2
                                // is the row just added. Example: after Clear the count is 1; Add
                                // makes it 2 and the new row is index 0.
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[0].Value = row["item_name"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[1].Value = row["unit_cost"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[2].Value = row["quantity"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[3].Value = row["cost"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[4].Value = row["disc_type"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[5].Value = row["disc_value"].ToString();
                                // A blank discount type or a zero discount value shows the
                                // currency symbol as the type, so the combo always holds one of
                                // its listed items.
                                if (row["disc_type"].ToString().Trim() == "" || double.Parse(row["disc_value"].ToString()) == 0)
                                    pgrid.Rows[pgrid.Rows.Count - 2].Cells[4].Value = dbase.currency;
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[6].Value = row["net_cost"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[7].Value = row["ExpireDate"].ToString();
                            }
                        }
                        // Only the first purchase with this invoice number is shown.
                        break;
                    }
                }
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured; report to your Belrerel Software Ltd representative for solution.", "Expected Error", 0);
            }
        }

        /// <summary>
        /// Reorders a month/day/year date string to day/month/year and drops anything after the
        /// first space. Example: "03/15/2020 00:00:00" gives "15/03/2020". Text with fewer than
        /// three '/' parts makes the index throw, which is shown and returns an empty string.
        /// </summary>
        public string format_date_ddmmyyyy(string date_mmddyyyy)
        {
            string[] dager = date_mmddyyyy.Split (' ');
            string[] dpart = dager [0].Split ('/');
            try {
                return (dpart [1] + '/' + dpart [0] + '/' + dpart [2]);
            } catch (Exception ex) {
                dbase.msg(ex.Message,"",0);
                return "";
            }
        }


        /// <summary>
        /// Enables or disables the reference box and bank combo by payment mode and relabels the
        /// reference field. Credit disables both, Cash enables only the reference, Cheque enables
        /// both; any other text leaves them as they were.
        /// </summary>
        private void payment_mode_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (payment_mode.Text == "Credit")
            {
                bank_name.Enabled = false;
                reference_no.Enabled = false;
                reference_lbl.Text = "Reference No:";
            }
            else
                if (payment_mode.Text == "Cash")
                {
                    reference_lbl.Text = "Receipt No:";
                    reference_no.Enabled = true;
                    bank_name.Enabled = false;
                }
                else
                    if (payment_mode.Text == "Cheque")
                {
                    reference_lbl.Text = "Cheque No:";
                    reference_no.Enabled = true;
                    bank_name.Enabled = true;
                }
        }
        /// <summary>
        /// Leaving Apply VAT only sets the VAT label to "0.00" without recomputing the grand cost
        /// label; choosing Apply VAT recomputes every summary label through display_total_cost.
        /// </summary>
        private void vat_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vat_option.Text != "Apply VAT")
            {
                this.vat_lbl.Text = "0.00";
            }
            else
                display_total_cost();
        }

        /// <summary>
        /// Validates the form, then appends to mqries the commands that record the shown purchase
        /// under a new id: header, detail rows, stock increments, stock group rows, the last-id
        /// update and the account entries for the payment mode, and runs them through
        /// db.general_trans_commands. Any validation failure returns before a command is added.
        /// OleDb binds parameters by position, not by name, so each AddWithValue sequence must
        /// follow the order of the placeholders in its SQL.
        /// </summary>
        public void form_purchase_query(List<OleDbCommand> mqries)
        {
            try {
                /* validation*/
                if (this.payment_mode.Text == "Cheque")
                {
                    // Cheque needs clean text for mode, invoice, bank and reference and a decimal
                    // payment; Cash drops the bank check; Credit checks only mode and invoice.
                    if (validator.isCleanString(payment_mode.Text) == false || validator.isCleanString(invoice_no.Text) == false || validator.isCleanString(bank_name.Text) == false ||
                        validator.isCleanString(reference_no.Text) == false || validator.isDecimal(purchase_value_tbx.Text) == false)
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Text.Trim() == "Cash")
                {
                    if (validator.isCleanString(payment_mode.Text) == false || validator.isCleanString(invoice_no.Text) == false || validator.isCleanString(reference_no.Text) == false || validator.isDecimal(purchase_value_tbx.Text) == false)
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Text.Trim() == "Credit")
                {
                    if (validator.isCleanString(payment_mode.Text) == false || validator.isCleanString(invoice_no.Text) == false)
                    {
                        dbase.msg("Make sure all inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }

                if (this.batch_no_tbx.Text.Trim() == "") {
                    dbase.msg ("System does not accept empty Batch numbers.", "Invalid Batch #", 2);
                    return;
                }

                // Count - 1 skips the new-row placeholder. Each named row needs numeric unit cost
                // and quantity and an expiry date that parses.
                for (int i = 0; i < this.pgrid.Rows.Count - 1; i++)
                {
                    if (pgrid.Rows[i].Cells[0].FormattedValue.ToString().Trim() != "")
                    {
                        if (validator.isDecimal(this.pgrid.Rows[i].Cells[1].FormattedValue.ToString()) == false || validator.isDecimal(this.pgrid.Rows[i].Cells[2].FormattedValue.ToString()) == false)
                        {
                            dbase.msg("Make sure values provided for quantity and cost are numeric for Row : "+(i+1).ToString (), "Wrong Data Format", 2);
                            return;
                        }

                        // Column 7 is read as day/month/year and reordered to year/month/day
                        // before parsing; a bad date throws a FormatException, which the handler
                        // at the end of this method shows as its message.
                        string[] rf = this.pgrid.Rows[i].Cells[7].FormattedValue.ToString().Split('/');
                        DateTime.Parse(rf[2] + '/' + rf[1] + '/' + rf[0]);
                    }
                }
                /* end validation */


                dbase db = new dbase();
                string query = "";
                ArrayList results = new ArrayList();

                query = "select last_id from  last_purchase_id ";

                // The new id is the stored last_id plus one. An empty result makes the indexer
                // throw, which ends in the generic data-type message.
                int new_id = int.Parse(db.return_query_result(query) [0].ToString());
                new_id++;

                query = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";
                OleDbCommand oc = new OleDbCommand();
                oc.CommandText = query;
                // The purchase row is stored with cr_or_dr "DR" and the date as yyyy/MM/dd.
                oc.Parameters.AddWithValue("@purchase_id", new_id);
                oc.Parameters.AddWithValue("@purchase_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                oc.Parameters.AddWithValue("@supplier_name", this.supplier_name.Text);
                oc.Parameters.AddWithValue("@payment_type", this.payment_mode.Text);
                oc.Parameters.AddWithValue("@amount_paid", this.purchase_value_tbx.Text);
                oc.Parameters.AddWithValue("@reference_no", this.reference_no.Text);
                oc.Parameters.AddWithValue("@total_cost", this.total_cost_lbl.Text);
                oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                oc.Parameters.AddWithValue("@discount", this.discount_lbl.Text);
                oc.Parameters.AddWithValue("@vat", this.vat_lbl.Text);
                oc.Parameters.AddWithValue("@grand_cost", this.grand_lbl.Text);
                oc.Parameters.AddWithValue("@bank_name", this.bank_name.Text);
                oc.Parameters.AddWithValue("@cr_or_dr", "DR");
                oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);

                mqries.Add(oc);


                // Each grid line yields three commands in order: the detail insert, the stock
                // increment and the stock_group_id row carrying the batch number from
                // batch_no_tbx.
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                 {
                    if (pgrid.Rows[i].Cells[0].FormattedValue.ToString() != "")
                    {
                        oc = new OleDbCommand();
                        query = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue( "@purchase_id", new_id);
                        oc.Parameters.AddWithValue( "@item_name", this.pgrid.Rows[i].Cells[0].FormattedValue.ToString());
                        oc.Parameters.AddWithValue( "@unit_cost", this.pgrid.Rows[i].Cells[1].FormattedValue.ToString());
                        oc.Parameters.AddWithValue( "@quantity", this.pgrid.Rows[i].Cells[2].FormattedValue.ToString());
                        oc.Parameters.AddWithValue( "@cost", this.pgrid.Rows[i].Cells[3].FormattedValue.ToString());
                        oc.Parameters.AddWithValue( "@disc_type", this.pgrid.Rows[i].Cells[4].FormattedValue.ToString());
                        if (this.pgrid.Rows[i].Cells[5].EditedFormattedValue.ToString().Trim() != "")
                            oc.Parameters.AddWithValue( "@disc_value",SqlDbType.VarChar).Value=this.pgrid.Rows[i].Cells[5].EditedFormattedValue.ToString();
                        else
                            oc.Parameters.AddWithValue( "@disc_value",SqlDbType.VarChar).Value="0";
                        oc.Parameters.AddWithValue( "@net_cost", this.pgrid.Rows[i].Cells[6].FormattedValue.ToString());
                        oc.Parameters.AddWithValue( "@invoice_no", this.invoice_no.Text);
                        // The expiry date is reordered to year/month/day once and reused for the
                        // stock group row below.
                        string[] df = this.pgrid.Rows [i].Cells [7].FormattedValue.ToString ().Split ('/');
                        oc.Parameters.AddWithValue( "@expire_date",(df [2] + '/' + df [1] + '/' + df [0]));

                        mqries.Add(oc);

                        // Stock rises by quantity / sales_qty for the named item; form_edit_query
                        // queues the matching subtraction when a purchase is reversed.
                        query = "update stock_track set quantity=quantity+@qty/sales_qty where item_name=@itmName";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@qty", this.pgrid.Rows[i].Cells[2].FormattedValue.ToString());
                        oc.Parameters.AddWithValue("@itmName", this.pgrid.Rows[i].Cells[0].FormattedValue.ToString());
                        mqries.Add(oc);

                        query = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)values(@item_name,@group_id,@expire_date,@inflow_date,@supplier_name,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@item_name", this.pgrid.Rows[i].Cells[0].FormattedValue.ToString());
                        oc.Parameters.AddWithValue("@group_id", this.batch_no_tbx.Text);
                        oc.Parameters.AddWithValue("@expire_date", (df [2] + '/' + df [1] + '/' + df [0]));
                        oc.Parameters.AddWithValue("@inflow_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@supplier_name", this.supplier_name.Text);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);
                    }
                 }

                // last_purchase_id is advanced to the id just used so the next purchase gets a
                // fresh one.
                query = "update last_purchase_id set last_id=" + new_id.ToString();
                oc = new OleDbCommand();
                oc.CommandText = query;
                mqries.Add(oc);

                // Cash splits three ways by comparing grand cost with payment: equal posts one
                // cash CR; short posts the cash CR plus the unpaid rest as a creditor CR added to
                // the supplier balance; over posts the cash CR plus the excess as a creditor DR
                // taken off the balance. Example: grand 1000 and paid 600 add 400 to the supplier.
                if (this.payment_mode.Text == "Cash")
                {
                    if (double.Parse(this.grand_lbl.Text) == double.Parse(this.purchase_value_tbx.Text))
                    {
                        oc = new OleDbCommand();
                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@amount", this.purchase_value_tbx.Text);
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@description", "Full payment for purchases");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@receipt_no", this.reference_no.Text);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);

                        mqries.Add(oc);

                        // The payment amount goes to update_cash_balance with "-"; form_edit_query
                        // later passes amount_paid with "+" for the same purchase.
                        db.update_cash_balance(mqries, DateTime.Now, this.purchase_value_tbx.Text, "-");

                    }
                    else if (double.Parse(this.grand_lbl.Text) > double.Parse(this.purchase_value_tbx.Text))
                    {
                        //#cash payment
                        oc = new OleDbCommand();
                        oc.CommandText = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@amount", this.purchase_value_tbx.Text);
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@description", "Part payment for purchases");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@receipt_no", this.reference_no.Text);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        //#creditor credit
                        oc = new OleDbCommand();
                        double credit = double.Parse(this.grand_lbl.Text) - double.Parse(this.purchase_value_tbx.Text);
                        oc.CommandText = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values(@creditor_name,@trans_date,@CR_or_DR,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                        oc.Parameters.AddWithValue("@creditor_name", this.supplier_name.Text);
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@description", "credit purchases");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@amount", credit.ToString());
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        query = "update creditors set account_balance=account_balance+@amt where creditor_name=@supName";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@amt", credit.ToString());
                        oc.Parameters.AddWithValue("@supName", this.supplier_name.Text);
                        mqries.Add(oc);

                        db.update_cash_balance(mqries, DateTime.Now, this.purchase_value_tbx.Text, "-");
                    }
                    else if (double.Parse(this.grand_lbl.Text) < double.Parse(this.purchase_value_tbx.Text))
                    {
                        query = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@amount", this.purchase_value_tbx.Text);
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@description", "Over payment for purchases");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@receipt_no", this.reference_no.Text);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        double credit = double.Parse(this.purchase_value_tbx.Text) - double.Parse(this.grand_lbl.Text);
                        query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values(@creditor_name,@trans_date,@CR_or_DR,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@creditor_name", this.supplier_name.Text);
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@CR_or_DR", "DR");
                        oc.Parameters.AddWithValue("@description", "Over payment for purchases");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@amount", credit.ToString());
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        query = "update creditors set account_balance=account_balance-@amt where creditor_name=@supName";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@amt", credit.ToString());
                        oc.Parameters.AddWithValue("@supName", this.supplier_name.Text);
                        mqries.Add(oc);
                        db.update_cash_balance(mqries, DateTime.Now, this.purchase_value_tbx.Text, "-");
                    }
                }
                else if (this.payment_mode.Text == "Cheque")
                {
                    // Cheque follows the cash pattern on bank_book. The third case compares the
                    // payment with total_cost_lbl rather than grand_lbl, and afterwards every
                    // cheque case subtracts the payment from the chosen bank's balance.
                    if (double.Parse(this.purchase_value_tbx.Text) == double.Parse(this.grand_lbl.Text))
                    {
                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)values(@trans_date,@amount,@CR_or_DR,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@amount", this.purchase_value_tbx.Text);
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@cheque_no", this.reference_no.Text);
                        oc.Parameters.AddWithValue("@description", "Full payment for purchases of goods");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@bank_name", this.bank_name.Text);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        db.update_bank_balance(mqries, DateTime.Now, this.purchase_value_tbx.Text, "-");

                    }
                    else if (double.Parse(this.purchase_value_tbx.Text) < double.Parse(this.grand_lbl.Text))
                    {
                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)values(@trans_date,@amount,@CR_or_DR,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@amount", this.purchase_value_tbx.Text);
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@cheque_no", this.reference_no.Text);
                        oc.Parameters.AddWithValue("@description", "Part payment for purchases of goods");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@bank_name", this.bank_name.Text);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        db.update_bank_balance(mqries, DateTime.Now, this.purchase_value_tbx.Text, "-");

                        double credit = double.Parse(this.grand_lbl.Text) - double.Parse(this.purchase_value_tbx.Text);
                        // This insert lists amount before description, and the parameters are
                        // added in that same order for positional binding.
                        query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)values(@creditor_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@creditor_name", this.supplier_name.Text);
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@amount", credit.ToString());
                        oc.Parameters.AddWithValue("@description", "Purchases on credit");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        query = "update creditors set account_balance=account_balance+@amt where creditor_name=@supName";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@amt", credit.ToString());
                        oc.Parameters.AddWithValue("@supName", this.supplier_name.Text);
                        mqries.Add(oc);
                    }
                    else
                        if (double.Parse(this.purchase_value_tbx.Text) > double.Parse(this.total_cost_lbl.Text))
                    {
                        query = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)values(@trans_date,@amount,@CR_or_DR,@cheque_no,@description,@account_involved,@recorded_by,@bank_name,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@amount", this.purchase_value_tbx.Text);
                        oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                        oc.Parameters.AddWithValue("@cheque_no", this.reference_no.Text);
                        oc.Parameters.AddWithValue("@description", "Over payment for purchases of goods");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@bank_name", this.bank_name.Text);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        db.update_bank_balance(mqries, DateTime.Now, this.purchase_value_tbx.Text, "-");

                        double credit = double.Parse(this.purchase_value_tbx.Text) - double.Parse(this.grand_lbl.Text);
                        query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)values(@creditor_name,@trans_date,@CR_or_DR,@amount,@description,@account_involved,@recorded_by,@invoice_no)";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@creditor_name", this.supplier_name.Text);
                        oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        oc.Parameters.AddWithValue("@CR_or_DR", "DR");
                        oc.Parameters.AddWithValue("@amount", credit.ToString());
                        oc.Parameters.AddWithValue("@description", "Over payment for purchases");
                        oc.Parameters.AddWithValue("@account_involved", "purchases");
                        oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                        mqries.Add(oc);

                        query = "update creditors set account_balance=account_balance-@amt where creditor_name=@supName";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@amt", credit.ToString());
                        oc.Parameters.AddWithValue("@supName", this.supplier_name.Text);
                        mqries.Add(oc);
                    }

                    query = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    oc = new OleDbCommand();
                    oc.CommandText = query;
                    oc.Parameters.AddWithValue("@amt", this.purchase_value_tbx.Text);
                    oc.Parameters.AddWithValue("@bname", this.bank_name.Text);
                    mqries.Add(oc);
                }
                else if (this.payment_mode.Text == "Credit")
                {
                    query = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values(@creditor_name,@trans_date,@CR_or_DR,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                    oc = new OleDbCommand();
                    oc.CommandText = query;
                    oc.Parameters.AddWithValue("@creditor_name", this.supplier_name.Text);
                    oc.Parameters.AddWithValue("@trans_date", this.purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                    oc.Parameters.AddWithValue("@CR_or_DR", "CR");
                    oc.Parameters.AddWithValue("@description", "Credit Purchases of goods");
                    oc.Parameters.AddWithValue("@account_involved", "purchases");
                    oc.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                    oc.Parameters.AddWithValue("@amount", this.grand_lbl.Text);
                    oc.Parameters.AddWithValue("@invoice_no", this.invoice_no.Text);
                    mqries.Add(oc);

                    query = "update creditors set account_balance=account_balance+@amt where creditor_name=@supName";
                    oc = new OleDbCommand();
                    oc.CommandText = query;
                    oc.Parameters.AddWithValue("@amt", this.grand_lbl.Text);
                    oc.Parameters.AddWithValue("@supName", this.supplier_name.Text);
                    mqries.Add(oc);
                }

                // The commands run in the order they were added; only a true result clears the
                // grid and the entry fields.
                if (db.general_trans_commands(mqries.ToArray()))
                {
                    dbase.msg("Purchases successfully edited.", "Success", 1);
                    this.pgrid.Rows.Clear();
                    this.reference_no.Text = "";
                    this.purchase_value_tbx.Text = "0.00";
                    this.supplier_name.Focus();
                }
                else
                {
                    dbase.msg("System could not record purchases", "Failure", 0);
                    return;
                }

            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception) {
                dbase.msg("Make sure all values entered are of the correct data types.", "Invalid Data Type Entered", 0);
            }
        }

        /// <summary>
        /// Appends to mqries the commands that undo the cached purchase whose invoice_no matches
        /// the combo: archive the header and each detail row, take each line's stock back out and
        /// reverse the money entries for its payment type. The caller adds the deletes afterwards.
        /// If no cached purchase matches, nothing is appended.
        /// </summary>
        public void form_edit_query(List<OleDbCommand> mqries)
        {
            OleDbCommand oc = new OleDbCommand();
            string query = "insert into edited_purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no,edited_by)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no,@edited_by)";
            oc.CommandText = query;
            // The header command is created before the loop, but its parameters are added and it
            // is queued only when a matching purchase is found.
            foreach (DataRow dr in dset.Tables["Purchases"].Rows)
            {
                if (dr["invoice_no"].ToString() == this.invoice_no.Text)
                {
                    oc.Parameters.AddWithValue("@purchase_id", dr["purchase_id"].ToString());
                    oc.Parameters.AddWithValue("@purchase_date", dr["purchase_date"].ToString());
                    oc.Parameters.AddWithValue("@supplier_name", dr["supplier_name"].ToString());
                    oc.Parameters.AddWithValue("@payment_type", dr["payment_type"].ToString());
                    oc.Parameters.AddWithValue("@amount_paid", dr["amount_paid"].ToString());
                    oc.Parameters.AddWithValue("@reference_no", dr["reference_no"].ToString());
                    oc.Parameters.AddWithValue("@total_cost", dr["total_cost"].ToString());
                    oc.Parameters.AddWithValue("@recorded_by", dr["recorded_by"].ToString());
                    oc.Parameters.AddWithValue("@discount", dr["discount"].ToString());
                    // Parameters are added in the column order of the insert above, since OleDb
                    // binds them by position.
                    oc.Parameters.AddWithValue("@vat", dr["vat"].ToString());
                    oc.Parameters.AddWithValue("@grand_cost", dr["grand_cost"].ToString());
                    oc.Parameters.AddWithValue("@bank_name", dr["bank_name"].ToString());
                    oc.Parameters.AddWithValue("@cr_or_dr", dr["cr_or_dr"].ToString());
                    oc.Parameters.AddWithValue("@invoice_no", dr["invoice_no"].ToString());
                    oc.Parameters.AddWithValue("@edited_by", dbase.user_fname);

                    mqries.Add(oc);

                    foreach (DataRow dr2 in dset.Tables["PurchaseDetails"].Rows)
                    {
                        if (dr2["invoice_no"].ToString() == dr["invoice_no"].ToString())
                        {
                            oc = new OleDbCommand();
                            query = "insert into edited_purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                            oc.CommandText = query;
                            oc.Parameters.AddWithValue("@purchase_id", dr2["purchase_id"].ToString());
                            oc.Parameters.AddWithValue("@item_name", dr2["item_name"]);
                            oc.Parameters.AddWithValue("@unit_cost", dr2["unit_cost"].ToString());
                            oc.Parameters.AddWithValue("@quantity", dr2["quantity"].ToString());
                            oc.Parameters.AddWithValue("@cost", dr2["cost"].ToString());
                            oc.Parameters.AddWithValue("@disc_type", dr2["disc_type"].ToString());
                            oc.Parameters.AddWithValue("@disc_value", dr2["disc_value"].ToString());
                            oc.Parameters.AddWithValue("@net_cost", dr2["net_cost"].ToString());
                            oc.Parameters.AddWithValue("@invoice_no", dr2["invoice_no"].ToString());
                            // The archived expiry date is the day/month/year text built in the
                            // PurchaseDetails query, not a reordered date.
                            oc.Parameters.AddWithValue("@expire_date", dr2["ExpireDate"].ToString());
                            oc.CommandText = query;
                            mqries.Add(oc);

                            // This subtracts quantity / sales_qty, the reverse of the increment
                            // queued when the purchase was recorded.
                            query = "update stock_track set quantity=quantity-@qty/sales_qty where item_name=@itmName";
                            oc = new OleDbCommand();
                            oc.CommandText = query;
                            oc.Parameters.AddWithValue("@qty", dr2["quantity"].ToString());
                            oc.Parameters.AddWithValue("@itmName", dr2["item_name"].ToString());
                            mqries.Add(oc);
                        }
                    }
                    dbase dob = new dbase();
                    //Treating accounts
                    if (dr["payment_type"].ToString().ToLower() == "cash")
                    {
                        // Cash: every cash_book row for the invoice is deleted, the amount paid
                        // goes back through update_cash_balance with "+", and any outstanding or
                        // overpaid creditor balance is undone.
                        query = "delete from cash_book where invoice_no=@invNo";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
                        mqries.Add(oc);

                        dob.update_cash_balance(mqries, DateTime.Now, dr["amount_paid"].ToString(), "+");
                        reverse_creditor_entries(mqries, dr);
                    }
                    else if (dr["payment_type"].ToString().ToLower() == "cheque")
                    {
                        // Cheque: bank_book rows for the invoice are deleted, the amount paid goes
                        // back through update_bank_balance and to the stored bank's account, and
                        // the creditor side is undone as for cash.
                        query = "delete from bank_book where invoice_no=@invNo";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
                        mqries.Add(oc);

                        dob.update_bank_balance(mqries, DateTime.Now, dr["amount_paid"].ToString(), "+");
                        reverse_creditor_entries(mqries, dr);

                        query = "update bank_info set account_balance=account_balance+@amt where bank_name=@bname";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@amt", dr["amount_paid"].ToString());
                        oc.Parameters.AddWithValue("@bname", dr["bank_name"].ToString());
                        mqries.Add(oc);
                    }
                    else if (dr["payment_type"].ToString().ToLower() == "credit")
                    {
                        // Credit: the invoice's creditor entries are deleted and the whole grand
                        // cost is taken off the supplier's balance, undoing the amount added when
                        // it was recorded.
                        query = "delete from creditors_book where invoice_no=@invNo";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
                        mqries.Add(oc);

                        query = "update creditors set account_balance=account_balance-@amt where creditor_name=@supName";
                        oc = new OleDbCommand();
                        oc.CommandText = query;
                        oc.Parameters.AddWithValue("@amt", dr["grand_cost"].ToString());
                        oc.Parameters.AddWithValue("@supName", dr["supplier_name"].ToString());
                        mqries.Add(oc);
                    }
                    // Only the first cached purchase with this invoice number is reversed.
                    break;
                }
            }
        }
               
        /// <summary>
        /// Undoes the creditor side of a part-paid or over-paid purchase by deleting the invoice's
        /// creditors_book rows and subtracting grand cost minus amount paid from the supplier's
        /// balance. A fully paid purchase gives a difference of 0 and adds nothing. Example: grand
        /// 1000 and paid 600 subtract 400; paid 1100 gives -100, so subtracting it adds 100 back,
        /// undoing the over-payment debit.
        /// </summary>
        internal static void reverse_creditor_entries(List<OleDbCommand> mqries, DataRow dr)
        {
            double diff = double.Parse(dr["grand_cost"].ToString()) - double.Parse(dr["amount_paid"].ToString());
            if (diff == 0)
                return;
            OleDbCommand oc = new OleDbCommand();
            oc.CommandText = "delete from creditors_book where invoice_no=@invNo";
            oc.Parameters.AddWithValue("@invNo", dr["invoice_no"].ToString());
            mqries.Add(oc);

            oc = new OleDbCommand();
            oc.CommandText = "update creditors set account_balance=account_balance-@amt where creditor_name=@supName";
            oc.Parameters.AddWithValue("@amt", diff.ToString());
            oc.Parameters.AddWithValue("@supName", dr["supplier_name"].ToString());
            mqries.Add(oc);
        }

        /// <summary>
        /// Handler for the Reverse Purchases button. form_edit_query queues the archive and
        /// reversal commands first so they run before the deletes; the invoice's rows are then
        /// removed from purchases, purchase_details, stock_group_id and creditors_invoice, and the
        /// list runs through db.general_trans_commands.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                List<OleDbCommand> mqries = new List<OleDbCommand>();
                string query = "";
                this.form_edit_query(mqries);

                query = "delete from purchases where invoice_no=@invNo";
                OleDbCommand oc = new OleDbCommand();
                oc.CommandText = query;
                // Every delete is keyed on the invoice number shown in the combo, so each row in
                // these tables with that number is removed.
                oc.Parameters.AddWithValue("@invNo", this.invoice_no.Text);
                mqries.Add(oc);

                query = "delete from purchase_details where invoice_no=@invNo";
                oc = new OleDbCommand();
                oc.CommandText = query;
                oc.Parameters.AddWithValue("@invNo", this.invoice_no.Text);
                mqries.Add(oc);

                query = "delete from stock_group_id where invoice_no=@invNo";
                oc = new OleDbCommand();
                oc.CommandText = query;
                oc.Parameters.AddWithValue("@invNo", this.invoice_no.Text);
                mqries.Add(oc);
                
                query = "delete from creditors_invoice where invoice_no=@invNo";
                oc = new OleDbCommand();
                oc.CommandText = query;
                oc.Parameters.AddWithValue("@invNo", this.invoice_no.Text);
                mqries.Add(oc);

                dbase db = new dbase();

                if (db.general_trans_commands(mqries.ToArray()))
                {
                    dbase.msg("Purchases successfully reversed.", "Success", 1);

                    
                    this.pgrid.Rows.Clear();
                    this.reference_no.Text = "";
                    this.purchase_value_tbx.Text = "0.00";
                    // After a successful run the Purchases query is loaded into dset again so the
                    // invoice list and later lookups see the change.
                    query = "select purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,bank_name,total_cost,recorded_by,VAT,discount,grand_cost,invoice_no,cr_or_dr from purchases";
                    db.moveData(query, "Purchases", dset);
                }
                else
                {
                    dbase.msg("System could not reverse purchases; unexpected error occured.", "Failure", 0);
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Computes a grid row's cost and net cost. With an item chosen and both unit cost and
        /// quantity present, cost = unit cost × quantity; a currency-type discount subtracts its
        /// value, a "%" type subtracts that percentage of the cost. Example: 2.50 × 4 = 10; "%"
        /// with 10 gives net 9, currency with 3 gives net 7. Without an item a warning is shown and
        /// nothing changes.
        /// </summary>
        public void set_costs(int row_id, int col_id)
        {
            double item_cost = 0;
            double net_cost = 0;
            double disct = 0;
            string uprice = "";
            string uqty = "";
            string item_name = "";
            string disc_type = "";
            string disc_val = "";

            item_name = pgrid.Rows[row_id].Cells[0].EditedFormattedValue.ToString();
            uprice = pgrid.Rows[row_id].Cells[1].EditedFormattedValue.ToString();
            uqty = pgrid.Rows[row_id].Cells[2].EditedFormattedValue.ToString();
            disc_type = pgrid.Rows[row_id].Cells[4].EditedFormattedValue.ToString();
            disc_val = pgrid.Rows[row_id].Cells[5].EditedFormattedValue.ToString();

            if (item_name.Trim() == "")
            {
                dbase.msg("Please select drug name before proceeding.", "Invalid Operation", 2);
            }
            else if (uqty.Trim() != "" && uprice.Trim() != "")
            {
                item_cost = double.Parse(uprice) * double.Parse(uqty);

                // A discount applies only when both type and value are filled; otherwise disct
                // stays 0 and net cost equals cost.
                if (disc_val.Trim() != "" && disc_type.Trim() != "")
                {
                    if (disc_type == dbase.currency)
                        disct = double.Parse(disc_val);
                    else
                        disct = (item_cost * double.Parse(disc_val)) / 100;
                }

                net_cost = item_cost - disct;
                // Columns 3 and 6 receive doubles; display_total_cost reads them back through
                // their formatted text.
                pgrid.Rows[row_id].Cells[3].Value = item_cost;
                pgrid.Rows[row_id].Cells[6].Value = net_cost;

            }
        }

        /// <summary>
        /// Wired to the grid's CellEndEdit: recomputes the edited row, then every summary label. A
        /// non-numeric entry makes a Parse throw, shown as a warning.
        /// </summary>
        private void pgrid_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.set_costs(e.RowIndex, e.ColumnIndex);
                this.display_total_cost();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 2);
            }
        }
        /// <summary>
        /// Passes the invoice combo to dbase.fixDuplicateDropDown before each key is processed.
        /// </summary>
        private void invoice_no_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            dbase.fixDuplicateDropDown(sender);
        }

        /// <summary>
        /// Having any handler attached stops the grid from showing its default error dialog when a
        /// cell value, such as a loaded item name missing from the Drugs list, cannot be displayed.
        /// </summary>
        private void pgrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try { }
            catch (Exception) {
            }
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, when disposing is
            // true; base.Dispose then releases the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(salesperson.edit_purchases));
            this.label7 = new System.Windows.Forms.Label();
            this.grand_lbl = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.discount_lbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.vat_lbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.vat_option = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.total_cost_lbl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.add_supplier_btn = new System.Windows.Forms.Button();
            this.add_bank_btn = new System.Windows.Forms.Button();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.reference_no = new System.Windows.Forms.TextBox();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pgrid = new System.Windows.Forms.DataGridView();
            this.purchase_value_tbx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.payment_mode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.purchase_date = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.supplier_name = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.invoice_no = new System.Windows.Forms.ComboBox();
            this.batch_no_tbx = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(16, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 94;
            this.label7.Text = "Invoice #:";
            // 
            // grand_lbl
            // 
            this.grand_lbl.AutoSize = true;
            this.grand_lbl.BackColor = System.Drawing.Color.White;
            this.grand_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grand_lbl.Location = new System.Drawing.Point(684, 205);
            this.grand_lbl.Name = "grand_lbl";
            this.grand_lbl.Size = new System.Drawing.Size(33, 18);
            this.grand_lbl.TabIndex = 93;
            this.grand_lbl.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(554, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 18);
            this.label12.TabIndex = 92;
            this.label12.Text = "Grand Cost :";
            // 
            // discount_lbl
            // 
            this.discount_lbl.AutoSize = true;
            this.discount_lbl.BackColor = System.Drawing.Color.White;
            this.discount_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discount_lbl.Location = new System.Drawing.Point(480, 205);
            this.discount_lbl.Name = "discount_lbl";
            this.discount_lbl.Size = new System.Drawing.Size(33, 18);
            this.discount_lbl.TabIndex = 91;
            this.discount_lbl.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(370, 205);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 18);
            this.label10.TabIndex = 90;
            this.label10.Text = "Discount :";
            // 
            // vat_lbl
            // 
            this.vat_lbl.AutoSize = true;
            this.vat_lbl.BackColor = System.Drawing.Color.White;
            this.vat_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vat_lbl.Location = new System.Drawing.Point(296, 205);
            this.vat_lbl.Name = "vat_lbl";
            this.vat_lbl.Size = new System.Drawing.Size(33, 18);
            this.vat_lbl.TabIndex = 89;
            this.vat_lbl.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(207, 205);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 18);
            this.label8.TabIndex = 88;
            this.label8.Text = "VAT :";
            // 
            // vat_option
            // 
            this.vat_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vat_option.Enabled = false;
            this.vat_option.ForeColor = System.Drawing.Color.Blue;
            this.vat_option.FormattingEnabled = true;
            this.vat_option.Items.AddRange(new object[] {
            "Apply VAT",
            "Exempt VAT"});
            this.vat_option.Location = new System.Drawing.Point(492, 24);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new System.Drawing.Size(200, 21);
            this.vat_option.TabIndex = 5;
            this.vat_option.SelectedIndexChanged += new System.EventHandler(this.vat_option_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.Blue;
            this.label16.Location = new System.Drawing.Point(394, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 87;
            this.label16.Text = "VAT:";
            // 
            // total_cost_lbl
            // 
            this.total_cost_lbl.AutoSize = true;
            this.total_cost_lbl.BackColor = System.Drawing.Color.White;
            this.total_cost_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total_cost_lbl.Location = new System.Drawing.Point(141, 205);
            this.total_cost_lbl.Name = "total_cost_lbl";
            this.total_cost_lbl.Size = new System.Drawing.Size(33, 18);
            this.total_cost_lbl.TabIndex = 84;
            this.total_cost_lbl.Text = "0.00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(17, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 18);
            this.label5.TabIndex = 83;
            this.label5.Text = "Total Cost :";
            // 
            // add_supplier_btn
            // 
            this.add_supplier_btn.Location = new System.Drawing.Point(350, 60);
            this.add_supplier_btn.Name = "add_supplier_btn";
            this.add_supplier_btn.Size = new System.Drawing.Size(24, 23);
            this.add_supplier_btn.TabIndex = 68;
            this.add_supplier_btn.Text = "+";
            this.add_supplier_btn.UseVisualStyleBackColor = true;
            this.add_supplier_btn.Click += new System.EventHandler(this.add_supplier_btn_Click);
            // 
            // add_bank_btn
            // 
            this.add_bank_btn.Location = new System.Drawing.Point(698, 130);
            this.add_bank_btn.Name = "add_bank_btn";
            this.add_bank_btn.Size = new System.Drawing.Size(24, 23);
            this.add_bank_btn.TabIndex = 74;
            this.add_bank_btn.Text = "+";
            this.add_bank_btn.UseVisualStyleBackColor = true;
            this.add_bank_btn.Click += new System.EventHandler(this.add_bank_btn_Click);
            // 
            // bank_name
            // 
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.Enabled = false;
            this.bank_name.ForeColor = System.Drawing.Color.Blue;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Location = new System.Drawing.Point(492, 131);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(200, 21);
            this.bank_name.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(394, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "Bank Name:";
            // 
            // reference_no
            // 
            this.reference_no.Enabled = false;
            this.reference_no.ForeColor = System.Drawing.Color.Blue;
            this.reference_no.Location = new System.Drawing.Point(124, 135);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new System.Drawing.Size(220, 20);
            this.reference_no.TabIndex = 4;
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.White;
            this.reference_lbl.ForeColor = System.Drawing.Color.Blue;
            this.reference_lbl.Location = new System.Drawing.Point(14, 142);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(71, 13);
            this.reference_lbl.TabIndex = 81;
            this.reference_lbl.Text = "Referece No:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(441, 468);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(117, 23);
            this.button2.TabIndex = 86;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(256, 468);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 23);
            this.button1.TabIndex = 85;
            this.button1.Text = "Reverse Purchases";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // pgrid
            // 
            this.pgrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pgrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pgrid.Location = new System.Drawing.Point(11, 230);
            this.pgrid.Name = "pgrid";
            this.pgrid.ReadOnly = true;
            this.pgrid.Size = new System.Drawing.Size(756, 226);
            this.pgrid.TabIndex = 9;
            this.pgrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_CellEndEdit_1);
            this.pgrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.pgrid_DataError);
            // 
            // purchase_value_tbx
            // 
            this.purchase_value_tbx.Enabled = false;
            this.purchase_value_tbx.ForeColor = System.Drawing.Color.Blue;
            this.purchase_value_tbx.Location = new System.Drawing.Point(492, 97);
            this.purchase_value_tbx.Name = "purchase_value_tbx";
            this.purchase_value_tbx.Size = new System.Drawing.Size(200, 20);
            this.purchase_value_tbx.TabIndex = 7;
            this.purchase_value_tbx.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(394, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 79;
            this.label4.Text = "Purchase Value:";
            // 
            // payment_mode
            // 
            this.payment_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_mode.Enabled = false;
            this.payment_mode.ForeColor = System.Drawing.Color.Blue;
            this.payment_mode.FormattingEnabled = true;
            this.payment_mode.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.payment_mode.Location = new System.Drawing.Point(124, 99);
            this.payment_mode.Name = "payment_mode";
            this.payment_mode.Size = new System.Drawing.Size(220, 21);
            this.payment_mode.TabIndex = 3;
            this.payment_mode.SelectedIndexChanged += new System.EventHandler(this.payment_mode_SelectedIndexChanged_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(14, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "Payment Mode:";
            // 
            // purchase_date
            // 
            this.purchase_date.Enabled = false;
            this.purchase_date.Location = new System.Drawing.Point(492, 60);
            this.purchase_date.Name = "purchase_date";
            this.purchase_date.Size = new System.Drawing.Size(200, 20);
            this.purchase_date.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(394, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "Purchase Date:";
            // 
            // supplier_name
            // 
            this.supplier_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.supplier_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.supplier_name.Enabled = false;
            this.supplier_name.ForeColor = System.Drawing.Color.Blue;
            this.supplier_name.FormattingEnabled = true;
            this.supplier_name.Location = new System.Drawing.Point(124, 62);
            this.supplier_name.Name = "supplier_name";
            this.supplier_name.Size = new System.Drawing.Size(220, 21);
            this.supplier_name.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(14, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "Supplier Name:";
            // 
            // invoice_no
            // 
            this.invoice_no.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.invoice_no.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.invoice_no.ForeColor = System.Drawing.Color.Blue;
            this.invoice_no.FormattingEnabled = true;
            this.invoice_no.Location = new System.Drawing.Point(124, 27);
            this.invoice_no.Name = "invoice_no";
            this.invoice_no.Size = new System.Drawing.Size(220, 21);
            this.invoice_no.TabIndex = 1;
            this.invoice_no.SelectedIndexChanged += new System.EventHandler(this.invoice_no_SelectedIndexChanged);
            this.invoice_no.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.invoice_no_PreviewKeyDown);
            // 
            // batch_no_tbx
            // 
            this.batch_no_tbx.Enabled = false;
            this.batch_no_tbx.ForeColor = System.Drawing.Color.Blue;
            this.batch_no_tbx.Location = new System.Drawing.Point(124, 165);
            this.batch_no_tbx.Name = "batch_no_tbx";
            this.batch_no_tbx.ReadOnly = true;
            this.batch_no_tbx.Size = new System.Drawing.Size(220, 20);
            this.batch_no_tbx.TabIndex = 95;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(14, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 96;
            this.label9.Text = "Batch #:";
            // 
            // edit_purchases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(773, 503);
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
            this.Controls.Add(this.button1);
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
            this.Name = "edit_purchases";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reverse Purchases Form";
            this.Load += new System.EventHandler(this.edit_purchases_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion
	}
}
