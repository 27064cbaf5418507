/*
 * On load, the list query fills the editable combo box. On OK, the typed or picked text must be
 * one of the listed values. add_commands then builds the commands for it, and
 * general_trans_commands runs them as one batch. The public constructor builds a distinct, ordered
 * list of one column and deletes by that column. Subclasses call the protected constructor with
 * their own list query and texts, and override add_commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Deletes one value of a one-column list: main opens it for item_categories.category,
    /// item_units.unit_name, sales_agents.agent_name and sales_logger.sp_fullname, always in "delete"
    /// mode. The table and column names go into the SQL text as main passes them.
    /// drop_sales_item (with renew_sales_item) and delete_sales_item are this form on their own
    /// list of items, with their own commands (add_commands) and texts.
    /// </summary>
    public class one_item_admin_frm : Form
    {
        private Label label1;
        private ComboBox value_comb;
        private Button ok_btn;
        private Button cancel_btn;
        private IContainer components = null;

        /// <summary>
        /// These fields are private and set only by the public constructor, so they stay empty when
        /// a subclass uses the protected constructor. Only the base add_commands reads table and
        /// column.
        /// </summary>
        string table = "";
        string column = "";
        string mode = "";
        string list_sql;
        /// <summary>
        /// These are message texts a subclass may replace; the defaults speak of deleting.
        /// </summary>
        protected string select_text = "Select value from the list to proceed.";
        protected string done_text = "Value successfully deleted.";
        protected string failed_text = "System could not delete value, unexpected error occured.";

        /// <summary>
        /// Example: table item_units and column unit_name give the label "unit name" and the list
        /// query "select distinct unit_name from item_units order by unit_name". The chained
        /// constructor runs first, so these fields are set after the controls exist but before Load
        /// reads the list.
        /// </summary>
        public one_item_admin_frm(string table, string column, string mode)
            : this(column.Replace("_", " "), "Delete", "Delete Form", "select distinct " + column + " from " + table + " order by " + column)
        {
            this.table = table;
            this.column = column;
            this.mode = mode;
        }

        /// <summary>
        /// Stores the list query for Load, then sets the label, button and window texts, which
        /// needs InitializeComponent to have created the controls.
        /// </summary>
        protected one_item_admin_frm(string label, string button, string title, string list_sql)
        {
            this.list_sql = list_sql;
            InitializeComponent();
            label1.Text = label;
            ok_btn.Text = button;
            Text = title;
        }

        /// <summary>The commands for the value picked: here, deleting it from its table.</summary>
        protected virtual void add_commands(List<OleDbCommand> comms, string value)
        {
            OleDbCommand delcomm = new OleDbCommand();
            // Table and column go into the text as given, while the value is a parameter. Every
            // row holding that value is deleted, not just one.
            delcomm.CommandText = "delete from " + table + " where " + column + "=@val";
            delcomm.Parameters.AddWithValue("@val", value);
            comms.Add(delcomm);
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void one_item_admin_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // Each query result becomes one combo item. A failure is shown, and the list is
                // left empty or partly filled.
                ArrayList idata = db.return_query_result(list_sql);
                value_comb.Items.AddRange(idata.ToArray());
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
            }
        }

        protected void ok_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo box is editable, so typed text must match a listed value exactly.
                if (!value_comb.Items.Contains(value_comb.Text))
                {
                    dbase.msg(select_text, "", 2);
                    return;
                }

                dbase db = new dbase();
                List<OleDbCommand> theOleSqlCommands = new List<OleDbCommand>();
                // A subclass's add_commands may add several commands here. They all go in the one
                // batch below.
                add_commands(theOleSqlCommands, value_comb.Text);

                // Only on success is the value removed from the list and the box emptied, so it
                // cannot be picked again. On failure it stays listed for a retry.
                if (db.general_trans_commands(theOleSqlCommands.ToArray()))
                {
                    dbase.msg(done_text, "", 1);
                    value_comb.Items.Remove(value_comb.Text);
                    value_comb.Text = "";
                }
                else
                {
                    dbase.msg(failed_text, "", 0);
                }
            }
            catch (Exception s)
            {
                dbase.msg(s.Message, "", 0);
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
            this.value_comb = new ComboBox();
            this.ok_btn = new Button();
            this.cancel_btn = new Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new Point(151, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 13);
            this.label1.TabIndex = 0;

            this.value_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.value_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.value_comb.FormattingEnabled = true;
            this.value_comb.Location = new Point(22, 31);
            this.value_comb.Name = "value_comb";
            this.value_comb.Size = new Size(307, 21);
            this.value_comb.TabIndex = 1;

            this.ok_btn.Location = new Point(26, 71);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new Size(101, 22);
            this.ok_btn.TabIndex = 2;
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new EventHandler(this.ok_btn_Click);

            this.cancel_btn.Location = new Point(228, 71);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new Size(101, 22);
            this.cancel_btn.TabIndex = 3;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new EventHandler(this.cancel_btn_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(362, 115);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.value_comb);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.one_item_admin_frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
