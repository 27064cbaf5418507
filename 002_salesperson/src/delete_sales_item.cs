using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Deletes a sales item: its stock_track row with its unit cost, its barcodes and the group
    /// rows it belongs to, in one batch. Purchase and sales records keep its name.
    /// </summary>
    public class delete_sales_item : Form
    {
        private Label label1;
        private ComboBox item_name_comb;
        private Button delete_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public delete_sales_item()
        {
            InitializeComponent();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void delete_sales_item_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                ArrayList idata = db.return_query_result("select distinct item_name from stock_track order by item_name");
                item_name_comb.Items.AddRange(idata.ToArray());
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
            }
        }

        private void delete_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo box is editable, so typed text must match a listed name exactly.
                if (!item_name_comb.Items.Contains(item_name_comb.Text))
                {
                    dbase.msg("Select [Item Name] from the list to proceed.", "", 2);
                    return;
                }

                dbase db = new dbase();
                List<OleDbCommand> theOleSqlCommands = new List<OleDbCommand>();

                // Barcodes are keyed by item code, so they go before the item row that holds it.
                OleDbCommand delcomm = new OleDbCommand();
                delcomm.CommandText = "delete from barcodes where item_code in (select item_code from stock_track where item_name=@iname)";
                delcomm.Parameters.AddWithValue("@iname", item_name_comb.Text);
                theOleSqlCommands.Add(delcomm);

                delcomm = new OleDbCommand();
                delcomm.CommandText = "delete from stock_track where item_name=@iname";
                delcomm.Parameters.AddWithValue("@iname", item_name_comb.Text);
                theOleSqlCommands.Add(delcomm);

                delcomm = new OleDbCommand();
                delcomm.CommandText = "delete from item_unit_cost where item_name=@iname";
                delcomm.Parameters.AddWithValue("@iname", item_name_comb.Text);
                theOleSqlCommands.Add(delcomm);

                delcomm = new OleDbCommand();
                delcomm.CommandText = "delete from group_members where group_name=@gname or group_member=@gmember";
                delcomm.Parameters.AddWithValue("@gname", item_name_comb.Text);
                delcomm.Parameters.AddWithValue("@gmember", item_name_comb.Text);
                theOleSqlCommands.Add(delcomm);

                if (db.general_trans_commands(theOleSqlCommands.ToArray()))
                {
                    dbase.msg("Sales Item successfully deleted.", "", 1);
                    item_name_comb.Items.Remove(item_name_comb.Text);
                    item_name_comb.Text = "";
                }
                else
                {
                    dbase.msg("System could not delete Sales Item, unexpected error occured.", "", 0);
                }
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
            }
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
            this.item_name_comb = new ComboBox();
            this.delete_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new Point(151, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Item Name";

            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.FormattingEnabled = true;
            this.item_name_comb.Location = new Point(22, 31);
            this.item_name_comb.Name = "item_name_comb";
            this.item_name_comb.Size = new Size(307, 21);
            this.item_name_comb.TabIndex = 1;

            this.delete_btn.Location = new Point(26, 71);
            this.delete_btn.Name = "delete_btn";
            this.delete_btn.Size = new Size(101, 22);
            this.delete_btn.TabIndex = 2;
            this.delete_btn.Text = "Delete";
            this.delete_btn.UseVisualStyleBackColor = true;
            this.delete_btn.Click += new EventHandler(this.delete_btn_Click);

            this.cancel_btn.Location = new Point(228, 71);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(101, 22);
            this.cancel_btn.TabIndex = 3;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(362, 115);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.delete_btn);
            this.Controls.Add(this.item_name_comb);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "delete_sales_item";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Delete Sales Item Form";
            this.Load += new EventHandler(this.delete_sales_item_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
