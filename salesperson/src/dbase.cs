using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace salesperson
{
    /// <summary>
    /// Kinds of message for dbase.msg, as the forms name them.
    /// </summary>
    public enum type_of
    {
        Failed = 0,
        Success = 1,
        Warning = 2
    }

    /// <summary>
    /// The database helper every form uses: the connection to the Access file, the query
    /// helpers, the one-transaction batches, the balance and number helpers, the logged-in
    /// user and the message box.
    /// </summary>
    public class dbase
    {
        public enum MessageType { error, info, warning }

        // Kinds of msg: 0 error, 1 success/information, 2 warning.
        public const int MSG_ERROR = 0;
        public const int MSG_INFOR = 1;
        public const int MSG_WARNING = 2;
        public const int error = 0;
        public const int message = 1;
        public const int warning = 2;

        public static string dbpath = "salesperson.mdb";
        public static string dbpassword = "";

        public static string user_fname = "";
        public static string usertype = "";
        public static string currency = "GHC";
        public static int receiptType = 0;
        public static DataSet appDset = new DataSet();

        // Set by the item-name picker (sales_items).
        public static string item_name = "";
        public static bool new_item = false;

        public OleDbConnection conn;

        /// <summary>The connection comes open (callers open it only when closed).</summary>
        public dbase()
        {
            conn = new OleDbConnection(connectionString());
            conn.Open();
        }

        /// <summary>
        /// The connection string as an Access program builds it; a relative dbpath is taken from
        /// the program's folder.
        /// </summary>
        public static string connectionString()
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fullPath()
                + ";Jet OLEDB:Database Password=" + dbpassword + ";";
        }

        static string fullPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dbpath);
        }

        // ---------------------------------------------------------------- messages

        public static void msg(string text)
        {
            msg(text, "");
        }

        public static void msg(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }

        /// <summary>kind: 0 error, 1 success/information, 2 warning.</summary>
        public static void msg(string text, string caption, int kind)
        {
            MessageBoxIcon icon = kind == MSG_ERROR ? MessageBoxIcon.Error
                : kind == MSG_WARNING ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            MessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }

        public static void msg(string text, string caption, MessageType kind)
        {
            msg(text, caption, kind == MessageType.error ? MSG_ERROR : kind == MessageType.warning ? MSG_WARNING : MSG_INFOR);
        }

        public static void msg(string text, string caption, MsgBoxStyle style)
        {
            MessageBoxIcon icon = (style & MsgBoxStyle.Critical) == MsgBoxStyle.Critical && (style & MsgBoxStyle.Question) != MsgBoxStyle.Question ? MessageBoxIcon.Error
                : (style & MsgBoxStyle.Exclamation) == MsgBoxStyle.Exclamation ? MessageBoxIcon.Warning
                : (style & MsgBoxStyle.Information) == MsgBoxStyle.Information ? MessageBoxIcon.Information : MessageBoxIcon.None;
            MessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
        }

        public static void msg(string text, string caption, MessageBoxButtons buttons)
        {
            MessageBox.Show(text, caption, buttons);
        }

        // ---------------------------------------------------------------- queries

        bool open()
        {
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
                return true;
            }
            return false;
        }

        /// <summary>
        /// One string a row, its columns joined by the separator (',' unless given).
        /// </summary>
        public ArrayList return_query_result(string sql, string separator = ",")
        {
            ArrayList result = new ArrayList();
            bool opened = open();
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] fields = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                            fields[i] = reader.IsDBNull(i) ? "" : reader.GetValue(i).ToString();
                        result.Add(string.Join(separator, fields));
                    }
                }
            }
            finally
            {
                if (opened) conn.Close();
            }
            return result;
        }

        /// <summary>As return_query_result, the columns joined by '$'.</summary>
        public ArrayList return_query_result2(string sql)
        {
            return return_query_result(sql, "$");
        }

        /// <summary>
        /// The first column of each row as key, the other columns joined by the separator as
        /// value.
        /// </summary>
        public Dictionary<string, string> return_query_result_hash(string sql, string separator)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            bool opened = open();
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] fields = new string[reader.FieldCount - 1];
                        for (int i = 1; i < reader.FieldCount; i++)
                            fields[i - 1] = reader.IsDBNull(i) ? "" : reader.GetValue(i).ToString();
                        string key = reader.IsDBNull(0) ? "" : reader.GetValue(0).ToString();
                        result[key] = string.Join(separator, fields);
                    }
                }
            }
            finally
            {
                if (opened) conn.Close();
            }
            return result;
        }

        /// <summary>
        /// Fills (or refills) the named table of the data set with the query's rows.
        /// </summary>
        public void moveData(string sql, string tableName, DataSet dataSet)
        {
            if (dataSet.Tables.Contains(tableName))
                dataSet.Tables[tableName].Clear();
            OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand(sql, conn));
            adapter.Fill(dataSet, tableName);
        }

        /// <summary>Runs one statement; n is not read.</summary>
        public int execute_query(string sql, int n)
        {
            bool opened = open();
            try
            {
                return new OleDbCommand(sql, conn).ExecuteNonQuery();
            }
            finally
            {
                if (opened) conn.Close();
            }
        }

        /// <summary>
        /// Shows the query's rows in the grid under the given column headers.
        /// </summary>
        public static void show_table2(string[] headers, string sql, DataGridView grid)
        {
            DataSet ds = new DataSet();
            new dbase().moveData(sql, "Table", ds);
            grid.DataSource = ds.Tables["Table"];
            for (int i = 0; i < headers.Length && i < grid.Columns.Count; i++)
                grid.Columns[i].HeaderText = headers[i];
        }

        /// <summary>
        /// Runs the commands in order in one transaction: true when all are committed; on any
        /// failure nothing is kept and the result is false.
        /// </summary>
        public bool general_trans_commands(OleDbCommand[] commands)
        {
            bool opened = open();
            OleDbTransaction trans = conn.BeginTransaction();
            try
            {
                foreach (OleDbCommand cmd in commands)
                {
                    cmd.Connection = conn;
                    cmd.Transaction = trans;
                    cmd.ExecuteNonQuery();
                }
                trans.Commit();
                return true;
            }
            catch (Exception)
            {
                try { trans.Rollback(); } catch (Exception) { }
                return false;
            }
            finally
            {
                if (opened) conn.Close();
            }
        }

        /// <summary>As general_trans_commands, for statements given as text.</summary>
        public bool general_trans2(string[] statements)
        {
            OleDbCommand[] commands = new OleDbCommand[statements.Length];
            for (int i = 0; i < statements.Length; i++)
                commands[i] = new OleDbCommand(statements[i]);
            return general_trans_commands(commands);
        }

        // ---------------------------------------------------------------- balances

        /// <summary>
        /// Queues the change of the day's cash balance by the amount, added for "+" and taken
        /// away for "-". A day without a row starts from the latest earlier balance (0 if none).
        /// </summary>
        public void update_cash_balance(List<OleDbCommand> commands, DateTime date, string amount, string sign)
        {
            update_balance("cash_balance", commands, date, amount, sign);
        }

        public void update_bank_balance(List<OleDbCommand> commands, DateTime date, string amount, string sign)
        {
            update_balance("bank_balance", commands, date, amount, sign);
        }

        public void update_cash_balance(List<string> statements, DateTime date, string amount, string sign)
        {
            update_balance("cash_balance", statements, date, amount, sign);
        }

        public void update_bank_balance(List<string> statements, DateTime date, string amount, string sign)
        {
            update_balance("bank_balance", statements, date, amount, sign);
        }

        void update_balance(string table, List<OleDbCommand> commands, DateTime date, string amount, string sign)
        {
            DateTime day = date.Date;
            double amt = double.Parse(amount) * (sign.Trim() == "-" ? -1 : 1);
            string insert = "insert into " + table + "(bal_date,balance)values(@bal_date,@balance)";
            bool queued = commands.Exists(c => c.CommandText == insert && c.Parameters.Count > 0 && day.Equals(c.Parameters[0].Value));
            if (!queued && !dayRowExists(table, day))
            {
                OleDbCommand ins = new OleDbCommand(insert);
                ins.Parameters.AddWithValue("@bal_date", day);
                ins.Parameters.AddWithValue("@balance", lastBalance(table, day));
                commands.Add(ins);
            }
            OleDbCommand upd = new OleDbCommand("update " + table + " set balance=balance+@amount where bal_date=@bal_date");
            upd.Parameters.AddWithValue("@amount", amt);
            upd.Parameters.AddWithValue("@bal_date", day);
            commands.Add(upd);
        }

        void update_balance(string table, List<string> statements, DateTime date, string amount, string sign)
        {
            string day = date.Date.ToString("yyyy/MM/dd");
            double amt = double.Parse(amount) * (sign.Trim() == "-" ? -1 : 1);
            string insert = "insert into " + table + "(bal_date,balance)values(#" + day + "#,";
            if (!statements.Exists(s => s.StartsWith(insert)) && !dayRowExists(table, date.Date))
                statements.Add(insert + lastBalance(table, date.Date).ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");
            statements.Add("update " + table + " set balance=balance+(" + amt.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ") where bal_date=#" + day + "#");
        }

        bool dayRowExists(string table, DateTime day)
        {
            OleDbCommand cmd = new OleDbCommand("select count(*) from " + table + " where bal_date=@bal_date", conn);
            cmd.Parameters.AddWithValue("@bal_date", day);
            bool opened = open();
            try { return Convert.ToInt32(cmd.ExecuteScalar()) > 0; }
            finally { if (opened) conn.Close(); }
        }

        double lastBalance(string table, DateTime day)
        {
            OleDbCommand cmd = new OleDbCommand("select balance from " + table + " where bal_date=(select max(bal_date) from "
                + table + " where bal_date<@bal_date)", conn);
            cmd.Parameters.AddWithValue("@bal_date", day);
            bool opened = open();
            try
            {
                object o = cmd.ExecuteScalar();
                return o == null || o == DBNull.Value || o.ToString().Trim() == "" ? 0 : double.Parse(o.ToString());
            }
            finally { if (opened) conn.Close(); }
        }

        // ---------------------------------------------------------------- numbers and words

        /// <summary>
        /// A new sales invoice number on each call: the receipt_id_info counter, advanced, after
        /// the year and month (yyMM and seven digits).
        /// </summary>
        public string getInoiceNo()
        {
            OleDbCommand[] cmds = new OleDbCommand[1];
            if (return_query_result("select last_id from receipt_id_info").Count == 0)
                cmds[0] = new OleDbCommand("insert into receipt_id_info(last_id)values(1)");
            else
                cmds[0] = new OleDbCommand("update receipt_id_info set last_id=last_id+1");
            if (!general_trans_commands(cmds))
                throw new InvalidOperationException("The invoice number could not be advanced.");
            long last = long.Parse(return_query_result("select last_id from receipt_id_info")[0].ToString());
            return DateTime.Now.ToString("yyMM") + last.ToString("0000000");
        }

        static readonly string[] ones = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        static readonly string[] tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        static string words(long n)
        {
            if (n < 20) return ones[n];
            if (n < 100) return tens[n / 10] + (n % 10 > 0 ? " " + ones[n % 10] : "");
            if (n < 1000) return ones[n / 100] + " Hundred" + (n % 100 > 0 ? " and " + words(n % 100) : "");
            string[] scales = { "Thousand", "Million", "Billion" };
            long[] sizes = { 1000, 1000000, 1000000000 };
            for (int i = scales.Length - 1; i >= 0; i--)
            {
                if (n >= sizes[i])
                {
                    long rest = n % sizes[i];
                    return words(n / sizes[i]) + " " + scales[i]
                        + (rest == 0 ? "" : (rest < 100 ? " and " : " ") + words(rest));
                }
            }
            return n.ToString();
        }

        /// <summary>
        /// The amount in English words: the whole part with the currency name, then, when there
        /// are hundredths, their words with the name of the currency below one.
        /// Example: 1250.5 gives "One Thousand Two Hundred and Fifty Ghana Cedis, Fifty Pasewas".
        /// </summary>
        public string get_amount_in_words(double amount, string currency_name, string currency_below_one)
        {
            long hundredths = (long)Math.Round(Math.Abs(amount) * 100, MidpointRounding.AwayFromZero);
            string text = words(hundredths / 100) + " " + currency_name;
            if (hundredths % 100 > 0)
                text += ", " + words(hundredths % 100) + " " + currency_below_one;
            return text;
        }

        // ---------------------------------------------------------------- user rights

        /// <summary>
        /// True for the supervisor, or when a right given to dbase.usertype (login_rights) is the
        /// all_rights row of one of the named menu items or buttons of the main window.
        /// </summary>
        static bool hasRight(string menuItem, string button)
        {
            if ((usertype ?? "").ToLower().Trim() == "supervisor") return true;
            dbase db = new dbase();
            OleDbCommand cmd = new OleDbCommand("select count(*) from login_rights, all_rights where login_rights.access_code=all_rights.access_code"
                + " and login_rights.lg_type_name=@lg_type_name and (all_rights.menu_item_name=@menu_item_name or all_rights.access_btn_name=@access_btn_name)", db.conn);
            cmd.Parameters.AddWithValue("@lg_type_name", usertype ?? "");
            cmd.Parameters.AddWithValue("@menu_item_name", menuItem);
            cmd.Parameters.AddWithValue("@access_btn_name", button);
            try { return Convert.ToInt32(cmd.ExecuteScalar()) > 0; }
            finally { db.conn.Close(); }
        }

        /// <summary>Record Sales Item (add_salesItem).</summary>
        public static bool canAddItem()
        {
            return hasRight("add_salesItem_menuItem", "add_sales_item_btn");
        }

        /// <summary>Purchases (Add Stock).</summary>
        public static bool canPurchase()
        {
            return hasRight("addStockToolStripMenuItem", "purchases_btn");
        }

        /// <summary>Change Unit Price (edit_unit_price).</summary>
        public static bool canChangePrice()
        {
            return hasRight("change_unit_price_menuItem", "change_price_btn");
        }

        // ---------------------------------------------------------------- forms

        /// <summary>
        /// A key pressed in an open, auto-completing drop-down would show a second list: the
        /// open list is closed first.
        /// </summary>
        public static void fixDuplicateDropDown(object sender)
        {
            ComboBox combo = sender as ComboBox;
            if (combo != null && combo.DroppedDown)
                combo.DroppedDown = false;
        }

        // ---------------------------------------------------------------- maintenance

        /// <summary>
        /// Reconcile Stock: each item's quantity becomes what was purchased less what was sold,
        /// sent to branches and sold to branches.
        /// </summary>
        public void UpdateQuantities()
        {
            try
            {
                Dictionary<string, string> purchased = return_query_result_hash("select item_name,sum(quantity) from purchase_details group by item_name", "#");
                List<Dictionary<string, string>> left = new List<Dictionary<string, string>>();
                foreach (string table in new string[] { "customer_sales_details", "branch_transfer", "customer_sales_details_branch" })
                    left.Add(return_query_result_hash("select item_name,sum(quantity) from " + table + " group by item_name", "#"));
                List<OleDbCommand> commands = new List<OleDbCommand>();
                foreach (string item in return_query_result("select item_name from stock_track"))
                {
                    double qty = purchased.ContainsKey(item) && purchased[item] != "" ? double.Parse(purchased[item]) : 0;
                    foreach (Dictionary<string, string> sold in left)
                        qty -= sold.ContainsKey(item) && sold[item] != "" ? double.Parse(sold[item]) : 0;
                    OleDbCommand cmd = new OleDbCommand("update stock_track set quantity=@quantity where item_name=@item_name");
                    cmd.Parameters.AddWithValue("@quantity", qty);
                    cmd.Parameters.AddWithValue("@item_name", item);
                    commands.Add(cmd);
                }
                if (general_trans_commands(commands.ToArray()))
                    msg("Stock quantities successfully reconciled.", "Success", MSG_INFOR);
                else
                    msg("System could not reconcile stock quantities.", "Failure", MSG_ERROR);
            }
            catch (Exception ex)
            {
                msg(ex.Message, "", MSG_ERROR);
            }
        }

        /// <summary>
        /// Repair Database: the Access application compacts the database into a new file, which
        /// then replaces it. True on success.
        /// </summary>
        public static bool CompactAndRepairAccessDB()
        {
            string source = fullPath();
            string compacted = Path.Combine(Path.GetDirectoryName(source), "compacted_" + Path.GetFileName(source));
            if (File.Exists(compacted)) File.Delete(compacted);
            // The file is replaced only when no connection of this program holds it open: the
            // connections of finished dbase objects are closed first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Microsoft.Office.Interop.Access._Application access =
                (Microsoft.Office.Interop.Access._Application)Interaction.CreateObject("Access.Application");
            if (!access.CompactRepair(source, compacted, false))
                return false;
            // A connection still open keeps its log beside the file: then the file is in use.
            if (File.Exists(source + "-wal"))
            {
                File.Delete(compacted);
                return false;
            }
            File.Copy(compacted, source, true);
            File.Delete(compacted);
            return true;
        }

        /// <summary>
        /// Shows one of the main window's stock reports, by the name the menu gives, in a report
        /// window (the report renderer here shows it on screen; no PDF file is made).
        /// </summary>
        public void generate_and_display_rpt(string name, string pdfName)
        {
            try
            {
                DateTime today = DateTime.Now.Date;
                OleDbCommand cmd = new OleDbCommand("", conn);
                switch (name)
                {
                    case "drugs_below_qty":
                        cmd.CommandText = "select item_name,quantity from stock_track where item_state='active' and quantity<@qty order by item_name";
                        cmd.Parameters.AddWithValue("@qty", codeValue("prompt quantity"));
                        break;
                    case "expired_drugs":
                        cmd.CommandText = "select s.item_name,s.group_id,s.expire_date,t.quantity from stock_group_id s,stock_track t"
                            + " where s.item_name=t.item_name and t.quantity>0 and s.expire_date<@today order by s.expire_date";
                        cmd.Parameters.AddWithValue("@today", today);
                        break;
                    case "drugs_expiring":
                        cmd.CommandText = "select s.item_name,s.group_id,s.expire_date,t.quantity from stock_group_id s,stock_track t"
                            + " where s.item_name=t.item_name and t.quantity>0 and s.expire_date between @today and @last order by s.expire_date";
                        cmd.Parameters.AddWithValue("@today", today);
                        cmd.Parameters.AddWithValue("@last", today.AddDays(codeValue("expire prompt days")));
                        break;
                    case "stock_state":
                        cmd.CommandText = "select item_name,quantity,unit_name from stock_track order by item_name";
                        break;
                    case "stock_cost":
                        cmd.CommandText = "select item_name,quantity,unit_cost,quantity*unit_cost as stock_cost from stock_track order by item_name";
                        break;
                    case "price_list":
                        cmd.CommandText = "select item_name,retail_price,whls_price,whls_price_credit from stock_track order by item_name";
                        break;
                    default:
                        msg("There is no report named " + name + ".", "", MSG_ERROR);
                        return;
                }
                DataSet data = new DataSet(name);
                new OleDbDataAdapter(cmd).Fill(data, name);
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                report.SetDataSource(data);
                Form viewer = new Form { Text = name, ClientSize = new System.Drawing.Size(746, 506), WindowState = FormWindowState.Maximized, StartPosition = FormStartPosition.CenterParent };
                viewer.Controls.Add(new CrystalDecisions.Windows.Forms.CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                viewer.Show();
            }
            catch (Exception ex)
            {
                msg(ex.Message, "", MSG_ERROR);
            }
        }

        /// <summary>The number kept in codes.last_id under the code, 0 if none.</summary>
        int codeValue(string code)
        {
            OleDbCommand cmd = new OleDbCommand("select last_id from codes where code_id=@code_id", conn);
            cmd.Parameters.AddWithValue("@code_id", code);
            bool opened = open();
            try
            {
                object o = cmd.ExecuteScalar();
                return o == null || o == DBNull.Value || o.ToString().Trim() == "" ? 0 : Convert.ToInt32(o);
            }
            finally { if (opened) conn.Close(); }
        }
    }
}
