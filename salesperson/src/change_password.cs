/*
 * Changes the stored password in two checks: the typed old password, encrypted, must equal the
 * user's sales_logger value, then the new one must pass password_ok. Only after both does one
 * transaction write the encrypted new password. password_ok is static so another form can apply
 * the same rules.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Changes the password of the logged-in user (dbase.user_fname). The old password must match
    /// the stored one, which is kept encrypted with allutilities.encryption as the login reads it.
    /// </summary>
    public class change_password : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox old_password_tbx;
        private TextBox new_password_tbx;
        private TextBox confirm_password_tbx;
        private Button change_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public change_password()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new password (here and in add_system_user_frm) passes validator.GetCleanPassword,
        /// holds plain keyboard characters only and matches its confirmation; false, said so
        /// under the caption of its box, when not.
        /// </summary>
        internal static bool password_ok(string password, string confirm, string caption)
        {
            // A null from the validator rejects the password; no message is shown from this method
            // in that case.
            if (validator.GetCleanPassword(password) == null)
                return false;
            // encrypt keeps three digits a character, so only character codes below 1000
            // come back; the login types ASCII.
            foreach (char c in password)
            {
                // For example 'é' (code 233) is refused, while every ASCII character up to 127
                // passes.
                if (c > 127)
                {
                    dbase.msg("[" + caption + "] can hold only plain keyboard characters.", "", 2);
                    return false;
                }
            }
            // Ordinal equality, so "abc" and "abc " do not match.
            if (password != confirm)
            {
                dbase.msg("[" + caption + "] and [Confirm Password] do not match.", "", 2);
                return false;
            }
            return true;
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void change_btn_Click(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "select sp_password from sales_logger where sp_fullname=@uname";
                cmd.Parameters.AddWithValue("@uname", dbase.user_fname);
                cmd.Connection = db.conn;
                // The dbase constructor already opens the connection; the check avoids a second
                // Open, which would throw.
                if (db.conn.State != System.Data.ConnectionState.Open)
                    db.conn.Open();
                // Null when no row has this full name, for instance an empty user_fname.
                object stored = cmd.ExecuteScalar();
                // Closed here because general_trans_commands opens the connection itself when it
                // is closed, and closes it again.
                db.conn.Close();

                // Only the stored text is trimmed; an empty old box is refused before encrypt
                // runs.
                if (stored == null || old_password_tbx.Text == "" ||
                    allutilities.encryption.encrypt(old_password_tbx.Text) != stored.ToString().Trim())
                {
                    dbase.msg("The old password provided is not correct.", "", 2);
                    return;
                }
                if (!password_ok(new_password_tbx.Text, confirm_password_tbx.Text, "New Password"))
                    return;

                cmd = new OleDbCommand();
                cmd.CommandText = "update sales_logger set sp_password=@pwd where sp_fullname=@uname";
                cmd.Parameters.AddWithValue("@pwd", allutilities.encryption.encrypt(new_password_tbx.Text));
                cmd.Parameters.AddWithValue("@uname", dbase.user_fname);
                // False means the update was rolled back and nothing changed.
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Password successfully changed.", "Success", 1);
                    // Boxes are cleared only on success, so after a failure the user can retry
                    // without retyping.
                    old_password_tbx.Text = ""; new_password_tbx.Text = ""; confirm_password_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to change Password; try again.", "", 0);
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
            this.old_password_tbx = new TextBox();
            this.new_password_tbx = new TextBox();
            this.confirm_password_tbx = new TextBox();
            this.change_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // labels and text boxes
            // 
            Label[] labels = { label1, label2, label3 };
            string[] texts = { "Old Password:", "New Password:", "Confirm Password:" };
            TextBox[] boxes = { old_password_tbx, new_password_tbx, confirm_password_tbx };
            string[] names = { "old_password_tbx", "new_password_tbx", "confirm_password_tbx" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(30, 28 + i * 32);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                this.Controls.Add(labels[i]);
                boxes[i].Location = new Point(140, 24 + i * 32);
                boxes[i].Name = names[i];
                boxes[i].PasswordChar = '*';
                boxes[i].Size = new Size(248, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            // 
            // change_btn
            // 
            this.change_btn.Location = new Point(140, 126);
            this.change_btn.Name = "change_btn";
            this.change_btn.Size = new Size(119, 28);
            this.change_btn.TabIndex = 3;
            this.change_btn.Text = "Change Password";
            this.change_btn.UseVisualStyleBackColor = true;
            this.change_btn.Click += new EventHandler(this.change_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 126);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 4;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
            // 
            // change_password
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 176);
            this.Controls.Add(this.change_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "change_password";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Password Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
