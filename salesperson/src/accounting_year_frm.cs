/*
 * A small dialog with two date pickers and a Save button. Save checks the order of the dates,
 * writes one codes row through dbase in one transaction, and only on success copies the dates into
 * the static fields and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Asks once for the first accounting year. Its dates are kept in the codes row with
    /// last_code -303, as "first accounting year-start-end" (yyyy/MM/dd), which the trial balance
    /// reads; after a save the two statics hold them too. Closed without saving, they stay empty.
    /// </summary>
    public class accounting_year_frm : Form
    {
        /// <summary>
        /// Both hold yyyy/MM/dd text and are assigned only after the insert succeeds, so a failed
        /// or cancelled save leaves them unchanged.
        /// </summary>
        public static string FirstAccountingYearStartDate = "";
        public static string FirstAccountingYearEndDate = "";

        private Label label1;
        private Label label2;
        private DateTimePicker start_date;
        private DateTimePicker end_date;
        private Button save_btn;
        private IContainer components = null;

        public accounting_year_frm()
        {
            InitializeComponent();
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Equal dates pass, so a one-day year is allowed; only a start after the end is
                // refused.
                if (start_date.Value.Date > end_date.Value.Date)
                {
                    dbase.msg("Start Date must be earlier than End Date.", "Invalid Operation", 2);
                    return;
                }
                // Only the calendar date is kept, so the time part of the pickers never reaches
                // the stored text.
                string start = start_date.Value.Date.ToString("yyyy/MM/dd");
                string end = end_date.Value.Date.ToString("yyyy/MM/dd");
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into codes(class_name,last_code)values(@cname,@lcode)";
                // OleDb binds parameters by position, so they must be added in the order of the
                // placeholders in the insert.
                cmd.Parameters.AddWithValue("@cname", "first accounting year-" + start + "-" + end);
                cmd.Parameters.AddWithValue("@lcode", -303);
                dbase db = new dbase();
                // Success sets the statics and closes the form; on failure the form stays open so
                // the user can change the dates and try again.
                if (db.general_trans_commands(new List<OleDbCommand> { cmd }.ToArray()))
                {
                    FirstAccountingYearStartDate = start;
                    FirstAccountingYearEndDate = end;
                    dbase.msg("First Accounting Year successfully set.", "Success", 1);
                    Close();
                    return;
                }
                dbase.msg("System failed to save the First Accounting Year; try again.", "", 0);
            }
            catch (Exception ex)
            {
                // Any exception, including a database error, is shown as its raw message and the
                // form stays open.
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.start_date = new DateTimePicker();
            this.end_date = new DateTimePicker();
            this.save_btn = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(25, 26);
            this.label1.Name = "label1";
            this.label1.Text = "Start Date:";
            this.start_date.Location = new Point(110, 22);
            this.start_date.Name = "start_date";
            this.start_date.Size = new Size(200, 20);
            this.start_date.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(25, 60);
            this.label2.Name = "label2";
            this.label2.Text = "End Date:";
            this.end_date.Location = new Point(110, 56);
            this.end_date.Name = "end_date";
            this.end_date.Size = new Size(200, 20);
            this.end_date.TabIndex = 2;
            this.save_btn.Location = new Point(190, 92);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(120, 28);
            this.save_btn.TabIndex = 3;
            this.save_btn.Text = "Save";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(340, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.start_date);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.end_date);
            this.Controls.Add(this.save_btn);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "accounting_year_frm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "First Accounting Year";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
