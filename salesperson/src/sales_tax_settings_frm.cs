/*
 * Loads the stored regime into a fixed three-item list and saves the selected index back. Load
 * reads last_id of the codes row and selects that index. Save passes the index and the
 * regime_exist flag to set_vat_rates.code_command and runs the returned command through
 * dbase.general_trans_commands. The flag links the two steps: Load sets it, and a successful save
 * turns it on.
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
    /// Keeps the sales tax regime as the codes row 'sales tax regime', where the settings live:
    /// last_id 0 for exempt, 1 for the flat rate and 2 for the standard rate (the rates
    /// themselves are set in set_vat_rates).
    /// </summary>
    public class sales_tax_settings_frm : Form
    {
        private Label label1;
        private ComboBox regime_cmb;
        private Button save_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public sales_tax_settings_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Whether the codes row was found on Load or has since been saved; it is passed to
        /// code_command.
        /// </summary>
        bool regime_exist = false;

        private void sales_tax_settings_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                ArrayList regime = db.return_query_result("select last_id from codes where code_id='sales tax regime'");
                regime_exist = regime.Count > 0;
                // An empty last_id leaves the default index 0 selected. Otherwise the number
                // becomes the index directly, so "2" selects Standard Rate VAT; a value outside 0
                // to 2 throws and is reported.
                if (regime_exist && regime[0].ToString().Trim() != "")
                    regime_cmb.SelectedIndex = int.Parse(regime[0].ToString());
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is DropDownList with index 0 preselected, so the saved value is always
                // 0, 1 or 2.
                OleDbCommand cmd = set_vat_rates.code_command("sales tax regime", regime_cmb.SelectedIndex, regime_exist);
                dbase db = new dbase();
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    // Later saves from the same window pass true, because the row now exists.
                    regime_exist = true;
                    dbase.msg("Sales Tax Regime successfully saved.", "Success", 1);
                    return;
                }
                // Reached when general_trans_commands returns false.
                dbase.msg("System failed to save Sales Tax Regime; try again.", "", 0);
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
            this.regime_cmb = new ComboBox();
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
            this.label1.Text = "Sales Tax Regime:";
            // 
            // regime_cmb
            // 
            this.regime_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.regime_cmb.Items.AddRange(new object[] { "Exempt VAT", "Flat Rate VAT", "Standard Rate VAT" });
            this.regime_cmb.Location = new Point(140, 24);
            this.regime_cmb.Name = "regime_cmb";
            this.regime_cmb.Size = new Size(248, 21);
            this.regime_cmb.TabIndex = 0;
            this.regime_cmb.SelectedIndex = 0;
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(140, 62);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 1;
            this.save_btn.Text = "Save";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 62);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 2;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
            // 
            // sales_tax_settings_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 112);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.regime_cmb);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "sales_tax_settings_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sales Tax Regime Form";
            this.Load += new EventHandler(this.sales_tax_settings_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
