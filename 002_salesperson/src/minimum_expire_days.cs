using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Sets the expire prompt days N: startup_prompt lists the batches in stock that expire
    /// between today and today + N days. It is kept as codes row 'expire prompt days' (last_id),
    /// inserted the first time.
    /// </summary>
    public class minimum_expire_days : Form
    {
        private Label label11;
        private Button save_btn;
        private TextBox expire_days_tbx;
        private IContainer components = null;

        bool hasRow = false;

        public minimum_expire_days()
        {
            InitializeComponent();
        }

        private void minimum_expire_days_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                ArrayList alist = db.return_query_result("select last_id from codes where code_id='expire prompt days'");
                hasRow = alist.Count > 0;
                if (hasRow) expire_days_tbx.Text = alist[0].ToString();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!validator.isNumber(expire_days_tbx.Text.Trim()))
                {
                    dbase.msg("Provide a whole number for [Expire Prompt Days] to proceed.", "", 2);
                    return;
                }

                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                if (hasRow)
                    cmd.CommandText = "update codes set last_id=@qty where code_id='expire prompt days'";
                else
                    cmd.CommandText = "insert into codes(last_id,code_id)values(@qty,'expire prompt days')";
                cmd.Parameters.AddWithValue("@qty", expire_days_tbx.Text.Trim());

                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    hasRow = true;
                    dbase.msg("Expire Prompt Days successfully set.", "Success", 1);
                    return;
                }
                dbase.msg("System could not set Expire Prompt Days, unexpected error occured.", "", 0);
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
            this.label11 = new Label();
            this.save_btn = new Button();
            this.expire_days_tbx = new TextBox();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.White;
            this.label11.ForeColor = Color.DodgerBlue;
            this.label11.Location = new Point(22, 46);
            this.label11.Name = "label11";
            this.label11.Size = new Size(90, 13);
            this.label11.TabIndex = 114;
            this.label11.Text = "Expire Prompt Days:";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(258, 78);
            this.save_btn.Margin = new Padding(2);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 139;
            this.save_btn.Text = "Set Now";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // expire_days_tbx
            // 
            this.expire_days_tbx.Location = new Point(130, 42);
            this.expire_days_tbx.Name = "expire_days_tbx";
            this.expire_days_tbx.Size = new Size(248, 20);
            this.expire_days_tbx.TabIndex = 140;
            // 
            // minimum_expire_days
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.expire_days_tbx);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.label11);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "minimum_expire_days";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Expire Prompt Days Form";
            this.Load += new EventHandler(this.minimum_expire_days_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
