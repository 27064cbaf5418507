/*
 * Lets a user pick a recorded purchase by invoice number, review its header and item lines, change
 * unit costs and save the new totals. The Load handler fills the shared DataSet with batch
 * numbers, item names, purchases, purchase lines and the creditors book, then builds the grid and
 * binds the invoice list to the cached purchases. Choosing an invoice copies that invoice's cached
 * rows into the controls and grid, and each finished cell edit recomputes the row's costs and then
 * the form-wide totals. The Edit Cost button queues parameterized updates, an audit copy taken
 * from the cache and a payment-book adjustment, submits them together and reloads the cached
 * purchase tables on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace salesperson
{
    public partial class edit_purchases_cost : Form
    {
        /// <summary>
        /// In-memory copies of the tables read at load (BatchNos, Drugs, Purchases,
        /// PurchaseDetails, CreditorsAccount). Every lookup on this form reads these cached rows
        /// rather than the database, so they show the database only as of the Load handler or the
        /// reload after a successful Edit Cost.
        /// </summary>
        DataSet dset;
        /// <summary>
        /// Purchase id of the record display_record last found. The string-built save in
        /// button1_Click uses it in every WHERE clause and every get_* lookup, so it means
        /// something only after display_record has matched a row; until then it stays 0.
        /// </summary>
        int pid;

        public edit_purchases_cost()
        {
            InitializeComponent();
            // The DataSet is created here, after the controls exist but before the Load event,
            // which is the first code that fills it; members called before Load would find no
            // tables in it.
            dset = new DataSet();
        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal built by
        /// concatenation; for example can't becomes can''t. Null becomes an empty string, so
        /// callers can concatenate control text or lookup results without checking for null first.
        /// </summary>
        private static String sql_text(String value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Refills the supplier combo with the distinct creditor names whose creditor_type is
        /// 'supplier', as returned by dbase.return_query_result.
        /// </summary>
        public void load_suppliers()
        {
            dbase db = new dbase();
            String sql;
            sql = "select distinct creditor_name from creditors where creditor_type='supplier'";
            // Setting DataSource to null first drops the old binding before the new list is
            // attached, which matters when this runs again after a creditor is added.
            supplier_name.DataSource = null;
            supplier_name.DataSource = db.return_query_result(sql);
        }
        /// <summary>
        /// Refills the bank combo with the distinct bank names in bank_info, in the same
        /// clear-then-bind way as load_suppliers; it runs at load and again after a bank is added.
        /// </summary>
        public void load_banks()
        {
            dbase db = new dbase();
            String sql;
            sql = "select distinct bank_name from bank_info";
            bank_name.DataSource = null;
            bank_name.DataSource = db.return_query_result(sql);
        }
        /// <summary>
        /// Shows the first cached purchase whose supplier name and purchase date both equal the
        /// arguments, then lists its lines in grid columns 0 to 3 (item, unit cost, quantity,
        /// cost). It also sets pid, which the string-built save depends on.
        /// </summary>
        public void display_record(String sup_name, DateTime pur_date)
        {
            // Clearing first means that when no row matches, these fields and the grid stay empty
            // rather than showing the previous record; the VAT, discount and grand labels are not
            // cleared here and keep their old text.
            payment_mode.Text = "";
            purchase_value_tbx.Text = "";
            reference_no.Text = "";
            bank_name.Text = "";
            total_cost_lbl.Text = "";
            pgrid.Rows.Clear();
            foreach (DataRow r in dset.Tables["Purchases"].Rows)
            {
                // Both conditions must hold. The stored date is parsed and compared as a full
                // DateTime, so a time part in the argument only matches rows stored with that same
                // time; button3_Click passes the date part only.
                if (sup_name == r["supplier_name"].ToString() && pur_date == DateTime.Parse(r["purchase_date"].ToString()))
                {
                    payment_mode.Text = r["payment_type"].ToString();
                    purchase_value_tbx.Text = r["amount_paid"].ToString();
                    reference_no.Text = r["reference_no"].ToString();
                    bank_name.Text = r["bank_name"].ToString();
                    total_cost_lbl.Text = r["total_cost"].ToString();
                    vat_lbl.Text = r["VAT"].ToString();
                    discount_lbl.Text = r["discount"].ToString();
                    grand_lbl.Text = r["grand_cost"].ToString();
                    // Remembered for the save; a non-numeric purchase_id throws FormatException
                    // here, which this method does not catch.
                    pid = int.Parse(r["purchase_id"].ToString());
                    // h is the index of the next grid row to fill. After Rows.Clear the grid holds
                    // only its new-row placeholder, so each Rows.Add inserts at index h, just
                    // above the placeholder.
                    int h = 0;
                    foreach (DataRow d in dset.Tables["PurchaseDetails"].Rows)
                    {
                        // Lines belong to the purchase when their purchase_id text equals the
                        // header's purchase_id text.
                        if (r["purchase_id"].ToString() == d["purchase_id"].ToString())
                        {
                            pgrid.Rows.Add();
                            pgrid.Rows[h].Cells[0].Value = d["item_name"].ToString();
                            pgrid.Rows[h].Cells[1].Value = (d["unit_cost"].ToString());
                            pgrid.Rows[h].Cells[2].Value = d["quantity"].ToString();
                            pgrid.Rows[h].Cells[3].Value = (d["cost"].ToString());
                            h++;
                        }
                    }
                    // Only the first matching purchase is shown; any later row with the same
                    // supplier and date is ignored.
                    break;
                }
            }
        }
        /// <summary>
        /// Recomputes the form totals from the grid: total adds each row's net cost (column 6) and
        /// discount adds each row's cost minus net cost (column 3 minus column 6). Example: rows
        /// with cost 100 and net 90, and cost 50 and net 50, give total 140 and discount 10; with
        /// Apply VAT, vat is 140*3/103 = 4.077, rounded to 4.08, and the grand cost is 144.08.
        /// Without it vat is 0 and grand equals total.
        /// </summary>
        public void display_total_cost()
        {
            String drug_name = "";
            String unitcost = "";
            String quantity = "";
            double total = 0;
            double discount = 0;
            double vat = 0;
            double t_cost = 0;
            // The loop visits every row, including the new-row placeholder; the placeholder's
            // empty item name keeps it out of the sums.
            for (int n = 0; n < pgrid.Rows.Count; n++)
            {
                // The three locals read columns 0, 3 and 6 in that order; below, the second is
                // used as the row cost and the third as the row net cost.
                drug_name = pgrid.Rows[n].Cells[0].EditedFormattedValue.ToString().Trim();
                unitcost = pgrid.Rows[n].Cells[3].EditedFormattedValue.ToString().Trim();
                quantity = pgrid.Rows[n].Cells[6].EditedFormattedValue.ToString().Trim();
                // A row with an item and a cost but a blank net cost makes double.Parse throw
                // FormatException; this method does not catch it, so the caller's catch reports it
                // and the labels keep their old text.
                if (drug_name != "" && unitcost != "")
                {
                    total += double.Parse(quantity);
                    discount += double.Parse(unitcost) - double.Parse(quantity);
                }
            }
            // Rounding happens after summing, so per-row fractions accumulate before being cut to
            // two decimals.
            total = Math.Round(total, 2);
            discount = Math.Round(discount, 2);
            // Only the exact text "Apply VAT" adds VAT; "Exempt VAT" or no selection leaves vat at
            // 0, and the grand cost equals the total.
            if (vat_option.Text == "Apply VAT") // if VAT should be calculated
            {
                // Example: a total of 103 gives 103*3/103 = 3, so the grand cost becomes 106.
                vat = (total * 3 / 103);
                vat = Math.Round(vat, 2);
            }
            t_cost = total + vat;
            t_cost = Math.Round(t_cost, 2);

            // The labels get plain double text, so 4.08 shows as "4.08" but 90 shows as "90", not
            // "90.00", and the decimal separator follows the current culture; later saves parse
            // these label texts back.
            vat_lbl.Text = vat.ToString();
            discount_lbl.Text = discount.ToString();
            total_cost_lbl.Text = total.ToString();
            grand_lbl.Text = t_cost.ToString();
        }
        /// <summary>
        /// Next batch number computed by form_batch_number; it stays 0 until that method runs
        /// successfully.
        /// </summary>
        int batch_no = 0;
        /// <summary>
        /// Reads the highest group_id in stock_group_id and stores one more in batch_no; a blank
        /// result or no row gives 1. Example: a maximum of 41 gives 42. On failure the message is
        /// shown and batch_no keeps its previous value.
        /// </summary>
        public void form_batch_number(dbase db)
        {
            try
            {
                String sql = "select max(group_id) from stock_group_id ";
                System.Collections.ArrayList batch_nos = db.return_query_result(sql);
                // The first result is checked for emptiness before parsing, because max over an
                // empty table comes back as a blank value rather than a number.
                if (batch_nos.Count > 0 && batch_nos[0].ToString().Trim() != "")
                    batch_no = int.Parse(batch_nos[0].ToString()) + 1;
                else
                    batch_no = 1;
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "");
            }
        }
        
        /// <summary>
        /// Returns the trimmed group_id of the first cached BatchNos row whose trimmed invoice
        /// number equals the trimmed argument, or an empty string when none matches. A null
        /// argument throws, since it is trimmed without a check.
        /// </summary>
        private String get_batch_no(String inv_no)
        {
            String stp = "";
            foreach(DataRow row in dset.Tables["BatchNos"].Rows)
            {
                if(row["invoice_no"].ToString().Trim() == inv_no.Trim())
                {
                    stp = row["group_id"].ToString().Trim();
                    break;
                }
            }
            return stp;
        }

        /// <summary>
        /// Loads everything the form needs, in an order the later steps depend on. Any failure
        /// shows the message with its stack trace, and the form stays open with whatever tables
        /// were filled before the error.
        /// </summary>
        private void edit_purchases_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                String sql = "";
                load_suppliers();
                // Selecting index 0 picks "Cash", which runs payment_mode_SelectedIndexChanged_1
                // and enables the receipt number box before any invoice is chosen.
                payment_mode.SelectedIndex = 0;
                load_banks();

                // BatchNos pairs each invoice number with its group_id; get_batch_no reads it when
                // an invoice is chosen.
                sql = "select group_id,invoice_no from stock_group_id";
                db.moveData(sql, "BatchNos", dset);

                // Drugs supplies the item list bound to grid column 0, so it has to be loaded
                // before load_grid runs below.
                sql = "select distinct item_name from stock_track order by item_name";
                db.moveData(sql, "Drugs", dset);

                // Purchases is the source for the invoice list and for every get_* lookup,
                // getPreviousGrandCost and the audit copies.
                sql = "select purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,bank_name,total_cost,recorded_by,VAT,discount,grand_cost,invoice_no,cr_or_dr from purchases";
                db.moveData(sql, "Purchases", dset);

                // expire_date is formatted as dd/MM/yyyy text under the alias ExpireDate;
                // form_purchase_query later splits this text on '/' and relies on that day, month,
                // year order.
                sql = "select purchase_id,item_name,quantity,unit_cost,cost,disc_type,disc_value,net_cost,invoice_no,FORMAT(expire_date, 'dd/MM/yyyy') as ExpireDate from purchase_details";
                db.moveData(sql, "PurchaseDetails", dset);

                sql = "select * from creditors_book";
                db.moveData(sql, "CreditorsAccount", dset);
                // The grid is built only after Drugs is loaded, because its first column binds to
                // that table's default view.
                load_grid();

                // The invoice list is bound last, after PurchaseDetails and BatchNos are in place,
                // because choosing an invoice reads both; the invoice number serves as both the
                // shown text and the value.
                invoice_no.DataSource = dset.Tables["Purchases"].DefaultView;
                invoice_no.DisplayMember = "invoice_no";
                invoice_no.ValueMember = "invoice_no";
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "Unexpected Error");
            }
        }
        /// <summary>
        /// Returns the grand cost of the first cached purchase whose trimmed invoice number
        /// matches, or 0 when none does; a blank grand_cost throws FormatException. Because the
        /// cache is reloaded only after a successful save, this gives the value as of load or of
        /// the last reload, which is what Edit Cost needs as its previous grand cost.
        /// </summary>
        private double getPreviousGrandCost(String invoiceNo)
        {
            double val = 0;
            foreach (DataRow row in dset.Tables["Purchases"].Rows)
            {
                if(row["invoice_no"].ToString().Trim() == invoiceNo.Trim())
                {
                    val = double.Parse(row["grand_cost"].ToString());
                    break;
                }
            }
            return val;
        }
        /// <summary>
        /// Closes the form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Shows the record that matches the chosen supplier and the date part of the picker value,
        /// which also sets pid.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            display_record(supplier_name.Text, purchase_date.Value.Date);
        }

        #region "We should recalculate cost here"
        /// <summary>
        /// Cost-column value captured by pgrid_CellBeginEdit when quantity editing starts;
        /// pgrid_CellEndEdit sets it back to 0 after each recalculation.
        /// </summary>
        double old_cost = 0;
        /// <summary>
        /// When the item, unit cost and quantity cells are all filled, writes quantity times unit
        /// cost into the cost column as text and recomputes the form totals. Example: quantity 12
        /// and unit cost 2.5 write "30" into column 3. Any parse failure is shown as a warning and
        /// leaves the row as it was.
        /// </summary>
        private void pgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // EditedFormattedValue is used so the text being typed is seen even before the
                // grid commits it to the cell value.
                if (pgrid.Rows[e.RowIndex].Cells[0].EditedFormattedValue.ToString().Trim() != "" &&
                    pgrid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString().Trim() != "" &&
                    pgrid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString().Trim() != "")
                {
                    double cost = double.Parse(pgrid.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString()) * double.Parse(pgrid.Rows[e.RowIndex].Cells[1].EditedFormattedValue.ToString());
                    pgrid.Rows[e.RowIndex].Cells[3].Value = cost.ToString();
                    cost = cost + double.Parse(total_cost_lbl.Text);
                    cost = cost - old_cost;
                    display_total_cost();
                    // Reset so the next edit starts from no remembered cost.
                    old_cost = 0;
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 2);
            }
        }

        /// <summary>
        /// When editing of the quantity column begins, remembers that row's current cost in
        /// old_cost; a non-numeric cost shows a format warning and reselects the cell.
        /// </summary>
        private void pgrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only column 2 (quantity) captures the old cost; edits in any other column leave
                // old_cost untouched.
                if (e.ColumnIndex == 2)
                {
                    if (pgrid.Rows[e.RowIndex].Cells[3].EditedFormattedValue.ToString().Trim() != "")
                    {
                        old_cost = double.Parse(pgrid.Rows[e.RowIndex].Cells[3].EditedFormattedValue.ToString());
                    }
                }
            }
            catch (Exception)
            {
                dbase.msg("Numeric value expected.", "Wrong Data Format", 2);
                pgrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }
        }
        #endregion


        /// <summary>
        /// Returns the recorded_by text of the first cached purchase whose purchase_id text equals
        /// pid, or an empty string when none matches. The lower-case table name still finds the
        /// "Purchases" table, because the DataSet's table lookup falls back to a case-insensitive
        /// match; the other get_* helpers below work the same way.
        /// </summary>
        public String get_recorded_by(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["recorded_by"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored amount_paid text; the string-built save uses it as the old payment to
        /// reverse and parses it, so an empty result there throws.
        /// </summary>
        public String get_amount(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["amount_paid"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored reference_no text, written back as the receipt or cheque number on
        /// reversing entries.
        /// </summary>
        public String get_reference_no(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["reference_no"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored grand_cost text; the save subtracts the old paid amount from it to
        /// get the old unpaid balance.
        /// </summary>
        public String get_grand_cost(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["grand_cost"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored bank_name text; only the cheque form of the audit insert uses it.
        /// </summary>
        public String get_bank_name(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["bank_name"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored supplier name, which the save uses to reverse entries on the old
        /// supplier even when the combo now shows another one.
        /// </summary>
        public String get_supplier(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["supplier_name"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored VAT text for the audit copy.
        /// </summary>
        public String get_VAT(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["VAT"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored total_cost text for the audit copy.
        /// </summary>
        public String get_tot_cost(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["total_cost"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored payment_type text for the audit copy.
        /// </summary>
        public String get_payment_mode(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["payment_type"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored discount text for the audit copy.
        /// </summary>
        public String get_discount(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["discount"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns the stored purchase_date converted to text under the current culture, which is
        /// the form the audit row receives.
        /// </summary>
        public String get_purchase_date(String pid)
        {
            foreach (DataRow row in dset.Tables["purchases"].Rows)
            {
                if (row["purchase_id"].ToString() == pid)
                    return row["purchase_date"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Saves an edited purchase with concatenated SQL, queued in this order: audit copy of the
        /// old header, delete of the header, re-insert from the controls under the same pid, copy
        /// of the old lines, delete of the lines, new lines with stock adjustments, then
        /// payment-book entries. Old values come from the cache through the get_* helpers; new ones
        /// come from the controls. All statements go to general_trans2 together.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> m_queries = new List<string>();
                String sql = "";
                // Only a cheque payment writes bank_name; the other payment types use a column
                // list without it.
                if (payment_mode.Text != "Cheque")
                    sql = "insert into edited_purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,edited_by)" +
                    "values(" + pid.ToString() + ",'" + sql_text(get_purchase_date(pid.ToString())) + "','" + sql_text(get_supplier(pid.ToString())) + "','" + sql_text(get_payment_mode(pid.ToString())) + "','" +
                    sql_text(get_amount(pid.ToString())) + "','" + sql_text(get_reference_no(pid.ToString())) + "','" + sql_text(get_tot_cost(pid.ToString())) + "','" + sql_text(get_recorded_by(pid.ToString())) + "','" + sql_text(get_discount(pid.ToString())) + "','" + sql_text(get_VAT(pid.ToString())) + "','" + sql_text(get_grand_cost(pid.ToString())) + "','" + sql_text(dbase.user_fname) + "')";
                else
                    sql = "insert into edited_purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,bank_name,discount,VAT,grand_cost,edited_by)" +
                    "values(" + pid.ToString() + ",'" + sql_text(get_purchase_date(pid.ToString())) + "','" + sql_text(get_supplier(pid.ToString())) + "','" + sql_text(get_payment_mode(pid.ToString())) + "','" +
                    sql_text(get_amount(pid.ToString())) + "','" + sql_text(get_reference_no(pid.ToString())) + "','" + sql_text(get_tot_cost(pid.ToString())) + "','" + sql_text(get_recorded_by(pid.ToString())) + "','" + sql_text(get_bank_name(pid.ToString())) + "','" + sql_text(get_discount(pid.ToString())) + "','" + sql_text(get_VAT(pid.ToString())) + "','" + sql_text(get_grand_cost(pid.ToString())) + "','" + sql_text(dbase.user_fname) + "')";
                m_queries.Add(sql);

                // Deleting and re-inserting with the same pid keeps the purchase id, so lines and
                // audit rows still point at it.
                sql = "delete from purchases where purchase_id=" + pid.ToString();
                m_queries.Add(sql);

                // The re-inserted header takes its values from the controls and labels, the date
                // as dd/MM/yyyy and recorded_by as the current user.
                if (payment_mode.Text != "Cheque")
                    sql = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost)values(" +
                        pid.ToString() + ",'" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + sql_text(supplier_name.Text) + "','" + sql_text(payment_mode.Text) + "','" + sql_text(purchase_value_tbx.Text) +
                        "','" + sql_text(reference_no.Text) + "','" + sql_text(total_cost_lbl.Text) + "','" + sql_text(dbase.user_fname) + "','" + sql_text(discount_lbl.Text) + "','" + sql_text(vat_lbl.Text) + "','" + sql_text(grand_lbl.Text) + "')";
                else
                    sql = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,bank_name,discount,VAT,grand_cost)values(" +
                        pid.ToString() + ",'" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" + sql_text(supplier_name.Text) + "','" + sql_text(payment_mode.Text) + "','" + sql_text(purchase_value_tbx.Text) +
                        "','" + sql_text(reference_no.Text) + "','" + sql_text(total_cost_lbl.Text) + "','" + sql_text(dbase.user_fname) + "','" + sql_text(bank_name.Text) + "','" + sql_text(discount_lbl.Text) + "','" + sql_text(vat_lbl.Text) + "','" + sql_text(grand_lbl.Text) + "')";
                m_queries.Add(sql);
                // The copy to edited_purchase_details is queued before the delete of the lines, so
                // when the batch runs it copies the lines as they were before the edit.
                sql = "insert into edited_purchase_details select * from purchase_details where purchase_id=" + pid.ToString();
                m_queries.Add(sql);
                dbase db = new dbase();
                sql = "select item_name,quantity from purchase_details where purchase_id=" + pid.ToString();
                // This query runs immediately, not in the batch, so prev_qty holds the quantities
                // stored before any queued statement executes.
                System.Collections.ArrayList prev_qty = db.return_query_result(sql);

                sql = "delete * from purchase_details where purchase_id=" + pid.ToString();
                m_queries.Add(sql);
                String[] rcd;
                double qty = 0;
                // Count - 1 stops before the grid's new-row placeholder.
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                {
                    // Rows without an item name are skipped entirely: no line insert and no stock
                    // change.
                    if (pgrid.Rows[i].Cells[0].FormattedValue.ToString() != "")
                    {
                        sql = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost)values(" + pid.ToString() + ",'" + sql_text(pgrid.Rows[i].Cells[0].FormattedValue.ToString()) +
                            "','" + sql_text(pgrid.Rows[i].Cells[1].FormattedValue.ToString()) + "','" + sql_text(pgrid.Rows[i].Cells[2].FormattedValue.ToString()) + "','" + sql_text(pgrid.Rows[i].Cells[3].FormattedValue.ToString()) + "')";
                        m_queries.Add(sql);
                        sql = "";
                        // Looks for the same item among the previous lines; only the first match
                        // is used, so if an item appeared on two old lines only the first old
                        // quantity is compared.
                        for (int j = 0; j < prev_qty.Count; j++)
                        {
                            // Each entry is split on commas: the first part is compared with the
                            // item name and the second is parsed as the old quantity.
                            rcd = prev_qty[j].ToString().Split(',');
                            if (rcd[0] == pgrid.Rows[i].Cells[0].FormattedValue.ToString())
                            {
                                // Only the change in quantity reaches stock. Example: old 10 and
                                // new 14 add 4; old 10 and new 6 add -4.
                                qty = double.Parse(pgrid.Rows[i].Cells[2].FormattedValue.ToString()) - double.Parse(rcd[1]);
                                // The quantity is divided by the item row's own sales_qty column
                                // before being added to stock.
                                sql = "update stock_track set quantity=quantity+'" + qty.ToString() + "'/sales_qty where item_name='" + sql_text(pgrid.Rows[i].Cells[0].FormattedValue.ToString()) + "'";
                                break;
                            }
                        }
                        // sql is still empty only when no old line had this item, in which case
                        // the whole new quantity is added.
                        if (sql.Trim() == "")
                        {
                            sql = "update stock_track set quantity=quantity+'" + sql_text(pgrid.Rows[i].Cells[2].FormattedValue.ToString()) +
                            "'/sales_qty where item_name='" + sql_text(pgrid.Rows[i].Cells[0].FormattedValue.ToString()) + "'";
                        }
                        m_queries.Add(sql);
                    }
                }
                double diff = 0;
                double pre = 0, cur = 0;
                // Cash: each case first debits the old paid amount to reverse the old cash entry,
                // then credits the new paid amount; the case is chosen by comparing the new grand
                // cost with the new paid amount.
                if (payment_mode.Text == "Cash")
                {
                    // Both sides are parsed as doubles, so "100" and "100.00" count as equal; a
                    // blank value throws and the catch below reports it.
                    if (double.Parse(grand_lbl.Text) == double.Parse(purchase_value_tbx.Text))
                    {
                        // The reversing entry carries the old amount, the old recorder and the old
                        // receipt number.
                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") +
                            "','" + sql_text(get_amount(pid.ToString())) + "','DR','cash account debit for purchase edit','edited purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + sql_text(get_reference_no(pid.ToString())) + "')";
                        m_queries.Add(sql);
                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") +
                            "','" + sql_text(purchase_value_tbx.Text) + "','CR','Full payment for purchases','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(reference_no.Text) + "')";
                        m_queries.Add(sql);
                        pre = double.Parse(get_amount(pid.ToString()));
                        cur = double.Parse(purchase_value_tbx.Text);
                        diff = pre - cur;
                    }
                    else
                    if (double.Parse(grand_lbl.Text) > double.Parse(purchase_value_tbx.Text))
                    {
                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") +
                            "','" + sql_text(get_amount(pid.ToString())) + "','DR','cash alc debit for edited purchase','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + sql_text(get_reference_no(pid.ToString())) + "')";
                        m_queries.Add(sql);
                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") +
                            "','" + sql_text(purchase_value_tbx.Text) + "','CR','Part payment for purchases','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(reference_no.Text) + "')";
                        m_queries.Add(sql);
                        // The old unpaid balance is the old grand cost minus the old paid amount.
                        // Example: old grand 500 and paid 300 give 200, debited to the old
                        // supplier and taken off that supplier's balance.
                        double change = double.Parse(get_grand_cost(pid.ToString())) - double.Parse(get_amount(pid.ToString()));
                        if (change > 0)//create DR for creditors
                        {
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance-'" + change + "' where creditor_name='" + sql_text(get_supplier(pid.ToString())) + "'";
                            m_queries.Add(sql);
                        }
                        else if (change < 0)//create CR for creditors
                        {
                            change *= -1;
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance+'" + change + "' where creditor_name='" + sql_text(get_supplier(pid.ToString())) + "'";
                            m_queries.Add(sql);
                        }
                        // The new unpaid balance. Example: new grand 600 with 400 paid gives 200,
                        // credited to the chosen supplier and added to their balance.
                        double change2 = double.Parse(grand_lbl.Text) - double.Parse(purchase_value_tbx.Text);
                        sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(supplier_name.Text) +
                            "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','Purchase of goods on credit','purchases','" + sql_text(dbase.user_fname) + "','" + change2 + "')";
                        m_queries.Add(sql);
                        sql = "update creditors set account_balance=account_balance+'" + change2 + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        m_queries.Add(sql);
                        pre = double.Parse(get_amount(pid.ToString()));
                        cur = double.Parse(purchase_value_tbx.Text);
                        diff = pre - cur;
                    }
                    else
                    if (double.Parse(grand_lbl.Text) < double.Parse(purchase_value_tbx.Text))
                    {
                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") +
                            "','" + sql_text(get_amount(pid.ToString())) + "','DR','debit for edited purchase','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + sql_text(get_reference_no(pid.ToString())) + "')";
                        m_queries.Add(sql);
                        double change = double.Parse(get_grand_cost(pid.ToString())) - double.Parse(get_amount(pid.ToString()));
                        if (change > 0)
                        {
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance-'" + change + "' where creditor_name='" + sql_text(get_supplier(pid.ToString())) + "'";
                            m_queries.Add(sql);
                        }
                        else if (change < 0)
                        {
                            change *= -1;
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance+'" + change + "' where creditor_name='" + sql_text(get_supplier(pid.ToString())) + "'";
                            m_queries.Add(sql);
                        }

                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") +
                            "','" + sql_text(purchase_value_tbx.Text) + "','CR','Over payment for purchases','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(reference_no.Text) + "')";
                        m_queries.Add(sql);
                        // The excess paid. Example: 650 paid against a grand cost of 600 gives 50,
                        // debited and taken off the supplier's balance.
                        double change2 = double.Parse(purchase_value_tbx.Text) - double.Parse(grand_lbl.Text);
                        sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(supplier_name.Text) +
                            "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','Over payment for purchases','purchases','" + sql_text(dbase.user_fname) + "','" + change2 + "')";
                        m_queries.Add(sql);
                        sql = "update creditors set account_balance=account_balance-'" + change2 + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        m_queries.Add(sql);
                        pre = double.Parse(get_amount(pid.ToString()));
                        cur = double.Parse(purchase_value_tbx.Text);
                        diff = pre - cur;
                    }
                }
                else if (payment_mode.Text == "Cheque")
                {
                    if (double.Parse(purchase_value_tbx.Text) == double.Parse(grand_lbl.Text)) // full payment
                    {
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" +
                            sql_text(get_amount(pid.ToString())) + "','DR','" + sql_text(get_reference_no(pid.ToString())) + "','debit for edited purchase','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + sql_text(bank_name.Text) + "')";
                        m_queries.Add(sql);
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" +
                            sql_text(purchase_value_tbx.Text) + "','CR','" + sql_text(reference_no.Text) + "','Full payment for purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(bank_name.Text) + "')";
                        m_queries.Add(sql);
                        pre = double.Parse(get_amount(pid.ToString()));
                        cur = double.Parse(purchase_value_tbx.Text);
                        diff = pre - cur;
                    }
                    else
                    if (double.Parse(purchase_value_tbx.Text) < double.Parse(grand_lbl.Text)) //part payment
                    {
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" +
                            sql_text(get_amount(pid.ToString())) + "','DR','" + sql_text(get_reference_no(pid.ToString())) + "','edit for edited purchase','purchases','" + sql_text(get_recorded_by(pid.ToString())) +
                            "','" + sql_text(bank_name.Text) + "')";
                        m_queries.Add(sql);
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" +
                            sql_text(purchase_value_tbx.Text) + "','CR','" + sql_text(reference_no.Text) + "','Part payment for purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(bank_name.Text) + "')";
                        m_queries.Add(sql);

                        // Same old-balance rule as the cash part payment: old grand minus old
                        // paid, debited when positive and credited when negative.
                        double change = double.Parse(get_grand_cost(pid.ToString())) - double.Parse(get_amount(pid.ToString()));
                        if (change > 0)
                        {
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance-'" + change + "' where creditor_name='" + sql_text(get_supplier(pid.ToString())) + "'";
                            m_queries.Add(sql);
                        }
                        else if (change < 0)
                        {
                            change *= -1;
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance+'" + change + "' where creditor_name='" + sql_text(get_supplier(pid.ToString())) + "'";
                            m_queries.Add(sql);
                        }
                        pre = double.Parse(get_amount(pid.ToString()));
                        cur = double.Parse(purchase_value_tbx.Text);
                        diff = pre - cur;
                        // Grand minus paid; for example 600 and 400 give 200 added to the chosen
                        // supplier's balance.
                        double change2 = double.Parse(grand_lbl.Text) - double.Parse(purchase_value_tbx.Text);
                        sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values('" + sql_text(supplier_name.Text) +
                            "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','" + change2 + "','Purchases on credit','purchases','" + sql_text(dbase.user_fname) + "')";
                        m_queries.Add(sql);
                        sql = "update creditors set account_balance=account_balance+'" + change2 + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        m_queries.Add(sql);
                    }
                    else
                    if (double.Parse(purchase_value_tbx.Text) > double.Parse(grand_lbl.Text)) // over payment
                    {
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" +
                            sql_text(get_amount(pid.ToString())) + "','DR','" + sql_text(get_reference_no(pid.ToString())) + "','debit for edited purchase','purchases','" + sql_text(get_recorded_by(pid.ToString())) +
                            "','" + sql_text(bank_name.Text) + "')";
                        m_queries.Add(sql);
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name)values('" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','" +
                            sql_text(purchase_value_tbx.Text) + "','CR','" + sql_text(reference_no.Text) + "','Over payment for purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(bank_name.Text) + "')";
                        m_queries.Add(sql);
                        pre = double.Parse(get_amount(pid.ToString()));
                        cur = double.Parse(purchase_value_tbx.Text);
                        diff = pre - cur;
                        double change2 = double.Parse(purchase_value_tbx.Text) - double.Parse(grand_lbl.Text);
                        sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by)values('" + sql_text(supplier_name.Text) +
                            "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','" + change2 + "','Over payment for purchases','purchases','" + sql_text(dbase.user_fname) + "')";
                        m_queries.Add(sql);
                        // Unlike the other branches, the balance updates here name the supplier
                        // from the combo, while the book entries still name the stored supplier.
                        double change = double.Parse(get_grand_cost(pid.ToString())) - double.Parse(get_amount(pid.ToString()));
                        if (change > 0)
                        {
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance-'" + change + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                            m_queries.Add(sql);
                        }
                        else if (change < 0)
                        {
                            change *= -1;
                            sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                                "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','credit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + change + "')";
                            m_queries.Add(sql);
                            sql = "update creditors set account_balance=account_balance+'" + change + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                            m_queries.Add(sql);
                        }
                        sql = "update creditors set account_balance=account_balance-'" + change2 + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        m_queries.Add(sql);
                    }
                    sql = "update bank_info set account_balance=account_balance-'" + sql_text(get_amount(pid.ToString())) + "' where bank_name='" + sql_text(bank_name.Text) + "'";
                    m_queries.Add(sql);
                    sql = "update bank_info set account_balance=account_balance-'" + sql_text(purchase_value_tbx.Text) + "' where bank_name='" + sql_text(bank_name.Text) + "'";
                    m_queries.Add(sql);
                }
                else if (payment_mode.Text == "Credit") // Credit
                {
                    sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(get_supplier(pid.ToString())) +
                            "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','DR','debit for edited purchases','purchases','" + sql_text(get_recorded_by(pid.ToString())) + "','" + sql_text(get_grand_cost(pid.ToString())) + "')";
                    m_queries.Add(sql);
                    sql = "update creditors set account_balance=account_balance-'" + sql_text(get_grand_cost(pid.ToString())) + "' where creditor_name='" + sql_text(get_supplier(pid.ToString())) + "'";
                    m_queries.Add(sql);
                    //credit the new supplier account.                     
                    sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount)values('" + sql_text(supplier_name.Text) +
                              "','" + purchase_date.Value.Date.ToString("dd/MM/yyyy") + "','CR','Credit Purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(grand_lbl.Text) + "')";
                    m_queries.Add(sql);
                    sql = "update creditors set account_balance=account_balance+'" + sql_text(grand_lbl.Text) + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                    m_queries.Add(sql);

                }
                // rcd is reused to hold the queued statements as an array for general_trans2.
                rcd = m_queries.ToArray();
                // Only the returned flag decides the message. On success the labels and grid are
                // cleared, but the cache is not reloaded, so the get_* helpers keep returning the
                // values from before the save.
                if (db.general_trans2(rcd))
                {
                    dbase.msg("Purchases successfully edited", "Success", 1);
                    vat_lbl.Text = "0.00";
                    discount_lbl.Text = "0.00";
                    total_cost_lbl.Text = "0.00";
                    grand_lbl.Text = "0.00";
                    pgrid.Rows.Clear();
                    reference_no.Text = "";

                    purchase_value_tbx.Text = "0.00";
                }
                else
                {
                    dbase.msg("System could not edit purchases.", "Failure");
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the statements stops before anything is submitted,
                // because general_trans2 is called only at the end.
                dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "");
            }
        }
        /// <summary>
        /// Recomputes the form totals when focus leaves the discount amount field.
        /// </summary>
        private void discount_amt_Leave(object sender, EventArgs e)
        {
            display_total_cost();
        }
        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The Cancel button closes the form without saving.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Opens the creditor form modally; ShowDialog returns only after it closes, so the
        /// supplier list is reloaded once the new creditor can be in the table.
        /// </summary>
        private void add_supplier_btn_Click(object sender, EventArgs e)
        {
            add_creditor frm = new add_creditor();
            frm.ShowDialog();
            load_suppliers();
        }
        /// <summary>
        /// Opens the bank form modally, then reloads the bank list in the same way.
        /// </summary>
        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            add_bank frm = new add_bank();
            frm.ShowDialog();
            load_banks();
        }

        /// <summary>
        /// Builds the eight grid columns in a fixed order. Other methods address cells by index 0
        /// to 7, and Edit Cost addresses them by the names item_name, unit_cost_col, quantity_col,
        /// cost_col and netcost_col, so both the order and the names must stay. Only the unit cost
        /// column is left editable.
        /// </summary>
        public void load_grid()
        {
            // Clearing first lets this run again without duplicating the columns.
            if (pgrid.Columns.Count > 0)
                pgrid.Columns.Clear();
            DataGridViewComboBoxColumn col0 = new DataGridViewComboBoxColumn();
            // The item column binds to the Drugs view; a stored item missing from that list makes
            // the grid raise DataError, which pgrid_DataError absorbs.
            col0.DataSource = dset.Tables["Drugs"].DefaultView;
            col0.DisplayMember = "item_name";
            col0.ValueMember = "item_name";
            col0.HeaderText = "Drug Name";
            col0.Name = "item_name";
            col0.Width = 200;
            col0.ReadOnly = true;
            pgrid.Columns.Add(col0);

            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.HeaderText = "Unit Cost";
            col1.Width = 70;
            col1.Name = "unit_cost_col";
            pgrid.Columns.Add(col1);

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.HeaderText = "Quantity";
            col2.Width = 70;
            col2.ReadOnly = true;
            col2.Name = "quantity_col";
            pgrid.Columns.Add(col2);

            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.HeaderText = "Cost ";
            col3.Width = 120;
            col3.Name = "cost_col";
            col3.ReadOnly = true;
            pgrid.Columns.Add(col3);

            DataGridViewComboBoxColumn col4 = new DataGridViewComboBoxColumn();
            col4.HeaderText = "Disc. Type";
            col4.Width = 50;
            // The discount type offers the currency symbol from dbase.currency or "%"; set_costs
            // treats the currency symbol as a fixed amount and anything else as a percentage.
            col4.Items.Add(dbase.currency);
            col4.Items.Add("%");
            col4.ReadOnly = true;
            pgrid.Columns.Add(col4);

            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.HeaderText = "Disc. Value";
            col5.Width = 50;
            col5.ReadOnly = true;
            pgrid.Columns.Add(col5);

            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.HeaderText = "Net Cost ";
            col6.Width = 100;
            col6.Name = "netcost_col";
            col6.ReadOnly = true;
            pgrid.Columns.Add(col6);

            DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
            // The header shows the dd/MM/yyyy format that the ExpireDate column of the
            // PurchaseDetails query supplies.
            col7.HeaderText = "Expire Date (dd/mm/yyyy)";
            col7.Width = 95;
            col7.ReadOnly = true;
            pgrid.Columns.Add(col7);
        }
        /// <summary>
        /// Fills the controls and grid from the first cached purchase whose invoice number equals
        /// the combo text exactly, untrimmed, and lists its lines with all eight columns. Any
        /// exception shows a generic error and can leave the controls partly filled.
        /// </summary>
        private void invoice_no_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Builds the columns if none exist, so writing cells 0 to 7 below always has
                // somewhere to go.
                if (!(pgrid.Columns.Count > 0))
                    load_grid();
                pgrid.Rows.Clear();
                foreach (DataRow r in dset.Tables["Purchases"].Rows)
                {
                    if (r["invoice_no"].ToString() == invoice_no.Text)
                    {
                        supplier_name.Text = r["supplier_name"].ToString();
                        payment_mode.Text = r["payment_type"].ToString();
                        reference_no.Text = r["reference_no"].ToString();
                        purchase_date.Value = DateTime.Parse(r["purchase_date"].ToString());
                        // The paid-value box is set from the stored grand cost, not from
                        // amount_paid.
                        purchase_value_tbx.Text = r["grand_cost"].ToString();
                        bank_name.Text = r["bank_name"].ToString();
                        total_cost_lbl.Text = r["total_cost"].ToString();
                        vat_lbl.Text = r["vat"].ToString();
                        grand_lbl.Text = r["grand_cost"].ToString();
                        discount_lbl.Text = r["discount"].ToString();
                        // A VAT above 0 selects "Apply VAT", otherwise "Exempt VAT"; a blank or
                        // non-numeric VAT throws and ends in the generic error below.
                        if (double.Parse(vat_lbl.Text) > 0)
                            vat_option.Text = "Apply VAT";
                        else
                            vat_option.Text = "Exempt VAT";
                        // The batch number comes from the cached BatchNos rows for this invoice,
                        // or stays empty when there is none.
                        batch_no_tbx.Text = get_batch_no(invoice_no.Text.Trim());
                        foreach (DataRow x in dset.Tables["PurchaseDetails"].Rows)
                        {
                            // Lines are matched here by invoice number, whereas display_record
                            // matches them by purchase_id.
                            if (x["invoice_no"].ToString() == r["invoice_no"].ToString())
                            {
                                // Rows.Add inserts above the new-row placeholder, so the added row
                                // sits at Count - 2. Example: after Clear the count is 1; after
                                // Add it is 2 and the new row is at index 0.
                                pgrid.Rows.Add();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[0].Value = x["item_name"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[1].Value = x["unit_cost"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[2].Value = x["quantity"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[3].Value = x["cost"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[4].Value = x["disc_type"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[5].Value = x["disc_value"].ToString();
                                // A blank type or a zero value shows the currency symbol, so the
                                // discount type combo always holds one of its own items.
                                if ((x["disc_type"].ToString().Trim() == "") || (double.Parse(x["disc_value"].ToString()) == 0))
                                    pgrid.Rows[pgrid.Rows.Count - 2].Cells[4].Value = dbase.currency;
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[6].Value = x["net_cost"].ToString();
                                pgrid.Rows[pgrid.Rows.Count - 2].Cells[7].Value = x["ExpireDate"].ToString();
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception)
            {
                dbase.msg("Unexpected error occured; report to your Contoso Solutions representative for solution.", "Expected Error");
            }
        }

        /// <summary>
        /// Swaps the first two slash-separated parts of the text before its first space: "m/d/y
        /// time" becomes "d/m/y". With fewer than three parts the index fails inside the try, the
        /// message is shown and an empty string is returned; a null argument throws from the Split,
        /// outside the try.
        /// </summary>
        public string format_date_ddmmyyyy(String date_mmddyyyy)
        {
            String[] dts = date_mmddyyyy.Split(' ');
            String[] ds = dts[0].Split('/');
            try
            {
                return ds[1] + "/" + ds[0] + "/" + ds[2];
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "");
                return "";
            }
        }
        /// <summary>
        /// Enables the reference and bank inputs to suit the payment type. The payment combo is
        /// disabled in the designer, so this runs when code changes it: the Load handler selecting
        /// index 0 or an invoice selection setting its text.
        /// </summary>
        private void payment_mode_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Credit disables both the bank and the reference inputs.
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
        /// "Exempt VAT" only zeroes the VAT label; the grand cost keeps its previous text until
        /// display_total_cost next runs. "Apply VAT" recomputes all totals from the grid.
        /// </summary>
        private void vat_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vat_option.Text != "Apply VAT")
            {
                vat_lbl.Text = "0.00";
            }
            else
                display_total_cost();
        }
        /// <summary>
        /// Records the shown purchase as a new one under the next purchase id: validates the
        /// inputs, queues the header, each line with its stock increase and batch row, the id
        /// counter update and the payment entries, then submits them through
        /// general_trans_commands. OLE DB binds parameters by position, so every AddWithValue
        /// sequence must follow the placeholder order in its SQL.
        /// </summary>
        public void form_purchase_query(List<OleDbCommand> mqries)
        {
            try
            {
                if (payment_mode.Text == "Cheque")
                {
                    // Cheque requires a clean payment type, invoice number, bank and cheque number
                    // and a decimal amount; any other payment text skips these checks.
                    if (!(validator.isCleanString(payment_mode.Text) && validator.isCleanString(invoice_no.Text) && validator.isCleanString(bank_name.Text) && validator.isCleanString(reference_no.Text) && validator.isDecimal(purchase_value_tbx.Text)))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Text.Trim() == "Cash")
                {
                    // Cash requires the same checks without the bank.
                    if (!(validator.isCleanString(payment_mode.Text) && validator.isCleanString(invoice_no.Text) && validator.isCleanString(reference_no.Text) && validator.isDecimal(purchase_value_tbx.Text)))
                    {
                        dbase.msg("Make sure all required inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                else if (payment_mode.Text.Trim() == "Credit")
                {
                    // Credit checks only the payment type and the invoice number.
                    if (!(validator.isCleanString(payment_mode.Text) && validator.isCleanString(invoice_no.Text)))
                    {
                        dbase.msg("Make sure all inputs are of the right format.", "Invalid Operation", 2);
                        return;
                    }
                }
                // A blank batch number stops here, before any query is built.
                if (batch_no_tbx.Text.Trim() == "")
                {
                    dbase.msg("System does not accept empty Batch numbers.", "Invalid Batch '", 2);
                    return;
                }
                // Checks every line before queuing anything: unit cost and quantity must be
                // decimals, and the expiry date must parse once reordered.
                for (int n = 0; n < pgrid.Rows.Count - 1; n++)
                {
                    if (pgrid.Rows[n].Cells[0].FormattedValue.ToString().Trim() != "")
                    {
                        if (!validator.isDecimal(pgrid.Rows[n].Cells[1].FormattedValue.ToString()) || !validator.isDecimal(pgrid.Rows[n].Cells[2].FormattedValue.ToString()))
                        {
                            dbase.msg("Make sure values provided for quantity and cost are numeric for Row : " + (n + 1).ToString(), "Wrong Data Format", 2);
                            return;
                        }
                        String[] dt = pgrid.Rows[n].Cells[7].FormattedValue.ToString().Split('/');
                        // The dd/MM/yyyy text is rebuilt as yyyy/MM/dd and parsed only to check
                        // it. A bad date throws FormatException, caught below with its raw
                        // message; fewer than three parts throws an index error, which ends in the
                        // generic message instead.
                        DateTime.Parse((dt[2] + "/" + dt[1] + "/" + dt[0]));
                    }
                }

                dbase db = new dbase();
                String sql = "";
                System.Collections.ArrayList prev_qty = new System.Collections.ArrayList();
                sql = "select last_id from  last_purchase_id ";
                // The next id is the stored last id plus one; for example 57 gives 58. An empty
                // result or a non-number throws, and the generic message is shown.
                int pur_id = int.Parse(db.return_query_result(sql)[0].ToString());
                pur_id++;
                sql = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)" +
                    "values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";

                OleDbCommand foncmd = new OleDbCommand();
                foncmd.CommandText = sql;

                foncmd.Parameters.AddWithValue("@purchase_id", pur_id);
                // Dates are sent as yyyy/MM/dd text.
                foncmd.Parameters.AddWithValue("@purchase_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                foncmd.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                foncmd.Parameters.AddWithValue("@payment_type", payment_mode.Text);
                foncmd.Parameters.AddWithValue("@amount_paid", purchase_value_tbx.Text);
                foncmd.Parameters.AddWithValue("@reference_no", reference_no.Text);
                foncmd.Parameters.AddWithValue("@total_cost", total_cost_lbl.Text);
                foncmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                foncmd.Parameters.AddWithValue("@discount", discount_lbl.Text);
                foncmd.Parameters.AddWithValue("@vat", vat_lbl.Text);
                foncmd.Parameters.AddWithValue("@grand_cost", grand_lbl.Text);
                foncmd.Parameters.AddWithValue("@bank_name", bank_name.Text);
                // Every header written here is marked DR.
                foncmd.Parameters.AddWithValue("@cr_or_dr", "DR");
                foncmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                mqries.Add(foncmd);
                for (int n = 0; n < pgrid.Rows.Count - 1; n++)
                {
                    if (pgrid.Rows[n].Cells[0].FormattedValue.ToString() != "")
                    {
                        foncmd = new OleDbCommand();
                        sql = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)" +
                            "values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                        foncmd.CommandText = sql;
                        foncmd.Parameters.AddWithValue("@purchase_id", pur_id);
                        foncmd.Parameters.AddWithValue("@item_name", pgrid.Rows[n].Cells[0].FormattedValue.ToString());
                        foncmd.Parameters.AddWithValue("@unit_cost", pgrid.Rows[n].Cells[1].FormattedValue.ToString());
                        foncmd.Parameters.AddWithValue("@quantity", pgrid.Rows[n].Cells[2].FormattedValue.ToString());
                        foncmd.Parameters.AddWithValue("@cost", pgrid.Rows[n].Cells[3].FormattedValue.ToString());
                        foncmd.Parameters.AddWithValue("@disc_type", pgrid.Rows[n].Cells[4].FormattedValue.ToString());
                        // A blank discount value is stored as "0". The parameter created from the
                        // enum argument has its Value replaced straight away with the cell text or
                        // "0".
                        if (pgrid.Rows[n].Cells[5].EditedFormattedValue.ToString().Trim() != "")
                            foncmd.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = pgrid.Rows[n].Cells[5].EditedFormattedValue.ToString();
                        else
                            foncmd.Parameters.AddWithValue("@disc_value", SqlDbType.VarChar).Value = "0";
                        foncmd.Parameters.AddWithValue("@net_cost", pgrid.Rows[n].Cells[6].FormattedValue.ToString());
                        foncmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                        String[] dt = pgrid.Rows[n].Cells[7].FormattedValue.ToString().Split('/');
                        // Reorders the dd/MM/yyyy cell into yyyy/MM/dd; for example "d/m/y"
                        // becomes "y/m/d".
                        foncmd.Parameters.AddWithValue("@expire_date", (dt[2] + "/" + dt[1] + "/" + dt[0]));
                        mqries.Add(foncmd);
                        // Stock is raised by the line quantity divided by the item's sales_qty
                        // column.
                        sql = "update stock_track set quantity=quantity+'" + sql_text(pgrid.Rows[n].Cells[2].FormattedValue.ToString()) + "'/sales_qty where item_name='" + sql_text(pgrid.Rows[n].Cells[0].FormattedValue.ToString()) + "'";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);

                        // Each line also gets a stock_group_id row tying the item to the batch
                        // number from the batch box, the expiry date, the inflow date and the
                        // supplier.
                        sql = "insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)values(@item_name,@group_id,@expire_date,@inflow_date,@supplier_name,@invoice_no)";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        foncmd.Parameters.AddWithValue("@item_name", pgrid.Rows[n].Cells[0].FormattedValue.ToString());
                        foncmd.Parameters.AddWithValue("@group_id", batch_no_tbx.Text);
                        foncmd.Parameters.AddWithValue("@expire_date", (dt[2] + "/" + dt[1] + "/" + dt[0]));
                        foncmd.Parameters.AddWithValue("@inflow_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        foncmd.Parameters.AddWithValue("@supplier_name", supplier_name.Text);
                        foncmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                        mqries.Add(foncmd);
                    }
                }
                // The id counter update goes into the same batch, so the next call reads the id
                // used here only if this batch succeeds.
                sql = "update last_purchase_id set last_id=" + pur_id.ToString();
                foncmd = new OleDbCommand();
                foncmd.CommandText = sql;
                mqries.Add(foncmd);
                // Cash: the case is chosen by comparing grand cost with the paid amount; each case
                // credits the amount paid to cash_book with the invoice number.
                if (payment_mode.Text == "Cash")
                {
                    if (double.Parse(grand_lbl.Text) == double.Parse(purchase_value_tbx.Text)) // full payment
                    {
                        foncmd = new OleDbCommand();
                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                        foncmd.CommandText = sql;
                        foncmd.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        foncmd.Parameters.AddWithValue("@amount", purchase_value_tbx.Text);
                        foncmd.Parameters.AddWithValue("@CR_or_DR", "CR");
                        foncmd.Parameters.AddWithValue("@description", "Full payment for purchases");
                        foncmd.Parameters.AddWithValue("@account_involved", "purchases");
                        foncmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        foncmd.Parameters.AddWithValue("@receipt_no", reference_no.Text);
                        foncmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                        mqries.Add(foncmd);
                    }
                    else
                    if (double.Parse(grand_lbl.Text) > double.Parse(purchase_value_tbx.Text)) // part payment
                    {
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)values(@trans_date,@amount,@CR_or_DR,@description,@account_involved,@recorded_by,@receipt_no,@invoice_no)";
                        foncmd.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        foncmd.Parameters.AddWithValue("@amount", purchase_value_tbx.Text);
                        foncmd.Parameters.AddWithValue("@CR_or_DR", "CR");
                        foncmd.Parameters.AddWithValue("@description", "Part payment for purchases");
                        foncmd.Parameters.AddWithValue("@account_involved", "purchases");
                        foncmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        foncmd.Parameters.AddWithValue("@receipt_no", reference_no.Text);
                        foncmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                        mqries.Add(foncmd);
                        foncmd = new OleDbCommand();
                        double diffs = double.Parse(grand_lbl.Text) - double.Parse(purchase_value_tbx.Text);
                        foncmd.CommandText = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values(@creditor_name,@trans_date,@CR_or_DR,@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                        foncmd.Parameters.AddWithValue("@creditor_name", supplier_name.Text);
                        foncmd.Parameters.AddWithValue("@trans_date", purchase_date.Value.Date.ToString("yyyy/MM/dd"));
                        foncmd.Parameters.AddWithValue("@CR_or_DR", "CR");
                        foncmd.Parameters.AddWithValue("@description", "credit purchases");
                        foncmd.Parameters.AddWithValue("@account_involved", "purchases");
                        foncmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                        foncmd.Parameters.AddWithValue("@amount", diffs.ToString());
                        foncmd.Parameters.AddWithValue("@invoice_no", invoice_no.Text);
                        mqries.Add(foncmd);
                        sql = "update creditors set account_balance=account_balance+'" + diffs.ToString() + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                    }
                    else
                    if (double.Parse(grand_lbl.Text) < double.Parse(purchase_value_tbx.Text)) // over payment
                    {
                        sql = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,receipt_no,invoice_no)values('" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','" +
                            sql_text(purchase_value_tbx.Text) + "','CR','Over payment for purchases','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(reference_no.Text) + "','" + sql_text(invoice_no.Text) + "')";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);

                        double diffs = double.Parse(purchase_value_tbx.Text) - double.Parse(grand_lbl.Text);
                        sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values('" + sql_text(supplier_name.Text) +
                          "','" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','DR','Over payment for purchases','purchases','" + sql_text(dbase.user_fname) + "','" + diffs + "','" + sql_text(invoice_no.Text) + "')";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                        sql = "update creditors set account_balance=account_balance-'" + diffs + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                    }
                }
                else if (payment_mode.Text == "Cheque")
                {
                    if (double.Parse(purchase_value_tbx.Text) == double.Parse(grand_lbl.Text)) // full payment
                    {
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)values('" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','" +
                          sql_text(purchase_value_tbx.Text) + "','CR','" + sql_text(reference_no.Text) + "','Full payment for purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(bank_name.Text) + "','" + sql_text(invoice_no.Text) + "')";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);

                    }
                    else
                    if (double.Parse(purchase_value_tbx.Text) < double.Parse(grand_lbl.Text)) // part payment
                    {
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)values('" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','" +
                          sql_text(purchase_value_tbx.Text) + "','CR','" + sql_text(reference_no.Text) + "','Part payment for purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(bank_name.Text) + "','" + sql_text(invoice_no.Text) + "')";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                        // The unpaid rest is credited to the supplier and added to their balance,
                        // as in the cash part payment.
                        double diffs = double.Parse(grand_lbl.Text) - double.Parse(purchase_value_tbx.Text);
                        sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)values('" + sql_text(supplier_name.Text) +
                            "','" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','CR','" + diffs + "','Purchases on credit','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(invoice_no.Text) + "')";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                        sql = "update creditors set account_balance=account_balance+'" + diffs + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                    }
                    else
                    if (double.Parse(purchase_value_tbx.Text) > double.Parse(total_cost_lbl.Text)) // over payment
                    {
                        sql = "insert into bank_book(trans_date,amount,CR_or_DR,cheque_no,description,account_involved,recorded_by,bank_name,invoice_no)values('" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','" +
                          sql_text(purchase_value_tbx.Text) + "','CR','" + sql_text(reference_no.Text) + "','Over payment for purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(bank_name.Text) + "','" + sql_text(invoice_no.Text) + "')";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                        double diffs = double.Parse(purchase_value_tbx.Text) - double.Parse(grand_lbl.Text);
                        sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)values('" + sql_text(supplier_name.Text) +
                            "','" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','DR','" + diffs + "','Over payment for purchases','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(invoice_no.Text) + "')";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                        sql = "update creditors set account_balance=account_balance-'" + diffs + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        mqries.Add(foncmd);
                    }
                    sql = "update bank_info set account_balance=account_balance-'" + sql_text(purchase_value_tbx.Text) + "' where bank_name='" + sql_text(bank_name.Text) + "'";
                    foncmd = new OleDbCommand();
                    foncmd.CommandText = sql;
                    mqries.Add(foncmd);
                }
                else if (payment_mode.Text == "Credit")
                {
                    sql = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values('" + sql_text(supplier_name.Text) +
                     "','" + purchase_date.Value.Date.ToString("yyyy/MM/dd") + "','CR','Credit Purchases of goods','purchases','" + sql_text(dbase.user_fname) + "','" + sql_text(grand_lbl.Text) + "','" + sql_text(invoice_no.Text) + "')";
                    foncmd = new OleDbCommand();
                    foncmd.CommandText = sql;
                    mqries.Add(foncmd);
                    sql = "update creditors set account_balance=account_balance+'" + sql_text(grand_lbl.Text) + "' where creditor_name='" + sql_text(supplier_name.Text) + "'";
                    foncmd = new OleDbCommand();
                    foncmd.CommandText = sql;
                    mqries.Add(foncmd);

                }
                // On success the grid, reference and paid value are cleared and focus moves to the
                // supplier box; the cache is not reloaded here.
                if (db.general_trans_commands(mqries.ToArray()))
                {
                    dbase.msg("Purchases successfully edited.", "Success", 1);
                    pgrid.Rows.Clear();
                    reference_no.Text = "";
                    purchase_value_tbx.Text = "0.00";
                    supplier_name.Focus();
                }
                else
                    dbase.msg("System could not record purchases", "Failure");
            }
            catch (FormatException fx)
            {
                MessageBox.Show(fx.Message);
            }
            catch (Exception)
            {
                dbase.msg("Make sure all values entered are of the correct data types.", "Invalid Data Type Entered");
            }
        }
        /// <summary>
        /// Queues audit copies of the cached purchase whose invoice number equals the combo text:
        /// the header into edited_purchases with the current user as editor, and each of its lines
        /// into edited_purchase_details. Values come from the cache, so they are the pre-edit
        /// values even though the command is queued after the updates. When no purchase matches
        /// nothing is queued.
        /// </summary>
        public void create_audit_log_for_edited_purchase(List<OleDbCommand> mqries)
        {
            OleDbCommand cmd = new OleDbCommand();
            string sql = "insert into edited_purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no,edited_by)" +
                            "values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no,@edited_by)";
            cmd.CommandText = sql;
            foreach (DataRow r in dset.Tables["Purchases"].Rows)
            {
                if (r["invoice_no"].ToString() == invoice_no.Text)
                {
                    cmd.Parameters.AddWithValue("@purchase_id", r["purchase_id"].ToString());
                    cmd.Parameters.AddWithValue("@purchase_date", r["purchase_date"].ToString());
                    cmd.Parameters.AddWithValue("@supplier_name", r["supplier_name"].ToString());
                    cmd.Parameters.AddWithValue("@payment_type", r["payment_type"].ToString());
                    cmd.Parameters.AddWithValue("@amount_paid", r["amount_paid"].ToString());
                    cmd.Parameters.AddWithValue("@reference_no", r["reference_no"].ToString());
                    cmd.Parameters.AddWithValue("@total_cost", r["total_cost"].ToString());
                    cmd.Parameters.AddWithValue("@recorded_by", r["recorded_by"].ToString());
                    cmd.Parameters.AddWithValue("@discount", r["discount"].ToString());
                    cmd.Parameters.AddWithValue("@vat", r["vat"].ToString());
                    cmd.Parameters.AddWithValue("@grand_cost", r["grand_cost"].ToString());
                    cmd.Parameters.AddWithValue("@bank_name", r["bank_name"].ToString());
                    cmd.Parameters.AddWithValue("@cr_or_dr", r["cr_or_dr"].ToString());
                    cmd.Parameters.AddWithValue("@invoice_no", r["invoice_no"].ToString());
                    cmd.Parameters.AddWithValue("@edited_by", dbase.user_fname);
                    // The header command is queued as soon as its parameters are set; cmd is then
                    // replaced for each line so every line has its own parameter set.
                    mqries.Add(cmd);
                    foreach (DataRow d in dset.Tables["PurchaseDetails"].Rows)
                    {
                        if (d["invoice_no"].ToString() == r["invoice_no"].ToString())
                        {
                            cmd = new OleDbCommand();
                            sql = "insert into edited_purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)" +
                                "values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                            cmd.CommandText = sql;
                            cmd.Parameters.AddWithValue("@purchase_id", d["purchase_id"].ToString());
                            cmd.Parameters.AddWithValue("@item_name", d["item_name"]);
                            cmd.Parameters.AddWithValue("@unit_cost", d["unit_cost"].ToString());
                            cmd.Parameters.AddWithValue("@quantity", d["quantity"].ToString());
                            cmd.Parameters.AddWithValue("@cost", d["cost"].ToString());
                            cmd.Parameters.AddWithValue("@disc_type", d["disc_type"].ToString());
                            cmd.Parameters.AddWithValue("@disc_value", d["disc_value"].ToString());
                            cmd.Parameters.AddWithValue("@net_cost", d["net_cost"].ToString());
                            cmd.Parameters.AddWithValue("@invoice_no", d["invoice_no"].ToString());
                            // The expiry date is copied as the dd/MM/yyyy text from the ExpireDate
                            // alias, not as the stored column value.
                            cmd.Parameters.AddWithValue("@expire_date", d["ExpireDate"].ToString());
                            cmd.CommandText = sql;
                            mqries.Add(cmd);
                        }
                    }
                    // Only the first matching header and its lines are copied.
                    break;
                }
            }
        }
        /// <summary>
        /// Queues the audit copy and then reverses the invoice. It takes each item's quantity back
        /// out of stock, deletes the invoice's entries from the book for its payment type, and
        /// returns the paid amount to the bank or removes the grand cost from the supplier; a part or
        /// over payment's creditor entries are undone too.
        /// </summary>
        public void form_edit_query(List<OleDbCommand> mqries)
        {
            OleDbCommand cmd = new OleDbCommand();
            string sql = "insert into edited_purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no,edited_by)" +
                            "values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no,@edited_by)";
            cmd.CommandText = sql;
            // Only the first cached header whose invoice number equals the combo text is reversed.
            foreach (DataRow r in dset.Tables["Purchases"].Rows)
            {
                if (r["invoice_no"].ToString() == invoice_no.Text)
                {
                    cmd.Parameters.AddWithValue("@purchase_id", r["purchase_id"].ToString());
                    cmd.Parameters.AddWithValue("@purchase_date", r["purchase_date"].ToString());
                    cmd.Parameters.AddWithValue("@supplier_name", r["supplier_name"].ToString());
                    cmd.Parameters.AddWithValue("@payment_type", r["payment_type"].ToString());
                    cmd.Parameters.AddWithValue("@amount_paid", r["amount_paid"].ToString());
                    cmd.Parameters.AddWithValue("@reference_no", r["reference_no"].ToString());
                    cmd.Parameters.AddWithValue("@total_cost", r["total_cost"].ToString());
                    cmd.Parameters.AddWithValue("@recorded_by", r["recorded_by"].ToString());
                    cmd.Parameters.AddWithValue("@discount", r["discount"].ToString());
                    cmd.Parameters.AddWithValue("@vat", r["vat"].ToString());
                    cmd.Parameters.AddWithValue("@grand_cost", r["grand_cost"].ToString());
                    cmd.Parameters.AddWithValue("@bank_name", r["bank_name"].ToString());
                    cmd.Parameters.AddWithValue("@cr_or_dr", r["cr_or_dr"].ToString());
                    cmd.Parameters.AddWithValue("@invoice_no", r["invoice_no"].ToString());
                    cmd.Parameters.AddWithValue("@edited_by", dbase.user_fname);
                    mqries.Add(cmd);
                    foreach (DataRow d in dset.Tables["PurchaseDetails"].Rows)
                    {
                        if (d["invoice_no"].ToString() == r["invoice_no"].ToString())
                        {
                            cmd = new OleDbCommand();
                            sql = "insert into edited_purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)" +
                                "values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                            cmd.CommandText = sql;
                            cmd.Parameters.AddWithValue("@purchase_id", d["purchase_id"].ToString());
                            cmd.Parameters.AddWithValue("@item_name", d["item_name"]);
                            cmd.Parameters.AddWithValue("@unit_cost", d["unit_cost"].ToString());
                            cmd.Parameters.AddWithValue("@quantity", d["quantity"].ToString());
                            cmd.Parameters.AddWithValue("@cost", d["cost"].ToString());
                            cmd.Parameters.AddWithValue("@disc_type", d["disc_type"].ToString());
                            cmd.Parameters.AddWithValue("@disc_value", d["disc_value"].ToString());
                            cmd.Parameters.AddWithValue("@net_cost", d["net_cost"].ToString());
                            cmd.Parameters.AddWithValue("@invoice_no", d["invoice_no"].ToString());
                            cmd.Parameters.AddWithValue("@expire_date", d["ExpireDate"].ToString());
                            cmd.CommandText = sql;
                            mqries.Add(cmd);
                            // Each line's quantity, divided by the item's sales_qty, is taken back
                            // out of stock.
                            sql = "update stock_track set quantity=quantity-@qty/sales_qty where item_name=@itmName";
                            cmd = new OleDbCommand();
                            cmd.CommandText = sql;
                            cmd.Parameters.AddWithValue("@qty", d["quantity"].ToString());
                            cmd.Parameters.AddWithValue("@itmName", d["item_name"].ToString());
                            mqries.Add(cmd);
                        }
                    }
                    dbase db = new dbase();
                    // Payment types are compared in lower case, so "Cash" and "cash" take the same
                    // branch; any other type queues nothing beyond the audit copies and stock
                    // changes.
                    if (r["payment_type"].ToString().ToLower() == "cash")
                    {
                        sql = "delete from cash_book where invoice_no=@invNo";
                        cmd = new OleDbCommand();
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("@invNo", r["invoice_no"].ToString());
                        mqries.Add(cmd);
                        edit_purchases.reverse_creditor_entries(mqries, r);
                    }
                    else if (r["payment_type"].ToString().ToLower() == "cheque")
                    {
                        sql = "delete from bank_book where invoice_no=@invNo";
                        cmd = new OleDbCommand();
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("@invNo", r["invoice_no"].ToString());
                        mqries.Add(cmd);
                        // The paid amount goes back to the bank that the stored row names, not the
                        // bank shown in the combo.
                        sql = "update bank_info set account_balance=account_balance+@amt where bank_name=@bname";
                        cmd = new OleDbCommand();
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("@amt", r["amount_paid"].ToString());
                        cmd.Parameters.AddWithValue("@bname", r["bank_name"].ToString());
                        mqries.Add(cmd);
                        edit_purchases.reverse_creditor_entries(mqries, r);
                    }
                    else if (r["payment_type"].ToString().ToLower() == "credit")
                    {
                        sql = "delete from creditors_book where invoice_no=@invNo";
                        cmd = new OleDbCommand();
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("@invNo", r["invoice_no"].ToString());
                        mqries.Add(cmd);
                        // The whole stored grand cost is taken off the stored supplier's balance.
                        sql = "update creditors set account_balance=account_balance-@amt where creditor_name=@supName";
                        cmd = new OleDbCommand();
                        cmd.CommandText = sql;
                        cmd.Parameters.AddWithValue("@amt", r["grand_cost"].ToString());
                        cmd.Parameters.AddWithValue("@supName", r["supplier_name"].ToString());
                        mqries.Add(cmd);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// The Edit Cost button. It queues an update of the header totals, an update of each line's
        /// costs, the audit copy and a payment-book change for the payment type, submits all of
        /// them together and reloads the cached purchases on success. Any exception shows its
        /// message and stack trace, and nothing is submitted.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                List<OleDbCommand> mqries = new List<OleDbCommand>();
                OleDbCommand foncmd = new OleDbCommand();
                string sql = "";
                string invn = invoice_no.Text;
                // The label texts are parsed to doubles before the commands are built; a blank or
                // non-numeric label throws and nothing is submitted.
                sql = "update purchases set total_cost=@tc, discount=@dsc, vat=@vt, grand_cost=@gc where invoice_no=@invoiceNo";
                foncmd = new OleDbCommand();
                foncmd.CommandText = sql;
                foncmd.Parameters.AddWithValue("@tc", double.Parse(total_cost_lbl.Text));
                foncmd.Parameters.AddWithValue("@dsc", double.Parse(discount_lbl.Text));
                foncmd.Parameters.AddWithValue("@vt", double.Parse(vat_lbl.Text));
                foncmd.Parameters.AddWithValue("@gc", double.Parse(grand_lbl.Text));
                foncmd.Parameters.AddWithValue("@invoiceNo", invn);
                mqries.Add(foncmd);
                string drugname = "";
                // The new-row placeholder is visited too, but its empty item name skips it.
                foreach (DataGridViewRow row in pgrid.Rows)
                {
                    drugname = row.Cells["item_name"].EditedFormattedValue.ToString().Trim();
                    if (!drugname.Equals(""))
                    {
                        // Lines are matched by invoice, item and quantity. Quantity is read-only
                        // in the grid, so it still equals the stored value; two lines with the
                        // same item and quantity are both updated by each command, and the later
                        // row's values win.
                        sql = "update purchase_details set unit_cost=@uc, cost=@c, net_cost=@nc where invoice_no=@invn and item_name=@itm and quantity=@qty";
                        foncmd = new OleDbCommand();
                        foncmd.CommandText = sql;
                        foncmd.Parameters.AddWithValue("@uc", double.Parse(row.Cells["unit_cost_col"].EditedFormattedValue.ToString()));
                        foncmd.Parameters.AddWithValue("@c", double.Parse(row.Cells["cost_col"].EditedFormattedValue.ToString()));
                        foncmd.Parameters.AddWithValue("@nc", double.Parse(row.Cells["netcost_col"].EditedFormattedValue.ToString()));
                        foncmd.Parameters.AddWithValue("@invn", invn);
                        foncmd.Parameters.AddWithValue("@itm", row.Cells["item_name"].EditedFormattedValue.ToString());
                        foncmd.Parameters.AddWithValue("@qty", double.Parse(row.Cells["quantity_col"].EditedFormattedValue.ToString()));
                        mqries.Add(foncmd);
                    }
                }
                // The audit copy reads the cache, which still holds the pre-edit values because it
                // is reloaded only after the batch succeeds.
                create_audit_log_for_edited_purchase(mqries);
                string pay_mode = payment_mode.Text.ToLower().Trim();
                double previous_grand = getPreviousGrandCost(invn);
                // Example: a new grand of 450 after a previous 500 gives -50.
                double grand_diff = double.Parse(grand_lbl.Text) - previous_grand;
                if (pay_mode == "cash")
                {
                    // The cash entry for this invoice described as "Cash Purchases" gets the new
                    // grand cost as its amount; no cash balance is changed.
                    sql = "update cash_book set amount=@amt where invoice_no=@invNo and description=@desc";
                    foncmd = new OleDbCommand(sql);
                    foncmd.Parameters.AddWithValue("@amt", grand_lbl.Text);
                    foncmd.Parameters.AddWithValue("@invNo", invn);
                    foncmd.Parameters.AddWithValue("@desc", "Cash Purchases");
                    mqries.Add(foncmd);
                }
                else if (pay_mode == "cheque")
                {
                    // For a cheque the bank_book row is matched on the description "Cash
                    // Purchases" as well.
                    sql = "update bank_book set amount=@amt where invoice_no=@invNo and description=@desc";
                    foncmd = new OleDbCommand(sql);
                    foncmd.Parameters.AddWithValue("@amt", grand_lbl.Text);
                    foncmd.Parameters.AddWithValue("@invNo", invn);
                    foncmd.Parameters.AddWithValue("@desc", "Cash Purchases");
                    mqries.Add(foncmd);
                    // The bank balance falls by grand_diff; a diff of -50 therefore raises it by
                    // 50.
                    sql = "update bank_info set account_balance=account_balance-@amt where bank_name=@bname";
                    foncmd = new OleDbCommand();
                    foncmd.CommandText = sql;
                    foncmd.Parameters.AddWithValue("@amt", grand_diff);
                    foncmd.Parameters.AddWithValue("@bname", bank_name.Text.Trim());
                    mqries.Add(foncmd);
                }
                else if (pay_mode == "credit")
                {
                    // The creditors_book row described as "Credit Purchases" gets the new grand
                    // cost.
                    sql = "update creditors_book set amount=@amt where invoice_no=@invNo and description=@desc";
                    foncmd = new OleDbCommand(sql);
                    foncmd.Parameters.AddWithValue("@amt", grand_lbl.Text);
                    foncmd.Parameters.AddWithValue("@invNo", invn);
                    foncmd.Parameters.AddWithValue("@desc", "Credit Purchases");
                    mqries.Add(foncmd);
                    // The supplier's balance rises by grand_diff; -50 lowers it by 50.
                    sql = "update creditors set account_balance=account_balance+@amt where creditor_name=@cred_name";
                    foncmd = new OleDbCommand();
                    foncmd.CommandText = sql;
                    foncmd.Parameters.AddWithValue("@amt", grand_diff);
                    foncmd.Parameters.AddWithValue("@cred_name", supplier_name.Text.Trim());
                    mqries.Add(foncmd);
                }
                dbase db = new dbase();
                // After success the two purchase tables are reloaded, so the next
                // getPreviousGrandCost and audit copy see the saved values.
                if (db.general_trans_commands(mqries.ToArray()))
                {
                    dbase.msg("Cost of items purchased successfully edited.", "Success", 1);
                    pgrid.Rows.Clear();
                    reference_no.Text = "";
                    purchase_value_tbx.Text = "0.00";
                    sql = "select purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,bank_name,total_cost,recorded_by,VAT,discount,grand_cost,invoice_no,cr_or_dr from purchases";
                    db.moveData(sql, "Purchases", dset);
                    sql = "select purchase_id,item_name,quantity,unit_cost,cost,disc_type,disc_value,net_cost,invoice_no,FORMAT(expire_date, 'dd/MM/yyyy') as ExpireDate from purchase_details";
                    db.moveData(sql, "PurchaseDetails", dset);
                }
                else
                    dbase.msg("System could not reverse purchases; unexpected error occured.", "Failure");
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "");
                dbase.msg(ex.StackTrace, "");
            }
        }
        /// <summary>
        /// Recomputes one row: cost is unit cost times quantity, and net cost is cost minus the
        /// discount. Example: 5 times 20 gives 100; a "%" discount of 15 gives net 85, while a
        /// currency discount of 7 gives net 93. A row without an item shows a warning and changes
        /// nothing.
        /// </summary>
        public void set_costs(int row_id, int col_id)
        {
            double total = 0, net_cost = 0, disc = 0;
            String uc = "", q = "", drug_name = "", typ_col = "", val_col = "";
            drug_name = pgrid.Rows[row_id].Cells[0].EditedFormattedValue.ToString();
            uc = pgrid.Rows[row_id].Cells[1].EditedFormattedValue.ToString();
            q = pgrid.Rows[row_id].Cells[2].EditedFormattedValue.ToString();
            typ_col = pgrid.Rows[row_id].Cells[4].EditedFormattedValue.ToString();
            val_col = pgrid.Rows[row_id].Cells[5].EditedFormattedValue.ToString();
            if (drug_name.Trim() == "")
            {
                dbase.msg("Please select drug name before proceeding.", "Invalid Operation", 2);
                return;
            }
            else if (q.Trim() != "" && uc.Trim() != "")
            {
                total = double.Parse(uc) * double.Parse(q);
                // The discount applies only when both the type and the value are filled; otherwise
                // net equals cost.
                if ((val_col.Trim() != "") && (typ_col.Trim() != ""))
                {
                    if (typ_col == dbase.currency)
                        disc = double.Parse(val_col);
                    else
                        disc = (total * double.Parse(val_col)) / 100;
                }
                net_cost = total - disc;
                // Doubles, not strings, are written into the cells; display_total_cost later reads
                // their formatted text.
                pgrid.Rows[row_id].Cells[3].Value = total;
                pgrid.Rows[row_id].Cells[6].Value = net_cost;
            }
        }
        /// <summary>
        /// Handles the end of every cell edit: the row is recomputed first, because
        /// display_total_cost reads the cost and net cost that set_costs writes. Any failure is
        /// shown as a warning.
        /// </summary>
        private void pgrid_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                set_costs(e.RowIndex, e.ColumnIndex);
                display_total_cost();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 2);
            }
        }

        private void invoice_no_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            dbase.fixDuplicateDropDown(sender);
        }

        /// <summary>
        /// Handling DataError stops the grid from showing its own error dialog, for example when a
        /// stored item name is not in the Drugs list bound to column 0.
        /// </summary>
        private void pgrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                //do nothing here
            }
            catch (Exception)
            {
                //no implementation here
            }
        }
    }
}
