/*
 * Builds a grid of opening-stock rows and hands it, with the computed total, to
 * purchase.processPurchase2 as one purchase. Load fills the item drop-down from stock_track and
 * caches every item's unit cost in dset. Ending an edit in the item column copies that item's
 * cached cost into the row, and every edit recalculates the total. Saving reads the batch number
 * before the call and compares it afterwards to learn whether the purchase was stored, and clears
 * the grid only then.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Enters opening stock through purchase.processPurchase2: one purchase from 'All Suppliers'
    /// with payment type 'None' (no book is posted), invoice 'B/F-' plus the new batch number.
    /// Rows are saved when their quantity is above zero; every row needs a numeric quantity.
    /// </summary>
    public class set_quantities : Form
    {
        private DataGridView pgrid;
        private Label label1;
        private Label total_lbl;
        private Button save_btn;
        private Button close_btn;
        private IContainer components = null;

        /// <summary>
        /// Holds the ItemsUnitCost table that Load fills and CellEndEdit searches.
        /// </summary>
        DataSet dset = new DataSet();

        public set_quantities()
        {
            InitializeComponent();
        }

        private void set_quantities_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                ArrayList items = db.return_query_result("select distinct item_name from stock_track order by item_name");
                ((DataGridViewComboBoxColumn)pgrid.Columns["item_name_col"]).Items.AddRange(items.ToArray());
                db.moveData("select item_name,unit_cost from item_unit_cost", "ItemsUnitCost", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void pgrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow row = pgrid.Rows[e.RowIndex];
                if (e.ColumnIndex == pgrid.Columns["item_name_col"].Index)
                {
                    foreach (DataRow dr in dset.Tables["ItemsUnitCost"].Rows)
                    {
                        // Compares trimmed names exactly; the first matching row wins, and with no
                        // match the unit cost already in the row stays.
                        if (dr["item_name"].ToString().Trim() == row.Cells["item_name_col"].EditedFormattedValue.ToString().Trim())
                        {
                            row.Cells["unit_cost_col"].Value = dr["unit_cost"].ToString();
                            break;
                        }
                    }
                }
                // Runs after an edit in any column, so a changed quantity or cost also updates the
                // total; a non-numeric value makes double.Parse throw and lands in the catch
                // below.
                show_total();
            }
            catch (Exception)
            {
                dbase.msg("Make sure values provided for quantity and cost are numeric.", "Wrong Data Format", 2);
            }
        }

        private double show_total()
        {
            double total = 0;
            foreach (DataGridViewRow row in pgrid.Rows)
            {
                string ucost = row.Cells["unit_cost_col"].EditedFormattedValue.ToString().Trim();
                string qty = row.Cells["qty_col"].EditedFormattedValue.ToString().Trim();
                // Rows with either cell empty, such as the blank new row, add nothing; for
                // example, cost 2.5 and quantity 4 add 10.
                if (ucost != "" && qty != "")
                    total += double.Parse(ucost) * double.Parse(qty);
            }
            total = Math.Round(total, 2);
            // ToString uses no fixed decimals, so 12.5 shows as "12.5" and 12 as "12", unlike the
            // initial "0.00".
            total_lbl.Text = total.ToString();
            return total;
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Recomputing here parses every row again, so a non-numeric cell stops the save
                // before any batch number is read.
                string total = show_total().ToString();
                dbase db = new dbase();
                // Held in one variable so the invoice number, the batch arguments and the check
                // below all use the same value.
                string batchNo = purchase.get_batchNo(db);
                purchase.processPurchase2("None", "B/F-" + batchNo, "", "B/F", total, batchNo, pgrid,
                    DateTime.Now.Date.ToString("yyyy/MM/dd"), "All Suppliers", total, "0", "0", total, batchNo);
                // processPurchase2 advances the batch code only when it saves.
                if (purchase.get_batchNo(db) != batchNo)
                {
                    // When the batch code has not moved, the rows stay so the user can correct
                    // them and retry.
                    pgrid.Rows.Clear();
                    total_lbl.Text = "0.00";
                }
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
            this.pgrid = new DataGridView();
            this.label1 = new Label();
            this.total_lbl = new Label();
            this.save_btn = new Button();
            this.close_btn = new Button();
            ((ISupportInitialize)(this.pgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pgrid: processPurchase2 reads the columns item_name_col, unit_cost_col and qty_col.
            // 
            DataGridViewComboBoxColumn itemCol = new DataGridViewComboBoxColumn();
            itemCol.Name = "item_name_col";
            itemCol.HeaderText = "Item Name";
            itemCol.Width = 250;
            itemCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            this.pgrid.Columns.Add(itemCol);
            DataGridViewTextBoxColumn costCol = new DataGridViewTextBoxColumn();
            costCol.Name = "unit_cost_col";
            costCol.HeaderText = "Unit Cost";
            costCol.Width = 100;
            this.pgrid.Columns.Add(costCol);
            DataGridViewTextBoxColumn qtyCol = new DataGridViewTextBoxColumn();
            qtyCol.Name = "qty_col";
            qtyCol.HeaderText = "Quantity";
            qtyCol.Width = 100;
            this.pgrid.Columns.Add(qtyCol);
            this.pgrid.BackgroundColor = Color.White;
            this.pgrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pgrid.Location = new Point(12, 12);
            this.pgrid.Name = "pgrid";
            this.pgrid.Size = new Size(500, 260);
            this.pgrid.TabIndex = 0;
            this.pgrid.CellEndEdit += new DataGridViewCellEventHandler(this.pgrid_CellEndEdit);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(12, 288);
            this.label1.Name = "label1";
            this.label1.Text = "Total Cost:";
            // 
            // total_lbl
            // 
            this.total_lbl.AutoSize = true;
            this.total_lbl.Location = new Point(80, 288);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Text = "0.00";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(262, 282);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(120, 28);
            this.save_btn.TabIndex = 1;
            this.save_btn.Text = "Set Quantities";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(392, 282);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(120, 28);
            this.close_btn.TabIndex = 2;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // set_quantities
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(524, 322);
            this.Controls.Add(this.pgrid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.total_lbl);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "set_quantities";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Starting Quantities Form";
            this.Load += new EventHandler(this.set_quantities_Load);
            ((ISupportInitialize)(this.pgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
