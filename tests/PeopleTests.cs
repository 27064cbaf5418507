// People, users and settings: each job through its form's own controls on a fresh database.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using salesperson;
using Xunit;
using static TestSupport;

public class PeopleTests
{
    /// <summary>
    /// Finds the control by name and sets its Text, so each test types into the form's own field
    /// instead of calling its logic.
    /// </summary>
    static void Set(Form f, string control, string text) { Get<Control>(f, control).Text = text; }

    /// <summary>
    /// Convert.ToInt32 accepts whatever numeric type the query returns, so a count can be compared
    /// with an int literal.
    /// </summary>
    static int Count(string sql, params object[] values) { return Convert.ToInt32(Scalar(sql, values)); }

    /// <summary>
    /// Copies the combo's items into an array so Assert.Equal and Assert.Contains compare the
    /// listed values.
    /// </summary>
    static object[] Items(ComboBox c) { return c.Items.Cast<object>().ToArray(); }

    [Fact]
    public void CustomerOpeningBalanceGoesIntoTheBooks()
    {
        FreshDatabase();
        using (var boxes = new MessageBoxes())
        using (var f = Open(new add_customer()))
        {
            Set(f, "customer_name_tbx", "Ama Boateng");
            Set(f, "mobile_tbx", "0244000111");
            Set(f, "opening_balance_tbx", "250");
            Call(f, "add_btn_Click");
            // The same name again, in other letters, is refused.
            Set(f, "customer_name_tbx", "ama boateng ");
            // The second name also ends with a space, and the refusal in the messages below shows
            // that a trailing space does not make a name new either.
            Call(f, "add_btn_Click");
            Assert.Equal(new[] { "Customer successfully added.", "Customer Name provided exist in the system; provide different name to proceed." }, boxes.Texts);
        }
        // An opening balance of 250 lands in three places: the account balance, a DR line in
        // customers_book and an open debt of 250 in credit_info.
        Assert.Equal(250.0, Convert.ToDouble(Scalar("select account_balance from customers where customer_name='Ama Boateng' and state='active'")));
        Assert.Equal(1, Count("select count(*) from customers_book where customer_name='Ama Boateng' and CR_or_DR='DR' and amount=250"));
        Assert.Equal(250.0, Convert.ToDouble(Scalar("select debt_balance from credit_info where customer_name='Ama Boateng'")));
        using (new MessageBoxes())
        {
            // The new active customer appears in the selling form's customer list.
            using (var sell = Open(new sell_item_frm()))
                Assert.Contains("Ama Boateng", Items(Get<ComboBox>(sell, "customer_name")));
            using (var pay = Open(new cr_sale_pymt_frm()))
            {
                var customer = Get<ComboBox>(pay, "customer_tbx");
                // This combo is bound to rows, so its items are DataRowView and the name is read
                // from the customer_name column.
                Assert.Contains("Ama Boateng", customer.Items.Cast<System.Data.DataRowView>().Select(r => r["customer_name"]));
                // The selection is cleared before the name is typed, and the balance box then
                // reads "250", with no decimals.
                customer.SelectedIndex = -1;
                customer.Text = "Ama Boateng";
                Assert.Equal("250", Get<TextBox>(pay, "current_bal").Text);
            }
        }
    }

    [Fact]
    public void EditCustomerChangesContactsAndState()
    {
        FreshDatabase();
        // The customer is inserted straight into the table, so the edit form has to read it from
        // the database.
        Execute("insert into customers(customer_name,account_balance,mobile_no,state)values('Kofi Mensah',0,'020','active')");
        using (var boxes = new MessageBoxes())
        using (var f = Open(new edit_customer()))
        {
            Get<ComboBox>(f, "customer_name_cmb").SelectedItem = "Kofi Mensah";
            // Choosing the name loads the stored mobile number into the box before it is changed.
            Assert.Equal("020", Get<TextBox>(f, "mobile_tbx").Text);
            Set(f, "mobile_tbx", "0277000222");
            Get<ComboBox>(f, "state_cmb").SelectedItem = "inactive";
            Call(f, "save_btn_Click");
            Assert.Equal("Customer details successfully updated.", boxes.All);
        }
        // Both the new number and the inactive state sit on the one row.
        Assert.Equal(1, Count("select count(*) from customers where customer_name='Kofi Mensah' and mobile_no='0277000222' and state='inactive'"));
    }

