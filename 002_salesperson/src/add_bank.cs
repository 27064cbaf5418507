using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    public class add_bank : Form
    {
        private Label label1;
        private Button add_bank_btn;
        private TextBox bank_name_tbx;
        private IContainer components = null;

        public add_bank()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_bank_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string qur = "select bank_name from bank_info";
                db.moveData(qur, "Banks", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_bank_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (bank_name_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Bank Name] to proceed.", "", 2);
                    return;
                }

                //the bank must not be there already
                foreach (DataRow chk in dset.Tables["Banks"].Rows)
                {
                    if (chk["bank_name"].ToString().Trim().ToLower() == bank_name_tbx.Text.Trim().ToLower())
                    {
                        dbase.msg("Bank Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                // A new bank starts at 0; opening money is posted through Account Posting
                // (Bank DR / Capital CR), which also moves account_balance.
                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into bank_info(bank_name,account_balance)values(@bname,@bal)";
                cmd.Parameters.AddWithValue("@bname", bank_name_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@bal", 0);
                List<OleDbCommand> comms = new List<OleDbCommand>();
                comms.Add(cmd);

                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Bank Name successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Banks"].NewRow();
                    added["bank_name"] = bank_name_tbx.Text.Trim();
                    dset.Tables["Banks"].Rows.Add(added);
                    bank_name_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Bank Name to database; make sure data is in right format and try again.", "", 0);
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
            this.add_bank_btn = new Button();
            this.bank_name_tbx = new TextBox();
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
            this.label1.Text = "Bank Name:";
            // 
            // bank_name_tbx
            // 
            this.bank_name_tbx.Location = new Point(130, 42);
            this.bank_name_tbx.Name = "bank_name_tbx";
            this.bank_name_tbx.Size = new Size(248, 20);
            this.bank_name_tbx.TabIndex = 1;
            // 
            // add_bank_btn
            // 
            this.add_bank_btn.Location = new Point(258, 78);
            this.add_bank_btn.Margin = new Padding(2);
            this.add_bank_btn.Name = "add_bank_btn";
            this.add_bank_btn.Size = new Size(119, 28);
            this.add_bank_btn.TabIndex = 2;
            this.add_bank_btn.Text = "Add Bank Now";
            this.add_bank_btn.UseVisualStyleBackColor = true;
            this.add_bank_btn.Click += new EventHandler(this.add_bank_btn_Click);
            // 
            // add_bank
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.bank_name_tbx);
            this.Controls.Add(this.add_bank_btn);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "add_bank";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Bank Form";
            this.Load += new EventHandler(this.add_bank_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
