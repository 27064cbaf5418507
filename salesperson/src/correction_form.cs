/*
 * A form with no controls whose only work happens on load: it points the shared database settings
 * at the local database and sets every stock_track row to active.
 */
namespace salesperson
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class correction_form : Form
    {
        private global::System.ComponentModel.IContainer components = null;

        public correction_form()
        {
            this.InitializeComponent();
        }

        private void correction_form_Load(object sender, EventArgs e)
        {
            // The static connection settings are assigned first, ahead of creating the dbase
            // instance and running the query.
            dbase.dbpassword = "<db-password>";
            dbase.dbpath = "salesperson.mdb";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                dbase dbase = new dbase();
                // The update has no WHERE clause, so it touches every row, including rows that are
                // already active.
                dbase.execute_query("update stock_track set  item_state='active'", 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                // Runs even when the query throws, so the wait cursor is not left showing; it
                // resets to Arrow, not to the previous cursor.
                this.Cursor = Cursors.Arrow;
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

        /// <summary>
        /// The Load handler is attached here, so the update runs each time the form is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(correction_form));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 266);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "correction_form";
            this.Text = "correction_form";
            this.Load += new EventHandler(this.correction_form_Load);
            this.ResumeLayout(false);
        }
    }
}
