/*
 * Moves stock from a group item to the single items it is made of, and records the move as a
 * zero-priced purchase. On load, the form fills the group list and caches each group item's stock
 * in a DataSet. The transfer button then checks the entered quantity against that cache and builds
 * a list of OleDb commands: it lowers the group item's stock, advances the GTS code and
 * purchase-id counters, inserts a purchase header, and for each member raises its stock and
 * inserts a costed purchase detail. The whole list runs at the end through general_trans_commands.
 * TransferGroupToMembers builds the same command list from its arguments, without the quantity
 * check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace salesperson
{
    public partial class group_to_single_frm : Form
    {
        /// <summary>
        /// Holds the "GroupInfo" table, filled once in the Load handler and read by button1_Click.
        /// It is not reloaded after a transfer, so the quantity cap always uses the stock values
        /// read when the form opened.
        /// </summary>
        DataSet dset = new DataSet();
        public group_to_single_frm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancel button: closes the form without running anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void group_to_single_frm_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // Lists only groups whose group item currently has stock above zero, so groups
                // with no stock on hand cannot be chosen.
                String slctct = "select distinct group_name from group_members where group_name in(select item_name from stock_track where quantity>0) order by group_name";
                // The combo is a DropDownList, so its Text can only be one of these names or
                // empty; button1_Click relies on that.
                group_item_name_comb.DataSource = db.return_query_result(slctct);

                //lets display the singles stock remaining
                slctct = "select item_name,quantity from stock_track where item_name in (select distinct group_name from group_members)";
                // Caches item_name and quantity for every group item, whatever its stock, under
                // the table name "GroupInfo" that button1_Click looks up.
                db.moveData(slctct, "GroupInfo", dset);


            }
            catch (Exception ex) { dbase.msg(ex.Message, "", dbase.error); }
        }

        /// <summary>
        /// Returns the code after lastId as "GTS" plus the number, zero-padded to six digits. For
        /// example, lastId "41" becomes 42 and gives "GTS000042". A number of seven or more digits
        /// gets no padding, so 1000000 gives "GTS1000000". A non-numeric lastId makes int.Parse
        /// throw.
        /// </summary>
        private static string getTransferCode(String lastId, dbase db)
        {
            String code_name = "GTS";

            int code_num = int.Parse(lastId);
            code_num++;

            // The bound 6 minus the digit count is re-evaluated on each pass but does not change,
            // so the loop adds exactly that many zeros, or none when the result is zero or less.
            for (int i = 0; i < 6 - code_num.ToString().Length; i++)
                code_name = code_name + "0";
            code_name = code_name + code_num.ToString();
            return code_name;
        }


        /// <summary>
        /// This method transfers  groupname to singles items
        /// </summary>
        /// <param name="groupName">The name of the group from which transfer will occur</param>
        /// <param name="qty">The quantity to transfer to singles</param>
        public static void TransferGroupToMembers(String groupName, int qty)
        {
            /*
			1) subtract quantity from the stock_track table
			2) add quantity to each item in the stock_track table by determining how much
			*/
            String newInvoiceCode = "";
            // lastPID stays 0 when last_purchase_id has no value, so the first purchase id used is
            // 1.
            int lastPID = 0;
            // tot_qtty starts at 1 so that, when the sum query returns nothing, unitCost is cos
            // divided by qty alone.
            Double cos = 0.0, tot_qtty = 1, unitCost = 0.0, cost = 0.0;

            dbase db = new dbase();

            // Every change is queued here rather than run at once, so nothing is written until
            // general_trans_commands receives the whole list at the end.
            List<OleDbCommand> cmdList = new List<OleDbCommand>();

            //lets subtract from the original group item
            OleDbCommand cmd = new OleDbCommand();
            // Group stock drops by qty, while each member later rises by qty times its member_qty.
            cmd.CommandText = "update stock_track set quantity=quantity-@tqty where item_name=@gname";
            cmd.Parameters.AddWithValue("@tqty", qty);
            cmd.Parameters.AddWithValue("@gname", groupName);
            cmdList.Add(cmd);



            //lets carry out the purchase storing
            ArrayList retval = db.return_query_result("select last_id from codes where code_id='GTS'");
            // With no stored counter, the first code is built from "0" (GTS000001), and a codes
            // row holding 1 is queued instead of an increment.
            if (retval.Count > 0 && retval[0].ToString().Trim() != "")
            {
                // The counter is only read here. The matching increment is queued next, so the
                // stored last_id equals this code's number once the batch runs.
                newInvoiceCode = getTransferCode(retval[0].ToString(), db);
                cmd = new OleDbCommand();
                cmd.CommandText = "update codes set last_id=last_id+1 where code_id='GTS'";
                cmdList.Add(cmd);
            }
            else
            {
                newInvoiceCode = getTransferCode("0", db);

                cmd = new OleDbCommand();
                cmd.CommandText = "insert into codes(code_id,last_id)values('GTS',1)";
                cmdList.Add(cmd);
            }

            // Read the same way as the GTS counter: the id used is the stored value plus one, and
            // the stored value is advanced by the queued update.
            retval = db.return_query_result("select last_id from  last_purchase_id ");
            if (retval.Count > 0 && retval[0].ToString().Trim() != "")
                lastPID = int.Parse(retval[0].ToString());
            lastPID++;

            cmd = new OleDbCommand();
            cmd.CommandText = "update last_purchase_id set last_id=last_id+1";
            cmdList.Add(cmd);


            cmd = new OleDbCommand();
            // The header records the transfer as a purchase from the fixed supplier "Group To
            // Single Transfer". Its amounts are all "0"; the costs appear only on the detail rows.
            // The GTS code is stored as both reference_no and invoice_no.
            cmd.CommandText = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";
            cmd.Parameters.AddWithValue("@purchase_id", lastPID);
            // Dates are stored as "yyyy/MM/dd" strings, the same format passed to getCOSasAt and
            // used for expire_date.
            cmd.Parameters.AddWithValue("@purchase_date", DateTime.Now.Date.ToString("yyyy/MM/dd"));
            cmd.Parameters.AddWithValue("@supplier_name", "Group To Single Transfer");
            cmd.Parameters.AddWithValue("@payment_type", "Credit");
            cmd.Parameters.AddWithValue("@amount_paid", "0");
            cmd.Parameters.AddWithValue("@reference_no", newInvoiceCode);
            cmd.Parameters.AddWithValue("@total_cost", "0");
            cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
            cmd.Parameters.AddWithValue("@discount", "0");
            cmd.Parameters.AddWithValue("@vat", "0");
            cmd.Parameters.AddWithValue("@grand_cost", "0");
            cmd.Parameters.AddWithValue("@bank_name", "");
            cmd.Parameters.AddWithValue("@cr_or_dr", "DR");
            cmd.Parameters.AddWithValue("@invoice_no", newInvoiceCode);
            cmdList.Add(cmd);


            //lets get the cost of sales for the qty to be transfered
            cos = main_reports.getCOSasAt(qty, groupName, DateTime.Now.Date.ToString("yyyy/MM/dd"));


            //lets now iterate through the group members to increasae their stock levels
            String newname = groupName.Replace("'", "''");
            // Quotes in the group name are doubled because it is concatenated into the SQL text,
            // unlike the parameterised commands.
            retval = db.return_query_result("select sum(member_qty) from group_members where group_name='" + newname + "'");
            if (retval.Count > 0 && retval[0].ToString().Trim() != "")
                tot_qtty = double.Parse(retval[0].ToString());

            // Spreads the cost of sales evenly over every member unit produced. For example, with
            // cos 600, members A×2 and B×1 (tot_qtty 3) and qty 10, unitCost is 600/30 = 20. A
            // then gets 20 units costing 400, B gets 10 costing 200, and the total is 600.
            unitCost = cos / (tot_qtty * qty);

            string query = "select group_member,member_qty from group_members where group_name='" + newname + "'";
            ArrayList rset = db.return_query_result(query);
            foreach (var r in rset)
            {
                // Each returned row is split on commas, with the member name as field 0 and its
                // member_qty as field 1.
                String[] rwdata = r.ToString().Split(',');
                Double gmemberQty = double.Parse(rwdata[1]);
                // A member's stock gain is its per-group quantity times the number of groups
                // transferred; for example, member_qty 2 with qty 10 adds 20.
                Double additionalQty = gmemberQty * qty;

                cmd = new OleDbCommand();
                cmd.CommandText = "update stock_track set quantity=quantity+@updateQty where item_name=@itemName";
                cmd.Parameters.AddWithValue("@updateQty", additionalQty);
                cmd.Parameters.AddWithValue("@itemName", rwdata[0]);
                cmdList.Add(cmd);



                //lets populate the purchases details
                cost = unitCost * additionalQty;

                cmd = new OleDbCommand();
                // One detail row per member, tied to the header by lastPID and the GTS code.
                // net_cost equals cost because disc_value is 0.
                cmd.CommandText = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                cmd.Parameters.AddWithValue("@purchase_id", lastPID);
                cmd.Parameters.AddWithValue("@item_name", rwdata[0]);
                cmd.Parameters.AddWithValue("@unit_cost", unitCost);
                cmd.Parameters.AddWithValue("@quantity", additionalQty);
                cmd.Parameters.AddWithValue("@cost", cost);
                cmd.Parameters.AddWithValue("@disc_type", dbase.currency);
                cmd.Parameters.AddWithValue("@disc_value", 0);
                cmd.Parameters.AddWithValue("@net_cost", cost);
                cmd.Parameters.AddWithValue("@invoice_no", newInvoiceCode);
                // Transferred stock is given an expiry five years from today.
                cmd.Parameters.AddWithValue("@expire_date", DateTime.Now.Date.AddYears(5).ToString("yyyy/MM/dd"));
                cmdList.Add(cmd);
            }




            // The user only sees the true or false result of running the whole list; no return
            // value reaches the caller.
            if (db.general_trans_commands(cmdList.ToArray()))
            {
                dbase.msg("Group To Singles Transfer was successful.", "Successful Transfer", dbase.message);
            }
            else
            {
                dbase.msg("Unexpected Error occured in the process of transfer; Inform System Administrator about it.", "", dbase.error);
            }

        }


        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset to Arrow in finally, so the early returns below also restore the cursor.
                this.Cursor = Cursors.WaitCursor;

                //there should not be any empty space
                if (group_item_name_comb.Text.Trim() == "")
                {
                    dbase.msg("Select value for [Group Item Name] to continue.", "", dbase.warning);
                    return;
                }

                //first numeric entry for purchase quantity
                double qty = 0;
                double memberQty = 0;
                double tot_qtty = 1;
               
                // Unlike TransferGroupToMembers, the quantity here is a double, so fractional
                // transfers reach the commands and the cost split.
                if (!double.TryParse(qty_tbx.Text, out qty))
                {
                    dbase.msg("Provide numeric value for [Transfer Quantity] to continue.", "", dbase.warning);
                    return;
                }


                //check that group_item_name is available in numbers
                foreach (DataRow row in dset.Tables["GroupInfo"].Rows)
                {
                    if (row["item_name"].ToString().Trim() == group_item_name_comb.Text.Trim())
                    {
                        // Runs only for the cached row whose name matches the selection. A group
                        // missing from GroupInfo passes with no cap.
                        if (double.Parse(row["quantity"].ToString()) < qty)
                        {
                            // For example, with 5 in stock and 8 entered, this warns that the
                            // maximum transferable quantity is 5 and stops before any command is
                            // built.
                            dbase.msg("The maximum transferable quantity is " + row["quantity"].ToString() + ". Change value to continue.", "", dbase.warning);
                            return;
                        }
                    }
                }

                /*
					1) subtract quantity from the stock_track table
					2) add quantity to each item in the stock_track table by determining how much
				*/
                String newInvoiceCode = "";
                int lastPID = 0;
                // The steps below match TransferGroupToMembers, using the combo's text and the
                // double qty instead of method arguments.
                Double cos = 0.0, increm = 0,  unitCost = 1.0, cost = 0.0;

                dbase db = new dbase();


                List<OleDbCommand> cmdList = new List<OleDbCommand>();

                //lets subtract from the original group item
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandText = "update stock_track set quantity=quantity-@tqty where item_name=@gname";
                cmd.Parameters.AddWithValue("@tqty", qty);
                // The name is passed unescaped because this is a parameter; only the concatenated
                // queries below double the quotes.
                cmd.Parameters.AddWithValue("@gname", group_item_name_comb.Text);
                cmdList.Add(cmd);



                //lets carry out the purchase storing
                ArrayList retval = db.return_query_result("select last_id from codes where code_id='GTS'");
                if (retval.Count > 0 && retval[0].ToString().Trim() != "")
                {
                    newInvoiceCode = getTransferCode(retval[0].ToString(), db);
                    cmd = new OleDbCommand();
                    cmd.CommandText = "update codes set last_id=last_id+1 where code_id='GTS'";
                    cmdList.Add(cmd);
                }
                else
                {
                    newInvoiceCode = getTransferCode("0", db);

                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into codes(code_id,last_id)values('GTS',1)";
                    cmdList.Add(cmd);
                }

                retval = db.return_query_result("select last_id from  last_purchase_id ");
                if (retval.Count > 0 && retval[0].ToString().Trim() != "")
                    lastPID = int.Parse(retval[0].ToString());
                lastPID++;

                cmd = new OleDbCommand();
                cmd.CommandText = "update last_purchase_id set last_id=last_id+1";
                cmdList.Add(cmd);


                cmd = new OleDbCommand();
                cmd.CommandText = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(@purchase_id,@purchase_date,@supplier_name,@payment_type,@amount_paid,@reference_no,@total_cost,@recorded_by,@discount,@vat,@grand_cost,@bank_name,@cr_or_dr,@invoice_no)";
                cmd.Parameters.AddWithValue("@purchase_id", lastPID);
                cmd.Parameters.AddWithValue("@purchase_date", DateTime.Now.Date.ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@supplier_name", "Group To Single Transfer");
                cmd.Parameters.AddWithValue("@payment_type", "Credit");
                cmd.Parameters.AddWithValue("@amount_paid", "0");
                cmd.Parameters.AddWithValue("@reference_no", newInvoiceCode);
                cmd.Parameters.AddWithValue("@total_cost", "0");
                cmd.Parameters.AddWithValue("@recorded_by", dbase.user_fname);
                cmd.Parameters.AddWithValue("@discount", "0");
                cmd.Parameters.AddWithValue("@vat", "0");
                cmd.Parameters.AddWithValue("@grand_cost", "0");
                cmd.Parameters.AddWithValue("@bank_name", "");
                cmd.Parameters.AddWithValue("@cr_or_dr", "DR");
                cmd.Parameters.AddWithValue("@invoice_no", newInvoiceCode);
                cmdList.Add(cmd);


                //lets get the cost of sales for the qty to be transfered
                cos = main_reports.getCOSasAt(qty, group_item_name_comb.Text, DateTime.Now.Date.ToString("yyyy/MM/dd"));


                //lets now iterate through the group members to increasae their stock levels
                retval = db.return_query_result("select sum(member_qty) from group_members where group_name='" + group_item_name_comb.Text.Replace("'", "''") + "'");
                if (retval.Count > 0 && retval[0].ToString().Trim() != "")
                    tot_qtty =double.Parse( retval[0].ToString());

                // Same split as in TransferGroupToMembers: tot_qtty is the sum of member_qty, or 1
                // when that sum is empty.
                unitCost = cos / (tot_qtty * qty);

                string query = "select group_member,member_qty from group_members where group_name='" + group_item_name_comb.Text.Replace("'", "''") + "'";

                ArrayList rset = db.return_query_result(query);
                foreach (var r in rset)
                {
                    String[] rwdata = r.ToString().Split(',');
                    memberQty = double.Parse(rwdata[1]);
                    // increm is both the member's stock increase and the quantity on its purchase
                    // detail row.
                    increm = memberQty * qty;

                    cmd = new OleDbCommand();
                    cmd.CommandText = "update stock_track set quantity=quantity+@updateQty where item_name=@itemName";
                    cmd.Parameters.AddWithValue("@updateQty", increm);
                    cmd.Parameters.AddWithValue("@itemName", rwdata[0]);
                    cmdList.Add(cmd);



                    //lets populate the purchases details
                    cost = unitCost * increm;

                    cmd = new OleDbCommand();
                    cmd.CommandText = "insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)values(@purchase_id,@item_name,@unit_cost,@quantity,@cost,@disc_type,@disc_value,@net_cost,@invoice_no,@expire_date)";
                    cmd.Parameters.AddWithValue("@purchase_id", lastPID);
                    cmd.Parameters.AddWithValue("@item_name", rwdata[0]);
                    cmd.Parameters.AddWithValue("@unit_cost", unitCost);
                    cmd.Parameters.AddWithValue("@quantity", increm);
                    cmd.Parameters.AddWithValue("@cost", cost);
                    cmd.Parameters.AddWithValue("@disc_type", dbase.currency);
                    cmd.Parameters.AddWithValue("@disc_value", 0);
                    cmd.Parameters.AddWithValue("@net_cost", cost);
                    cmd.Parameters.AddWithValue("@invoice_no", newInvoiceCode);
                    cmd.Parameters.AddWithValue("@expire_date", DateTime.Now.Date.AddYears(5).ToString("yyyy/MM/dd"));
                    cmdList.Add(cmd);
                }



                // On success the quantity box is cleared. On failure the method returns, and
                // finally still resets the cursor.
                if (db.general_trans_commands(cmdList.ToArray()))
                {
                    dbase.msg("Group To Singles Transfer was successful.", "Successful Transfer", dbase.message);
                    qty_tbx.Text = "";
                }
                else
                {
                    dbase.msg("Unexpected Error occured in the process of transfer; Inform System Administrator about it.", "", dbase.error);
                    return;
                }


                this.Cursor = Cursors.Arrow;

            }
            catch (Exception ex) { dbase.msg(ex.Message + Environment.NewLine + ex.StackTrace, "", dbase.error); this.Cursor = Cursors.Arrow; }
            finally { this.Cursor = Cursors.Arrow; }
        }
    }
}
