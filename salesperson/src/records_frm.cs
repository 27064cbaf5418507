/*
 * Shows the result of one fixed query in a read-only grid. A subclass passes a title, column
 * headers and SQL to the base constructor, and the query runs once when the window loads. Each
 * header matches one selected column by position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// A window that lists the rows of one query in a grid (the records forms of main's
    /// unwired Records handlers).
    /// </summary>
    public class records_frm : Form
    {
        /// <summary>
        /// Protected so that subclasses can reach the grid.
        /// </summary>
        protected DataGridView records_grid;
        private readonly string[] headers;
        private readonly string sql;

        public records_frm(string title, string[] headers, string sql)
        {
            this.headers = headers;
            this.sql = sql;
            // Filled to the client area; users can neither edit cells nor add rows.
            records_grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, Name = "records_grid" };
            Controls.Add(records_grid);
            ClientSize = new Size(800, 450);
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
            // The grid is filled on Load, not in the constructor, so the query runs only once the
            // window is shown.
            Load += new EventHandler(records_frm_Load);
        }

        private void records_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase.show_table2(headers, sql, records_grid);
            }
            catch (Exception ex)
            {
                // A failed query leaves the grid empty and shows the exception text.
                MessageBox.Show(ex.Message);
            }
        }
    }

    public class user_records : records_frm
    {
        public user_records() : base("System Users", new string[] { "Full Name", "Login Type", "State" },
            "select sp_fullname, lg_type_name, state from sales_logger order by sp_fullname") { }
    }

    public class sales_records : records_frm
    {
        public sales_records() : base("Sales Records", new string[] { "Invoice No", "Date", "Customer", "Payment Type", "Grand Cost", "Amount Paid", "Recorded By" },
            "select invoice_no, trans_date, customer_name, payment_type, grand_cost, amount_paid, recorded_by from customer_sales order by trans_date desc") { }
    }

    public class stock_records : records_frm
    {
        public stock_records() : base("Stock Records", new string[] { "Item Code", "Item Name", "Quantity", "Retail Price", "Unit Cost", "Category", "State" },
            "select item_code, item_name, quantity, retail_price, unit_cost, category, item_state from stock_track order by item_name") { }
    }
}
