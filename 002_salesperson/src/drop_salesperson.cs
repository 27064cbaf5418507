using System;
using System.ComponentModel;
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
    public class drop_salesperson : Form
    {
        private Label label1;
        private Label label2;
        private ComboBox user_name_cmb;
        private Label login_type_lbl;
        private Button drop_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public drop_salesperson()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void drop_salesperson_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select sp_fullname,lg_type_name from sales_logger where state='active' order by sp_fullname", "Users", dset);
                foreach (DataRow drw in dset.Tables["Users"].Rows)
                    user_name_cmb.Items.Add(drw["sp_fullname"].ToString());
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void user_name_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (DataRow drw in dset.Tables["Users"].Rows)
            {
                if (drw["sp_fullname"].ToString() == user_name_cmb.Text)
                {
                    login_type_lbl.Text = drw["lg_type_name"].ToString();
                    break;
                }
            }
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void drop_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!user_name_cmb.Items.Contains(user_name_cmb.Text))
                {
                    dbase.msg("Select [User Name] from the list to proceed.", "", 2);
                    return;
                }
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "update sales_logger set state=@state where sp_fullname=@uname";
                cmd.Parameters.AddWithValue("@state", "dropped");
                cmd.Parameters.AddWithValue("@uname", user_name_cmb.Text);

                dbase db = new dbase();
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("User successfully dropped.", "Success", 1);
                    user_name_cmb.Items.Remove(user_name_cmb.Text);
                    user_name_cmb.Text = "";
                    login_type_lbl.Text = "";
                    return;
                }
                dbase.msg("System could not drop User, unexpected error occured.", "", 0);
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
            this.user_name_cmb.SelectedIndexChanged += new EventHandler(this.user_name_cmb_SelectedIndexChanged);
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
            this.drop_btn.Click += new EventHandler(this.drop_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 94);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 2;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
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
            this.Load += new EventHandler(this.drop_salesperson_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
