/*
 * Runs the shared flow of the single-name add forms. The constructor lays out the controls, adding
 * an account-class row only when classes are passed, and Load caches the existing names from the
 * subclass's query. The add button trims the name, refuses an empty one, runs the subclass's
 * accept and then the duplicate scan, and has add_commands fill a command list. The base form
 * submits that list and, on success, appends the name to the cache so a repeat in the same session
 * is refused without a reload.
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
    /// <summary>
    /// The form of the new-name forms (add_bank, add_asset, add_expenditure, add_liability_frm,
    /// add_capital_alc_frm, new_revenue_frm, add_category_frm, add_unit_name_frm), as
    /// add_branch_frm does it: a name is refused when empty or when the list already holds it
    /// (trimmed, in any case), else each form's add_commands write it in one batch.
    /// </summary>
    public abstract class add_name_frm : Form
    {
        protected Label label1;
        protected TextBox name_tbx;
        private Button add_btn;
        private Label label2;
        protected ComboBox account_class_comb;
        private IContainer components = null;

        // what the messages call the name ("Bank Name"), and the query that lists the names there
        string caption;
        string names_sql;

        /// <summary>
        /// Names table cache: filled on Load and extended only after each successful add here; the
        /// duplicate check reads it, not the database.
        /// </summary>
        DataSet dset = new DataSet();

        /// <summary>
        /// With classes, a second row lists the account classes (add_asset, add_liability_frm) in
        /// account_class_comb; the reports select the classes by these exact words.
        /// </summary>
        protected add_name_frm(string caption, string label, string button, string title, string names_sql, params string[] classes)
        {
            this.caption = caption;
            this.names_sql = names_sql;
            // Controls must exist before the captions below are set; an empty classes array leaves
            // account_class_comb null.
            InitializeComponent(classes);
            label1.Text = label;
            add_btn.Text = button;
            Text = title;
        }

        /// <summary>The commands that add the name.</summary>
        protected abstract void add_commands(List<OleDbCommand> comms, string name);

        /// <summary>A further check of the name; false when it is refused (and said so).</summary>
        protected virtual bool accept(string name)
        {
            return true;
        }

        private void add_name_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // If this throws, the message is shown and the form still opens.
                db.moveData(names_sql, "Names", dset);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        protected void add_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Trimmed once; this value is what gets checked, inserted and cached, so "  Rent "
                // is stored as "Rent".
                string name = name_tbx.Text.Trim();
                if (name == "")
                {
                    dbase.msg("Provide value for [" + caption + "] to proceed.", "", 2);
                    return;
                }

                // accept runs before the duplicate scan, so its own message wins for a name that
                // is both refused and taken.
                if (!accept(name)) return;

                //the name must not be there already
                foreach (DataRow chk in dset.Tables["Names"].Rows)
                {
                    // The stored name is trimmed and both sides lower-cased: a stored "RENT "
                    // blocks "rent".
                    if (chk[0].ToString().Trim().ToLower() == name.ToLower())
                    {
                        dbase.msg(caption + " provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }

                dbase db = new dbase();
                List<OleDbCommand> comms = new List<OleDbCommand>();
                // The subclass only queues commands here; the database is not touched until they
                // are submitted together below.
                add_commands(comms, name);

                // On false nothing is cached and the box keeps the name, so the user can correct
                // it and retry.
                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg(caption + " successfully added.", "Success", 1);
                    // Column 0 matches the single column of names_sql, so the new row lines up
                    // with the loaded ones.
                    DataRow added = dset.Tables["Names"].NewRow();
                    added[0] = name;
                    dset.Tables["Names"].Rows.Add(added);
                    name_tbx.Text = "";
                    return;
                }
                dbase.msg("System failed to add " + caption + " to database; make sure data is in right format and try again.", "", 0);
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

        /// <summary>
        /// Puts the class row between the name row and the button, moving the button from y 78 to
        /// 110 and the window from 135 to 167 high.
        /// </summary>
        private void add_class_list(string[] classes)
        {
            this.label2 = new Label();
            this.account_class_comb = new ComboBox();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(42, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Account Class:";
            // 
            // account_class_comb
            // 
            this.account_class_comb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.account_class_comb.FormattingEnabled = true;
            this.account_class_comb.Items.AddRange(classes);
            this.account_class_comb.Location = new Point(130, 74);
            this.account_class_comb.Name = "account_class_comb";
            this.account_class_comb.Size = new Size(248, 21);
            this.account_class_comb.TabIndex = 4;
            // Index 0 preselects the first class passed, so the class text is never empty when an
            // insert reads it.
            this.account_class_comb.SelectedIndex = 0;

            this.add_btn.Location = new Point(258, 110);
            this.add_btn.TabIndex = 5;
            this.ClientSize = new Size(427, 167);
            this.Controls.Add(this.account_class_comb);
            this.Controls.Add(this.label2);
        }

        /// <summary>
        /// Name comes from GetType, so each subclass keeps its own form name instead of
        /// add_name_frm.
        /// </summary>
        private void InitializeComponent(string[] classes)
        {
            this.label1 = new Label();
            this.add_btn = new Button();
            this.name_tbx = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(42, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 13);
            this.label1.TabIndex = 0;
            // 
            // name_tbx
            // 
            this.name_tbx.Location = new Point(130, 42);
            this.name_tbx.Name = "name_tbx";
            this.name_tbx.Size = new Size(248, 20);
            this.name_tbx.TabIndex = 1;
            // 
            // add_btn
            // 
            this.add_btn.Location = new Point(258, 78);
            this.add_btn.Margin = new Padding(2);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new Size(119, 28);
            this.add_btn.TabIndex = 2;
            this.add_btn.UseVisualStyleBackColor = true;
            this.add_btn.Click += new EventHandler(this.add_btn_Click);
            // 
            // add_name_frm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.Controls.Add(this.name_tbx);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.label1);
            if (classes.Length > 0)
                add_class_list(classes);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.add_name_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
