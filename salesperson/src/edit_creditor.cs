/*
 * Lets the user pick a creditor by name, set its type to supplier or other, and see its balance
 * without changing it. The constructor passes the base form the select query, the key column and
 * the success and failure messages. The overrides supply the name combo, fill the type and balance
 * from a picked row, queue one parameterized update keyed on the name, and write the chosen type
 * back into that row.
 */
using System;
using System.Collections.Generic;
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
    public class edit_creditor : pick_row_frm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox creditor_name_cmb;
        private ComboBox creditor_type_cmb;
        private Label balance_lbl;
        private Button save_btn;
        private Button cancel_btn;

        public edit_creditor()
            : base("Creditor Name", "Creditors", "creditor_name", "select creditor_name,creditor_type,account_balance from creditors order by creditor_name",
                "Creditor details successfully updated.", "System failed to update Creditor details; make sure data is in right format and try again.")
        {
            InitializeComponent();
        }

        protected override ComboBox names { get { return creditor_name_cmb; } }

        protected override void show_row(DataRow drw)
        {
            if (drw == null) return;
            // Any stored type other than 'supplier' (trimmed, any case) shows as 'other', so the
            // drop-down always lands on one of its two items; e.g. ' Supplier ' shows as supplier
            // and 'bank' as other.
            creditor_type_cmb.Text = drw["creditor_type"].ToString().Trim().ToLower() == "supplier" ? "supplier" : "other";
            balance_lbl.Text = drw["account_balance"].ToString();
        }

        protected override void add_commands(List<OleDbCommand> comms, DataRow drw)
        {
            OleDbCommand cmd = new OleDbCommand();
            // OleDb binds parameters by position, so they are added in the same order as the
            // placeholders.
            cmd.CommandText = "update creditors set creditor_type=@ctype where creditor_name=@cname";
            cmd.Parameters.AddWithValue("@ctype", creditor_type_cmb.Text);
            cmd.Parameters.AddWithValue("@cname", creditor_name_cmb.Text);
            comms.Add(cmd);
        }

        protected override void saved(dbase db, DataRow drw)
        {
            // Only the type is copied into the cached row, which keeps it matching what the update
            // wrote; the balance stays as loaded.
            drw["creditor_type"] = creditor_type_cmb.Text;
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
            this.creditor_name_cmb.SelectedIndexChanged += new EventHandler(this.names_SelectedIndexChanged);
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
            this.cancel_btn.Click += new EventHandler(this.close_btn_Click);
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
            this.Load += new EventHandler(this.rows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
