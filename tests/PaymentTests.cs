/*
 * Points the payment form's start and confirm addresses at a local billing server and waits until
 * the server has seen two confirmation requests. It then checks that the form stayed open, showed
 * no message and left no licence row.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using salesperson;
using Xunit;

public class PaymentTests
{
    [Fact]
    public void UnpaidPaymentKeepsPollingAndStoresNoKey()
    {
        TestSupport.FreshDatabase();
        using (var server = new BillingServer(0))
        using (var boxes = new MessageBoxes())
        {
            salesperson.Properties.Settings.Default["start_payment_url"] = server.StartAddress;
            salesperson.Properties.Settings.Default["confirm_payment_url"] = server.ConfirmAddress;
            using (var f = TestSupport.Open(new paystack_payment_frm(25.50m, "ama@example.com", 'M')))
            {
                DateTime until = DateTime.Now.AddSeconds(10);
                // Pumping the message loop lets the form's work on this thread go on while the
                // test waits. The ten-second cap stops the test hanging if a second confirmation
                // never arrives.
                while (server.Confirmations.Count < 2 && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                string reference = Assert.Single(server.References);
                Assert.Equal(server.Prefix + "checkout/" + reference, TestSupport.Get<WebView2>(f, "webView21").CoreWebView2.Source);
                Assert.Equal(2, server.Confirmations.Count);
                Assert.Equal(reference, server.Confirmations[1]["reference_no"]);
                // The form was opened with 'M', and the request carries "m".
                Assert.Equal("m", server.Confirmations[1]["activation_period"]);
                Assert.False(f.IsDisposed);
                Assert.Empty(boxes.Texts);
            }
        }
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from plicense")));
    }
}
