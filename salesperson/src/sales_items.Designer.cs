namespace salesperson
{
    partial class sales_items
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sales_items));
            this.items_list = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.item_name = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // items_list
            // 
            this.items_list.FormattingEnabled = true;
            this.items_list.Location = new System.Drawing.Point(13, 74);
            this.items_list.Name = "items_list";
            this.items_list.Size = new System.Drawing.Size(267, 238);
            this.items_list.TabIndex = 1;
            this.items_list.MouseClick += new System.Windows.Forms.MouseEventHandler(this.items_list_MouseClick);
            this.items_list.SelectedIndexChanged += new System.EventHandler(this.items_list_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(205, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // item_name
            // 
            this.item_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.item_name.Location = new System.Drawing.Point(13, 41);
            this.item_name.Name = "item_name";
            this.item_name.Size = new System.Drawing.Size(267, 20);
            this.item_name.TabIndex = 0;
            this.item_name.TextChanged += new System.EventHandler(this.item_name_TextChanged);
            this.item_name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.item_name_KeyUp);
            this.item_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.item_name_KeyPress);
            // 
            // sales_items
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 333);
            this.Controls.Add(this.item_name);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.items_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sales_items";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "sales_items";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.sales_items_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox items_list;
        private System.Windows.Forms.Button button1;
        public System.Windows.Forms.TextBox item_name;
    }
}
