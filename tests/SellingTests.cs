/*
 * Seeds a small shop, sells through the selling screens, and checks stock, books, balances and the
 * text of reports shown or printed. Shop resets the database, seeds it and sets the static
 * dbase.receiptType, which stays set for the rest of the test. ShownReports wraps any call that
 * opens a modal report viewer: a timer collects each viewer's report text and closes it, so the
 * call can return. SellScreen and AddByName fill the sell-by-name screen, and CreditSale uses both
 * for a credit sale of 2 rice that several tests start from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using salesperson;
using Xunit;

public class SellingTests
{
    /// <summary>Two items, a customer and a bank on a fresh database; receipts in layout.</summary>
    static void Shop(int receiptType)
    {
        TestSupport.FreshDatabase();
        // The tests tie type 1 to the A4 receipt text and type 0 to a ticket sent to the print
        // folder.
        dbase.receiptType = receiptType;
        // Rice has 50 in stock, retail_price 100, whls_price 95 and whls_price_credit 110. Sugar
        // has 30 in stock, retail_price 20, whls_price 18 and whls_price_credit 22. The totals
        // checked later come from these prices.
        TestSupport.Execute("insert into stock_track(item_code,item_name,quantity,retail_price,whls_price,whls_price_credit)values(?,?,?,?,?,?)", "A001", "Rice 5kg", 50.0, 100.0, 95.0, 110.0);
        TestSupport.Execute("insert into stock_track(item_code,item_name,quantity,retail_price,whls_price,whls_price_credit)values(?,?,?,?,?,?)", "A002", "Sugar 1kg", 30.0, 20.0, 18.0, 22.0);
        TestSupport.Execute("insert into customers(customer_name,account_balance,telephone_no,state)values(?,?,?,?)", "Kofi Mensah", 0.0, "0244111222", "active");
        TestSupport.Execute("insert into bank_info(bank_name,account_balance)values(?,?)", "GCB", 0.0);
        // With this code row the sell screen's invoice box is ticked, as the options test shows by
        // deleting it. Tests that want no invoice dialog delete it.
        TestSupport.Execute("insert into codes(code_id,last_id)values(?,?)", "always print invoice", 1);
    }

    static double Number(string sql, params object[] values)
    {
        object o = TestSupport.Scalar(sql, values);
        // A missing row or a null sum reads as 0, so absent records compare as 0.0.
        return o == null || o == DBNull.Value ? 0 : Convert.ToDouble(o);
    }

    /// <summary>Runs the action and returns the text of every report a viewer showed (closed).</summary>
    static string ShownReports(Action act)
    {
        List<string> texts = new List<string>();
        // A WinForms timer ticks on the UI thread, including inside the nested loop a modal dialog
        // runs, so it can close viewers that the action opens with ShowDialog.
        Timer timer = new Timer { Interval = 30 };
        timer.Tick += (s, e) =>
        {
            // ToList copies the open forms first, because closing one changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                CrystalReportViewer viewer = f.Controls.OfType<CrystalReportViewer>().FirstOrDefault();
                if (viewer == null) continue;
                texts.Add(viewer.Report.ToText());
                // Setting DialogResult on a modal form hides it and lets ShowDialog return.
                f.DialogResult = DialogResult.Cancel;
            }
        };
        timer.Start();
        try { act(); }
        finally { timer.Stop(); timer.Dispose(); }
        return string.Join(Environment.NewLine, texts);
    }

    static sell_by_name_frm SellScreen(string customer, string payment)
    {
        sell_by_name_frm f = TestSupport.Open(new sell_by_name_frm());
        // The customer and payment type are picked from the screen's own lists, so both must
        // already exist there.
        TestSupport.Get<ComboBox>(f, "customer_name").SelectedItem = customer;
        TestSupport.Get<ComboBox>(f, "payment_type").SelectedItem = payment;
        return f;
    }

    static void AddByName(sell_by_name_frm f, string item, string qty)
    {
        TestSupport.Get<ComboBox>(f, "item_name_comb").Text = item;
        TestSupport.Get<TextBox>(f, "name_qty_tbx").Text = qty;
        // Adds one line to the sales grid, as the add button would.
        TestSupport.Call(f, "button1_Click");
    }

    /// <summary>A credit sale of 2 rice (200) to Kofi Mensah; returns its invoice number.</summary>
    static string CreditSale()
    {
        sell_by_name_frm f = SellScreen("Kofi Mensah", "Credit");
        // The number is read before selling, while the box shows the invoice the sale will use.
        string invoice = TestSupport.Get<TextBox>(f, "invoice_no_tbx").Text;
        AddByName(f, "Rice 5kg", "2");
        ShownReports(() => TestSupport.Call(f, "sell_btn_Click"));
        f.Close();
        return invoice;
    }

    [Fact]
    public void CashSaleOfTwoItems()
    {
        Shop(1);
        using (MessageBoxes boxes = new MessageBoxes())
        {
            sell_by_name_frm f = SellScreen("Retail Customers", "Cash");
            string invoice = TestSupport.Get<TextBox>(f, "invoice_no_tbx").Text;
            AddByName(f, "Rice 5kg", "2");
            AddByName(f, "Sugar 1kg", "3");
            // 2 rice at 100 plus 3 sugar at 20 gives 200 + 60 = 260 at retail prices.
            Assert.Equal("260", TestSupport.Get<TextBox>(f, "sales_value").Text);
            string receipt = ShownReports(() => TestSupport.Call(f, "sell_btn_Click"));
            f.Close();

            Assert.Contains("Sales successfully recorded.", boxes.All);
            // Stock drops to 50 - 2 = 48 and 30 - 3 = 27.
            Assert.Equal(48.0, Number("select quantity from stock_track where item_code='A001'"));
            Assert.Equal(27.0, Number("select quantity from stock_track where item_code='A002'"));
            Assert.Equal(260.0, Number("select sum(amount) from cash_book where CR_or_DR='DR' and invoice_no=?", invoice));
            // The day's cash balance is the 260 just received.
            Assert.Equal(260.0, Number("select balance from cash_balance where bal_date=?", DateTime.Today));
            Assert.Contains("A4Receipt", receipt);
            Assert.Contains("Rice 5kg\t2\t0\t200", receipt);
            Assert.Contains("Sugar 1kg\t3\t0\t60", receipt);
            Assert.Contains("grand_cost: 260", receipt);
        }
    }

    [Fact]
    public void CreditSaleToCustomer()
    {
        Shop(2);
        using (new MessageBoxes())
        {
            string invoice = CreditSale();
            // 2 rice at retail_price 100 makes 200 owed, not 2 x whls_price_credit; nothing
            // reaches the cash book.
            Assert.Equal(200.0, Number("select account_balance from customers where customer_name='Kofi Mensah'"));
            Assert.Equal(200.0, Number("select debt_balance from credit_info where customer_name='Kofi Mensah' and invoice_no=?", invoice));
            Assert.Equal(200.0, Number("select amount from customers_book where CR_or_DR='DR' and invoice_no=?", invoice));
            Assert.Equal(0.0, Number("select count(*) from cash_book"));
        }
    }

    [Fact]
    public void ChequeSaleGoesToTheBankBook()
    {
        Shop(0);
        // A fresh print folder for each run, so the one ticket file is found with Single.
        ReportDocument.PrintFolder = Path.Combine(Path.GetTempPath(), "sell-prints-" + Guid.NewGuid().ToString("N"));
        using (new MessageBoxes())
        {
            sell_by_name_frm f = SellScreen("Kofi Mensah", "Cheque");
            AddByName(f, "Sugar 1kg", "1");
            TestSupport.Call(f, "sell_btn_Click");
            f.Close();
        }
        // The 20 for one sugar goes to the bank book, the bank's balance and the day's bank
        // balance, and the customer owes nothing.
        Assert.Equal(20.0, Number("select amount from bank_book where CR_or_DR='DR' and bank_name='GCB'"));
        Assert.Equal(20.0, Number("select account_balance from bank_info where bank_name='GCB'"));
        Assert.Equal(20.0, Number("select balance from bank_balance where bal_date=?", DateTime.Today));
        Assert.Equal(0.0, Number("select account_balance from customers where customer_name='Kofi Mensah'"));
        // The thermal ticket went to the printer.
        string ticket = File.ReadAllText(Directory.GetFiles(ReportDocument.PrintFolder).Single());
        Assert.Contains("pos_receipt", ticket);
        Assert.Contains("Sugar 1kg\t1\t20\t20", ticket);
    }

    [Fact]
    public void SaleByBarcode()
    {
        Shop(0);
        // Without this code no invoice dialog opens, so the sale needs no ShownReports.
        TestSupport.Execute("delete from codes where code_id='always print invoice'");
        TestSupport.Execute("insert into barcodes(bcode,item_code)values(?,?)", "6001234", "A001");
        using (new MessageBoxes())
        {
            sell_by_barcode_frm f = TestSupport.Open(new sell_by_barcode_frm());
            TestSupport.Get<TextBox>(f, "qty_tbx").Text = "4";
            TestSupport.Get<TextBox>(f, "barcode_tbx").Text = "6001234";
            TestSupport.Call(f, "add_item_btn_Click");
            // PerformClick goes through the button's Click event instead of calling the handler by
            // name.
            TestSupport.Get<Button>(f, "sell_btn").PerformClick();
            f.Close();
        }
        // 4 rice found through the barcode leaves stock at 50 - 4 = 46 and puts 4 x 100 = 400 in
        // cash.
        Assert.Equal(46.0, Number("select quantity from stock_track where item_code='A001'"));
        Assert.Equal(400.0, Number("select amount from cash_book"));
    }

    [Fact]
    public void SaleByItemCode()
    {
        Shop(0);
        TestSupport.Execute("delete from codes where code_id='always print invoice'");
        using (new MessageBoxes())
        {
            sell_by_item_code f = TestSupport.Open(new sell_by_item_code());
            TestSupport.Get<TextBox>(f, "code_qty_tbx").Text = "5";
            TestSupport.Get<TextBox>(f, "item_code_tbx").Text = "A002";
            TestSupport.Call(f, "add_code_btn_Click");
            TestSupport.Get<Button>(f, "sell_btn").PerformClick();
            f.Close();
        }
        // Stock falls to 30 - 5 = 25, and the detail line holds the 5 sold.
        Assert.Equal(25.0, Number("select quantity from stock_track where item_code='A002'"));
        Assert.Equal(5.0, Number("select quantity from customer_sales_details where item_name='Sugar 1kg'"));
    }

    [Fact]
    public void SaleToBranch()
    {
        Shop(0);
        TestSupport.Execute("insert into branches(branch_name)values(?)", "Kumasi");
        // The branch is also a customer row with state "branch", and that row carries its debt.
        TestSupport.Execute("insert into customers(customer_name,state)values(?,?)", "Kumasi", "branch");
        using (MessageBoxes boxes = new MessageBoxes())
        {
            sell_to_branch_frm f = TestSupport.Open(new sell_to_branch_frm());
            TestSupport.Get<ComboBox>(f, "branch_name_comb").SelectedItem = "Kumasi";
            TestSupport.Get<TextBox>(f, "qty_tbx").Text = "5";
            TestSupport.Get<ComboBox>(f, "item_name_comb").Text = "Rice 5kg";
            TestSupport.Call(f, "add_item_btn_Click");
            string invoice = TestSupport.Get<TextBox>(f, "invoice_no_tbx").Text;
            TestSupport.Call(f, "sell_btn_Click");
            f.Close();
            Assert.Contains("Sales to branch successfully recorded.", boxes.All);
            // 5 rice at whls_price_credit 110 make 550, which the branch owes as an invoice debt
            // and as its account balance. The 5 move into branch_stock.
            Assert.Equal(45.0, Number("select quantity from stock_track where item_code='A001'"));
            Assert.Equal(5.0, Number("select quantity from branch_stock where branch_name='Kumasi' and item_name='Rice 5kg'"));
            Assert.Equal(550.0, Number("select grand_cost from customer_sales_branch where customer_name='Kumasi' and invoice_no=?", invoice));
            Assert.Equal(550.0, Number("select debt_balance from credit_info where customer_name='Kumasi' and invoice_no=?", invoice));
            Assert.Equal(550.0, Number("select account_balance from customers where customer_name='Kumasi'"));
        }
    }

    [Fact]
    public void ProformaSavesNothing()
    {
        Shop(1);
        // The receipt counter is read first so the test can check that the proforma used no
        // number.
        double counter = Number("select last_id from receipt_id_info");
        string report;
        using (new MessageBoxes())
        {
            generate_proforma_frm f = TestSupport.Open(new generate_proforma_frm());
            TestSupport.Get<TextBox>(f, "qty_tbx").Text = "2";
            TestSupport.Get<ComboBox>(f, "item_name_comb").Text = "Rice 5kg";
            TestSupport.Call(f, "add_btn_Click");
            report = ShownReports(() => TestSupport.Call(f, "print_btn_Click"));
            f.Close();
        }
        Assert.Contains("proforma.rpt", report);
        Assert.Contains("Rice 5kg\t2\t0\t200", report);
        Assert.Contains("grand_cost: 200", report);
        // Nothing is stored: there is no sale, stock is unchanged and the counter is as before.
        Assert.Equal(0.0, Number("select count(*) from customer_sales"));
        Assert.Equal(50.0, Number("select quantity from stock_track where item_code='A001'"));
        Assert.Equal(counter, Number("select last_id from receipt_id_info"));
    }

    [Fact]
    public void ReprintAndRegenerateInvoice()
    {
        Shop(1);
        using (new MessageBoxes())
        {
            string invoice = CreditSale();

            reverse_sales rs = TestSupport.Open(new reverse_sales());
            // button1 loads the invoice typed into the box, and the print handler is then called
            // by its own name.
            TestSupport.Get<ComboBox>(rs, "invoice_no_comb").Text = invoice;
            TestSupport.Call(rs, "button1_Click");
            string reprint = ShownReports(() => TestSupport.Call(rs, "pirnt_invoice_btn_Click"));
            rs.Close();

            regenerate_invoice ri = TestSupport.Open(new regenerate_invoice());
            TestSupport.Get<ComboBox>(ri, "invoice_no_comb").Text = invoice;
            TestSupport.Call(ri, "display_btn_Click");
            string regenerated = ShownReports(() => TestSupport.Call(ri, "print_btn_Click"));
            ri.Close();

            // The reprint and the regenerated invoice carry the same details.
            foreach (string receipt in new[] { reprint, regenerated })
            {
                Assert.Contains("invoice_no: " + invoice, receipt);
                Assert.Contains("customer_name: Kofi Mensah", receipt);
                Assert.Contains("Rice 5kg\t2\t0\t200", receipt);
                Assert.Contains("grand_cost: 200", receipt);
            }
        }
    }

    [Fact]
    public void ReverseSaleUndoesTheCreditSale()
    {
        Shop(0);
        ReportDocument.PrintFolder = Path.Combine(Path.GetTempPath(), "sell-prints-" + Guid.NewGuid().ToString("N"));
        using (MessageBoxes boxes = new MessageBoxes())
        {
            string invoice = CreditSale();
            // Two identical credit sales of 2 rice each leave stock at 50 - 4 = 46 and 400 owed.
            string other = CreditSale();
            Assert.Equal(46.0, Number("select quantity from stock_track where item_code='A001'"));

            reverse_sales rs = TestSupport.Open(new reverse_sales());
            TestSupport.Get<ComboBox>(rs, "invoice_no_comb").Text = invoice;
            TestSupport.Call(rs, "button1_Click");
            // The box is changed to the other invoice after loading, yet the checks below show the
            // reversal applies to the invoice loaded by button1.
            TestSupport.Get<ComboBox>(rs, "invoice_no_comb").Text = other;
            TestSupport.Call(rs, "sell_btn_Click");
            rs.Close();

            Assert.Contains("Sales successfully reversed.", boxes.All);
            // Stock returns to 48 and the balance falls from 400 to 200, while the other sale's
            // line stays.
            Assert.Equal(48.0, Number("select quantity from stock_track where item_code='A001'"));
            Assert.Equal(200.0, Number("select account_balance from customers where customer_name='Kofi Mensah'"));
            Assert.Equal(1.0, Number("select count(*) from customer_sales_details where invoice_no=?", other));
            foreach (string table in new[] { "customer_sales", "customer_sales_details", "customers_book", "credit_info" })
                Assert.Equal(0.0, Number("select count(*) from " + table + " where invoice_no=?", invoice));
            // A copy of the reversed sale, with its grand cost of 200, is kept in
            // edited_customer_sales.
            Assert.Equal(200.0, Number("select grand_cost from edited_customer_sales where invoice_no=?", invoice));
        }
    }

    [Fact]
    public void SearchFindsAnInvoiceByCustomerName()
    {
        Shop(0);
        ReportDocument.PrintFolder = Path.Combine(Path.GetTempPath(), "sell-prints-" + Guid.NewGuid().ToString("N"));
        using (new MessageBoxes())
        {
            string invoice = CreditSale();
            search_frm s = new search_frm();
            s.Show();
            // These public fields are set directly and name the table and fields to search.
            s.search_table.Text = "Sales";
            s.search_fld1.Text = "retail customer detail";
            s.search_fld2.Text = "customer name";
            // The lower-case search value still finds the customer, so the match ignores case.
            TestSupport.Get<TextBox>(s, "search_value_tbx").Text = "kofi";
            TestSupport.Call(s, "search_btn_Click");
            DataGridView grid = TestSupport.Get<DataGridView>(s, "result_grid");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(invoice, grid.Rows[0].Cells["invoice_no"].Value.ToString());
            s.Close();
        }
    }

    [Fact]
    public void RefusesOverStockEmptyGridAndDebtCeiling()
    {
        Shop(0);
        // A debt ceiling of 150 is below the 200 that the credit sale below would owe.
        TestSupport.Execute("update debt_ceil set current_ceil=150");
        using (MessageBoxes boxes = new MessageBoxes())
        {
            sell_by_name_frm f = SellScreen("Retail Customers", "Cash");
            // Selling with an empty grid is refused first.
            TestSupport.Call(f, "sell_btn_Click");
            // 60 rice is more than the 50 in stock, so the sale is refused.
            AddByName(f, "Rice 5kg", "60");
            TestSupport.Call(f, "sell_btn_Click");
            f.Close();

            f = SellScreen("Kofi Mensah", "Credit");
            AddByName(f, "Rice 5kg", "2");
            TestSupport.Call(f, "sell_btn_Click");
            f.Close();

            Assert.Contains("Add items to the sales grid to continue.", boxes.All);
            Assert.Contains("Quantity of [Rice 5kg] is more than the 50 in stock.", boxes.All);
            Assert.Contains("above the debt ceiling of 150", boxes.All);
            Assert.Equal(0.0, Number("select count(*) from customer_sales"));
            // No refused sale leaves a row behind or touches stock.
            Assert.Equal(50.0, Number("select quantity from stock_track where item_code='A001'"));
        }
    }
    [Fact]
    public void SalesOptionsFlatDiscountAndWayBill()
    {
        Shop(1);
        TestSupport.Execute("delete from codes where code_id='always print invoice'");
        using (new MessageBoxes())
        {
            set_print_option_frm o = TestSupport.Open(new set_print_option_frm());
            TestSupport.Get<CheckBox>(o, "way_bill_chx").Checked = true;
            TestSupport.Get<ComboBox>(o, "discount_type_comb").SelectedItem = "Flat Discount";
            TestSupport.Get<ComboBox>(o, "receipt_type_comb").SelectedIndex = 2;
            // Index 2 of the receipt type list saves receipt type 2, and the save also sets it in
            // the static field.
            TestSupport.Call(o, "save_btn_Click");
            o.Close();
            Assert.Equal(2, dbase.receiptType);
            // Resetting the static field lets the test show that the sell screen reloads it from
            // the stored options.
            dbase.receiptType = 0;

            sell_by_name_frm f = SellScreen("Kofi Mensah", "Cash");
            Assert.Equal(2, dbase.receiptType);
            // The invoice box is clear because the invoice code was deleted, and the way-bill
            // option ticks weigh_bill_chx.
            Assert.False(TestSupport.Get<CheckBox>(f, "invoice_chx").Checked);
            Assert.True(TestSupport.Get<CheckBox>(f, "weigh_bill_chx").Checked);
            AddByName(f, "Rice 5kg", "2");
            // A flat discount of 10 comes off the line once: 2 x 100 - 10.
            DataGridView grid = TestSupport.Get<DataGridView>(f, "sales_grid");
            grid.Rows[0].Cells["disc_col"].Value = 10;
            // The handler is called directly so the totals are worked out again after the discount
            // cell is set.
            TestSupport.Call(f, "display_cost", 8, 0);
            Assert.Equal("Flat Disc", grid.Columns["disc_col"].HeaderText);
            Assert.Equal("190", TestSupport.Get<TextBox>(f, "sales_value").Text);
            Assert.Equal("10", TestSupport.Get<TextBox>(f, "net_discount_tbx").Text);
            string bill = ShownReports(() => TestSupport.Call(f, "sell_btn_Click"));
            f.Close();

            Assert.Contains("weigh_bill_code", bill);
            Assert.Contains("grand_cost: 190", bill);
            Assert.Equal(190.0, Number("select grand_cost from customer_sales"));
            // total_cost keeps the 200 before the discount and grand_cost the 190 after it.
            Assert.Equal(200.0, Number("select total_cost from customer_sales"));
        }
    }
    [Fact]
    public void GeneralSalesFormSellsByBarcodeAndName()
    {
        Shop(0);
        TestSupport.Execute("delete from codes where code_id='always print invoice'");
        TestSupport.Execute("insert into barcodes(bcode,item_code)values(?,?)", "6001234", "A001");
        using (MessageBoxes boxes = new MessageBoxes())
        {
            sell_item_frm f = TestSupport.Open(new sell_item_frm());
            TestSupport.Get<TextBox>(f, "qty_tbx").Text = "2";
            TestSupport.Get<TextBox>(f, "barcode_tbx").Text = "6001234";
            TestSupport.Call(f, "add_item_btn_Click");
            TestSupport.Get<ComboBox>(f, "item_name_comb").Text = "Sugar 1kg";
            TestSupport.Get<TextBox>(f, "name_qty_tbx").Text = "3";
            TestSupport.Call(f, "button1_Click");
            // Lines added here are priced as Cash, so rice costs 100 and sugar 20.
            Assert.Equal("Cash", TestSupport.Get<DataGridView>(f, "sales_grid").Rows[0].Cells["price_type_col"].Value);
            // 2 rice by barcode and 3 sugar by name give 200 + 60 = 260.
            Assert.Equal("260", TestSupport.Get<TextBox>(f, "sales_value").Text);
            TestSupport.Call(f, "sell_btn_Click");
            f.Close();
            Assert.Contains("Sales successfully recorded.", boxes.All);
        }
        Assert.Equal(48.0, Number("select quantity from stock_track where item_code='A001'"));
        Assert.Equal(27.0, Number("select quantity from stock_track where item_code='A002'"));
        // A single cash book entry holds the 260, and stock is 48 and 27, as in the cash sale by
        // name.
        Assert.Equal(260.0, Number("select amount from cash_book"));
    }
}
