/*
 * Lets the user pick a sales agent by name and set it active or inactive. The constructor passes
 * the base form the select query, the key column and the messages. The overrides fill the state
 * from a picked row, queue one parameterized update keyed on the name, and copy the state back
 * into that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Switches a sales agent between active and inactive. The payment forms list only active
    /// agents.
    /// </summary>
    public class edit_sales_agent : pick_row_frm
    {
        private Label label1;
        private Label label2;
        private ComboBox agent_name_cmb;
        private ComboBox state_cmb;
        private Button save_btn;
        private Button cancel_btn;

        public edit_sales_agent()
            : base("Agent Name", "Agents", "agent_name", "select agent_name,state from sales_agents order by agent_name",
                "Sales Agent successfully updated.", "System failed to update Sales Agent; make sure data is in right format and try again.")
        {
            InitializeComponent();
        }

        protected override ComboBox names { get { return agent_name_cmb; } }

        protected override void show_row(DataRow drw)
        {
            if (drw == null) return;
            // Any state other than 'inactive', blank included, shows as 'active', so the list
            // always shows one of its two items.
            state_cmb.Text = drw["state"].ToString().Trim().ToLower() == "inactive" ? "inactive" : "active";
        }

        protected override void add_commands(List<OleDbCommand> comms, DataRow drw)
        {
            OleDbCommand cmd = new OleDbCommand();
            // OleDb binds by position, so the state is added before the name, matching the
            // placeholders.
            cmd.CommandText = "update sales_agents set state=@state where agent_name=@aname";
            cmd.Parameters.AddWithValue("@state", state_cmb.Text);
            cmd.Parameters.AddWithValue("@aname", agent_name_cmb.Text);
            comms.Add(cmd);
        }

        protected override void saved(dbase db, DataRow drw)
        {
            // Keeps the cached row equal to what was written, so picking the agent again shows the
            // new state.
            drw["state"] = state_cmb.Text;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.agent_name_cmb = new ComboBox();
            this.state_cmb = new ComboBox();
            this.save_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "Agent Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(30, 60);
            this.label2.Name = "label2";
            this.label2.Text = "State:";
            // 
            // agent_name_cmb
            // 
            this.agent_name_cmb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.agent_name_cmb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.agent_name_cmb.Location = new Point(140, 24);
            this.agent_name_cmb.Name = "agent_name_cmb";
            this.agent_name_cmb.Size = new Size(248, 21);
            this.agent_name_cmb.TabIndex = 0;
            this.agent_name_cmb.SelectedIndexChanged += new EventHandler(this.names_SelectedIndexChanged);
            // 
            // state_cmb
            // 
            this.state_cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.state_cmb.Items.AddRange(new object[] { "active", "inactive" });
            this.state_cmb.Location = new Point(140, 56);
            this.state_cmb.Name = "state_cmb";
            this.state_cmb.Size = new Size(248, 21);
            this.state_cmb.TabIndex = 1;
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(140, 94);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 2;
            this.save_btn.Text = "Save Changes";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 94);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 3;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // edit_sales_agent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 144);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.agent_name_cmb);
            this.Controls.Add(this.state_cmb);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "edit_sales_agent";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edit Sales Agent Form";
            this.Load += new EventHandler(this.rows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
