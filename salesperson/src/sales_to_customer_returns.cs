/*
 * Takes goods back against one customer sales invoice. load_data reads the invoices, their detail
 * lines and the return rows already kept. show_invoice fills the grid from one invoice's lines at
 * their net unit price, and over_limit caps each typed quantity by what is still left on the line.
 * add_return appends every database change for the return to comms and does not run any of them.
 * Whether an item gets an update or an insert of its return row depends on the Returns table from
 * the last load_data, so that read has to match the database when add_return runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Takes back goods of a sales invoice from the customer (return inwards), on
    /// purchases_return's form. The header goes to customer_sales_returns as DR (it lowers what
    /// the customer owes), and customer_sales_returns_details keeps one row per invoice and item
    /// with the quantity returned so far, which the agent report adds back to the sale. Stock
    /// rises and the customer_sales_details line falls by the quantity and its share of the net
    /// cost, so a second return is limited to what is left. The money undoes what the sale took:
    /// a credit sale lowers the customer, its book and the invoice debt; a cash or cheque sale
    /// pays the money out of the cash or bank book.
    /// </summary>
    public class sales_to_customer_returns : purchases_return
    {
        public sales_to_customer_returns()
        {
            label2.Text = "Customer:";
            save_btn.Text = "Take Back Goods";
            Text = "Return Inwards Form";
            done_text = "Goods successfully taken back from customer.";
            // The grid shows each line's unit price and remaining quantity, and the user types
            // return_qty_col. add_return reads value_col as the amount returned on that line.
            set_columns(new string[] { "item_name_col", "price_col", "sold_col", "return_qty_col", "value_col" },
                new string[] { "Item Name", "Unit Price", "Qty Sold", "Qty Returned", "Value" });
        }

        protected override void load_data()
        {
            dbase db = new dbase();
            // Each table in dset is emptied before the three reads, so rows from an earlier load
            // do not stay beside the new ones.
            foreach (DataTable t in dset.Tables) t.Clear();
            // bank_name is read with the invoice so that a cheque return can go back through the
            // bank the sale used.
            db.moveData("select invoice_no,customer_name,payment_type,bank_name from customer_sales order by invoice_no", "Invoices", dset);
            db.moveData("select invoice_no,item_name,quantity,net_cost from customer_sales_details", "Details", dset);
            // Returns holds one row per invoice and item, and has_return_row uses it to choose
            // between an update and an insert.
            db.moveData("select invoice_no,item_name,qty_returned from customer_sales_returns_details", "Returns", dset);
        }

        /// <summary>
        /// The price of one unit as sold, net of discounts: the line's net cost over its quantity.
        /// </summary>
        private double unit_net(DataRow detail)
        {
            // Rounded to cents: a net cost of 100 over 3 units gives 33.33. A line whose quantity
            // has fallen to 0 after full returns gives 0 instead of a division by zero.
            double qty = double.Parse(detail["quantity"].ToString());
            return qty == 0 ? 0 : Math.Round(double.Parse(detail["net_cost"].ToString()) / qty, 2);
        }

        private bool has_return_row(string invoiceNo, string itemName)
        {
            // Looks only at the rows read by load_data, so the answer is only as current as that
            // read.
            foreach (DataRow dr in dset.Tables["Returns"].Rows)
            {
                if (dr["invoice_no"].ToString() == invoiceNo && dr["item_name"].ToString() == itemName)
                    return true;
            }
            return false;
        }

        protected override void show_invoice(DataRow sale)
        {
            party_lbl.Text = sale["customer_name"].ToString();
            foreach (DataRow dr in dset.Tables["Details"].Rows)
            {
                // Only lines of the chosen invoice are added. The last two cells start empty for
                // the return quantity and its value.
                if (dr["invoice_no"].ToString() == sale["invoice_no"].ToString())
                    rgrid.Rows.Add(dr["item_name"], unit_net(dr), dr["quantity"], "", "");
            }
        }

        protected override string over_limit(DataGridViewRow row, double qty)
        {
            // sold_col holds the line's current quantity, which each return lowers, so earlier
            // returns count. With 10 sold and 4 returned before, a new return of 7 is refused and
            // a return of 6 is allowed.
            if (qty > double.Parse(row.Cells["sold_col"].Value.ToString()))
                return "Return quantity cannot exceed the quantity sold";
            // An empty string means the quantity is accepted.
            return "";
        }

        protected override void add_return(dbase db, List<OleDbCommand> comms, DataRow sale, string total, string rdate)
        {
            string invoiceNo = sale["invoice_no"].ToString();
            string customer = sale["customer_name"].ToString();
            string paymentType = sale["payment_type"].ToString();

            OleDbCommand cmd = new OleDbCommand();
            // One header row covers the whole return. reference_no ties it to the invoice, and
            // grand_return is the total passed in for all returned lines.
            cmd.CommandText = "insert into customer_sales_returns(customer_name,trans_date,cr_or_dr,reference_no,grand_return,recorded_by,project_name)" +
                "values(@customer_name,@trans_date,'DR',@reference_no,@grand_return,@recorded_by,@project_name)";
            cmd.Parameters.AddWithValue("@customer_name", customer);
            cmd.Parameters.AddWithValue("@trans_date", rdate);
            cmd.Parameters.AddWithValue("@reference_no", invoiceNo);
            cmd.Parameters.AddWithValue("@grand_return", total);
            cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
            cmd.Parameters.AddWithValue("@project_name", "");
            comms.Add(cmd);

            foreach (DataGridViewRow row in rgrid.Rows)
            {
                string qty = row.Cells["return_qty_col"].EditedFormattedValue.ToString().Trim();
                // Rows left blank or at 0 are not part of the return and get no commands.
                if (qty == "" || double.Parse(qty) == 0) continue;
                string item = row.Cells["item_name_col"].Value.ToString();

                cmd = new OleDbCommand();
                // An item already returned on this invoice has its running quantity and cost
                // raised, which keeps one row per invoice and item. Otherwise a new row is
                // inserted, carrying the unit price as well.
                if (has_return_row(invoiceNo, item))
                {
                    cmd.CommandText = "update customer_sales_returns_details set qty_returned=qty_returned+@qty,cost=cost+@amt where invoice_no=@inv and item_name=@iname";
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@amt", row.Cells["value_col"].Value.ToString());
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    cmd.Parameters.AddWithValue("@iname", item);
                }
                else
                {
                    cmd.CommandText = "insert into customer_sales_returns_details(invoice_no,item_name,qty_returned,price,cost)values(@inv,@iname,@qty,@price,@amt)";
                    cmd.Parameters.AddWithValue("@inv", invoiceNo);
                    cmd.Parameters.AddWithValue("@iname", item);
                    cmd.Parameters.AddWithValue("@qty", qty);
                    cmd.Parameters.AddWithValue("@price", row.Cells["price_col"].Value.ToString());
                    cmd.Parameters.AddWithValue("@amt", row.Cells["value_col"].Value.ToString());
                }
                comms.Add(cmd);

                cmd = new OleDbCommand();
                // The returned goods go back into stock by the same quantity.
                cmd.CommandText = "update stock_track set quantity=quantity+@qty where item_name=@iname";
                cmd.Parameters.AddWithValue("@qty", qty);
                cmd.Parameters.AddWithValue("@iname", item);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                // Quantity and net cost both fall by the return, so unit_net stays the same for
                // later returns. For example, 10 units at net 250, less 4 units worth 100, leaves
                // 6 units at 150, which is still 25 each.
                cmd.CommandText = "update customer_sales_details set quantity=quantity-@qty,net_cost=net_cost-@amt where invoice_no=@inv and item_name=@iname";
                cmd.Parameters.AddWithValue("@qty", qty);
                cmd.Parameters.AddWithValue("@amt", row.Cells["value_col"].Value.ToString());
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                cmd.Parameters.AddWithValue("@iname", item);
                comms.Add(cmd);
            }

            // On a credit sale the money was never paid, so the return cuts the debt in three
            // places: a CR book row, the customer's balance and the invoice's debt_balance. A
            // total of 75 takes a balance of 500 to 425. Cash and cheque sales go through
            // record_expenditure with "CR" and the form's reference number, and a cheque return
            // also uses the sale's bank. Any other payment type gets no money entry.
            if (paymentType == "Credit")
            {
                cmd = new OleDbCommand();
                cmd.CommandText = "insert into customers_book(customer_name,trans_date,CR_or_DR,description,account_involved,recorded_by,agent_name,amount,invoice_no)" +
                    "values(@customer_name,@trans_date,'CR',@description,@account_involved,@recorded_by,@agent_name,@amount,@invoice_no)";
                cmd.Parameters.AddWithValue("@customer_name", customer);
                cmd.Parameters.AddWithValue("@trans_date", rdate);
                cmd.Parameters.AddWithValue("@description", "Return Inwards");
                cmd.Parameters.AddWithValue("@account_involved", "Return Inwards");
                cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                cmd.Parameters.AddWithValue("@agent_name", "");
                cmd.Parameters.AddWithValue("@amount", total);
                cmd.Parameters.AddWithValue("@invoice_no", invoiceNo);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                cmd.CommandText = "update customers set account_balance=account_balance-@amt where customer_name=@cname";
                cmd.Parameters.AddWithValue("@amt", total);
                cmd.Parameters.AddWithValue("@cname", customer);
                comms.Add(cmd);

                cmd = new OleDbCommand();
                cmd.CommandText = "update credit_info set debt_balance=debt_balance-@amt where invoice_no=@inv";
                cmd.Parameters.AddWithValue("@amt", total);
                cmd.Parameters.AddWithValue("@inv", invoiceNo);
                comms.Add(cmd);
            }
            else if (paymentType == "Cash")
                record_expenditure.post_cash(db, comms, rdate, total, "CR", "Return Inwards", "Customer Sales", reference_no.Text, "invoice_no", invoiceNo);
            else if (paymentType == "Cheque")
                record_expenditure.post_bank(db, comms, rdate, total, "CR", reference_no.Text, "Return Inwards", "Customer Sales", sale["bank_name"].ToString(), "invoice_no", invoiceNo);
        }
    }
}
