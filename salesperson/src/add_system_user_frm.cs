/*
 * Supplies the system-user parts to the inherited add_person_frm logic: the name box, the list of
 * login types, the extra checks, the insert command and how the inputs are cleared.
 * InitializeComponent lays out the controls and connects the Add, Close and Load events to the
 * inherited add_btn_Click, close_btn_Click and names_Load handlers.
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
    /// Registers a system user in sales_logger: sp_fullname (the name written into every
    /// recorded_by), sp_password (allutilities.encryption.encrypt of the password, as the login
    /// compares it), lg_type_name (the login type whose rights apply) and state 'active'.
    /// </summary>
    public class add_system_user_frm : add_person_frm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox full_name_tbx;
        private TextBox password_tbx;
        private TextBox confirm_password_tbx;
        private ComboBox login_type_cmb;
        private Button add_user_btn;
        private Button cancel_btn;

        public add_system_user_frm()
            : base("Full Name", "System User", "select sp_fullname from sales_logger")
        {
            InitializeComponent();
        }

        /// <summary>
        /// The full-name box is the one the inherited logic reads as the name.
        /// </summary>
        protected override TextBox name_box { get { return full_name_tbx; } }

        protected override void load_lists(dbase db)
        {
            // The list is sorted by name, and the DropDownList style lets the user pick only these
            // values.
            login_type_cmb.DataSource = db.return_query_result("select lg_type_name from login_types order by lg_type_name");
        }

        protected override bool accept(string uname)
        {
            // The text is empty when login_types has no rows or nothing has been picked.
            if (login_type_cmb.Text.Trim() == "")
            {
                dbase.msg("Select [Login Type] to proceed.", "", 2);
                return false;
            }
            // change_password.password_ok compares both entries, and its result decides whether
            // the insert goes ahead.
            return change_password.password_ok(password_tbx.Text, confirm_password_tbx.Text, "Password");
        }

        protected override void add_commands(List<OleDbCommand> comms, string uname)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into sales_logger(sp_fullname,sp_password,lg_type_name,state)values(@uname,@pwd,@ltype,@state)";
            cmd.Parameters.AddWithValue("@uname", uname);
            // Only the encrypted form is stored, because the login compares against that form.
            cmd.Parameters.AddWithValue("@pwd", allutilities.encryption.encrypt(password_tbx.Text));
            cmd.Parameters.AddWithValue("@ltype", login_type_cmb.Text.Trim());
            cmd.Parameters.AddWithValue("@state", "active");
            comms.Add(cmd);
        }

        protected override void clear()
        {
            // The login type is left selected, so several users of the same type can be added in a
            // row.
            full_name_tbx.Text = ""; password_tbx.Text = ""; confirm_password_tbx.Text = "";
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.full_name_tbx = new TextBox();
            this.password_tbx = new TextBox();
            this.confirm_password_tbx = new TextBox();
            this.login_type_cmb = new ComboBox();
            this.add_user_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            Label[] labels = { label1, label2, label3, label4 };
            string[] texts = { "Full Name:", "Password:", "Confirm Password:", "Login Type:" };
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
            // text boxes
            // 
            TextBox[] boxes = { full_name_tbx, password_tbx, confirm_password_tbx };
            string[] names = { "full_name_tbx", "password_tbx", "confirm_password_tbx" };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Location = new Point(140, 24 + i * 32);
                boxes[i].Name = names[i];
                boxes[i].Size = new Size(248, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            this.password_tbx.PasswordChar = '*';
            this.confirm_password_tbx.PasswordChar = '*';
            // 
            // login_type_cmb
            // 
            this.login_type_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.login_type_cmb.Location = new Point(140, 120);
            this.login_type_cmb.Name = "login_type_cmb";
            this.login_type_cmb.Size = new Size(248, 21);
            this.login_type_cmb.TabIndex = 3;
            // 
            // add_user_btn
            // 
            this.add_user_btn.Location = new Point(140, 158);
            this.add_user_btn.Name = "add_user_btn";
            this.add_user_btn.Size = new Size(119, 28);
            this.add_user_btn.TabIndex = 4;
            this.add_user_btn.Text = "Add User";
            this.add_user_btn.UseVisualStyleBackColor = true;
            this.add_user_btn.Click += new EventHandler(this.add_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 158);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 5;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // add_system_user_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 208);
            this.Controls.Add(this.login_type_cmb);
            this.Controls.Add(this.add_user_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "add_system_user_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add System User Form";
            this.Load += new EventHandler(this.names_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
