/*
 * Edits an item's unit cost by plugging this form's controls and queries into the pick_row_frm
 * base. The base constructor is given the cost table query and its dataset table name, and
 * list_sql supplies the item names from stock. The overrides supply the base with the name combo,
 * the lookup of an item's cost row, how that row is shown, input checking, the save command and
 * the after-save step. The save, close, selection and load handlers are inherited from the base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Keeps one item_unit_cost row per item (updated, or inserted when missing). The purchase
    /// forms read these costs when an item is picked in their grids.
    /// </summary>
    public class set_item_unit_cost_frm : pick_row_frm
    {
        private Label label1;
        private Label label2;
        private ComboBox item_name_comb;
        private TextBox unit_cost_tbx;
        private Button save_btn;
        private Button close_btn;

        public set_item_unit_cost_frm()
            : base("Item Name", "ItemsUnitCost", "item_name", "select item_name,unit_cost from item_unit_cost",
                "Item Unit Cost successfully set.", "System could not set Item Unit Cost, unexpected error occured.")
        {
            // Item names come from stock_track, so an item can be picked even when it has no cost
            // row yet.
            list_sql = "select distinct item_name from stock_track order by item_name";
            InitializeComponent();
        }

        protected override ComboBox names { get { return item_name_comb; } }

        /// <summary>
        /// The first row whose trimmed name matches, as the purchase forms take it.
        /// </summary>
        protected override DataRow find_row(string itemName)
        {
            foreach (DataRow dr in dset.Tables["ItemsUnitCost"].Rows)
            {
                // Both sides are trimmed, so a stored name with stray spaces still matches the
                // picked name.
                if (dr["item_name"].ToString().Trim() == itemName.Trim())
                    return dr;
            }
            return null;
        }

        protected override void show_row(DataRow dr)
        {
            // An item without a cost row shows an empty box, ready for a first cost.
            unit_cost_tbx.Text = dr == null ? "" : dr["unit_cost"].ToString();
        }

        protected override bool accept(DataRow dr)
        {
            // Only text that validator.isDecimal accepts gets through; otherwise the message is
            // shown and false is returned.
            if (!validator.isDecimal(unit_cost_tbx.Text))
            {
                dbase.msg("Make sure value provided for Unit Cost is numeric.", "Wrong Data Format", 2);
                return false;
            }
            return true;
        }

        /// <summary>The item's cost row is updated, or added when it has none.</summary>
        protected override void add_commands(List<OleDbCommand> comms, DataRow dr)
        {
            OleDbCommand cmd = new OleDbCommand();
            // dr is the row found for the picked item; null means no cost row exists yet, so one
            // is inserted.
            if (dr != null)
            {
                cmd.CommandText = "update item_unit_cost set unit_cost=@ucost where item_name=@name";
                cmd.Parameters.AddWithValue("@ucost", unit_cost_tbx.Text.Trim());
                // The update matches item_name exactly against the combo text, which is not
                // trimmed here.
                cmd.Parameters.AddWithValue("@name", item_name_comb.Text);
            }
            else
            {
                cmd.CommandText = "insert into item_unit_cost(item_name,unit_cost)values(@name,@ucost)";
                // Parameters are added in the insert's column order, because OleDb binds them by
                // position.
                cmd.Parameters.AddWithValue("@name", item_name_comb.Text);
                cmd.Parameters.AddWithValue("@ucost", unit_cost_tbx.Text.Trim());
            }
            comms.Add(cmd);
        }

        protected override void saved(dbase db, DataRow dr)
        {
            // Reloading makes an item inserted just now findable, so its next save becomes an
            // update.
            reload(db);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.item_name_comb = new ComboBox();
            this.unit_cost_tbx = new TextBox();
            this.save_btn = new Button();
            this.close_btn = new Button();
            this.SuspendLayout();

            Label[] labels = { label1, label2 };
            string[] texts = { "Item Name:", "Unit Cost:" };
            Control[] inputs = { item_name_comb, unit_cost_tbx };
            string[] names = { "item_name_comb", "unit_cost_tbx" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(22, 24 + i * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(160, 20 + i * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(248, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.SelectedIndexChanged += new EventHandler(this.names_SelectedIndexChanged);
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(160, 82);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 10;
            this.save_btn.Text = "Set Unit Cost";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(289, 82);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(119, 28);
            this.close_btn.TabIndex = 11;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // set_item_unit_cost_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 130);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "set_item_unit_cost_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Item Unit Cost Form";
            this.Load += new EventHandler(this.rows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
