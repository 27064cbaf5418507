/*
 * Builds up to three alert lists in the constructor: batches already expired, batches expiring
 * within a set number of days, and active items below a set quantity. Both thresholds are read
 * from codes rows. Each list that is loaded is bound to its grid. The three public static flags
 * record which lists have rows, so a caller can read them after construction. The form itself only
 * displays the lists and can open clear_expired_drugs_frm.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Shown by main after login when the constructor finds batches in stock that have expired or
    /// expire within the expire prompt days, or active items whose stock is below the prompt
    /// quantity (codes rows 'expire prompt days' and 'prompt quantity'; with no prompt quantity
    /// set, no item counts as below it).
    /// </summary>
    public class startup_prompt : Form
    {
        /// <summary>
        /// Static, so they hold the outcome of the most recently constructed instance.
        /// </summary>
        public static bool expired_items = false;
        public static bool about_expiring = false;
        public static bool blw_minimum = false;

        private Label label1;
        private Label label2;
        private Label label3;
        private DataGridView expired_grid;
        private DataGridView expiring_grid;
        private DataGridView below_min_grid;
        private Button clear_expired_btn;
        private Button close_btn;
        private IContainer components = null;

        DataSet dset = new DataSet();

        public startup_prompt()
        {
            InitializeComponent();

            // Reset first so a value from an earlier instance never carries into this one.
            expired_items = false;
            about_expiring = false;
            blw_minimum = false;
            try
            {
                dbase db = new dbase();
                string today = DateTime.Now.Date.ToString("yyyy/MM/dd");

                int days = 0;
                ArrayList alist = db.return_query_result("select last_id from codes where code_id='expire prompt days'");
                // A missing or blank row leaves days at 0, so the expiring list covers only
                // batches that expire today.
                if (alist.Count > 0 && alist[0].ToString().Trim() != "") days = int.Parse(alist[0].ToString());

                // Quantity comes from stock_track joined by item name, so it is the item's stock
                // figure, and batches of items with none in stock are left out.
                string query = "select s.item_name,s.group_id,s.expire_date,t.quantity from stock_group_id s,stock_track t " +
                    "where s.item_name=t.item_name and t.quantity>0 and s.expire_date<#" + today + "# order by s.expire_date";
                db.moveData(query, "Expired", dset);

                // BETWEEN includes both ends: with days at 7, a batch is listed if it expires
                // today or up to seven days later, and one that expired yesterday appears only in
                // the Expired list.
                query = "select s.item_name,s.group_id,s.expire_date,t.quantity from stock_group_id s,stock_track t " +
                    "where s.item_name=t.item_name and t.quantity>0 and s.expire_date between #" + today + "# and #" +
                    DateTime.Now.Date.AddDays(days).ToString("yyyy/MM/dd") + "# order by s.expire_date";
                db.moveData(query, "Expiring", dset);

                alist = db.return_query_result("select last_id from codes where code_id='prompt quantity'");
                if (alist.Count > 0 && alist[0].ToString().Trim() != "")
                {
                    // Strictly below: with a prompt quantity of 10, an item holding 9 is listed
                    // and one holding 10 is not.
                    query = "select item_name,quantity from stock_track where item_state='active' and quantity<" +
                        int.Parse(alist[0].ToString()) + " order by item_name";
                    db.moveData(query, "BelowMinimum", dset);
                    blw_minimum = dset.Tables["BelowMinimum"].Rows.Count > 0;
                    below_min_grid.DataSource = dset.Tables["BelowMinimum"];
                }

                expired_items = dset.Tables["Expired"].Rows.Count > 0;
                about_expiring = dset.Tables["Expiring"].Rows.Count > 0;
                expired_grid.DataSource = dset.Tables["Expired"];
                expiring_grid.DataSource = dset.Tables["Expiring"];
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        private void clear_expired_btn_Click(object sender, EventArgs e)
        {
            // Opened modally; after it closes, the grids here still show the data loaded in the
            // constructor.
            clear_expired_drugs_frm frm = new clear_expired_drugs_frm();
            frm.ShowDialog();
        }

        private void close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// The loop stacks each label and grid pair 160 pixels apart, so the third grid spans y 348
        /// to 478, above the buttons at 500.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.expired_grid = new DataGridView();
            this.expiring_grid = new DataGridView();
            this.below_min_grid = new DataGridView();
            this.clear_expired_btn = new Button();
            this.close_btn = new Button();
            ((ISupportInitialize)(this.expired_grid)).BeginInit();
            ((ISupportInitialize)(this.expiring_grid)).BeginInit();
            ((ISupportInitialize)(this.below_min_grid)).BeginInit();
            this.SuspendLayout();

            Label[] labels = { label1, label2, label3 };
            string[] texts = { "Expired Items In Stock", "Items About To Expire", "Items Below Prompt Quantity" };
            DataGridView[] grids = { expired_grid, expiring_grid, below_min_grid };
            string[] names = { "expired_grid", "expiring_grid", "below_min_grid" };
            for (int i = 0; i < grids.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(12, 10 + i * 160);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                grids[i].AllowUserToAddRows = false;
                grids[i].AllowUserToDeleteRows = false;
                grids[i].ReadOnly = true;
                grids[i].BackgroundColor = Color.White;
                grids[i].ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                grids[i].Location = new Point(12, 28 + i * 160);
                grids[i].Name = names[i];
                grids[i].Size = new Size(560, 130);
                grids[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(grids[i]);
            }
            // 
            // clear_expired_btn
            // 
            this.clear_expired_btn.Location = new Point(12, 500);
            this.clear_expired_btn.Name = "clear_expired_btn";
            this.clear_expired_btn.Size = new Size(140, 28);
            this.clear_expired_btn.TabIndex = 10;
            this.clear_expired_btn.Text = "Clear Expired Items";
            this.clear_expired_btn.UseVisualStyleBackColor = true;
            this.clear_expired_btn.Click += new EventHandler(this.clear_expired_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(452, 500);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(120, 28);
            this.close_btn.TabIndex = 11;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // startup_prompt
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 540);
            this.Controls.Add(this.clear_expired_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "startup_prompt";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Stock Alerts";
            ((ISupportInitialize)(this.expired_grid)).EndInit();
            ((ISupportInitialize)(this.expiring_grid)).EndInit();
            ((ISupportInitialize)(this.below_min_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
