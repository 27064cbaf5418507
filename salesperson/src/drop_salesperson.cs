/*
 * Drops a system user from a list of active users. Load, selection and the Drop button go through
 * handlers inherited from pick_row_frm (rows_Load, names_SelectedIndexChanged, save_btn_Click).
 * The query gives each user's name and login type, and this form adds three steps: showing the
 * login type, building the update, and removing the dropped user from the list.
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
    /// Drops a system user: the sales_logger row stays (reports still name the user in their
    /// records) but its state becomes 'dropped', and the login accepts only 'active' users.
    /// </summary>
    public class drop_salesperson : pick_row_frm
    {
        private Label label1;
        private Label label2;
        private ComboBox user_name_cmb;
        private Label login_type_lbl;
        private Button drop_btn;
        private Button cancel_btn;

        public drop_salesperson()
            : base("User Name", "Users", "sp_fullname", "select sp_fullname,lg_type_name from sales_logger where state='active' order by sp_fullname",
                "User successfully dropped.", "System could not drop User, unexpected error occured.")
        {
            InitializeComponent();
        }

        protected override ComboBox names { get { return user_name_cmb; } }

        protected override void show_row(DataRow drw)
        {
            // A null row leaves the login type label unchanged.
            if (drw == null) return;
            login_type_lbl.Text = drw["lg_type_name"].ToString();
        }

        protected override void add_commands(List<OleDbCommand> comms, DataRow drw)
        {
            OleDbCommand cmd = new OleDbCommand();
            // Matches on the name in the combo, so every sales_logger row with that sp_fullname
            // becomes 'dropped'.
            cmd.CommandText = "update sales_logger set state=@state where sp_fullname=@uname";
            cmd.Parameters.AddWithValue("@state", "dropped");
            cmd.Parameters.AddWithValue("@uname", user_name_cmb.Text);
            comms.Add(cmd);
        }

        /// <summary>A dropped user leaves the list and its rows.</summary>
        protected override void saved(dbase db, DataRow drw)
        {
            // The combo text is read to remove the item before it is cleared two lines below;
            // clearing it first would leave the name in the list.
            dset.Tables["Users"].Rows.Remove(drw);
            user_name_cmb.Items.Remove(user_name_cmb.Text);
            user_name_cmb.Text = "";
            login_type_lbl.Text = "";
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.user_name_cmb = new ComboBox();
            this.login_type_lbl = new Label();
            this.drop_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "User Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(30, 60);
            this.label2.Name = "label2";
            this.label2.Text = "Login Type:";
            // 
            // user_name_cmb
            // 
            this.user_name_cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.user_name_cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.user_name_cmb.Location = new Point(140, 24);
            this.user_name_cmb.Name = "user_name_cmb";
            this.user_name_cmb.Size = new Size(248, 21);
            this.user_name_cmb.TabIndex = 0;
            this.user_name_cmb.SelectedIndexChanged += new EventHandler(this.names_SelectedIndexChanged);
            // 
            // login_type_lbl
            // 
            this.login_type_lbl.AutoSize = true;
            this.login_type_lbl.Location = new Point(140, 60);
            this.login_type_lbl.Name = "login_type_lbl";
            // 
            // drop_btn
            // 
            this.drop_btn.Location = new Point(140, 94);
            this.drop_btn.Name = "drop_btn";
            this.drop_btn.Size = new Size(119, 28);
            this.drop_btn.TabIndex = 1;
            this.drop_btn.Text = "Drop User";
            this.drop_btn.UseVisualStyleBackColor = true;
            this.drop_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 94);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 2;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // drop_salesperson
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 144);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.user_name_cmb);
            this.Controls.Add(this.login_type_lbl);
            this.Controls.Add(this.drop_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "drop_salesperson";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Drop Salesperson Form";
            this.Load += new EventHandler(this.rows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
