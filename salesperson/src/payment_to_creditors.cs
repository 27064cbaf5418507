/*
 * Records a payment to one creditor and spreads it over that creditor's open invoices. The Load
 * handler caches unpaid invoices in dset and fills the creditor and bank lists. Picking a creditor
 * fills the grid's invoice combo column from that cache. Ending an edit in a row's invoice cell
 * copies that invoice's remark, due date, original amount and balance into the row and refreshes
 * the total. Save checks the input and allocates the amount to rows in grid order. It builds a
 * list of parameterised OleDb commands, hands the whole list to dbase.general_trans_commands in
 * one call, and on success reloads the cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace salesperson
{
    public partial class payment_to_creditors : Form
    {
        /// <summary>
        /// Cache of invoice rows read by the creditor and grid handlers and refilled after each
        /// saved payment, so it must be loaded before any creditor is selected.
        /// </summary>
        private DataSet dset = new DataSet();
        public payment_to_creditors()
        {
            InitializeComponent();

            dbase dt = new dbase(); string qry;
            qry = "select invoice_no,amount,date_received,due_date,creditor_name,remark,balance from creditors_invoice where cleared=0";
            dt.moveData(qry, "CreditorsInvoice",dset);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void payment_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cash disables the bank list and relabels the reference as a receipt number; Cheque
            // enables the bank list and relabels it as a cheque number; any other text leaves the
            // controls as they are.
            if (payment_mode.Text == "Cash")
            {
                amount.Enabled = true;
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

        public void load_invoices(string cred_name)
        {
        }

        public void load_banks()
        {
        }

        public void load_creditors()
        {
        }

        /// <summary>
        /// Compares the trimmed invoice-column text of every grid row except row_id with inv_no.
        /// Blank cells are compared too, so two rows with an empty invoice column count as a
        /// repeat.
        /// </summary>
        private bool is_invoice_unique(string inv_no, int row_id)
        {
            for (int x = 0; x < invoice_grid.Rows.Count; x++)
            {
                if ((invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString().Trim()==inv_no.Trim())&&(x!=row_id))
                {
                    return false;
                }
            }

            return true;
        }

        private void payment_to_creditors_Load(object sender, EventArgs e)
        {
            try
            {
                dbase dt = new dbase();
                // Only uncleared invoices with a positive balance are cached, ordered by creditor
                // and invoice number, which sets the order the combo column lists them in.
                string qry = "select * from creditors_invoice where cleared=0 and balance>0 order by creditor_name, invoice_no"; 
                dt.moveData(qry, "CreditorsInvoices", dset);

                // The cache must be filled first, because assigning DataSource selects the first
                // creditor and raises SelectedIndexChanged, which reads dset.
                qry = "select distinct creditor_name from creditors_invoice where cleared=0 and balance>0 order by creditor_name";
                this.creditor_name.DataSource = dt.return_query_result(qry);

                qry = "select distinct bank_name from bank_info order by bank_name";
                this.bank_name.DataSource = dt.return_query_result(qry);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Parsing first means a non-numeric amount throws before any other check and is
                // reported by the catch below.
                double amont_pd = 0; amont_pd = double.Parse(amount.Text);
                if (payment_mode.Text == "Cheque")
                {
                    if ((payment_mode.Text.Trim() == "") ||
                        (reference_no.Text.Trim() == "") ||
                        (bank_name.Text.Trim()==""))
                    {
                        dbase.msg("Provide correct values for all fields.", "Invalid Input", 2);
                        return;
                    }
                }
                else if (payment_mode.Text == "Cash")
                {
                    if ((payment_mode.Text.Trim() == "") ||
                        (reference_no.Text.Trim() == ""))
                    {
                        dbase.msg("Provide correct values for all required fields.", "Invalid Input", 2);
                        return;
                    }
                }
                else
                {
                    dbase.msg("Provide correct values for all required fields.", "Invalid Input", 2);
                    return;
                }

                // Stops the save before any command is built if the same invoice number appears in
                // two rows.
                for (int x = 0; x < invoice_grid.Rows.Count; x++)
                {
                    if (!is_invoice_unique(invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString(),x))
                    {
                        dbase.msg("Invoice number : "+ invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString() +
                            " has being repeated.", "Repeated Invoice", 2);
                        return;
                    }
                }

                
                string acc_inv=""; string sqry="";  OleDbCommand cmd;
                // Cash payments name the cash book as the other account in the creditors book;
                // cheque payments name the chosen bank.
                if (payment_mode.Text.Trim() == "Cash") acc_inv = "Cash Book"; else acc_inv = bank_name.Text;
                List<OleDbCommand> mqueries = new List<OleDbCommand>();
                dbase db = new dbase();
                string inv_nos = "";
                double amount_lf = double.Parse( amount.Text);
                double amount_fi = 0;

                
                // Walks the rows in order, taking as much of the amount left (amount_lf) as each
                // row needs. Example: paying 500 against balances 300 and 400 with original
                // amounts 400 and 600 gives 300 to the first row (500 > 300, leaving 200) and 200
                // to the second (200 <= 600, leaving 0).
                for (int x = 0; x < invoice_grid.Rows.Count; x++)
                {
                    // Rows with an empty invoice column, such as the grid's new-entry row, get no
                    // commands.
                    if (invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString().Trim() != "")
                    {
                        if (amount_lf > double.Parse(invoice_grid.Rows[x].Cells[4].EditedFormattedValue.ToString()))
                        {
                            amount_fi = double.Parse(invoice_grid.Rows[x].Cells[4].EditedFormattedValue.ToString());
                            amount_lf = amount_lf - amount_fi;
                        }
                        else if (amount_lf <= double.Parse(invoice_grid.Rows[x].Cells[3].EditedFormattedValue.ToString()))
                        {
                            amount_fi = amount_lf;
                            amount_lf = 0;
                        }

                        // inv_nos grows by one number per row, so each creditors_book entry stores
                        // every invoice number up to and including its own, e.g. "A1 " and then
                        // "A1 A2 ".
                        inv_nos += (invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString() + " ");

                        sqry = "insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount,description,account_involved," +
                                            "recorded_by,invoice_no)" +
                                            "values(@cr_name,@trn_dt,@cr_dr,@amt,@desc,@alc_inv,@rec_by,@inv_no)";
                        cmd = new OleDbCommand(); cmd.CommandText = sqry;
                        cmd.Parameters.AddWithValue("@cr_name", creditor_name.Text);
                        cmd.Parameters.AddWithValue("@trn_dt", payment_date.Value.Date.ToString("yyyy/MM/dd"));
                        cmd.Parameters.AddWithValue("@cr_dr", "DR");
                        cmd.Parameters.AddWithValue("@amt", amount_fi);
                        cmd.Parameters.AddWithValue("@desc", "Payment for Invoice No: "+
                            invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString());
                        cmd.Parameters.AddWithValue("@alc_inv", acc_inv);
                        cmd.Parameters.AddWithValue("@rec_by", dbase.user_fname);
                        cmd.Parameters.AddWithValue("@inv_no", inv_nos);
                        mqueries.Add(cmd);

                        // A row that receives less than its balance only has its balance reduced;
                        // a row that receives its whole balance is also marked cleared. In the
                        // example above, the first invoice is cleared and the second drops to 200.
                        if (amount_fi < double.Parse(invoice_grid.Rows[x].Cells[4].EditedFormattedValue.ToString()))
                            sqry = "update creditors_invoice set balance=balance-@amt_fi where invoice_no=@inv_no3";
                        else sqry = "update creditors_invoice set cleared=1, balance=balance-@amt_fi where invoice_no=@inv_no3";

                        cmd = new OleDbCommand(); cmd.CommandText = sqry;
                        cmd.Parameters.AddWithValue("@amt_fi", amount_fi);
                        cmd.Parameters.AddWithValue("@inv_no3", invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString().Trim());
                        mqueries.Add(cmd);
                    }
                }

                    // Deducts the full entered amount from the creditor's account, not the sum
                    // spread over the rows, so any amount left after the last row still reduces
                    // the account.
                    sqry = "update creditors set account_balance=account_balance-@amount where creditor_name=@creditor_nm";
                cmd = new OleDbCommand(); cmd.CommandText = sqry;
                cmd.Parameters.AddWithValue("@amount", amount.Text);
                cmd.Parameters.AddWithValue("@creditor_nm", creditor_name.Text);
                mqueries.Add(cmd);

                // The cash or bank book entry is a single line for the whole amount, listing all
                // the invoice numbers; a cheque also lowers the chosen bank's balance.
                if (payment_mode.Text == "Cash")
                {
                    sqry = "insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by," +
                                        "receipt_no,invoice_no)" +
                                        "values(@trn_dt2,@amt2,@cr_dr2,@desc2,@alc_inv2,@rec_by2,@recpt_no2,@inv_no2)";
                    cmd = new OleDbCommand(); cmd.CommandText = sqry;
                    cmd.Parameters.AddWithValue("@trn_dt2", payment_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amt2", amount.Text);
                    cmd.Parameters.AddWithValue("@cr_dr2", "CR");
                    cmd.Parameters.AddWithValue("@desc2", "Payment for Invoice(s) : "+inv_nos);
                    cmd.Parameters.AddWithValue("@alc_inv2", creditor_name.Text);
                    cmd.Parameters.AddWithValue("@rec_by2", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@recpt_no2", reference_no.Text);
                    cmd.Parameters.AddWithValue("@inv_no2", inv_nos);
                    mqueries.Add(cmd);
                }
                else if (payment_mode.Text == "Cheque")
                {
                    sqry = "insert into bank_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by," +
                                        "cheque_no,bank_name,invoice_no)" +
                                        "values(@trn_dt4,@amt4,@cr_dr4,@desc4,@alc_inv4,@rec_by4,@chq_no4,@bk_nm4,@inv_no4)";
                    cmd = new OleDbCommand(); cmd.CommandText = sqry;
                    cmd.Parameters.AddWithValue("@trn_dt4", payment_date.Value.Date.ToString("yyyy/MM/dd"));
                    cmd.Parameters.AddWithValue("@amt4", amount.Text);
                    cmd.Parameters.AddWithValue("@cr_dr4", "CR");
                    cmd.Parameters.AddWithValue("@desc4", "Payment for Invoice(s) : " + inv_nos);
                    cmd.Parameters.AddWithValue("@alc_inv4", creditor_name.Text);
                    cmd.Parameters.AddWithValue("@rec_by4", dbase.user_fname);
                    cmd.Parameters.AddWithValue("@chq_no4", reference_no.Text);
                    cmd.Parameters.AddWithValue("@bk_nm4", bank_name.Text);
                    cmd.Parameters.AddWithValue("@inv_no4", inv_nos);
                    mqueries.Add(cmd);

                    sqry = "update bank_info set account_balance=account_balance-@amt7 where bank_name=@bk_nm7";
                    cmd = new OleDbCommand(); cmd.CommandText = sqry;
                    cmd.Parameters.AddWithValue("@amt7", amount.Text);
                    cmd.Parameters.AddWithValue("@bk_nm7", bank_name.Text);
                    mqueries.Add(cmd);
                }

                // Every command built above goes to the database in this one call, and nothing is
                // written before it.
                if (db.general_trans_commands(mqueries.ToArray()))
                {
                    dbase.msg("Payment to creditor successfully recorded.", "Success", 1);
                    // Reloading the cache after a save drops the invoices that were cleared and
                    // shows the lowered balances.
                    sqry = "select * from creditors_invoice where cleared=0 and balance>0 order by creditor_name, invoice_no";
                    db.moveData(sqry, "CreditorsInvoices", dset);
                    reference_no.Text = ""; amount.Text = "0.00"; invoice_grid.Rows.Clear();
                }
                else  dbase.msg("System could not record payment.", "Failure", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }

        /// <summary>
        /// Does not run anything itself: it reads today's cash balance and appends to the caller's
        /// list an update for today's row or, if there is none, an insert for today. Example: no
        /// row for today, latest balance 1000, amount 250, so it queues an insert of 750. If the
        /// table has no rows at all, balc[0] throws.
        /// </summary>
        public void update_cash_balance(List<string> mqueries)
        {
            string  qry = ""; double bal = 0;
            dbase db = new dbase();

            // The date is written as a # literal in dd/MM/yyyy form; the same text is used again
            // in the update below.
            qry = "select distinct balance from cash_balance where bal_date=#" + (DateTime.Now.Date).ToString("dd/MM/yyyy") + "#";
            ArrayList balc = db.return_query_result(qry);
            
            if (balc.Count > 0)
            {
                bal = double.Parse(balc[0].ToString());
                bal = bal - double.Parse(amount.Text);
                qry = "update cash_balance set balance='" + bal.ToString() + "' where bal_date=#" + (DateTime.Now.Date).ToString("dd/MM/yyyy") + "#";
                mqueries.Add(qry);

            }
            else
            {
                // Uses the balance on the most recent date as the start for today's new row.
                qry = "select balance from cash_balance where bal_date=(select max(bal_date) from cash_balance)";
                balc.Clear();
                balc = db.return_query_result(qry);
                bal = bal + double.Parse(balc[0].ToString());
                bal = bal - double.Parse(amount.Text);

                qry = "insert into cash_balance(bal_date,balance)values('" + (DateTime.Now.Date).ToString("dd/MM/yyyy")
                    + "','" + bal.ToString() + "')";
                mqueries.Add(qry);
            }
        }

        /// <summary>
        /// Works the same way as update_cash_balance, but on bank_balance: it subtracts the entered
        /// amount and appends an update or an insert for today to the caller's list.
        /// </summary>
        public void update_bank_balance(List<string> mqueries)
        {
            string  qry = ""; double bal = 0;
            dbase db = new dbase();

            qry = "select distinct balance from bank_balance where bal_date=#" + (DateTime.Now.Date).ToString("dd/MM/yyyy") + "#";
            ArrayList balc = db.return_query_result(qry);

            if (balc.Count > 0)
            {
                bal = double.Parse(balc[0].ToString());
                bal = bal - double.Parse(amount.Text);
                qry = "update bank_balance set balance='" + bal.ToString() + "' where bal_date=#" + (DateTime.Now.Date).ToString("dd/MM/yyyy") + "#";
                mqueries.Add(qry);

            }
            else
            {
                qry = "select balance from bank_balance where bal_date=(select max(bal_date) from bank_balance)";
                balc.Clear();
                balc = db.return_query_result(qry);
                bal += double.Parse(balc[0].ToString());
                bal -= double.Parse(amount.Text);

                qry = "insert into bank_balance(bal_date,balance)values('" + (DateTime.Now.Date).ToString("dd/MM/yyyy")
                    + "','" + bal.ToString() + "')";
                mqueries.Add(qry);
            }
        }

        /// <summary>
        /// Sums the balance column over the rows that have an invoice number. Example: balances 300
        /// and 400 show "Invoice(s) Total  : 700". An empty balance cell makes double.Parse throw,
        /// and the caller's catch reports it.
        /// </summary>
        public void display_invoices_total()
        {
            double inv_tot = 0;

            for (int x=0; x < invoice_grid.Rows.Count; x++)
            {
                if (invoice_grid.Rows[x].Cells[0].EditedFormattedValue.ToString().Trim() != "")
                    inv_tot += double.Parse(invoice_grid.Rows[x].Cells[4].EditedFormattedValue.ToString());
            }

            grid_inv_tot_lbl.Text = "Invoice(s) Total  : " + inv_tot.ToString();
        }

        private void add_supplier_btn_Click(object sender, EventArgs e)
        {
            // Opens the add-creditor form modally; the creditor list on this form is not reloaded
            // afterwards.
            add_creditor add = new add_creditor();
            add.ShowDialog();
        }

        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            add_bank add = new add_bank();
            // ShowDialog blocks, so load_banks runs only after the add-bank form closes.
            add.ShowDialog();
            load_banks();
        }

        /// <summary>
        /// Searches the cached invoices for an exact, untrimmed match and fills row row_no from the
        /// first one found. If nothing matches, the row is left unchanged.
        /// </summary>
        public void display_invoice_info(string inv_no,int row_no)
        {
            try
            {
                foreach (DataRow row in dset.Tables["CreditorsInvoices"].Rows)
                {
                    if (row["invoice_no"].ToString() == inv_no)
                    {
                        invoice_grid.Rows[row_no].Cells[1].Value = row["remark"].ToString();
                        // Due dates are shown as dd/MM/yyyy whatever form the database returns
                        // them in.
                        invoice_grid.Rows[row_no].Cells[2].Value =
                            DateTime.Parse(row["due_date"].ToString()).Date.ToString("dd/MM/yyyy");
                        invoice_grid.Rows[row_no].Cells[3].Value = row["amount"].ToString();
                        invoice_grid.Rows[row_no].Cells[4].Value = row["balance"].ToString();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }

        private void invoice_no_comb_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void creditor_name_SelectedIndexChanged(object sender, EventArgs e)
        {
           try
            {
                // Column 0 is the combo column whose item list decides which invoice numbers can
                // be picked in every row.
                DataGridViewComboBoxColumn chilo = (DataGridViewComboBoxColumn)invoice_grid.Columns[0];
                chilo.Items.Clear();
                // Rows are cleared along with the item list so that no row keeps an invoice
                // belonging to the previously selected creditor.
                invoice_grid.Rows.Clear();
                grid_inv_tot_lbl.Text = "Invoice(s) Total  : 0";
                foreach (DataRow row in dset.Tables["CreditorsInvoices"].Rows)
                {
                    if (row["creditor_name"].ToString() == creditor_name.Text)
                    {
                        chilo.Items.Add(row["invoice_no"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Having any handler attached stops DataGridView from showing its default error dialog,
        /// for example when a combo cell's value is missing from the column's items; this one
        /// ignores every such error.
        /// </summary>
        private void invoice_grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void invoice_grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only an edit of the invoice column refreshes the row and the total.
                // EditedFormattedValue gives the text as the combo cell shows it.
                if (e.ColumnIndex == 0)
                {

                    display_invoice_info(invoice_grid.Rows[e.RowIndex].Cells[0].EditedFormattedValue.ToString(), 
                        e.RowIndex);
                    display_invoices_total();
                }

            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message);
            }
        }

  
    }
}