    [Fact]
    public void SupplierOpeningBalanceBecomesAnInvoiceToPay()
    {
        FreshDatabase();
        using (var boxes = new MessageBoxes())
        using (var f = Open(new add_creditor()))
        {
            Set(f, "creditor_name_tbx", "Tema Wholesale");
            // No creditor type is chosen, yet the row checked below is stored as a supplier.
            Set(f, "opening_balance_tbx", "1200.50");
            Call(f, "add_btn_Click");
            Assert.Equal("Creditor successfully added.", boxes.All);
        }
        // The opening balance of 1200.50 becomes the account balance, a CR line in creditors_book
        // and an uncleared invoice with that balance.
        Assert.Equal(1, Count("select count(*) from creditors where creditor_name='Tema Wholesale' and creditor_type='supplier' and account_balance=1200.5"));
        Assert.Equal(1, Count("select count(*) from creditors_book where creditor_name='Tema Wholesale' and CR_or_DR='CR' and amount=1200.5"));
        Assert.Equal(1, Count("select count(*) from creditors_invoice where creditor_name='Tema Wholesale' and cleared=0 and balance=1200.5"));
        using (var boxes = new MessageBoxes())
        {
            using (var buy = new purchase())
            {
                // The purchase form is never shown; its Load handler is called directly to fill
                // the supplier list.
                Call(buy, "purchase_Load");
                Assert.Contains("Tema Wholesale", Items(Get<ComboBox>(buy, "supplier_name")));
            }
            using (var pay = Open(new payment_to_creditors()))
            {
                // Only this creditor is listed, so the payment form offers no other.
                Assert.Equal(new object[] { "Tema Wholesale" }, Items(Get<ComboBox>(pay, "creditor_name")));
                var grid = Get<DataGridView>(pay, "invoice_grid");
                grid.Rows.Add();
                // "BF-" plus the creditor name is the invoice number the opening balance was
                // stored under, as the last query in this test confirms.
                grid.Rows[0].Cells[0].Value = "BF-Tema Wholesale";
                // Calls the grid's end-edit handler as if the cell had just been typed into, so
                // the form takes up that invoice.
                Call(pay, "invoice_grid_CellEndEdit", grid, new DataGridViewCellEventArgs(0, 0));
                Get<ComboBox>(pay, "payment_mode").Text = "Cash";
                Get<TextBox>(pay, "reference_no").Text = "PV-0001";
                // The full 1200.50 is paid, so both the account balance and the invoice balance
                // fall to zero.
                Get<TextBox>(pay, "amount").Text = "1200.50";
                Call(pay, "button1_Click");
            }
            Assert.Equal("Payment to creditor successfully recorded.", boxes.All);
        }
        Assert.Equal(0.0, Convert.ToDouble(Scalar("select account_balance from creditors where creditor_name='Tema Wholesale'")));
        // Count here returns the cleared column of the one matching row, so 1 means the invoice
        // with balance 0 is marked cleared.
        Assert.Equal(1, Count("select cleared from creditors_invoice where invoice_no='BF-Tema Wholesale' and balance=0"));
    }

