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
    /// </summary>
    public class set_prompt_qty : Form
    {
        private Label label11;
        private Button save_btn;
        private TextBox prompt_qty_tbx;
        private IContainer components = null;

        bool hasRow = false;

        public set_prompt_qty()
        {
            InitializeComponent();
        }

        private void set_prompt_qty_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                ArrayList alist = db.return_query_result("select last_id from codes where code_id='prompt quantity'");
                hasRow = alist.Count > 0;
                if (hasRow) prompt_qty_tbx.Text = alist[0].ToString();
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
                if (!validator.isNumber(prompt_qty_tbx.Text.Trim()))
                {
                    dbase.msg("Provide a whole number for [Prompt Quantity] to proceed.", "", 2);
                    return;
                }

                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                if (hasRow)
                    cmd.CommandText = "update codes set last_id=@qty where code_id='prompt quantity'";
                else
                    cmd.CommandText = "insert into codes(last_id,code_id)values(@qty,'prompt quantity')";
                cmd.Parameters.AddWithValue("@qty", prompt_qty_tbx.Text.Trim());

                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    hasRow = true;
                    dbase.msg("Prompt Quantity successfully set.", "Success", 1);
                    return;
                }
                dbase.msg("System could not set Prompt Quantity, unexpected error occured.", "", 0);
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
            this.prompt_qty_tbx = new TextBox();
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
            this.label11.Text = "Prompt Quantity:";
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
            // prompt_qty_tbx
            // 
            this.prompt_qty_tbx.Location = new Point(130, 42);
            this.prompt_qty_tbx.Name = "prompt_qty_tbx";
            this.prompt_qty_tbx.Size = new Size(248, 20);
            this.prompt_qty_tbx.TabIndex = 140;
            // 
            // set_prompt_qty
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.prompt_qty_tbx);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.label11);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "set_prompt_qty";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Prompt Quantity Form";
            this.Load += new EventHandler(this.set_prompt_qty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
