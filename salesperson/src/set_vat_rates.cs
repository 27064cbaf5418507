/*
 * Edits the standard and flat VAT rates as two codes rows. Load copies any stored values over the
 * designer defaults and keeps the rows in dset. Save checks that both entries are numbers from 0
 * to 100 and builds one update-or-insert command per rate with code_command. It submits both
 * commands in a single general_trans_commands call, and on success reloads dset so the next save
 * knows both rows exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Keeps the VAT rates, in whole percent, as codes rows (where the settings live: the sales
    /// form loads every codes row as "Codes"): 'vat rate' for the standard rate and 'vat flat
    /// rate' for the flat rate. Without a row the form shows the rates the code uses, 15 and 3.
    /// </summary>
    public class set_vat_rates : Form
    {
        private Label label1;
        private Label label2;
        private TextBox vat_rate_tbx;
        private TextBox flat_rate_tbx;
        private Button save_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public set_vat_rates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Rates table here is the form's record of which rows are stored; rate_exist reads it
        /// and save_btn_Click refreshes it.
        /// </summary>
        DataSet dset = new DataSet();

        private void set_vat_rates_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select code_id,last_id from codes where code_id='vat rate' or code_id='vat flat rate'", "Rates", dset);
                foreach (DataRow drw in dset.Tables["Rates"].Rows)
                {
                    // The query returns only the two rate codes, so any row that is not 'vat rate'
                    // is the flat rate; a missing row leaves its text box at the default.
                    if (drw["code_id"].ToString().Trim() == "vat rate")
                        vat_rate_tbx.Text = drw["last_id"].ToString();
                    else
                        flat_rate_tbx.Text = drw["last_id"].ToString();
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Scans the cached rows instead of querying, so it is only as current as the last load or
        /// reload.
        /// </summary>
        private bool rate_exist(string code_id)
        {
            foreach (DataRow drw in dset.Tables["Rates"].Rows)
            {
                if (drw["code_id"].ToString().Trim() == code_id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Updates the codes row, or adds it when there is none yet (sales_tax_settings_frm too).
        /// </summary>
        internal static OleDbCommand code_command(string code_id, int value, bool exists)
        {
            // exists picks update or insert. OleDb binds by position, so the value parameter is
            // added first to match both statements, which name last_id before code_id.
            OleDbCommand cmd = new OleDbCommand();
            if (exists)
                cmd.CommandText = "update codes set last_id=@value where code_id=@code";
            else
                cmd.CommandText = "insert into codes(last_id,code_id)values(@value,@code)";
            cmd.Parameters.AddWithValue("@value", value);
            cmd.Parameters.AddWithValue("@code", code_id);
            return cmd;
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string vat_rate = validator.GetCleanNumberBetween(vat_rate_tbx.Text.Trim(), 0, 100);
                // A null result means the entry was rejected and nothing is written; the flat rate
                // is checked only after the standard rate passes.
                if (vat_rate == null)
                    return;
                string flat_rate = validator.GetCleanNumberBetween(flat_rate_tbx.Text.Trim(), 0, 100);
                if (flat_rate == null)
                    return;

                List<OleDbCommand> comms = new List<OleDbCommand>();
                // Each command depends on whether its own row exists, so one rate can be updated
                // while the other is inserted.
                comms.Add(code_command("vat rate", int.Parse(vat_rate), rate_exist("vat rate")));
                comms.Add(code_command("vat flat rate", int.Parse(flat_rate), rate_exist("vat flat rate")));

                dbase db = new dbase();
                if (db.general_trans_commands(comms.ToArray()))
                {
                    // Clearing and refilling lets rate_exist see rows just inserted; for example,
                    // a first save with no rows sends two inserts, and the next save sends two
                    // updates.
                    dset.Clear();
                    db.moveData("select code_id,last_id from codes where code_id='vat rate' or code_id='vat flat rate'", "Rates", dset);
                    dbase.msg("VAT rates successfully saved.", "Success", 1);
                    return;
                }
                dbase.msg("System failed to save VAT rates; try again.", "", 0);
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
            this.vat_rate_tbx = new TextBox();
            this.flat_rate_tbx = new TextBox();
            this.save_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "VAT Rate (%):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(30, 60);
            this.label2.Name = "label2";
            this.label2.Text = "Flat VAT Rate (%):";
            // 
            // vat_rate_tbx
            // 
            this.vat_rate_tbx.Location = new Point(140, 24);
            this.vat_rate_tbx.Name = "vat_rate_tbx";
            this.vat_rate_tbx.Size = new Size(248, 20);
            this.vat_rate_tbx.TabIndex = 0;
            this.vat_rate_tbx.Text = "15";
            // 
            // flat_rate_tbx
            // 
            this.flat_rate_tbx.Location = new Point(140, 56);
            this.flat_rate_tbx.Name = "flat_rate_tbx";
            this.flat_rate_tbx.Size = new Size(248, 20);
            this.flat_rate_tbx.TabIndex = 1;
            this.flat_rate_tbx.Text = "3";
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(140, 94);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 2;
            this.save_btn.Text = "Save Rates";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 94);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 3;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
            // 
            // set_vat_rates
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 144);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.vat_rate_tbx);
            this.Controls.Add(this.flat_rate_tbx);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "set_vat_rates";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VAT Rates Form";
            this.Load += new EventHandler(this.set_vat_rates_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