    [Fact]
    public void EditCreditorChangesItsType()
    {
        FreshDatabase();
        Execute("insert into creditors(creditor_name,creditor_type,account_balance)values('ECG','other',0)");
        using (var boxes = new MessageBoxes())
        using (var f = Open(new edit_creditor()))
        {
            Get<ComboBox>(f, "creditor_name_cmb").SelectedItem = "ECG";
            // Selecting the creditor loads its stored type into the type combo.
            Assert.Equal("other", Get<ComboBox>(f, "creditor_type_cmb").Text);
            Get<ComboBox>(f, "creditor_type_cmb").SelectedItem = "supplier";
            Call(f, "save_btn_Click");
            Assert.Equal("Creditor details successfully updated.", boxes.All);
        }
        Assert.Equal("supplier", Scalar("select creditor_type from creditors where creditor_name='ECG'"));
    }

    [Fact]
    public void AddAndEditSalesAgent()
    {
        FreshDatabase();
        using (var boxes = new MessageBoxes())
        {
            using (var f = Open(new add_sales_agent()))
            {
                Set(f, "name_tbx", "Yaw Asante");
                Call(f, "add_btn_Click");
            }
            using (var f = Open(new edit_sales_agent()))
            {
                Get<ComboBox>(f, "agent_name_cmb").SelectedItem = "Yaw Asante";
                // A newly added agent is loaded as active.
                Assert.Equal("active", Get<ComboBox>(f, "state_cmb").Text);
                Get<ComboBox>(f, "state_cmb").SelectedItem = "inactive";
                Call(f, "save_btn_Click");
            }
            Assert.Equal(new[] { "Agent Name successfully added.", "Sales Agent successfully updated." }, boxes.Texts);
        }
        Assert.Equal("inactive", Scalar("select state from sales_agents where agent_name='Yaw Asante'"));
    }

    [Fact]
    public void NewLoginTypeGetsAUserAndRights()
    {
        FreshDatabase();
        using (var boxes = new MessageBoxes())
        {
            using (var f = Open(new add_login_type_frm()))
            {
                Set(f, "name_tbx", "Cashier");
                Call(f, "add_btn_Click");
                // The seeded supervisor type is taken in any letters.
                Set(f, "name_tbx", "SUPERVISOR");
                Call(f, "add_btn_Click");
            }
            using (var f = Open(new add_system_user_frm()))
            {
                Set(f, "full_name_tbx", "Esi Owusu");
                Set(f, "password_tbx", "pass12");
                Set(f, "confirm_password_tbx", "pass12");
                // The new login type is offered on the user form straight away.
                Get<ComboBox>(f, "login_type_cmb").SelectedItem = "Cashier";
                Call(f, "add_btn_Click");
            }
            using (var f = Open(new assign_user_rights_frm()))
            {
                Get<ComboBox>(f, "login_types_cmb").SelectedItem = "Cashier";
                DataGridView forms = Get<DataGridView>(f, "form_right_grid");
                // Ticks only the first and third form rights; the second row stays clear.
                forms.Rows[0].Cells[1].Value = true;
                forms.Rows[2].Cells[1].Value = true;
                Call(f, "button1_Click");
            }
            Assert.Equal(new[] { "Login Type successfully added.", "Login Type provided exist in the system; provide different name to proceed.",
                "System User successfully added.", "Rights successfully assigned to Login Type." }, boxes.Texts);
        }
        // The row comes back as one comma-joined string and is split, which works because none of
        // these values holds a comma. The password is stored as encrypt of the input, not as
        // typed.
        Assert.Equal(new[] { "Esi Owusu", allutilities.encryption.encrypt("pass12"), "Cashier", "active" },
            new dbase().return_query_result("select sp_fullname,sp_password,lg_type_name,state from sales_logger where lg_type_name='Cashier'")[0].ToString().Split(','));
        // Two rows of type 'f', one for each ticked form right.
        Assert.Equal(2, Count("select count(*) from login_rights where lg_type_name='Cashier' and code_type='f'"));
        // Opened again, the form ticks the stored rights.
        using (var f = Open(new assign_user_rights_frm()))
        {
            Get<ComboBox>(f, "login_types_cmb").SelectedItem = "Cashier";
            DataGridView forms = Get<DataGridView>(f, "form_right_grid");
            // Stored rights come back as 1 and 0 values, so they are compared through
            // Convert.ToInt32 and not as bools.
            Assert.Equal(1, Convert.ToInt32(forms.Rows[0].Cells[1].Value));
            Assert.Equal(0, Convert.ToInt32(forms.Rows[1].Cells[1].Value));
            Assert.Equal(1, Convert.ToInt32(forms.Rows[2].Cells[1].Value));
        }
    }

