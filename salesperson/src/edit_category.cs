/*
 * Renames an item category. On Load, the distinct categories fill the combo. On Rename, the form
 * checks three things: the picked category is in the list, a new name is given, and no other
 * category matches it regardless of case. Both updates then go to dbase.general_trans_commands as
 * one batch. Only when that call returns true does the combo swap the old entry for the new name.
 */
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
    /// Renames an item category. Reports match items to categories by exact text, so the items
    /// of the old category take the new name in the same batch.
    /// </summary>
    public class edit_category : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox category_comb;
        private TextBox new_category_tbx;
        private Button save_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public edit_category()
        {
            InitializeComponent();
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void edit_category_Load(object sender, EventArgs e)
        {
            // A failed load is reported as a message, and the combo stays empty.
            try
            {
                dbase db = new dbase();
                ArrayList cdata = db.return_query_result("select distinct category from item_categories order by category");
                category_comb.Items.AddRange(cdata.ToArray());
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
            }
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Typed text that matches no list entry exactly is rejected, so only a loaded
                // category can be renamed.
                if (!category_comb.Items.Contains(category_comb.Text))
                {
                    dbase.msg("Select [Category] from the list to proceed.", "", 2);
                    return;
                }
                // The trimmed text is both the value checked below and the value stored.
                string newName = new_category_tbx.Text.Trim();
                if (newName == "")
                {
                    dbase.msg("Provide value for [New Name] to proceed.", "", 2);
                    return;
                }
                foreach (object cat in category_comb.Items)
                {
                    // The selected category itself is skipped, so a rename that only changes case
                    // passes. For example, "drinks" to "Drinks" is allowed, but "Drinks" is
                    // refused when "Snacks" is selected and "drinks" exists.
                    if (cat.ToString() != category_comb.Text && cat.ToString().Trim().ToLower() == newName.ToLower())
                    {
                        dbase.msg("Category provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                dbase db = new dbase();
                List<OleDbCommand> theOleSqlCommands = new List<OleDbCommand>();

                // The item_categories row goes first, and the stock_track items follow in the same
                // batch.
                OleDbCommand updcomm = new OleDbCommand();
                updcomm.CommandText = "update item_categories set category=@newcat where category=@oldcat";
                updcomm.Parameters.AddWithValue("@newcat", newName);
                updcomm.Parameters.AddWithValue("@oldcat", category_comb.Text);
                theOleSqlCommands.Add(updcomm);

                updcomm = new OleDbCommand();
                updcomm.CommandText = "update stock_track set category=@newcat where category=@oldcat";
                updcomm.Parameters.AddWithValue("@newcat", newName);
                updcomm.Parameters.AddWithValue("@oldcat", category_comb.Text);
                theOleSqlCommands.Add(updcomm);

                // The returned bool alone decides between the success and failure messages.
                if (db.general_trans_commands(theOleSqlCommands.ToArray()))
                {
                    dbase.msg("Category successfully renamed.", "", 1);
                    // The old entry is replaced in place rather than re-sorted. Setting Text keeps
                    // it selected, so the Contains check passes for a further rename without
                    // picking it again.
                    int idx = category_comb.Items.IndexOf(category_comb.Text);
                    category_comb.Items[idx] = newName;
                    category_comb.Text = newName;
                    new_category_tbx.Text = "";
                }
                else
                {
                    dbase.msg("System could not rename Category, unexpected error occured.", "", 0);
                }
            }
            catch (Exception s)
            {
                // Any exception, such as a database error, is shown as its message, and the combo
                // is left unchanged.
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
            this.label2 = new Label();
            this.category_comb = new ComboBox();
            this.new_category_tbx = new TextBox();
            this.save_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Category";

            this.category_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.category_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.category_comb.FormattingEnabled = true;
            this.category_comb.Location = new Point(22, 31);
            this.category_comb.Name = "category_comb";
            this.category_comb.Size = new Size(307, 21);
            this.category_comb.TabIndex = 1;

            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 61);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "New Name";

            this.new_category_tbx.Location = new Point(22, 76);
            this.new_category_tbx.Name = "new_category_tbx";
            this.new_category_tbx.Size = new Size(307, 20);
            this.new_category_tbx.TabIndex = 3;

            this.save_btn.Location = new Point(26, 113);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(101, 22);
            this.save_btn.TabIndex = 4;
            this.save_btn.Text = "Rename";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);

            this.cancel_btn.Location = new Point(228, 113);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(101, 22);
            this.cancel_btn.TabIndex = 5;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(362, 155);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.new_category_tbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.category_comb);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "edit_category";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit Item Category Form";
            this.Load += new EventHandler(this.edit_category_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
