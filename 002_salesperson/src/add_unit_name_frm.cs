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
    /// Adds a unit name; the item forms list item_units for stock_track.unit_name.
    /// </summary>
    public class add_unit_name_frm : Form
    {
        private Label label11;
        private Button add_unit_btn;
        private TextBox unit_name_tbx;
        private IContainer components = null;

        public add_unit_name_frm()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_unit_name_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase dBase = new dbase();
                dBase.moveData("select distinct unit_name from item_units", "Units", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_unit_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (unit_name_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Unit Name] to proceed.", "", 2);
                    return;
                }

                foreach (DataRow chk in dset.Tables["Units"].Rows)
                {
                    if (chk["unit_name"].ToString().Trim().ToLower() == unit_name_tbx.Text.Trim().ToLower())
                    {
                        dbase.msg("Unit Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                dbase dBase = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into item_units(unit_name)values(@unit)";
                cmd.Parameters.AddWithValue("@unit", unit_name_tbx.Text.Trim());

                if (dBase.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Unit Name successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Units"].NewRow();
                    added["unit_name"] = unit_name_tbx.Text.Trim();
                    dset.Tables["Units"].Rows.Add(added);
                    unit_name_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Unit Name to database; make sure data is in right format and try again.", "", 0);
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
            this.add_unit_btn = new Button();
            this.unit_name_tbx = new TextBox();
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
            this.label11.Text = "Unit Name:";
            // 
            // add_unit_btn
            // 
            this.add_unit_btn.Location = new Point(258, 78);
            this.add_unit_btn.Margin = new Padding(2);
            this.add_unit_btn.Name = "add_unit_btn";
            this.add_unit_btn.Size = new Size(119, 28);
            this.add_unit_btn.TabIndex = 139;
            this.add_unit_btn.Text = "Add Unit Name Now";
            this.add_unit_btn.UseVisualStyleBackColor = true;
            this.add_unit_btn.Click += new EventHandler(this.add_unit_btn_Click);
            // 
            // unit_name_tbx
            // 
            this.unit_name_tbx.Location = new Point(130, 42);
            this.unit_name_tbx.Name = "unit_name_tbx";
            this.unit_name_tbx.Size = new Size(248, 20);
            this.unit_name_tbx.TabIndex = 140;
            // 
            // add_unit_name_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.unit_name_tbx);
            this.Controls.Add(this.add_unit_btn);
            this.Controls.Add(this.label11);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "add_unit_name_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Unit Name Form";
            this.Load += new EventHandler(this.add_unit_name_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
