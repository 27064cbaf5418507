/*
 * Drives two WinForms screens directly, with MessageBoxes recording each message box's caption and
 * text. The first test opens generated_code_frm and checks that it shows this machine's code and
 * refuses blank and unreadable keys on all three key fields. The second test runs reset_data_frm
 * with the clear-up-to-stock option and checks that customers go while stock survives as a single
 * carried-forward purchase.
 */
using System;
using System.Windows.Forms;
using salesperson;
using Xunit;

public class LicenceTests
{
    [Fact]
    public void ActivationScreenShowsThisMachineAndRefusesEmptyAndUnreadableKeys()
    {
        TestSupport.FreshDatabase();
        license l = new license();
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new generated_code_frm(null)))
        {
            // The machine code shown is the processor ID and the motherboard ID joined by "#".
            Assert.Equal(l.getProcessorId() + "#" + l.GetMotherBoardID(), TestSupport.Get<TextBox>(f, "generated_code_tbx").Text);
            // As main's Renew Product License opens it.
            f.update_key_btn.Enabled = f.update_key_tbx.Enabled = true;
            // Each key box is tried with its own button, first with blank text and then with text
            // that cannot be read.
            foreach (var (key, button) in new[] { (f.activation_key_tbx, f.activate_btn), (f.update_key_tbx, f.update_key_btn), (f.another_key_tbx, f.button1) })
            {
                key.Text = "  ";
                button.PerformClick();
                key.Text = "not a code";
                button.PerformClick();
            }
            // For each pair, the blank key gives a titled empty-key error and the unreadable key
            // gives a box with no caption.
            Assert.Equal(new[] { "Empty Activation Key Error", "", "Empty Update Key Error", "", "Empty Key Error", "" }, boxes.Captions);
            // For the unreadable key, the box text is the array index error message.
            Assert.Equal("Index was outside the bounds of the array.", boxes.Texts[1]);
            Assert.False(f.activationSuccess);
            Assert.True(f.Visible);
        }
        // None of the failed attempts leaves a row in plicense.
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from plicense")));
    }

    [Fact]
    public void ClearAllButCurrentStockCarriesTheStockForwardAsOnePurchase()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into customers(customer_name,account_balance) values('Ama Boateng',120)");
        TestSupport.Execute("insert into customer_sales(sales_id,customer_name,grand_cost) values(1,'Ama Boateng',60)");
        // Sugar has no stock, so it must not appear in the carried-forward purchase.
        TestSupport.Execute("insert into stock_track(item_code,item_name,quantity) values('IT1','Milo 400g',12),('IT2','Peak Milk',5),('IT3','Sugar 1kg',0)");
        TestSupport.Execute("insert into purchases(purchase_id,total_cost,grand_cost,invoice_no) values(1,100,100,'INV1'),(2,54,54,'INV2')");
        TestSupport.Execute("insert into purchase_details(purchase_id,item_name,quantity,unit_cost,cost,invoice_no) values" +
            "(1,'Milo 400g',10,4,40,'INV1'),(1,'Peak Milk',6,10,60,'INV1'),(1,'Sugar 1kg',3,2,6,'INV1'),(2,'Milo 400g',12,4.5,54,'INV2')");

        using (var boxes = new MessageBoxes())
        using (var f = new reset_data_frm())
        {
            TestSupport.Get<RadioButton>(f, "clear_upto_stock_chx").Checked = true;
            // Calls the form's button1_Click handler by name, as pressing its button would.
            TestSupport.Call(f, "button1_Click");
            Assert.Equal("Data reset was successful.", boxes.All);
        }
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from customers")));
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from customer_sales")));
        // Trace: 12 + 5 + 0 = 17, so stock quantities survive the reset unchanged.
        Assert.Equal(17.0, Convert.ToDouble(TestSupport.Scalar("select sum(quantity) from stock_track")));
        // Milo at its latest cost (12 x 4.5) and Peak Milk (5 x 10); Sugar has none in stock.
        Assert.Equal("2|All Suppliers|104|104|B/F|DR", new dbase().return_query_result(
            "select purchase_id,supplier_name,total_cost,grand_cost,invoice_no,cr_or_dr from purchases", "|")[0]);
        // The single remaining purchase has ID 2 and total 104 = 54 + 50, and its detail lines use
        // Milo's cost from purchase 2 and Peak Milk's cost from purchase 1.
        Assert.Equal("2|Milo 400g|12|4.5|54;2|Peak Milk|5|10|50", string.Join(";", new dbase().return_query_result(
            "select purchase_id,item_name,quantity,unit_cost,cost from purchase_details order by item_name", "|").ToArray()));
    }
}
