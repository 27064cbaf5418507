using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Registers a login type; its rights are assigned afterwards in assign_user_rights_frm. The
    /// main window gives every right to a type named supervisor: that seeded row makes the name
    /// count as taken in any letter case.
    /// </summary>
    public class add_login_type_frm : Form
    {
        private Label label1;
        private TextBox login_type_tbx;
        private Button add_login_type_btn;
        private IContainer components = null;

        public add_login_type_frm()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_login_type_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select lg_type_name from login_types", "LoginTypes", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_login_type_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string tname = login_type_tbx.Text.Trim();
                if (tname == "")
                {
                    dbase.msg("Provide value for [Login Type] to proceed.", "", 2);
                    return;
                }
                foreach (DataRow chk in dset.Tables["LoginTypes"].Rows)
                {
                    if (chk["lg_type_name"].ToString().Trim().ToLower() == tname.ToLower())
                    {
                        dbase.msg("Login Type provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into login_types(lg_type_name)values(@tname)";
                cmd.Parameters.AddWithValue("@tname", tname);

                dbase db = new dbase();
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Login Type successfully added.", "Success", 1);
                    DataRow added = dset.Tables["LoginTypes"].NewRow();
                    added["lg_type_name"] = tname;
                    dset.Tables["LoginTypes"].Rows.Add(added);
                    login_type_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Login Type to database; make sure data is in right format and try again.", "", 0);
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
            this.label1 = new Label();
            this.login_type_tbx = new TextBox();
            this.add_login_type_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(42, 46);
            this.label1.Name = "label1";
            this.label1.Text = "Login Type:";
            // 
            // login_type_tbx
            // 
            this.login_type_tbx.Location = new Point(130, 42);
            this.login_type_tbx.Name = "login_type_tbx";
            this.login_type_tbx.Size = new Size(248, 20);
            this.login_type_tbx.TabIndex = 0;
            // 
            // add_login_type_btn
            // 
            this.add_login_type_btn.Location = new Point(258, 78);
            this.add_login_type_btn.Name = "add_login_type_btn";
            this.add_login_type_btn.Size = new Size(119, 28);
            this.add_login_type_btn.TabIndex = 1;
            this.add_login_type_btn.Text = "Add Login Type Now";
            this.add_login_type_btn.UseVisualStyleBackColor = true;
            this.add_login_type_btn.Click += new EventHandler(this.add_login_type_btn_Click);
            // 
            // add_login_type_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.login_type_tbx);
            this.Controls.Add(this.add_login_type_btn);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "add_login_type_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Login Type Form";
            this.Load += new EventHandler(this.add_login_type_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
