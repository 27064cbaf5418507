using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    public class add_expenditure : Form
    {
        private Label label1;
        private Button add_btn;
        private TextBox expense_name_tbx;
        private IContainer components = null;

        public add_expenditure()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_expenditure_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                string qur = "select expense_name from expenditures";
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
                if (expense_name_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Expense Name] to proceed.", "", 2);
                    return;
                }

                //the name must not be there already
                foreach (DataRow chk in dset.Tables["Names"].Rows)
                {
                    if (chk["expense_name"].ToString().Trim().ToLower() == expense_name_tbx.Text.Trim().ToLower())
                    {
                        dbase.msg("Expense Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into expenditures(expense_name,expense_balance)values(@name,@bal)";
                cmd.Parameters.AddWithValue("@name", expense_name_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@bal", 0);
                List<OleDbCommand> comms = new List<OleDbCommand>();
                comms.Add(cmd);

                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Expense Name successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Names"].NewRow();
                    added["expense_name"] = expense_name_tbx.Text.Trim();
                    dset.Tables["Names"].Rows.Add(added);
                    expense_name_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Expense Name to database; make sure data is in right format and try again.", "", 0);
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
            this.expense_name_tbx = new TextBox();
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
            this.label1.Text = "Expense Name:";
            // 
            // expense_name_tbx
            // 
            this.expense_name_tbx.Location = new Point(130, 42);
            this.expense_name_tbx.Name = "expense_name_tbx";
            this.expense_name_tbx.Size = new Size(248, 20);
            this.expense_name_tbx.TabIndex = 1;
            // 
            // add_btn
            // 
            this.add_btn.Location = new Point(258, 78);
            this.add_btn.Margin = new Padding(2);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new Size(119, 28);
            this.add_btn.TabIndex = 2;
            this.add_btn.Text = "Add Expense Now";
            this.add_btn.UseVisualStyleBackColor = true;
            this.add_btn.Click += new EventHandler(this.add_btn_Click);
            // 
            // add_expenditure
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.expense_name_tbx);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "add_expenditure";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Expense Account Form";
            this.Load += new EventHandler(this.add_expenditure_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
