/*
 * Loads the company_info row into six text boxes when the form opens and writes them back on Save.
 * Load fills the shared DataSet dset, and Save uses that table's row count to choose between
 * update and insert, so Load must have run first. After a first insert succeeds, an empty row is
 * added to dset, so a second Save on the same form updates instead of inserting again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Edits the one company_info row that every receipt and report reads as row 0. The row is
    /// added when the table is empty. Readers join the fields with '$', so no field may hold one.
    /// </summary>
    public class add_company_info : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox company_name_tbx;
        private TextBox telephones_tbx;
        private TextBox fax_tbx;
        private TextBox email_tbx;
        private TextBox address_tbx;
        private TextBox location_tbx;
        private Button save_btn;
        private Button cancel_btn;
        private IContainer components = null;

        public add_company_info()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled once by Load; after that only its row count is used, not its field values.
        /// </summary>
        DataSet dset = new DataSet();

        private void add_company_info_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData("select company_name,telephones,fax,email,address,location from company_info", "CompanyInfo", dset);
                // With an empty table the boxes stay blank and the next Save inserts.
                if (dset.Tables["CompanyInfo"].Rows.Count > 0)
                {
                    // Only the first row is shown; any further rows are ignored.
                    DataRow drw = dset.Tables["CompanyInfo"].Rows[0];
                    company_name_tbx.Text = drw["company_name"].ToString();
                    telephones_tbx.Text = drw["telephones"].ToString();
                    fax_tbx.Text = drw["fax"].ToString();
                    email_tbx.Text = drw["email"].ToString();
                    address_tbx.Text = drw["address"].ToString();
                    location_tbx.Text = drw["location"].ToString();
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the company name is required; the other fields may be left empty.
                if (company_name_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Company Name] to proceed.", "", 2);
                    return;
                }
                // One '$' in any box refuses the whole save before anything is written.
                TextBox[] fields = { company_name_tbx, telephones_tbx, fax_tbx, email_tbx, address_tbx, location_tbx };
                foreach (TextBox field in fields)
                {
                    if (field.Text.Contains("$"))
                    {
                        dbase.msg("Company details cannot contain $.", "", 2);
                        return;
                    }
                }

                OleDbCommand cmd = new OleDbCommand();
                if (dset.Tables["CompanyInfo"].Rows.Count > 0)
                    cmd.CommandText = "update company_info set company_name=@cname,telephones=@tel,fax=@fax,email=@email,address=@addr,location=@loc";
                else
                    cmd.CommandText = "insert into company_info(company_name,telephones,fax,email,address,location)values(@cname,@tel,@fax,@email,@addr,@loc)";
                // Values are saved trimmed; OleDb binds by position, so this order must match the
                // placeholders in both the update and the insert.
                cmd.Parameters.AddWithValue("@cname", company_name_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@tel", telephones_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@fax", fax_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@email", email_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@addr", address_tbx.Text.Trim());
                cmd.Parameters.AddWithValue("@loc", location_tbx.Text.Trim());

                dbase db = new dbase();
                if (db.general_trans_commands(new OleDbCommand[] { cmd }))
                {
                    // Keeps dset in step with the table: the placeholder row makes the next Save
                    // on this form choose the update.
                    if (dset.Tables["CompanyInfo"].Rows.Count == 0)
                        dset.Tables["CompanyInfo"].Rows.Add(dset.Tables["CompanyInfo"].NewRow());
                    dbase.msg("Company information successfully saved.", "Success", 1);
                    return;
                }
                // On failure dset is untouched, so another Save retries the same statement.
                dbase.msg("System failed to save Company information; make sure data is in right format and try again.", "", 0);
            }
            catch (Exception ex)
            {
                // Exceptions from the save, such as a missing CompanyInfo table when Load failed,
                // are shown as their message.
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.company_name_tbx = new TextBox();
            this.telephones_tbx = new TextBox();
            this.fax_tbx = new TextBox();
            this.email_tbx = new TextBox();
            this.address_tbx = new TextBox();
            this.location_tbx = new TextBox();
            this.save_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();
            // 
            // labels and text boxes
            // 
            Label[] labels = { label1, label2, label3, label4, label5, label6 };
            string[] texts = { "Company Name:", "Telephones:", "Fax:", "Email:", "Address:", "Location:" };
            TextBox[] boxes = { company_name_tbx, telephones_tbx, fax_tbx, email_tbx, address_tbx, location_tbx };
            string[] names = { "company_name_tbx", "telephones_tbx", "fax_tbx", "email_tbx", "address_tbx", "location_tbx" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(30, 28 + i * 32);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                this.Controls.Add(labels[i]);
                boxes[i].Location = new Point(140, 24 + i * 32);
                boxes[i].Name = names[i];
                boxes[i].Size = new Size(248, 20);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(140, 222);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 6;
            this.save_btn.Text = "Save";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new Point(269, 222);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(119, 28);
            this.cancel_btn.TabIndex = 7;
            this.cancel_btn.Text = "Close";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);
            // 
            // add_company_info
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 272);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.cancel_btn);
            this.MaximizeBox = false;
            this.Name = "add_company_info";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Company Information Form";
            this.Load += new EventHandler(this.add_company_info_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