    [Fact]
    public void ChangePasswordNeedsTheOldOne()
    {
        FreshDatabase();
        // The form changes the password of the user named in the static dbase.user_fname. The
        // fresh database's admin user has the password "admin", as the second, successful attempt
        // shows.
        dbase.user_fname = "admin";
        using (var boxes = new MessageBoxes())
        using (var f = Open(new change_password()))
        {
            Set(f, "old_password_tbx", "wrong");
            Set(f, "new_password_tbx", "n3w");
            Set(f, "confirm_password_tbx", "n3w");
            // The wrong old password is refused first, and nothing is stored.
            Call(f, "change_btn_Click");
            Set(f, "old_password_tbx", "admin");
            Call(f, "change_btn_Click");
            Assert.Equal(new[] { "The old password provided is not correct.", "Password successfully changed." }, boxes.Texts);
        }
        // The new password is stored encrypted.
        Assert.Equal(allutilities.encryption.encrypt("n3w"), Scalar("select sp_password from sales_logger where sp_fullname='admin'"));
    }

    [Fact]
    public void DroppedUserStaysOnRecordButInactive()
    {
        FreshDatabase();
        // The user is inserted directly with login type Cashier, so the form has one to list.
        Execute("insert into sales_logger(sp_fullname,sp_password,lg_type_name,state)values('Kwame Ofori','v79','Cashier','active')");
        using (var boxes = new MessageBoxes())
        using (var f = Open(new drop_salesperson()))
        {
            Get<ComboBox>(f, "user_name_cmb").SelectedItem = "Kwame Ofori";
            // Selecting the user shows its login type in the label.
            Assert.Equal("Cashier", Get<Label>(f, "login_type_lbl").Text);
            Call(f, "save_btn_Click");
            Assert.Equal("User successfully dropped.", boxes.All);
        }
        // The row stays in sales_logger with state "dropped" and is not deleted.
        Assert.Equal("dropped", Scalar("select state from sales_logger where sp_fullname='Kwame Ofori'"));
    }

    [Fact]
    public void CompanyInformationUpdatesTheOneRow()
    {
        FreshDatabase();
        using (var boxes = new MessageBoxes())
        using (var f = Open(new add_company_info()))
        {
            // The fresh database already holds a company row, which the form loads.
            Assert.Equal("My Shop", Get<TextBox>(f, "company_name_tbx").Text);
            Set(f, "company_name_tbx", "Adom Pharmacy");
            Set(f, "telephones_tbx", "0302 123456");
            Set(f, "location_tbx", "Kumasi");
            Call(f, "save_btn_Click");
            Assert.Equal("Company information successfully saved.", boxes.All);
        }
        // return_query_result joins the columns with the given "$" separator. The count after it
        // shows that the save updated the one row and did not add another.
        Assert.Equal("Adom Pharmacy$0302 123456$Kumasi",
            new dbase().return_query_result("select company_name,telephones,location from company_info", "$")[0]);
        Assert.Equal(1, Count("select count(*) from company_info"));

        // A customer payment receipt carries the new name.
        Execute("insert into customers(customer_name,account_balance,state)values('Kofi Mensah',100,'active')");
        // A debt of 100 on an invoice gives the payment form a balance to clear.
        Execute("insert into credit_info(customer_name,invoice_no,initial_credit,due_date,debt_balance)values('Kofi Mensah','INV-0001',100,?,100)", DateTime.Today);
        // A new temporary print folder for each run, so the receipt is the only file in it and
        // Single finds it.
        CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder = Path.Combine(Path.GetTempPath(), "people-prints-" + Guid.NewGuid().ToString("N"));
        using (new MessageBoxes())
        using (var pay = Open(new cr_sale_pymt_frm()))
        {
            var customer = Get<ComboBox>(pay, "customer_tbx");
            customer.SelectedIndex = -1;
            customer.Text = "Kofi Mensah";
            Get<TextBox>(pay, "received_from_tbx").Text = "Kofi Mensah";
            Get<ComboBox>(pay, "payment_type_cmb").Text = "Cash";
            Get<TextBox>(pay, "amount_tbx").Text = "100";
            Get<CheckBox>(pay, "print_receipt_chx").Checked = true;
            // Paying the full 100 in cash with the receipt box ticked sends a receipt to the print
            // folder.
            Call(pay, "button1_Click");
        }
        string receipt = File.ReadAllText(Directory.GetFiles(CrystalDecisions.CrystalReports.Engine.ReportDocument.PrintFolder).Single());
        // The receipt takes the company name from the row just saved.
        Assert.Contains("company_name: Adom Pharmacy", receipt);
    }

