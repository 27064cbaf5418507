using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// The form of the pick-and-save forms (edit_customer, edit_creditor, edit_sales_agent,
    /// drop_salesperson, edit_sales_item, edit_unit_price, set_item_unit_cost_frm): the rows are
    /// loaded into dset and their names into the form's list (names); a name picked shows its
    /// row, and a save takes only a listed name, then each form's checks (accept) and commands
    /// (add_commands) in one batch. Each form builds its own controls.
    /// </summary>
    public abstract class pick_row_frm : Form
    {
        private IContainer components = null;

        protected DataSet dset = new DataSet();

        // what the messages call the name ("Customer Name"); the table of dset, its name column
        // and the query that loads it
        string caption;
        string table;
        string key;
        string rows_sql;
        string done_text;
        string failed_text;

        /// <summary>
        /// When set, the list is this query's result and not the names of the rows; a listed
        /// name may then have no row.
        /// </summary>
        protected string list_sql = null;

        protected pick_row_frm(string caption, string table, string key, string rows_sql, string done_text, string failed_text)
        {
            this.caption = caption;
            this.table = table;
            this.key = key;
            this.rows_sql = rows_sql;
            this.done_text = done_text;
            this.failed_text = failed_text;
        }

        /// <summary>The list the name is picked from.</summary>
        protected abstract ComboBox names { get; }

        /// <summary>Shows the row of the name picked (null when the name has none).</summary>
        protected abstract void show_row(DataRow row);

        /// <summary>The commands that save the row of the name picked.</summary>
        protected abstract void add_commands(List<OleDbCommand> comms, DataRow row);

        /// <summary>A further check before saving; false when refused (and said so).</summary>
        protected virtual bool accept(DataRow row)
        {
            return true;
        }

        /// <summary>What follows a save, after its message.</summary>
        protected virtual void saved(dbase db, DataRow row)
        {
        }

        /// <summary>Other lists the form loads, after the rows and before the names.</summary>
        protected virtual void load_lists(dbase db)
        {
        }

        /// <summary>The first row of the name.</summary>
        protected virtual DataRow find_row(string name)
        {
            foreach (DataRow dr in dset.Tables[table].Rows)
            {
                if (dr[key].ToString() == name)
                    return dr;
            }
            return null;
        }

        /// <summary>Reads the rows again, so a second save compares against the saved values.</summary>
        protected void reload(dbase db)
        {
            dset.Tables[table].Clear();
            db.moveData(rows_sql, table, dset);
        }

        protected void rows_Load(object sender, EventArgs e)
        {
            try
            {
                dbase db = new dbase();
                db.moveData(rows_sql, table, dset);
                load_lists(db);
                if (list_sql != null)
                    names.Items.AddRange(db.return_query_result(list_sql).ToArray());
                else
                {
                    foreach (DataRow dr in dset.Tables[table].Rows)
                        names.Items.Add(dr[key].ToString());
                }
            }
            catch (Exception ex)
            {
                dbase.msg(ex.Message, "", 0);
            }
        }

        protected void names_SelectedIndexChanged(object sender, EventArgs e)
        {
            show_row(find_row(names.Text));
        }

        protected void close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected void save_btn_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = find_row(names.Text);
                if (list_sql == null ? row == null : !names.Items.Contains(names.Text))
                {
                    dbase.msg("Select [" + caption + "] from the list to proceed.", "", 2);
                    return;
                }
                if (!accept(row)) return;

                dbase db = new dbase();
                List<OleDbCommand> comms = new List<OleDbCommand>();
                add_commands(comms, row);

                if (db.general_trans_commands(comms.ToArray()))
                {
                    dbase.msg(done_text, "Success", 1);
                    saved(db, row);
                    return;
                }
                dbase.msg(failed_text, "", 0);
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
