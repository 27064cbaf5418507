/*
 * Exercises shared back-office forms end to end against a real database. Most facts start from
 * TestSupport.FreshDatabase, seed rows with parameterised SQL, open a form, fill its controls and
 * then invoke its private event handlers by name through TestSupport.Call. A MessageBoxes scope
 * captures message box texts in order. Each test can then assert what the user was told and, once
 * the form is disposed, which rows were written. The help test alone touches no database.
 */
using System;
using System.Windows.Forms;
using salesperson;
using Xunit;

public class SharedJobsTests
{
    /// <summary>
    /// Runs a scalar query, usually a count(*), and converts its single value to an int so it can
    /// be compared with Assert.Equal.
    /// </summary>
    static int Count(string sql, params object[] values)
    {
        return Convert.ToInt32(TestSupport.Scalar(sql, values));
    }

    /// <summary>
    /// Seeds an active stock item with a caller-chosen code, name and quantity. No other
    /// stock_track column is set here.
    /// </summary>
    static void Item(string code, string name, double qty)
    {
        TestSupport.Execute("insert into stock_track(item_code,item_name,quantity,item_state)values(?,?,?,'active')", code, name, qty);
    }

    [Fact]
    public void AddBranchSavesANewNameAndRefusesAnEmptyOrExistingOne()
    {
        TestSupport.FreshDatabase();
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new add_branch_frm()))
        {
            TextBox name = TestSupport.Get<TextBox>(f, "branch_name_tbx");
            name.Text = "Kumasi";
            TestSupport.Call(f, "add_branch_btn_Click");
            name.Text = "  ";
            TestSupport.Call(f, "add_branch_btn_Click");
            // This name differs from the saved one only in case and a trailing space, and the form
            // is expected to refuse it as existing. The blank name before it is refused as
            // missing.
            name.Text = "kumasi ";
            TestSupport.Call(f, "add_branch_btn_Click");
            Assert.Equal(new[] { "Branch Name successfully added.", "Provide value for [Branch Name] to proceed.",
                "Branch Name provided exist in the system; provide different name to proceed." }, boxes.Texts);
            // After the two refused attempts, BranchName still holds the one name that was saved.
            Assert.Equal("Kumasi", f.BranchName);
        }
        Assert.Equal(1, Count("select count(*) from branches where branch_name='Kumasi'"));
        // Adding a branch writes two rows: one in branches and one customer whose state is
        // 'branch'.
        Assert.Equal(1, Count("select count(*) from customers where customer_name='Kumasi' and state='branch'"));
    }

    [Fact]
    public void AddBarcodeSavesAndRefusesAnExistingBarcode()
    {
        TestSupport.FreshDatabase();
        Item("IC001", "Milo 400g", 10);
        Item("IC002", "Bread", 5);
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new add_barcode_frm()))
        {
            TestSupport.Get<ComboBox>(f, "applied_item_comb").SelectedIndex = 1; // Milo 400g (sorted)
            Assert.Equal("IC001", TestSupport.Get<TextBox>(f, "item_code_tbx").Text);
            TestSupport.Get<TextBox>(f, "barcode_tbx").Text = "6001234500017";
            TestSupport.Call(f, "apply_btn_Click");
            // The same barcode is submitted again for the same item. The second click must be
            // refused, leaving exactly one barcode row.
            TestSupport.Get<TextBox>(f, "barcode_tbx").Text = "6001234500017";
            TestSupport.Call(f, "apply_btn_Click");
            Assert.Equal(new[] { "Barcode successfully saved.", "BarCode entered already exist; change BarCode to continue." }, boxes.Texts);
        }
        Assert.Equal(1, Count("select count(*) from barcodes where bcode='6001234500017' and item_code='IC001'"));
    }

    [Fact]
    public void GroupSetupSavesMembersAndDeleteGroupRemovesThem()
    {
        TestSupport.FreshDatabase();
        Item("C1", "Coke Crate", 2);
        Item("C2", "Coke Bottle", 0);
        using (var boxes = new MessageBoxes())
        {
            using (var f = TestSupport.Open(new group_setup_frm()))
            {
                TestSupport.Get<ComboBox>(f, "group_name_comb").SelectedIndex = 1; // Coke Crate (sorted)
                DataGridView grid = TestSupport.Get<DataGridView>(f, "group_member_grid");
                // One member line is typed straight into the grid, declaring that one Coke Crate
                // is made of 24 Coke Bottles.
                grid.Rows.Add();
                grid.Rows[0].Cells["gp_member_name_col"].Value = "Coke Bottle";
                grid.Rows[0].Cells["qty_col"].Value = "24";
                TestSupport.Call(f, "setup_btn_Click");
            }
            Assert.Equal(1, Count("select count(*) from group_members where group_name='Coke Crate' and group_member='Coke Bottle' and member_qty=24"));

            using (var f = TestSupport.Open(new delete_group()))
            {
                ComboBox groups = TestSupport.Get<ComboBox>(f, "group_name_comb");
                // "Coke" is typed rather than picked, so the first delete is refused with the
                // select-from-list message. Picking index 0 then deletes the only group, which
                // empties both the list and group_members.
                groups.Text = "Coke";
                TestSupport.Call(f, "delete_btn_Click");
                groups.SelectedIndex = 0;
                TestSupport.Call(f, "delete_btn_Click");
                Assert.Empty(groups.Items);
            }
            Assert.Equal(new[] { "Group successfully saved.", "Select [Group Name] from the list to proceed.", "Group Name successfully deleted." }, boxes.Texts);
        }
        Assert.Equal(0, Count("select count(*) from group_members"));
    }

    [Fact]
    public void GroupToMembersMovesStockFromTheGroupToItsMembers()
    {
        TestSupport.FreshDatabase();
        Item("C1", "Coke Crate", 2);
        Item("C2", "Coke Bottle", 3);
        // The crate is defined as 24 bottles, and the purchase line at 60 per crate supplies the
        // cost that a transfer spreads over the bottles.
        TestSupport.Execute("insert into group_members(group_name,group_member,member_qty)values('Coke Crate','Coke Bottle',24)");
        TestSupport.Execute("insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,net_cost)values(1,'Coke Crate',60,2,120,120)");
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new group_to_single_frm()))
        {
            Assert.Equal("Coke Crate", TestSupport.Get<ComboBox>(f, "group_item_name_comb").Text);
            TextBox qty = TestSupport.Get<TextBox>(f, "qty_tbx");
            // Only 2 crates are in stock, so asking for 3 is refused with that maximum. The two
            // single-crate transfers then take crate stock 2 → 1 → 0 and bottle stock 3 + 24 + 24
            // = 51.
            qty.Text = "3";
            TestSupport.Call(f, "button1_Click");
            qty.Text = "1";
            TestSupport.Call(f, "button1_Click");
            qty.Text = "1";
            TestSupport.Call(f, "button1_Click");
            Assert.Equal(new[] { "The maximum transferable quantity is 2. Change value to continue.", "Group To Singles Transfer was successful.", "Group To Singles Transfer was successful." }, boxes.Texts);
        }
        Assert.Equal(0.0, Convert.ToDouble(TestSupport.Scalar("select quantity from stock_track where item_name='Coke Crate'")));
        Assert.Equal(51.0, Convert.ToDouble(TestSupport.Scalar("select quantity from stock_track where item_name='Coke Bottle'")));
        // Each transfer posts a bottle purchase line under its own invoice number, GTS000001 then
        // GTS000002. The unit cost is 60 / 24 = 2.5.
        Assert.Equal(2.5, Convert.ToDouble(TestSupport.Scalar("select unit_cost from purchase_details where item_name='Coke Bottle' and invoice_no='GTS000001' and quantity=24")));
        Assert.Equal(24.0, Convert.ToDouble(TestSupport.Scalar("select quantity from purchase_details where item_name='Coke Bottle' and invoice_no='GTS000002'")));
    }

    [Fact]
    public void ReverseAccountPostingUndoesBothLegs()
    {
        TestSupport.FreshDatabase();
        // An expense of 200 paid from the bank (tid 7): Expense 'Rent' DR, Bank 'GCB' CR.
        TestSupport.Execute("insert into expenditures(expense_name,expense_balance)values('Rent',200)");
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values('GCB',800)");
        // Both book entries and both log rows carry tid 7. The reversal is expected to move
        // exactly those two log rows into reversed_transaction.
        TestSupport.Execute("insert into expense_book(expense_name,trans_date,cr_or_dr,amount,tid)values('Rent',?,'DR',200,7)", DateTime.Today);
        TestSupport.Execute("insert into bank_book(trans_date,amount,cr_or_dr,bank_name,tid)values(?,200,'CR','GCB',7)", DateTime.Today);
        string log = "insert into transaction_log(ledger_name,account_name,posting,amount,remark,project_name,tid,trans_date)values(?,?,?,200,'June rent','All',7,?)";
        TestSupport.Execute(log, "Bank", "GCB", "CR", DateTime.Today);
        TestSupport.Execute(log, "Expense", "Rent", "DR", DateTime.Today);

        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new reverse_alc_posting()))
        {
            // The search starts from the expense leg, and the form is expected to show the 200
            // amount and the bank leg as the affected account.
            TestSupport.Get<ComboBox>(f, "search_main_alc_comb").Text = "Expense";
            TestSupport.Get<ComboBox>(f, "search_alc_comb").Text = "Rent";
            TestSupport.Call(f, "search_btn_Click");
            Assert.Equal("200", TestSupport.Get<TextBox>(f, "amount_tbx").Text);
            Assert.Equal("Bank", TestSupport.Get<ComboBox>(f, "affected_alc_name").Text);
            // The confirmation question is captured ahead of the success message. The reversal
            // then removes both log rows and both book entries and undoes each balance: expense
            // 200 − 200 = 0, bank 800 + 200 = 1000.
            TestSupport.Call(f, "button1_Click");
            Assert.Equal(new[] { "Do you want to reverse the displayed transaction?", "Transaction successfully reversed." }, boxes.Texts);
        }
        Assert.Equal(0, Count("select count(*) from transaction_log"));
        Assert.Equal(2, Count("select count(*) from reversed_transaction where tid=7 and reversed_by='Test User'"));
        Assert.Equal(0, Count("select count(*) from expense_book") + Count("select count(*) from bank_book"));
        Assert.Equal(0.0, Convert.ToDouble(TestSupport.Scalar("select expense_balance from expenditures")));
        Assert.Equal(1000.0, Convert.ToDouble(TestSupport.Scalar("select account_balance from bank_info")));
    }

    [Fact]
    public void DebtsPopupListsAnOverdueChequeAnd91And75DayDebts()
    {
        TestSupport.FreshDatabase();
        // Of the two uncleared cheques, only CHQ881, due two days ago, should be listed. CHQ882 is
        // not due for five more days.
        TestSupport.Execute("insert into post_dated_cheques(cheque_no,bank_name,customer_name,amount,due_date,invoice_no,cleared)values('CHQ881','GCB','Ama Serwaa',450,?,'INV-12',0)", DateTime.Today.AddDays(-2));
        TestSupport.Execute("insert into post_dated_cheques(cheque_no,bank_name,customer_name,amount,due_date,invoice_no,cleared)values('CHQ882','GCB','Ama Serwaa',90,?,'INV-13',0)", DateTime.Today.AddDays(5));
        // Debts that fell due 91 and 75 days ago are expected in the grid, Kofi first, then Yaw.
        // The debt due 20 days ago is left out, and Yaw's 75-day row is painted blue.
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values('Kofi Mensah','INV-7',1200,?,700)", DateTime.Today.AddDays(-91));
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values('Esi Owusu','INV-8',300,?,300)", DateTime.Today.AddDays(-20));
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values('Yaw Boateng','INV-9',500,?,250)", DateTime.Today.AddDays(-75));
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new debts_popup()))
        {
            DataGridView cheques = TestSupport.Get<DataGridView>(f, "post_date_grid");
            DataGridView debts = TestSupport.Get<DataGridView>(f, "debts_grid");
            Assert.Empty(boxes.Texts);
            Assert.Equal("Cheque #", cheques.Columns[3].HeaderText);
            // When users may add rows, the grid shows a blank placeholder row, so it is subtracted
            // to count only real rows.
            Assert.Equal(1, cheques.Rows.Count - (cheques.AllowUserToAddRows ? 1 : 0));
            Assert.Equal("CHQ881", cheques.Rows[0].Cells[3].Value.ToString());
            Assert.Equal(2, debts.Rows.Count - (debts.AllowUserToAddRows ? 1 : 0));
            Assert.Equal("Kofi Mensah", debts.Rows[0].Cells[0].Value);
            // The balance cell holds the text "700", not a number.
            Assert.Equal("700", debts.Rows[0].Cells[4].Value);
            Assert.Equal("Yaw Boateng", debts.Rows[1].Cells[0].Value);
            Assert.Equal(System.Drawing.Color.Blue, debts.Rows[1].DefaultCellStyle.BackColor);
        }
    }

    [Fact]
    public void HelpOpensWithoutAnError()
    {
        // Mono's WebBrowser has no engine here: the page stays blank, but the manual's address
        // is well formed and no error is shown.
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new help_frm()))
        {
            Assert.True(f.Visible);
            Assert.Empty(boxes.Texts);
        }
    }
}
