using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Registers a project as active: the reports and the postings list only active projects,
    /// and add "All" themselves, so that name is refused.
    /// </summary>
    public class add_project_frm : Form
    {
        private Label label1;
        private TextBox project_name_tbx;
        private Button add_project_btn;
        private IContainer components = null;

        public add_project_frm()
        {
            InitializeComponent();
        }

        DataSet dset = new DataSet();

        private void add_project_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select project_name from projects", "Projects", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void add_project_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string pname = project_name_tbx.Text.Trim();
                if (pname == "")
                {
                    dbase.msg("Provide value for [Project Name] to proceed.", "", 2);
                    return;
                }
                // Reports split their result rows on these characters.
                if (pname.IndexOfAny(new char[] { ',', '$', '~' }) >= 0)
                {
                    dbase.msg("[Project Name] cannot contain , $ or ~.", "", 2);
                    return;
                }
                if (pname.ToLower() == "all")
                {
                    dbase.msg("[Project Name] cannot be All.", "", 2);
                    return;
                }
                foreach (DataRow chk in dset.Tables["Projects"].Rows)
                {
                    if (chk["project_name"].ToString().Trim().ToLower() == pname.ToLower())
                    {
                        dbase.msg("Project Name provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "insert into projects(project_name,project_state)values(@pname,@state)";
                cmd.Parameters.AddWithValue("@pname", pname);
                cmd.Parameters.AddWithValue("@state", "active");

                dbase db = new dbase();
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    dbase.msg("Project successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Projects"].NewRow();
                    added["project_name"] = pname;
                    dset.Tables["Projects"].Rows.Add(added);
                    project_name_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add Project to database; make sure data is in right format and try again.", "", 0);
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
            this.project_name_tbx = new TextBox();
            this.add_project_btn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(42, 46);
            this.label1.Name = "label1";
            this.label1.Text = "Project Name:";
            // 
            // project_name_tbx
            // 
            this.project_name_tbx.Location = new Point(130, 42);
            this.project_name_tbx.Name = "project_name_tbx";
            this.project_name_tbx.Size = new Size(248, 20);
            this.project_name_tbx.TabIndex = 0;
            // 
            // add_project_btn
            // 
            this.add_project_btn.Location = new Point(258, 78);
            this.add_project_btn.Name = "add_project_btn";
            this.add_project_btn.Size = new Size(119, 28);
            this.add_project_btn.TabIndex = 1;
            this.add_project_btn.Text = "Add Project Now";
            this.add_project_btn.UseVisualStyleBackColor = true;
            this.add_project_btn.Click += new EventHandler(this.add_project_btn_Click);
            // 
            // add_project_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.project_name_tbx);
            this.Controls.Add(this.add_project_btn);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "add_project_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Project Form";
            this.Load += new EventHandler(this.add_project_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
