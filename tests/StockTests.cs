// Stock and items: each job through its form's own controls and handlers, on a fresh database.
using System;
using System.Data;
using System.Windows.Forms;
using salesperson;
using Xunit;

public class StockTests
{
    /// <summary>
    /// Seeds an active item with the given quantity and unit cost. It also sets retail price 5,
    /// wholesale 4, credit wholesale 4.5 and sales quantities of 1, and adds a matching
    /// item_unit_cost row. The item code is the first three letters of the name, so a name needs at
    /// least three characters. This is why barcodes seeded by the tests point at codes such as
    /// 'PAR', 'SOA' and 'AMO'.
    /// </summary>
    static void Item(string name, double qty, double unitCost)
    {
        TestSupport.Execute("insert into stock_track(item_code,item_name,quantity,sales_qty,sales_qty_whls,retail_price,whls_price,whls_price_credit,unit_cost,item_state)" +
            "values(?,?,?,1,1,5,4,4.5,?,'active')", name.Substring(0, 3), name, qty, unitCost);
        TestSupport.Execute("insert into item_unit_cost(item_name,unit_cost)values(?,?)", name, unitCost);
    }

    /// <summary>
    /// Reads an item's current stock quantity from stock_track.
    /// </summary>
    static double Stock(string item)
    {
        return Convert.ToDouble(TestSupport.Scalar("select quantity from stock_track where item_name=?", item));
    }

    static double Num(string sql, params object[] values)
    {
        return Convert.ToDouble(TestSupport.Scalar(sql, values));
    }

    /// <summary>Types a line into a purchase-style grid as a user would, cell by cell.</summary>
    static DataGridViewRow Line(Form f, string item, string qty, string unitCost = null)
    {
        DataGridView g = TestSupport.Get<DataGridView>(f, "pgrid");
        // Each cell is set, then the form's pgrid_CellEndEdit is called for that column, in the
        // order item name, unit cost, quantity. Whatever the form does after each edit therefore
        // runs as it would for a user, such as prefilling the unit cost once the item name is
        // entered.
        int r = g.Rows.Add();
        // Grids name their quantity column either qty_col or quantity_col, and the helper handles
        // both.
        string qtyCol = g.Columns.Contains("qty_col") ? "qty_col" : "quantity_col";
        g.Rows[r].Cells["item_name_col"].Value = item;
        TestSupport.Call(f, "pgrid_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns["item_name_col"].Index, r));
        // A unit cost is typed only when the caller gives one, and always before the quantity.
        if (unitCost != null)
        {
            g.Rows[r].Cells["unit_cost_col"].Value = unitCost;
            TestSupport.Call(f, "pgrid_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns["unit_cost_col"].Index, r));
        }
        g.Rows[r].Cells[qtyCol].Value = qty;
        TestSupport.Call(f, "pgrid_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns[qtyCol].Index, r));
        // Grids with an expiry column get a date one year ahead in day/month/year form. Callers
        // may overwrite it on the returned row.
        if (g.Columns.Contains("expire_col"))
            g.Rows[r].Cells["expire_col"].Value = DateTime.Today.AddYears(1).ToString("dd/MM/yyyy");
        return g.Rows[r];
    }

    [Fact]
    public void AddSalesItemRefusesANameThatExists()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into item_categories(category)values('Drugs')");
        TestSupport.Execute("insert into item_units(unit_name)values('Box')");
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new add_salesItem()))
        {
            TestSupport.Get<TextBox>(f, "item_name_tbx").Text = "PARACETAMOL";
            TestSupport.Get<TextBox>(f, "retail_price_tbx").Text = "5";
            TestSupport.Get<TextBox>(f, "whls_price_tbx").Text = "4";
            TestSupport.Get<TextBox>(f, "whls_price_credit_tbx").Text = "4.5";
            TestSupport.Get<TextBox>(f, "unit_cost_tbx").Text = "3";
            TestSupport.Call(f, "add_item_btn_Click");
            // The second name differs only in case and a trailing space. Its message, the second
            // captured, must say the item exists.
            TestSupport.Get<TextBox>(f, "item_name_tbx").Text = "paracetamol ";
            TestSupport.Call(f, "add_item_btn_Click");
            Assert.Contains("exist", boxes.Texts[1]);
        }
        Assert.Equal(1, Convert.ToInt32(TestSupport.Scalar("select count(*) from stock_track")));
        // The saved row gets item code 1 and no stock, and takes the only category and unit that
        // were seeded.
        Assert.Equal("1|0|Drugs|Box|active", string.Join("|", new dbase().return_query_result("select item_code,quantity,category,unit_name,item_state from stock_track", "|")[0]));
        Assert.Equal(3.0, Num("select unit_cost from item_unit_cost where item_name='PARACETAMOL'"));
    }

