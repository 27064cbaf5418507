/*
 * Lists expired batches when the window loads and writes off the ticked ones. clear_btn_Click
 * reads each ticked grid row by column name and queues three commands for it. All commands run in
 * one transaction, and a success reloads the list. Quantities are capped per item, so the batches
 * written off in one run never take more than the stock shown.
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
    /// Lists the expired batches (stock_group_id rows with expire_date before today) of items in
    /// stock, and writes off the ticked ones. A batch's quantity is what its invoice bought of the
    /// item (purchase_details), but no more than the stock left. Writing off takes that quantity
    /// off stock_track and off the purchase_details line, so the stock reports (purchases less
    /// sales) agree with stock_track, and removes the batch row so it is not listed again.
    /// </summary>
    public class clear_expired_drugs_frm : Form
    {
        private DataGridView expired_grid;
        private Button clear_btn;
        private Button close_btn;
        private IContainer components = null;

        public clear_expired_drugs_frm()
        {
            InitializeComponent();
        }

        private void clear_expired_drugs_frm_Load(object sender, EventArgs e)
        {
            load_batches();
        }

        private void load_batches()
        {
            try
            {
                DataSet dset = new DataSet();
                dbase db = new dbase();
                // The date is an Access # literal. Expiry strictly before today, so a batch
                // expiring today is not listed. The join is on item_name only, so every batch of
                // an item shows the same stock_track quantity.
                string query = "select s.item_name,s.group_id,s.invoice_no,s.expire_date,t.quantity from stock_group_id s,stock_track t " +
                    "where s.item_name=t.item_name and t.quantity>0 and s.expire_date<#" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "# order by s.expire_date";
                db.moveData(query, "Expired", dset);
                // Sums the lines per invoice and item, so two lines of one item on an invoice
                // count as one batch quantity.
                db.moveData("select invoice_no,item_name,sum(quantity) as qty from purchase_details group by invoice_no,item_name", "BatchQty", dset);

                expired_grid.Rows.Clear();
                foreach (DataRow dr in dset.Tables["Expired"].Rows)
                {
                    // Stays 0 when the batch's invoice has no line for the item; such a batch
                    // writes off 0 and only loses its row.
                    double batchQty = 0;
                    foreach (DataRow q in dset.Tables["BatchQty"].Rows)
                    {
                        if (q["invoice_no"].ToString() == dr["invoice_no"].ToString() && q["item_name"].ToString() == dr["item_name"].ToString())
                        {
                            batchQty = double.Parse(q["qty"].ToString());
                            break;
                        }
                    }
                    // Values follow the column order set in InitializeComponent; the tick starts
                    // as false.
                    expired_grid.Rows.Add(false, dr["item_name"], dr["group_id"], dr["invoice_no"],
                        DateTime.Parse(dr["expire_date"].ToString()).ToString("dd/MM/yyyy"), batchQty, dr["quantity"]);
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void clear_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a tick still being edited, otherwise the last ticked box may still read
                // false.
                expired_grid.EndEdit();
                List<OleDbCommand> comms = new List<OleDbCommand>();
                // Stock left per item, lowered as each ticked batch of the item is written off.
                Dictionary<string, double> stockLeft = new Dictionary<string, double>();
                OleDbCommand cmd;

                foreach (DataGridViewRow row in expired_grid.Rows)
                {
                    // The cast holds because every row was added with a bool in this cell.
                    if (!(bool)row.Cells["clear_col"].Value) continue;

                    string item = row.Cells["item_name_col"].Value.ToString();
                    // The stock is read once, from the item's first ticked row; later batches use
                    // what remains.
                    if (!stockLeft.ContainsKey(item))
                        stockLeft[item] = double.Parse(row.Cells["in_stock_col"].Value.ToString());
                    // Example: stock 30, ticked batches of 20 and 25. The first writes off 20,
                    // leaving 10; the second writes off min(25, 10) = 10, leaving 0.
                    double qty = Math.Min(double.Parse(row.Cells["batch_qty_col"].Value.ToString()), stockLeft[item]);
                    stockLeft[item] -= qty;

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update stock_track set quantity=quantity-@qty where item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@iname", item);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update purchase_details set quantity=quantity-@qty where invoice_no=@inv and item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@inv", row.Cells["invoice_col"].Value.ToString());
                    cmd.Parameters.AddWithValue("@iname", item);
                    comms.Add(cmd);

                    cmd = new OleDbCommand();
                    // The batch row is matched by item and batch number, not by invoice.
                    cmd.CommandText = "delete from stock_group_id where item_name=@iname and group_id=@gid";
                    cmd.Parameters.AddWithValue("@iname", item);
                    cmd.Parameters.AddWithValue("@gid", row.Cells["batch_col"].Value.ToString());
                    comms.Add(cmd);
                }

                // No commands means no row was ticked.
                if (comms.Count == 0)
                {
                    dbase.msg("Tick the batches to clear to proceed.", "", 2);
                    return;
                }

                dbase db = new dbase();
                // All or nothing: on failure no table changes and the grid keeps its ticks.
                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Expired items successfully cleared.", "Success", 1);
                    // Reloading drops the cleared rows and refreshes the In Stock values.
                    load_batches();
                    return;
                }
                dbase.msg("System could not clear expired items, unexpected error occured.", "", 0);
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

        private void InitializeComponent()
        {
            this.expired_grid = new DataGridView();
            this.clear_btn = new Button();
            this.close_btn = new Button();
            ((ISupportInitialize)(this.expired_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // expired_grid
            // 
            DataGridViewCheckBoxColumn chkCol = new DataGridViewCheckBoxColumn();
            chkCol.Name = "clear_col";
            chkCol.HeaderText = "Clear";
            chkCol.Width = 45;
            this.expired_grid.Columns.Add(chkCol);
            string[] cols = { "item_name_col", "batch_col", "invoice_col", "expire_col", "batch_qty_col", "in_stock_col" };
            string[] heads = { "Item Name", "Batch #", "Invoice #", "Expire Date", "Batch Qty", "In Stock" };
            for (int i = 0; i < cols.Length; i++)
            {
                DataGridViewTextBoxColumn txtCol = new DataGridViewTextBoxColumn();
                txtCol.Name = cols[i];
                txtCol.HeaderText = heads[i];
                txtCol.ReadOnly = true;
                txtCol.Width = i == 0 ? 180 : 80;
                this.expired_grid.Columns.Add(txtCol);
            }
            this.expired_grid.AllowUserToAddRows = false;
            this.expired_grid.AllowUserToDeleteRows = false;
            this.expired_grid.BackgroundColor = Color.White;
            this.expired_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.expired_grid.Location = new Point(12, 12);
            this.expired_grid.Name = "expired_grid";
            this.expired_grid.Size = new Size(660, 300);
            this.expired_grid.TabIndex = 0;
            // 
            // clear_btn
            // 
            this.clear_btn.Location = new Point(12, 322);
            this.clear_btn.Name = "clear_btn";
            this.clear_btn.Size = new Size(140, 28);
            this.clear_btn.TabIndex = 1;
            this.clear_btn.Text = "Clear Ticked Batches";
            this.clear_btn.UseVisualStyleBackColor = true;
            this.clear_btn.Click += new EventHandler(this.clear_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(552, 322);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(120, 28);
            this.close_btn.TabIndex = 2;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // clear_expired_drugs_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 362);
            this.Controls.Add(this.expired_grid);
            this.Controls.Add(this.clear_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "clear_expired_drugs_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clear Expired Items Form";
            this.Load += new EventHandler(this.clear_expired_drugs_frm_Load);
            ((ISupportInitialize)(this.expired_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
