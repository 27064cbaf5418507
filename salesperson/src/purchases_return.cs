/*
 * Runs the return in three steps: Load caches invoices, their lines and stock in dset; picking an
 * invoice fills the grid with its lines and current stock; Save checks every typed quantity, then
 * has add_return build all inserts and updates into one list, which general_trans_commands runs
 * together. The virtual members, the protected controls and done_text let a derived form reuse
 * this flow with its own tables and texts. After a successful save the cache is reloaded and the
 * grid rebuilt, so later limits are checked against the reduced quantities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Returns goods of a purchase invoice to the supplier (return outwards). The header goes to
    /// purchase_returns as CR (it lowers what is owed the creditor), one line per item to
    /// purchase_returns_details. Stock falls, and so does the purchase_details line, so a second
    /// return is limited to what is left of it and the stock reports (purchases less sales)
    /// agree with stock_track. The money undoes what the purchase posted: a credit purchase
    /// lowers the creditor, its book and the invoice balance; a cash or cheque purchase brings the
    /// money back into the cash or bank book.
    /// sales_to_customer_returns is this form for a sales invoice: it gives its own invoices and
    /// lines (load_data, show_invoice), limit (over_limit) and postings (add_return).
    /// </summary>
    public class purchases_return : Form
    {
        private Label label1;
        protected Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox invoice_no_comb;
        protected Label party_lbl;
        private Label payment_type_lbl;
        private DateTimePicker return_date;
        protected TextBox reference_no;
        protected DataGridView rgrid;
        private Label total_lbl;
        protected Button save_btn;
        private Button close_btn;
        private IContainer components = null;

        /// <summary>
        /// Filled by load_data with the tables Invoices, Details and Stock; every lookup on the
        /// form reads this cache, not the database, so it is only as current as the last load.
        /// </summary>
        protected DataSet dset = new DataSet();
        /// <summary>
        /// Shown after a successful save; protected so a derived form can show its own wording.
        /// </summary>
        protected string done_text = "Goods successfully returned to supplier.";

        public purchases_return()
        {
            InitializeComponent();
        }

        /// <summary>Invoices: the invoices to pick from; Details: their lines.</summary>
        protected virtual void load_data()
        {
            dbase db = new dbase();
            // Empties each cached table before it is read again, including on the reload after a
            // save, so the cache holds one load's rows at a time.
            foreach (DataTable t in dset.Tables) t.Clear();
            // payment_type picks the money branch in add_return, and bank_name is read only for a
            // cheque purchase.
            db.moveData("select invoice_no,supplier_name,payment_type,bank_name from purchases order by invoice_no", "Invoices", dset);
            db.moveData("select invoice_no,item_name,unit_cost,quantity from purchase_details", "Details", dset);
            // A snapshot used only to fill the In Stock column, which over_limit checks.
            db.moveData("select item_name,quantity from stock_track", "Stock", dset);
        }

        /// <summary>
        /// Fills the invoice list once; a later save reloads the cache but does not rebuild this
        /// list.
        /// </summary>
        private void purchases_return_Load(object sender, EventArgs e)
        {
            try
            {
                load_data();
                foreach (DataRow dr in dset.Tables["Invoices"].Rows)
                    invoice_no_comb.Items.Add(dr["invoice_no"].ToString());
            }
            catch (Exception ex)
            {
                // On failure the error is shown and the form stays open with whatever was loaded.
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Linear search by the invoice number text; the first match wins, and null tells the
        /// callers no invoice is chosen.
        /// </summary>
        private DataRow find_invoice(string invoiceNo)
        {
            foreach (DataRow dr in dset.Tables["Invoices"].Rows)
            {
                if (dr["invoice_no"].ToString() == invoiceNo)
                    return dr;
            }
            return null;
        }

        /// <summary>
        /// Returns the first stock row with that name; an item missing from stock_track shows 0, so
        /// over_limit refuses any positive return of it (quantity 1 &gt; 0).
        /// </summary>
        private double stock_of(string itemName)
        {
            foreach (DataRow dr in dset.Tables["Stock"].Rows)
            {
                if (dr["item_name"].ToString() == itemName)
                    return double.Parse(dr["quantity"].ToString());
            }
            return 0;
        }

        /// <summary>The invoice's party and its lines in the grid.</summary>
        protected virtual void show_invoice(DataRow purchase)
        {
            party_lbl.Text = purchase["supplier_name"].ToString();
            // One grid row per Details line of the invoice, in column order; the quantity to
            // return and the value start empty for the user and show_total.
            foreach (DataRow dr in dset.Tables["Details"].Rows)
            {
                // Two lines of the same item become two rows, each showing the same stock figure.
                if (dr["invoice_no"].ToString() == purchase["invoice_no"].ToString())
                    rgrid.Rows.Add(dr["item_name"], dr["unit_cost"], dr["quantity"], stock_of(dr["item_name"].ToString()), "", "");
            }
        }

        /// <summary>
        /// Also called directly after a save to rebuild the grid from the reloaded cache.
        /// </summary>
        private void invoice_no_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared before the lookup, so an unknown invoice leaves an empty grid and a zero
            // total.
            rgrid.Rows.Clear();
            total_lbl.Text = "0.00";
            DataRow invoice = find_invoice(invoice_no_comb.Text);
            if (invoice == null) return;
            payment_type_lbl.Text = invoice["payment_type"].ToString();
            show_invoice(invoice);
        }

        /// <summary>
        /// Recomputes after each edited cell; a non-numeric quantity makes double.Parse throw, so
        /// rows before it already show their new value while the total label keeps its old text.
        /// </summary>
        private void rgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                show_total();
            }
            catch (Exception)
            {
                dbase.msg("Make sure values provided for quantity are numeric.", "Wrong Data Format", 2);
            }
        }

        /// <summary>
        /// Each row's value is return quantity times unit cost; rows with an empty quantity are
        /// skipped and keep their old value cell. Example: 3 × 12.50 = 37.5 and 2 × 4.25 = 8.5 give
        /// 46, shown as "46".
        /// </summary>
        private double show_total()
        {
            double total = 0;
            foreach (DataGridViewRow row in rgrid.Rows)
            {
                // EditedFormattedValue includes text still in an open cell editor, so a quantity
                // typed just before clicking Save is counted.
                string qty = row.Cells["return_qty_col"].EditedFormattedValue.ToString().Trim();
                if (qty == "") continue;
                double value = double.Parse(qty) * double.Parse(row.Cells["price_col"].Value.ToString());
                row.Cells["value_col"].Value = value;
                total += value;
            }
            // Only the total is rounded; each row's unrounded value stays in value_col and is
            // saved as that line's cost.
            total = Math.Round(total, 2);
            total_lbl.Text = total.ToString();
            return total;
        }

        /// <summary>What a row's return quantity may not exceed, said as the refusal; "" when it is within.</summary>
        protected virtual string over_limit(DataGridViewRow row, double qty)
        {
            // purchased_col holds what is left of the purchase line after earlier returns.
            // Example: purchased 10, in stock 6: 7 is refused, 6 passes.
            if (qty > double.Parse(row.Cells["purchased_col"].Value.ToString()) ||
                qty > double.Parse(row.Cells["in_stock_col"].Value.ToString()))
                return "Return quantity cannot exceed the quantity purchased or in stock";
            return "";
        }

        /// <summary>
        /// Every row is checked before any command is built, so one bad row stops the save with
        /// nothing written.
        /// </summary>
        protected void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow invoice = find_invoice(invoice_no_comb.Text);
                if (invoice == null)
                {
                    dbase.msg("Select [Invoice #] from the list to proceed.", "", 2);
                    return;
                }
                int lines = 0;
                for (int i = 0; i < rgrid.Rows.Count; i++)
                {
                    string qty = rgrid.Rows[i].Cells["return_qty_col"].EditedFormattedValue.ToString().Trim();
                    if (qty == "") continue;
                    // isDecimal guards the Parse calls; negatives are refused, while 0 passes but
                    // is not counted.
                    if (!validator.isDecimal(qty) || double.Parse(qty) < 0)
                    {
                        dbase.msg("Make sure value provided for return quantity is numeric for Row : " + (i + 1).ToString(), "Wrong Data Format", 2);
                        return;
                    }
                    string refused = over_limit(rgrid.Rows[i], double.Parse(qty));
                    if (refused != "")
                    {
                        dbase.msg(refused + " for Row : " + (i + 1).ToString(), "Invalid Operation", 2);
                        return;
                    }
                    if (double.Parse(qty) > 0) lines++;
                }
                // Every row empty or zero means there is nothing to return.
                if (lines == 0)
                {
                    dbase.msg("Enter the quantities to return to proceed.", "Invalid Operation", 2);
                    return;
                }

                dbase db = new dbase();
                List<OleDbCommand> comms = new List<OleDbCommand>();
                // show_total runs again here so the header total and the value cells read by
                // add_return match the quantities just checked; the date is stored as yyyy/MM/dd
                // text.
                add_return(db, comms, invoice, show_total().ToString(), return_date.Value.Date.ToString("yyyy/MM/dd"));

                // On success the cache reloads and the handler reruns so the grid shows the
                // reduced purchased and stock figures; on failure the inputs are kept for another
                // try.
                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg(done_text, "Success", 1);
                    load_data();
                    invoice_no_comb_SelectedIndexChanged(invoice_no_comb, EventArgs.Empty);
                    // The invoice and date stay selected; only the reference is cleared.
                    reference_no.Text = "";
                    return;
                }
                dbase.msg("System could not record returns.", "Failure", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>The commands of the return: its header, its lines and the money.</summary>
        protected virtual void add_return(dbase db, List<OleDbCommand> comms, DataRow purchase, string total, string rdate)
        {
            // Commands are added in order: header, then for each row its detail line, stock update
            // and purchase line update, then the money postings.
            string invoiceNo = purchase["invoice_no"].ToString();
            string supplier = purchase["supplier_name"].ToString();
            string paymentType = purchase["payment_type"].ToString();

            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into purchase_returns(supplier_name,return_date,cr_or_dr,reference_no,grand_returns,recorded_by,project_name)" +
                "values(@supplier_name,@return_date,'CR',@reference_no,@grand_returns,@recorded_by,@project_name)";
            cmd.Parameters.AddWithValue("@supplier_name", supplier);
            cmd.Parameters.AddWithValue("@return_date", rdate);
            // The header keeps the invoice number as its reference; the typed Receipt/Cheque #
            // goes only into the cash or bank posting.
            cmd.Parameters.AddWithValue("@reference_no", invoiceNo);
            cmd.Parameters.AddWithValue("@grand_returns", total);
            cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
            cmd.Parameters.AddWithValue("@project_name", "");
            comms.Add(cmd);

            foreach (DataGridViewRow row in rgrid.Rows)
            {
                string qty = row.Cells["return_qty_col"].EditedFormattedValue.ToString().Trim();
                // Zero rows are skipped here as they were left out of the line count in save.
                if (qty == "" || double.Parse(qty) == 0) continue;
                string item = row.Cells["item_name_col"].Value.ToString();

                cmd = new OleDbCommand();
                cmd.CommandText = "insert into purchase_returns_details(invoice_no,item_name,qty_returned,unit_cost,cost)values(@inv,@iname,@qty,@ucost,@cost)";
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                cmd.Parameters.AddWithValue("@iname", item);
                // Quantities go into the commands as the text typed, not as the parsed number.
                cmd.Parameters.AddWithValue("@qty", qty);
                cmd.Parameters.AddWithValue("@ucost", row.Cells["price_col"].Value.ToString());
                // value_col was just written by show_total in save, so it is that row's unrounded
                // value.
                cmd.Parameters.AddWithValue("@cost", row.Cells["value_col"].Value.ToString());
                comms.Add(cmd);

                cmd = new OleDbCommand();
                // Matched by item name only, so the stock row of that item falls whichever invoice
                // it came from.
                cmd.CommandText = "update stock_track set quantity=quantity-@qty where item_name=@iname";
                cmd.Parameters.AddWithValue("@qty", qty);
                cmd.Parameters.AddWithValue("@iname", item);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                cmd.CommandText = "update purchase_details set quantity=quantity-@qty where invoice_no=@inv and item_name=@iname";
                cmd.Parameters.AddWithValue("@qty", qty);
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                cmd.Parameters.AddWithValue("@iname", item);
                comms.Add(cmd);
            }

            // The branch is chosen on the payment_type text; any value other than Credit, Cash or
            // Cheque posts no money, only the goods and the header.
            if (paymentType == "Credit")
            {
                cmd = new OleDbCommand();
                // A DR in the creditors book lowers what is owed, matching the account_balance
                // decrease two commands below.
                cmd.CommandText = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)" +
                    "values(@creditor_name,@trans_date,'DR',@description,@account_involved,@recorded_by,@amount,@invoice_no)";
                cmd.Parameters.AddWithValue("@creditor_name", supplier);
                cmd.Parameters.AddWithValue("@trans_date", rdate);
                cmd.Parameters.AddWithValue("@description", "Return Outwards");
                cmd.Parameters.AddWithValue("@account_involved", "Return Outwards");
                cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                cmd.Parameters.AddWithValue("@amount", total);
                cmd.Parameters.AddWithValue("@invoice_no", invoiceNo);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                cmd.CommandText = "update creditors set account_balance=account_balance-@amt where creditor_name=@cred_name";
                cmd.Parameters.AddWithValue("@amt", total);
                cmd.Parameters.AddWithValue("@cred_name", supplier);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                // Example: balance 250 and a return of 40 leaves 210 and the invoice stays open; a
                // return of 250 leaves 0.
                cmd.CommandText = "update creditors_invoice set balance=balance-@amt where invoice_no=@inv";
                cmd.Parameters.AddWithValue("@amt", total);
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                comms.Add(cmd);

                // An invoice with nothing left to pay is cleared, as a full payment clears it.
                cmd = new OleDbCommand();
                cmd.CommandText = "update creditors_invoice set cleared=1 where invoice_no=@inv and balance<=0";
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                comms.Add(cmd);
            }
            else if (paymentType == "Cash")
                record_expenditure.post_cash(db, comms, rdate, total, "DR", "Return Outwards", "Return Outwards", reference_no.Text, "invoice_no", invoiceNo);
            else if (paymentType == "Cheque")
                record_expenditure.post_bank(db, comms, rdate, total, "DR", reference_no.Text, "Return Outwards", "Return Outwards", purchase["bank_name"].ToString(), "invoice_no", invoiceNo);
        }

        /// <summary>The grid's columns; the one named return_qty_col is the one to fill in.</summary>
        protected void set_columns(string[] cols, string[] heads)
        {
            // heads needs at least as many entries as cols; the base methods look cells up by
            // item_name_col, price_col, purchased_col, in_stock_col, return_qty_col and value_col.
            rgrid.Columns.Clear();
            for (int i = 0; i < cols.Length; i++)
            {
                DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
                txtCol.Name = cols[i];
                txtCol.HeaderText = heads[i];
                txtCol.Width = i == 0 ? 200 : 80;
                // Only the quantity to return is editable, so value_col changes only through
                // show_total.
                txtCol.ReadOnly = cols[i] != "return_qty_col";
                this.rgrid.Columns.Add(txtCol);
            }
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The loop lays out five label and input pairs, two per row: i % 2 picks the column and i
        /// / 2 the row, so i = 3 puts its label at (342, 46) and input at (440, 42). The form takes
        /// GetType().Name so a derived form gets its own name.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.invoice_no_comb = new ComboBox();
            this.party_lbl = new Label();
            this.payment_type_lbl = new Label();
            this.return_date = new DateTimePicker();
            this.reference_no = new TextBox();
            this.rgrid = new DataGridView();
            this.total_lbl = new Label();
            this.save_btn = new Button();
            this.close_btn = new Button();
            ((ISupportInitialize)(this.rgrid)).BeginInit();
            this.SuspendLayout();

            Label[] labels = { label1, label2, label3, label4, label5 };
            string[] texts = { "Invoice #:", "Supplier:", "Payment Type:", "Return Date:", "Receipt/Cheque #:" };
            Control[] inputs = { invoice_no_comb, party_lbl, payment_type_lbl, return_date, reference_no };
            string[] names = { "invoice_no_comb", "party_lbl", "payment_type_lbl", "return_date", "reference_no" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(12 + (i % 2) * 330, 16 + (i / 2) * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(110 + (i % 2) * 330, 12 + (i / 2) * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(200, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.invoice_no_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.invoice_no_comb.SelectedIndexChanged += new EventHandler(this.invoice_no_comb_SelectedIndexChanged);
            this.return_date.Format = DateTimePickerFormat.Short;
            // 
            // rgrid
            // 
            set_columns(new string[] { "item_name_col", "price_col", "purchased_col", "in_stock_col", "return_qty_col", "value_col" },
                new string[] { "Item Name", "Unit Cost", "Qty Purchased", "In Stock", "Qty To Return", "Value" });
            this.rgrid.AllowUserToAddRows = false;
            this.rgrid.AllowUserToDeleteRows = false;
            this.rgrid.BackgroundColor = Color.White;
            this.rgrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rgrid.Location = new Point(12, 106);
            this.rgrid.Name = "rgrid";
            this.rgrid.Size = new Size(640, 220);
            this.rgrid.TabIndex = 6;
            this.rgrid.CellEndEdit += new DataGridViewCellEventHandler(this.rgrid_CellEndEdit);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.DodgerBlue;
            this.label6.Location = new Point(12, 340);
            this.label6.Name = "label6";
            this.label6.Text = "Total Returns:";
            // 
            // total_lbl
            // 
            this.total_lbl.AutoSize = true;
            this.total_lbl.Location = new Point(110, 340);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Text = "0.00";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(402, 334);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(120, 28);
            this.save_btn.TabIndex = 7;
            this.save_btn.Text = "Return Goods";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(532, 334);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(120, 28);
            this.close_btn.TabIndex = 8;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // purchases_return
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 374);
            this.Controls.Add(this.rgrid);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.total_lbl);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Return Outwards Form";
            this.Load += new EventHandler(this.purchases_return_Load);
            ((ISupportInitialize)(this.rgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