    [Fact]
    public void ProjectShowsInTheReportsProjectList()
    {
        FreshDatabase();
        using (var boxes = new MessageBoxes())
        {
            using (var f = Open(new add_project_frm()))
            {
                // "all" in lower case is refused with a message naming "All", so the check ignores
                // case.
                Set(f, "name_tbx", "all");
                Call(f, "add_btn_Click");
                Set(f, "name_tbx", "Ejisu Branch Build");
                Call(f, "add_btn_Click");
            }
            Assert.Equal(new[] { "[Project Name] cannot be All.", "Project Name successfully added." }, boxes.Texts);
            // The reports window lists "All" first, then the new project.
            using (var r = Open(new main_reports()))
                Assert.Equal(new object[] { "All", "Ejisu Branch Build" }, System.Linq.Enumerable.Cast<object>(Get<ComboBox>(r, "proj_selector_comb").Items));
        }
    }

    [Fact]
    public void VatRatesAndTaxRegimeAreKeptInCodes()
    {
        FreshDatabase();
        using (var boxes = new MessageBoxes())
        {
            using (var f = Open(new set_vat_rates()))
            {
                // The fresh database holds a VAT rate of 15, which shows when the form opens.
                Assert.Equal("15", Get<TextBox>(f, "vat_rate_tbx").Text);
                Set(f, "vat_rate_tbx", "12");
                Call(f, "save_btn_Click");
                Set(f, "flat_rate_tbx", "4");
                // Each press saves one value, first the rate 12 and then the flat rate 4, and each
                // press gives a message.
                Call(f, "save_btn_Click");
            }
            using (var f = Open(new sales_tax_settings_frm()))
            {
                // Index 1 of the regime list is saved, and a new form reads it back as "Flat Rate
                // VAT".
                Get<ComboBox>(f, "regime_cmb").SelectedIndex = 1;
                Call(f, "save_btn_Click");
            }
            using (var f = Open(new sales_tax_settings_frm()))
                Assert.Equal("Flat Rate VAT", Get<ComboBox>(f, "regime_cmb").Text);
            // Two saves on the VAT form and one on the tax form.
            Assert.Equal(3, boxes.Texts.Count);
        }
        // The rates are kept as last_id values in codes under their code_id.
        Assert.Equal(12, Convert.ToInt32(Scalar("select last_id from codes where code_id='vat rate'")));
        Assert.Equal(4, Convert.ToInt32(Scalar("select last_id from codes where code_id='vat flat rate'")));
        // The second save updated the 'vat rate' row and did not add a second one.
        Assert.Equal(1, Count("select count(*) from codes where code_id='vat rate'"));
    }
}
