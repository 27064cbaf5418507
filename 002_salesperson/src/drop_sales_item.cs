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
    /// Takes an item off sale without deleting it: its item_state leaves 'active', the only state
    /// the sell forms list. renew_sales_item is this form with renew set: it lists the items whose
    /// item_state is not 'active' and sets the chosen one to 'active'.
    /// </summary>
    public class drop_sales_item : Form
    {
        private Label label1;
        private ComboBox item_name_comb;
        private Button save_btn;
        private Button cancel_btn;
        private IContainer components = null;

        bool renew;

        public drop_sales_item() : this(false)
        {
        }

        protected drop_sales_item(bool renew)
        {
            this.renew = renew;
            InitializeComponent();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void drop_sales_item_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                ArrayList idata = db.return_query_result(renew
                    ? "select distinct item_name from stock_track where item_state<>'active' or item_state is null order by item_name"
                    : "select distinct item_name from stock_track where item_state='active' order by item_name");
                item_name_comb.Items.AddRange(idata.ToArray());
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
            }
        }

        protected void save_btn_Click(object sender, EventArgs e)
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

                OleDbCommand updcomm = new OleDbCommand();
                updcomm.CommandText = "update stock_track set item_state=@state where item_name=@iname";
                updcomm.Parameters.AddWithValue("@state", renew ? "active" : "inactive");
                updcomm.Parameters.AddWithValue("@iname", item_name_comb.Text);
                theOleSqlCommands.Add(updcomm);

                if (db.general_trans_commands(theOleSqlCommands.ToArray()))
                {
                    dbase.msg(renew ? "Sales Item successfully renewed." : "Sales Item successfully dropped.", "", 1);
                    item_name_comb.Items.Remove(item_name_comb.Text);
                    item_name_comb.Text = "";
                }
                else
                {
                    dbase.msg(renew ? "System could not renew Sales Item, unexpected error occured." : "System could not drop Sales Item, unexpected error occured.", "", 0);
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
            this.save_btn = new Button();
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

            this.save_btn.Location = new Point(26, 71);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(101, 22);
            this.save_btn.TabIndex = 2;
            this.save_btn.Text = renew ? "Renew" : "Drop";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);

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
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.item_name_comb);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = renew ? "Renew Sales Item Form" : "Drop Sales Item Form";
            this.Load += new EventHandler(this.drop_sales_item_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
