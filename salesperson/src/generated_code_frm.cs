/*
 * Licensing dialog: it shows a machine code built from the processor id and motherboard id
 * reported by license, joined by '#', and accepts keys in three boxes. Each key handler decrypts
 * its key with allutilities.encryption.decrypt and splits the text on '~' into a date, a processor
 * id and a motherboard id. It exits the application when the ids differ from this machine or the
 * date is before today. A valid activation key or added key is inserted into plicense, and an
 * update key overwrites the stored pkey. Each success sets activationSuccess and hides the form,
 * and closing the form in any way ends the application.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace salesperson
{
    public partial class generated_code_frm : Form
    {
        private Form ParentFrm;
        /// <summary>
        /// Public, so code holding this form can read it after the form hides; each successful key
        /// handler sets it to true and nothing here resets it.
        /// </summary>
        public bool activationSuccess = false;

        public generated_code_frm(Form pFrm)
        {
            InitializeComponent();

            this.ParentFrm = pFrm;
        }

        private void generated_code_frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole application, which is why the successful handlers call Hide rather
            // than Close to dismiss the form.
            Application.Exit();
        }

        private void copy_gen_code_btn_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(generated_code_tbx.Text);
        }

        private void generated_code_frm_Load(object sender, EventArgs e)
        {
            license l = new license();

            // Example: processor id P and motherboard id M give "P#M"; the key handlers compare
            // against these same two ids field by field.
            generated_code_tbx.Text = l.getProcessorId() + "#" + l.GetMotherBoardID();
        }

        private void activate_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (activation_key_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Activation Key to continue.", "Empty Activation Key Error", 2);
                    return;
                }

                string originalString = allutilities.encryption.decrypt(activation_key_tbx.Text);
                // Field layout after splitting "date~processor~board": [0] is parsed as a date,
                // [1] must equal getProcessorId and [2] must equal GetMotherBoardID. A text with
                // fewer than three fields throws IndexOutOfRangeException and an unparsable date
                // throws FormatException, and both end in the catch below.
                string[] inputStrings = originalString.Split('~'); 

                license l = new license();

                if ( l.getProcessorId() !=  inputStrings[1] || l.GetMotherBoardID() != inputStrings[2] )
                {
                    MessageBox.Show("Activation Key is not valid for this machine; call your customer service representative for help.");
                    Application.Exit();
                    return;
                }

                // The comparison uses dates only, so a key dated today still passes and one dated
                // yesterday exits the application.
                if (DateTime.Parse(inputStrings[0]).Date < DateTime.Now.Date)
                {
                    MessageBox.Show("Activation Key for this software is expired; contact your customer service representative for assistance Or visit www.keyvendor.example for help.");
                    Application.Exit();
                    return;
                }

                OleDbCommand check_comm = new OleDbCommand();
                check_comm.CommandText = "insert into plicense(pkey)values(@pkey)";
                check_comm.Parameters.AddWithValue("@pkey", activation_key_tbx.Text);

                dbase db = new dbase();
                check_comm.Connection = db.conn;
                // Opens the connection only when its state name is Closed, so a connection that is
                // already open is reused as is.
                if(db.conn.State.ToString().ToLower().Trim() == "closed" ) db.conn.Open();
                // ExecuteNonQuery returns the number of rows inserted; anything other than a
                // positive count is treated as failure.
                if ( check_comm.ExecuteNonQuery() > 0)
                {
                    dbase.msg("Software successfully activated.", "Activation Success", 1);
                    activationSuccess = true;
                    this.Hide();
                }
                else
                {
                    dbase.msg("An error occured while activating software; try again and if this persist call your customer service representative for help.", "Activation Failure", 0);
                    return;
                }



            }
            catch (Exception s)
            {
                // Parsing and database errors all land here and leave the form open for another
                // try.
                MessageBox.Show(s.Message);
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void activation_key_tbx_TextChanged(object sender, EventArgs e)
        {

        }

        private void update_key_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (update_key_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for Update Key to continue.", "Empty Update Key Error", 2);
                    return;
                }

                string originalString = allutilities.encryption.decrypt(update_key_tbx.Text);
                string[] inputStrings = originalString.Split('~');

                license l = new license();

                if (l.getProcessorId() != inputStrings[1] || l.GetMotherBoardID() != inputStrings[2])
                {
                    MessageBox.Show("Update Key is not valid for this machine; call your customer service representative for help.");
                    Application.Exit();
                    return;
                }

                if (DateTime.Parse(inputStrings[0]).Date < DateTime.Now.Date)
                {
                    MessageBox.Show("Update Key for this software is expired; contact your customer service representative for assistance Or visit www.keyvendor.example for help.");
                    Application.Exit();
                    return;
                }

                OleDbCommand check_comm = new OleDbCommand();
                // There is no WHERE clause, so the new key replaces pkey in every plicense row.
                // With an empty table zero rows change and the failure message appears, so this
                // only succeeds once a row has been stored.
                check_comm.CommandText = "update plicense set pkey=@pkey";
                check_comm.Parameters.AddWithValue("@pkey", update_key_tbx.Text);

                dbase db = new dbase();
                check_comm.Connection = db.conn;
                if (db.conn.State.ToString().ToLower().Trim() == "closed") db.conn.Open();
                if (check_comm.ExecuteNonQuery() > 0)
                {
                    dbase.msg("Activation Key successfully updated.", "Key Upgrade Success", 1);
                    activationSuccess = true;
                    this.Hide();
                }
                else
                {
                    dbase.msg("An error occured while activating software; try again and if this persist call your customer service representative for help.", "Activation Failure", 0);
                    return;
                }



            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message);
            }
        }

        /// <summary>
        /// Runs the same checks as activation, then inserts a further row into plicense; on success
        /// it also exits the application instead of leaving the form hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (another_key_tbx.Text.Trim() == "")
                {
                    dbase.msg("Provide value for [Add Another Key] to continue.", "Empty Key Error", 2);
                    return;
                }

                string originalString = allutilities.encryption.decrypt(another_key_tbx.Text);
                string[] inputStrings = originalString.Split('~');

                license l = new license();

                if (l.getProcessorId() != inputStrings[1] || l.GetMotherBoardID() != inputStrings[2])
                {
                    MessageBox.Show("Another Key is not valid for this machine; call your customer service representative for help.");
                    Application.Exit();
                    return;
                }

                if (DateTime.Parse(inputStrings[0]).Date < DateTime.Now.Date)
                {
                    MessageBox.Show("Another Key is expired; contact your customer service representative for assistance Or visit www.keyvendor.example for help.");
                    Application.Exit();
                    return;
                }

                OleDbCommand check_comm = new OleDbCommand();
                check_comm.CommandText = "insert into plicense(pkey)values(@pkey)";
                check_comm.Parameters.AddWithValue("@pkey", another_key_tbx.Text);

                dbase db = new dbase();
                check_comm.Connection = db.conn;
                if (db.conn.State.ToString().ToLower().Trim() == "closed") db.conn.Open();
                if (check_comm.ExecuteNonQuery() > 0)
                {
                    dbase.msg("Another key successfully added to database.", "Another Key Success", 1);
                    activationSuccess = true;
                    this.Hide();
                    Application.Exit();
                }
                else
                {
                    dbase.msg("An error occured while adding another key to this software; try again and if this persist call your customer service representative for help.", "Key Addition Failure", 0);
                    return;
                }



            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message);
            }
        }
    }
}
