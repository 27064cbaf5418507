namespace salesperson
{
    partial class group_to_single_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(group_to_single_frm));
            this.label1 = new System.Windows.Forms.Label();
            this.group_item_name_comb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.qty_tbx = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(95, 32);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Group Item Name";
            // 
            // group_item_name_comb
            // 
            this.group_item_name_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.group_item_name_comb.FormattingEnabled = true;
            this.group_item_name_comb.Location = new System.Drawing.Point(30, 48);
            this.group_item_name_comb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.group_item_name_comb.Name = "group_item_name_comb";
            this.group_item_name_comb.Size = new System.Drawing.Size(234, 21);
            this.group_item_name_comb.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(301, 33);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Transfer Quantity";
            // 
            // qty_tbx
            // 
            this.qty_tbx.Location = new System.Drawing.Point(285, 50);
            this.qty_tbx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.qty_tbx.Name = "qty_tbx";
            this.qty_tbx.Size = new System.Drawing.Size(123, 20);
            this.qty_tbx.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(80, 98);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(122, 26);
            this.button1.TabIndex = 4;
            this.button1.Text = "Transfer To Members";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(224, 98);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(122, 26);
            this.button2.TabIndex = 5;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // group_to_single_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 159);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.qty_tbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.group_item_name_comb);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.Name = "group_to_single_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Group To Single Form";
            this.Load += new System.EventHandler(this.group_to_single_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox group_item_name_comb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox qty_tbx;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
