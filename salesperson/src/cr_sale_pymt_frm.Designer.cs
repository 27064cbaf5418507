namespace salesperson
{
    partial class cr_sale_pymt_frm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cr_sale_pymt_frm));
            this.receipt_tbx = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.amount_tbx = new System.Windows.Forms.TextBox();
            this.payment_type_cmb = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cheque_no_tbx = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.bank_cmb = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.current_bal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.payment_date = new System.Windows.Forms.DateTimePicker();
            this.customer_tbx = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.agent_name = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.received_from_tbx = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.print_receipt_chx = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // receipt_tbx
            // 
            this.receipt_tbx.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.receipt_tbx.Location = new System.Drawing.Point(124, 92);
            this.receipt_tbx.Name = "receipt_tbx";
            this.receipt_tbx.ReadOnly = true;
            this.receipt_tbx.Size = new System.Drawing.Size(213, 21);
            this.receipt_tbx.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Receipt #:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(16, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "Amount Paid:";
            // 
            // amount_tbx
            // 
            this.amount_tbx.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.amount_tbx.Location = new System.Drawing.Point(124, 132);
            this.amount_tbx.Name = "amount_tbx";
            this.amount_tbx.Size = new System.Drawing.Size(213, 21);
            this.amount_tbx.TabIndex = 3;
            // 
            // payment_type_cmb
            // 
            this.payment_type_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_type_cmb.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.payment_type_cmb.FormattingEnabled = true;
            this.payment_type_cmb.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit Balance"});
            this.payment_type_cmb.Location = new System.Drawing.Point(124, 174);
            this.payment_type_cmb.Name = "payment_type_cmb";
            this.payment_type_cmb.Size = new System.Drawing.Size(213, 23);
            this.payment_type_cmb.TabIndex = 4;
            this.payment_type_cmb.SelectedIndexChanged += new System.EventHandler(this.payment_type_cmb_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(16, 181);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 15);
            this.label4.TabIndex = 12;
            this.label4.Text = "Payment Type:";
            // 
            // cheque_no_tbx
            // 
            this.cheque_no_tbx.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.cheque_no_tbx.Location = new System.Drawing.Point(124, 216);
            this.cheque_no_tbx.Name = "cheque_no_tbx";
            this.cheque_no_tbx.Size = new System.Drawing.Size(213, 21);
            this.cheque_no_tbx.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(16, 221);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 15);
            this.label5.TabIndex = 14;
            this.label5.Text = "Cheque #:";
            // 
            // bank_cmb
            // 
            this.bank_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bank_cmb.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.bank_cmb.FormattingEnabled = true;
            this.bank_cmb.Items.AddRange(new object[] {
            "Cash",
            "Cheque"});
            this.bank_cmb.Location = new System.Drawing.Point(124, 257);
            this.bank_cmb.Name = "bank_cmb";
            this.bank_cmb.Size = new System.Drawing.Size(213, 23);
            this.bank_cmb.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(16, 264);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 15);
            this.label6.TabIndex = 16;
            this.label6.Text = "Bank Name:";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(316, 400);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 27);
            this.button1.TabIndex = 17;
            this.button1.Text = "Effect Payment";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(443, 400);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(124, 27);
            this.button2.TabIndex = 18;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.SystemColors.Control;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(356, 143);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 15);
            this.label10.TabIndex = 26;
            this.label10.Text = "Current Balance :";
            // 
            // current_bal
            // 
            this.current_bal.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.current_bal.Location = new System.Drawing.Point(492, 137);
            this.current_bal.Name = "current_bal";
            this.current_bal.ReadOnly = true;
            this.current_bal.Size = new System.Drawing.Size(213, 21);
            this.current_bal.TabIndex = 25;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.SystemColors.Control;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(16, 304);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 15);
            this.label11.TabIndex = 27;
            this.label11.Text = "Payment Date:";
            // 
            // payment_date
            // 
            this.payment_date.Location = new System.Drawing.Point(124, 300);
            this.payment_date.Name = "payment_date";
            this.payment_date.Size = new System.Drawing.Size(213, 21);
            this.payment_date.TabIndex = 28;
            // 
            // customer_tbx
            // 
            this.customer_tbx.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.customer_tbx.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.customer_tbx.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.customer_tbx.FormattingEnabled = true;
            this.customer_tbx.Location = new System.Drawing.Point(124, 51);
            this.customer_tbx.Name = "customer_tbx";
            this.customer_tbx.Size = new System.Drawing.Size(213, 23);
            this.customer_tbx.TabIndex = 0;
            this.customer_tbx.DropDown += new System.EventHandler(this.customer_tbx_DropDown);
            this.customer_tbx.SelectedIndexChanged += new System.EventHandler(this.customer_tbx_SelectedIndexChanged);
            this.customer_tbx.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.customer_tbx_PreviewKeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.SystemColors.Control;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(16, 60);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 15);
            this.label12.TabIndex = 30;
            this.label12.Text = "Customer Name:";
            // 
            // agent_name
            // 
            this.agent_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.agent_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.agent_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.agent_name.Enabled = false;
            this.agent_name.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.agent_name.FormattingEnabled = true;
            this.agent_name.Location = new System.Drawing.Point(492, 85);
            this.agent_name.Name = "agent_name";
            this.agent_name.Size = new System.Drawing.Size(213, 23);
            this.agent_name.TabIndex = 31;
            this.agent_name.DropDown += new System.EventHandler(this.agent_name_DropDown);
            this.agent_name.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.agent_name_PreviewKeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.SystemColors.Control;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(356, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 15);
            this.label7.TabIndex = 32;
            this.label7.Text = "Agent Name:";
            // 
            // received_from_tbx
            // 
            this.received_from_tbx.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.received_from_tbx.Location = new System.Drawing.Point(124, 343);
            this.received_from_tbx.Name = "received_from_tbx";
            this.received_from_tbx.Size = new System.Drawing.Size(213, 21);
            this.received_from_tbx.TabIndex = 29;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.SystemColors.Control;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(16, 347);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 15);
            this.label13.TabIndex = 34;
            this.label13.Text = "Received From:";
            // 
            // print_receipt_chx
            // 
            this.print_receipt_chx.AutoSize = true;
            this.print_receipt_chx.Checked = true;
            this.print_receipt_chx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.print_receipt_chx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.print_receipt_chx.Location = new System.Drawing.Point(492, 178);
            this.print_receipt_chx.Margin = new System.Windows.Forms.Padding(2);
            this.print_receipt_chx.Name = "print_receipt_chx";
            this.print_receipt_chx.Size = new System.Drawing.Size(96, 19);
            this.print_receipt_chx.TabIndex = 16;
            this.print_receipt_chx.Text = "Print Receipt";
            this.print_receipt_chx.UseVisualStyleBackColor = true;
            // 
            // cr_sale_pymt_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 460);
            this.Controls.Add(this.print_receipt_chx);
            this.Controls.Add(this.received_from_tbx);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.agent_name);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.customer_tbx);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.payment_date);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.current_bal);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bank_cmb);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cheque_no_tbx);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.payment_type_cmb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.amount_tbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.receipt_tbx);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "cr_sale_pymt_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Sales Payment Form";
            this.Load += new System.EventHandler(this.cr_sale_pymt_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox receipt_tbx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox amount_tbx;
        private System.Windows.Forms.ComboBox payment_type_cmb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox cheque_no_tbx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox bank_cmb;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox current_bal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker payment_date;
        private System.Windows.Forms.ComboBox customer_tbx;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox agent_name;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox received_from_tbx;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox print_receipt_chx;
    }
}
