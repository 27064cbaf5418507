/*
 * Signs a user in. The typed name is looked up among active rows of sales_logger, and the typed
 * password, once passed through allutilities.encryption.encrypt, must equal the stored value. On a
 * match, the user's name and type go into static fields of dbase and the receipt type is read from
 * codes. Then main is shown and this window hides.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The login: checks the user name and password against the system users (sales_logger),
    /// sets dbase.user_fname and dbase.usertype, then opens the main window.
    /// </summary>
    public class login_frm : Form
    {
        private Label label1;
        private Label label2;
        private TextBox user_name_tbx;
        private TextBox password_tbx;
        private Button login_btn;
        private IContainer components = null;

        public login_frm()
        {
            InitializeComponent();
        }

        private void login_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is trimmed, so spaces typed in the password count.
                if (user_name_tbx.Text.Trim() == "" || password_tbx.Text == "")
                {
                    dbase.msg("Provide your [User Name] and [Password] to proceed.", "", (int)type_of.Warning);
                    return;
                }

                dbase dBase = new dbase();
                DataTable user = new DataTable();
                OleDbCommand cmd = new OleDbCommand("select sp_fullname, sp_password, lg_type_name from sales_logger where sp_fullname=@name and state='active'", dBase.conn);
                cmd.Parameters.AddWithValue("@name", user_name_tbx.Text.Trim());
                new OleDbDataAdapter(cmd).Fill(user);

                // An unknown or inactive name and a wrong password give the same message. Only the
                // first matching row is checked.
                if (user.Rows.Count == 0 || allutilities.encryption.encrypt(password_tbx.Text) != user.Rows[0]["sp_password"].ToString().Trim())
                {
                    dbase.msg("Wrong user name or password.", "", (int)type_of.Warning);
                    password_tbx.Text = "";
                    return;
                }

                // The user's type must be set before main is built: main loads that type's rights.
                dbase.user_fname = user.Rows[0]["sp_fullname"].ToString().Trim();
                dbase.usertype = user.Rows[0]["lg_type_name"].ToString().Trim();
                // The receipt layout chosen in Set > sales options.
                foreach (object receiptType in dBase.return_query_result("select last_id from codes where code_id='receipt type'"))
                    dbase.receiptType = int.Parse(receiptType.ToString());
                // If codes has no receipt type row, the loop above leaves dbase.receiptType as it
                // was. With several rows the last one wins. A value that is not a whole number
                // throws, and main is not built.
                main frm = new main();
                frm.Show();
                Hide();
            }
            catch (Exception ex)
            {
                // Errors from the query or from building main end here, and the login window stays
                // on screen.
                MessageBox.Show(ex.Message);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(login_frm));
            this.label1 = new Label();
            this.label2 = new Label();
            this.user_name_tbx = new TextBox();
            this.password_tbx = new TextBox();
            this.login_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "User Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(30, 64);
            this.label2.Name = "label2";
            this.label2.Text = "Password:";
            // 
            // user_name_tbx
            // 
            this.user_name_tbx.Location = new Point(110, 26);
            this.user_name_tbx.Name = "user_name_tbx";
            this.user_name_tbx.Size = new Size(200, 20);
            this.user_name_tbx.TabIndex = 0;
            // 
            // password_tbx
            // 
            this.password_tbx.Location = new Point(110, 60);
            this.password_tbx.Name = "password_tbx";
            this.password_tbx.PasswordChar = '*';
            this.password_tbx.Size = new Size(200, 20);
            this.password_tbx.TabIndex = 1;
            // 
            // login_btn
            // 
            this.login_btn.Location = new Point(210, 96);
            this.login_btn.Name = "login_btn";
            this.login_btn.Size = new Size(100, 28);
            this.login_btn.TabIndex = 2;
            this.login_btn.Text = "Login";
            this.login_btn.UseVisualStyleBackColor = true;
            this.login_btn.Click += new EventHandler(this.login_btn_Click);
            // 
            // login_frm
            // 
            this.AcceptButton = this.login_btn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(350, 145);
            this.Controls.Add(this.login_btn);
            this.Controls.Add(this.password_tbx);
            this.Controls.Add(this.user_name_tbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "login_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
