/*
 * Searches one table for rows whose chosen field, or a second field, contains the typed text, and
 * lists them in a read-only grid. Table and field names are checked by get_db_name and written
 * into the SQL text. The typed value goes in as two parameters, and the rows that match are bound
 * to the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// General search: the rows of a table (search_table, "Sales" for customer_sales) whose first
    /// or second field (search_fld1, search_fld2; spaces stand for underscores) contain the value
    /// typed. The search runs on the Search button or Enter, since callers fill the fields after
    /// showing the form.
    /// </summary>
    public class search_frm : Form
    {
        private Label label1;
        public TextBox search_table;
        private Label label2;
        public TextBox search_fld1;
        private Label label3;
        public TextBox search_fld2;
        private Label label4;
        private TextBox search_value_tbx;
        private Button search_btn;
        private DataGridView result_grid;
        private IContainer components = null;

        public search_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "Sales" is customer_sales; any other name is taken as a table or field name with its
        /// spaces as underscores. Null when the name is not a plain identifier.
        /// </summary>
        private static string get_db_name(string displayName)
        {
            // Examples: " Sales " gives customer_sales and "item name" gives item_name.
            // "item-name" or "2col" give null, because the result must be letters, digits and
            // underscores and must not start with a digit.
            string name = displayName.Trim().ToLower() == "sales" ? "customer_sales" : displayName.Trim().Replace(' ', '_');
            return Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$") ? name : null;
        }

        private void search()
        {
            try
            {
                string table = get_db_name(search_table.Text);
                string fld1 = get_db_name(search_fld1.Text);
                // A blank second field repeats the first, so the same query shape serves one field
                // or two.
                string fld2 = search_fld2.Text.Trim() == "" ? fld1 : get_db_name(search_fld2.Text);
                if (table == null || fld1 == null || fld2 == null)
                {
                    dbase.msg("Provide valid names for [Table] and [Search Field] to proceed.", "", 2);
                    return;
                }
                dbase db = new dbase();
                OleDbCommand cmd = new OleDbCommand();
                // The names become part of the SQL text, which is why they must pass get_db_name
                // first. The value is bound twice because OleDb matches parameters by position,
                // not by name.
                cmd.CommandText = "select * from " + table + " where " + fld1 + " like @v1 or " + fld2 + " like @v2";
                // Wrapping the text in % makes it a contains match, so "ab" finds both "cab" and
                // "abc". Empty text matches every row whose field is not null.
                cmd.Parameters.AddWithValue("@v1", "%" + search_value_tbx.Text.Trim() + "%");
                cmd.Parameters.AddWithValue("@v2", "%" + search_value_tbx.Text.Trim() + "%");
                cmd.Connection = db.conn;
                DataTable result = new DataTable();
                OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                adapter.Fill(result);
                result_grid.DataSource = result;
                if (result.Rows.Count == 0)
                    dbase.msg("No record matches the value searched for.", "Search", 1);
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown table or field, is shown as the error's message.
                dbase.msg(ex.Message, "Search", 0);
            }
        }

        private void search_btn_Click(object sender, EventArgs e)
        {
            search();
        }

        private void search_value_tbx_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)Keys.Enter is the carriage return, and a line feed is accepted as well.
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == '\n')
                search();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(search_frm));
            this.label1 = new Label();
            this.search_table = new TextBox();
            this.label2 = new Label();
            this.search_fld1 = new TextBox();
            this.label3 = new Label();
            this.search_fld2 = new TextBox();
            this.label4 = new Label();
            this.search_value_tbx = new TextBox();
            this.search_btn = new Button();
            this.result_grid = new DataGridView();
            ((ISupportInitialize)(this.result_grid)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DodgerBlue;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Table:";
            this.search_table.Location = new Point(90, 12);
            this.search_table.Name = "search_table";
            this.search_table.Size = new Size(160, 20);
            this.search_table.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DodgerBlue;
            this.label2.Location = new Point(270, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Search Field:";
            this.search_fld1.Location = new Point(350, 12);
            this.search_fld1.Name = "search_fld1";
            this.search_fld1.Size = new Size(160, 20);
            this.search_fld1.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DodgerBlue;
            this.label3.Location = new Point(530, 15);
            this.label3.Name = "label3";
            this.label3.Text = "Or Field:";
            this.search_fld2.Location = new Point(590, 12);
            this.search_fld2.Name = "search_fld2";
            this.search_fld2.Size = new Size(160, 20);
            this.search_fld2.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DodgerBlue;
            this.label4.Location = new Point(12, 47);
            this.label4.Name = "label4";
            this.label4.Text = "Search For:";
            this.search_value_tbx.Location = new Point(90, 44);
            this.search_value_tbx.Name = "search_value_tbx";
            this.search_value_tbx.Size = new Size(420, 20);
            this.search_value_tbx.TabIndex = 3;
            this.search_value_tbx.KeyPress += new KeyPressEventHandler(this.search_value_tbx_KeyPress);
            this.search_btn.Location = new Point(530, 42);
            this.search_btn.Name = "search_btn";
            this.search_btn.Size = new Size(100, 24);
            this.search_btn.TabIndex = 4;
            this.search_btn.Text = "Search";
            this.search_btn.UseVisualStyleBackColor = true;
            this.search_btn.Click += new EventHandler(this.search_btn_Click);
            this.result_grid.AllowUserToAddRows = false;
            this.result_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.result_grid.Location = new Point(12, 78);
            this.result_grid.Name = "result_grid";
            this.result_grid.ReadOnly = true;
            this.result_grid.Size = new Size(760, 360);
            this.result_grid.TabIndex = 5;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 450);
            this.Controls.AddRange(new Control[] { this.label1, this.search_table, this.label2, this.search_fld1, this.label3,
            this.search_fld2, this.label4, this.search_value_tbx, this.search_btn, this.result_grid });
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "search_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Search";
            ((ISupportInitialize)(this.result_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
