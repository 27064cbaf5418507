/*
 * A Windows Forms dialog that registers a new company branch. On load it caches the existing
 * branch names in a DataSet table. The add button checks the typed name against that cache,
 * ignoring case, and then inserts the branch plus a customer row with state "branch" through a
 * single general_trans_commands call. On success it publishes the name through BranchName, appends
 * it to the cache and clears the text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    public class add_branch_frm : Form
    {
        private Label label11;
        private Button add_branch_btn;
        private TextBox branch_name_tbx;
        private IContainer components = null;

        public add_branch_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled once in Load; the duplicate check in the click handler reads its "Branches" table
        /// instead of querying again.
        /// </summary>
        DataSet dset = new DataSet();
        /// <summary>
        /// Stays empty until an insert succeeds, then holds the most recently added name.
        /// </summary>
        public string BranchName = ""; //Will be used from outside to read Branch Name

        private void add_branch_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase dBase = new dbase();
                string qur = "select distinct branch_name from branches";
                dBase.moveData(qur, "Branches", dset);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void add_branch_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (branch_name_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Branch Name] to proceed.", "", (int)type_of.Warning);
                    return;
                }

                //First check if the Branch Name not exists
                foreach (DataRow chk in dset.Tables["Branches"].Rows)
                {
                    // Both sides are trimmed and lowercased, so " North " matches a stored
                    // "north".
                    if (chk["branch_name"].ToString().Trim().ToLower() == branch_name_tbx.Text.Trim().ToLower())
                    {
                        dbase.msg("Branch Name provided exist in the system; provide different name to proceed.", "", (int)type_of.Warning);
                        return;
                    }
                }

                //Now add data to Brach Names
                dbase dBase = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into branches(branch_name)values(@bname)";
                cmd.Parameters.AddWithValue("@bname", branch_name_tbx.Text.Trim());
                // Both inserts are passed together as one array, and the bool result of
                // general_trans_commands chooses between the success and failure messages.
                List<OleDbCommand> comms = new List<OleDbCommand>();
                comms.Add(cmd);

                cmd = new OleDbCommand();
                cmd.CommandText = "insert into customers(customer_name,state)values(@cname,@cstate)";
                cmd.Parameters.AddWithValue("@cname", branch_name_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@cstate", "branch");
                comms.Add(cmd);

                if (dBase.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg("Branch Name successfully added.", "Success", (int)type_of.Success);
                    BranchName = branch_name_tbx.Text.Trim();
                    // Adding the name to the cached table makes a second click with the same name
                    // hit the duplicate check without reloading.
                    DataRow added = dset.Tables["Branches"].NewRow();
                    added["branch_name"] = BranchName;
                    dset.Tables["Branches"].Rows.Add(added);
                    branch_name_tbx.Text = "";
                    return;
                }
                // Reached when general_trans_commands returns false; BranchName and the cache keep
                // their previous values.
                dbase.msg("System failed to add Branch Name to database; make sure data is in right format and try again.", "", (int)type_of.Failed);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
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

        /// <summary>
        /// Builds the label, text box and button, and wires Load and the button's Click to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(add_branch_frm));
            this.label11 = new Label();
            this.add_branch_btn = new Button();
            this.branch_name_tbx = new TextBox();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.White;
            this.label11.ForeColor = Color.DodgerBlue;
            this.label11.Location = new Point(42, 46);
            this.label11.Name = "label11";
            this.label11.Size = new Size(75, 13);
            this.label11.TabIndex = 114;
            this.label11.Text = "Branch Name:";
            // 
            // add_branch_btn
            // 
            this.add_branch_btn.Location = new Point(258, 78);
            this.add_branch_btn.Margin = new Padding(2);
            this.add_branch_btn.Name = "add_branch_btn";
            this.add_branch_btn.Size = new Size(119, 28);
            this.add_branch_btn.TabIndex = 139;
            this.add_branch_btn.Text = "Add Branch Now";
            this.add_branch_btn.UseVisualStyleBackColor = true;
            this.add_branch_btn.Click += new EventHandler(this.add_branch_btn_Click);
            // 
            // branch_name_tbx
            // 
            this.branch_name_tbx.Location = new Point(130, 42);
            this.branch_name_tbx.Name = "branch_name_tbx";
            this.branch_name_tbx.Size = new Size(248, 20);
            this.branch_name_tbx.TabIndex = 140;
            // 
            // add_branch_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.branch_name_tbx);
            this.Controls.Add(this.add_branch_btn);
            this.Controls.Add(this.label11);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = "add_branch_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Company Branch Form";
            this.Load += new EventHandler(this.add_branch_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
