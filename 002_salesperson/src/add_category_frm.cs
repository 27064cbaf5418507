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
    /// Adds an item category; the item forms list item_categories and reports match items to it
    /// by this exact text.
    /// </summary>
    public class add_category_frm : Form
    {
        private Label label11;
        private Button add_category_btn;
        private TextBox category_tbx;
        private IContainer components = null;

        public add_category_frm()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_category_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase dBase = new dbase();
                dBase.moveData("select distinct category from item_categories", "Categories", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_category_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (category_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Category] to proceed.", "", 2);
                    return;
                }

                foreach (DataRow chk in dset.Tables["Categories"].Rows)
                {
                    if (chk["category"].ToString().Trim().ToLower() == category_tbx.Text.Trim().ToLower())
                    {
                        dbase.msg("Category provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                dbase dBase = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into item_categories(category)values(@cat)";
                cmd.Parameters.AddWithValue("@cat", category_tbx.Text.Trim());

                if (dBase.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Category successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Categories"].NewRow();
                    added["category"] = category_tbx.Text.Trim();
                    dset.Tables["Categories"].Rows.Add(added);
                    category_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Category to database; make sure data is in right format and try again.", "", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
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
            this.label11 = new Label();
            this.add_category_btn = new Button();
            this.category_tbx = new TextBox();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.White;
            this.label11.ForeColor = Color.DodgerBlue;
            this.label11.Location = new Point(42, 46);
            this.label11.Name = "label11";
            this.label11.Size = new Size(75, 13);
            this.label11.TabIndex = 114;
            this.label11.Text = "Category:";
            // 
            // add_category_btn
            // 
            this.add_category_btn.Location = new Point(258, 78);
            this.add_category_btn.Margin = new Padding(2);
            this.add_category_btn.Name = "add_category_btn";
            this.add_category_btn.Size = new Size(119, 28);
            this.add_category_btn.TabIndex = 139;
            this.add_category_btn.Text = "Add Category Now";
            this.add_category_btn.UseVisualStyleBackColor = true;
            this.add_category_btn.Click += new EventHandler(this.add_category_btn_Click);
            // 
            // category_tbx
            // 
            this.category_tbx.Location = new Point(130, 42);
            this.category_tbx.Name = "category_tbx";
            this.category_tbx.Size = new Size(248, 20);
            this.category_tbx.TabIndex = 140;
            // 
            // add_category_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.category_tbx);
            this.Controls.Add(this.add_category_btn);
            this.Controls.Add(this.label11);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "add_category_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Item Category Form";
            this.Load += new EventHandler(this.add_category_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
