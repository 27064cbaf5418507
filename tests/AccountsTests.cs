/*
 * Drives the accounting forms end to end against a fresh database. Each test seeds rows with
 * parameterised SQL through TestSupport, opens a form, types into its controls by field name and
 * calls its click or edit handlers by name. MessageBoxes collects the message texts shown
 * meanwhile, so a test can assert on success or refusal messages and their order. Afterwards the
 * books are checked with scalar queries through Num and Str. debit_credit_frm is opened only after
 * all_rights has been copied into dbase.appDset as AllRights. Payment and purchase combos have
 * their selection reset before a name is typed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using salesperson;
using Xunit;

public class AccountsTests
{
    static T Field<T>(Form f, string name) { return TestSupport.Get<T>(f, name); }
    static void Text(Form f, string name, string value) { TestSupport.Get<Control>(f, name).Text = value; }
    /// <summary>
    /// Num turns the scalar into a double, so an integer literal in Assert.Equal, such as 5000, is
    /// compared as 5000.0 whatever numeric type the column gives back.
    /// </summary>
    static double Num(string sql, params object[] values) { return Convert.ToDouble(TestSupport.Scalar(sql, values)); }
    static string Str(string sql, params object[] values) { return Convert.ToString(TestSupport.Scalar(sql, values)); }

    /// <summary>
    /// Adds one account name through an add form: it opens the form, types the name, clicks add and
    /// closes it. The outcome is left to the message boxes and the database.
    /// </summary>
    static void AddName(Form f, string name)
    {
        TestSupport.Open(f);
        Text(f, "name_tbx", name);
        TestSupport.Call(f, "add_btn_Click");
        f.Close();
    }

    /// <summary>
    /// Opens the customer payment form with the customer combo cleared of any selection before the
    /// name is typed, so the typed text alone picks the customer.
    /// </summary>
    static Form PaymentFrom(string customerName)
    {
        var f = TestSupport.Open(new cr_sale_pymt_frm());
        var customer = Field<ComboBox>(f, "customer_tbx");
        customer.SelectedIndex = -1;
        customer.Text = customerName;
        return f;
    }

    [Fact]
    public void NewAccountsAppearInAccountPostingLists()
    {
        TestSupport.FreshDatabase();
        using (var boxes = new MessageBoxes())
        {
            AddName(new add_bank(), "GCB Bank");
            AddName(new add_asset(), "Delivery Van");
            AddName(new add_expenditure(), "Electricity");
            AddName(new add_liability_frm(), "Bank Loan");
            AddName(new add_capital_alc_frm(), "Owner Capital");
            AddName(new new_revenue_frm(), "Rent Income");
            // Each of the six add forms shows one success message, so six are counted; a name that
            // failed would leave the count short.
            Assert.Equal(6, boxes.Texts.Count(t => t.Contains("successfully added")));

            // The rights table is copied into the shared data set before the posting form opens,
            // as in the other posting test.
            new dbase().moveData("select * from all_rights", "AllRights", dbase.appDset);
            var posting = TestSupport.Open(new debit_credit_frm());
            var ledger = Field<ComboBox>(posting, "account_name_comb");
            var detail = Field<ComboBox>(posting, "account_detl_comb");
            // Setting the ledger type in account_name_comb must refill account_detl_comb with the
            // names of that type. Each name added above is looked for under its own type; for
            // example, Bank must list GCB Bank.
            foreach (var pair in new[] { "Bank:GCB Bank", "Asset:Delivery Van", "Expense:Electricity", "Liability:Bank Loan", "Capital:Owner Capital", "Revenue:Rent Income" })
            {
                ledger.Text = pair.Split(':')[0];
                Assert.Contains(pair.Split(':')[1], detail.Items.Cast<object>().Select(o => o.ToString()));
            }
            posting.Close();
        }
        // The trial balance reads the asset and capital names from these.
        Assert.Equal("Current Asset", Str("select main_type_name from assets_register where asset_name='Delivery Van'"));
        Assert.Equal("Owner Capital", Str("select capital_name from capital_alcs"));
    }

    [Fact]
    public void NameAlreadyThereOrStockIsRefused()
    {
        TestSupport.FreshDatabase();
        using (var boxes = new MessageBoxes())
        {
            var bank = TestSupport.Open(new add_bank());
            // The second name differs only in case and outer spaces and must still be refused as
            // already there, leaving one bank row.
            foreach (string name in new[] { "GCB Bank", " gcb bank " })
            {
                Text(bank, "name_tbx", name);
                TestSupport.Call(bank, "add_btn_Click");
            }
            bank.Close();
            // Stock is refused as an asset name, so asset_alcs stays empty.
            AddName(new add_asset(), "Stock");
            Assert.Contains("exist in the system", boxes.All);
            Assert.Contains("STOCK is kept by the system", boxes.All);
        }
        Assert.Equal(1, Num("select count(*) from bank_info"));
        Assert.Equal(0, Num("select count(*) from asset_alcs"));
    }

    [Fact]
    public void CapitalIntoBankPostsBothBooksAndReversesBack()
    {
        TestSupport.FreshDatabase();
        // Both accounts start at zero, so the post and its reversal can be checked against exact
        // balances.
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB Bank", 0.0);
        TestSupport.Execute("insert into capital_alcs(account_name,capital_name)values(?,?)", "Owner Capital", "Owner Capital");
        new dbase().moveData("select * from all_rights", "AllRights", dbase.appDset);
        using (var boxes = new MessageBoxes())
        {
            var post = TestSupport.Open(new debit_credit_frm());
            Text(post, "account_name_comb", "Bank");
            Text(post, "account_detl_comb", "GCB Bank");
            Text(post, "entry_type", "DR");
            Text(post, "amount_tbx", "5000");
            Text(post, "remark", "Opening capital");
            Text(post, "affected_alc_name", "Capital");
            Text(post, "affected_alc_detail", "Owner Capital");
            // A DR of 5000 on the bank with Capital as the other side raises the bank balance by
            // 5000. It writes a DR row to bank_book and a CR row to capital_book.
            TestSupport.Call(post, "post_btn_Click");
            post.Close();
            Assert.Contains("successfully posted", boxes.All);

            Assert.Equal(5000, Num("select account_balance from bank_info"));
            Assert.Equal("DR", Str("select cr_or_dr from bank_book where bank_name='GCB Bank' and amount=5000"));
            Assert.Equal("CR", Str("select cr_or_dr from capital_book where capital_name='Owner Capital' and amount=5000"));

            // Searching the bank account finds the posting and loads its amount and its other side
            // into the reversal form; button1_Click then reverses it.
            var rev = TestSupport.Open(new reverse_alc_posting());
            Text(rev, "search_main_alc_comb", "Bank");
            Text(rev, "search_alc_comb", "GCB Bank");
            TestSupport.Call(rev, "search_btn_Click");
            Assert.Equal("5000", Field<TextBox>(rev, "amount_tbx").Text);
            Assert.Equal("Capital", Field<ComboBox>(rev, "affected_alc_name").Text);
            TestSupport.Call(rev, "button1_Click");
            rev.Close();
            Assert.Contains("successfully reversed", boxes.All);
        }
        // After the reversal the bank is back at 0 and the book and log rows are gone.
        // reversed_transaction keeps two rows for transaction 1, one for each side of the 5000
        // posting.
        Assert.Equal(0, Num("select account_balance from bank_info"));
        Assert.Equal(0, Num("select count(*) from bank_book") + Num("select count(*) from capital_book") + Num("select count(*) from transaction_log"));
        Assert.Equal(2, Num("select count(*) from reversed_transaction where tid=1 and amount=5000"));
    }

    [Fact]
    public void ExpenditurePaidInCash()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into expenditures(expense_name,expense_balance)values(?,?)", "Electricity", 0.0);
        using (var boxes = new MessageBoxes())
        {
            var f = TestSupport.Open(new record_expenditure());
            Text(f, "account_name_comb", "Electricity");
            Text(f, "amount_tbx", "200");
            Text(f, "remark", "November bill");
            // Recording 200 of electricity in cash debits the expense and credits cash. With no
            // earlier cash in the fresh database, today's cash balance row is 0 - 200 = -200.
            TestSupport.Call(f, "save_btn_Click");
            f.Close();
            Assert.Contains("successfully recorded", boxes.All);
        }
        Assert.Equal(200, Num("select expense_balance from expenditures"));
        Assert.Equal("DR", Str("select cr_or_dr from expense_book where expense_name='Electricity' and amount=200"));
        Assert.Equal("CR", Str("select cr_or_dr from cash_book where account_involved='Electricity' and amount=200"));
        Assert.Equal(-200, Num("select balance from cash_balance where bal_date=?", DateTime.Today));
    }

    [Fact]
    public void AssetBoughtByCheque()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB Bank", 10000.0);
        TestSupport.Execute("insert into asset_alcs(account_name,account_class)values(?,?)", "Delivery Van", "Non-current");
        using (var boxes = new MessageBoxes())
        {
            var f = TestSupport.Open(new buy_asset());
            Text(f, "account_name_comb", "Delivery Van");
            Text(f, "amount_tbx", "3500");
            Text(f, "payment_mode", "Cheque");
            Text(f, "bank_name", "GCB Bank");
            Text(f, "reference_no", "CHQ-7781");
            // A cheque purchase of 3500 credits the bank book with the cheque number as reference,
            // so the bank falls from 10000 to 6500. Today's bank balance row holds only the -3500
            // movement, since the opening 10000 was put straight into bank_info.
            TestSupport.Call(f, "save_btn_Click");
            f.Close();
            Assert.Contains("successfully recorded", boxes.All);
        }
        Assert.Equal("DR", Str("select cr_or_dr from asset_records where asset_name='Delivery Van' and amount=3500"));
        Assert.Equal("CR", Str("select cr_or_dr from bank_book where cheque_no='CHQ-7781' and bank_name='GCB Bank' and amount=3500"));
        Assert.Equal(6500, Num("select account_balance from bank_info"));
        Assert.Equal(-3500, Num("select balance from bank_balance where bal_date=?", DateTime.Today));
    }

    [Fact]
    public void BouncedChequeMakesTheCustomerOweAgain()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB Bank", 5000.0);
        TestSupport.Execute("insert into customers(customer_name,account_balance)values(?,?)", "Kofi Mensah", 0.0);
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(?,?,?,?,?)", "Kofi Mensah", "INV-0042", 1200.0, DateTime.Today, 0.0);
        using (var boxes = new MessageBoxes())
        {
            var f = TestSupport.Open(new record_bounce_cheque());
            Text(f, "customer_name", "Kofi Mensah");
            Text(f, "bank_name", "GCB Bank");
            Text(f, "cheque_no", "CHQ-5520");
            Text(f, "invoice_no", "INV-0042");
            Text(f, "amount_tbx", "1200");
            // Recording a bounced 1200 cheque against INV-0042 puts the debt back. The customer
            // goes from 0 to 1200, and the invoice's debt goes from 0 to 1200 in its existing row
            // rather than a new one. A DR row goes to customers_book, and the bank drops from 5000
            // to 3800.
            TestSupport.Call(f, "save_btn_Click");
            f.Close();
            Assert.Contains("successfully recorded", boxes.All);
        }
        Assert.Equal(1200, Num("select account_balance from customers"));
        Assert.Equal(1200, Num("select debt_balance from credit_info where invoice_no='INV-0042'"));
        Assert.Equal(1, Num("select count(*) from credit_info"));
        Assert.Equal("DR", Str("select cr_or_dr from customers_book where invoice_no='INV-0042'"));
        Assert.Equal(3800, Num("select account_balance from bank_info"));
        Assert.Equal(1, Num("select count(*) from bounced_cheques where cheque_no='CHQ-5520'"));
    }

    [Fact]
    public void DuePostDatedChequeClearsAndOneNotDueStays()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB Bank", 0.0);
        TestSupport.Execute("insert into customers(customer_name,account_balance)values(?,?)", "Kofi Mensah", 1100.0);
        string pdc = "insert into post_dated_cheques(cheque_no,bank_name,customer_name,amount,due_date,issue_date,invoice_no,recorded_by)values(?,?,?,?,?,?,?,?)";
        // CHQ-9001 fell due yesterday and CHQ-9002 falls due in 20 days. The grid is expected to
        // list them in that order, so row 1 is the cheque not yet due.
        TestSupport.Execute(pdc, "CHQ-9001", "GCB Bank", "Kofi Mensah", 800.0, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-9), "INV-0050", "Test User");
        TestSupport.Execute(pdc, "CHQ-9002", "GCB Bank", "Kofi Mensah", 300.0, DateTime.Today.AddDays(20), DateTime.Today.AddDays(-9), "INV-0051", "Test User");
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(?,?,?,?,?)", "Kofi Mensah", "INV-0050", 800.0, DateTime.Today, 800.0);
        using (var boxes = new MessageBoxes())
        {
            var f = TestSupport.Open(new posted_dated_cheques_frm());
            var grid = Field<DataGridView>(f, "cheques_grid");
            // Clearing row 1 first must be refused, then clearing row 0 succeeds; the exact
            // message list checks both the refusal and that only one cheque cleared.
            grid.CurrentCell = grid.Rows[1].Cells[0];
            TestSupport.Call(f, "clear_btn_Click");
            grid.CurrentCell = grid.Rows[0].Cells[0];
            TestSupport.Call(f, "clear_btn_Click");
            f.Close();
            Assert.Equal(new[] { "Selected cheque is not due yet.", "Cheque successfully cleared." }, boxes.Texts);
        }
        // Clearing the 800 cheque moves 800 into the bank and takes the customer from 1100 to 300.
        // It clears INV-0050's 800 debt and writes a CR row to customers_book, while CHQ-9002
        // stays uncleared.
        Assert.Equal(800, Num("select account_balance from bank_info"));
        Assert.Equal(300, Num("select account_balance from customers"));
        Assert.Equal(0, Num("select debt_balance from credit_info where invoice_no='INV-0050'"));
        Assert.Equal("CHQ-9001", Str("select cheque_no from post_dated_cheques where cleared=1"));
        Assert.Equal("CR", Str("select cr_or_dr from customers_book where invoice_no='INV-0050'"));
    }

    [Fact]
    public void CustomerPaymentWithItsReceipt()
    {
        TestSupport.FreshDatabase();
        // Kofi owes 1500 over two invoices, 1000 and 500, so the two payments below can be traced
        // across both.
        TestSupport.Execute("insert into customers(customer_name,account_balance)values(?,?)", "Kofi Mensah", 1500.0);
        string credit = "insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(?,?,?,?,?)";
        TestSupport.Execute(credit, "Kofi Mensah", "INV-0101", 1000.0, DateTime.Today, 1000.0);
        TestSupport.Execute(credit, "Kofi Mensah", "INV-0102", 500.0, DateTime.Today, 500.0);
        // Receipts go to a new temporary folder set as the report class's PrintFolder, so only
        // this test's receipts are read back.
        string prints = Path.Combine(Path.GetTempPath(), "accounts-test-" + Guid.NewGuid().ToString("N"));
        CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder = prints;
        using (var boxes = new MessageBoxes())
        {
            var f = PaymentFrom("Kofi Mensah");
            // Choosing the customer shows the balance owed, 1500, in current_bal.
            Assert.Equal("1500", Field<TextBox>(f, "current_bal").Text);
            Text(f, "received_from_tbx", "Ama Mensah");
            Text(f, "payment_type_cmb", "Cash");
            Text(f, "amount_tbx", "1200");
            Field<CheckBox>(f, "print_receipt_chx").Checked = true;
            // The box is ticked before the 1200 payment and not unticked for the 100 payment; two
            // receipts are read back, one for each.
            TestSupport.Call(f, "button1_Click");
            Text(f, "received_from_tbx", "Ama Mensah");
            Text(f, "amount_tbx", "100");
            TestSupport.Call(f, "button1_Click");
            f.Close();
            Assert.Contains("Payment successfully recorded", boxes.All);
        }
        // 1500 less 1200 and 100 leaves 200 owed, both on the customer and over the two invoices,
        // and the cash book's DR rows total 1300.
        Assert.Equal(200, Num("select account_balance from customers"));
        Assert.Equal(200, Num("select sum(debt_balance) from credit_info"));
        Assert.Equal(1300, Num("select sum(amount) from cash_book where cr_or_dr='DR'"));
        // Receipt files are sorted by name and the first is taken to be the 1200 payment; its
        // balance line shows 1500 - 1200 = 300.
        string[] receipts = Directory.GetFiles(prints).OrderBy(n => n).Select(File.ReadAllText).ToArray();
        Assert.Contains("amount_in_words: One Thousand Two Hundred Ghana Cedis", receipts[0]);
        Assert.Contains("Balance : GHC 300.00", receipts[0]);
        // The second receipt printed in the same sitting carries the second number.
        Assert.Contains("receipt_no: ALTALIX" + DateTime.Now.ToString("yyMM") + "0000002", receipts[1]);
    }

    [Fact]
    public void CreditBalanceIsSpentOnceAndBringsNoMoneyIntoTheBank()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB Bank", 0.0);
        // A balance of -500 stands for 500 of credit the customer may spend, matching the book's
        // 1500 CR less 1000 DR. INV-0401 still owes 1000.
        TestSupport.Execute("insert into customers(customer_name,account_balance)values(?,?)", "Kofi Mensah", -500.0);
        string book = "insert into customers_book(customer_name,trans_date,CR_or_DR,amount)values(?,?,?,?)";
        TestSupport.Execute(book, "Kofi Mensah", DateTime.Today, "CR", 1500.0);
        TestSupport.Execute(book, "Kofi Mensah", DateTime.Today, "DR", 1000.0);
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(?,?,?,?,?)", "Kofi Mensah", "INV-0401", 1000.0, DateTime.Today, 1000.0);
        using (var boxes = new MessageBoxes())
        {
            var f = PaymentFrom("Kofi Mensah");
            Text(f, "payment_type_cmb", "Credit Balance");
            // The loop makes two payments of 300 from the credit balance. The first is taken and
            // leaves 200 of credit, so the second is refused with that limit in its message.
            for (int i = 0; i < 2; i++)
            {
                Text(f, "received_from_tbx", "Kofi Mensah");
                Text(f, "amount_tbx", "300");
                TestSupport.Call(f, "button1_Click");
            }
            f.Close();
            Assert.Equal("Payment successfully recorded", boxes.Texts[0]);
            Assert.StartsWith("Selected customer can only pay up to 200", boxes.Texts[1]);
        }
        // Only the first 300 comes off INV-0401 (1000 - 300 = 700), and spending credit writes no
        // bank_book row and no nonzero bank balance.
        Assert.Equal(700, Num("select debt_balance from credit_info"));
        Assert.Equal(0, Num("select count(*) from bank_book"));
        Assert.Equal(0, Num("select count(*) from bank_balance where balance<>0"));
    }

    [Fact]
    public void CustomerPaymentByChequeKeepsTheChequeNumberInTheBankBook()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB Bank", 0.0);
        TestSupport.Execute("insert into customers(customer_name,account_balance)values(?,?)", "Kofi Mensah", 300.0);
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(?,?,?,?,?)", "Kofi Mensah", "INV-0301", 300.0, DateTime.Today, 300.0);
        using (var boxes = new MessageBoxes())
        {
            var f = PaymentFrom("Kofi Mensah");
            Text(f, "received_from_tbx", "Kofi Mensah");
            Text(f, "payment_type_cmb", "Cheque");
            Text(f, "bank_cmb", "GCB Bank");
            Text(f, "cheque_no_tbx", "CHQ-7788");
            Text(f, "amount_tbx", "300");
            // A 300 cheque payment must carry CHQ-7788 into the bank book's DR row.
            TestSupport.Call(f, "button1_Click");
            f.Close();
            Assert.Contains("Payment successfully recorded", boxes.All);
        }
        Assert.Equal("CHQ-7788", Str("select cheque_no from bank_book where cr_or_dr='DR' and amount=300"));
    }

    [Fact]
    public void BranchPaymentByCheque()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB Bank", 0.0);
        TestSupport.Execute("insert into branches(branch_name)values(?)", "Kumasi Branch");
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values(?,?,?,?,?)", "Kumasi Branch", "INV-0201", 2000.0, DateTime.Today, 2000.0);
        using (var boxes = new MessageBoxes())
        {
            var f = TestSupport.Open(new branch_payment_frm());
            // The branch combo is named customer_tbx like the customer form's and is reset the
            // same way before the branch is typed. The branch's debt sits in credit_info under
            // customer_name.
            var branch = Field<ComboBox>(f, "customer_tbx");
            branch.SelectedIndex = -1;
            branch.Text = "Kumasi Branch";
            Text(f, "received_from_tbx", "Kumasi manager");
            Text(f, "payment_type_cmb", "Cheque");
            Text(f, "bank_cmb", "GCB Bank");
            Text(f, "cheque_no_tbx", "CHQ-3131");
            // A fractional amount checks that cents survive: 2000 - 750.5 leaves 1249.5 on the
            // invoice.
            Text(f, "amount_tbx", "750.5");
            TestSupport.Call(f, "button1_Click");
            f.Close();
            Assert.Contains("Payment successfully recorded", boxes.All);
        }
        Assert.Equal(1249.5, Num("select debt_balance from credit_info"));
        Assert.Equal("CR", Str("select cr_or_dr from customers_book where customer_name='Kumasi Branch' and amount=750.5"));
        // The bank side is a DR of 750.5 to GCB Bank with the cheque number. On an otherwise empty
        // day, today's bank balance row equals that 750.5.
        Assert.Equal("GCB Bank", Str("select bank_name from bank_book where cr_or_dr='DR' and amount=750.5"));
        Assert.Equal("CHQ-3131", Str("select cheque_no from bank_book where cr_or_dr='DR' and amount=750.5"));
        Assert.Equal(750.5, Num("select balance from bank_balance where bal_date=?", DateTime.Today));
    }

    [Fact]
    public void CreditorInvoicePaidWithPaymentToCreditors()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into creditors(creditor_name,account_balance)values(?,?)", "Accra Supplies", 0.0);
        using (var boxes = new MessageBoxes())
        {
            var inv = TestSupport.Open(new invoice_from_creditor());
            Text(inv, "creditor_name", "Accra Supplies");
            Text(inv, "invoice_no", "AS-2211");
            Text(inv, "amount_tbx", "1500");
            Text(inv, "remark", "Shop repairs");
            // The creditor invoice raises the creditor's balance from 0 to 1500 before any
            // payment.
            TestSupport.Call(inv, "save_btn_Click");
            inv.Close();
            Assert.Equal(1500, Num("select account_balance from creditors"));

            var pay = TestSupport.Open(new payment_to_creditors());
            Text(pay, "creditor_name", "Accra Supplies");
            var grid = Field<DataGridView>(pay, "invoice_grid");
            // A grid row with the invoice number is added by hand and its end-edit handler is
            // called, as when a user types the number into the first cell.
            grid.Rows.Add();
            grid.Rows[0].Cells[0].Value = "AS-2211";
            TestSupport.Call(pay, "invoice_grid_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 0));
            Text(pay, "reference_no", "PV-0007");
            Text(pay, "amount", "1500");
            // The first click has no payment mode and must be refused with the fields message,
            // leaving the balance at 1500; the second click, with Cash, pays it.
            TestSupport.Call(pay, "button1_Click");
            Assert.Equal(1500, Num("select account_balance from creditors"));
            Text(pay, "payment_mode", "Cash");
            TestSupport.Call(pay, "button1_Click");
            pay.Close();
            Assert.Equal(new[] { "Creditor invoice successfully recorded.", "Provide correct values for all required fields.", "Payment to creditor successfully recorded." }, boxes.Texts);
        }
        // Paying 1500 takes the creditor to 0 and marks AS-2211 cleared with 0 left. In
        // creditors_book the invoice's 1500 CR is matched by a 1500 DR. Cash is credited with the
        // payment's reference stored as receipt_no.
        Assert.Equal(0, Num("select account_balance from creditors"));
        Assert.Equal(1, Num("select cleared from creditors_invoice where invoice_no='AS-2211' and balance=0"));
        Assert.Equal(1500, Num("select sum(amount) from creditors_book where cr_or_dr='CR'"));
        Assert.Equal(1500, Num("select sum(amount) from creditors_book where cr_or_dr='DR'"));
        Assert.Equal(1500, Num("select amount from cash_book where cr_or_dr='CR' and receipt_no='PV-0007'"));
    }

    // A purchase as purchase.cs saves it: its row, item, stock, batch and the book of its mode.
    static void Purchase(int id, string invoice, string mode, double qty, double unitCost)
    {
        // With no discount or VAT, the cost is quantity times unit cost and serves as total, grand
        // cost and amount paid alike; for PI-001, 10 × 50 = 500.
        double cost = qty * unitCost;
        TestSupport.Execute("insert into purchases(purchase_id,purchase_date,supplier_name,payment_type,amount_paid,reference_no,total_cost,recorded_by,discount,VAT,grand_cost,bank_name,cr_or_dr,invoice_no)values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
            id, DateTime.Today, "Accra Supplies", mode, cost, "REF-" + id, cost, "Test User", 0.0, 0.0, cost, "", "DR", invoice);
        TestSupport.Execute("insert into purchase_details(purchase_id,item_name,unit_cost,quantity,cost,disc_type,disc_value,net_cost,invoice_no,expire_date)values(?,?,?,?,?,?,?,?,?,?)",
            id, "Rice 5kg", unitCost, qty, cost, "GHC", 0.0, cost, invoice, DateTime.Today.AddYears(1));
        TestSupport.Execute("update stock_track set quantity=quantity+? where item_name='Rice 5kg'", qty);
        // The batch's group id is the purchase id as text, giving one batch per invoice.
        TestSupport.Execute("insert into stock_group_id(item_name,group_id,expire_date,inflow_date,supplier_name,invoice_no)values(?,?,?,?,?,?)",
            "Rice 5kg", id.ToString(), DateTime.Today.AddYears(1), DateTime.Today, "Accra Supplies", invoice);
        // Cash purchases credit the cash book only; any other mode credits the creditor's book and
        // raises the creditor's balance by the cost.
        if (mode == "Cash")
            TestSupport.Execute("insert into cash_book(trans_date,amount,CR_or_DR,description,account_involved,recorded_by,invoice_no)values(?,?,?,?,?,?,?)",
                DateTime.Today, cost, "CR", "Cash Purchases", "purchases", "Test User", invoice);
        else
        {
            TestSupport.Execute("insert into creditors_book(creditor_name,trans_date,CR_or_DR,description,account_involved,recorded_by,amount,invoice_no)values(?,?,?,?,?,?,?,?)",
                "Accra Supplies", DateTime.Today, "CR", "Credit Purchases", "purchases", "Test User", cost, invoice);
            TestSupport.Execute("update creditors set account_balance=account_balance+? where creditor_name='Accra Supplies'", cost);
        }
    }

    static void PurchaseSetup()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into creditors(creditor_name,account_balance,creditor_type)values(?,?,?)", "Accra Supplies", 0.0, "supplier");
        // Stock starts at 0 and takes 10 from PI-001 (cash, 500) and 20 from PI-002 (credit, 20 ×
        // 40 = 800). That leaves stock at 30, with Accra Supplies owed 800.
        TestSupport.Execute("insert into stock_track(item_name,quantity,sales_qty)values(?,?,?)", "Rice 5kg", 0.0, 1.0);
        Purchase(1, "PI-001", "Cash", 10, 50);
        Purchase(2, "PI-002", "Credit", 20, 40);
    }

    static void PickInvoice(Form f, string invoice)
    {
        // As in PaymentFrom, the selection is cleared before the invoice number is typed.
        var combo = Field<ComboBox>(f, "invoice_no");
        combo.SelectedIndex = -1;
        combo.Text = invoice;
    }

    [Fact]
    public void ReversedCashPurchaseTakesItsStockAndCashBack()
    {
        PurchaseSetup();
        using (var boxes = new MessageBoxes())
        {
            var f = TestSupport.Open(new edit_purchases());
            PickInvoice(f, "PI-001");
            // Picking PI-001 shows its grand cost, 10 × 50 = 500.
            Assert.Equal("500", Field<Label>(f, "grand_lbl").Text);
            TestSupport.Call(f, "button1_Click_1");
            f.Close();
            Assert.Equal(new[] { "Purchases successfully reversed." }, boxes.Texts);
        }
        // Reversing PI-001 takes its 10 units off (30 - 10 = 20) and deletes the purchase and its
        // cash row. It puts 500 back into today's cash balance, keeps the line in
        // edited_purchase_details and drops its batch.
        Assert.Equal(20, Num("select quantity from stock_track"));
        Assert.Equal("PI-002", Str("select invoice_no from purchases"));
        Assert.Equal(0, Num("select count(*) from cash_book"));
        Assert.Equal(500, Num("select balance from cash_balance where bal_date=?", DateTime.Today));
        Assert.Equal(10, Num("select quantity from edited_purchase_details where invoice_no='PI-001'"));
        Assert.Equal(0, Num("select count(*) from stock_group_id where invoice_no='PI-001'"));

        // PI-003 costs 4 × 50 = 200 but is made part paid: 150 in cash and 50 on credit. The
        // credit part comes from a creditors_book row and a creditor balance raised from 800 to
        // 850.
        Purchase(3, "PI-003", "Cash", 4, 50);
        TestSupport.Execute("update purchases set amount_paid=150 where invoice_no='PI-003'");
        TestSupport.Execute("insert into creditors_book(creditor_name,CR_or_DR,amount,invoice_no)values('Accra Supplies','CR',50,'PI-003')");
        TestSupport.Execute("update creditors set account_balance=account_balance+50");
        using (new MessageBoxes())
        {
            var f = TestSupport.Open(new edit_purchases());
            PickInvoice(f, "PI-003");
            TestSupport.Call(f, "button1_Click_1");
            f.Close();
        }
        // Reversing PI-003 takes the 50 credit part back off the creditor, returning it to 800,
        // and deletes its creditors_book row.
        Assert.Equal(800, Num("select account_balance from creditors"));
        Assert.Equal(0, Num("select count(*) from creditors_book where invoice_no='PI-003'"));
    }

    [Fact]
    public void EditedCostOfCreditPurchaseMovesTheCreditor()
    {
        PurchaseSetup();
        using (var boxes = new MessageBoxes())
        {
            var f = TestSupport.Open(new edit_purchases_cost());
            PickInvoice(f, "PI-002");
            var grid = Field<DataGridView>(f, "pgrid");
            // The unit cost of PI-002's 20 units is raised from 40 to 45 and the end-edit handler
            // is fired for row 0. The grand cost is recomputed to 20 × 45 = 900 before saving.
            grid.Rows[0].Cells["unit_cost_col"].Value = "45";
            TestSupport.Call(f, "pgrid_CellEndEdit_1", grid, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("900", Field<Label>(f, "grand_lbl").Text);
            TestSupport.Call(f, "button1_Click_1");
            f.Close();
            Assert.Equal(new[] { "Cost of items purchased successfully edited." }, boxes.Texts);
        }
        // Saving writes 900 into the purchase, its line and its creditors_book row, and moves the
        // creditor from 800 to 900. The old 800 is kept in edited_purchases, and stock stays at 30
        // since only cost changed.
        Assert.Equal(900, Num("select grand_cost from purchases where invoice_no='PI-002'"));
        Assert.Equal(45, Num("select unit_cost from purchase_details where invoice_no='PI-002'"));
        Assert.Equal(900, Num("select amount from creditors_book where invoice_no='PI-002'"));
        Assert.Equal(900, Num("select account_balance from creditors"));
        Assert.Equal(800, Num("select grand_cost from edited_purchases where invoice_no='PI-002'"));
        Assert.Equal(30, Num("select quantity from stock_track"));
    }
}
