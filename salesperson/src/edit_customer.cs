/*
 * Lets the user pick a non-branch customer by name, edit its telephone, mobile and address, and
 * set it active or inactive. The balance is shown but never written. The constructor passes the
 * base form the select query, the key column and the success and failure messages. The overrides
 * fill the controls from a picked row, queue one parameterized update keyed on the selected name,
 * and copy the same trimmed values back into the row.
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
    /// Edits the contact details and the state of a customer. An inactive customer drops out of
    /// the sales form and the aging report. The balance is shown only: postings change it.
    /// Branch rows are left out, since their name must stay equal to the branch name.
    /// </summary>
    public class edit_customer : pick_row_frm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox customer_name_cmb;
        private TextBox telephone_tbx;
        private TextBox mobile_tbx;
        private TextBox address_tbx;
        private ComboBox state_cmb;
        private Label balance_lbl;
        private Button save_btn;
        private Button cancel_btn;

        public edit_customer()
            : base("Customer Name", "Customers", "customer_name",
                "select customer_name,account_balance,telephone_no,mobile_no,current_address,state from customers where state<>'branch' order by customer_name",
                "Customer details successfully updated.", "System failed to update Customer details; make sure data is in right format and try again.")
        {
            InitializeComponent();
        }

        protected override ComboBox names { get { return customer_name_cmb; } }

        protected override void show_row(DataRow drw)
        {
            if (drw == null) return;
            telephone_tbx.Text = drw["telephone_no"].ToString();
            mobile_tbx.Text = drw["mobile_no"].ToString();
            address_tbx.Text = drw["current_address"].ToString();
            // Any state other than 'inactive' shows as 'active', including a blank one; e.g.
            // 'Inactive ' shows as inactive.
            state_cmb.Text = drw["state"].ToString().Trim().ToLower() == "inactive" ? "inactive" : "active";
            balance_lbl.Text = drw["account_balance"].ToString();
        }

        protected override void add_commands(List<OleDbCommand> comms, DataRow drw)
        {
            OleDbCommand cmd = new OleDbCommand();
            // OleDb binds parameters by position, so the five values are added in placeholder
            // order. The row to change is found by the name in the combo.
            cmd.CommandText = "update customers set telephone_no=@tel,mobile_no=@mob,current_address=@addr,state=@state where customer_name=@cname";
            // The text fields are trimmed before storing; saved trims them the same way, so the
            // cached row matches the database.
            cmd.Parameters.AddWithValue("@tel", telephone_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@mob", mobile_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@addr", address_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@state", state_cmb.Text);
            cmd.Parameters.AddWithValue("@cname", customer_name_cmb.Text);
            comms.Add(cmd);
        }

        protected override void saved(dbase db, DataRow drw)
        {
            // Copying the values into the row means that picking this customer again shows the new
            // details without a fresh query.
            drw["telephone_no"] = telephone_tbx.Text.Trim();
            drw["mobile_no"] = mobile_tbx.Text.Trim();
            drw["current_address"] = address_tbx.Text.Trim();
            drw["state"] = state_cmb.Text;
        }

        /// <summary>
        /// Labels and text boxes are placed in loops 32 pixels apart; the boxes take TabIndex 1 to
        /// 3, so tabbing runs name, telephone, mobile, address, then state at 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.customer_name_cmb = new ComboBox();
            this.telephone_tbx = new TextBox();
            this.mobile_tbx = new TextBox();
            this.address_tbx = new TextBox();
            this.state_cmb = new ComboBox();
            this.balance_lbl = new Label();
            this.save_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            Label[] labels = { label1, label2, label3, label4, label5, label6 };
            string[] texts = { "Customer Name:", "Telephone No:", "Mobile No:", "Address:", "State:", "Account Balance:" };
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
            // customer_name_cmb
            // 
            this.customer_name_cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.customer_name_cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.customer_name_cmb.Location = new Point(140, 24);
            this.customer_name_cmb.Name = "customer_name_cmb";
            this.customer_name_cmb.Size = new Size(248, 21);
            this.customer_name_cmb.TabIndex = 0;
            this.customer_name_cmb.SelectedIndexChanged += new EventHandler(this.names_SelectedIndexChanged);
            // 
            // text boxes
            // 
            TextBox[] boxes = { telephone_tbx, mobile_tbx, address_tbx };
            string[] names = { "telephone_tbx", "mobile_tbx", "address_tbx" };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Location = new Point(140, 56 + i * 32);
                boxes[i].Name = names[i];
                boxes[i].Size = new Size(248, 20);
                boxes[i].TabIndex = i + 1;
                this.Controls.Add(boxes[i]);
            }
            // 
            // state_cmb
            // 
            this.state_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.state_cmb.Items.AddRange(new object[] { "active", "inactive" });
            this.state_cmb.Location = new Point(140, 152);
            this.state_cmb.Name = "state_cmb";
            this.state_cmb.Size = new Size(248, 21);
            this.state_cmb.TabIndex = 4;
            // 
            // balance_lbl
            // 
            this.balance_lbl.AutoSize = true;
            this.balance_lbl.Location = new Point(140, 188);
            this.balance_lbl.Name = "balance_lbl";
            this.balance_lbl.Text = "0";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(140, 222);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 5;
            this.save_btn.Text = "Save Changes";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 222);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 6;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // edit_customer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 272);
            this.Controls.Add(this.customer_name_cmb);
            this.Controls.Add(this.state_cmb);
            this.Controls.Add(this.balance_lbl);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "edit_customer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit Customer Form";
            this.Load += new EventHandler(this.rows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
