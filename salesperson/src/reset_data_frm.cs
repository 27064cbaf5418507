/*
 * Checks this machine's license when the form opens, and wipes chosen groups of database tables
 * once a reset option is picked. On load, the stored license rows are decrypted and matched
 * against hardware identifiers and an expiry date. A failed check opens the activation dialog, and
 * this form closes unless activation succeeds. The reset handler reads the radio buttons and
 * queues delete, update and insert commands in a list. It hands that list to the database helper
 * in a single call at the end, so the queries it reads from run before anything is deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using salesperson.Properties;
using System.Data.OleDb;
using allutilities;
namespace salesperson
{
    public class reset_data_frm : Form
    {
        private Label label1;
        /// <summary>
        /// No branch reads this button directly. With it checked, the stock options and the
        /// accounts option are all false, so the handler deletes the accounting tables and every
        /// stock and item table.
        /// </summary>
        private RadioButton clear_all_chx;
        private RadioButton clear_upto_stock_chx;
        private Button button1;
        private Button Cancel_btn;
        /// <summary>
        /// When checked, the customer, creditor, bank, cash, capital, expense, asset, revenue,
        /// liability and project tables are kept; every other option deletes them.
        /// </summary>
        private RadioButton clear_all_but_account_chx;
        /// <summary>
        /// Keeps item definitions and stock_track rows but sets their quantities to zero, and
        /// removes branch, inflow and faulty-item records.
        /// </summary>
        private RadioButton reset_stock_chx;
        private IContainer components = null;

        public reset_data_frm()
        {
            this.InitializeComponent();
        }

        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns -1 when no license row fits this machine, the key has expired, a recorded sale
        /// is dated after today, or any exception occurs; otherwise returns 0. Each plicense row
        /// decrypts to '~'-separated fields: field 0 is an expiry date, field 1 a '`'-separated
        /// processor key and field 2 a '`'-separated board or device key. The loop stops at the
        /// first row that matches the hardware and is more than 60 days from expiry.
        /// </summary>
        private int checkExpirationMultiple(dbase db)
        {
            try
            {
                string qry = "select pkey from plicense";
                ArrayList ar2 = db.return_query_result(qry);
                // With no license rows, the activation dialog is shown here and the method then
                // falls through to return 0, whatever the dialog's outcome.
                if (ar2.Count <= 0)
                {
                    generated_code_frm f = new generated_code_frm(this);
                    f.ShowDialog();
                }
                else
                {
                    // Holds the match result of the most recently examined row; after the loop it
                    // decides whether the "not licensed" message is shown.
                    bool restart = false;
                    foreach (object licenseObj in ar2)
                    {
                        qry = licenseObj.ToString();
                        qry = encryption.decrypt(qry);
                        string[] value_arr = null;
                        value_arr = qry.Split('~');
                        // Rows that decrypt to a single field are skipped and leave restart
                        // unchanged.
                        if (value_arr.Length > 1)
                        {
                            license lic = new license();
                            string[] processorArr = lic.getProcessorId().Split('`'), keyArr = value_arr[1].Split('`');
                            string[] boardArr = lic.GetMotherBoardID().Split('`');
                            string[] serialArr;
                            // Fast path: the first processor segment matches the key's first
                            // segment, and the first motherboard segment equals field 2 as a
                            // whole.
                            if (processorArr[0].Trim() == keyArr[0].Trim() && boardArr[0] == value_arr[2])
                            {
                                restart = true;
                            }
                            else
                            {
                                restart = true;
                                // Otherwise the first processor segment must still match, and each
                                // further segment of the local processor id must occur somewhere
                                // in field 1. For example, a local "A`B`C" against the key "A`C`B"
                                // passes, but against "A`B" it fails on C.
                                if (processorArr.Length > 1)
                                {
                                    if (processorArr[0].Trim() != keyArr[0].Trim())
                                    {
                                        restart = false;
                                        // continue moves on to the next license row, so restart
                                        // stays false if this was the last one.
                                        continue;
                                    }
                                    for (int k = 1; k < processorArr.Length; k++)
                                    {
                                        if (value_arr[1].Contains(processorArr[k]) == false) restart = false;
                                    }
                                }
                                else
                                {
                                    if (processorArr[0].Trim() != keyArr[0].Trim())
                                    {
                                        restart = false;
                                        continue;
                                    }
                                }

                                // The same two-stage test is then applied to the plug-and-play
                                // device id against field 2. A false set by the processor Contains
                                // loop is kept, because restart only returns to true at the start
                                // of this else branch.
                                keyArr = value_arr[2].Split('`');
                                serialArr = lic.getpnpid().Split('`');
                                {
                                    if (serialArr.Length > 1)
                                    {
                                        if (serialArr[0].Trim() != keyArr[0].Trim())
                                        {
                                            restart = false;
                                            continue;
                                        }
                                        for (int k = 1; k < serialArr.Length; k++)
                                        {
                                            if (value_arr[2].Contains(serialArr[k]) == false) restart = false;
                                        }
                                    }
                                    else
                                    {
                                        if (serialArr[0].Trim() != keyArr[0].Trim())
                                        {
                                            restart = false;
                                            continue;
                                        }
                                    }
                                }
                            }
                            // A row that failed any hardware test is not checked for dates.
                            if (!restart) continue;
                            bool date_reset = false;
                            bool invalid_date = false;
                            string currentdateformat = "yyyy/M/d";
                            System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.InvariantCulture;

                            // Only the text before the first space of field 0 is parsed, in exact
                            // year/month/day form under the invariant culture, so single-digit
                            // months and days are accepted. A mismatch throws and ends in the
                            // catch with -1.
                            DateTime autodate = DateTime.ParseExact(value_arr[0].Split(' ')[0], currentdateformat, provider);
                            // An expiry day earlier than today fails at once; an expiry on today
                            // itself still passes.
                            if (autodate.Date < DateTime.Now.Date)
                            {
                                date_reset = true;
                                return -1;
                            }
                            //check also last sale date
                            qry = "select max(trans_date) from customer_sales";
                            // Fails the check when any customer_sales row is dated after today,
                            // which happens when the system clock is behind the recorded sales.
                            ar2 = db.return_query_result(qry);
                            // A missing row and a blank max() value are both treated as having no
                            // sales.
                            if (ar2.Count > 0 && ar2[0].ToString().Trim() != "")
                            {
                                autodate = DateTime.Parse(ar2[0].ToString());
                                if (autodate.Date > DateTime.Now.Date)
                                {
                                    date_reset = true;
                                    invalid_date = true;
                                    return -1;
                                }
                            }
                            if (date_reset)
                            {
                                if (invalid_date)
                                {
                                    dbase.msg("Correct System Date before login because system contains transaction dated '"
                                        + autodate.Day.ToString() + "/" + autodate.Month.ToString() + "/" +
                                        autodate.Year.ToString() + "' whereas system date is '" +
                                        DateTime.Now.Day.ToString() + "/" + DateTime.Now.Month.ToString() + "/" +
                                        DateTime.Now.Year.ToString() + "'.", "Invalid Transaction Notice", 2);
                                    Application.Exit();
                                }
                                dbase.msg("Activation Key for this software is expired; provide Update Key to continue " +
                                    "Or contact your customer service representative for assistance " +
                                    "Or visit www.ralrolio.example for help.", "Software Expiration Notice", 2);
                                return -1;
                            }
                            // Here the whole of field 0 is parsed with DateTime.Parse under the
                            // current culture, unlike the exact parse above.
                            DateTime dd = DateTime.Parse(value_arr[0]);
                            TimeSpan ts = dd - DateTime.Now.Date;
                            // Worked case: an expiry 45 days away gives TotalDays 45, so the
                            // notice is shown and 0 is returned. At 90 days no notice appears and
                            // break ends the loop with restart true, so both paths return 0.
                            if (ts.TotalDays <= 60)
                            {
                                dbase.msg("Your License for this software expires on "
                                    + dd.Day + "/" + dd.Month + "/" + dd.Year, "Expiration Notice", 2);
                                return 0;
                            }
                            break;
                        }
                    }
                    // Reached when no row ended the loop through break or return.
                    if (!restart)
                    {
                        dbase.msg("This machine is not licensed to use this software.", "No License Error", 2);
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an unparseable date or a missing field, shows the message
                // and stack trace and counts as unlicensed.
                System.Windows.Forms.MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Runs the license check as the form opens. A -1 result opens the activation dialog
        /// modally and closes this form unless the dialog reports activationSuccess.
        /// </summary>
        private void reset_data_frm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A fresh dbase instance is created just for this check.
                int result = this.checkExpirationMultiple(new dbase());
                if (result == -1)
                {
                    generated_code_frm f = new generated_code_frm(this);
                    f.ShowDialog();
                    f.MinimizeBox = false;
                    if (f.activationSuccess == false) this.Close();
                }
                this.Cursor = Cursors.Arrow;
                
            }
            catch (Exception ex)
            {
                // Exceptions here are shown through dbase.msg, and the form stays open.
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Builds the whole command list for the chosen reset option and runs it with one
        /// general_trans_commands call, so nothing is deleted before that call. Tables are listed
        /// in the order they are added.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                // init_accumm, pro_id and ar are filled only on the "all but current stock" path,
                // and later drive the brought-forward purchase inserts.
                double init_accumm = 0;
                int pro_id = 0;
                List<OleDbCommand> commands = new List<OleDbCommand>();
                OleDbCommand sc = new OleDbCommand();
                ArrayList ar = new ArrayList();
                sc = new OleDbCommand();
                // Agent and customer-sales tables are cleared for every option.
                sc.CommandText = "delete from sales_agents";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from agent_customers";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from customer_sales";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from customer_sales_details";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from customer_sales_returns";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from customer_sales_returns_details";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from customer_sales_returns";
                commands.Add(sc);
                sc = new OleDbCommand();
                // Customer and accounting tables are deleted unless "all but Accounts" is
                // selected.
                if (clear_all_but_account_chx.Checked == false)
                {
                    sc.CommandText = "delete from customers";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from customers_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from credit_info";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from creditors";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from creditors_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from creditors_invoice";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from bounced_cheques";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from asset_alcs";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from asset_records";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from bank_balance";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from bank_info";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from bank_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from capital_alcs";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from capital_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from cash_balance";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from cash_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from expenditures";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from expense_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from expense_types";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from fixed_asset_register";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from revenue_alcs";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from revenue_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from liabilities_book";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from liability_alcs";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from other_assets";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from post_dated_cheques";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from projects";
                    commands.Add(sc);

                }
                // Keep-stock path: stock tables are left untouched, and the value of every
                // positive-quantity item is computed from purchase prices while those purchases
                // still exist.
                if (clear_upto_stock_chx.Checked == true)
                {
                    double initial_retail_accumulation = 0;
                    string[] part;
                    string qry = "";
                    ArrayList stockResult = new ArrayList();
                    // Each row comes back as "item_name~quantity" because "~" is passed as the
                    // separator.
                    ArrayList ar3 = db.return_query_result("select item_name,quantity from stock_track where quantity>0", "~");
                    if (ar3.Count > 0)
                    {
                        foreach (string str in ar3)
                        {
                            part = str.Split('~');
                            // Unit cost is taken from the item's purchase_details row with the
                            // highest purchase_id. Single quotes are doubled so that names
                            // containing apostrophes stay valid SQL literals.
                            qry = "select unit_cost from purchase_details where item_name='" +
                                part[0].Replace("'", "''") + "' and purchase_id=(" +
                                "select max(purchase_id) from purchase_details where item_name='" +
                                part[0].Replace("'", "''") + "')";
                            stockResult = db.return_query_result(qry);
                            // Items with no purchase history or a blank cost are left out of both
                            // the total and the brought-forward lines.
                            if (stockResult.Count > 0 && stockResult[0].ToString().Trim() != "")
                            {
                                // For example, quantity 10 at unit cost 2.5 adds 25 to init_accumm
                                // and stores "name~10~2.5" in ar.
                                initial_retail_accumulation = double.Parse(part[1]) * double.Parse(stockResult[0].ToString());
                                init_accumm += initial_retail_accumulation;
                                ar.Add(part[0] + "~" + part[1] + "~" + stockResult[0].ToString());
                            }
                        }
                    }
                    //get purchase id
                    ar3 = db.return_query_result("select max(purchase_id) from purchase_details");
                    // pro_id becomes the highest purchase id across all items, and stays 0 when no
                    // purchase rows exist.
                    if (ar3.Count > 0 && ar3[0].ToString().Trim() != "") pro_id = int.Parse(ar3[0].ToString());
                }
                else if (reset_stock_chx.Checked == true)
                {
                    // Stock reset: movement and branch tables are removed, while stock_track rows,
                    // barcodes, categories, units and suppliers are kept with quantities set to 0.
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from branch_stock";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from branch_transfer";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from branches";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from stock_group_id";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from stock_inflow";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from faulty_items";
                    commands.Add(sc);
                    sc = new OleDbCommand("update stock_track set quantity=0");
                    commands.Add(sc);
                }
                else
                {
                    // Any other choice removes all stock, item and branch tables.
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from branch_stock";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from branch_transfer";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from branches";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from barcodes";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from stock_group_id";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from stock_inflow";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from stock_track";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from faulty_items";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from group_members";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from item_categories";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from item_units";
                    commands.Add(sc);
                    sc = new OleDbCommand();
                    sc.CommandText = "delete from items_suppliers";
                    commands.Add(sc);
                }

                // Purchase tables are cleared for every option; on the keep-stock path, the values
                // they held were already read above.
                sc = new OleDbCommand();
                sc.CommandText = "delete from purchase_details";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from purchase_returns";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from purchase_returns_details";
                commands.Add(sc);
                sc = new OleDbCommand();
                sc.CommandText = "delete from purchases";
                commands.Add(sc);
                // Only the keep-stock path can make init_accumm positive, so only that path writes
                // the brought-forward purchase.
                if (init_accumm > 0)
                {
                    // Writes one header row with id pro_id and today's date, with total_cost and
                    // grand_cost both equal to init_accumm; for example, items worth 25 and 12
                    // give 37. The invariant culture keeps '.' as the decimal separator in the SQL
                    // text.
                    string sqry = "insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,grand_cost,invoice_no,cr_or_dr)values(" +
                        pro_id + ",'" + DateTime.Now.Date.ToString("yyyy/MM/dd") + "','All Suppliers','None',0,'B/F'," + init_accumm.ToString(CultureInfo.InvariantCulture) + "," + init_accumm.ToString(CultureInfo.InvariantCulture) + ",'B/F','DR')";
                    sc = new OleDbCommand(sqry);
                    commands.Add(sc);
                    double cost = 0;
                    foreach (string str in ar)
                    {
                        string[] part = str.Split('~');
                        // cost is quantity times unit cost, recomputed from the strings stored in
                        // ar, and written as both cost and net_cost; for example, "name~10~2.5"
                        // gives 25.
                        cost = double.Parse(part[1]) * double.Parse(part[2]);
                        sqry = "insert into purchase_details(purchase_id,item_name,quantity,unit_cost,cost,net_cost,invoice_no,expire_date)values(" + pro_id +
                            ",'" + part[0].Replace("'", "''") + "'," + double.Parse(part[1]).ToString(CultureInfo.InvariantCulture) + "," + double.Parse(part[2]).ToString(CultureInfo.InvariantCulture) + "," + cost.ToString(CultureInfo.InvariantCulture) + "," + cost.ToString(CultureInfo.InvariantCulture) + ",'B/F','2020/12/31')";
                        sc = new OleDbCommand(sqry);
                        commands.Add(sc);
                    }
                }
                // The success or failure message follows the boolean result. An exception thrown
                // earlier, such as from a non-numeric quantity, skips this call and nothing is
                // deleted.
                if (db.general_trans_commands(commands.ToArray()))
                {
                    dbase.msg("Data reset was successful.", "Data Reset Success", 1);
                }
                else
                {
                    dbase.msg("System could not clear database. Unexpected error occurred.", "", 0);
                }

            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        /// <summary>
        /// Releases designer-created components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four radio buttons share the form as their container, so checking one clears the
        /// others, and exactly one reset path is taken in the handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(reset_data_frm));
            this.label1 = new Label();
            this.clear_all_chx = new RadioButton();
            this.clear_upto_stock_chx = new RadioButton();
            this.button1 = new Button();
            this.Cancel_btn = new Button();
            this.clear_all_but_account_chx = new RadioButton();
            this.reset_stock_chx = new RadioButton();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(53, 30);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reset Option";
            this.clear_all_chx.AutoSize = true;
            this.clear_all_chx.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.clear_all_chx.Location = new Point(127, 57);
            this.clear_all_chx.Margin = new Padding(2);
            this.clear_all_chx.Name = "clear_all_chx";
            this.clear_all_chx.Size = new Size(100, 19);
            this.clear_all_chx.TabIndex = 1;
            this.clear_all_chx.TabStop = true;
            this.clear_all_chx.Text = "Clear all data.";
            this.clear_all_chx.UseVisualStyleBackColor = true;
            this.clear_upto_stock_chx.AutoSize = true;
            this.clear_upto_stock_chx.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.clear_upto_stock_chx.Location = new Point(127, 88);
            this.clear_upto_stock_chx.Margin = new Padding(2);
            this.clear_upto_stock_chx.Name = "clear_upto_stock_chx";
            this.clear_upto_stock_chx.Size = new Size(192, 19);
            this.clear_upto_stock_chx.TabIndex = 2;
            this.clear_upto_stock_chx.TabStop = true;
            this.clear_upto_stock_chx.Text = "Clear all but current stock data.";
            this.clear_upto_stock_chx.UseVisualStyleBackColor = true;
            this.button1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.Location = new Point(127, 197);
            this.button1.Margin = new Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new Size(98, 29);
            this.button1.TabIndex = 3;
            this.button1.Text = "Reset Now";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.Cancel_btn.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Cancel_btn.Location = new Point(272, 197);
            this.Cancel_btn.Margin = new Padding(2);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new Size(98, 29);
            this.Cancel_btn.TabIndex = 4;
            this.Cancel_btn.Text = "Cancel";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new EventHandler(this.Cancel_btn_Click);
            this.clear_all_but_account_chx.AutoSize = true;
            this.clear_all_but_account_chx.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.clear_all_but_account_chx.Location = new Point(127, 118);
            this.clear_all_but_account_chx.Margin = new Padding(2);
            this.clear_all_but_account_chx.Name = "clear_all_but_account_chx";
            this.clear_all_but_account_chx.Size = new Size(172, 19);
            this.clear_all_but_account_chx.TabIndex = 5;
            this.clear_all_but_account_chx.TabStop = true;
            this.clear_all_but_account_chx.Text = "Clear all but Accounts data.";
            this.clear_all_but_account_chx.UseVisualStyleBackColor = true;
            this.reset_stock_chx.AutoSize = true;
            this.reset_stock_chx.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.reset_stock_chx.Location = new Point(127, 148);
            this.reset_stock_chx.Margin = new Padding(2);
            this.reset_stock_chx.Name = "reset_stock_chx";
            this.reset_stock_chx.Size = new Size(213, 19);
            this.reset_stock_chx.TabIndex = 6;
            this.reset_stock_chx.TabStop = true;
            this.reset_stock_chx.Text = "Reset Stock (set quantities to zero)";
            this.reset_stock_chx.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(491, 242);
            base.Controls.Add(this.reset_stock_chx);
            base.Controls.Add(this.clear_all_but_account_chx);
            base.Controls.Add(this.Cancel_btn);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.clear_upto_stock_chx);
            base.Controls.Add(this.clear_all_chx);
            base.Controls.Add(this.label1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(2);
            base.MaximizeBox = false;
            base.Name = "reset_data_frm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reset Data Form";
            base.Load += new EventHandler(this.reset_data_frm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