    [Fact]
    public void EditSalesItemChangesItsCodeAndSalesQuantity()
    {
        TestSupport.FreshDatabase();
        Item("PARACETAMOL", 0, 3);
        TestSupport.Execute("insert into item_categories(category)values('Drugs')");
        TestSupport.Execute("insert into item_units(unit_name)values('Box')");
        TestSupport.Execute("update stock_track set category='Drugs',unit_name='Box'");
        TestSupport.Execute("insert into barcodes(bcode,item_code)values('6001','PAR')");
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new edit_sales_item()))
        {
            TestSupport.Get<ComboBox>(f, "item_name_comb").SelectedItem = "PARACETAMOL";
            // The code changes from PAR to P100, and barcode 6001, which pointed at PAR, must
            // follow it, as the last check shows.
            TestSupport.Get<TextBox>(f, "item_code_tbx").Text = "P100";
            TestSupport.Get<TextBox>(f, "sales_qty_tbx").Text = "10";
            TestSupport.Call(f, "save_btn_Click");
            Assert.Equal("Sales Item successfully updated.", boxes.All);
        }
        Assert.Equal(10.0, Num("select sales_qty from stock_track where item_code='P100'"));
        Assert.Equal("P100", TestSupport.Scalar("select item_code from barcodes where bcode='6001'"));
    }

    [Fact]
    public void ChangedPricesReachTheSellForm()
    {
        TestSupport.FreshDatabase();
        Item("PARACETAMOL", 10, 3);
        using (var boxes = new MessageBoxes())
        {
            using (var f = TestSupport.Open(new edit_unit_price()))
            {
                TestSupport.Get<ComboBox>(f, "item_name_comb").SelectedItem = "PARACETAMOL";
                Assert.Equal("5", TestSupport.Get<TextBox>(f, "retail_price_tbx").Text);
                // The price boxes come prefilled from stock_track, with retail 5 from the seeding
                // helper. New cash and credit prices are typed over them. Afterwards the sell
                // form's dataset prices PARACETAMOL at 6 for Cash and 5.5 for Credit.
                TestSupport.Get<TextBox>(f, "retail_price_tbx").Text = "6";
                TestSupport.Get<TextBox>(f, "whls_price_credit_tbx").Text = "5.5";
                TestSupport.Call(f, "save_btn_Click");
            }
            using (var sell = TestSupport.Open(new sell_by_name_frm()))
            {
                DataSet dset = TestSupport.Get<DataSet>(sell, "dset");
                Assert.Equal(6.0, sell_by_name_frm.get_price("PARACETAMOL", "Cash", dset));
                Assert.Equal(5.5, sell_by_name_frm.get_price("PARACETAMOL", "Credit", dset));
            }
        }
    }

    [Fact]
    public void UnitCostSetIsPrefilledByAPurchase()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into stock_track(item_code,item_name,quantity,sales_qty,item_state)values('1','RICE',0,1,'active')");
        using (var boxes = new MessageBoxes())
        {
            using (var f = TestSupport.Open(new set_item_unit_cost_frm()))
            {
                TestSupport.Get<ComboBox>(f, "item_name_comb").SelectedItem = "RICE";
                TestSupport.Get<TextBox>(f, "unit_cost_tbx").Text = "40";
                TestSupport.Call(f, "save_btn_Click");
                // Saving a second cost for the same item replaces the first, so only one
                // item_unit_cost row remains.
                TestSupport.Get<TextBox>(f, "unit_cost_tbx").Text = "42.5";
                TestSupport.Call(f, "save_btn_Click");
            }
            Assert.Equal(1, Convert.ToInt32(TestSupport.Scalar("select count(*) from item_unit_cost")));
            // The purchase form is built and its Load handler called without showing the form.
            // Typing RICE into a line must then prefill the latest cost, 42.5.
            using (var p = new purchase())
            {
                TestSupport.Call(p, "purchase_Load");
                Assert.Equal("42.5", Line(p, "RICE", "2").Cells["unit_cost_col"].Value.ToString());
            }
        }
    }

    [Fact]
    public void StartingQuantitiesArePostedAsOneOpeningPurchase()
    {
        TestSupport.FreshDatabase();
        Item("PARACETAMOL", 0, 3.25);
        Item("AMOXIL", 0, 2);
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new set_quantities()))
        {
            Line(f, "PARACETAMOL", "50");
            // The AMOXIL line has quantity 0 and so adds neither stock nor cost to the opening
            // purchase.
            Line(f, "AMOXIL", "0");
            TestSupport.Call(f, "save_btn_Click");
            Assert.Equal("Starting Quantities successfully set.", boxes.All);
            // After the save, the grid is expected to be reset to a single row.
            Assert.Equal(1, TestSupport.Get<DataGridView>(f, "pgrid").Rows.Count);
        }
        Assert.Equal(50.0, Stock("PARACETAMOL"));
        Assert.Equal(0.0, Stock("AMOXIL"));
        // The opening purchase costs 50 × 3.25 = 162.5. It is filed under invoice B/F-B00001 with
        // payment type None, opens batch B00001 and moves the 'start quantities' counter to 1.
        Assert.Equal(162.5, Num("select grand_cost from purchases where invoice_no='B/F-B00001' and payment_type='None'"));
        Assert.Equal("B00001", TestSupport.Scalar("select group_id from stock_group_id"));
        Assert.Equal(1.0, Num("select last_id from codes where code_id='start quantities'"));
    }

    [Fact]
    public void DroppedItemIsRenewed()
    {
        TestSupport.FreshDatabase();
        Item("SOAP", 4, 1);
        using (var boxes = new MessageBoxes())
        {
            using (var f = TestSupport.Open(new drop_sales_item()))
            {
                // Both forms look the item up by its typed name. Dropping sets item_state to
                // inactive, and renewing sets it back to active.
                TestSupport.Get<ComboBox>(f, "value_comb").Text = "SOAP";
                TestSupport.Call(f, "ok_btn_Click");
            }
            Assert.Equal("inactive", TestSupport.Scalar("select item_state from stock_track"));
            using (var f = TestSupport.Open(new renew_sales_item()))
            {
                TestSupport.Get<ComboBox>(f, "value_comb").Text = "SOAP";
                TestSupport.Call(f, "ok_btn_Click");
            }
            Assert.Equal("active", TestSupport.Scalar("select item_state from stock_track"));
        }
    }

    [Fact]
    public void DeleteSalesItemRemovesItsCostAndBarcodes()
    {
        TestSupport.FreshDatabase();
        Item("SOAP", 0, 1);
        Item("SUGAR", 0, 1);
        // Barcode 6002 points at SOAP's derived code SOA. Deleting SOAP must remove the barcode
        // along with SOAP's stock and cost rows, and leave SUGAR alone.
        TestSupport.Execute("insert into barcodes(bcode,item_code)values('6002','SOA')");
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new delete_sales_item()))
        {
            TestSupport.Get<ComboBox>(f, "value_comb").Text = "SOAP";
            TestSupport.Call(f, "ok_btn_Click");
            Assert.Equal("Sales Item successfully deleted.", boxes.All);
        }
        Assert.Equal("SUGAR", TestSupport.Scalar("select item_name from stock_track"));
        Assert.Equal("SUGAR", TestSupport.Scalar("select item_name from item_unit_cost"));
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from barcodes")));
    }

    [Fact]
    public void CategoriesAndUnitsAreAddedRenamedAndDeleted()
    {
        TestSupport.FreshDatabase();
        Item("RICE", 0, 40);
        using (var boxes = new MessageBoxes())
        {
            using (var f = TestSupport.Open(new add_category_frm()))
            {
                TestSupport.Get<TextBox>(f, "name_tbx").Text = "Food";
                TestSupport.Call(f, "add_btn_Click");
            }
            // The item is moved into the new category so that the rename can be seen reaching
            // stock_track as well.
            TestSupport.Execute("update stock_track set category='Food'");
            using (var f = TestSupport.Open(new edit_category()))
            {
                TestSupport.Get<ComboBox>(f, "category_comb").Text = "Food";
                TestSupport.Get<TextBox>(f, "new_category_tbx").Text = "Groceries";
                TestSupport.Call(f, "save_btn_Click");
            }
            Assert.Equal("Groceries", TestSupport.Scalar("select category from item_categories"));
            Assert.Equal("Groceries", TestSupport.Scalar("select category from stock_track"));
            using (var f = TestSupport.Open(new one_item_admin_frm("item_categories", "category", "delete")))
            {
                TestSupport.Get<ComboBox>(f, "value_comb").Text = "Groceries";
                TestSupport.Call(f, "ok_btn_Click");
            }
            using (var f = TestSupport.Open(new add_unit_name_frm()))
            {
                TestSupport.Get<TextBox>(f, "name_tbx").Text = "Bag";
                TestSupport.Call(f, "add_btn_Click");
            }
            Assert.Equal("Bag", TestSupport.Scalar("select unit_name from item_units"));
            using (var f = TestSupport.Open(new one_item_admin_frm("item_units", "unit_name", "delete")))
            {
                TestSupport.Get<ComboBox>(f, "value_comb").Text = "Bag";
                TestSupport.Call(f, "ok_btn_Click");
            }
            // Five actions succeed here: add category, rename, delete category, add unit and
            // delete unit.
            Assert.Equal(5, boxes.Texts.FindAll(t => t.Contains("successfully")).Count);
        }
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from item_categories")));
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from item_units")));
    }

    [Fact]
    public void StartupPromptReportsItemsBelowThePromptQuantityAndAboutToExpire()
    {
        TestSupport.FreshDatabase();
        Item("SOAP", 4, 1);
        Item("AMOXIL", 30, 2);
        TestSupport.Execute("insert into stock_group_id(item_name,group_id,expire_date,invoice_no)values('AMOXIL','B00001',?,'INV1')", DateTime.Today.AddDays(5));
        // The prompt publishes its findings as static flags set during construction. With no
        // prompt quantity or expiry window saved yet, no flag is raised. This holds even for
        // SOAP's 4 units and AMOXIL's batch that expires in 5 days.
        new startup_prompt();
        Assert.False(startup_prompt.expired_items || startup_prompt.about_expiring || startup_prompt.blw_minimum);
        using (var boxes = new MessageBoxes())
        {
            using (var f = TestSupport.Open(new set_prompt_qty()))
            {
                TestSupport.Get<TextBox>(f, "value_tbx").Text = "5";
                TestSupport.Call(f, "save_btn_Click");
            }
            using (var f = TestSupport.Open(new minimum_expire_days()))
            {
                TestSupport.Get<TextBox>(f, "value_tbx").Text = "7";
                TestSupport.Call(f, "save_btn_Click");
            }
        }
        // With a prompt quantity of 5 and a window of 7 days, SOAP's 4 units fall under the limit
        // while AMOXIL's 30 do not. The batch due in 5 days counts as about to expire, and nothing
        // has expired yet.
        using (var p = new startup_prompt())
        {
            Assert.True(startup_prompt.blw_minimum);
            Assert.True(startup_prompt.about_expiring);
            Assert.False(startup_prompt.expired_items);
            Assert.Equal("SOAP", TestSupport.Get<DataGridView>(p, "below_min_grid").Rows[0].Cells[0].Value);
        }
    }

    [Fact]
    public void ClearingAnExpiredBatchLowersStock()
    {
        TestSupport.FreshDatabase();
        Item("AMOXIL", 30, 2);
        // The grid's batch quantity of 20 matches this purchase line, which shares invoice INV1
        // with the batch that expired three days ago. The other 10 of the 30 in stock are not in
        // any batch.
        TestSupport.Execute("insert into purchase_details(item_name,quantity,unit_cost,invoice_no)values('AMOXIL',20,2,'INV1')");
        TestSupport.Execute("insert into stock_group_id(item_name,group_id,expire_date,invoice_no)values('AMOXIL','B00001',?,'INV1')", DateTime.Today.AddDays(-3));
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new clear_expired_drugs_frm()))
        {
            DataGridView g = TestSupport.Get<DataGridView>(f, "expired_grid");
            Assert.Equal("20", g.Rows[0].Cells["batch_qty_col"].Value.ToString());
            g.Rows[0].Cells["clear_col"].Value = true;
            // Ticking and clearing the batch removes its 20 units: stock 30 − 20 = 10, the
            // purchase line drops to 0 and the grid empties. A new prompt then finds nothing
            // expired.
            TestSupport.Call(f, "clear_btn_Click");
            Assert.Equal(0, g.Rows.Count);
        }
        Assert.Equal(10.0, Stock("AMOXIL"));
        Assert.Equal(0.0, Num("select quantity from purchase_details"));
        new startup_prompt();
        Assert.False(startup_prompt.expired_items);
    }

    [Fact]
    public void BranchTransferMovesStockAndChargesTheBranch()
    {
        TestSupport.FreshDatabase();
        Item("SUGAR", 100, 1.5);
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new branch_transfer_frm()))
        {
            // The form's add-branch handler brings up an add_branch_frm. This timer checks every
            // 50 ms for that form, enters KUMASI, submits it and closes it. The assertion right
            // after the call relies on all this having happened before the handler returns.
            Timer addBranch = new Timer { Interval = 50 };
            addBranch.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o is add_branch_frm && o.Visible)
                    {
                        addBranch.Stop();
                        TestSupport.Get<TextBox>(o, "branch_name_tbx").Text = "KUMASI";
                        TestSupport.Call(o, "add_branch_btn_Click");
                        o.Close();
                        return;
                    }
            };
            addBranch.Start();
            TestSupport.Call(f, "add_branch_btn_Click");
            Assert.Equal("KUMASI", TestSupport.Get<ComboBox>(f, "branch_name").Text);
            for (int i = 0; i < 2; i++)
            {
                Line(f, "SUGAR", "10");
                // Each pass transfers one line of 10 and saves it as a separate transfer.
                TestSupport.Call(f, "save_btn_Click");
            }
        }
        // Two transfers of 10 at unit cost 1.5 give stock 100 → 80 and branch stock 20. The
        // branch, held as a customer, is charged 2 × 15 = 30, with one DR entry per transfer.
        Assert.Equal(80.0, Stock("SUGAR"));
        Assert.Equal(20.0, Num("select quantity from branch_stock where branch_name='KUMASI' and item_name='SUGAR'"));
        Assert.Equal(30.0, Num("select sum(debt_balance) from credit_info where customer_name='KUMASI'"));
        Assert.Equal(2, Convert.ToInt32(TestSupport.Scalar("select count(*) from customers_book where customer_name='KUMASI' and CR_or_DR='DR'")));
    }

    [Fact]
    public void ReturnOutwardsLowersStockAndTheCreditor()
    {
        TestSupport.FreshDatabase();
        Item("AMOXIL", 30, 2);
        TestSupport.Execute("insert into creditors(creditor_name,creditor_type,account_balance)values('ACME','supplier',40)");
        TestSupport.Execute("insert into purchases(purchase_id,supplier_name,payment_type,grand_cost,invoice_no)values(1,'ACME','Credit',40,'INV1')");
        TestSupport.Execute("insert into purchase_details(purchase_id,item_name,unit_cost,quantity,invoice_no)values(1,'AMOXIL',2,20,'INV1')");
        TestSupport.Execute("insert into creditors_invoice(invoice_no,creditor_name,amount,balance,cleared)values('INV1','ACME',40,40,0)");
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new purchases_return()))
        {
            TestSupport.Get<ComboBox>(f, "invoice_no_comb").SelectedItem = "INV1";
            DataGridView g = TestSupport.Get<DataGridView>(f, "rgrid");
            // 21 is more than the 20 bought on INV1, so it is refused. 5 is then returned at unit
            // cost 2: stock 30 → 25, creditor and invoice balance 40 − 10 = 30, a CR return of 10,
            // and the grid shows 15 still purchased.
            g.Rows[0].Cells["return_qty_col"].Value = "21";
            TestSupport.Call(f, "save_btn_Click");
            Assert.Contains("cannot exceed", boxes.Texts[0]);
            g.Rows[0].Cells["return_qty_col"].Value = "5";
            TestSupport.Call(f, "save_btn_Click");
            Assert.Equal("Goods successfully returned to supplier.", boxes.Texts[1]);
            Assert.Equal("15", g.Rows[0].Cells["purchased_col"].Value.ToString());
        }
        Assert.Equal(25.0, Stock("AMOXIL"));
        Assert.Equal(30.0, Num("select account_balance from creditors"));
        Assert.Equal(30.0, Num("select balance from creditors_invoice"));
        Assert.Equal(10.0, Num("select grand_returns from purchase_returns where cr_or_dr='CR'"));
    }

    [Fact]
    public void ReturnInwardsRaisesStockAndLowersTheCustomerOrCash()
    {
        TestSupport.FreshDatabase();
        Item("SOAP", 10, 1);
        TestSupport.Execute("insert into customers(customer_name,account_balance)values('ABA',15)");
        TestSupport.Execute("insert into customer_sales(customer_name,payment_type,grand_cost,invoice_no)values('ABA','Credit',15,'S1')");
        TestSupport.Execute("insert into customer_sales_details(item_name,quantity,price,net_cost,invoice_no)values('SOAP',5,3,15,'S1')");
        TestSupport.Execute("insert into credit_info(customer_name,invoice_no,initial_credit,debt_balance)values('ABA','S1',15,15)");
        TestSupport.Execute("insert into customer_sales(customer_name,payment_type,grand_cost,invoice_no)values('CASH','Cash',6,'S2')");
        TestSupport.Execute("insert into customer_sales_details(item_name,quantity,price,net_cost,invoice_no)values('SOAP',2,3,6,'S2')");
        TestSupport.Execute("update cash_balance set balance=6");
        using (var boxes = new MessageBoxes())
        using (var f = TestSupport.Open(new sales_to_customer_returns()))
        {
            ComboBox invoice = TestSupport.Get<ComboBox>(f, "invoice_no_comb");
            DataGridView g = TestSupport.Get<DataGridView>(f, "rgrid");
            foreach (string qty in new[] { "2", "1" })
            {
                // Credit invoice S1 (5 units of soap at 3) takes back 2, then 1, and cash invoice
                // S2 takes back 1. Stock goes 10 + 4 = 14. ABA's account and S1's debt fall 15 − 9
                // = 6, S1's sold quantity drops 5 − 3 = 2 with 3 recorded as returned, and today's
                // cash falls 6 − 3 = 3.
                invoice.SelectedItem = "S1";
                g.Rows[0].Cells["return_qty_col"].Value = qty;
                TestSupport.Call(f, "save_btn_Click");
            }
            invoice.SelectedItem = "S2";
            g.Rows[0].Cells["return_qty_col"].Value = "1";
            TestSupport.Call(f, "save_btn_Click");
            Assert.Equal(3, boxes.Texts.FindAll(t => t == "Goods successfully taken back from customer.").Count);
        }
        Assert.Equal(14.0, Stock("SOAP"));
        Assert.Equal(6.0, Num("select account_balance from customers where customer_name='ABA'"));
        Assert.Equal(6.0, Num("select debt_balance from credit_info where invoice_no='S1'"));
        Assert.Equal(2.0, Num("select quantity from customer_sales_details where invoice_no='S1'"));
        Assert.Equal(3.0, Num("select qty_returned from customer_sales_returns_details where invoice_no='S1'"));
        Assert.Equal(3.0, Num("select balance from cash_balance where bal_date=?", DateTime.Today));
    }

    [Fact]
    public void PurchaseOnCreditRaisesStockAndTheCreditorAndReadsTheExpiryDayFirst()
    {
        TestSupport.FreshDatabase();
        Item("PARACETAMOL", 0, 3.25);
        TestSupport.Execute("insert into creditors(creditor_name,creditor_type,account_balance)values('ACME','supplier',0)");
        // The invariant culture reads dates month first, yet "13/12/2029" must be stored as 13
        // December 2029, so the form has to read the expiry day first. The previous culture is
        // restored in finally so that later tests run under it.
        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        try
        {
            using (var boxes = new MessageBoxes())
            using (var p = new purchase())
            {
                TestSupport.Call(p, "purchase_Load");
                TestSupport.Get<ComboBox>(p, "supplier_name").Text = "ACME";
                TestSupport.Get<TextBox>(p, "invoice_no").Text = "A1";
                Line(p, "PARACETAMOL", "10").Cells["expire_col"].Value = "13/12/2029";
                TestSupport.Call(p, "button1_Click");
                Assert.Equal("Purchases successfully recorded.", boxes.All);
            }
        }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        Assert.Equal(new DateTime(2029, 12, 13), TestSupport.Scalar("select expire_date from purchase_details where invoice_no='A1'"));
        Assert.Equal(new DateTime(2029, 12, 13), TestSupport.Scalar("select expire_date from stock_group_id where invoice_no='A1'"));
        Assert.Equal(10.0, Stock("PARACETAMOL"));
        // Ten units at the item's cost of 3.25 make 32.5 owed to ACME, on both the creditor and
        // invoice A1.
        Assert.Equal(32.5, Num("select account_balance from creditors"));
        Assert.Equal(32.5, Num("select balance from creditors_invoice where invoice_no='A1'"));
        Assert.Equal("B00001", TestSupport.Scalar("select group_id from stock_group_id where invoice_no='A1'"));
    }

    [Fact]
    public void ReconcileStockKeepsBranchTransfersAndBranchSalesOut()
    {
        TestSupport.FreshDatabase();
        Item("PARACETAMOL", 99, 3);
        TestSupport.Execute("insert into purchase_details(purchase_id,item_name,quantity)values(1,'PARACETAMOL',11)");
        TestSupport.Execute("insert into customer_sales_details(item_name,quantity,invoice_no)values('PARACETAMOL',1,'S1')");
        TestSupport.Execute("insert into branch_transfer(transfer_id,branch_name,item_name,quantity)values('T1','KUMASI','PARACETAMOL',4)");
        TestSupport.Execute("insert into customer_sales_details_branch(invoice_no,item_name,quantity)values('B1','PARACETAMOL',2)");
        using (var boxes = new MessageBoxes())
        {
            // The expected 4 is 11 purchased less 1 sold, 4 sent to the branch and 2 sold by the
            // branch. The stored 99 plays no part in the result.
            new dbase().UpdateQuantities();
            Assert.Equal("Stock quantities successfully reconciled.", boxes.All);
        }
        Assert.Equal(4.0, Stock("PARACETAMOL"));
    }

    [Fact]
    public void BarcodePurchasePostsTheScannedValue()
    {
        TestSupport.FreshDatabase();
        Item("AMOXIL", 0, 2);
        TestSupport.Execute("insert into creditors(creditor_name,creditor_type,account_balance)values('ACME','supplier',0)");
        TestSupport.Execute("insert into barcodes(bcode,item_code)values('6001','AMO')");
        using (var boxes = new MessageBoxes())
        using (var p = new purchase_barcode_frm())
        {
            TestSupport.Call(p, "purchase_Load");
            TestSupport.Get<ComboBox>(p, "supplier_name").Text = "ACME";
            TestSupport.Get<TextBox>(p, "invoice_no").Text = "A2";
            // Scanned barcode 6001 resolves through code AMO to AMOXIL. Four units at 2.5 leave
            // ACME owed 10.
            TestSupport.Get<TextBox>(p, "barcode_tbx").Text = "6001";
            TestSupport.Get<TextBox>(p, "qty_tbx").Text = "4";
            TestSupport.Get<TextBox>(p, "unit_cost_tbx").Text = "2.5";
            TestSupport.Call(p, "add_item_btn_Click");
            TestSupport.Call(p, "button1_Click");
            Assert.Equal("Purchases successfully recorded.", boxes.All);
        }
        Assert.Equal(4.0, Stock("AMOXIL"));
        Assert.Equal(10.0, Num("select account_balance from creditors"));
    }

    [Fact]
    public void FixedUnitCostPurchaseTakesTheItemsCost()
    {
        TestSupport.FreshDatabase();
        Item("AMOXIL", 0, 2);
        TestSupport.Execute("insert into creditors(creditor_name,creditor_type,account_balance)values('ACME','supplier',0)");
        using (var boxes = new MessageBoxes())
        using (var p = new purchase_fixed_unit_cost())
        {
            TestSupport.Call(p, "purchase_Load");
            TestSupport.Get<ComboBox>(p, "supplier_name").Text = "ACME";
            TestSupport.Get<TextBox>(p, "invoice_no").Text = "A3";
            // The typed unit cost of 9 is not used. The line records the item's own cost of 2, and
            // the creditor is owed 6 × 2 = 12.
            Line(p, "AMOXIL", "6", "9");
            TestSupport.Call(p, "button1_Click");
            Assert.Equal("Purchases successfully recorded.", boxes.All);
        }
        Assert.Equal(6.0, Stock("AMOXIL"));
        Assert.Equal(2.0, Num("select unit_cost from purchase_details where invoice_no='A3'"));
        Assert.Equal(12.0, Num("select account_balance from creditors"));
    }

    [Fact]
    public void ReceivingFromABranchAddsStockAndLowersTheBranchStock()
    {
        TestSupport.FreshDatabase();
        Item("AMOXIL", 0, 2);
        // The branch exists both as a branch and as a customer, and holds 5 units of AMOXIL.
        TestSupport.Execute("insert into branches(branch_name)values('KUMASI')");
        TestSupport.Execute("insert into customers(customer_name,state,account_balance)values('KUMASI','branch',0)");
        TestSupport.Execute("insert into branch_stock(branch_name,item_name,quantity)values('KUMASI','AMOXIL',5)");
        using (var boxes = new MessageBoxes())
        using (var p = new receive_stock_from_branch_frm())
        {
            TestSupport.Call(p, "purchase_Load");
            TestSupport.Get<TextBox>(p, "invoice_no").Text = "R1";
            // Receiving 3 units raises stock to 3 and lowers branch stock 5 → 2. It also credits
            // the branch customer 3 × 2 = 6 and stamps reference RBStock000001 on the purchase.
            Line(p, "AMOXIL", "3");
            TestSupport.Call(p, "button1_Click");
            Assert.Equal("Stock successfully received from branch.", boxes.All);
        }
        Assert.Equal(3.0, Stock("AMOXIL"));
        Assert.Equal(2.0, Num("select quantity from branch_stock"));
        Assert.Equal(6.0, Num("select amount from customers_book where customer_name='KUMASI' and CR_or_DR='CR'"));
        Assert.Equal("RBStock000001", TestSupport.Scalar("select reference_no from purchases where invoice_no='R1'"));
    }
}
