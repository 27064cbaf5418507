/*
 * Runs a Paystack payment inside an embedded WebView2 browser and, once the payment is confirmed,
 * stores the returned activation key and restarts the application. On load, the browser engine is
 * initialised and StartPayment posts the amount and email to the configured start URL. It then
 * opens the returned authorization page and keeps the payment reference. A three-second timer then
 * repeatedly calls VerifyPayment, which posts the reference, amount, machine code and period to
 * the confirmation URL. Polling continues until the server confirms the payment or the attempt
 * limit is reached. On confirmation, saveKey writes the key into the plicense table.
 */
using Microsoft.Web.WebView2.Core;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace salesperson
{
    public class paystack_payment_frm : Form
    {
        private Timer _verifyTimer;
        /// <summary>
        /// Each tick raises the attempt count before checking it, so the hundredth tick times out
        /// without querying and only 99 verification requests are sent, roughly five minutes at
        /// three seconds apart plus request time.
        /// </summary>
        private const int MaxVerifyAttempts = 100;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        public class PaymentInitResponse
        {
            public string authorization_url { get; set; }
            public string reference { get; set; }
        }
        public class PaymentConfirmationResponse
        {
            public bool confirmed { get; set; }
            public string activation_key { get; set; }
        }
        private decimal _amount = 0;
        private string _email = "";
        private string _reference = "";
        private string _machineCode = "";
        /// <summary>
        /// Holds a single lowercase letter from the constructor; saveKey maps d, w, m and y to a
        /// word for its success message.
        /// </summary>
        private string _activationPeriod = "";
        private string _startFrom = "";
        private string _start_payment_url = Properties.Settings.Default.start_payment_url;
        private string _confirm_payment_url = Properties.Settings.Default.confirm_payment_url;
        private int _verifyAttempts = 0;
        private IContainer components = null;
        public paystack_payment_frm(decimal amount,string email,char period)
        {
            _amount = amount;
            _email = email; 
            _activationPeriod = period.ToString().ToLower();
            //GET MACHINE CODE
            license z = new license();
            // The machine code joins the processor id and the pnp id with '#', and the
            // confirmation request sends it as machine_code.
            _machineCode = z.getProcessorId() + "#" + z.getpnpid();
            InitializeComponent();
        }
        private async Task StartPayment()
        {
            // Sets TLS 1.2 on the process-wide ServicePointManager, so it affects every later
            // connection in the application, not just this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            using (var client = new HttpClient())
            {
                var values = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("amount", _amount.ToString()),
                    new KeyValuePair<string, string>("email", _email)
                };
                var content = new FormUrlEncodedContent(values);
                HttpResponseMessage response = await client.PostAsync(_start_payment_url, content);
                // A non-success status throws here, and the catch in the Load handler shows it in
                // a message box, so no reference is kept and polling never starts.
                response.EnsureSuccessStatusCode();
                string json = await response.Content.ReadAsStringAsync();
                var result = JsonConvert.DeserializeObject<PaymentInitResponse>(json);
                // The reference must be stored before the timer starts, because every verification
                // request sends it as reference_no.
                _reference = result.reference;
                // Load URL in WebView2
                webView21.CoreWebView2.Navigate(result.authorization_url);
                StartVerificationTimer();
            }
        }
        private async Task<PaymentConfirmationResponse> VerifyPayment()
        {
            using (var client = new HttpClient())
            {
                var values = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("reference_no", _reference),
                    new KeyValuePair<string, string>("amount", _amount.ToString()),
                    new KeyValuePair<string, string>("machine_code", _machineCode),
                    new KeyValuePair<string, string>("activation_period", _activationPeriod),
                    new KeyValuePair<string, string>("start_from", _startFrom),
                    new KeyValuePair<string, string>("email", _email)
                };
                var content = new FormUrlEncodedContent(values);
                HttpResponseMessage response = await client.PostAsync(_confirm_payment_url, content);
                // A failed status is reported as null, which the tick handler treats the same as
                // an unconfirmed payment, so polling simply continues.
                if (!response.IsSuccessStatusCode)
                    return null;
                string json = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<PaymentConfirmationResponse>(json);
            }
        }
        private void StartVerificationTimer()
        {
            _verifyTimer = new System.Windows.Forms.Timer();
            _verifyTimer.Interval = 3000;
            _verifyTimer.Tick += VerifyTimer_Tick;
            _verifyTimer.Start();
        }
        private async void VerifyTimer_Tick(object sender, EventArgs e)
        {
            // Pause the timer to avoid overlapping calls
            _verifyTimer.Stop();
            // Counts ticks rather than server replies, so ticks whose requests failed or threw
            // still count toward the limit.
            _verifyAttempts++;
            if (_verifyAttempts >= MaxVerifyAttempts)
            {
                // Returning after disposal skips the restart at the end of the handler, so no
                // further ticks run.
                _verifyTimer.Dispose();
                MessageBox.Show("Payment was not completed within the allowed time.",
                    "Payment Timeout",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            try
            {
                // Network or JSON errors are only written to debug output, and the timer is
                // restarted for the next attempt.
                var result = await VerifyPayment();
                if (result != null && result.confirmed)
                {
                    // Stop checking once confirmed
                    _verifyTimer.Dispose();
                    MessageBox.Show("Payment was successful.", "Successful Payment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The key is saved only after the success message has been shown; saveKey
                    // reports its own errors, and the restart below happens whether or not saving
                    // succeeded.
                    saveKey(result.activation_key, _activationPeriod);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    //Perform refresh
                    Application.Restart();
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // Once the form has been closed and disposed, the timer is left stopped so polling
            // ends with the window.
            if (!IsDisposed)
            {
                _verifyTimer.Start();
            }
        }
        private void saveKey(string key, string period)
        {
            string duration = "";
            // Any letter other than d, w, m or y leaves duration empty in the success message.
            switch (period.ToString().ToLower())
            {
                case "d":
                    duration = "day";
                    break;
                case "w":
                    duration = "week";
                    break;
                case "m":
                    duration = "month";
                    break;
                case "y":
                    duration = "year";
                    break;
            }
            OleDbCommand cmd1 = new OleDbCommand();
            try
            {
                //check existence of primary code
                dbase myClass = new dbase();
                cmd1.Connection = myClass.conn;

                //CHECK IF TABLE IS NULL
                ArrayList data = myClass.return_query_result("select count(pkey) from plicense");
                // The plicense table is kept to a single key: when the count query returns a
                // number above zero, for example "1", every row's pkey is overwritten; otherwise
                // one row is inserted.
                if (data.Count > 0 && int.Parse(data[0].ToString()) > 0)
                    cmd1.CommandText = "update plicense set pkey=@pkey";
                else
                    cmd1.CommandText = "insert into plicense(pkey)values(@pkey)";

                cmd1.Parameters.AddWithValue("@pkey", key);

                // Call Open only if the connection is not already open.  
                if (myClass.conn.State.ToString().ToLower().Trim() == "closed")
                    myClass.conn.Open();

                // Success means at least one row was affected, so an update or insert that changes
                // nothing is reported as an activation failure.
                bool i = cmd1.ExecuteNonQuery() > 0;

                if (i)
                {
                    dbase.msg("Software successfully activated for a " + duration + ".", "Activation Success", 1);
                }
                else
                {
                    dbase.msg("An error occured while activating software; try again and if this persist call your customer service representative for help.", "Activation Failure", 0);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Database exceptions are shown to the user with an empty caption and are not
                // rethrown, so the caller carries on.
                dbase.msg(ex.Message, "", 0);
            }
        }
        private async void paystack_payment_frm_Load(object sender, EventArgs e)
        {
            try
            {
                // The WebView2 core must be ready before StartPayment calls CoreWebView2.Navigate,
                // so this await has to come first.
                await webView21.EnsureCoreWebView2Async();
                await StartPayment();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the browser fills a maximized fixed tool window, and the Load handler
        /// that starts the payment flow is wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).BeginInit();
            this.SuspendLayout();
            // 
            // webView21
            // 
            this.webView21.AllowExternalDrop = true;
            this.webView21.CreationProperties = null;
            this.webView21.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView21.Location = new System.Drawing.Point(0, 0);
            this.webView21.Name = "webView21";
            this.webView21.Size = new System.Drawing.Size(1510, 803);
            this.webView21.TabIndex = 0;
            this.webView21.ZoomFactor = 1D;
            // 
            // paystack_payment_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1510, 803);
            this.Controls.Add(this.webView21);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "paystack_payment_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PayStack Payment Form";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.paystack_payment_frm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
