using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Changes the type of a creditor: only a 'supplier' shows in the purchase forms. The balance
    /// is shown only: postings change it.
    /// </summary>
    public class edit_creditor : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox creditor_name_cmb;
        private ComboBox creditor_type_cmb;
        private Label balance_lbl;
        private Button save_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public edit_creditor()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void edit_creditor_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select creditor_name,creditor_type,account_balance from creditors order by creditor_name", "Creditors", dset);
                foreach (DataRow drw in dset.Tables["Creditors"].Rows)
                    creditor_name_cmb.Items.Add(drw["creditor_name"].ToString());
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void creditor_name_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (DataRow drw in dset.Tables["Creditors"].Rows)
            {
                if (drw["creditor_name"].ToString() == creditor_name_cmb.Text)
                {
                    creditor_type_cmb.Text = drw["creditor_type"].ToString().Trim().ToLower() == "supplier" ? "supplier" : "other";
                    balance_lbl.Text = drw["account_balance"].ToString();
                    break;
                }
            }
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!creditor_name_cmb.Items.Contains(creditor_name_cmb.Text))
                {
                    dbase.msg("Select [Creditor Name] from the list to proceed.", "", 2);
                    return;
                }
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "update creditors set creditor_type=@ctype where creditor_name=@cname";
                cmd.Parameters.AddWithValue("@ctype", creditor_type_cmb.Text);
                cmd.Parameters.AddWithValue("@cname", creditor_name_cmb.Text);

                dbase db = new dbase();
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    foreach (DataRow drw in dset.Tables["Creditors"].Rows)
                    {
                        if (drw["creditor_name"].ToString() == creditor_name_cmb.Text)
                            drw["creditor_type"] = creditor_type_cmb.Text;
                    }
                    dbase.msg("Creditor details successfully updated.", "Success", 1);
                    return;
                }
                dbase.msg("System failed to update Creditor details; make sure data is in right format and try again.", "", 0);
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.creditor_name_cmb = new ComboBox();
            this.creditor_type_cmb = new ComboBox();
            this.balance_lbl = new Label();
            this.save_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            Label[] labels = { label1, label2, label3 };
            string[] texts = { "Creditor Name:", "Creditor Type:", "Account Balance:" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(30, 28 + i * 32);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                this.Controls.Add(labels[i]);
            }
            // 
            // creditor_name_cmb
            // 
            this.creditor_name_cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.creditor_name_cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.creditor_name_cmb.Location = new Point(140, 24);
            this.creditor_name_cmb.Name = "creditor_name_cmb";
            this.creditor_name_cmb.Size = new Size(248, 21);
            this.creditor_name_cmb.TabIndex = 0;
            this.creditor_name_cmb.SelectedIndexChanged += new EventHandler(this.creditor_name_cmb_SelectedIndexChanged);
            // 
            // creditor_type_cmb
            // 
            this.creditor_type_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.creditor_type_cmb.Items.AddRange(new object[] { "supplier", "other" });
            this.creditor_type_cmb.Location = new Point(140, 56);
            this.creditor_type_cmb.Name = "creditor_type_cmb";
            this.creditor_type_cmb.Size = new Size(248, 21);
            this.creditor_type_cmb.TabIndex = 1;
            // 
            // balance_lbl
            // 
            this.balance_lbl.AutoSize = true;
            this.balance_lbl.Location = new Point(140, 92);
            this.balance_lbl.Name = "balance_lbl";
            this.balance_lbl.Text = "0";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(140, 126);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 2;
            this.save_btn.Text = "Save Changes";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 126);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 3;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
            // 
            // edit_creditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 176);
            this.Controls.Add(this.creditor_name_cmb);
            this.Controls.Add(this.creditor_type_cmb);
            this.Controls.Add(this.balance_lbl);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "edit_creditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit Creditor Form";
            this.Load += new EventHandler(this.edit_creditor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
