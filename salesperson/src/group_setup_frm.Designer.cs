namespace salesperson
{
    partial class group_setup_frm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(group_setup_frm));
            this.group_name_comb = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.group_member_grid = new System.Windows.Forms.DataGridView();
            this.gp_member_name_col = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.qty_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.setup_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.group_member_grid)).BeginInit();
            this.SuspendLayout();

            this.group_name_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.group_name_comb.FormattingEnabled = true;
            this.group_name_comb.Location = new System.Drawing.Point(20, 46);
            this.group_name_comb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.group_name_comb.Name = "group_name_comb";
            this.group_name_comb.Size = new System.Drawing.Size(221, 21);
            this.group_name_comb.TabIndex = 0;
            this.group_name_comb.SelectedIndexChanged += new System.EventHandler(this.group_name_comb_SelectedIndexChanged);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(78, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Group Item Name";

            this.group_member_grid.BackgroundColor = System.Drawing.Color.White;
            this.group_member_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.group_member_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.gp_member_name_col,
                this.qty_col});
            this.group_member_grid.Location = new System.Drawing.Point(293, 46);
            this.group_member_grid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.group_member_grid.Name = "group_member_grid";
            this.group_member_grid.RowTemplate.Height = 24;
            this.group_member_grid.Size = new System.Drawing.Size(457, 239);
            this.group_member_grid.TabIndex = 2;

            this.gp_member_name_col.FillWeight = 300F;
            this.gp_member_name_col.HeaderText = "Group Member Name";
            this.gp_member_name_col.Name = "gp_member_name_col";
            this.gp_member_name_col.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gp_member_name_col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.gp_member_name_col.Width = 300;

            this.qty_col.HeaderText = "Quantity";
            this.qty_col.Name = "qty_col";

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(380, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Group Members And Quantities";

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(244, 51);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "<------->";

            this.setup_btn.Location = new System.Drawing.Point(314, 312);
            this.setup_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.setup_btn.Name = "setup_btn";
            this.setup_btn.Size = new System.Drawing.Size(91, 23);
            this.setup_btn.TabIndex = 5;
            this.setup_btn.Text = "Setup Group";
            this.setup_btn.UseVisualStyleBackColor = true;
            this.setup_btn.Click += new System.EventHandler(this.setup_btn_Click);

            this.cancel_btn.Location = new System.Drawing.Point(445, 312);
            this.cancel_btn.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(91, 23);
            this.cancel_btn.TabIndex = 6;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 344);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.setup_btn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.group_member_grid);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.group_name_comb);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.Name = "group_setup_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Group Setup Form";
            this.Load += new System.EventHandler(this.group_setup_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.group_member_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox group_name_comb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView group_member_grid;
        private System.Windows.Forms.DataGridViewComboBoxColumn gp_member_name_col;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty_col;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button setup_btn;
        private System.Windows.Forms.Button cancel_btn;
    }
}
