/*
 * Reads and writes one integer setting, kept in the last_id column of the codes row chosen by
 * code_id. The constructor stores the row key and the display label before building the controls.
 * Load looks the row up and records in hasRow whether it exists. The Set button validates the
 * text, then updates or inserts that row and sets hasRow after a successful write.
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
    /// Sets the prompt quantity: startup_prompt lists the active items whose stock is below it.
    /// It is kept as codes row 'prompt quantity' (last_id), inserted the first time.
    /// minimum_expire_days is this form for the codes row 'expire prompt days'.
    /// </summary>
    public class set_prompt_qty : Form
    {
        private Label label11;
        private Button save_btn;
        private TextBox value_tbx;
        private IContainer components = null;

        /// <summary>
        /// Chooses between update and insert on save; it stays false until Load finds the row or a
        /// save succeeds.
        /// </summary>
        bool hasRow = false;
        string code_id;
        string setting;

        public set_prompt_qty() : this("prompt quantity", "Prompt Quantity")
        {
        }

        protected set_prompt_qty(string code_id, string setting)
        {
            // Both fields must be set before InitializeComponent, because the label text and the
            // window title are built from setting there.
            this.code_id = code_id;
            this.setting = setting;
            InitializeComponent();
        }

        private void set_prompt_qty_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                ArrayList alist = db.return_query_result("select last_id from codes where code_id='" + code_id + "'");
                // An empty result, or a query failure caught below, leaves hasRow false, so the
                // next save inserts.
                hasRow = alist.Count > 0;
                if (hasRow) value_tbx.Text = alist[0].ToString();
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        protected void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (!validator.isNumber(value_tbx.Text.Trim()))
                {
                    dbase.msg("Provide a whole number for [" + setting + "] to proceed.", "", 2);
                    return;
                }

                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                // OleDb binds parameters by position, not by name, so both statements take the
                // quantity first and the code second, matching the order they are added below.
                if (hasRow)
                    cmd.CommandText = "update codes set last_id=@qty where code_id=@code";
                else
                    cmd.CommandText = "insert into codes(last_id,code_id)values(@qty,@code)";
                cmd.Parameters.AddWithValue("@qty", value_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@code", code_id);

                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    // Later saves in this form now update the row inserted here instead of adding
                    // another.
                    hasRow = true;
                    dbase.msg(setting + " successfully set.", "Success", 1);
                    return;
                }
                dbase.msg("System could not set " + setting + ", unexpected error occured.", "", 0);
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

        /// <summary>
        /// Uses setting for the label and the title, and takes Name from the runtime type so a
        /// subclass gets its own form name.
        /// </summary>
        private void InitializeComponent()
        {
            this.label11 = new Label();
            this.save_btn = new Button();
            this.value_tbx = new TextBox();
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
            this.label11.Text = setting + ":";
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
            // value_tbx
            // 
            this.value_tbx.Location = new Point(130, 42);
            this.value_tbx.Name = "value_tbx";
            this.value_tbx.Size = new Size(248, 20);
            this.value_tbx.TabIndex = 140;
            // 
            // set_prompt_qty
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.value_tbx);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.label11);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set " + setting + " Form";
            this.Load += new EventHandler(this.set_prompt_qty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
