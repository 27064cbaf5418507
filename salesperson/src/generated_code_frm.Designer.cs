namespace salesperson
{
    partial class generated_code_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(generated_code_frm));
            this.label1 = new System.Windows.Forms.Label();
            this.generated_code_tbx = new System.Windows.Forms.TextBox();
            this.activation_key_tbx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.copy_gen_code_btn = new System.Windows.Forms.Button();
            this.activate_btn = new System.Windows.Forms.Button();
            this.update_key_btn = new System.Windows.Forms.Button();
            this.update_key_tbx = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.another_key_tbx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Generated Code";

            this.generated_code_tbx.Location = new System.Drawing.Point(38, 44);
            this.generated_code_tbx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.generated_code_tbx.Name = "generated_code_tbx";
            this.generated_code_tbx.ReadOnly = true;
            this.generated_code_tbx.Size = new System.Drawing.Size(495, 20);
            this.generated_code_tbx.TabIndex = 1;

            this.activation_key_tbx.Location = new System.Drawing.Point(38, 129);
            this.activation_key_tbx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.activation_key_tbx.Name = "activation_key_tbx";
            this.activation_key_tbx.Size = new System.Drawing.Size(495, 20);
            this.activation_key_tbx.TabIndex = 3;
            this.activation_key_tbx.TextChanged += new System.EventHandler(this.activation_key_tbx_TextChanged);

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 113);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Activation Key";
            this.label2.Click += new System.EventHandler(this.label2_Click);

            this.copy_gen_code_btn.Location = new System.Drawing.Point(39, 67);
            this.copy_gen_code_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.copy_gen_code_btn.Name = "copy_gen_code_btn";
            this.copy_gen_code_btn.Size = new System.Drawing.Size(125, 28);
            this.copy_gen_code_btn.TabIndex = 4;
            this.copy_gen_code_btn.Text = "Copy Generated Code";
            this.copy_gen_code_btn.UseVisualStyleBackColor = true;
            this.copy_gen_code_btn.Click += new System.EventHandler(this.copy_gen_code_btn_Click);

            this.activate_btn.Location = new System.Drawing.Point(38, 155);
            this.activate_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.activate_btn.Name = "activate_btn";
            this.activate_btn.Size = new System.Drawing.Size(125, 28);
            this.activate_btn.TabIndex = 5;
            this.activate_btn.Text = "Activate Software";
            this.activate_btn.UseVisualStyleBackColor = true;
            this.activate_btn.Click += new System.EventHandler(this.activate_btn_Click);

            this.update_key_btn.Enabled = false;
            this.update_key_btn.Location = new System.Drawing.Point(39, 248);
            this.update_key_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.update_key_btn.Name = "update_key_btn";
            this.update_key_btn.Size = new System.Drawing.Size(125, 28);
            this.update_key_btn.TabIndex = 8;
            this.update_key_btn.Text = "Update Key";
            this.update_key_btn.UseVisualStyleBackColor = true;
            this.update_key_btn.Click += new System.EventHandler(this.update_key_btn_Click);

            this.update_key_tbx.Enabled = false;
            this.update_key_tbx.Location = new System.Drawing.Point(40, 222);
            this.update_key_tbx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.update_key_tbx.Name = "update_key_tbx";
            this.update_key_tbx.Size = new System.Drawing.Size(495, 20);
            this.update_key_tbx.TabIndex = 7;

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 206);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Update Key";

            this.button1.Location = new System.Drawing.Point(40, 335);
            this.button1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 28);
            this.button1.TabIndex = 11;
            this.button1.Text = "Add Key";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            this.another_key_tbx.Location = new System.Drawing.Point(40, 309);
            this.another_key_tbx.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.another_key_tbx.Name = "another_key_tbx";
            this.another_key_tbx.Size = new System.Drawing.Size(495, 20);
            this.another_key_tbx.TabIndex = 10;

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 292);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Add Another Key";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 375);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.another_key_tbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.update_key_btn);
            this.Controls.Add(this.update_key_tbx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.activate_btn);
            this.Controls.Add(this.copy_gen_code_btn);
            this.Controls.Add(this.activation_key_tbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.generated_code_tbx);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.Name = "generated_code_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generated Code Form";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.generated_code_frm_FormClosed);
            this.Load += new System.EventHandler(this.generated_code_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox generated_code_tbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button copy_gen_code_btn;
        public System.Windows.Forms.Button update_key_btn;
        public System.Windows.Forms.TextBox update_key_tbx;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox activation_key_tbx;
        public System.Windows.Forms.Button activate_btn;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.TextBox another_key_tbx;
        private System.Windows.Forms.Label label4;
    }
}
