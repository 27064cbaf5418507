using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The form of the forms that register a person by name (add_customer, add_creditor,
    /// add_system_user_frm): the name is refused when empty, when it holds a character the
    /// reports split their rows on, or when the list already holds it (trimmed, in any case);
    /// else each form's checks (accept) and inserts (add_commands) follow in one batch. Each form
    /// builds its own controls.
    /// </summary>
    public abstract class add_person_frm : Form
    {
        private IContainer components = null;

        // what the messages call the name ("Customer Name") and the person ("Customer"), and the
        // query that lists the names there
        string caption;
        string person;
        string names_sql;

        DataSet dset = new DataSet();

        protected add_person_frm(string caption, string person, string names_sql)
        {
            this.caption = caption;
            this.person = person;
            this.names_sql = names_sql;
        }

        /// <summary>The box the name is typed in.</summary>
        protected abstract TextBox name_box { get; }

        /// <summary>The commands that add the person.</summary>
        protected abstract void add_commands(List<OleDbCommand> comms, string name);

        /// <summary>A further check; false when refused (and said so).</summary>
        protected virtual bool accept(string name)
        {
            return true;
        }

        /// <summary>Empties the boxes after an add.</summary>
        protected abstract void clear();

        /// <summary>Other lists the form loads, after the names.</summary>
        protected virtual void load_lists(dbase db)
        {
        }

        /// <summary>
        /// An opening balance typed in box (empty counts as 0); false, and said so, when it is no
        /// number (add_customer, add_creditor).
        /// </summary>
        protected static bool balance_typed(TextBox box)
        {
            if (box.Text.Trim() == "")
                box.Text = "0";
            if (!validator.isDecimal(box.Text.Trim()))
            {
                dbase.msg("Provide valid numeric value for [Opening Balance] to proceed.", "", 2);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The 'Balance b/f' line of an opening balance in customers_book or creditors_book (whose
        /// name column is customer_name or creditor_name).
        /// </summary>
        protected static OleDbCommand balance_bf(string book, string name_column, string name, string bdate, string cr_or_dr, double amount, string invoice_no)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into " + book + "(" + name_column + ",trans_date,CR_or_DR,amount,description,account_involved,recorded_by,invoice_no)values(@cname,@tdate,@crdr,@amt,@desc,@alc,@recby,@invno)";
            cmd.Parameters.AddWithValue("@cname", name);
            cmd.Parameters.AddWithValue("@tdate", bdate);
            cmd.Parameters.AddWithValue("@crdr", cr_or_dr);
            cmd.Parameters.AddWithValue("@amt", amount);
            cmd.Parameters.AddWithValue("@desc", "Balance b/f");
            cmd.Parameters.AddWithValue("@alc", "Opening Balance");
            cmd.Parameters.AddWithValue("@recby", dbase.user_fname);
            cmd.Parameters.AddWithValue("@invno", invoice_no);
            return cmd;
        }

        protected void names_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData(names_sql, "Names", dset);
                load_lists(db);
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        protected void close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void add_btn_Click(object sender, EventArgs e)
        {
            try
            {
                string name = name_box.Text.Trim();
                if (name == "")
                {
                    dbase.msg("Provide value for [" + caption + "] to proceed.", "", 2);
                    return;
                }
                // Reports split their result rows on these characters.
                if (name.IndexOfAny(new char[] { ',', '$', '~' }) >= 0)
                {
                    dbase.msg("[" + caption + "] cannot contain , $ or ~.", "", 2);
                    return;
                }
                foreach (DataRow chk in dset.Tables["Names"].Rows)
                {
                    if (chk[0].ToString().Trim().ToLower() == name.ToLower())
                    {
                        dbase.msg(caption + " provided exist in the system; provide different name to proceed.", "", 2);
                        return;
                    }
                }
                if (!accept(name)) return;

                List<OleDbCommand> comms = new List<OleDbCommand>();
                add_commands(comms, name);

                dbase db = new dbase();
                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg(person + " successfully added.", "Success", 1);
                    DataRow added = dset.Tables["Names"].NewRow();
                    added[0] = name;
                    dset.Tables["Names"].Rows.Add(added);
                    clear();
                    return;
                }
                dbase.msg("System failed to add " + person + " to database; make sure data is in right format and try again.", "", 0);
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
    }
}
