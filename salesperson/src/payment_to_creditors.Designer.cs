namespace salesperson
{
    partial class payment_to_creditors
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(payment_to_creditors));
            this.reference_no = new System.Windows.Forms.TextBox();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.amount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.payment_mode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.payment_date = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.creditor_name = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.grid_inv_tot_lbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.invoice_grid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.invoice_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // reference_no
            // 
            this.reference_no.ForeColor = System.Drawing.Color.Blue;
            this.reference_no.Location = new System.Drawing.Point(131, 57);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new System.Drawing.Size(200, 20);
            this.reference_no.TabIndex = 3;
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.Blue;
            this.reference_lbl.ForeColor = System.Drawing.Color.White;
            this.reference_lbl.Location = new System.Drawing.Point(21, 64);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(71, 13);
            this.reference_lbl.TabIndex = 31;
            this.reference_lbl.Text = "Referece No:";
            // 
            // amount
            // 
            this.amount.ForeColor = System.Drawing.Color.Blue;
            this.amount.Location = new System.Drawing.Point(131, 97);
            this.amount.Name = "amount";
            this.amount.Size = new System.Drawing.Size(200, 20);
            this.amount.TabIndex = 5;
            this.amount.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Blue;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(21, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Amount Paid :";
            // 
            // payment_mode
            // 
            this.payment_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_mode.ForeColor = System.Drawing.Color.Blue;
            this.payment_mode.FormattingEnabled = true;
            this.payment_mode.Items.AddRange(new object[] {
            "Cash",
            "Cheque"});
            this.payment_mode.Location = new System.Drawing.Point(491, 12);
            this.payment_mode.Name = "payment_mode";
            this.payment_mode.Size = new System.Drawing.Size(200, 21);
            this.payment_mode.TabIndex = 2;
            this.payment_mode.SelectedIndexChanged += new System.EventHandler(this.payment_mode_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Blue;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(381, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Payment Mode:";
            // 
            // payment_date
            // 
            this.payment_date.Location = new System.Drawing.Point(491, 96);
            this.payment_date.Name = "payment_date";
            this.payment_date.Size = new System.Drawing.Size(200, 20);
            this.payment_date.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Blue;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(381, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Payment Date:";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Blue;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(245, 336);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(107, 23);
            this.button1.TabIndex = 32;
            this.button1.Text = "Save Payment";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Red;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(384, 336);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(107, 23);
            this.button2.TabIndex = 33;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // bank_name
            // 
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.ForeColor = System.Drawing.Color.Blue;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Location = new System.Drawing.Point(491, 56);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(200, 21);
            this.bank_name.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Blue;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(381, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Bank Name:";
            // 
            // creditor_name
            // 
            this.creditor_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.creditor_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.creditor_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.creditor_name.ForeColor = System.Drawing.Color.Blue;
            this.creditor_name.FormattingEnabled = true;
            this.creditor_name.Location = new System.Drawing.Point(131, 12);
            this.creditor_name.Name = "creditor_name";
            this.creditor_name.Size = new System.Drawing.Size(200, 21);
            this.creditor_name.TabIndex = 0;
            this.creditor_name.SelectedIndexChanged += new System.EventHandler(this.creditor_name_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Blue;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(21, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 50;
            this.label12.Text = "Creditor Name:";
            // 
            // grid_inv_tot_lbl
            // 
            this.grid_inv_tot_lbl.AutoSize = true;
            this.grid_inv_tot_lbl.BackColor = System.Drawing.Color.Blue;
            this.grid_inv_tot_lbl.ForeColor = System.Drawing.Color.White;
            this.grid_inv_tot_lbl.Location = new System.Drawing.Point(538, 151);
            this.grid_inv_tot_lbl.Name = "grid_inv_tot_lbl";
            this.grid_inv_tot_lbl.Size = new System.Drawing.Size(89, 13);
            this.grid_inv_tot_lbl.TabIndex = 53;
            this.grid_inv_tot_lbl.Text = "Invoice(s) Total  :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Blue;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(9, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "Apply to Invoice(s)";
            // 
            // invoice_grid
            // 
            this.invoice_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.invoice_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column5,
            this.Column2,
            this.Column3,
            this.Column4});
            this.invoice_grid.Location = new System.Drawing.Point(5, 167);
            this.invoice_grid.Name = "invoice_grid";
            this.invoice_grid.Size = new System.Drawing.Size(730, 150);
            this.invoice_grid.TabIndex = 51;
            this.invoice_grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.invoice_grid_CellEndEdit);
            this.invoice_grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.invoice_grid_DataError);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Invoice #";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column1.Width = 200;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Remark";
            this.Column5.Name = "Column5";
            this.Column5.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Due Date";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Initial Credit ";
            this.Column3.Name = "Column3";
            this.Column3.Width = 115;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Current Balance ";
            this.Column4.Name = "Column4";
            this.Column4.Width = 120;
            // 
            // payment_to_creditors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(739, 378);
            this.Controls.Add(this.grid_inv_tot_lbl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.invoice_grid);
            this.Controls.Add(this.creditor_name);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.reference_no);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.amount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.payment_mode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.payment_date);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "payment_to_creditors";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Payment To Creditors Form";
            this.Load += new System.EventHandler(this.payment_to_creditors_Load);
            ((System.ComponentModel.ISupportInitialize)(this.invoice_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox reference_no;
        private System.Windows.Forms.Label reference_lbl;
        private System.Windows.Forms.TextBox amount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox payment_mode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker payment_date;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox bank_name;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox creditor_name;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label grid_inv_tot_lbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView invoice_grid;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    }
}
