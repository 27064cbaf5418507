namespace salesperson
{
    partial class reverse_alc_posting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(reverse_alc_posting));
            this.label1 = new System.Windows.Forms.Label();
            this.account_name_comb = new System.Windows.Forms.ComboBox();
            this.account_detl_comb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.entry_type = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.amount_tbx = new System.Windows.Forms.TextBox();
            this.remark = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.reverse_btn = new System.Windows.Forms.Button();
            this.next_btn = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.effective_date = new System.Windows.Forms.DateTimePicker();
            this.affected_alc_detail = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.affected_alc_name = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.project_name_comb = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.search_btn = new System.Windows.Forms.Button();
            this.search_date = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.search_alc_comb = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.search_main_alc_comb = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.previous_btn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account Name";
            // 
            // account_name_comb
            // 
            this.account_name_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.account_name_comb.Enabled = false;
            this.account_name_comb.FormattingEnabled = true;
            this.account_name_comb.Location = new System.Drawing.Point(12, 157);
            this.account_name_comb.Name = "account_name_comb";
            this.account_name_comb.Size = new System.Drawing.Size(200, 21);
            this.account_name_comb.Sorted = true;
            this.account_name_comb.TabIndex = 1;
            this.account_name_comb.SelectedIndexChanged += new System.EventHandler(this.account_name_comb_SelectedIndexChanged);
            // 
            // account_detl_comb
            // 
            this.account_detl_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.account_detl_comb.Enabled = false;
            this.account_detl_comb.FormattingEnabled = true;
            this.account_detl_comb.Location = new System.Drawing.Point(234, 157);
            this.account_detl_comb.Name = "account_detl_comb";
            this.account_detl_comb.Size = new System.Drawing.Size(200, 21);
            this.account_detl_comb.TabIndex = 2;
            this.account_detl_comb.SelectedIndexChanged += new System.EventHandler(this.account_detl_comb_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account Detail";
            // 
            // entry_type
            // 
            this.entry_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.entry_type.Enabled = false;
            this.entry_type.FormattingEnabled = true;
            this.entry_type.Items.AddRange(new object[] {
            "DR",
            "CR"});
            this.entry_type.Location = new System.Drawing.Point(462, 157);
            this.entry_type.Name = "entry_type";
            this.entry_type.Size = new System.Drawing.Size(200, 21);
            this.entry_type.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(518, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Entry Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(68, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Amount ";
            // 
            // amount_tbx
            // 
            this.amount_tbx.Enabled = false;
            this.amount_tbx.Location = new System.Drawing.Point(12, 214);
            this.amount_tbx.Name = "amount_tbx";
            this.amount_tbx.Size = new System.Drawing.Size(200, 20);
            this.amount_tbx.TabIndex = 4;
            // 
            // remark
            // 
            this.remark.Enabled = false;
            this.remark.Location = new System.Drawing.Point(462, 214);
            this.remark.Name = "remark";
            this.remark.Size = new System.Drawing.Size(200, 20);
            this.remark.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(518, 197);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Remark";
            // 
            // reverse_btn
            // 
            this.reverse_btn.ForeColor = System.Drawing.SystemColors.Highlight;
            this.reverse_btn.Location = new System.Drawing.Point(205, 12);
            this.reverse_btn.Name = "reverse_btn";
            this.reverse_btn.Size = new System.Drawing.Size(237, 23);
            this.reverse_btn.TabIndex = 10;
            this.reverse_btn.Text = "Reverse Now";
            this.reverse_btn.UseVisualStyleBackColor = true;
            this.reverse_btn.Click += new System.EventHandler(this.button1_Click);
            // 
            // next_btn
            // 
            this.next_btn.ForeColor = System.Drawing.SystemColors.Highlight;
            this.next_btn.Location = new System.Drawing.Point(528, 12);
            this.next_btn.Name = "next_btn";
            this.next_btn.Size = new System.Drawing.Size(109, 23);
            this.next_btn.TabIndex = 11;
            this.next_btn.Text = "Next >>";
            this.next_btn.UseVisualStyleBackColor = true;
            this.next_btn.Click += new System.EventHandler(this.button2_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(290, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Effective Date";
            // 
            // effective_date
            // 
            this.effective_date.Location = new System.Drawing.Point(234, 212);
            this.effective_date.Name = "effective_date";
            this.effective_date.Size = new System.Drawing.Size(200, 20);
            this.effective_date.TabIndex = 5;
            // 
            // affected_alc_detail
            // 
            this.affected_alc_detail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.affected_alc_detail.Enabled = false;
            this.affected_alc_detail.ForeColor = System.Drawing.Color.Black;
            this.affected_alc_detail.FormattingEnabled = true;
            this.affected_alc_detail.Location = new System.Drawing.Point(234, 271);
            this.affected_alc_detail.Name = "affected_alc_detail";
            this.affected_alc_detail.Size = new System.Drawing.Size(200, 21);
            this.affected_alc_detail.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(273, 255);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Affected Account Detail";
            // 
            // affected_alc_name
            // 
            this.affected_alc_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.affected_alc_name.Enabled = false;
            this.affected_alc_name.ForeColor = System.Drawing.Color.Black;
            this.affected_alc_name.FormattingEnabled = true;
            this.affected_alc_name.Location = new System.Drawing.Point(12, 271);
            this.affected_alc_name.Name = "affected_alc_name";
            this.affected_alc_name.Size = new System.Drawing.Size(200, 21);
            this.affected_alc_name.Sorted = true;
            this.affected_alc_name.TabIndex = 8;
            this.affected_alc_name.SelectedIndexChanged += new System.EventHandler(this.affected_alc_name_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(52, 255);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(117, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Affected Account Type";
            // 
            // project_name_comb
            // 
            this.project_name_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.project_name_comb.Enabled = false;
            this.project_name_comb.ForeColor = System.Drawing.Color.Black;
            this.project_name_comb.FormattingEnabled = true;
            this.project_name_comb.Location = new System.Drawing.Point(462, 271);
            this.project_name_comb.Name = "project_name_comb";
            this.project_name_comb.Size = new System.Drawing.Size(200, 21);
            this.project_name_comb.TabIndex = 21;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(501, 255);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Project Name";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.search_btn);
            this.panel1.Controls.Add(this.search_date);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.search_alc_comb);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.search_main_alc_comb);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Location = new System.Drawing.Point(12, 22);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(649, 106);
            this.panel1.TabIndex = 23;
            // 
            // search_btn
            // 
            this.search_btn.ForeColor = System.Drawing.SystemColors.Highlight;
            this.search_btn.Location = new System.Drawing.Point(438, 68);
            this.search_btn.Margin = new System.Windows.Forms.Padding(2);
            this.search_btn.Name = "search_btn";
            this.search_btn.Size = new System.Drawing.Size(199, 27);
            this.search_btn.TabIndex = 15;
            this.search_btn.Text = "Search Now";
            this.search_btn.UseVisualStyleBackColor = true;
            this.search_btn.Click += new System.EventHandler(this.search_btn_Click);
            // 
            // search_date
            // 
            this.search_date.Location = new System.Drawing.Point(438, 36);
            this.search_date.Name = "search_date";
            this.search_date.Size = new System.Drawing.Size(200, 20);
            this.search_date.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(494, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Transaction Date";
            // 
            // search_alc_comb
            // 
            this.search_alc_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.search_alc_comb.FormattingEnabled = true;
            this.search_alc_comb.Location = new System.Drawing.Point(226, 34);
            this.search_alc_comb.Name = "search_alc_comb";
            this.search_alc_comb.Size = new System.Drawing.Size(200, 21);
            this.search_alc_comb.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(283, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(117, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Search  Account Detail";
            // 
            // search_main_alc_comb
            // 
            this.search_main_alc_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.search_main_alc_comb.FormattingEnabled = true;
            this.search_main_alc_comb.Location = new System.Drawing.Point(11, 34);
            this.search_main_alc_comb.Name = "search_main_alc_comb";
            this.search_main_alc_comb.Size = new System.Drawing.Size(200, 21);
            this.search_main_alc_comb.Sorted = true;
            this.search_main_alc_comb.TabIndex = 4;
            this.search_main_alc_comb.SelectedIndexChanged += new System.EventHandler(this.search_main_alc_comb_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(68, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Search Account Name";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.previous_btn);
            this.panel2.Controls.Add(this.next_btn);
            this.panel2.Controls.Add(this.reverse_btn);
            this.panel2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel2.Location = new System.Drawing.Point(12, 336);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(649, 45);
            this.panel2.TabIndex = 24;
            // 
            // previous_btn
            // 
            this.previous_btn.ForeColor = System.Drawing.SystemColors.Highlight;
            this.previous_btn.Location = new System.Drawing.Point(3, 12);
            this.previous_btn.Name = "previous_btn";
            this.previous_btn.Size = new System.Drawing.Size(109, 23);
            this.previous_btn.TabIndex = 12;
            this.previous_btn.Text = "<<  Previous";
            this.previous_btn.UseVisualStyleBackColor = true;
            this.previous_btn.Click += new System.EventHandler(this.previous_btn_Click);
            // 
            // reverse_alc_posting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 399);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.project_name_comb);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.affected_alc_detail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.affected_alc_name);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.effective_date);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.remark);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.amount_tbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.entry_type);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.account_detl_comb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.account_name_comb);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "reverse_alc_posting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reverse A/c. Posting Form";
            this.Load += new System.EventHandler(this.debit_credit_frm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox account_name_comb;
        private System.Windows.Forms.ComboBox account_detl_comb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox entry_type;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox amount_tbx;
        private System.Windows.Forms.TextBox remark;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button reverse_btn;
        private System.Windows.Forms.Button next_btn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker effective_date;
        private System.Windows.Forms.ComboBox affected_alc_detail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox affected_alc_name;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox project_name_comb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button search_btn;
        private System.Windows.Forms.DateTimePicker search_date;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox search_alc_comb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox search_main_alc_comb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button previous_btn;
    }
}
