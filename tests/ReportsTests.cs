/*
 * Fills tables with SQL on a fresh database, drives the Reports window through Run, and compares
 * the rows and parameters of the report it opened with figures worked out by hand. Run opens the
 * window, sets the dates, ticks the report's radio button, fills the name box when given and
 * presses the button. It then looks for the last form holding a CrystalReportViewer among those in
 * boxes.Closed and those still open. Rows reads the first table of that report as value arrays,
 * and Param reads one parameter's current value. Tests that call Run twice rely on it closing the
 * viewer and clearing boxes.Closed each time.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using salesperson;
using Xunit;

/// <summary>The Reports window: each test picks a report, presses its button and reads the rows
/// the report was handed.</summary>
public class ReportsTests
{
    static void Sql(string sql, params object[] values)
    {
        // Passes the statement and its ? values straight through to TestSupport.Execute.
        TestSupport.Execute(sql, values);
    }

    static DateTime D(string s)
    {
        // Parses with the current culture; every date string here is year/month/day with slashes.
        return DateTime.Parse(s);
    }

    /// <summary>Picks the report, sets the dates (and the name box), presses the button and
    /// returns the report that the window opened showed (null when none opened).</summary>
    static ReportDocument Run(MessageBoxes boxes, string radio, string start, string end, string id = null)
    {
        using (main_reports f = TestSupport.Open(new main_reports()))
        {
            TestSupport.Get<DateTimePicker>(f, "start_date").Value = D(start);
            TestSupport.Get<DateTimePicker>(f, "end_date").Value = D(end);
            // A null radio leaves no report chosen, which the window refuses.
            if (radio != null) TestSupport.Get<RadioButton>(f, radio).Checked = true;
            // The name box is set only for reports that need one, such as the item statement.
            if (id != null) TestSupport.Get<ComboBox>(f, "id_combo").Text = id;
            TestSupport.Call(f, "button1_Click");
            // Forms in boxes.Closed come first and open forms last, so LastOrDefault prefers a
            // viewer that is still open.
            Form shown = boxes.Closed.Concat(Application.OpenForms.Cast<Form>())
                .LastOrDefault(o => o.Controls.OfType<CrystalReportViewer>().Any());
            // No viewer means the window refused the request, and callers get null.
            if (shown == null) return null;
            ReportDocument report = shown.Controls.OfType<CrystalReportViewer>().Single().Report;
            // Closing the viewer and clearing Closed stops a second Run in the same test from
            // finding this report again.
            shown.Close();
            boxes.Closed.Clear();
            return report;
        }
    }

    static object[][] Rows(ReportDocument report)
    {
        // Only the first table is read, and each row becomes its ItemArray so rows compare as
        // object arrays.
        return report.Tables.First().Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();
    }

    static object Param(ReportDocument report, string name)
    {
        // Single fails if the report has no parameter with that name, or more than one.
        return report.Parameters.Single(p => p.Name == name).CurrentValue;
    }

    [Fact]
    public void CashBookOpensWithTheBalanceBroughtForward()
    {
        TestSupport.FreshDatabase();
        string cash = "insert into cash_book(trans_date,amount,CR_or_DR,description)values(?,?,?,?)";
        Sql(cash, D("2024/01/05"), 5000, "DR", "Capital introduced");
        Sql(cash, D("2024/01/10"), 1000, "CR", "Purchase");
        Sql(cash, D("2024/02/15"), 530, "DR", "Sales to Customers");
        Sql(cash, D("2024/02/18"), 150, "CR", "Electricity");
        Sql(cash, D("2024/03/01"), 99, "DR", "After the period");
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            // Before the period the book stands at 5000 DR less 1000 CR, so the report opens with
            // a 4000 debit dated the start date. The entry after the end date is left out.
            ReportDocument r = Run(boxes, "cash_alc_dtls", "2024/02/01", "2024/02/29");
            Assert.Equal(new[]
            {
                new object[] { D("2024/02/01"), "Balance blf", 4000.0, 0.0 },
                new object[] { D("2024/02/15"), "Sales to Customers", 530.0, 0.0 },
                new object[] { D("2024/02/18"), "Electricity", 0.0, 150.0 },
            }, Rows(r));
            // A valid run shows no message.
            Assert.Empty(boxes.Texts);
        }
    }

    [Fact]
    public void TrialBalanceAsAtTheStartDateWithinTheFirstAccountingYear()
    {
        TestSupport.FreshDatabase();
        // Marks the first accounting year; the trial balance date below falls inside it.
        Sql("insert into codes(class_name,last_code)values(?,?)", "first accounting year-2024/01/01-2024/12/31", -303);
        Sql("insert into cash_book(trans_date,amount,CR_or_DR)values(?,?,?)", D("2024/01/05"), 5000, "DR");
        Sql("insert into cash_book(trans_date,amount,CR_or_DR)values(?,?,?)", D("2024/01/10"), 1000, "CR");
        Sql("insert into customers(customer_name,account_balance,state)values('Ama',600,'active')");
        Sql("insert into customers_book(customer_name,trans_date,CR_or_DR,amount)values('Ama',?,'DR',600)", D("2024/01/20"));
        Sql("insert into creditors(creditor_name)values('Supplier A')");
        Sql("insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount)values('Supplier A',?,'CR',1000)", D("2024/01/10"));
        Sql("insert into creditors_book(creditor_name,trans_date,CR_or_DR,amount)values('Supplier A',?,'DR',600)", D("2024/01/30"));
        Sql("insert into capital_alcs(account_name,capital_name)values('Owner','Owner')");
        Sql("insert into capital_book(capital_name,trans_date,amount,cr_or_dr)values('Owner',?,5000,'CR')", D("2024/01/05"));
        Sql("insert into expenditures(expense_name)values('Electricity')");
        Sql("insert into expense_book(expense_name,trans_date,cr_or_dr,amount)values('Electricity',?,'DR',150)", D("2024/02/18"));
        // This expense is dated after the trial balance date.
        Sql("insert into expense_book(expense_name,trans_date,cr_or_dr,amount)values('Electricity',?,'DR',70)", D("2024/03/02"));
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            // Start and end are the same day, so the trial balance is as at that date.
            object[][] rows = Rows(Run(boxes, "trial_balance_chx", "2024/02/29", "2024/02/29"));
            // Looks up a row by its first column and returns the debit and credit after it.
            Func<string, object[]> row = name => rows.Single(x => (string)x[0] == name).Skip(1).ToArray();
            // Cash is 5000 DR less 1000 CR; its label carries two leading spaces.
            Assert.Equal(new object[] { 4000.0, 0.0 }, row("  Cash"));
            Assert.Equal(new object[] { 600.0, 0.0 }, row("Ama"));
            // The supplier's 1000 CR less 600 DR leaves 400 on the credit side.
            Assert.Equal(new object[] { 0.0, 400.0 }, row("Supplier A"));
            Assert.Equal(new object[] { 0.0, 5000.0 }, row("Owner"));
            // Only the 150 counts; the 70 is dated after the trial balance date.
            Assert.Equal(new object[] { 150.0, 0.0 }, row("Electricity"));
            // Inside the first accounting year no retained earnings row is listed.
            Assert.DoesNotContain(rows, x => (string)x[0] == "RETAINED EARNINGS");

            // A date before the first accounting year starts is refused: no report opens and one
            // message is shown.
            Assert.Null(Run(boxes, "trial_balance_chx", "2023/12/31", "2023/12/31"));
            Assert.Equal("System can only display Trial Balance for a date after First Accounting Year Start Date (2024/01/01).", boxes.Texts.Single());
        }
    }

    [Fact]
    public void UnitSalesAddUpEachItemsQuantityWithItsUnitAndNetCost()
    {
        TestSupport.FreshDatabase();
        Sql("insert into stock_track(item_code,item_name,unit_name)values('R1','Rice','bag')");
        Sql("insert into stock_track(item_code,item_name,unit_name)values('O1','Oil','litre')");
        string sale = "insert into customer_sales(customer_name,trans_date,grand_cost,invoice_no)values('Kofi',?,0,?)";
        string line = "insert into customer_sales_details(item_name,quantity,net_cost,invoice_no)values(?,?,?,?)";
        // This sale falls before the period, so only the two later sales count.
        Sql(sale, D("2024/01/20"), "INV-1");
        Sql(line, "Rice", 10, 600, "INV-1");
        Sql(sale, D("2024/02/15"), "INV-2");
        Sql(line, "Rice", 5, 290, "INV-2");
        Sql(line, "Oil", 8, 240, "INV-2");
        Sql(sale, D("2024/02/20"), "INV-3");
        Sql(line, "Rice", 10, 600, "INV-3");
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            ReportDocument r = Run(boxes, "unit_sales_chx", "2024/02/01", "2024/02/29");
            // Rice adds 5 and 10 for 15, with net cost 290 + 600 = 890, and the unit name is
            // appended to the quantity. Oil is 8 litres at 240.
            Assert.Equal(new[] { new object[] { "Rice", "15 bag", 890.0 }, new object[] { "Oil", "8 litre", 240.0 } }, Rows(r));
            // The period parameter is the two dates joined by " - ".
            Assert.Equal("2024/02/01 - 2024/02/29", Param(r, "report_period"));
        }
    }

    [Fact]
    public void UnitSalesByAmountSumEachLinesNetCost()
    {
        TestSupport.FreshDatabase();
        Sql("insert into customer_sales(customer_name,trans_date,grand_cost,invoice_no)values('Kofi',?,500,'INV-1')", D("2024/02/15"));
        string line = "insert into customer_sales_details(item_name,quantity,net_cost,invoice_no)values(?,?,?,'INV-1')";
        Sql(line, "SUGAR", 5, 100);
        Sql(line, "RICE", 4, 400);
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            ReportDocument r = Run(boxes, "unit_sales_by_amt_chx", "2024/02/01", "2024/02/29");
            // Each line's net cost is summed per item, and the quantity column is plain text with
            // no unit.
            Assert.Equal(new[] { new object[] { "RICE", "4", 400.0 }, new object[] { "SUGAR", "5", 100.0 } }, Rows(r));
        }
    }

    [Fact]
    public void AgingAnalysisPutsEachDebtInTheBandOfItsDaysPastDue()
    {
        TestSupport.FreshDatabase();
        // Ages count from today, not from the report dates, so every date here is built from
        // today.
        DateTime today = DateTime.Now.Date;
        Sql("insert into customers(customer_name,account_balance,state)values('Ama',770,'active')");
        Sql("insert into customers(customer_name,account_balance,state)values('Old',5,'inactive')");
        Sql("insert into customer_sales(customer_name,trans_date,grand_cost,invoice_no)values('Ama',?,200,'INV-9')", today.AddDays(-3));
        string debt = "insert into credit_info(customer_name,invoice_no,due_date,debt_balance)values('Ama',?,?,?)";
        Sql(debt, "INV-1", today.AddDays(-45), 300);
        Sql(debt, "INV-3", today.AddDays(-10), 400);
        Sql(debt, "INV-5", today.AddDays(5), 50);
        Sql(debt, "INV-7", today.AddDays(-100), 20);
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            ReportDocument r = Run(boxes, "aging_analysis_chx", "2024/02/01", "2024/02/29");
            // The one row is the active customer with balance 770. The 200 matches the sale three
            // days ago, 400 is the debt 10 days past due, 300 the one 45 days past, 0 an empty
            // band and 20 the one 100 days past. The debt due in five days shows in no column, and
            // the inactive customer is left out.
            Assert.Equal(new[] { new object[] { "Ama", 770.0, 200.0, 400.0, 300.0, 0.0, 20.0 } }, Rows(r));
        }
    }

    [Fact]
    public void ItemStatementRunsFromTheBalanceBroughtForwardThroughPurchasesAndSales()
    {
        TestSupport.FreshDatabase();
        Sql("insert into stock_track(item_code,item_name)values('R1','Rice')");
        string purchase = "insert into purchases(purchase_id,purchase_date,supplier_name,invoice_no)values(?,?,'Supplier A',?)";
        string bought = "insert into purchase_details(purchase_id,item_name,quantity,unit_cost,net_cost,invoice_no)values(?,'Rice',?,?,?,?)";
        Sql(purchase, 1, D("2024/01/10"), "PI-1");
        Sql(bought, 1, 20, 40, 800, "PI-1");
        Sql(purchase, 2, D("2024/02/10"), "PI-2");
        Sql(bought, 2, 10, 45, 450, "PI-2");
        string sale = "insert into customer_sales(sales_id,customer_name,trans_date,invoice_no)values(?,'Kofi',?,?)";
        string sold = "insert into customer_sales_details(sales_id,item_name,quantity,net_cost,invoice_no)values(?,'Rice',?,?,?)";
        Sql(sale, 1, D("2024/01/20"), "INV-1");
        Sql(sold, 1, 10, 600, "INV-1");
        Sql(sale, 2, D("2024/02/15"), "INV-2");
        Sql(sold, 2, 5, 290, "INV-2");
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            // Before the period 20 were bought at 40 and 10 were sold, which leaves 10 at 40 =
            // 400.
            ReportDocument r = Run(boxes, "item_statement_chx", "2024/02/01", "2024/02/29", "Rice");
            // The opening stock is what is left of the oldest lot; the period's sale is costed
            // from the period's purchase (5 at 45).
            Assert.Equal(new[]
            {
                new object[] { 1, D("2024/02/01"), "Balance B/f ", 10.0, 400.0, 0.0, 0.0 },
                new object[] { 2, D("2024/02/10"), "Purchase from Supplier A", 10.0, 450.0, 0.0, 0.0 },
                new object[] { 3, D("2024/02/15"), "Sales to Kofi", 5.0, 225.0, 290.0, 65.0 },
            }, Rows(r));
            // Net quantity is 10 + 10 - 5 = 15 and net cost is 400 + 450 - 225 = 625. The sale
            // row's last column is 290 - 225 = 65.
            Assert.Equal(15.0, Param(r, "net_quantity"));
            Assert.Equal(625.0, Param(r, "net_cost"));
        }
    }

    [Fact]
    public void StockValueIsQuantityTimesRetailPriceWithZeroQuantitiesOnlyWhenAsked()
    {
        TestSupport.FreshDatabase();
        Sql("insert into stock_track(item_code,item_name,quantity,retail_price)values('R1','Rice',5,60)");
        Sql("insert into stock_track(item_code,item_name,quantity,retail_price)values('O1','Oil',0,30)");
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            // Before Answer is set, the question is answered so that zero quantities are kept.
            // Rice is 5 x 60 = 300 and Oil is 0 x 30 = 0.
            Assert.Equal(new[] { new object[] { "Oil", 0.0, 0.0 }, new object[] { "Rice", 5.0, 300.0 } },
                Rows(Run(boxes, "stock_value_chx", "2024/02/01", "2024/02/29")));
            // Answering No to the question drops the item with no stock.
            boxes.Answer = DialogResult.No;
            Assert.Equal(new[] { new object[] { "Rice", 5.0, 300.0 } }, Rows(Run(boxes, "stock_value_chx", "2024/02/01", "2024/02/29")));
            // Each run asks the same question.
            Assert.Equal(new[] { "Show Zero Quantities?", "Show Zero Quantities?" }, boxes.Texts);
        }
    }

    [Fact]
    public void CustomerBalancesListEveryCustomerByName()
    {
        TestSupport.FreshDatabase();
        Sql("insert into customers(customer_name,account_balance,state)values('Kofi',0,'active')");
        Sql("insert into customers(customer_name,account_balance,state)values('Ama',700,'active')");
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            // A customer with a zero balance is still listed.
            Assert.Equal(new[] { new object[] { "Ama", 700.0 }, new object[] { "Kofi", 0.0 } },
                Rows(Run(boxes, "customer_balances_chx", "2024/02/01", "2024/02/29")));
        }
    }

    [Fact]
    public void TheWindowRefusesNoReportAndAStartDateAfterTheEndDate()
    {
        TestSupport.FreshDatabase();
        using (var boxes = new MessageBoxes(typeof(Form)))
        {
            // With no report chosen, and with the start after the end, the window opens nothing
            // and says why.
            Assert.Null(Run(boxes, null, "2024/02/01", "2024/02/29"));
            Assert.Null(Run(boxes, "cash_alc_dtls", "2024/03/01", "2024/02/29"));
            Assert.Equal(new[] { "Please select a report before proceeding.", "Start Date must be earlier than End Date." }, boxes.Texts);
        }
    }
}
