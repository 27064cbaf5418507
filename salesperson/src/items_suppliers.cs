/*
 * Keeps a table of item and supplier pairs. On load, one combo is filled with distinct item names
 * from stock_track and the other with supplier-type creditor names, and load_pairs fills the
 * ItemsSuppliers table in dset that the grid shows. Add inserts the chosen pair unless the loaded
 * rows already hold it. Remove deletes the pair in the selected row. After each successful change
 * the pairs are reloaded, so the grid and the duplicate check follow the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Keeps the items_suppliers list: which supplier (a creditor of type 'supplier') supplies
    /// which item. A pair is added once and removed from the grid's selected row.
    /// </summary>
    public class items_suppliers : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox item_name_comb;
        private ComboBox supplier_name_comb;
        private Button add_btn;
        private Button remove_btn;
        private Button close_btn;
        private DataGridView pairs_grid;
        private IContainer components = null;

        /// <summary>
        /// Holds the ItemsSuppliers table. load_pairs creates and refills it, and add_btn_Click
        /// reads it for the duplicate check.
        /// </summary>
        DataSet dset = new DataSet();

        public items_suppliers()
        {
            InitializeComponent();
        }

        private void items_suppliers_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                item_name_comb.DataSource = db.return_query_result("select distinct item_name from stock_track order by item_name");
                supplier_name_comb.DataSource = db.return_query_result("select distinct creditor_name from creditors where creditor_type='supplier'");
                // This runs after both combos are filled. If an earlier query throws, the table is
                // never created, and a later Add fails on the missing table and shows that error.
                load_pairs();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void load_pairs()
        {
            dbase db = new dbase();
            // The existing table is emptied rather than replaced, so it stays the same object
            // bound to the grid and the refill starts from no rows.
            if (dset.Tables.Contains("ItemsSuppliers")) dset.Tables["ItemsSuppliers"].Clear();
            db.moveData("select item_name,supplier_name from items_suppliers order by item_name,supplier_name", "ItemsSuppliers", dset);
            pairs_grid.DataSource = dset.Tables["ItemsSuppliers"];
        }

        private void add_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both boxes are DropDownList, so Text is either a listed name or empty. It is
                // empty when a list came back with no entries.
                if (item_name_comb.Text.Trim() == "" || supplier_name_comb.Text.Trim() == "")
                {
                    dbase.msg("Select [Item Name] and [Supplier Name] to proceed.", "", 2);
                    return;
                }
                // The check uses the rows from the last load and compares exact, case-sensitive
                // text, so only a pair already shown in the grid is refused.
                foreach (DataRow dr in dset.Tables["ItemsSuppliers"].Rows)
                {
                    if (dr["item_name"].ToString() == item_name_comb.Text && dr["supplier_name"].ToString() == supplier_name_comb.Text)
                    {
                        dbase.msg("Supplier is already recorded for this item.", "", 2);
                        return;
                    }
                }

                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into items_suppliers(item_name,supplier_name)values(@iname,@sname)";
                cmd.Parameters.AddWithValue("@iname", item_name_comb.Text);
                cmd.Parameters.AddWithValue("@sname", supplier_name_comb.Text);
                // Only when general_trans_commands returns true is the grid reloaded. Otherwise
                // the failure message is shown and the grid stays as it was.
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Item Supplier successfully added.", "Success", 1);
                    load_pairs();
                    return;
                }
                dbase.msg("System could not add Item Supplier, unexpected error occured.", "", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void remove_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows.
                if (pairs_grid.CurrentRow == null)
                {
                    dbase.msg("Select the row to remove to proceed.", "", 2);
                    return;
                }
                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                // Matching on both columns removes every stored row with this exact pair and
                // leaves other pairs for the same item or supplier.
                cmd.CommandText = "delete from items_suppliers where item_name=@iname and supplier_name=@sname";
                // The cells can be looked up by name because the grid's columns are generated from
                // the table's item_name and supplier_name columns.
                cmd.Parameters.AddWithValue("@iname", pairs_grid.CurrentRow.Cells["item_name"].Value.ToString());
                cmd.Parameters.AddWithValue("@sname", pairs_grid.CurrentRow.Cells["supplier_name"].Value.ToString());
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Item Supplier successfully removed.", "Success", 1);
                    load_pairs();
                    return;
                }
                dbase.msg("System could not remove Item Supplier, unexpected error occured.", "", 0);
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.item_name_comb = new ComboBox();
            this.supplier_name_comb = new ComboBox();
            this.add_btn = new Button();
            this.remove_btn = new Button();
            this.close_btn = new Button();
            this.pairs_grid = new DataGridView();
            ((ISupportInitialize)(this.pairs_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Item Name:";
            // 
            // item_name_comb
            // 
            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.item_name_comb.Location = new Point(110, 12);
            this.item_name_comb.Name = "item_name_comb";
            this.item_name_comb.Size = new Size(250, 21);
            this.item_name_comb.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Text = "Supplier Name:";
            // 
            // supplier_name_comb
            // 
            this.supplier_name_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.supplier_name_comb.Location = new Point(110, 42);
            this.supplier_name_comb.Name = "supplier_name_comb";
            this.supplier_name_comb.Size = new Size(250, 21);
            this.supplier_name_comb.TabIndex = 1;
            // 
            // add_btn
            // 
            this.add_btn.Location = new Point(372, 40);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new Size(90, 25);
            this.add_btn.TabIndex = 2;
            this.add_btn.Text = "Add";
            this.add_btn.UseVisualStyleBackColor = true;
            this.add_btn.Click += new EventHandler(this.add_btn_Click);
            // 
            // pairs_grid
            // 
            this.pairs_grid.AllowUserToAddRows = false;
            this.pairs_grid.AllowUserToDeleteRows = false;
            this.pairs_grid.ReadOnly = true;
            this.pairs_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.pairs_grid.BackgroundColor = Color.White;
            this.pairs_grid.Location = new Point(12, 76);
            this.pairs_grid.Name = "pairs_grid";
            this.pairs_grid.Size = new Size(450, 220);
            this.pairs_grid.TabIndex = 3;
            // 
            // remove_btn
            // 
            this.remove_btn.Location = new Point(12, 306);
            this.remove_btn.Name = "remove_btn";
            this.remove_btn.Size = new Size(120, 25);
            this.remove_btn.TabIndex = 4;
            this.remove_btn.Text = "Remove Selected";
            this.remove_btn.UseVisualStyleBackColor = true;
            this.remove_btn.Click += new EventHandler(this.remove_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(372, 306);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(90, 25);
            this.close_btn.TabIndex = 5;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // items_suppliers
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(474, 343);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.item_name_comb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.supplier_name_comb);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.pairs_grid);
            this.Controls.Add(this.remove_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "items_suppliers";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Item Suppliers Form";
            this.Load += new EventHandler(this.items_suppliers_Load);
            ((ISupportInitialize)(this.pairs_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
