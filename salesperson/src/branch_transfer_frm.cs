/*
 * Records a stock transfer to one branch as a single batch of commands. Load fills the branch list
 * and the item column, caches the unit costs of items and draws a transfer id. Cell edits fill in
 * unit costs and recompute line costs and the total. Saving checks the grid, then sends every
 * stock, transfer and debt command in one general_trans_commands call. The total label is both
 * what the user sees and the amount written as the branch's debt.
 */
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
    /// Sends stock to a branch, the mirror of receive_stock_from_branch_frm: stock_track falls,
    /// branch_stock rises (its row is inserted the first time), each line is kept in
    /// branch_transfer, and the branch (a customer with state 'branch') owes the value: a
    /// credit_info row under the transfer id, which branch_payment_frm collects, and a DR line in
    /// customers_book.
    /// </summary>
    public class branch_transfer_frm : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// The DropDownList style means Text is either an item from the list or empty.
        /// </summary>
        private ComboBox branch_name;
        private Button add_branch_btn;
        /// <summary>
        /// The box is read-only, so the id only ever comes from TransferOperations.getCode.
        /// </summary>
        private TextBox transfer_id_tbx;
        private DateTimePicker transfer_date;
        private DateTimePicker due_date;
        private DataGridView pgrid;
        private Label total_lbl;
        private Button save_btn;
        private Button close_btn;
        private IContainer components = null;

        /// <summary>
        /// The ItemsUnitCost table is filled once at Load and then only read by the cell-edit
        /// lookup, so costs changed elsewhere after the form opens are not seen.
        /// </summary>
        DataSet dset = new DataSet();

        public branch_transfer_frm()
        {
            InitializeComponent();
        }

        public void load_branches()
        {
            dbase db = new dbase();
            // The old binding is cleared before the freshly queried list is bound.
            branch_name.DataSource = null;
            branch_name.DataSource = db.return_query_result("select distinct branch_name from branches");
        }

        private void branch_transfer_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                load_branches();
                // The item column offers only names found in stock_track.
                ArrayList items = db.return_query_result("select distinct item_name from stock_track order by item_name");
                ((DataGridViewComboBoxColumn)pgrid.Columns["item_name_col"]).Items.AddRange(items.ToArray());
                db.moveData("select item_name,unit_cost from item_unit_cost", "ItemsUnitCost", dset);
                // The id is shown in advance. Save draws a new one only if this box has been
                // emptied.
                transfer_id_tbx.Text = TransferOperations.getCode(db, "Branch Transfer", "BTStock");
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_branch_btn_Click(object sender, EventArgs e)
        {
            add_branch_frm frm = new add_branch_frm();
            frm.ShowDialog();
            // The list is reloaded first so that a newly added branch can be selected. An empty
            // BranchName leaves the current choice as it is.
            load_branches();
            if (frm.BranchName != "")
                branch_name.Text = frm.BranchName;
        }

        /// <summary>
        /// Picking an item fills its cost from item_unit_cost; every edit recomputes the line cost
        /// (unit cost × quantity) and the total.
        /// </summary>
        private void pgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow row = pgrid.Rows[e.RowIndex];
                string item = row.Cells["item_name_col"].EditedFormattedValue.ToString();
                // The cost is looked up only when the item column was edited. Edits to any other
                // column just recompute the totals.
                if (e.ColumnIndex == pgrid.Columns["item_name_col"].Index)
                {
                    // This is a linear search where the first match wins. If an item has no row in
                    // item_unit_cost, its cost cell keeps whatever was typed.
                    foreach (DataRow dr in dset.Tables["ItemsUnitCost"].Rows)
                    {
                        if (dr["item_name"].ToString().Trim() == item.Trim())
                        {
                            row.Cells["unit_cost_col"].Value = dr["unit_cost"].ToString();
                            break;
                        }
                    }
                }
                show_total();
            }
            catch (Exception)
            {
                // double.Parse in show_total throws on non-numeric text. The message replaces the
                // update, so the total keeps its last value.
                dbase.msg("Make sure values provided for quantity and cost are numeric.", "Wrong Data Format", 2);
            }
        }

        private void show_total()
        {
            double total = 0;
            foreach (DataGridViewRow row in pgrid.Rows)
            {
                string ucost = row.Cells["unit_cost_col"].EditedFormattedValue.ToString().Trim();
                string qty = row.Cells["quantity_col"].EditedFormattedValue.ToString().Trim();
                // Rows with a blank cost or quantity, including the empty new row, add nothing.
                // For example, lines of 12.5×4 and 19.99×1 give cost cells of 50 and 19.99 and a
                // total of 69.99.
                if (ucost != "" && qty != "")
                {
                    double cost = double.Parse(ucost) * double.Parse(qty);
                    row.Cells["cost_col"].Value = cost;
                    total += cost;
                }
            }
            // The plain ToString shows 50 as "50", not "50.00". This text is what gets saved as
            // the debt amount.
            total_lbl.Text = Math.Round(total, 2).ToString();
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!branch_name.Items.Contains(branch_name.Text))
                {
                    dbase.msg("Select [Branch Name] from the list to proceed.", "Invalid Operation", 2);
                    return;
                }
                int lines = 0;
                // Count - 1 leaves out the grid's last row, which is the empty new-entry row.
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                {
                    // Lines with no item are skipped here and again when the commands are built,
                    // so they are neither validated nor counted.
                    if (pgrid.Rows[i].Cells["item_name_col"].EditedFormattedValue.ToString().Trim() == "") continue;
                    // The quantity must be numeric and above zero. The unit cost only has to pass
                    // validator.isDecimal. The row number in the message is 1-based.
                    if (!validator.isDecimal(pgrid.Rows[i].Cells["unit_cost_col"].EditedFormattedValue.ToString()) ||
                        !validator.isDecimal(pgrid.Rows[i].Cells["quantity_col"].EditedFormattedValue.ToString()) ||
                        double.Parse(pgrid.Rows[i].Cells["quantity_col"].EditedFormattedValue.ToString()) <= 0)
                    {
                        dbase.msg("Make sure values provided for quantity and cost are numeric for Row : " + (i + 1).ToString(), "Wrong Data Format", 2);
                        return;
                    }
                    lines++;
                }
                if (lines == 0)
                {
                    dbase.msg("Enter the items to transfer to proceed.", "Invalid Operation", 2);
                    return;
                }
                // The total is recomputed from the rows just validated, so total_lbl holds the
                // amount that the credit and book rows will carry.
                show_total();

                dbase db = new dbase();
                // After a successful save the id is emptied, so the next transfer draws a fresh
                // code here.
                if (transfer_id_tbx.Text.Trim() == "")
                    transfer_id_tbx.Text = TransferOperations.getCode(db, "Branch Transfer", "BTStock");
                string transferId = transfer_id_tbx.Text.Trim();
                string tdate = transfer_date.Value.Date.ToString("yyyy/MM/dd");

                // Items the branch already holds get an update, the others one insert.
                DataSet bset = new DataSet();
                // All of branch_stock is read and then filtered in memory down to the chosen
                // branch.
                db.moveData("select branch_name,item_name from branch_stock", "BranchStock", bset);
                List<string> held = new List<string>();
                foreach (DataRow dr in bset.Tables["BranchStock"].Rows)
                {
                    if (dr["branch_name"].ToString() == branch_name.Text)
                        held.Add(dr["item_name"].ToString());
                }

                List<OleDbCommand> comms = new List<OleDbCommand>();
                OleDbCommand cmd;
                for (int i = 0; i < pgrid.Rows.Count - 1; i++)
                {
                    string item = pgrid.Rows[i].Cells["item_name_col"].EditedFormattedValue.ToString();
                    if (item.Trim() == "") continue;
                    string qty = pgrid.Rows[i].Cells["quantity_col"].EditedFormattedValue.ToString();

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update stock_track set quantity=quantity-@qty where item_name=@iname";
                    // OleDb binds parameters by position, so each AddWithValue order must match
                    // the order of the placeholders in the SQL.
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@iname", item);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    if (held.Contains(item))
                    {
                        cmd.CommandText = "update branch_stock set quantity=quantity+@qty where branch_name=@bname and item_name=@iname";
                        cmd.Parameters.AddWithValue("@qty", qty);
                        cmd.Parameters.AddWithValue("@bname", branch_name.Text);
                        cmd.Parameters.AddWithValue("@iname", item);
                    }
                    else
                    {
                        cmd.CommandText = "insert into branch_stock(branch_name,item_name,quantity)values(@bname,@iname,@qty)";
                        cmd.Parameters.AddWithValue("@bname", branch_name.Text);
                        cmd.Parameters.AddWithValue("@iname", item);
                        cmd.Parameters.AddWithValue("@qty", qty);
                        // The item is recorded as held once it is inserted. A second grid line for
                        // the same item then becomes an update, so lines of 5 and 3 yield an
                        // insert of 5 followed by +3, giving 8.
                        held.Add(item);
                    }
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    // There is one branch_transfer row per grid line, and all of them share
                    // transferId.
                    cmd.CommandText = "insert into branch_transfer(transfer_id,branch_name,item_name,quantity,unit_cost,trans_date,recorded_by)" +
                        "values(@tid,@bname,@iname,@qty,@ucost,@tdate,@recby)";
                    cmd.Parameters.AddWithValue("@tid", transferId);
                    cmd.Parameters.AddWithValue("@bname", branch_name.Text);
                    cmd.Parameters.AddWithValue("@iname", item);
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@ucost", pgrid.Rows[i].Cells["unit_cost_col"].EditedFormattedValue.ToString());
                    cmd.Parameters.AddWithValue("@tdate", tdate);
                    cmd.Parameters.AddWithValue("@recby", dbase.user_fname);
                    comms.Add(cmd);
                }

                cmd = new OleDbCommand();
                // The credit starts with the initial credit and the balance equal to the total,
                // keyed by the transfer id in invoice_no. branch_payment_frm collects against that
                // key.
                cmd.CommandText = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(@cname,@inv,@amt,@due,@bal)";
                cmd.Parameters.AddWithValue("@cname", branch_name.Text);
                cmd.Parameters.AddWithValue("@inv", transferId);
                cmd.Parameters.AddWithValue("@amt", total_lbl.Text);
                cmd.Parameters.AddWithValue("@due", due_date.Value.Date.ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@bal", total_lbl.Text);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                // The customers_book row is a DR line posted to Sales with an empty agent, and it
                // also carries the transfer id as its invoice_no.
                cmd.CommandText = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount,invoice_no)" +
                    "values(@cname,@tdate,'DR',@desc,@acc,@recby,@agent,@amt,@inv)";
                cmd.Parameters.AddWithValue("@cname", branch_name.Text);
                cmd.Parameters.AddWithValue("@tdate", tdate);
                cmd.Parameters.AddWithValue("@desc", "Transfer to branch - credit");
                cmd.Parameters.AddWithValue("@acc", "Sales");
                cmd.Parameters.AddWithValue("@recby", dbase.user_fname);
                cmd.Parameters.AddWithValue("@agent", "");
                cmd.Parameters.AddWithValue("@amt", total_lbl.Text);
                cmd.Parameters.AddWithValue("@inv", transferId);
                comms.Add(cmd);

                // The form is cleared only when the batch reports success.
                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Stock successfully transferred to branch.", "Success", 1);
                    pgrid.Rows.Clear();
                    total_lbl.Text = "0.00";
                    transfer_id_tbx.Text = "";
                    return;
                }
                // On failure the grid and id stay as they are, so the user can try again.
                dbase.msg("System could not transfer stock to branch.", "Failure", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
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
        /// The four label and input pairs sit in two columns, chosen by i % 2, and two rows, chosen
        /// by i / 2. For Due Date (i = 3) the label lands at (342,46) and the input at (430,42).
        /// The cost column is read-only because show_total fills it. The due date starts 30 days
        /// ahead.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.branch_name = new ComboBox();
            this.add_branch_btn = new Button();
            this.transfer_id_tbx = new TextBox();
            this.transfer_date = new DateTimePicker();
            this.due_date = new DateTimePicker();
            this.pgrid = new DataGridView();
            this.total_lbl = new Label();
            this.save_btn = new Button();
            this.close_btn = new Button();
            ((ISupportInitialize)(this.pgrid)).BeginInit();
            this.SuspendLayout();

            Label[] labels = { label1, label2, label3, label4 };
            string[] texts = { "Branch Name:", "Transfer ID:", "Transfer Date:", "Due Date:" };
            Control[] inputs = { branch_name, transfer_id_tbx, transfer_date, due_date };
            string[] names = { "branch_name", "transfer_id_tbx", "transfer_date", "due_date" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(12 + (i % 2) * 330, 16 + (i / 2) * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(100 + (i % 2) * 330, 12 + (i / 2) * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(190, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.branch_name.DropDownStyle = ComboBoxStyle.DropDownList;
            this.transfer_id_tbx.ReadOnly = true;
            this.transfer_date.Format = DateTimePickerFormat.Short;
            this.due_date.Format = DateTimePickerFormat.Short;
            this.due_date.Value = DateTime.Now.Date.AddDays(30);
            // 
            // add_branch_btn
            // 
            this.add_branch_btn.Location = new Point(294, 11);
            this.add_branch_btn.Name = "add_branch_btn";
            this.add_branch_btn.Size = new Size(28, 22);
            this.add_branch_btn.TabIndex = 5;
            this.add_branch_btn.Text = "+";
            this.add_branch_btn.UseVisualStyleBackColor = true;
            this.add_branch_btn.Click += new EventHandler(this.add_branch_btn_Click);
            // 
            // pgrid
            // 
            DataGridViewComboBoxColumn itemCol = new DataGridViewComboBoxColumn();
            itemCol.Name = "item_name_col";
            itemCol.HeaderText = "Item Name";
            itemCol.Width = 250;
            itemCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.pgrid.Columns.Add(itemCol);
            string[] cols = { "unit_cost_col", "quantity_col", "cost_col" };
            string[] heads = { "Unit Cost", "Quantity", "Cost" };
            for (int i = 0; i < cols.Length; i++)
            {
                DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
                txtCol.Name = cols[i];
                txtCol.HeaderText = heads[i];
                txtCol.Width = 100;
                txtCol.ReadOnly = cols[i] == "cost_col";
                this.pgrid.Columns.Add(txtCol);
            }
            this.pgrid.BackgroundColor = Color.White;
            this.pgrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pgrid.Location = new Point(12, 76);
            this.pgrid.Name = "pgrid";
            this.pgrid.Size = new Size(610, 240);
            this.pgrid.TabIndex = 6;
            this.pgrid.CellEndEdit += new DataGridViewCellEventHandler(this.pgrid_CellEndEdit);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DodgerBlue;
            this.label5.Location = new Point(12, 330);
            this.label5.Name = "label5";
            this.label5.Text = "Total Value:";
            // 
            // total_lbl
            // 
            this.total_lbl.AutoSize = true;
            this.total_lbl.Location = new Point(100, 330);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Text = "0.00";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(372, 324);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(120, 28);
            this.save_btn.TabIndex = 7;
            this.save_btn.Text = "Transfer Stock";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(502, 324);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(120, 28);
            this.close_btn.TabIndex = 8;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // branch_transfer_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(634, 364);
            this.Controls.Add(this.add_branch_btn);
            this.Controls.Add(this.pgrid);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.total_lbl);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "branch_transfer_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Branch Transfer Form";
            this.Load += new EventHandler(this.branch_transfer_frm_Load);
            ((ISupportInitialize)(this.pgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
