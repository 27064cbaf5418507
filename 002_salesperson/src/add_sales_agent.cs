using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Registers a sales agent as active. The payment forms list only active agents; the sales
    /// form and the reports list them all.
    /// </summary>
    public class add_sales_agent : Form
    {
        private Label label1;
        private TextBox agent_name_tbx;
        private Button add_agent_btn;
        private IContainer components = null;

        public add_sales_agent()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_sales_agent_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select agent_name from sales_agents", "Agents", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_agent_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string aname = agent_name_tbx.Text.Trim();
                if (aname == "")
                {
                    dbase.msg("Provide value for [Agent Name] to proceed.", "", 2);
                    return;
                }
                // Reports split their result rows on these characters.
                if (aname.IndexOfAny(new char[] { ',', '$', '~' }) >= 0)
                {
                    dbase.msg("[Agent Name] cannot contain , $ or ~.", "", 2);
                    return;
                }
                foreach (DataRow chk in dset.Tables["Agents"].Rows)
                {
                    if (chk["agent_name"].ToString().Trim().ToLower() == aname.ToLower())
                    {
                        dbase.msg("Agent Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into sales_agents(agent_name,state)values(@aname,@state)";
                cmd.Parameters.AddWithValue("@aname", aname);
                cmd.Parameters.AddWithValue("@state", "active");

                dbase db = new dbase();
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Sales Agent successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Agents"].NewRow();
                    added["agent_name"] = aname;
                    dset.Tables["Agents"].Rows.Add(added);
                    agent_name_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Sales Agent to database; make sure data is in right format and try again.", "", 0);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.agent_name_tbx = new TextBox();
            this.add_agent_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(42, 46);
            this.label1.Name = "label1";
            this.label1.Text = "Agent Name:";
            // 
            // agent_name_tbx
            // 
            this.agent_name_tbx.Location = new Point(130, 42);
            this.agent_name_tbx.Name = "agent_name_tbx";
            this.agent_name_tbx.Size = new Size(248, 20);
            this.agent_name_tbx.TabIndex = 0;
            // 
            // add_agent_btn
            // 
            this.add_agent_btn.Location = new Point(258, 78);
            this.add_agent_btn.Name = "add_agent_btn";
            this.add_agent_btn.Size = new Size(119, 28);
            this.add_agent_btn.TabIndex = 1;
            this.add_agent_btn.Text = "Add Agent Now";
            this.add_agent_btn.UseVisualStyleBackColor = true;
            this.add_agent_btn.Click += new EventHandler(this.add_agent_btn_Click);
            // 
            // add_sales_agent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.agent_name_tbx);
            this.Controls.Add(this.add_agent_btn);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "add_sales_agent";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Sales Agent Form";
            this.Load += new EventHandler(this.add_sales_agent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
