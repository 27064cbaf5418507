using System;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    public class main : Form
    {
        private System.Windows.Forms.MenuStrip menuStrip1;        

        private System.Windows.Forms.ToolStripMenuItem stockToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem supervise_menu;
        public System.Windows.Forms.ToolStripMenuItem sales_menu;
        public System.Windows.Forms.ToolStripMenuItem record_sales_menuItem;
        public System.Windows.Forms.ToolStripMenuItem add_salesItem_menuItem;
        public System.Windows.Forms.ToolStripMenuItem drop_salesItem_menuItem;
        public System.Windows.Forms.ToolStripMenuItem renew_sales_menuItem;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem edit_stock_menuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.ToolStripMenuItem clear_expired_menuItem;
        public System.Windows.Forms.ToolStripMenuItem drop_salesperson_menuItem;
        public System.Windows.Forms.ToolStripMenuItem change_unit_price_menuItem;
        public System.Windows.Forms.ToolStripMenuItem renewSalespersonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paymentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toCreditorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromDebtorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem general_sales_form_smenu;
        private System.Windows.Forms.ToolStripMenuItem expenditureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bounceChequeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forAssetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reports_smenu;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem edit_sales_agent_smenu;
        private System.Windows.Forms.ToolStripMenuItem edit_creditor_smenu;
        private System.Windows.Forms.ToolStripMenuItem edit_customer_smenu;
        private System.Windows.Forms.Panel main_panel;
        private System.Windows.Forms.ToolStripMenuItem updateVATRatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reverse_sales_smenu;
        private System.Windows.Forms.ToolStripMenuItem updateCompanyInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regenerateInvoiceToolStripMenuItem;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ToolStripMenuItem creditSalesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem postDatedChequesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paymentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoiceFromCreditorToolStripMenuItem;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button sell_items_btn;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button purchases_btn;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button add_sales_item_btn;
        private System.Windows.Forms.Button creditor_invoice_btn;
        private System.Windows.Forms.Button creditor_payment_btn;
        private System.Windows.Forms.Button customer_payment_btn;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button edit_customer_btn;
        private System.Windows.Forms.Button edit_creditor_btn;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button generate_sales_invoice_btn;
        private System.Windows.Forms.Button reverse_purchases_btn;
        private System.Windows.Forms.Button reverse_sales_btn;
        private System.Windows.Forms.Button edit_category_btn;
        private System.Windows.Forms.Button account_posting_btn;
        public System.Windows.Forms.PictureBox search_img;
        public System.Windows.Forms.Button report_btn;
        public System.Windows.Forms.ToolStripMenuItem search_menu;
        private System.Windows.Forms.ToolStripMenuItem add_barcode_smenu;
        private System.Windows.Forms.ToolStripMenuItem sell_by_barcode_smenu;
        private System.Windows.Forms.Button new_income_btn;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.ToolStripMenuItem assign_user_rights_smenu;
        private System.Windows.Forms.Button change_password_btn;
        private System.Windows.Forms.Button change_price_btn;
        private System.Windows.Forms.Button add_sales_agent_btn;
        private System.Windows.Forms.Button add_customer_btn;
        private System.Windows.Forms.Button edit_sales_item_btn;
        private System.Windows.Forms.Button add_creditor_btn;
        private System.Windows.Forms.Button clear_expired_items_btn;
        public System.Windows.Forms.Button add_bank_btn;
        public System.Windows.Forms.Button add_asset_btn;
        public System.Windows.Forms.Button add_expense_btn;
        private System.Windows.Forms.PictureBox pictureBox1;        
        private System.Windows.Forms.ToolStripMenuItem purchases_barcode_smenu;
        private System.Windows.Forms.ToolStripMenuItem group_setup_smenu;
        private System.Windows.Forms.ToolStripMenuItem group_to_members_trnsf_smenu;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mainHelpToolStripMenuItem;
        private System.Windows.Forms.Button capital_alc_btn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.Button proforma_btn;
        private System.Windows.Forms.ToolStripMenuItem hotel_main_menu;
        private System.Windows.Forms.ToolStripMenuItem add_hotel_property_smenu;
        private System.Windows.Forms.ToolStripMenuItem setup_rooms_smenu;
        private System.Windows.Forms.ToolStripMenuItem rent_room_smenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.Button reverse_posting_btn;
        private System.Windows.Forms.ToolStripMenuItem aboutBelrerelSoftwareLtdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem dataUploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadToServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setSalesTaxRegimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;




        
        private System.Windows.Forms.ToolStripMenuItem categoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem categoryToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem salesItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemSuppliersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesItemToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem groupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unitNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem itemCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesAgentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expenseItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unitNameToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem promptQuantityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expirePromptDaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startingQuantityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesOptionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem edit_purchase_cost_submenu;
        private System.Windows.Forms.ToolStripMenuItem reconcile_stock_submenu;

        private System.ComponentModel.IContainer components = null;        

        public main()
        {
            InitializeComponent();
            dbase dbo = new dbase();
            string sql = "select distinct * from login_rights where lg_type_name='" + (dbase.usertype ?? "").Replace("'", "''") + "'";
            dbo.moveData(sql,"GivenRights",dbase.appDset);
            sql = "select distinct * from all_rights";
            dbo.moveData(sql, "AllRights", dbase.appDset);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Size = MinimumSize;   
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized; 
        }

        private void main_Click(object sender, EventArgs e)
        {   
        }

        //This handles users rights 

        private void apply_usertype_rights()
        {
            if(dbase.usertype.ToLower().Trim() == "supervisor")
            { return; }

            try
            {
                System.Collections.ArrayList buttons = new System.Collections.ArrayList();
                System.Collections.ArrayList menuitems = new System.Collections.ArrayList();
                //Fill ArrayList with batton and menuItem names
                foreach(System.Data.DataRow allRow in dbase.appDset.Tables["GivenRights"].Rows)
                {                    
                    foreach(System.Data.DataRow givenRow in dbase.appDset.Tables["AllRights"].Rows)
                    {
                        if(allRow["access_code"].ToString().Trim() == givenRow["access_code"].ToString().Trim())
                        {
                            if(givenRow["access_btn_name"].ToString() != "")
                            {
                                buttons.Add(givenRow["access_btn_name"].ToString());
                            }
                            if(givenRow["menu_item_name"].ToString().Trim() != "")
                            {
                                menuitems.Add(givenRow["menu_item_name"].ToString());
                            }
                            break;
                        }
                    }
                }
                //Disable all menuItems at level ONE
                foreach(ToolStripMenuItem menu_item in menuStrip1.Items)
                {
                    foreach(ToolStripItem sub_menu_item in menu_item.DropDownItems)
                    {
                        ToolStripMenuItem sub_menu = (ToolStripMenuItem)sub_menu_item;
                        if(sub_menu.HasDropDownItems)
                        {
                            sub_menu_item.Enabled = true;
                            foreach(ToolStripMenuItem sub_menu_item1 in sub_menu.DropDownItems)
                            {
                                sub_menu_item1.Enabled = false;
                            }
                        }
                        else
                        {
                            sub_menu_item.Enabled = false;
                        }
                    }
                }

                //Enable appropriate menu items 
                foreach(ToolStripMenuItem menu_item in menuStrip1.Items)
                {
                    foreach(ToolStripItem sub_menu_item in menu_item.DropDownItems)
                    {
                        ToolStripMenuItem sub_menu = (ToolStripMenuItem)sub_menu_item;
                        if(sub_menu.HasDropDownItems)
                        {
                            foreach(ToolStripMenuItem sub_menu_item1 in sub_menu.DropDownItems)
                            {
                                sub_menu_item1.Enabled = false;
                                foreach(Object mnuItem in menuitems)
                                {
                                    if(mnuItem.ToString().Trim() == sub_menu_item1.Name.Trim())
                                    {
                                        sub_menu_item1.Enabled = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach(Object mnuItem in menuitems)
                            {
                                if(mnuItem.ToString().Trim() == sub_menu_item.Name.Trim())
                                {
                                    sub_menu_item.Enabled = true;
                                }
                            }
                        }
                    }
                }

                Type mainType = typeof(System.Windows.Forms.Button);
                // Disable all buttons first
                foreach(Control my_control in main_panel.Controls)
                {
                    if(my_control.GetType()==mainType)
                    {
                        my_control.Enabled=false;
                    }
                }

                report_btn.Enabled = true;
                account_posting_btn.Enabled = true;
                search_img.Enabled = true;
                change_password_btn.Enabled = true;

                //Enable appropriate buttons 
                foreach (Control my_control in main_panel.Controls)
                {
                    if (my_control.GetType() == mainType)
                    {
                        foreach (Object my_btn in buttons)
                        {
                            if (my_btn.ToString().Trim() == my_control.Name.Trim())
                            {
                                my_control.Enabled = true;
                            }
                        }
                    }
                }

            }
            catch(Exception)
            {
                dbase.msg("Unexpected error occured while trying to save transaction; please ensure valid input data.", "Unexpected Error",0);
            }
        }

        private void main_Load(object sender, EventArgs e)
        {
            int sizeW = Size.Width;
            int c1;
            int c2;

            c1 = sizeW - 62;
            c2  = sizeW - 123;
       
            int pnlW = main_panel.Width;
            int pnlH = main_panel.Height;                        

            main_panel.Location = new Point((this.Width / 2) - (pnlW / 2), (this.Height / 2) - (pnlH / 2));


            apply_usertype_rights();

            debts_popup dfrm = new debts_popup();            
            dfrm.ShowDialog();


            startup_prompt p = new startup_prompt();
            
            if(startup_prompt.expired_items || startup_prompt.about_expiring || startup_prompt.blw_minimum)
            {
                p.ShowDialog();
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            sell_by_name_frm sb = new sell_by_name_frm();            
            sb.Show();
        }

        private void addStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            purchase ps = new purchase();
            ps.ShowDialog();
        }

        private void recordSalesItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_salesItem fas = new add_salesItem();
            fas.ShowDialog();
        }

        private void dropSalesItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drop_sales_item drop = new drop_sales_item();
            drop.ShowDialog();
        }

        private void editSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e) //renew sales item
        {
            renew_sales_item ats = new renew_sales_item();
            ats.ShowDialog();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            
        }

        private void editStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edit_purchases eds = new edit_purchases();
            eds.ShowDialog();
        }

        private void addSalespersonToolStripMenuItem_Click(object sender, EventArgs e)
        {         
        }

        private void dropSalespersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drop_salesperson ds = new drop_salesperson();
            ds.ShowDialog();
        }

        private void renewSalespersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult res = MessageBox.Show("Do you want to repair database ? ", "Database Repair Confirmation", MessageBoxButtons.YesNo);
                if(res == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if(dbase.CompactAndRepairAccessDB())
                        dbase.msg("Database successfully repaired.", "Success",1);
                    else
                        dbase.msg("Database repair failed.", "Failure",0);
                }                
            }
            catch(Exception th)
            {
                dbase.msg(th.Message,"Failure",0);
            }
            this.Cursor = Cursors.Arrow;
        }

        private void editSupervisorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            change_password ss = new change_password();
            ss.ShowDialog();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
        }

        private void salesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sales_records srfrm = new sales_records();
            srfrm.ShowDialog();
        }

        private void stockToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            stock_records stk = new stock_records();
            stk.ShowDialog();
        }

        private void systemUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            user_records usr = new user_records();
            usr.ShowDialog();
        }

        private void main_DoubleClick(object sender, EventArgs e)
        {            
        }

        private void generalToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {

        }

        private void setPromptQuantityToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void setExpirePromptDaysToolStripMenuItem_Click(object sender, EventArgs e)
        {            
        }

        private void generalToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            search_frm s = new search_frm();
            s.ShowDialog();
        }

        private void toolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            clear_expired_drugs_frm ced = new clear_expired_drugs_frm();
            ced.ShowDialog();
        }

        private void drugsBelowMinQuantityToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            this.Cursor = Cursors.WaitCursor;
            dbase dbo = new dbase();
            dbo.generate_and_display_rpt("drugs_below_qty", "drugs_below_qty.pdf");
            this.Cursor = Cursors.Arrow;
        }

        private void expiredDrugsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            dbase dbo = new dbase();
            dbo.generate_and_display_rpt("expired_drugs", "expired_drugs.pdf");            
            this.Cursor = Cursors.Arrow;
        }

        private void expiringDrugsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            dbase dbo = new dbase();
            dbo.generate_and_display_rpt("drugs_expiring", "drugs_expiring.pdf");
            this.Cursor = Cursors.Arrow;
        }

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)//change unit price
        {
            edit_unit_price ehh = new edit_unit_price();
            ehh.ShowDialog();
        }

        private void stockStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            dbase dbo = new dbase();
            dbo.generate_and_display_rpt("stock_state", "stock_state.pdf");
            this.Cursor = Cursors.Arrow;
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            search_frm s = new search_frm();
            s.ShowDialog();
        }

        private void pictureBox7_Click(object sender, EventArgs e) //generate invoice
        {
            generate_proforma_frm gpff = new generate_proforma_frm();
            gpff.ShowDialog();
        }

        private void pictureBox5_Click(object sender, EventArgs e)//purchases
        {
            purchase ps = new purchase();
            ps.ShowDialog();
        }

        private void pictureBox8_Click(object sender, EventArgs e)//sales to customer returns
        {
            sales_to_customer_returns stc = new sales_to_customer_returns();
            stc.ShowDialog();
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {        
        }

        private void toolStripMenuItem1_Click_2(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            dbase dbo = new dbase();
            dbo.generate_and_display_rpt("stock_cost","stock_cost.pdf");
            this.Cursor = Cursors.Arrow;
        }

        private void toolStripMenuItem2_Click_2(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem3_Click_2(object sender, EventArgs e)
        {
            edit_creditor frm = new edit_creditor();
            frm.Show();
        }

        private void toolStripMenuItem4_Click_1(object sender, EventArgs e)
        {            
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
        }

        private void setQuantitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem6_Click_1(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            dbase dbo = new dbase();
            dbo.generate_and_display_rpt("price_list", "price_list.pdf");
            this.Cursor = Cursors.Arrow;
        }

        private void toCreditorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(!paymentToolStripMenuItem.Enabled)
            { return; }
            payment_to_creditors frm = new payment_to_creditors();
            frm.ShowDialog();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            sell_item_frm sb = new sell_item_frm();            
            sb.Show();
        }

        private void fromDebtorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(!creditSalesToolStripMenuItem.Enabled)
            { return; }
            cr_sale_pymt_frm fd = new cr_sale_pymt_frm();
            fd.ShowDialog();
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            
        }

        private void expenditureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            record_expenditure rexf = new record_expenditure();
            rexf.ShowDialog();
        }

        private void bounceChequeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            record_bounce_cheque frm = new record_bounce_cheque();
            frm.ShowDialog();
        }

        private void forAssetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buy_asset frm = new buy_asset();
            frm.ShowDialog();
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            main_reports mrp = new main_reports();
            mrp.ShowDialog();
        }

        private void salesToCustomersToolStripMenuItem_Click(object sender, EventArgs e)
        {
           reverse_sales  stc = new reverse_sales();
            stc.ShowDialog();
        }

        private void purchasesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edit_purchases eds = new edit_purchases();
            eds.ShowDialog();
        }

        private void salesAgentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edit_sales_agent sb = new edit_sales_agent();
            sb.ShowDialog();
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            edit_creditor sb = new edit_creditor();
            sb.ShowDialog();
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            edit_customer sb = new edit_customer();
            sb.ShowDialog();
        }

        private void updateVATRatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            set_vat_rates sb = new set_vat_rates();
            sb.ShowDialog();
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            reverse_sales stc = new reverse_sales();
            stc.reverse_btn.Enabled = true;
            stc.ShowDialog();
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            sales_to_customer_returns stc = new sales_to_customer_returns();
            stc.ShowDialog();
        }

        private void returnedPurchasesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            purchases_return stc = new purchases_return();
            stc.ShowDialog();
        }

        private void return_outwards_Click(object sender, EventArgs e)
        {
            purchases_return stc = new purchases_return();
            stc.ShowDialog();
        }

        private void updateCompanyInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_company_info frm = new add_company_info();
            frm.ShowDialog();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void regenerateInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            regenerate_invoice frm = new regenerate_invoice();
            frm.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            debts_popup frm = new debts_popup();
            frm.ShowDialog();
        }

        private void creditSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cr_sale_pymt_frm frm = new cr_sale_pymt_frm();
            frm.ShowDialog();
        }

        private void postDatedChequesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            posted_dated_cheques_frm frm = new posted_dated_cheques_frm();
            frm.ShowDialog();
        }

        private void paymentToolStripMenuItem_Click(object sender, EventArgs e)
        {
           payment_to_creditors frm = new payment_to_creditors();
            frm.ShowDialog();
        }

        private void invoiceFromCreditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            invoice_from_creditor frm = new invoice_from_creditor();
            frm.ShowDialog();
        }

        private void button8_Click(object sender, EventArgs e)
        {
            purchase frm = new purchase();
            frm.ShowDialog();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            purchases_return frm = new purchases_return();
            frm.ShowDialog();
        }

        private void button6_Click(object sender, EventArgs e) //sell item 
        {
            
            try
            {
                sell_by_name_frm sb = new sell_by_name_frm();            
                sb.Show(); 
            }
            catch(Exception ex)
            {
                dbase.msg(ex.StackTrace, ex.Message,0);
            }
            
        }

        private void button4_Click(object sender, EventArgs e) //returns inwards
        {
            sales_to_customer_returns frm = new sales_to_customer_returns();
            frm.ShowDialog();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            add_salesItem fas = new add_salesItem();
            fas.ShowDialog();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            edit_sales_item frm = new edit_sales_item();
            frm.ShowDialog();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            invoice_from_creditor frm = new invoice_from_creditor();
            frm.ShowDialog();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            payment_to_creditors frm = new payment_to_creditors();
            frm.ShowDialog();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            cr_sale_pymt_frm frm = new cr_sale_pymt_frm();
            frm.ShowDialog();
        }

        private void button15_Click(object sender, EventArgs e)
        {
            posted_dated_cheques_frm frm = new posted_dated_cheques_frm();
            frm.ShowDialog();
        }

        private void button16_Click(object sender, EventArgs e)
        {
            record_bounce_cheque frm = new record_bounce_cheque();
            frm.ShowDialog();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            add_customer frm = new add_customer();
            frm.ShowDialog();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            edit_customer frm = new edit_customer();
            frm.ShowDialog();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            add_creditor frm = new add_creditor();
            frm.ShowDialog();
        }

        private void button20_Click(object sender, EventArgs e)
        {
            edit_creditor frm = new edit_creditor();
            frm.ShowDialog();
        }

        private void button21_Click(object sender, EventArgs e)
        {
            set_prompt_qty frm = new set_prompt_qty();
            frm.ShowDialog();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            clear_expired_drugs_frm frm = new clear_expired_drugs_frm();
            frm.ShowDialog();
        }

        private void button23_Click(object sender, EventArgs e)
        {
            edit_unit_price frm = new edit_unit_price();
            frm.ShowDialog();
        }

        private void button24_Click(object sender, EventArgs e)
        {
            main_reports frm = new main_reports();
            frm.ShowDialog();
        }

        private void button25_Click(object sender, EventArgs e)
        {
            add_sales_agent frm = new add_sales_agent();
            frm.ShowDialog();
        }

        private void button26_Click(object sender, EventArgs e)
        {
            add_bank frm = new add_bank();
            frm.ShowDialog();
        }

        private void button27_Click(object sender, EventArgs e)
        {
            add_asset frm = new add_asset();
            frm.ShowDialog();
        }

        private void button28_Click(object sender, EventArgs e)
        {
            add_expenditure frm = new add_expenditure();
            frm.ShowDialog();
        }

        private void button29_Click(object sender, EventArgs e)
        {
            reverse_sales stc = new reverse_sales();
            stc.pirnt_invoice_btn.Enabled = true;
            stc.ShowDialog();
        }

        private void button30_Click(object sender, EventArgs e)
        {
            edit_purchases eds = new edit_purchases();
            eds.ShowDialog();
        }

        private void button31_Click(object sender, EventArgs e)
        {
            reverse_sales stc = new reverse_sales();
            stc.reverse_btn.Enabled = true;
            stc.ShowDialog();
        }

        private void panel1_DoubleClick(object sender, EventArgs e)
        {            
        }

        private void toolStripMenuItem3_Click_3(object sender, EventArgs e)
        {
        }

        private void edit_category_btn_Click(object sender, EventArgs e)
        {
            edit_category frm = new edit_category();
            frm.ShowDialog();
        }

        private void button32_Click(object sender, EventArgs e)
        {
            cr_sale_pymt_frm frm = new cr_sale_pymt_frm();
            frm.ShowDialog();
        }

        private void button33_Click(object sender, EventArgs e)
        {
            debit_credit_frm frm = new debit_credit_frm();
            frm.ShowDialog();
        }

        private void itemSupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            items_suppliers frm = new items_suppliers();
            frm.ShowDialog();
        }

        private void toolStripMenuItem5_Click_1(object sender, EventArgs e) //add barcode
        {
            add_barcode_frm frm = new add_barcode_frm();
            frm.ShowDialog();
        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e) // sell by barcode
        {
            sell_by_barcode_frm frm = new sell_by_barcode_frm();
            frm.Show();
        }

        private void new_income_btn_Click(object sender, EventArgs e)
        {
            new_revenue_frm frm = new new_revenue_frm();
            frm.Show();
        }

        private void button24_Click_1(object sender, EventArgs e)
        {
            add_liability_frm frm = new add_liability_frm();
            frm.Show();
        }

        private void assign_user_rights_smenu_Click(object sender, EventArgs e)
        {
            assign_user_rights_frm frm = new assign_user_rights_frm();
            frm.ShowDialog();
        }

        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {            
        }

        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void change_password_btn_Click(object sender, EventArgs e)
        {
            change_password cpf = new change_password();
            cpf.ShowDialog();
        }

        private void change_price_btn1_Click(object sender, EventArgs e)
        {
            edit_unit_price ehh = new edit_unit_price();
            ehh.ShowDialog();
        }

        private void add_sales_agent_btn1_Click(object sender, EventArgs e)
        {
            add_sales_agent frm = new add_sales_agent();
            frm.ShowDialog();
        }

        private void add_customer_btn1_Click(object sender, EventArgs e)
        {
            add_customer frm = new add_customer();
            frm.ShowDialog();
        }

        private void edit_sales_item_btn1_Click(object sender, EventArgs e)
        {
            edit_sales_item frm = new edit_sales_item();
            frm.ShowDialog();
        }

        private void add_creditor_btn1_Click(object sender, EventArgs e)
        {
            add_creditor frm = new add_creditor();
            frm.ShowDialog();
        }

        private void clear_expired_items_btn1_Click(object sender, EventArgs e)
        {
            clear_expired_drugs_frm frm = new clear_expired_drugs_frm();
            frm.ShowDialog();
        }

        private void add_bank_btn1_Click(object sender, EventArgs e)
        {
            add_bank frm = new add_bank();
            frm.ShowDialog();
        }

        private void add_asset_btn1_Click(object sender, EventArgs e)
        {
            add_asset frm = new add_asset();
            frm.ShowDialog();
        }

        private void add_expense_btn1_Click(object sender, EventArgs e)
        {
            add_expenditure frm = new add_expenditure();
            frm.ShowDialog();
        }

        private void add_project_smenu_Click(object sender, EventArgs e)
        {            
        }

        private void toolStripMenuItem1_Click_3(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem1_Click_4(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem2_Click_3(object sender, EventArgs e)
        {
           
        }

        private void toolStripMenuItem3_Click_4(object sender, EventArgs e)
        {
            purchase_barcode_frm frm = new purchase_barcode_frm();
            frm.ShowDialog();
        }

        private void group_setup_smenu_Click(object sender, EventArgs e)
        {
            group_setup_frm frm = new group_setup_frm();
            frm.ShowDialog();
        }

        private void group_to_members_trnsf_smenu_Click(object sender, EventArgs e)
        {
            group_to_single_frm frm = new group_to_single_frm();
            frm.ShowDialog();
        }

        private void toolStripMenuItem4_Click_2(object sender, EventArgs e)
        {
        }
        
        private void mainHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            help_frm frm = new help_frm();
            frm.Show();
        }
        
        private void capital_alc_btn_Click(object sender, EventArgs e)
        {
            add_capital_alc_frm frm = new add_capital_alc_frm();
            frm.Show();
        }

        private void toolStripMenuItem3_Click_5(object sender, EventArgs e)
        {
            sell_by_item_code frm = new sell_by_item_code();
            frm.Show();
        }

        private void proforma_btn_Click(object sender, EventArgs e)
        {
            generate_proforma_frm frm = new generate_proforma_frm();
            frm.ShowDialog();
        }

        private void add_hotel_property_smenu_Click(object sender, EventArgs e)
        {
            add_property_frm frm = new add_property_frm();
            frm.ShowDialog();
        }

        private void setup_rooms_smenu_Click(object sender, EventArgs e)
        {
            rooms_setup_frm frm = new rooms_setup_frm();
            frm.ShowDialog();
        }

        private void toolStripMenuItem4_Click_3(object sender, EventArgs e)
        {
            branch_transfer_frm frm = new branch_transfer_frm();
            frm.Show();
        }

        private void toolStripMenuItem5_Click_2(object sender, EventArgs e)
        {
            sell_to_branch_frm frm = new sell_to_branch_frm();
            frm.Show();
        }

        private void reverse_posting_btn_Click(object sender, EventArgs e)
        {
            reverse_alc_posting frm = new reverse_alc_posting();
            frm.Show();
        }

        private void generateProductKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void toolStripMenuItem7_Click_1(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem8_Click_1(object sender, EventArgs e)
        {
            set_item_unit_cost_frm frm = new set_item_unit_cost_frm();
            frm.Show();
        }

        private void toolStripMenuItem7_Click_2(object sender, EventArgs e)
        {
            reset_data_frm frm = new reset_data_frm();
            frm.Show();
        }

        private void uploadToServerToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void setSalesTaxRegimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sales_tax_settings_frm frm = new sales_tax_settings_frm();
            frm.Show();
        }





        private void toolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
            branch_payment_frm frm = new branch_payment_frm();
            frm.ShowDialog();
        }

        private void toolStripMenuItem10_Click_1(object sender, EventArgs e)
        {
            receive_stock_from_branch_frm frm = new receive_stock_from_branch_frm();
            frm.ShowDialog();
        }

        private void categoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            one_item_admin_frm frm = new one_item_admin_frm("item_categories","category","delete");
            frm.ShowDialog();
        }

        private void categoryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            edit_category frm = new edit_category(); 
            frm.ShowDialog();
        }

        private void salesItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edit_sales_item frm = new edit_sales_item();
            frm.Show();
        }

        private void itemSuppliersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            items_suppliers frm = new items_suppliers();
            frm.ShowDialog();
        }

        private void passwordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            change_password frm = new change_password();
            frm.ShowDialog();
        }

        private void salesItemToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            delete_sales_item frm = new delete_sales_item();
            frm.ShowDialog();
        }

        private void groupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            delete_group frm = new delete_group();
            frm.ShowDialog();
        }

        private void unitNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            one_item_admin_frm frm = new one_item_admin_frm("item_units", "unit_name", "delete");
            frm.ShowDialog();
        }

        private void toolStripMenuItem13_Click_1(object sender, EventArgs e)
        {
            one_item_admin_frm frm = new one_item_admin_frm("sales_agents", "agent_name", "delete");
            frm.ShowDialog();
        }

        private void toolStripMenuItem14_Click_1(object sender, EventArgs e)
        {
            one_item_admin_frm frm = new one_item_admin_frm("sales_logger", "sp_fullname", "delete");
            frm.ShowDialog();
        }

        private void itemCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_category_frm frm = new add_category_frm();
            frm.ShowDialog();
        }

        private void salesAgentToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            add_sales_agent frm = new add_sales_agent();
            frm.ShowDialog();
        }

        private void systemUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_system_user_frm frm = new add_system_user_frm();
            frm.ShowDialog();
        }

        private void creditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_creditor frm = new add_creditor();
            frm.ShowDialog();
        }

        private void customerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_customer frm = new add_customer();
            frm.ShowDialog();
        }

        private void assetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_asset frm = new add_asset();
            frm.ShowDialog();
        }

        private void expenseItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_expenditure frm = new add_expenditure();
            frm.ShowDialog();
        }

        private void projectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            add_project_frm frm = new add_project_frm();
            frm.ShowDialog();
        }

        private void unitNameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            add_unit_name_frm frm = new add_unit_name_frm();
            frm.ShowDialog();
        }

        private void promptQuantityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            set_prompt_qty frm = new set_prompt_qty();
            frm.ShowDialog();
        }

        private void expirePromptDaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            minimum_expire_days frm = new minimum_expire_days();
            frm.Show();
        }

        private void startingQuantityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            set_quantities frm = new set_quantities();
            frm.ShowDialog();
        }

        private void salesOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                set_print_option_frm frm = new set_print_option_frm();
                frm.ShowDialog();
            }
            catch(Exception th)
            {
                dbase.msg(th.Message,"",0);
            }
        }

        private void purchasescostOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edit_purchases_cost frm = new edit_purchases_cost();
            frm.ShowDialog();
        }

        private void toolStripMenuItem6_Click_2(object sender, EventArgs e)
        {
            generated_code_frm frm = new generated_code_frm(this);
            frm. update_key_btn.Enabled = true;
            frm.update_key_tbx.Enabled = true;
            frm.ShowDialog();
        }

        private void reconcile_stock_submenu_Click(object sender, EventArgs e)
        {
            dbase dbo = new dbase();
            dbo.UpdateQuantities();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.search_img = new System.Windows.Forms.PictureBox();
            this.main_panel = new System.Windows.Forms.Panel();
            this.reverse_posting_btn = new System.Windows.Forms.Button();
            this.proforma_btn = new System.Windows.Forms.Button();
            this.capital_alc_btn = new System.Windows.Forms.Button();
            this.add_expense_btn = new System.Windows.Forms.Button();
            this.add_asset_btn = new System.Windows.Forms.Button();
            this.add_bank_btn = new System.Windows.Forms.Button();
            this.clear_expired_items_btn = new System.Windows.Forms.Button();
            this.add_creditor_btn = new System.Windows.Forms.Button();
            this.edit_sales_item_btn = new System.Windows.Forms.Button();
            this.add_customer_btn = new System.Windows.Forms.Button();
            this.add_sales_agent_btn = new System.Windows.Forms.Button();
            this.change_price_btn = new System.Windows.Forms.Button();
            this.change_password_btn = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.new_income_btn = new System.Windows.Forms.Button();
            this.account_posting_btn = new System.Windows.Forms.Button();
            this.edit_category_btn = new System.Windows.Forms.Button();
            this.reverse_sales_btn = new System.Windows.Forms.Button();
            this.reverse_purchases_btn = new System.Windows.Forms.Button();
            this.generate_sales_invoice_btn = new System.Windows.Forms.Button();
            this.report_btn = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.edit_creditor_btn = new System.Windows.Forms.Button();
            this.edit_customer_btn = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.customer_payment_btn = new System.Windows.Forms.Button();
            this.creditor_payment_btn = new System.Windows.Forms.Button();
            this.creditor_invoice_btn = new System.Windows.Forms.Button();
            this.add_sales_item_btn = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.purchases_btn = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.sell_items_btn = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.sales_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.general_sales_form_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.record_sales_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sell_by_barcode_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.renew_sales_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.add_salesItem_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drop_salesItem_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reverse_sales_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.regenerateInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.add_barcode_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.addStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchases_barcode_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.edit_stock_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.group_to_members_trnsf_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.supervise_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesAgentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expenseItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitNameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.assign_user_rights_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clear_expired_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.change_unit_price_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drop_salesperson_menuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salesItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSuppliersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesItemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.group_setup_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.promptQuantityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expirePromptDaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startingQuantityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renewSalespersonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateVATRatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateCompanyInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.reconcile_stock_submenu = new System.Windows.Forms.ToolStripMenuItem();
            this.search_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reports_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toCreditorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoiceFromCreditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromDebtorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditSalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.postDatedChequesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expenditureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bounceChequeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.forAssetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edit_creditor_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.edit_customer_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.edit_sales_agent_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.edit_purchase_cost_submenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutBelrerelSoftwareLtdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hotel_main_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.add_hotel_property_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.setup_rooms_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.rent_room_smenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dataUploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSalesTaxRegimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.search_img)).BeginInit();
            this.main_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // search_img
            // 
            this.search_img.BackColor = System.Drawing.Color.White;
            this.search_img.Image = global::salesperson.Properties.Resources.Search_256x256;
            this.search_img.Location = new System.Drawing.Point(1234, 54);
            this.search_img.Margin = new System.Windows.Forms.Padding(6);
            this.search_img.Name = "search_img";
            this.search_img.Size = new System.Drawing.Size(98, 102);
            this.search_img.TabIndex = 9;
            this.search_img.TabStop = false;
            this.toolTip1.SetToolTip(this.search_img, "Search");
            this.search_img.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // main_panel
            // 
            this.main_panel.BackColor = System.Drawing.Color.DodgerBlue;
            this.main_panel.Controls.Add(this.reverse_posting_btn);
            this.main_panel.Controls.Add(this.proforma_btn);
            this.main_panel.Controls.Add(this.capital_alc_btn);
            this.main_panel.Controls.Add(this.add_expense_btn);
            this.main_panel.Controls.Add(this.add_asset_btn);
            this.main_panel.Controls.Add(this.add_bank_btn);
            this.main_panel.Controls.Add(this.clear_expired_items_btn);
            this.main_panel.Controls.Add(this.add_creditor_btn);
            this.main_panel.Controls.Add(this.edit_sales_item_btn);
            this.main_panel.Controls.Add(this.add_customer_btn);
            this.main_panel.Controls.Add(this.add_sales_agent_btn);
            this.main_panel.Controls.Add(this.change_price_btn);
            this.main_panel.Controls.Add(this.change_password_btn);
            this.main_panel.Controls.Add(this.button24);
            this.main_panel.Controls.Add(this.new_income_btn);
            this.main_panel.Controls.Add(this.account_posting_btn);
            this.main_panel.Controls.Add(this.edit_category_btn);
            this.main_panel.Controls.Add(this.reverse_sales_btn);
            this.main_panel.Controls.Add(this.reverse_purchases_btn);
            this.main_panel.Controls.Add(this.generate_sales_invoice_btn);
            this.main_panel.Controls.Add(this.report_btn);
            this.main_panel.Controls.Add(this.button21);
            this.main_panel.Controls.Add(this.edit_creditor_btn);
            this.main_panel.Controls.Add(this.edit_customer_btn);
            this.main_panel.Controls.Add(this.button16);
            this.main_panel.Controls.Add(this.button15);
            this.main_panel.Controls.Add(this.customer_payment_btn);
            this.main_panel.Controls.Add(this.creditor_payment_btn);
            this.main_panel.Controls.Add(this.creditor_invoice_btn);
            this.main_panel.Controls.Add(this.add_sales_item_btn);
            this.main_panel.Controls.Add(this.button9);
            this.main_panel.Controls.Add(this.purchases_btn);
            this.main_panel.Controls.Add(this.button7);
            this.main_panel.Controls.Add(this.button4);
            this.main_panel.Controls.Add(this.sell_items_btn);
            this.main_panel.Controls.Add(this.button5);
            this.main_panel.Controls.Add(this.search_img);
            this.main_panel.Location = new System.Drawing.Point(170, 113);
            this.main_panel.Margin = new System.Windows.Forms.Padding(6);
            this.main_panel.Name = "main_panel";
            this.main_panel.Size = new System.Drawing.Size(1488, 862);
            this.main_panel.TabIndex = 12;
            this.main_panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.main_panel.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
            // 
            // reverse_posting_btn
            // 
            this.reverse_posting_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reverse_posting_btn.BackgroundImage")));
            this.reverse_posting_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reverse_posting_btn.ForeColor = System.Drawing.Color.White;
            this.reverse_posting_btn.Location = new System.Drawing.Point(1196, 708);
            this.reverse_posting_btn.Margin = new System.Windows.Forms.Padding(6);
            this.reverse_posting_btn.Name = "reverse_posting_btn";
            this.reverse_posting_btn.Size = new System.Drawing.Size(260, 52);
            this.reverse_posting_btn.TabIndex = 61;
            this.reverse_posting_btn.Text = "Reverse Posting";
            this.reverse_posting_btn.UseVisualStyleBackColor = true;
            this.reverse_posting_btn.Click += new System.EventHandler(this.reverse_posting_btn_Click);
            // 
            // proforma_btn
            // 
            this.proforma_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("proforma_btn.BackgroundImage")));
            this.proforma_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.proforma_btn.ForeColor = System.Drawing.Color.White;
            this.proforma_btn.Location = new System.Drawing.Point(38, 585);
            this.proforma_btn.Margin = new System.Windows.Forms.Padding(6);
            this.proforma_btn.Name = "proforma_btn";
            this.proforma_btn.Size = new System.Drawing.Size(218, 52);
            this.proforma_btn.TabIndex = 60;
            this.proforma_btn.Text = "Print Proforma";
            this.proforma_btn.UseVisualStyleBackColor = true;
            this.proforma_btn.Click += new System.EventHandler(this.proforma_btn_Click);
            // 
            // capital_alc_btn
            // 
            this.capital_alc_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("capital_alc_btn.BackgroundImage")));
            this.capital_alc_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.capital_alc_btn.ForeColor = System.Drawing.Color.White;
            this.capital_alc_btn.Location = new System.Drawing.Point(1196, 585);
            this.capital_alc_btn.Margin = new System.Windows.Forms.Padding(6);
            this.capital_alc_btn.Name = "capital_alc_btn";
            this.capital_alc_btn.Size = new System.Drawing.Size(260, 52);
            this.capital_alc_btn.TabIndex = 59;
            this.capital_alc_btn.Text = "New Capital";
            this.capital_alc_btn.UseVisualStyleBackColor = true;
            this.capital_alc_btn.Click += new System.EventHandler(this.capital_alc_btn_Click);
            // 
            // add_expense_btn
            // 
            this.add_expense_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("add_expense_btn.BackgroundImage")));
            this.add_expense_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add_expense_btn.ForeColor = System.Drawing.Color.White;
            this.add_expense_btn.Location = new System.Drawing.Point(1196, 392);
            this.add_expense_btn.Margin = new System.Windows.Forms.Padding(6);
            this.add_expense_btn.Name = "add_expense_btn";
            this.add_expense_btn.Size = new System.Drawing.Size(260, 52);
            this.add_expense_btn.TabIndex = 58;
            this.add_expense_btn.Text = "New Expense";
            this.add_expense_btn.UseVisualStyleBackColor = true;
            this.add_expense_btn.Click += new System.EventHandler(this.add_expense_btn1_Click);
            // 
            // add_asset_btn
            // 
            this.add_asset_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("add_asset_btn.BackgroundImage")));
            this.add_asset_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add_asset_btn.ForeColor = System.Drawing.Color.White;
            this.add_asset_btn.Location = new System.Drawing.Point(1196, 329);
            this.add_asset_btn.Margin = new System.Windows.Forms.Padding(6);
            this.add_asset_btn.Name = "add_asset_btn";
            this.add_asset_btn.Size = new System.Drawing.Size(260, 52);
            this.add_asset_btn.TabIndex = 57;
            this.add_asset_btn.Text = "New Asset";
            this.add_asset_btn.UseVisualStyleBackColor = true;
            this.add_asset_btn.Click += new System.EventHandler(this.add_asset_btn1_Click);
            // 
            // add_bank_btn
            // 
            this.add_bank_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("add_bank_btn.BackgroundImage")));
            this.add_bank_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add_bank_btn.ForeColor = System.Drawing.Color.White;
            this.add_bank_btn.Location = new System.Drawing.Point(1196, 263);
            this.add_bank_btn.Margin = new System.Windows.Forms.Padding(6);
            this.add_bank_btn.Name = "add_bank_btn";
            this.add_bank_btn.Size = new System.Drawing.Size(260, 52);
            this.add_bank_btn.TabIndex = 56;
            this.add_bank_btn.Text = "New Bank";
            this.add_bank_btn.UseVisualStyleBackColor = true;
            this.add_bank_btn.Click += new System.EventHandler(this.add_bank_btn1_Click);
            // 
            // clear_expired_items_btn
            // 
            this.clear_expired_items_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clear_expired_items_btn.BackgroundImage")));
            this.clear_expired_items_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clear_expired_items_btn.ForeColor = System.Drawing.Color.White;
            this.clear_expired_items_btn.Location = new System.Drawing.Point(642, 333);
            this.clear_expired_items_btn.Margin = new System.Windows.Forms.Padding(6);
            this.clear_expired_items_btn.Name = "clear_expired_items_btn";
            this.clear_expired_items_btn.Size = new System.Drawing.Size(218, 52);
            this.clear_expired_items_btn.TabIndex = 55;
            this.clear_expired_items_btn.Text = "Clear Expired";
            this.clear_expired_items_btn.UseVisualStyleBackColor = true;
            this.clear_expired_items_btn.Click += new System.EventHandler(this.clear_expired_items_btn1_Click);
            // 
            // add_creditor_btn
            // 
            this.add_creditor_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("add_creditor_btn.BackgroundImage")));
            this.add_creditor_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add_creditor_btn.ForeColor = System.Drawing.Color.White;
            this.add_creditor_btn.Location = new System.Drawing.Point(642, 265);
            this.add_creditor_btn.Margin = new System.Windows.Forms.Padding(6);
            this.add_creditor_btn.Name = "add_creditor_btn";
            this.add_creditor_btn.Size = new System.Drawing.Size(218, 52);
            this.add_creditor_btn.TabIndex = 54;
            this.add_creditor_btn.Text = "New Creditor";
            this.add_creditor_btn.UseVisualStyleBackColor = true;
            this.add_creditor_btn.Click += new System.EventHandler(this.add_creditor_btn1_Click);
            // 
            // edit_sales_item_btn
            // 
            this.edit_sales_item_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edit_sales_item_btn.BackgroundImage")));
            this.edit_sales_item_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edit_sales_item_btn.ForeColor = System.Drawing.Color.White;
            this.edit_sales_item_btn.Location = new System.Drawing.Point(278, 204);
            this.edit_sales_item_btn.Margin = new System.Windows.Forms.Padding(6);
            this.edit_sales_item_btn.Name = "edit_sales_item_btn";
            this.edit_sales_item_btn.Size = new System.Drawing.Size(218, 52);
            this.edit_sales_item_btn.TabIndex = 53;
            this.edit_sales_item_btn.Text = "Edit Sales Item";
            this.edit_sales_item_btn.UseVisualStyleBackColor = true;
            this.edit_sales_item_btn.Click += new System.EventHandler(this.edit_sales_item_btn1_Click);
            // 
            // add_customer_btn
            // 
            this.add_customer_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("add_customer_btn.BackgroundImage")));
            this.add_customer_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add_customer_btn.ForeColor = System.Drawing.Color.White;
            this.add_customer_btn.Location = new System.Drawing.Point(278, 329);
            this.add_customer_btn.Margin = new System.Windows.Forms.Padding(6);
            this.add_customer_btn.Name = "add_customer_btn";
            this.add_customer_btn.Size = new System.Drawing.Size(218, 52);
            this.add_customer_btn.TabIndex = 52;
            this.add_customer_btn.Text = "New Customer";
            this.add_customer_btn.UseVisualStyleBackColor = true;
            this.add_customer_btn.Click += new System.EventHandler(this.add_customer_btn1_Click);
            // 
            // add_sales_agent_btn
            // 
            this.add_sales_agent_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("add_sales_agent_btn.BackgroundImage")));
            this.add_sales_agent_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add_sales_agent_btn.ForeColor = System.Drawing.Color.White;
            this.add_sales_agent_btn.Location = new System.Drawing.Point(278, 392);
            this.add_sales_agent_btn.Margin = new System.Windows.Forms.Padding(6);
            this.add_sales_agent_btn.Name = "add_sales_agent_btn";
            this.add_sales_agent_btn.Size = new System.Drawing.Size(218, 52);
            this.add_sales_agent_btn.TabIndex = 51;
            this.add_sales_agent_btn.Text = "New Agent";
            this.add_sales_agent_btn.UseVisualStyleBackColor = true;
            this.add_sales_agent_btn.Click += new System.EventHandler(this.add_sales_agent_btn1_Click);
            // 
            // change_price_btn
            // 
            this.change_price_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("change_price_btn.BackgroundImage")));
            this.change_price_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.change_price_btn.ForeColor = System.Drawing.Color.White;
            this.change_price_btn.Location = new System.Drawing.Point(38, 521);
            this.change_price_btn.Margin = new System.Windows.Forms.Padding(6);
            this.change_price_btn.Name = "change_price_btn";
            this.change_price_btn.Size = new System.Drawing.Size(218, 52);
            this.change_price_btn.TabIndex = 50;
            this.change_price_btn.Text = "Change Price(s)";
            this.change_price_btn.UseVisualStyleBackColor = true;
            this.change_price_btn.Click += new System.EventHandler(this.change_price_btn1_Click);
            // 
            // change_password_btn
            // 
            this.change_password_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("change_password_btn.BackgroundImage")));
            this.change_password_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.change_password_btn.ForeColor = System.Drawing.Color.White;
            this.change_password_btn.Location = new System.Drawing.Point(688, 629);
            this.change_password_btn.Margin = new System.Windows.Forms.Padding(6);
            this.change_password_btn.Name = "change_password_btn";
            this.change_password_btn.Size = new System.Drawing.Size(244, 52);
            this.change_password_btn.TabIndex = 49;
            this.change_password_btn.Text = "Change Password";
            this.change_password_btn.UseVisualStyleBackColor = true;
            this.change_password_btn.Click += new System.EventHandler(this.change_password_btn_Click);
            // 
            // button24
            // 
            this.button24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button24.BackgroundImage")));
            this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button24.ForeColor = System.Drawing.Color.White;
            this.button24.Location = new System.Drawing.Point(1196, 521);
            this.button24.Margin = new System.Windows.Forms.Padding(6);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(260, 52);
            this.button24.TabIndex = 48;
            this.button24.Text = "New Liability";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click_1);
            // 
            // new_income_btn
            // 
            this.new_income_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("new_income_btn.BackgroundImage")));
            this.new_income_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.new_income_btn.ForeColor = System.Drawing.Color.White;
            this.new_income_btn.Location = new System.Drawing.Point(1196, 456);
            this.new_income_btn.Margin = new System.Windows.Forms.Padding(6);
            this.new_income_btn.Name = "new_income_btn";
            this.new_income_btn.Size = new System.Drawing.Size(260, 52);
            this.new_income_btn.TabIndex = 47;
            this.new_income_btn.Text = "New Revenue";
            this.new_income_btn.UseVisualStyleBackColor = true;
            this.new_income_btn.Click += new System.EventHandler(this.new_income_btn_Click);
            // 
            // account_posting_btn
            // 
            this.account_posting_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("account_posting_btn.BackgroundImage")));
            this.account_posting_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.account_posting_btn.ForeColor = System.Drawing.Color.White;
            this.account_posting_btn.Location = new System.Drawing.Point(1196, 644);
            this.account_posting_btn.Margin = new System.Windows.Forms.Padding(6);
            this.account_posting_btn.Name = "account_posting_btn";
            this.account_posting_btn.Size = new System.Drawing.Size(260, 52);
            this.account_posting_btn.TabIndex = 46;
            this.account_posting_btn.Text = "Account Posting";
            this.account_posting_btn.UseVisualStyleBackColor = true;
            this.account_posting_btn.Click += new System.EventHandler(this.button33_Click);
            // 
            // edit_category_btn
            // 
            this.edit_category_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edit_category_btn.BackgroundImage")));
            this.edit_category_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edit_category_btn.ForeColor = System.Drawing.Color.White;
            this.edit_category_btn.Location = new System.Drawing.Point(278, 519);
            this.edit_category_btn.Margin = new System.Windows.Forms.Padding(6);
            this.edit_category_btn.Name = "edit_category_btn";
            this.edit_category_btn.Size = new System.Drawing.Size(218, 52);
            this.edit_category_btn.TabIndex = 44;
            this.edit_category_btn.Text = "Edit  Category";
            this.edit_category_btn.UseVisualStyleBackColor = true;
            this.edit_category_btn.Click += new System.EventHandler(this.edit_category_btn_Click);
            // 
            // reverse_sales_btn
            // 
            this.reverse_sales_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reverse_sales_btn.BackgroundImage")));
            this.reverse_sales_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reverse_sales_btn.ForeColor = System.Drawing.Color.White;
            this.reverse_sales_btn.Location = new System.Drawing.Point(38, 202);
            this.reverse_sales_btn.Margin = new System.Windows.Forms.Padding(6);
            this.reverse_sales_btn.Name = "reverse_sales_btn";
            this.reverse_sales_btn.Size = new System.Drawing.Size(218, 52);
            this.reverse_sales_btn.TabIndex = 43;
            this.reverse_sales_btn.Text = "Reverse  Sales";
            this.reverse_sales_btn.UseVisualStyleBackColor = true;
            this.reverse_sales_btn.Click += new System.EventHandler(this.button31_Click);
            // 
            // reverse_purchases_btn
            // 
            this.reverse_purchases_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("reverse_purchases_btn.BackgroundImage")));
            this.reverse_purchases_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reverse_purchases_btn.ForeColor = System.Drawing.Color.White;
            this.reverse_purchases_btn.Location = new System.Drawing.Point(642, 202);
            this.reverse_purchases_btn.Margin = new System.Windows.Forms.Padding(6);
            this.reverse_purchases_btn.Name = "reverse_purchases_btn";
            this.reverse_purchases_btn.Size = new System.Drawing.Size(218, 52);
            this.reverse_purchases_btn.TabIndex = 42;
            this.reverse_purchases_btn.Text = "Reverse Purchase";
            this.reverse_purchases_btn.UseVisualStyleBackColor = true;
            this.reverse_purchases_btn.Click += new System.EventHandler(this.button30_Click);
            // 
            // generate_sales_invoice_btn
            // 
            this.generate_sales_invoice_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("generate_sales_invoice_btn.BackgroundImage")));
            this.generate_sales_invoice_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generate_sales_invoice_btn.ForeColor = System.Drawing.Color.White;
            this.generate_sales_invoice_btn.Location = new System.Drawing.Point(278, 456);
            this.generate_sales_invoice_btn.Margin = new System.Windows.Forms.Padding(6);
            this.generate_sales_invoice_btn.Name = "generate_sales_invoice_btn";
            this.generate_sales_invoice_btn.Size = new System.Drawing.Size(218, 52);
            this.generate_sales_invoice_btn.TabIndex = 41;
            this.generate_sales_invoice_btn.Text = "Re-Print Invoice";
            this.generate_sales_invoice_btn.UseVisualStyleBackColor = true;
            this.generate_sales_invoice_btn.Click += new System.EventHandler(this.button29_Click);
            // 
            // report_btn
            // 
            this.report_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("report_btn.BackgroundImage")));
            this.report_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.report_btn.ForeColor = System.Drawing.Color.White;
            this.report_btn.Location = new System.Drawing.Point(1196, 202);
            this.report_btn.Margin = new System.Windows.Forms.Padding(6);
            this.report_btn.Name = "report_btn";
            this.report_btn.Size = new System.Drawing.Size(260, 52);
            this.report_btn.TabIndex = 36;
            this.report_btn.Text = "Reports";
            this.report_btn.UseVisualStyleBackColor = true;
            this.report_btn.Click += new System.EventHandler(this.button24_Click);
            // 
            // button21
            // 
            this.button21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button21.BackgroundImage")));
            this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button21.ForeColor = System.Drawing.Color.White;
            this.button21.Location = new System.Drawing.Point(888, 392);
            this.button21.Margin = new System.Windows.Forms.Padding(6);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(212, 52);
            this.button21.TabIndex = 33;
            this.button21.Text = "Set Prompt Qty.";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // edit_creditor_btn
            // 
            this.edit_creditor_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edit_creditor_btn.BackgroundImage")));
            this.edit_creditor_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edit_creditor_btn.ForeColor = System.Drawing.Color.White;
            this.edit_creditor_btn.Location = new System.Drawing.Point(888, 329);
            this.edit_creditor_btn.Margin = new System.Windows.Forms.Padding(6);
            this.edit_creditor_btn.Name = "edit_creditor_btn";
            this.edit_creditor_btn.Size = new System.Drawing.Size(212, 52);
            this.edit_creditor_btn.TabIndex = 32;
            this.edit_creditor_btn.Text = "Edit Creditor ";
            this.edit_creditor_btn.UseVisualStyleBackColor = true;
            this.edit_creditor_btn.Click += new System.EventHandler(this.button20_Click);
            // 
            // edit_customer_btn
            // 
            this.edit_customer_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edit_customer_btn.BackgroundImage")));
            this.edit_customer_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.edit_customer_btn.ForeColor = System.Drawing.Color.White;
            this.edit_customer_btn.Location = new System.Drawing.Point(38, 456);
            this.edit_customer_btn.Margin = new System.Windows.Forms.Padding(6);
            this.edit_customer_btn.Name = "edit_customer_btn";
            this.edit_customer_btn.Size = new System.Drawing.Size(218, 52);
            this.edit_customer_btn.TabIndex = 30;
            this.edit_customer_btn.Text = "Edit Customer";
            this.edit_customer_btn.UseVisualStyleBackColor = true;
            this.edit_customer_btn.Click += new System.EventHandler(this.button18_Click);
            // 
            // button16
            // 
            this.button16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button16.BackgroundImage")));
            this.button16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button16.ForeColor = System.Drawing.Color.White;
            this.button16.Location = new System.Drawing.Point(38, 392);
            this.button16.Margin = new System.Windows.Forms.Padding(6);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(218, 52);
            this.button16.TabIndex = 28;
            this.button16.Text = "Bounced Cheque";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button15
            // 
            this.button15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button15.BackgroundImage")));
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button15.ForeColor = System.Drawing.Color.White;
            this.button15.Location = new System.Drawing.Point(278, 265);
            this.button15.Margin = new System.Windows.Forms.Padding(6);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(218, 52);
            this.button15.TabIndex = 27;
            this.button15.Text = "Post-dated Cheque";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // customer_payment_btn
            // 
            this.customer_payment_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("customer_payment_btn.BackgroundImage")));
            this.customer_payment_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.customer_payment_btn.ForeColor = System.Drawing.Color.White;
            this.customer_payment_btn.Location = new System.Drawing.Point(38, 329);
            this.customer_payment_btn.Margin = new System.Windows.Forms.Padding(6);
            this.customer_payment_btn.Name = "customer_payment_btn";
            this.customer_payment_btn.Size = new System.Drawing.Size(218, 52);
            this.customer_payment_btn.TabIndex = 26;
            this.customer_payment_btn.Text = "Customer Payment";
            this.customer_payment_btn.UseVisualStyleBackColor = true;
            this.customer_payment_btn.Click += new System.EventHandler(this.button14_Click);
            // 
            // creditor_payment_btn
            // 
            this.creditor_payment_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("creditor_payment_btn.BackgroundImage")));
            this.creditor_payment_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creditor_payment_btn.ForeColor = System.Drawing.Color.White;
            this.creditor_payment_btn.Location = new System.Drawing.Point(888, 265);
            this.creditor_payment_btn.Margin = new System.Windows.Forms.Padding(6);
            this.creditor_payment_btn.Name = "creditor_payment_btn";
            this.creditor_payment_btn.Size = new System.Drawing.Size(212, 52);
            this.creditor_payment_btn.TabIndex = 25;
            this.creditor_payment_btn.Text = "Payment";
            this.creditor_payment_btn.UseVisualStyleBackColor = true;
            this.creditor_payment_btn.Click += new System.EventHandler(this.button13_Click);
            // 
            // creditor_invoice_btn
            // 
            this.creditor_invoice_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("creditor_invoice_btn.BackgroundImage")));
            this.creditor_invoice_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creditor_invoice_btn.ForeColor = System.Drawing.Color.White;
            this.creditor_invoice_btn.Location = new System.Drawing.Point(888, 202);
            this.creditor_invoice_btn.Margin = new System.Windows.Forms.Padding(6);
            this.creditor_invoice_btn.Name = "creditor_invoice_btn";
            this.creditor_invoice_btn.Size = new System.Drawing.Size(212, 52);
            this.creditor_invoice_btn.TabIndex = 24;
            this.creditor_invoice_btn.Text = "Creditor Invoice";
            this.creditor_invoice_btn.UseVisualStyleBackColor = true;
            this.creditor_invoice_btn.Click += new System.EventHandler(this.button12_Click);
            // 
            // add_sales_item_btn
            // 
            this.add_sales_item_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("add_sales_item_btn.BackgroundImage")));
            this.add_sales_item_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.add_sales_item_btn.ForeColor = System.Drawing.Color.White;
            this.add_sales_item_btn.Location = new System.Drawing.Point(38, 265);
            this.add_sales_item_btn.Margin = new System.Windows.Forms.Padding(6);
            this.add_sales_item_btn.Name = "add_sales_item_btn";
            this.add_sales_item_btn.Size = new System.Drawing.Size(218, 52);
            this.add_sales_item_btn.TabIndex = 22;
            this.add_sales_item_btn.Text = "Add Sales Item";
            this.add_sales_item_btn.UseVisualStyleBackColor = true;
            this.add_sales_item_btn.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button9.BackgroundImage")));
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.ForeColor = System.Drawing.Color.White;
            this.button9.Location = new System.Drawing.Point(888, 138);
            this.button9.Margin = new System.Windows.Forms.Padding(6);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(212, 52);
            this.button9.TabIndex = 21;
            this.button9.Text = "Return Outwards";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // purchases_btn
            // 
            this.purchases_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("purchases_btn.BackgroundImage")));
            this.purchases_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.purchases_btn.ForeColor = System.Drawing.Color.White;
            this.purchases_btn.Location = new System.Drawing.Point(642, 138);
            this.purchases_btn.Margin = new System.Windows.Forms.Padding(6);
            this.purchases_btn.Name = "purchases_btn";
            this.purchases_btn.Size = new System.Drawing.Size(218, 52);
            this.purchases_btn.TabIndex = 20;
            this.purchases_btn.Text = "Purchase";
            this.purchases_btn.UseVisualStyleBackColor = true;
            this.purchases_btn.Click += new System.EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button7.BackgroundImage")));
            this.button7.Enabled = false;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.ForeColor = System.Drawing.Color.White;
            this.button7.Location = new System.Drawing.Point(708, 54);
            this.button7.Margin = new System.Windows.Forms.Padding(6);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(294, 52);
            this.button7.TabIndex = 19;
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(278, 138);
            this.button4.Margin = new System.Windows.Forms.Padding(6);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(218, 52);
            this.button4.TabIndex = 18;
            this.button4.Text = "Return Inwards";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // sell_items_btn
            // 
            this.sell_items_btn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sell_items_btn.BackgroundImage")));
            this.sell_items_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sell_items_btn.ForeColor = System.Drawing.Color.White;
            this.sell_items_btn.Location = new System.Drawing.Point(38, 138);
            this.sell_items_btn.Margin = new System.Windows.Forms.Padding(6);
            this.sell_items_btn.Name = "sell_items_btn";
            this.sell_items_btn.Size = new System.Drawing.Size(218, 52);
            this.sell_items_btn.TabIndex = 17;
            this.sell_items_btn.Text = "Sell";
            this.sell_items_btn.UseVisualStyleBackColor = true;
            this.sell_items_btn.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
            this.button5.Enabled = false;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(170, 54);
            this.button5.Margin = new System.Windows.Forms.Padding(6);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(188, 52);
            this.button5.TabIndex = 16;
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Gray;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(1564, 0);
            this.button3.Margin = new System.Windows.Forms.Padding(6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(462, 44);
            this.button3.TabIndex = 13;
            this.button3.Text = "Overdue Debts && Post-dated Cheques";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 46);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(2044, 188);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackgroundImage = global::salesperson.Properties.Resources.spacer;
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sales_menu,
            this.stockToolStripMenuItem1,
            this.supervise_menu,
            this.search_menu,
            this.reportsToolStripMenuItem,
            this.paymentsToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.hotel_main_menu,
            this.dataUploadToolStripMenuItem,
            this.taxToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(12, 4, 0, 4);
            this.menuStrip1.Size = new System.Drawing.Size(2044, 46);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // sales_menu
            // 
            this.sales_menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.general_sales_form_smenu,
            this.record_sales_menuItem,
            this.sell_by_barcode_smenu,
            this.toolStripMenuItem3,
            this.toolStripMenuItem5,
            this.renew_sales_menuItem,
            this.add_salesItem_menuItem,
            this.drop_salesItem_menuItem,
            this.reverse_sales_smenu,
            this.regenerateInvoiceToolStripMenuItem});
            this.sales_menu.Name = "sales_menu";
            this.sales_menu.Size = new System.Drawing.Size(81, 38);
            this.sales_menu.Text = "Sales";
            // 
            // general_sales_form_smenu
            // 
            this.general_sales_form_smenu.Name = "general_sales_form_smenu";
            this.general_sales_form_smenu.Size = new System.Drawing.Size(313, 38);
            this.general_sales_form_smenu.Text = "sell item(s)";
            this.general_sales_form_smenu.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // record_sales_menuItem
            // 
            this.record_sales_menuItem.Name = "record_sales_menuItem";
            this.record_sales_menuItem.Size = new System.Drawing.Size(313, 38);
            this.record_sales_menuItem.Text = "sell by item name";
            this.record_sales_menuItem.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // sell_by_barcode_smenu
            // 
            this.sell_by_barcode_smenu.Name = "sell_by_barcode_smenu";
            this.sell_by_barcode_smenu.Size = new System.Drawing.Size(313, 38);
            this.sell_by_barcode_smenu.Text = "sell by barcode";
            this.sell_by_barcode_smenu.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(313, 38);
            this.toolStripMenuItem3.Text = "sell by item code";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_5);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(313, 38);
            this.toolStripMenuItem5.Text = "sell at branch";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click_2);
            // 
            // renew_sales_menuItem
            // 
            this.renew_sales_menuItem.Name = "renew_sales_menuItem";
            this.renew_sales_menuItem.Size = new System.Drawing.Size(313, 38);
            this.renew_sales_menuItem.Text = "renew sales item";
            this.renew_sales_menuItem.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // add_salesItem_menuItem
            // 
            this.add_salesItem_menuItem.Name = "add_salesItem_menuItem";
            this.add_salesItem_menuItem.Size = new System.Drawing.Size(313, 38);
            this.add_salesItem_menuItem.Text = "add sales item";
            this.add_salesItem_menuItem.Click += new System.EventHandler(this.recordSalesItemToolStripMenuItem_Click);
            // 
            // drop_salesItem_menuItem
            // 
            this.drop_salesItem_menuItem.Name = "drop_salesItem_menuItem";
            this.drop_salesItem_menuItem.Size = new System.Drawing.Size(313, 38);
            this.drop_salesItem_menuItem.Text = "drop sales item";
            this.drop_salesItem_menuItem.Click += new System.EventHandler(this.dropSalesItemToolStripMenuItem_Click);
            // 
            // reverse_sales_smenu
            // 
            this.reverse_sales_smenu.Name = "reverse_sales_smenu";
            this.reverse_sales_smenu.Size = new System.Drawing.Size(313, 38);
            this.reverse_sales_smenu.Text = "reverse sales";
            this.reverse_sales_smenu.Click += new System.EventHandler(this.toolStripMenuItem15_Click);
            // 
            // regenerateInvoiceToolStripMenuItem
            // 
            this.regenerateInvoiceToolStripMenuItem.Name = "regenerateInvoiceToolStripMenuItem";
            this.regenerateInvoiceToolStripMenuItem.Size = new System.Drawing.Size(313, 38);
            this.regenerateInvoiceToolStripMenuItem.Text = "regenerate invoice";
            this.regenerateInvoiceToolStripMenuItem.Click += new System.EventHandler(this.regenerateInvoiceToolStripMenuItem_Click);
            // 
            // stockToolStripMenuItem1
            // 
            this.stockToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_barcode_smenu,
            this.toolStripMenuItem4,
            this.addStockToolStripMenuItem,
            this.purchases_barcode_smenu,
            this.toolStripMenuItem8,
            this.toolStripMenuItem10,
            this.edit_stock_menuItem,
            this.group_to_members_trnsf_smenu});
            this.stockToolStripMenuItem1.Name = "stockToolStripMenuItem1";
            this.stockToolStripMenuItem1.Size = new System.Drawing.Size(84, 38);
            this.stockToolStripMenuItem1.Text = "Stock";
            // 
            // add_barcode_smenu
            // 
            this.add_barcode_smenu.Name = "add_barcode_smenu";
            this.add_barcode_smenu.Size = new System.Drawing.Size(411, 38);
            this.add_barcode_smenu.Text = "Add BarCode";
            this.add_barcode_smenu.Click += new System.EventHandler(this.toolStripMenuItem5_Click_1);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(411, 38);
            this.toolStripMenuItem4.Text = "Branch Transfer";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click_3);
            // 
            // addStockToolStripMenuItem
            // 
            this.addStockToolStripMenuItem.Name = "addStockToolStripMenuItem";
            this.addStockToolStripMenuItem.Size = new System.Drawing.Size(411, 38);
            this.addStockToolStripMenuItem.Text = "New Purchases";
            this.addStockToolStripMenuItem.Click += new System.EventHandler(this.addStockToolStripMenuItem_Click);
            // 
            // purchases_barcode_smenu
            // 
            this.purchases_barcode_smenu.Name = "purchases_barcode_smenu";
            this.purchases_barcode_smenu.Size = new System.Drawing.Size(411, 38);
            this.purchases_barcode_smenu.Text = "New Purchase - BarCode";
            this.purchases_barcode_smenu.Click += new System.EventHandler(this.toolStripMenuItem3_Click_4);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(411, 38);
            this.toolStripMenuItem8.Text = "Set Unit Cost";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click_1);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(411, 38);
            this.toolStripMenuItem10.Text = "Receive Stock From Branch";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click_1);
            // 
            // edit_stock_menuItem
            // 
            this.edit_stock_menuItem.Name = "edit_stock_menuItem";
            this.edit_stock_menuItem.Size = new System.Drawing.Size(411, 38);
            this.edit_stock_menuItem.Text = "Reverse Purchases";
            this.edit_stock_menuItem.Click += new System.EventHandler(this.editStockToolStripMenuItem_Click);
            // 
            // group_to_members_trnsf_smenu
            // 
            this.group_to_members_trnsf_smenu.Name = "group_to_members_trnsf_smenu";
            this.group_to_members_trnsf_smenu.Size = new System.Drawing.Size(411, 38);
            this.group_to_members_trnsf_smenu.Text = "Group To Members Transfer";
            this.group_to_members_trnsf_smenu.Click += new System.EventHandler(this.group_to_members_trnsf_smenu_Click);
            // 
            // supervise_menu
            // 
            this.supervise_menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem15,
            this.assign_user_rights_smenu,
            this.clear_expired_menuItem,
            this.change_unit_price_menuItem,
            this.drop_salesperson_menuItem,
            this.toolStripMenuItem12,
            this.toolStripMenuItem11,
            this.group_setup_smenu,
            this.toolStripMenuItem1,
            this.renewSalespersonToolStripMenuItem,
            this.updateVATRatesToolStripMenuItem,
            this.updateCompanyInformationToolStripMenuItem,
            this.toolStripMenuItem7,
            this.reconcile_stock_submenu});
            this.supervise_menu.Name = "supervise_menu";
            this.supervise_menu.Size = new System.Drawing.Size(130, 38);
            this.supervise_menu.Text = "Supervise";
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemCategoryToolStripMenuItem,
            this.salesAgentToolStripMenuItem,
            this.systemUserToolStripMenuItem,
            this.creditorToolStripMenuItem,
            this.customerToolStripMenuItem,
            this.assetToolStripMenuItem,
            this.expenseItemToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.unitNameToolStripMenuItem1});
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(426, 38);
            this.toolStripMenuItem15.Text = "Add";
            // 
            // itemCategoryToolStripMenuItem
            // 
            this.itemCategoryToolStripMenuItem.Name = "itemCategoryToolStripMenuItem";
            this.itemCategoryToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.itemCategoryToolStripMenuItem.Text = "item category";
            this.itemCategoryToolStripMenuItem.Click += new System.EventHandler(this.itemCategoryToolStripMenuItem_Click);
            // 
            // salesAgentToolStripMenuItem
            // 
            this.salesAgentToolStripMenuItem.Name = "salesAgentToolStripMenuItem";
            this.salesAgentToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.salesAgentToolStripMenuItem.Text = "sales agent";
            this.salesAgentToolStripMenuItem.Click += new System.EventHandler(this.salesAgentToolStripMenuItem_Click_1);
            // 
            // systemUserToolStripMenuItem
            // 
            this.systemUserToolStripMenuItem.Name = "systemUserToolStripMenuItem";
            this.systemUserToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.systemUserToolStripMenuItem.Text = "system user";
            this.systemUserToolStripMenuItem.Click += new System.EventHandler(this.systemUserToolStripMenuItem_Click);
            // 
            // creditorToolStripMenuItem
            // 
            this.creditorToolStripMenuItem.Name = "creditorToolStripMenuItem";
            this.creditorToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.creditorToolStripMenuItem.Text = "creditor";
            this.creditorToolStripMenuItem.Click += new System.EventHandler(this.creditorToolStripMenuItem_Click);
            // 
            // customerToolStripMenuItem
            // 
            this.customerToolStripMenuItem.Name = "customerToolStripMenuItem";
            this.customerToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.customerToolStripMenuItem.Text = "customer";
            this.customerToolStripMenuItem.Click += new System.EventHandler(this.customerToolStripMenuItem_Click);
            // 
            // assetToolStripMenuItem
            // 
            this.assetToolStripMenuItem.Name = "assetToolStripMenuItem";
            this.assetToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.assetToolStripMenuItem.Text = "asset";
            this.assetToolStripMenuItem.Click += new System.EventHandler(this.assetToolStripMenuItem_Click);
            // 
            // expenseItemToolStripMenuItem
            // 
            this.expenseItemToolStripMenuItem.Name = "expenseItemToolStripMenuItem";
            this.expenseItemToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.expenseItemToolStripMenuItem.Text = "expense item";
            this.expenseItemToolStripMenuItem.Click += new System.EventHandler(this.expenseItemToolStripMenuItem_Click);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(261, 38);
            this.projectToolStripMenuItem.Text = "project";
            this.projectToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
            // 
            // unitNameToolStripMenuItem1
            // 
            this.unitNameToolStripMenuItem1.Name = "unitNameToolStripMenuItem1";
            this.unitNameToolStripMenuItem1.Size = new System.Drawing.Size(261, 38);
            this.unitNameToolStripMenuItem1.Text = "unit name";
            this.unitNameToolStripMenuItem1.Click += new System.EventHandler(this.unitNameToolStripMenuItem1_Click);
            // 
            // assign_user_rights_smenu
            // 
            this.assign_user_rights_smenu.Name = "assign_user_rights_smenu";
            this.assign_user_rights_smenu.Size = new System.Drawing.Size(426, 38);
            this.assign_user_rights_smenu.Text = "assign user rights";
            this.assign_user_rights_smenu.Click += new System.EventHandler(this.assign_user_rights_smenu_Click);
            // 
            // clear_expired_menuItem
            // 
            this.clear_expired_menuItem.Name = "clear_expired_menuItem";
            this.clear_expired_menuItem.Size = new System.Drawing.Size(426, 38);
            this.clear_expired_menuItem.Text = "clear expired items";
            this.clear_expired_menuItem.Click += new System.EventHandler(this.toolStripMenuItem2_Click_1);
            // 
            // change_unit_price_menuItem
            // 
            this.change_unit_price_menuItem.Name = "change_unit_price_menuItem";
            this.change_unit_price_menuItem.Size = new System.Drawing.Size(426, 38);
            this.change_unit_price_menuItem.Text = "change prices";
            this.change_unit_price_menuItem.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // drop_salesperson_menuItem
            // 
            this.drop_salesperson_menuItem.Name = "drop_salesperson_menuItem";
            this.drop_salesperson_menuItem.Size = new System.Drawing.Size(426, 38);
            this.drop_salesperson_menuItem.Text = "drop salesperson";
            this.drop_salesperson_menuItem.Click += new System.EventHandler(this.dropSalespersonToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.categoryToolStripMenuItem1,
            this.salesItemToolStripMenuItem,
            this.itemSuppliersToolStripMenuItem,
            this.passwordToolStripMenuItem});
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(426, 38);
            this.toolStripMenuItem12.Text = "Edit";
            // 
            // categoryToolStripMenuItem1
            // 
            this.categoryToolStripMenuItem1.Name = "categoryToolStripMenuItem1";
            this.categoryToolStripMenuItem1.Size = new System.Drawing.Size(267, 38);
            this.categoryToolStripMenuItem1.Text = "Category";
            this.categoryToolStripMenuItem1.Click += new System.EventHandler(this.categoryToolStripMenuItem1_Click);
            // 
            // salesItemToolStripMenuItem
            // 
            this.salesItemToolStripMenuItem.Name = "salesItemToolStripMenuItem";
            this.salesItemToolStripMenuItem.Size = new System.Drawing.Size(267, 38);
            this.salesItemToolStripMenuItem.Text = "Sales Item";
            this.salesItemToolStripMenuItem.Click += new System.EventHandler(this.salesItemToolStripMenuItem_Click);
            // 
            // itemSuppliersToolStripMenuItem
            // 
            this.itemSuppliersToolStripMenuItem.Name = "itemSuppliersToolStripMenuItem";
            this.itemSuppliersToolStripMenuItem.Size = new System.Drawing.Size(267, 38);
            this.itemSuppliersToolStripMenuItem.Text = "Item Suppliers";
            this.itemSuppliersToolStripMenuItem.Click += new System.EventHandler(this.itemSuppliersToolStripMenuItem_Click);
            // 
            // passwordToolStripMenuItem
            // 
            this.passwordToolStripMenuItem.Name = "passwordToolStripMenuItem";
            this.passwordToolStripMenuItem.Size = new System.Drawing.Size(267, 38);
            this.passwordToolStripMenuItem.Text = "Password";
            this.passwordToolStripMenuItem.Click += new System.EventHandler(this.passwordToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.categoryToolStripMenuItem,
            this.salesItemToolStripMenuItem1,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.groupToolStripMenuItem,
            this.unitNameToolStripMenuItem});
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(426, 38);
            this.toolStripMenuItem11.Text = "Delete";
            // 
            // categoryToolStripMenuItem
            // 
            this.categoryToolStripMenuItem.Name = "categoryToolStripMenuItem";
            this.categoryToolStripMenuItem.Size = new System.Drawing.Size(324, 38);
            this.categoryToolStripMenuItem.Text = "Category";
            this.categoryToolStripMenuItem.Click += new System.EventHandler(this.categoryToolStripMenuItem_Click);
            // 
            // salesItemToolStripMenuItem1
            // 
            this.salesItemToolStripMenuItem1.Name = "salesItemToolStripMenuItem1";
            this.salesItemToolStripMenuItem1.Size = new System.Drawing.Size(324, 38);
            this.salesItemToolStripMenuItem1.Text = "Sales Item";
            this.salesItemToolStripMenuItem1.Click += new System.EventHandler(this.salesItemToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(324, 38);
            this.toolStripMenuItem13.Text = "Sales Agent";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click_1);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(324, 38);
            this.toolStripMenuItem14.Text = "System User";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.toolStripMenuItem14_Click_1);
            // 
            // groupToolStripMenuItem
            // 
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Size = new System.Drawing.Size(324, 38);
            this.groupToolStripMenuItem.Text = "Group";
            this.groupToolStripMenuItem.Click += new System.EventHandler(this.groupToolStripMenuItem_Click);
            // 
            // unitNameToolStripMenuItem
            // 
            this.unitNameToolStripMenuItem.Name = "unitNameToolStripMenuItem";
            this.unitNameToolStripMenuItem.Size = new System.Drawing.Size(324, 38);
            this.unitNameToolStripMenuItem.Text = "Unit Name";
            this.unitNameToolStripMenuItem.Click += new System.EventHandler(this.unitNameToolStripMenuItem_Click);
            // 
            // group_setup_smenu
            // 
            this.group_setup_smenu.Name = "group_setup_smenu";
            this.group_setup_smenu.Size = new System.Drawing.Size(426, 38);
            this.group_setup_smenu.Text = "Group Setup";
            this.group_setup_smenu.Click += new System.EventHandler(this.group_setup_smenu_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.promptQuantityToolStripMenuItem,
            this.expirePromptDaysToolStripMenuItem,
            this.startingQuantityToolStripMenuItem,
            this.salesOptionsToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(426, 38);
            this.toolStripMenuItem1.Text = "Set";
            // 
            // promptQuantityToolStripMenuItem
            // 
            this.promptQuantityToolStripMenuItem.Name = "promptQuantityToolStripMenuItem";
            this.promptQuantityToolStripMenuItem.Size = new System.Drawing.Size(320, 38);
            this.promptQuantityToolStripMenuItem.Text = "prompt quantity";
            this.promptQuantityToolStripMenuItem.Click += new System.EventHandler(this.promptQuantityToolStripMenuItem_Click);
            // 
            // expirePromptDaysToolStripMenuItem
            // 
            this.expirePromptDaysToolStripMenuItem.Name = "expirePromptDaysToolStripMenuItem";
            this.expirePromptDaysToolStripMenuItem.Size = new System.Drawing.Size(320, 38);
            this.expirePromptDaysToolStripMenuItem.Text = "expire prompt days";
            this.expirePromptDaysToolStripMenuItem.Click += new System.EventHandler(this.expirePromptDaysToolStripMenuItem_Click);
            // 
            // startingQuantityToolStripMenuItem
            // 
            this.startingQuantityToolStripMenuItem.Name = "startingQuantityToolStripMenuItem";
            this.startingQuantityToolStripMenuItem.Size = new System.Drawing.Size(320, 38);
            this.startingQuantityToolStripMenuItem.Text = "starting quantity";
            this.startingQuantityToolStripMenuItem.Click += new System.EventHandler(this.startingQuantityToolStripMenuItem_Click);
            // 
            // salesOptionsToolStripMenuItem
            // 
            this.salesOptionsToolStripMenuItem.Name = "salesOptionsToolStripMenuItem";
            this.salesOptionsToolStripMenuItem.Size = new System.Drawing.Size(320, 38);
            this.salesOptionsToolStripMenuItem.Text = "sales options";
            this.salesOptionsToolStripMenuItem.Click += new System.EventHandler(this.salesOptionsToolStripMenuItem_Click);
            // 
            // renewSalespersonToolStripMenuItem
            // 
            this.renewSalespersonToolStripMenuItem.Name = "renewSalespersonToolStripMenuItem";
            this.renewSalespersonToolStripMenuItem.Size = new System.Drawing.Size(426, 38);
            this.renewSalespersonToolStripMenuItem.Text = "Repair Database";
            this.renewSalespersonToolStripMenuItem.Click += new System.EventHandler(this.renewSalespersonToolStripMenuItem_Click);
            // 
            // updateVATRatesToolStripMenuItem
            // 
            this.updateVATRatesToolStripMenuItem.Name = "updateVATRatesToolStripMenuItem";
            this.updateVATRatesToolStripMenuItem.Size = new System.Drawing.Size(426, 38);
            this.updateVATRatesToolStripMenuItem.Text = "update VAT rates";
            this.updateVATRatesToolStripMenuItem.Click += new System.EventHandler(this.updateVATRatesToolStripMenuItem_Click);
            // 
            // updateCompanyInformationToolStripMenuItem
            // 
            this.updateCompanyInformationToolStripMenuItem.Name = "updateCompanyInformationToolStripMenuItem";
            this.updateCompanyInformationToolStripMenuItem.Size = new System.Drawing.Size(426, 38);
            this.updateCompanyInformationToolStripMenuItem.Text = "update company information";
            this.updateCompanyInformationToolStripMenuItem.Click += new System.EventHandler(this.updateCompanyInformationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(426, 38);
            this.toolStripMenuItem7.Text = "Reset data";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click_2);
            // 
            // reconcile_stock_submenu
            // 
            this.reconcile_stock_submenu.Name = "reconcile_stock_submenu";
            this.reconcile_stock_submenu.Size = new System.Drawing.Size(426, 38);
            this.reconcile_stock_submenu.Text = "Reconcile Stock";
            this.reconcile_stock_submenu.Click += new System.EventHandler(this.reconcile_stock_submenu_Click);
            // 
            // search_menu
            // 
            this.search_menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalToolStripMenuItem1});
            this.search_menu.Name = "search_menu";
            this.search_menu.Size = new System.Drawing.Size(98, 38);
            this.search_menu.Text = "Search";
            // 
            // generalToolStripMenuItem1
            // 
            this.generalToolStripMenuItem1.Name = "generalToolStripMenuItem1";
            this.generalToolStripMenuItem1.Size = new System.Drawing.Size(196, 38);
            this.generalToolStripMenuItem1.Text = "General";
            this.generalToolStripMenuItem1.Click += new System.EventHandler(this.generalToolStripMenuItem1_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reports_smenu});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(107, 38);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // reports_smenu
            // 
            this.reports_smenu.Name = "reports_smenu";
            this.reports_smenu.Size = new System.Drawing.Size(203, 38);
            this.reports_smenu.Text = "General ";
            this.reports_smenu.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // paymentsToolStripMenuItem
            // 
            this.paymentsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toCreditorsToolStripMenuItem,
            this.fromDebtorsToolStripMenuItem,
            this.expenditureToolStripMenuItem,
            this.bounceChequeToolStripMenuItem,
            this.toolStripMenuItem9,
            this.forAssetToolStripMenuItem});
            this.paymentsToolStripMenuItem.Name = "paymentsToolStripMenuItem";
            this.paymentsToolStripMenuItem.Size = new System.Drawing.Size(129, 38);
            this.paymentsToolStripMenuItem.Text = "Payments";
            // 
            // toCreditorsToolStripMenuItem
            // 
            this.toCreditorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paymentToolStripMenuItem,
            this.invoiceFromCreditorToolStripMenuItem});
            this.toCreditorsToolStripMenuItem.Name = "toCreditorsToolStripMenuItem";
            this.toCreditorsToolStripMenuItem.Size = new System.Drawing.Size(286, 38);
            this.toCreditorsToolStripMenuItem.Text = "Creditors";
            this.toCreditorsToolStripMenuItem.Click += new System.EventHandler(this.toCreditorsToolStripMenuItem_Click);
            // 
            // paymentToolStripMenuItem
            // 
            this.paymentToolStripMenuItem.Name = "paymentToolStripMenuItem";
            this.paymentToolStripMenuItem.Size = new System.Drawing.Size(337, 38);
            this.paymentToolStripMenuItem.Text = "Payment to creditor";
            this.paymentToolStripMenuItem.Click += new System.EventHandler(this.paymentToolStripMenuItem_Click);
            // 
            // invoiceFromCreditorToolStripMenuItem
            // 
            this.invoiceFromCreditorToolStripMenuItem.Name = "invoiceFromCreditorToolStripMenuItem";
            this.invoiceFromCreditorToolStripMenuItem.Size = new System.Drawing.Size(337, 38);
            this.invoiceFromCreditorToolStripMenuItem.Text = "Invoice from creditor";
            this.invoiceFromCreditorToolStripMenuItem.Click += new System.EventHandler(this.invoiceFromCreditorToolStripMenuItem_Click);
            // 
            // fromDebtorsToolStripMenuItem
            // 
            this.fromDebtorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.creditSalesToolStripMenuItem,
            this.postDatedChequesToolStripMenuItem});
            this.fromDebtorsToolStripMenuItem.Name = "fromDebtorsToolStripMenuItem";
            this.fromDebtorsToolStripMenuItem.Size = new System.Drawing.Size(286, 38);
            this.fromDebtorsToolStripMenuItem.Text = "From Debtors";
            this.fromDebtorsToolStripMenuItem.Click += new System.EventHandler(this.fromDebtorsToolStripMenuItem_Click);
            // 
            // creditSalesToolStripMenuItem
            // 
            this.creditSalesToolStripMenuItem.Name = "creditSalesToolStripMenuItem";
            this.creditSalesToolStripMenuItem.Size = new System.Drawing.Size(332, 38);
            this.creditSalesToolStripMenuItem.Text = "Credit Sales";
            this.creditSalesToolStripMenuItem.Click += new System.EventHandler(this.creditSalesToolStripMenuItem_Click);
            // 
            // postDatedChequesToolStripMenuItem
            // 
            this.postDatedChequesToolStripMenuItem.Name = "postDatedChequesToolStripMenuItem";
            this.postDatedChequesToolStripMenuItem.Size = new System.Drawing.Size(332, 38);
            this.postDatedChequesToolStripMenuItem.Text = "Post-Dated Cheques";
            this.postDatedChequesToolStripMenuItem.Click += new System.EventHandler(this.postDatedChequesToolStripMenuItem_Click);
            // 
            // expenditureToolStripMenuItem
            // 
            this.expenditureToolStripMenuItem.Name = "expenditureToolStripMenuItem";
            this.expenditureToolStripMenuItem.Size = new System.Drawing.Size(286, 38);
            this.expenditureToolStripMenuItem.Text = "Expenditure";
            this.expenditureToolStripMenuItem.Click += new System.EventHandler(this.expenditureToolStripMenuItem_Click);
            // 
            // bounceChequeToolStripMenuItem
            // 
            this.bounceChequeToolStripMenuItem.Name = "bounceChequeToolStripMenuItem";
            this.bounceChequeToolStripMenuItem.Size = new System.Drawing.Size(286, 38);
            this.bounceChequeToolStripMenuItem.Text = "Bounce Cheque";
            this.bounceChequeToolStripMenuItem.Click += new System.EventHandler(this.bounceChequeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(286, 38);
            this.toolStripMenuItem9.Text = "Branch Payment";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click_1);
            // 
            // forAssetToolStripMenuItem
            // 
            this.forAssetToolStripMenuItem.Name = "forAssetToolStripMenuItem";
            this.forAssetToolStripMenuItem.Size = new System.Drawing.Size(286, 38);
            this.forAssetToolStripMenuItem.Text = "For Asset";
            this.forAssetToolStripMenuItem.Click += new System.EventHandler(this.forAssetToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.edit_creditor_smenu,
            this.edit_customer_smenu,
            this.edit_sales_agent_smenu,
            this.edit_purchase_cost_submenu});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(147, 38);
            this.editToolStripMenuItem.Text = "Edit Record";
            // 
            // edit_creditor_smenu
            // 
            this.edit_creditor_smenu.Name = "edit_creditor_smenu";
            this.edit_creditor_smenu.Size = new System.Drawing.Size(336, 38);
            this.edit_creditor_smenu.Text = "Creditor";
            this.edit_creditor_smenu.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // edit_customer_smenu
            // 
            this.edit_customer_smenu.Name = "edit_customer_smenu";
            this.edit_customer_smenu.Size = new System.Drawing.Size(336, 38);
            this.edit_customer_smenu.Text = "Customer";
            this.edit_customer_smenu.Click += new System.EventHandler(this.toolStripMenuItem14_Click);
            // 
            // edit_sales_agent_smenu
            // 
            this.edit_sales_agent_smenu.Name = "edit_sales_agent_smenu";
            this.edit_sales_agent_smenu.Size = new System.Drawing.Size(336, 38);
            this.edit_sales_agent_smenu.Text = "Sales Agent";
            this.edit_sales_agent_smenu.Click += new System.EventHandler(this.salesAgentToolStripMenuItem_Click);
            // 
            // edit_purchase_cost_submenu
            // 
            this.edit_purchase_cost_submenu.Name = "edit_purchase_cost_submenu";
            this.edit_purchase_cost_submenu.Size = new System.Drawing.Size(336, 38);
            this.edit_purchase_cost_submenu.Text = "Purchases (cost only)";
            this.edit_purchase_cost_submenu.Click += new System.EventHandler(this.purchasescostOnlyToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainHelpToolStripMenuItem,
            this.toolStripMenuItem6,
            this.aboutBelrerelSoftwareLtdToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(77, 38);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // mainHelpToolStripMenuItem
            // 
            this.mainHelpToolStripMenuItem.Name = "mainHelpToolStripMenuItem";
            this.mainHelpToolStripMenuItem.Size = new System.Drawing.Size(399, 38);
            this.mainHelpToolStripMenuItem.Text = "View Help";
            this.mainHelpToolStripMenuItem.Click += new System.EventHandler(this.mainHelpToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(399, 38);
            this.toolStripMenuItem6.Text = "Renew Product License";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click_2);
            // 
            // aboutBelrerelSoftwareLtdToolStripMenuItem
            // 
            this.aboutBelrerelSoftwareLtdToolStripMenuItem.Name = "aboutBelrerelSoftwareLtdToolStripMenuItem";
            this.aboutBelrerelSoftwareLtdToolStripMenuItem.Size = new System.Drawing.Size(399, 38);
            this.aboutBelrerelSoftwareLtdToolStripMenuItem.Text = "About Belrerel Software Ltd.";
            // 
            // hotel_main_menu
            // 
            this.hotel_main_menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_hotel_property_smenu,
            this.setup_rooms_smenu,
            this.rent_room_smenu});
            this.hotel_main_menu.Enabled = false;
            this.hotel_main_menu.Name = "hotel_main_menu";
            this.hotel_main_menu.Size = new System.Drawing.Size(85, 38);
            this.hotel_main_menu.Text = "Hotel";
            // 
            // add_hotel_property_smenu
            // 
            this.add_hotel_property_smenu.Name = "add_hotel_property_smenu";
            this.add_hotel_property_smenu.Size = new System.Drawing.Size(262, 38);
            this.add_hotel_property_smenu.Text = "Add Property";
            this.add_hotel_property_smenu.Click += new System.EventHandler(this.add_hotel_property_smenu_Click);
            // 
            // setup_rooms_smenu
            // 
            this.setup_rooms_smenu.Name = "setup_rooms_smenu";
            this.setup_rooms_smenu.Size = new System.Drawing.Size(262, 38);
            this.setup_rooms_smenu.Text = "Setup Rooms ";
            this.setup_rooms_smenu.Click += new System.EventHandler(this.setup_rooms_smenu_Click);
            // 
            // rent_room_smenu
            // 
            this.rent_room_smenu.Name = "rent_room_smenu";
            this.rent_room_smenu.Size = new System.Drawing.Size(262, 38);
            this.rent_room_smenu.Text = "Rent Room";
            // 
            // dataUploadToolStripMenuItem
            // 
            this.dataUploadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadToServerToolStripMenuItem});
            this.dataUploadToolStripMenuItem.Name = "dataUploadToolStripMenuItem";
            this.dataUploadToolStripMenuItem.Size = new System.Drawing.Size(159, 38);
            this.dataUploadToolStripMenuItem.Text = "Data Upload";
            // 
            // uploadToServerToolStripMenuItem
            // 
            this.uploadToServerToolStripMenuItem.Name = "uploadToServerToolStripMenuItem";
            this.uploadToServerToolStripMenuItem.Size = new System.Drawing.Size(288, 38);
            this.uploadToServerToolStripMenuItem.Text = "upload to server";
            this.uploadToServerToolStripMenuItem.Click += new System.EventHandler(this.uploadToServerToolStripMenuItem_Click);
            // 
            // taxToolStripMenuItem
            // 
            this.taxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setSalesTaxRegimeToolStripMenuItem});
            this.taxToolStripMenuItem.Name = "taxToolStripMenuItem";
            this.taxToolStripMenuItem.Size = new System.Drawing.Size(60, 38);
            this.taxToolStripMenuItem.Text = "Tax";
            // 
            // setSalesTaxRegimeToolStripMenuItem
            // 
            this.setSalesTaxRegimeToolStripMenuItem.Name = "setSalesTaxRegimeToolStripMenuItem";
            this.setSalesTaxRegimeToolStripMenuItem.Size = new System.Drawing.Size(336, 38);
            this.setSalesTaxRegimeToolStripMenuItem.Text = "Set Sales Tax Regime";
            this.setSalesTaxRegimeToolStripMenuItem.Click += new System.EventHandler(this.setSalesTaxRegimeToolStripMenuItem_Click);
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(2044, 1171);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.main_panel);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AcVentoryR";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.main_FormClosed);
            this.Load += new System.EventHandler(this.main_Load);
            this.Click += new System.EventHandler(this.main_Click);
            this.DoubleClick += new System.EventHandler(this.main_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.search_img)).EndInit();
            this.main_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
