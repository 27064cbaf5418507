namespace salesperson
{
    partial class receive_stock_from_branch_frm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(receive_stock_from_branch_frm));
            this.branch_name = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.purchase_date = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.payment_mode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.purchase_value_tbx = new System.Windows.Forms.TextBox();
            this.pgrid = new System.Windows.Forms.DataGridView();
            this.save_purchase_btn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.transfer_id_tbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.total_cost_lbl = new System.Windows.Forms.Label();
            this.vat_option = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.vat_lbl = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.discount_lbl = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.grand_lbl = new System.Windows.Forms.Label();
            this.invoice_no = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.batch_no_tbx = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.add_item_lbl = new System.Windows.Forms.LinkLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).BeginInit();
            this.SuspendLayout();
            // 
            // branch_name
            // 
            this.branch_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.branch_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.branch_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.branch_name.ForeColor = System.Drawing.Color.Blue;
            this.branch_name.FormattingEnabled = true;
            this.branch_name.Location = new System.Drawing.Point(118, 48);
            this.branch_name.Name = "branch_name";
            this.branch_name.Size = new System.Drawing.Size(220, 21);
            this.branch_name.TabIndex = 1;
            this.branch_name.DropDown += new System.EventHandler(this.supplier_name_DropDown);
            this.branch_name.Leave += new System.EventHandler(this.supplier_name_Leave);
            this.branch_name.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.supplier_name_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Branch Name:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(388, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Transfer Date:";
            // 
            // purchase_date
            // 
            this.purchase_date.Location = new System.Drawing.Point(486, 49);
            this.purchase_date.Name = "purchase_date";
            this.purchase_date.Size = new System.Drawing.Size(200, 20);
            this.purchase_date.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(8, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Payment Mode:";
            // 
            // payment_mode
            // 
            this.payment_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_mode.Enabled = false;
            this.payment_mode.ForeColor = System.Drawing.Color.Blue;
            this.payment_mode.FormattingEnabled = true;
            this.payment_mode.Items.AddRange(new object[] {
            "Credit"});
            this.payment_mode.Location = new System.Drawing.Point(118, 85);
            this.payment_mode.Name = "payment_mode";
            this.payment_mode.Size = new System.Drawing.Size(220, 21);
            this.payment_mode.TabIndex = 3;
            this.payment_mode.SelectedIndexChanged += new System.EventHandler(this.payment_mode_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(388, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Transfer Value:";
            // 
            // purchase_value_tbx
            // 
            this.purchase_value_tbx.Enabled = false;
            this.purchase_value_tbx.ForeColor = System.Drawing.Color.Blue;
            this.purchase_value_tbx.Location = new System.Drawing.Point(486, 75);
            this.purchase_value_tbx.Name = "purchase_value_tbx";
            this.purchase_value_tbx.Size = new System.Drawing.Size(200, 20);
            this.purchase_value_tbx.TabIndex = 4;
            this.purchase_value_tbx.Text = "0.00";
            // 
            // pgrid
            // 
            this.pgrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pgrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pgrid.Location = new System.Drawing.Point(7, 242);
            this.pgrid.Name = "pgrid";
            this.pgrid.Size = new System.Drawing.Size(762, 226);
            this.pgrid.TabIndex = 9;
            this.pgrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.pgrid_CellBeginEdit);
            this.pgrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_CellEndEdit);
            this.pgrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_RowEnter);
            this.pgrid.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.pgrid_RowLeave);
            this.pgrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.pgrid_RowPostPaint);
            this.pgrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.pgrid_RowsAdded);
            this.pgrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.pgrid_RowsRemoved);
            this.pgrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.pgrid_UserDeletingRow);
            // 
            // save_purchase_btn
            // 
            this.save_purchase_btn.Location = new System.Drawing.Point(251, 483);
            this.save_purchase_btn.Name = "save_purchase_btn";
            this.save_purchase_btn.Size = new System.Drawing.Size(117, 23);
            this.save_purchase_btn.TabIndex = 28;
            this.save_purchase_btn.Text = "Receive Stock";
            this.save_purchase_btn.UseVisualStyleBackColor = true;
            this.save_purchase_btn.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(436, 483);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(117, 23);
            this.button2.TabIndex = 29;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.White;
            this.reference_lbl.ForeColor = System.Drawing.Color.Blue;
            this.reference_lbl.Location = new System.Drawing.Point(8, 128);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(63, 13);
            this.reference_lbl.TabIndex = 20;
            this.reference_lbl.Text = "Transfer ID:";
            // 
            // transfer_id_tbx
            // 
            this.transfer_id_tbx.ForeColor = System.Drawing.Color.Blue;
            this.transfer_id_tbx.Location = new System.Drawing.Point(118, 121);
            this.transfer_id_tbx.Name = "transfer_id_tbx";
            this.transfer_id_tbx.Size = new System.Drawing.Size(220, 20);
            this.transfer_id_tbx.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(388, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Bank Name:";
            // 
            // bank_name
            // 
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.Enabled = false;
            this.bank_name.ForeColor = System.Drawing.Color.Blue;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Location = new System.Drawing.Point(486, 101);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(200, 21);
            this.bank_name.TabIndex = 6;
            this.bank_name.DropDown += new System.EventHandler(this.bank_name_DropDown);
            this.bank_name.SelectedIndexChanged += new System.EventHandler(this.bank_name_SelectedIndexChanged);
            this.bank_name.Leave += new System.EventHandler(this.bank_name_Leave);
            this.bank_name.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.bank_name_PreviewKeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(12, 221);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 18);
            this.label5.TabIndex = 23;
            this.label5.Text = "Total Cost :";
            // 
            // total_cost_lbl
            // 
            this.total_cost_lbl.AutoSize = true;
            this.total_cost_lbl.BackColor = System.Drawing.Color.White;
            this.total_cost_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total_cost_lbl.Location = new System.Drawing.Point(136, 221);
            this.total_cost_lbl.Name = "total_cost_lbl";
            this.total_cost_lbl.Size = new System.Drawing.Size(33, 18);
            this.total_cost_lbl.TabIndex = 24;
            this.total_cost_lbl.Text = "0.00";
            // 
            // vat_option
            // 
            this.vat_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vat_option.Enabled = false;
            this.vat_option.ForeColor = System.Drawing.Color.Blue;
            this.vat_option.FormattingEnabled = true;
            this.vat_option.Items.AddRange(new object[] {
            "Exempt VAT",
            "Apply VAT"});
            this.vat_option.Location = new System.Drawing.Point(118, 155);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new System.Drawing.Size(220, 21);
            this.vat_option.TabIndex = 7;
            this.vat_option.SelectedIndexChanged += new System.EventHandler(this.vat_option_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.Blue;
            this.label16.Location = new System.Drawing.Point(8, 163);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(31, 13);
            this.label16.TabIndex = 53;
            this.label16.Text = "VAT:";
            // 
            // vat_lbl
            // 
            this.vat_lbl.AutoSize = true;
            this.vat_lbl.BackColor = System.Drawing.Color.White;
            this.vat_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vat_lbl.Location = new System.Drawing.Point(291, 221);
            this.vat_lbl.Name = "vat_lbl";
            this.vat_lbl.Size = new System.Drawing.Size(33, 18);
            this.vat_lbl.TabIndex = 58;
            this.vat_lbl.Text = "0.00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(202, 221);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 18);
            this.label8.TabIndex = 57;
            this.label8.Text = "VAT :";
            // 
            // discount_lbl
            // 
            this.discount_lbl.AutoSize = true;
            this.discount_lbl.BackColor = System.Drawing.Color.White;
            this.discount_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discount_lbl.Location = new System.Drawing.Point(475, 221);
            this.discount_lbl.Name = "discount_lbl";
            this.discount_lbl.Size = new System.Drawing.Size(33, 18);
            this.discount_lbl.TabIndex = 60;
            this.discount_lbl.Text = "0.00";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(365, 221);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 18);
            this.label10.TabIndex = 59;
            this.label10.Text = "Discount :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(549, 221);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 18);
            this.label12.TabIndex = 61;
            this.label12.Text = "Grand Cost :";
            // 
            // grand_lbl
            // 
            this.grand_lbl.AutoSize = true;
            this.grand_lbl.BackColor = System.Drawing.Color.White;
            this.grand_lbl.Font = new System.Drawing.Font("Sylfaen", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grand_lbl.Location = new System.Drawing.Point(679, 221);
            this.grand_lbl.Name = "grand_lbl";
            this.grand_lbl.Size = new System.Drawing.Size(33, 18);
            this.grand_lbl.TabIndex = 63;
            this.grand_lbl.Text = "0.00";
            // 
            // invoice_no
            // 
            this.invoice_no.ForeColor = System.Drawing.Color.Blue;
            this.invoice_no.Location = new System.Drawing.Point(486, 130);
            this.invoice_no.Name = "invoice_no";
            this.invoice_no.Size = new System.Drawing.Size(200, 20);
            this.invoice_no.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(388, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 65;
            this.label7.Text = "Invoice #:";
            // 
            // batch_no_tbx
            // 
            this.batch_no_tbx.ForeColor = System.Drawing.Color.Blue;
            this.batch_no_tbx.Location = new System.Drawing.Point(486, 156);
            this.batch_no_tbx.Name = "batch_no_tbx";
            this.batch_no_tbx.ReadOnly = true;
            this.batch_no_tbx.Size = new System.Drawing.Size(200, 20);
            this.batch_no_tbx.TabIndex = 102;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(388, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 103;
            this.label9.Text = "Batch #:";
            // 
            // add_item_lbl
            // 
            this.add_item_lbl.AutoSize = true;
            this.add_item_lbl.Location = new System.Drawing.Point(695, 488);
            this.add_item_lbl.Name = "add_item_lbl";
            this.add_item_lbl.Size = new System.Drawing.Size(74, 13);
            this.add_item_lbl.TabIndex = 104;
            this.add_item_lbl.TabStop = true;
            this.add_item_lbl.Text = "Add New Item";
            this.add_item_lbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(388, 188);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 106;
            this.label11.Text = "Due Date:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(486, 183);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 107;
            // 
            // receive_stock_from_branch_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(776, 520);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.add_item_lbl);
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
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.transfer_id_tbx);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.save_purchase_btn);
            this.Controls.Add(this.pgrid);
            this.Controls.Add(this.purchase_value_tbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.payment_mode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.purchase_date);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.branch_name);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "receive_stock_from_branch_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Receive Stock From Branch Form";
            this.Load += new System.EventHandler(this.purchase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pgrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox branch_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker purchase_date;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox payment_mode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox purchase_value_tbx;
        private System.Windows.Forms.DataGridView pgrid;
        private System.Windows.Forms.Button save_purchase_btn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label reference_lbl;
        private System.Windows.Forms.TextBox transfer_id_tbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox bank_name;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label total_cost_lbl;
        private System.Windows.Forms.ComboBox vat_option;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label vat_lbl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label discount_lbl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label grand_lbl;
        private System.Windows.Forms.TextBox invoice_no;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox batch_no_tbx;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel add_item_lbl;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
    }
}
