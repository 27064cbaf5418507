/*
 * Loads the codes table into dset and reads each option from it to set the check boxes and
 * discount combo, while the receipt layout comes from the static dbase.receiptType. On Save, each
 * option becomes an update or an insert depending on whether its code row was found, and the four
 * commands are sent in one general_trans_commands call. Only after that succeeds are the static
 * receipt type and discount type changed and the codes reloaded.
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
    /// Sales options, kept as codes rows (code_id, last_id): 'always print invoice' and 'way bill'
    /// (1 on, 0 off), 'discount type' (0 Unit Discount, 1 Flat Discount) and 'receipt type'
    /// (dbase.receiptType: 0 thermal, 1 A4, 2 A5).
    /// </summary>
    public class set_print_option_frm : Form
    {
        private CheckBox print_invoice_chx;
        private CheckBox way_bill_chx;
        private Label label1;
        private ComboBox discount_type_comb;
        private Label label2;
        private ComboBox receipt_type_comb;
        private Button save_btn;
        private IContainer components = null;

        DataSet dset = new DataSet();

        public set_print_option_frm()
        {
            InitializeComponent();
        }

        private string get_code(string codeId)
        {
            foreach (DataRow dRow in dset.Tables["Codes"].Rows)
            {
                // Callers pass lowercase ids, so stored ids match regardless of case or
                // surrounding spaces; a missing id gives "".
                if (dRow["code_id"].ToString().Trim().ToLower() == codeId)
                    return dRow["last_id"].ToString().Trim();
            }
            return "";
        }

        private void set_print_option_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select code_id,last_id from codes", "Codes", dset);
                print_invoice_chx.Checked = get_code("always print invoice") == "1";
                way_bill_chx.Checked = get_code("way bill") == "1";
                // Any value other than "1", including a missing row, selects Unit Discount.
                discount_type_comb.SelectedIndex = get_code("discount type") == "1" ? 1 : 0;
                // The receipt layout is read from dbase.receiptType rather than from the codes
                // table, and a value outside 0 to 2 falls back to A4 (index 1).
                receipt_type_comb.SelectedIndex = dbase.receiptType >= 0 && dbase.receiptType <= 2 ? dbase.receiptType : 1;
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Updates the codes row, or adds it when the database has none yet.
        /// </summary>
        private OleDbCommand code_command(string codeId, int value)
        {
            OleDbCommand cmd = new OleDbCommand();
            if (get_code(codeId) == "")
                cmd.CommandText = "insert into codes(last_id,code_id)values(@value,@code)";
            else
                cmd.CommandText = "update codes set last_id=@value where code_id=@code";
            cmd.Parameters.AddWithValue("@value", value);
            cmd.Parameters.AddWithValue("@code", codeId);
            return cmd;
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                List<OleDbCommand> comms = new List<OleDbCommand>();
                comms.Add(code_command("always print invoice", print_invoice_chx.Checked ? 1 : 0));
                comms.Add(code_command("way bill", way_bill_chx.Checked ? 1 : 0));
                // The combo index is stored as the code, so the item order in the combo must stay
                // in step with the codes 0 and 1.
                comms.Add(code_command("discount type", discount_type_comb.SelectedIndex));
                comms.Add(code_command("receipt type", receipt_type_comb.SelectedIndex));
                dbase db = new dbase();
                if (db.general_trans_commands(comms.ToArray()))
                {
                    // The static values change only after a successful save, so other forms see
                    // the new choice without restarting.
                    dbase.receiptType = receipt_type_comb.SelectedIndex;
                    // discountType receives the item text, such as "Flat Discount", not the stored
                    // index.
                    sell_by_name_frm.discountType = discount_type_comb.Text;
                    // Reloading lets a second save see rows just inserted and send updates instead
                    // of another insert.
                    db.moveData("select code_id,last_id from codes", "Codes", dset);
                    dbase.msg("Sales options successfully saved.", "Success", 1);
                    return;
                }
                dbase.msg("System failed to save the sales options; try again.", "", 0);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(set_print_option_frm));
            this.print_invoice_chx = new CheckBox();
            this.way_bill_chx = new CheckBox();
            this.label1 = new Label();
            this.discount_type_comb = new ComboBox();
            this.label2 = new Label();
            this.receipt_type_comb = new ComboBox();
            this.save_btn = new Button();
            this.SuspendLayout();
            // 
            // print_invoice_chx
            // 
            this.print_invoice_chx.AutoSize = true;
            this.print_invoice_chx.ForeColor = Color.DodgerBlue;
            this.print_invoice_chx.Location = new Point(30, 24);
            this.print_invoice_chx.Name = "print_invoice_chx";
            this.print_invoice_chx.TabIndex = 0;
            this.print_invoice_chx.Text = "Always print receipt after a sale";
            // 
            // way_bill_chx
            // 
            this.way_bill_chx.AutoSize = true;
            this.way_bill_chx.ForeColor = Color.DodgerBlue;
            this.way_bill_chx.Location = new Point(30, 54);
            this.way_bill_chx.Name = "way_bill_chx";
            this.way_bill_chx.TabIndex = 1;
            this.way_bill_chx.Text = "Print way bills";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(27, 92);
            this.label1.Name = "label1";
            this.label1.Text = "Discount Type:";
            // 
            // discount_type_comb
            // 
            this.discount_type_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.discount_type_comb.Items.AddRange(new object[] { "Unit Discount", "Flat Discount" });
            this.discount_type_comb.Location = new Point(130, 88);
            this.discount_type_comb.Name = "discount_type_comb";
            this.discount_type_comb.Size = new Size(200, 21);
            this.discount_type_comb.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(27, 126);
            this.label2.Name = "label2";
            this.label2.Text = "Receipt Layout:";
            // 
            // receipt_type_comb
            // 
            this.receipt_type_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.receipt_type_comb.Items.AddRange(new object[] { "Thermal (POS) Receipt", "A4 Receipt", "A5 Receipt" });
            this.receipt_type_comb.Location = new Point(130, 122);
            this.receipt_type_comb.Name = "receipt_type_comb";
            this.receipt_type_comb.Size = new Size(200, 21);
            this.receipt_type_comb.TabIndex = 3;
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(230, 160);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(100, 28);
            this.save_btn.TabIndex = 4;
            this.save_btn.Text = "Save";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // set_print_option_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(370, 205);
            this.Controls.AddRange(new Control[] { this.print_invoice_chx, this.way_bill_chx, this.label1, this.discount_type_comb,
            this.label2, this.receipt_type_comb, this.save_btn });
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "set_print_option_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sales Options";
            this.Load += new EventHandler(this.set_print_option_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
