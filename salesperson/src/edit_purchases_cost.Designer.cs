namespace salesperson
{
    partial class edit_purchases_cost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(edit_purchases_cost));
            this.label7 = new System.Windows.Forms.Label();
            this.grand_lbl = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.discount_lbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.vat_lbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.vat_option = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.total_cost_lbl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.add_supplier_btn = new System.Windows.Forms.Button();
            this.add_bank_btn = new System.Windows.Forms.Button();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.reference_no = new System.Windows.Forms.TextBox();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.pgrid = new System.Windows.Forms.DataGridView();
            this.purchase_value_tbx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.payment_mode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.purchase_date = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.supplier_name = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.invoice_no = new System.Windows.Forms.ComboBox();
            this.batch_no_tbx = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(16, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 94;
            this.label7.Text = "Invoice #:";
            // 
            // grand_lbl
            // 
            this.grand_lbl.AutoSize = true;
            this.grand_lbl.BackColor = System.Drawing.Color.White;
            this.grand_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grand_lbl.Location = new System.Drawing.Point(684, 205);
            this.grand_lbl.Name = "grand_lbl";
            this.grand_lbl.Size = new System.Drawing.Size(33, 18);
            this.grand_lbl.TabIndex = 93;
            this.grand_lbl.Text = "0.00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(554, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 18);
            this.label12.TabIndex = 92;
            this.label12.Text = "Grand Cost :";
            // 
            // discount_lbl
            // 
            this.discount_lbl.AutoSize = true;
            this.discount_lbl.BackColor = System.Drawing.Color.White;
            this.discount_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discount_lbl.Location = new System.Drawing.Point(480, 205);
            this.discount_lbl.Name = "discount_lbl";
            this.discount_lbl.Size = new System.Drawing.Size(33, 18);
            this.discount_lbl.TabIndex = 91;
            this.discount_lbl.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(370, 205);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 18);
            this.label10.TabIndex = 90;
            this.label10.Text = "Discount :";
            // 
            // vat_lbl
            // 
            this.vat_lbl.AutoSize = true;
            this.vat_lbl.BackColor = System.Drawing.Color.White;
            this.vat_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vat_lbl.Location = new System.Drawing.Point(296, 205);
            this.vat_lbl.Name = "vat_lbl";
            this.vat_lbl.Size = new System.Drawing.Size(33, 18);
            this.vat_lbl.TabIndex = 89;
            this.vat_lbl.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(207, 205);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 18);
            this.label8.TabIndex = 88;
            this.label8.Text = "VAT :";
            // 
            // vat_option
            // 
            this.vat_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vat_option.Enabled = false;
            this.vat_option.ForeColor = System.Drawing.Color.Blue;
            this.vat_option.FormattingEnabled = true;
            this.vat_option.Items.AddRange(new object[] {
            "Apply VAT",
            "Exempt VAT"});
            this.vat_option.Location = new System.Drawing.Point(492, 24);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new System.Drawing.Size(200, 21);
            this.vat_option.TabIndex = 5;
            this.vat_option.SelectedIndexChanged += new System.EventHandler(this.vat_option_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.Blue;
            this.label16.Location = new System.Drawing.Point(394, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 87;
            this.label16.Text = "VAT:";
            // 
            // total_cost_lbl
            // 
            this.total_cost_lbl.AutoSize = true;
            this.total_cost_lbl.BackColor = System.Drawing.Color.White;
            this.total_cost_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total_cost_lbl.Location = new System.Drawing.Point(141, 205);
            this.total_cost_lbl.Name = "total_cost_lbl";
            this.total_cost_lbl.Size = new System.Drawing.Size(33, 18);
            this.total_cost_lbl.TabIndex = 84;
            this.total_cost_lbl.Text = "0.00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(17, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 18);
            this.label5.TabIndex = 83;
            this.label5.Text = "Total Cost :";
            // 
            // add_supplier_btn
            // 
            this.add_supplier_btn.Location = new System.Drawing.Point(350, 60);
            this.add_supplier_btn.Name = "add_supplier_btn";
            this.add_supplier_btn.Size = new System.Drawing.Size(24, 23);
            this.add_supplier_btn.TabIndex = 68;
            this.add_supplier_btn.Text = "+";
            this.add_supplier_btn.UseVisualStyleBackColor = true;
            this.add_supplier_btn.Click += new System.EventHandler(this.add_supplier_btn_Click);
            // 
            // add_bank_btn
            // 
            this.add_bank_btn.Location = new System.Drawing.Point(698, 130);
            this.add_bank_btn.Name = "add_bank_btn";
            this.add_bank_btn.Size = new System.Drawing.Size(24, 23);
            this.add_bank_btn.TabIndex = 74;
            this.add_bank_btn.Text = "+";
            this.add_bank_btn.UseVisualStyleBackColor = true;
            this.add_bank_btn.Click += new System.EventHandler(this.add_bank_btn_Click);
            // 
            // bank_name
            // 
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.Enabled = false;
            this.bank_name.ForeColor = System.Drawing.Color.Blue;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Location = new System.Drawing.Point(492, 131);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(200, 21);
            this.bank_name.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(394, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "Bank Name:";
            // 
            // reference_no
            // 
            this.reference_no.Enabled = false;
            this.reference_no.ForeColor = System.Drawing.Color.Blue;
            this.reference_no.Location = new System.Drawing.Point(124, 135);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new System.Drawing.Size(220, 20);
            this.reference_no.TabIndex = 4;
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.White;
            this.reference_lbl.ForeColor = System.Drawing.Color.Blue;
            this.reference_lbl.Location = new System.Drawing.Point(14, 142);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(71, 13);
            this.reference_lbl.TabIndex = 81;
            this.reference_lbl.Text = "Referece No:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(441, 468);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(117, 23);
            this.button2.TabIndex = 86;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(256, 468);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 23);
            this.button1.TabIndex = 85;
            this.button1.Text = "Edit Cost";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // pgrid
            // 
            this.pgrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pgrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pgrid.Location = new System.Drawing.Point(11, 230);
            this.pgrid.Name = "pgrid";
            this.pgrid.Size = new System.Drawing.Size(756, 226);
            this.pgrid.TabIndex = 9;
            this.pgrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_CellEndEdit_1);
            this.pgrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.pgrid_DataError);
            // 
            // purchase_value_tbx
            // 
            this.purchase_value_tbx.Enabled = false;
            this.purchase_value_tbx.ForeColor = System.Drawing.Color.Blue;
            this.purchase_value_tbx.Location = new System.Drawing.Point(492, 97);
            this.purchase_value_tbx.Name = "purchase_value_tbx";
            this.purchase_value_tbx.Size = new System.Drawing.Size(200, 20);
            this.purchase_value_tbx.TabIndex = 7;
            this.purchase_value_tbx.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(394, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 79;
            this.label4.Text = "Purchase Value:";
            // 
            // payment_mode
            // 
            this.payment_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_mode.Enabled = false;
            this.payment_mode.ForeColor = System.Drawing.Color.Blue;
            this.payment_mode.FormattingEnabled = true;
            this.payment_mode.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.payment_mode.Location = new System.Drawing.Point(124, 99);
            this.payment_mode.Name = "payment_mode";
            this.payment_mode.Size = new System.Drawing.Size(220, 21);
            this.payment_mode.TabIndex = 3;
            this.payment_mode.SelectedIndexChanged += new System.EventHandler(this.payment_mode_SelectedIndexChanged_1);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(14, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "Payment Mode:";
            // 
            // purchase_date
            // 
            this.purchase_date.Enabled = false;
            this.purchase_date.Location = new System.Drawing.Point(492, 60);
            this.purchase_date.Name = "purchase_date";
            this.purchase_date.Size = new System.Drawing.Size(200, 20);
            this.purchase_date.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(394, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "Purchase Date:";
            // 
            // supplier_name
            // 
            this.supplier_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.supplier_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.supplier_name.Enabled = false;
            this.supplier_name.ForeColor = System.Drawing.Color.Blue;
            this.supplier_name.FormattingEnabled = true;
            this.supplier_name.Location = new System.Drawing.Point(124, 62);
            this.supplier_name.Name = "supplier_name";
            this.supplier_name.Size = new System.Drawing.Size(220, 21);
            this.supplier_name.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(14, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "Supplier Name:";
            // 
            // invoice_no
            // 
            this.invoice_no.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.invoice_no.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.invoice_no.ForeColor = System.Drawing.Color.Blue;
            this.invoice_no.FormattingEnabled = true;
            this.invoice_no.Location = new System.Drawing.Point(124, 27);
            this.invoice_no.Name = "invoice_no";
            this.invoice_no.Size = new System.Drawing.Size(220, 21);
            this.invoice_no.TabIndex = 1;
            this.invoice_no.SelectedIndexChanged += new System.EventHandler(this.invoice_no_SelectedIndexChanged);
            this.invoice_no.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.invoice_no_PreviewKeyDown);
            // 
            // batch_no_tbx
            // 
            this.batch_no_tbx.Enabled = false;
            this.batch_no_tbx.ForeColor = System.Drawing.Color.Blue;
            this.batch_no_tbx.Location = new System.Drawing.Point(124, 165);
            this.batch_no_tbx.Name = "batch_no_tbx";
            this.batch_no_tbx.ReadOnly = true;
            this.batch_no_tbx.Size = new System.Drawing.Size(220, 20);
            this.batch_no_tbx.TabIndex = 95;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(14, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 96;
            this.label9.Text = "Batch #:";
            // 
            // edit_purchases_cost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(773, 503);
            this.Controls.Add(this.batch_no_tbx);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.invoice_no);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.grand_lbl);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.discount_lbl);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.vat_lbl);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.vat_option);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.total_cost_lbl);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.add_supplier_btn);
            this.Controls.Add(this.add_bank_btn);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.reference_no);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pgrid);
            this.Controls.Add(this.purchase_value_tbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.payment_mode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.purchase_date);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.supplier_name);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "edit_purchases_cost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Purchases Cost Form";
            this.Load += new System.EventHandler(this.edit_purchases_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label grand_lbl;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label discount_lbl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label vat_lbl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox vat_option;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label total_cost_lbl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button add_supplier_btn;
        private System.Windows.Forms.Button add_bank_btn;
        private System.Windows.Forms.ComboBox bank_name;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox reference_no;
        private System.Windows.Forms.Label reference_lbl;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView pgrid;
        private System.Windows.Forms.TextBox purchase_value_tbx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox payment_mode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker purchase_date;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox supplier_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox invoice_no;
        private System.Windows.Forms.TextBox batch_no_tbx;
        private System.Windows.Forms.Label label9;
    }
}
