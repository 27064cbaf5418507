using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    public class add_liability_frm : Form
    {
        private Label label1;
        private Button add_btn;
        private TextBox account_name_tbx;
        private Label label2;
        private ComboBox account_class_comb;
        private IContainer components = null;

        public add_liability_frm()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_liability_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string qur = "select account_name from liability_alcs";
                db.moveData(qur, "Names", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (account_name_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Liability Name] to proceed.", "", 2);
                    return;
                }

                //the name must not be there already
                foreach (DataRow chk in dset.Tables["Names"].Rows)
                {
                    if (chk["account_name"].ToString().Trim().ToLower() == account_name_tbx.Text.Trim().ToLower())
                    {
                        dbase.msg("Liability Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into liability_alcs(account_name,account_class)values(@name,@aclass)";
                cmd.Parameters.AddWithValue("@name", account_name_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@aclass", account_class_comb.Text);
                List<OleDbCommand> comms = new List<OleDbCommand>();
                comms.Add(cmd);

                // The trial balance lists liabilities from liabilities_alcs.
                cmd = new OleDbCommand();
                cmd.CommandText = "insert into liabilities_alcs(liability_name)values(@name)";
                cmd.Parameters.AddWithValue("@name", account_name_tbx.Text.Trim());
                comms.Add(cmd);

                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Liability Name successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Names"].NewRow();
                    added["account_name"] = account_name_tbx.Text.Trim();
                    dset.Tables["Names"].Rows.Add(added);
                    account_name_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Liability Name to database; make sure data is in right format and try again.", "", 0);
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
            this.add_btn = new Button();
            this.account_name_tbx = new TextBox();
            this.label2 = new Label();
            this.account_class_comb = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(42, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Liability Name:";
            // 
            // account_name_tbx
            // 
            this.account_name_tbx.Location = new Point(130, 42);
            this.account_name_tbx.Name = "account_name_tbx";
            this.account_name_tbx.Size = new Size(248, 20);
            this.account_name_tbx.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(42, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Account Class:";
            // 
            // account_class_comb
            // 
            // The reports select the classes by these exact words.
            this.account_class_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.account_class_comb.FormattingEnabled = true;
            this.account_class_comb.Items.AddRange(new object[] {
            "Current",
            "Non-Current"});
            this.account_class_comb.Location = new Point(130, 74);
            this.account_class_comb.Name = "account_class_comb";
            this.account_class_comb.Size = new Size(248, 21);
            this.account_class_comb.TabIndex = 4;
            this.account_class_comb.SelectedIndex = 0;
            // 
            // add_btn
            // 
            this.add_btn.Location = new Point(258, 110);
            this.add_btn.Margin = new Padding(2);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new Size(119, 28);
            this.add_btn.TabIndex = 5;
            this.add_btn.Text = "Add Liability Now";
            this.add_btn.UseVisualStyleBackColor = true;
            this.add_btn.Click += new EventHandler(this.add_btn_Click);
            // 
            // add_liability_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 167);
            this.Controls.Add(this.account_class_comb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.account_name_tbx);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "add_liability_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Liability Account Form";
            this.Load += new EventHandler(this.add_liability_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
