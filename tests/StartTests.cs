/*
 * Covers sign-in and access rights. The login form refuses a missing or wrong password. For the
 * built-in supervisor it fills static session fields on dbase and opens the main window. The main
 * window enables only the buttons and menu items granted to the current login type.
 */
using System.Linq;
using System.Windows.Forms;
using salesperson;
using Xunit;

public class StartTests
{
    [Fact]
    public void LoginRefusesAWrongPasswordAndLetsTheSupervisorIn()
    {
        TestSupport.FreshDatabase();
        // These dbase session fields are static and survive between tests, so they are cleared to
        // prove that the login itself sets them.
        dbase.user_fname = "";
        dbase.usertype = "";
        dbase.receiptType = 0;
        // A successful login copies this 'receipt type' last_id of 2 into dbase.receiptType.
        TestSupport.Execute("insert into codes(code_id, last_id) values(?, ?)", "receipt type", 2);
        login_frm login = TestSupport.Open(new login_frm());
        TextBox name = TestSupport.Get<TextBox>(login, "user_name_tbx");
        TextBox password = TestSupport.Get<TextBox>(login, "password_tbx");
        using (var boxes = new MessageBoxes(typeof(debts_popup), typeof(startup_prompt)))
        {
            name.Text = "admin";
            TestSupport.Call(login, "login_btn_Click");
            Assert.Contains("Provide", boxes.All);
            password.Text = "wrong";
            TestSupport.Call(login, "login_btn_Click");
            Assert.Contains("Wrong user name or password", boxes.All);
            Assert.Equal("", dbase.user_fname);

            password.Text = "admin";
            TestSupport.Call(login, "login_btn_Click");
        }
        Assert.Equal("admin", dbase.user_fname);
        Assert.Equal("supervisor", dbase.usertype);
        Assert.Equal(2, dbase.receiptType);
        // The login opens exactly one main form outside any using scope, so the test hides that
        // form and disposes the login form itself.
        main window = Application.OpenForms.OfType<main>().Single();
        Assert.False(login.Visible);
        window.Hide();
        login.Dispose();
    }

    [Fact]
    public void ARestrictedLoginTypeGetsOnlyItsGrantedButtonsAndMenuItems()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into login_types(lg_type_name) values(?)", "cashier");
        // 131: the Sell button; 133: Sales > sell by item name.
        TestSupport.Execute("insert into login_rights(lg_type_name, access_code, code_type) values(?, ?, ?)", "cashier", 131, "f");
        TestSupport.Execute("insert into login_rights(lg_type_name, access_code, code_type) values(?, ?, ?)", "cashier", 133, "f");
        dbase.usertype = "cashier";
        main window = new main();
        // Rights are applied by calling the private method directly on a main form that was never
        // shown.
        TestSupport.Call(window, "apply_usertype_rights");

        Assert.True(TestSupport.Get<Button>(window, "sell_items_btn").Enabled);
        Assert.False(TestSupport.Get<Button>(window, "purchases_btn").Enabled);
        Assert.False(TestSupport.Get<Button>(window, "add_customer_btn").Enabled);
        Assert.True(TestSupport.Get<ToolStripMenuItem>(window, "record_sales_menuItem").Enabled);
        Assert.False(TestSupport.Get<ToolStripMenuItem>(window, "add_salesItem_menuItem").Enabled);
        using (var boxes = new MessageBoxes(typeof(payment_to_creditors), typeof(cr_sale_pymt_frm)))
        {
            // The cashier holds no right for either menu item, and the test expects nothing
            // recorded in ClosedForms after both handlers run.
            TestSupport.Call(window, "toCreditorsToolStripMenuItem_Click", null, System.EventArgs.Empty);
            TestSupport.Call(window, "fromDebtorsToolStripMenuItem_Click", null, System.EventArgs.Empty);
            Assert.Empty(boxes.ClosedForms);
        }
        window.Dispose();
    }
}
