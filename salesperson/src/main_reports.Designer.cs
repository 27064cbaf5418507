namespace salesperson
{
    partial class main_reports
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(main_reports));
            this.label2 = new System.Windows.Forms.Label();
            this.start_date = new System.Windows.Forms.DateTimePicker();
            this.end_date = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.report_box = new System.Windows.Forms.GroupBox();
            this.stock_cost_chx = new System.Windows.Forms.RadioButton();
            this.branch_account_chx = new System.Windows.Forms.RadioButton();
            this.unit_sales_by_amt_chx = new System.Windows.Forms.RadioButton();
            this.unit_sales_by_qty_chx = new System.Windows.Forms.RadioButton();
            this.stock_state_as_at_chx = new System.Windows.Forms.RadioButton();
            this.credit_sales_chx = new System.Windows.Forms.RadioButton();
            this.mini_pand = new System.Windows.Forms.RadioButton();
            this.particular_agent_activity_chx = new System.Windows.Forms.RadioButton();
            this.branch_stock_chx = new System.Windows.Forms.RadioButton();
            this.price_list_chx = new System.Windows.Forms.RadioButton();
            this.sales_by_user_acc_chx = new System.Windows.Forms.RadioButton();
            this.trial_balance_chx = new System.Windows.Forms.RadioButton();
            this.cash_sales_chx = new System.Windows.Forms.RadioButton();
            this.net_sales_chx = new System.Windows.Forms.RadioButton();
            this.creditor_purchase_detail_chx = new System.Windows.Forms.RadioButton();
            this.customer_sales_detail_chx = new System.Windows.Forms.RadioButton();
            this.particular_capital_alc_chx = new System.Windows.Forms.RadioButton();
            this.capital_alc_chx = new System.Windows.Forms.RadioButton();
            this.item_statement_chx = new System.Windows.Forms.RadioButton();
            this.non_current_asset_chx = new System.Windows.Forms.RadioButton();
            this.current_asset_chx = new System.Windows.Forms.RadioButton();
            this.particular_asset_chx = new System.Windows.Forms.RadioButton();
            this.asset_alc_chx = new System.Windows.Forms.RadioButton();
            this.non_current_liabililty_chx = new System.Windows.Forms.RadioButton();
            this.current_liability_chx = new System.Windows.Forms.RadioButton();
            this.particular_liability_chx = new System.Windows.Forms.RadioButton();
            this.liability_chx = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.particular_revenue_chx = new System.Windows.Forms.RadioButton();
            this.revenue_chx = new System.Windows.Forms.RadioButton();
            this.stock_value_chx = new System.Windows.Forms.RadioButton();
            this.customer_sales_summary_chx = new System.Windows.Forms.RadioButton();
            this.customer_balances_chx = new System.Windows.Forms.RadioButton();
            this.particular_agent_unit_sl_chx = new System.Windows.Forms.RadioButton();
            this.particular_agent_categorized_sl_chx = new System.Windows.Forms.RadioButton();
            this.top_sales_chx = new System.Windows.Forms.RadioButton();
            this.particular_agent_chx = new System.Windows.Forms.RadioButton();
            this.agents_sales_chx = new System.Windows.Forms.RadioButton();
            this.unit_sales_chx = new System.Windows.Forms.RadioButton();
            this.categorized_sales_chx = new System.Windows.Forms.RadioButton();
            this.aging_analysis_chx = new System.Windows.Forms.RadioButton();
            this.particular_bank_chx = new System.Windows.Forms.RadioButton();
            this.particular_expense_chx = new System.Windows.Forms.RadioButton();
            this.particular_creditor_chx = new System.Windows.Forms.RadioButton();
            this.particular_debtor_chx = new System.Windows.Forms.RadioButton();
            this.expenses_chx = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.return_outward_detailed = new System.Windows.Forms.RadioButton();
            this.return_inwards_details = new System.Windows.Forms.RadioButton();
            this.debtors_alc_details = new System.Windows.Forms.RadioButton();
            this.sales_detailed = new System.Windows.Forms.RadioButton();
            this.bounced_cheques = new System.Windows.Forms.RadioButton();
            this.purchases_detailed = new System.Windows.Forms.RadioButton();
            this.creditors_alc_dtls = new System.Windows.Forms.RadioButton();
            this.cash_alc_dtls = new System.Windows.Forms.RadioButton();
            this.bank_account_details = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.id_label = new System.Windows.Forms.Label();
            this.id_combo = new System.Windows.Forms.ComboBox();
            this.proj_selector_comb = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.branch_sales_chx = new System.Windows.Forms.RadioButton();
            this.report_box.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(25, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Start Date:";
            // 
            // start_date
            // 
            this.start_date.Location = new System.Drawing.Point(89, 19);
            this.start_date.Name = "start_date";
            this.start_date.Size = new System.Drawing.Size(187, 20);
            this.start_date.TabIndex = 23;
            // 
            // end_date
            // 
            this.end_date.Location = new System.Drawing.Point(371, 19);
            this.end_date.Name = "end_date";
            this.end_date.Size = new System.Drawing.Size(187, 20);
            this.end_date.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label3.Location = new System.Drawing.Point(307, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "End Date:";
            // 
            // report_box
            // 
            this.report_box.Controls.Add(this.branch_sales_chx);
            this.report_box.Controls.Add(this.stock_cost_chx);
            this.report_box.Controls.Add(this.branch_account_chx);
            this.report_box.Controls.Add(this.unit_sales_by_amt_chx);
            this.report_box.Controls.Add(this.unit_sales_by_qty_chx);
            this.report_box.Controls.Add(this.stock_state_as_at_chx);
            this.report_box.Controls.Add(this.credit_sales_chx);
            this.report_box.Controls.Add(this.mini_pand);
            this.report_box.Controls.Add(this.particular_agent_activity_chx);
            this.report_box.Controls.Add(this.branch_stock_chx);
            this.report_box.Controls.Add(this.price_list_chx);
            this.report_box.Controls.Add(this.sales_by_user_acc_chx);
            this.report_box.Controls.Add(this.trial_balance_chx);
            this.report_box.Controls.Add(this.cash_sales_chx);
            this.report_box.Controls.Add(this.net_sales_chx);
            this.report_box.Controls.Add(this.creditor_purchase_detail_chx);
            this.report_box.Controls.Add(this.customer_sales_detail_chx);
            this.report_box.Controls.Add(this.particular_capital_alc_chx);
            this.report_box.Controls.Add(this.capital_alc_chx);
            this.report_box.Controls.Add(this.item_statement_chx);
            this.report_box.Controls.Add(this.non_current_asset_chx);
            this.report_box.Controls.Add(this.current_asset_chx);
            this.report_box.Controls.Add(this.particular_asset_chx);
            this.report_box.Controls.Add(this.asset_alc_chx);
            this.report_box.Controls.Add(this.non_current_liabililty_chx);
            this.report_box.Controls.Add(this.current_liability_chx);
            this.report_box.Controls.Add(this.particular_liability_chx);
            this.report_box.Controls.Add(this.liability_chx);
            this.report_box.Controls.Add(this.label4);
            this.report_box.Controls.Add(this.particular_revenue_chx);
            this.report_box.Controls.Add(this.revenue_chx);
            this.report_box.Controls.Add(this.stock_value_chx);
            this.report_box.Controls.Add(this.customer_sales_summary_chx);
            this.report_box.Controls.Add(this.customer_balances_chx);
            this.report_box.Controls.Add(this.particular_agent_unit_sl_chx);
            this.report_box.Controls.Add(this.particular_agent_categorized_sl_chx);
            this.report_box.Controls.Add(this.top_sales_chx);
            this.report_box.Controls.Add(this.particular_agent_chx);
            this.report_box.Controls.Add(this.agents_sales_chx);
            this.report_box.Controls.Add(this.unit_sales_chx);
            this.report_box.Controls.Add(this.categorized_sales_chx);
            this.report_box.Controls.Add(this.aging_analysis_chx);
            this.report_box.Controls.Add(this.particular_bank_chx);
            this.report_box.Controls.Add(this.particular_expense_chx);
            this.report_box.Controls.Add(this.particular_creditor_chx);
            this.report_box.Controls.Add(this.particular_debtor_chx);
            this.report_box.Controls.Add(this.expenses_chx);
            this.report_box.Controls.Add(this.label1);
            this.report_box.Controls.Add(this.return_outward_detailed);
            this.report_box.Controls.Add(this.return_inwards_details);
            this.report_box.Controls.Add(this.debtors_alc_details);
            this.report_box.Controls.Add(this.sales_detailed);
            this.report_box.Controls.Add(this.bounced_cheques);
            this.report_box.Controls.Add(this.purchases_detailed);
            this.report_box.Controls.Add(this.creditors_alc_dtls);
            this.report_box.Controls.Add(this.cash_alc_dtls);
            this.report_box.Controls.Add(this.bank_account_details);
            this.report_box.Location = new System.Drawing.Point(12, 67);
            this.report_box.Name = "report_box";
            this.report_box.Size = new System.Drawing.Size(717, 378);
            this.report_box.TabIndex = 26;
            this.report_box.TabStop = false;
            this.report_box.Text = "Select Report";
            this.report_box.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // stock_cost_chx
            // 
            this.stock_cost_chx.AutoSize = true;
            this.stock_cost_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.stock_cost_chx.Location = new System.Drawing.Point(365, 314);
            this.stock_cost_chx.Name = "stock_cost_chx";
            this.stock_cost_chx.Size = new System.Drawing.Size(77, 17);
            this.stock_cost_chx.TabIndex = 70;
            this.stock_cost_chx.TabStop = true;
            this.stock_cost_chx.Text = "Stock Cost";
            this.stock_cost_chx.UseVisualStyleBackColor = true;
            this.stock_cost_chx.CheckedChanged += new System.EventHandler(this.stock_cost_chx_CheckedChanged);
            // 
            // branch_account_chx
            // 
            this.branch_account_chx.AutoSize = true;
            this.branch_account_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.branch_account_chx.Location = new System.Drawing.Point(159, 338);
            this.branch_account_chx.Name = "branch_account_chx";
            this.branch_account_chx.Size = new System.Drawing.Size(106, 17);
            this.branch_account_chx.TabIndex = 69;
            this.branch_account_chx.TabStop = true;
            this.branch_account_chx.Text = "Particular Branch";
            this.branch_account_chx.UseVisualStyleBackColor = true;
            this.branch_account_chx.CheckedChanged += new System.EventHandler(this.branch_account_chx_CheckedChanged);
            // 
            // unit_sales_by_amt_chx
            // 
            this.unit_sales_by_amt_chx.AutoSize = true;
            this.unit_sales_by_amt_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.unit_sales_by_amt_chx.Location = new System.Drawing.Point(365, 292);
            this.unit_sales_by_amt_chx.Name = "unit_sales_by_amt_chx";
            this.unit_sales_by_amt_chx.Size = new System.Drawing.Size(155, 17);
            this.unit_sales_by_amt_chx.TabIndex = 68;
            this.unit_sales_by_amt_chx.TabStop = true;
            this.unit_sales_by_amt_chx.Text = "Unit Sales (ordered by amt.)";
            this.unit_sales_by_amt_chx.UseVisualStyleBackColor = true;
            this.unit_sales_by_amt_chx.CheckedChanged += new System.EventHandler(this.unit_sales_by_amt_chx_CheckedChanged);
            // 
            // unit_sales_by_qty_chx
            // 
            this.unit_sales_by_qty_chx.AutoSize = true;
            this.unit_sales_by_qty_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.unit_sales_by_qty_chx.Location = new System.Drawing.Point(365, 268);
            this.unit_sales_by_qty_chx.Name = "unit_sales_by_qty_chx";
            this.unit_sales_by_qty_chx.Size = new System.Drawing.Size(152, 17);
            this.unit_sales_by_qty_chx.TabIndex = 67;
            this.unit_sales_by_qty_chx.TabStop = true;
            this.unit_sales_by_qty_chx.Text = "Unit Sales (ordered by qty.)";
            this.unit_sales_by_qty_chx.UseVisualStyleBackColor = true;
            this.unit_sales_by_qty_chx.CheckedChanged += new System.EventHandler(this.unit_sales_by_qty_chx_CheckedChanged);
            // 
            // stock_state_as_at_chx
            // 
            this.stock_state_as_at_chx.AutoSize = true;
            this.stock_state_as_at_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.stock_state_as_at_chx.Location = new System.Drawing.Point(364, 334);
            this.stock_state_as_at_chx.Name = "stock_state_as_at_chx";
            this.stock_state_as_at_chx.Size = new System.Drawing.Size(111, 17);
            this.stock_state_as_at_chx.TabIndex = 66;
            this.stock_state_as_at_chx.TabStop = true;
            this.stock_state_as_at_chx.Text = "Stock Value As At";
            this.stock_state_as_at_chx.UseVisualStyleBackColor = true;
            this.stock_state_as_at_chx.CheckedChanged += new System.EventHandler(this.stock_state_as_at_chx_CheckedChanged);
            // 
            // credit_sales_chx
            // 
            this.credit_sales_chx.AutoSize = true;
            this.credit_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.credit_sales_chx.Location = new System.Drawing.Point(364, 98);
            this.credit_sales_chx.Name = "credit_sales_chx";
            this.credit_sales_chx.Size = new System.Drawing.Size(81, 17);
            this.credit_sales_chx.TabIndex = 65;
            this.credit_sales_chx.TabStop = true;
            this.credit_sales_chx.Text = "Credit Sales";
            this.credit_sales_chx.UseVisualStyleBackColor = true;
            this.credit_sales_chx.CheckedChanged += new System.EventHandler(this.credit_sales_chx_CheckedChanged);
            // 
            // mini_pand
            // 
            this.mini_pand.AutoSize = true;
            this.mini_pand.ForeColor = System.Drawing.Color.DodgerBlue;
            this.mini_pand.Location = new System.Drawing.Point(364, 240);
            this.mini_pand.Name = "mini_pand";
            this.mini_pand.Size = new System.Drawing.Size(66, 17);
            this.mini_pand.TabIndex = 64;
            this.mini_pand.TabStop = true;
            this.mini_pand.Text = "Mini P&&L";
            this.mini_pand.UseVisualStyleBackColor = true;
            this.mini_pand.CheckedChanged += new System.EventHandler(this.mini_pand_CheckedChanged);
            // 
            // particular_agent_activity_chx
            // 
            this.particular_agent_activity_chx.AutoSize = true;
            this.particular_agent_activity_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_agent_activity_chx.Location = new System.Drawing.Point(526, 216);
            this.particular_agent_activity_chx.Name = "particular_agent_activity_chx";
            this.particular_agent_activity_chx.Size = new System.Drawing.Size(137, 17);
            this.particular_agent_activity_chx.TabIndex = 63;
            this.particular_agent_activity_chx.TabStop = true;
            this.particular_agent_activity_chx.Text = "Particular Agent Activity";
            this.particular_agent_activity_chx.UseVisualStyleBackColor = true;
            this.particular_agent_activity_chx.CheckedChanged += new System.EventHandler(this.particular_agent_activity_chx_CheckedChanged);
            // 
            // branch_stock_chx
            // 
            this.branch_stock_chx.AutoSize = true;
            this.branch_stock_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.branch_stock_chx.Location = new System.Drawing.Point(364, 216);
            this.branch_stock_chx.Name = "branch_stock_chx";
            this.branch_stock_chx.Size = new System.Drawing.Size(90, 17);
            this.branch_stock_chx.TabIndex = 62;
            this.branch_stock_chx.TabStop = true;
            this.branch_stock_chx.Text = "Branch Stock";
            this.branch_stock_chx.UseVisualStyleBackColor = true;
            this.branch_stock_chx.CheckedChanged += new System.EventHandler(this.branch_stock_chx_CheckedChanged);
            // 
            // price_list_chx
            // 
            this.price_list_chx.AutoSize = true;
            this.price_list_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.price_list_chx.Location = new System.Drawing.Point(364, 193);
            this.price_list_chx.Name = "price_list_chx";
            this.price_list_chx.Size = new System.Drawing.Size(68, 17);
            this.price_list_chx.TabIndex = 61;
            this.price_list_chx.TabStop = true;
            this.price_list_chx.Text = "Price List";
            this.price_list_chx.UseVisualStyleBackColor = true;
            this.price_list_chx.CheckedChanged += new System.EventHandler(this.price_list_chx_CheckedChanged);
            // 
            // sales_by_user_acc_chx
            // 
            this.sales_by_user_acc_chx.AutoSize = true;
            this.sales_by_user_acc_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.sales_by_user_acc_chx.Location = new System.Drawing.Point(364, 169);
            this.sales_by_user_acc_chx.Name = "sales_by_user_acc_chx";
            this.sales_by_user_acc_chx.Size = new System.Drawing.Size(134, 17);
            this.sales_by_user_acc_chx.TabIndex = 60;
            this.sales_by_user_acc_chx.TabStop = true;
            this.sales_by_user_acc_chx.Text = "Sales By User Account";
            this.sales_by_user_acc_chx.UseVisualStyleBackColor = true;
            this.sales_by_user_acc_chx.CheckedChanged += new System.EventHandler(this.sales_by_user_acc_chx_CheckedChanged);
            // 
            // trial_balance_chx
            // 
            this.trial_balance_chx.AutoSize = true;
            this.trial_balance_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.trial_balance_chx.Location = new System.Drawing.Point(160, 315);
            this.trial_balance_chx.Name = "trial_balance_chx";
            this.trial_balance_chx.Size = new System.Drawing.Size(87, 17);
            this.trial_balance_chx.TabIndex = 59;
            this.trial_balance_chx.TabStop = true;
            this.trial_balance_chx.Text = "Trial Balance";
            this.trial_balance_chx.UseVisualStyleBackColor = true;
            this.trial_balance_chx.CheckedChanged += new System.EventHandler(this.trial_balance_chx_CheckedChanged);
            // 
            // cash_sales_chx
            // 
            this.cash_sales_chx.AutoSize = true;
            this.cash_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cash_sales_chx.Location = new System.Drawing.Point(364, 145);
            this.cash_sales_chx.Name = "cash_sales_chx";
            this.cash_sales_chx.Size = new System.Drawing.Size(78, 17);
            this.cash_sales_chx.TabIndex = 58;
            this.cash_sales_chx.TabStop = true;
            this.cash_sales_chx.Text = "Cash Sales";
            this.cash_sales_chx.UseVisualStyleBackColor = true;
            // 
            // net_sales_chx
            // 
            this.net_sales_chx.AutoSize = true;
            this.net_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.net_sales_chx.Location = new System.Drawing.Point(364, 122);
            this.net_sales_chx.Name = "net_sales_chx";
            this.net_sales_chx.Size = new System.Drawing.Size(71, 17);
            this.net_sales_chx.TabIndex = 57;
            this.net_sales_chx.TabStop = true;
            this.net_sales_chx.Text = "Net Sales";
            this.net_sales_chx.UseVisualStyleBackColor = true;
            // 
            // creditor_purchase_detail_chx
            // 
            this.creditor_purchase_detail_chx.AutoSize = true;
            this.creditor_purchase_detail_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.creditor_purchase_detail_chx.Location = new System.Drawing.Point(364, 75);
            this.creditor_purchase_detail_chx.Name = "creditor_purchase_detail_chx";
            this.creditor_purchase_detail_chx.Size = new System.Drawing.Size(149, 17);
            this.creditor_purchase_detail_chx.TabIndex = 56;
            this.creditor_purchase_detail_chx.TabStop = true;
            this.creditor_purchase_detail_chx.Text = "Creditor Purchases Details";
            this.creditor_purchase_detail_chx.UseVisualStyleBackColor = true;
            this.creditor_purchase_detail_chx.CheckedChanged += new System.EventHandler(this.creditor_purchase_detail_chx_CheckedChanged);
            // 
            // customer_sales_detail_chx
            // 
            this.customer_sales_detail_chx.AutoSize = true;
            this.customer_sales_detail_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.customer_sales_detail_chx.Location = new System.Drawing.Point(364, 51);
            this.customer_sales_detail_chx.Name = "customer_sales_detail_chx";
            this.customer_sales_detail_chx.Size = new System.Drawing.Size(133, 17);
            this.customer_sales_detail_chx.TabIndex = 55;
            this.customer_sales_detail_chx.TabStop = true;
            this.customer_sales_detail_chx.Text = "Customer Sales Details";
            this.customer_sales_detail_chx.UseVisualStyleBackColor = true;
            this.customer_sales_detail_chx.CheckedChanged += new System.EventHandler(this.customer_sales_detail_chx_CheckedChanged);
            // 
            // particular_capital_alc_chx
            // 
            this.particular_capital_alc_chx.AutoSize = true;
            this.particular_capital_alc_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_capital_alc_chx.Location = new System.Drawing.Point(160, 292);
            this.particular_capital_alc_chx.Name = "particular_capital_alc_chx";
            this.particular_capital_alc_chx.Size = new System.Drawing.Size(104, 17);
            this.particular_capital_alc_chx.TabIndex = 54;
            this.particular_capital_alc_chx.TabStop = true;
            this.particular_capital_alc_chx.Text = "Particular Capital";
            this.particular_capital_alc_chx.UseVisualStyleBackColor = true;
            this.particular_capital_alc_chx.CheckedChanged += new System.EventHandler(this.particular_capital_alc_chx_CheckedChanged);
            // 
            // capital_alc_chx
            // 
            this.capital_alc_chx.AutoSize = true;
            this.capital_alc_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.capital_alc_chx.Location = new System.Drawing.Point(159, 268);
            this.capital_alc_chx.Name = "capital_alc_chx";
            this.capital_alc_chx.Size = new System.Drawing.Size(57, 17);
            this.capital_alc_chx.TabIndex = 53;
            this.capital_alc_chx.TabStop = true;
            this.capital_alc_chx.Text = "Capital";
            this.capital_alc_chx.UseVisualStyleBackColor = true;
            // 
            // item_statement_chx
            // 
            this.item_statement_chx.AutoSize = true;
            this.item_statement_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.item_statement_chx.Location = new System.Drawing.Point(526, 358);
            this.item_statement_chx.Name = "item_statement_chx";
            this.item_statement_chx.Size = new System.Drawing.Size(96, 17);
            this.item_statement_chx.TabIndex = 52;
            this.item_statement_chx.TabStop = true;
            this.item_statement_chx.Text = "Item Statement";
            this.item_statement_chx.UseVisualStyleBackColor = true;
            this.item_statement_chx.CheckedChanged += new System.EventHandler(this.item_statement_chx_CheckedChanged);
            // 
            // non_current_asset_chx
            // 
            this.non_current_asset_chx.AutoSize = true;
            this.non_current_asset_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.non_current_asset_chx.Location = new System.Drawing.Point(160, 245);
            this.non_current_asset_chx.Name = "non_current_asset_chx";
            this.non_current_asset_chx.Size = new System.Drawing.Size(110, 17);
            this.non_current_asset_chx.TabIndex = 48;
            this.non_current_asset_chx.TabStop = true;
            this.non_current_asset_chx.Text = "Non-current Asset";
            this.non_current_asset_chx.UseVisualStyleBackColor = true;
            this.non_current_asset_chx.CheckedChanged += new System.EventHandler(this.non_current_asset_chx_CheckedChanged);
            // 
            // current_asset_chx
            // 
            this.current_asset_chx.AutoSize = true;
            this.current_asset_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.current_asset_chx.Location = new System.Drawing.Point(160, 221);
            this.current_asset_chx.Name = "current_asset_chx";
            this.current_asset_chx.Size = new System.Drawing.Size(88, 17);
            this.current_asset_chx.TabIndex = 47;
            this.current_asset_chx.TabStop = true;
            this.current_asset_chx.Text = "Current Asset";
            this.current_asset_chx.UseVisualStyleBackColor = true;
            this.current_asset_chx.CheckedChanged += new System.EventHandler(this.current_asset_chx_CheckedChanged);
            // 
            // particular_asset_chx
            // 
            this.particular_asset_chx.AutoSize = true;
            this.particular_asset_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_asset_chx.Location = new System.Drawing.Point(160, 197);
            this.particular_asset_chx.Name = "particular_asset_chx";
            this.particular_asset_chx.Size = new System.Drawing.Size(98, 17);
            this.particular_asset_chx.TabIndex = 46;
            this.particular_asset_chx.TabStop = true;
            this.particular_asset_chx.Text = "Particular Asset";
            this.particular_asset_chx.UseVisualStyleBackColor = true;
            this.particular_asset_chx.CheckedChanged += new System.EventHandler(this.particular_asset_chx_CheckedChanged);
            // 
            // asset_alc_chx
            // 
            this.asset_alc_chx.AutoSize = true;
            this.asset_alc_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.asset_alc_chx.Location = new System.Drawing.Point(160, 174);
            this.asset_alc_chx.Name = "asset_alc_chx";
            this.asset_alc_chx.Size = new System.Drawing.Size(51, 17);
            this.asset_alc_chx.TabIndex = 45;
            this.asset_alc_chx.TabStop = true;
            this.asset_alc_chx.Text = "Asset";
            this.asset_alc_chx.UseVisualStyleBackColor = true;
            this.asset_alc_chx.CheckedChanged += new System.EventHandler(this.asset_alc_chx_CheckedChanged);
            // 
            // non_current_liabililty_chx
            // 
            this.non_current_liabililty_chx.AutoSize = true;
            this.non_current_liabililty_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.non_current_liabililty_chx.Location = new System.Drawing.Point(160, 150);
            this.non_current_liabililty_chx.Name = "non_current_liabililty_chx";
            this.non_current_liabililty_chx.Size = new System.Drawing.Size(118, 17);
            this.non_current_liabililty_chx.TabIndex = 44;
            this.non_current_liabililty_chx.TabStop = true;
            this.non_current_liabililty_chx.Text = "Non-current Liability";
            this.non_current_liabililty_chx.UseVisualStyleBackColor = true;
            this.non_current_liabililty_chx.CheckedChanged += new System.EventHandler(this.non_current_liabililty_chx_CheckedChanged);
            // 
            // current_liability_chx
            // 
            this.current_liability_chx.AutoSize = true;
            this.current_liability_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.current_liability_chx.Location = new System.Drawing.Point(160, 127);
            this.current_liability_chx.Name = "current_liability_chx";
            this.current_liability_chx.Size = new System.Drawing.Size(96, 17);
            this.current_liability_chx.TabIndex = 43;
            this.current_liability_chx.TabStop = true;
            this.current_liability_chx.Text = "Current Liability";
            this.current_liability_chx.UseVisualStyleBackColor = true;
            this.current_liability_chx.CheckedChanged += new System.EventHandler(this.current_liability_chx_CheckedChanged);
            // 
            // particular_liability_chx
            // 
            this.particular_liability_chx.AutoSize = true;
            this.particular_liability_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_liability_chx.Location = new System.Drawing.Point(160, 98);
            this.particular_liability_chx.Name = "particular_liability_chx";
            this.particular_liability_chx.Size = new System.Drawing.Size(106, 17);
            this.particular_liability_chx.TabIndex = 42;
            this.particular_liability_chx.TabStop = true;
            this.particular_liability_chx.Text = "Particular Liability";
            this.particular_liability_chx.UseVisualStyleBackColor = true;
            this.particular_liability_chx.CheckedChanged += new System.EventHandler(this.particular_liability_chx_CheckedChanged);
            // 
            // liability_chx
            // 
            this.liability_chx.AutoSize = true;
            this.liability_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.liability_chx.Location = new System.Drawing.Point(160, 75);
            this.liability_chx.Name = "liability_chx";
            this.liability_chx.Size = new System.Drawing.Size(59, 17);
            this.liability_chx.TabIndex = 41;
            this.liability_chx.TabStop = true;
            this.liability_chx.Text = "Liability";
            this.liability_chx.UseVisualStyleBackColor = true;
            this.liability_chx.CheckedChanged += new System.EventHandler(this.liability_chx_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label4.Location = new System.Drawing.Point(365, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 25);
            this.label4.TabIndex = 40;
            this.label4.Text = "Other Reports";
            // 
            // particular_revenue_chx
            // 
            this.particular_revenue_chx.AutoSize = true;
            this.particular_revenue_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_revenue_chx.Location = new System.Drawing.Point(160, 51);
            this.particular_revenue_chx.Name = "particular_revenue_chx";
            this.particular_revenue_chx.Size = new System.Drawing.Size(116, 17);
            this.particular_revenue_chx.TabIndex = 39;
            this.particular_revenue_chx.TabStop = true;
            this.particular_revenue_chx.Text = "Particular Revenue";
            this.particular_revenue_chx.UseVisualStyleBackColor = true;
            this.particular_revenue_chx.CheckedChanged += new System.EventHandler(this.particular_revenue_chx_CheckedChanged);
            // 
            // revenue_chx
            // 
            this.revenue_chx.AutoSize = true;
            this.revenue_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.revenue_chx.Location = new System.Drawing.Point(22, 358);
            this.revenue_chx.Name = "revenue_chx";
            this.revenue_chx.Size = new System.Drawing.Size(69, 17);
            this.revenue_chx.TabIndex = 27;
            this.revenue_chx.TabStop = true;
            this.revenue_chx.Text = "Revenue";
            this.revenue_chx.UseVisualStyleBackColor = true;
            this.revenue_chx.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // stock_value_chx
            // 
            this.stock_value_chx.AutoSize = true;
            this.stock_value_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.stock_value_chx.Location = new System.Drawing.Point(526, 334);
            this.stock_value_chx.Name = "stock_value_chx";
            this.stock_value_chx.Size = new System.Drawing.Size(157, 17);
            this.stock_value_chx.TabIndex = 38;
            this.stock_value_chx.TabStop = true;
            this.stock_value_chx.Text = "Stock Value (Current Stock)";
            this.stock_value_chx.UseVisualStyleBackColor = true;
            this.stock_value_chx.CheckedChanged += new System.EventHandler(this.stock_value_chx_CheckedChanged);
            // 
            // customer_sales_summary_chx
            // 
            this.customer_sales_summary_chx.AutoSize = true;
            this.customer_sales_summary_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.customer_sales_summary_chx.Location = new System.Drawing.Point(526, 310);
            this.customer_sales_summary_chx.Name = "customer_sales_summary_chx";
            this.customer_sales_summary_chx.Size = new System.Drawing.Size(144, 17);
            this.customer_sales_summary_chx.TabIndex = 37;
            this.customer_sales_summary_chx.TabStop = true;
            this.customer_sales_summary_chx.Text = "Customer Sales Summary";
            this.customer_sales_summary_chx.UseVisualStyleBackColor = true;
            this.customer_sales_summary_chx.CheckedChanged += new System.EventHandler(this.customer_sales_summary_chx_CheckedChanged);
            // 
            // customer_balances_chx
            // 
            this.customer_balances_chx.AutoSize = true;
            this.customer_balances_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.customer_balances_chx.Location = new System.Drawing.Point(526, 287);
            this.customer_balances_chx.Name = "customer_balances_chx";
            this.customer_balances_chx.Size = new System.Drawing.Size(116, 17);
            this.customer_balances_chx.TabIndex = 36;
            this.customer_balances_chx.TabStop = true;
            this.customer_balances_chx.Text = "Customer Balances";
            this.customer_balances_chx.UseVisualStyleBackColor = true;
            this.customer_balances_chx.CheckedChanged += new System.EventHandler(this.customer_balances_chx_CheckedChanged);
            // 
            // particular_agent_unit_sl_chx
            // 
            this.particular_agent_unit_sl_chx.AutoSize = true;
            this.particular_agent_unit_sl_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_agent_unit_sl_chx.Location = new System.Drawing.Point(526, 145);
            this.particular_agent_unit_sl_chx.Name = "particular_agent_unit_sl_chx";
            this.particular_agent_unit_sl_chx.Size = new System.Drawing.Size(110, 17);
            this.particular_agent_unit_sl_chx.TabIndex = 35;
            this.particular_agent_unit_sl_chx.TabStop = true;
            this.particular_agent_unit_sl_chx.Text = "Unit Sales (Agent)";
            this.particular_agent_unit_sl_chx.UseVisualStyleBackColor = true;
            this.particular_agent_unit_sl_chx.CheckedChanged += new System.EventHandler(this.particular_agent_unit_sl_chx_CheckedChanged);
            // 
            // particular_agent_categorized_sl_chx
            // 
            this.particular_agent_categorized_sl_chx.AutoSize = true;
            this.particular_agent_categorized_sl_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_agent_categorized_sl_chx.Location = new System.Drawing.Point(526, 98);
            this.particular_agent_categorized_sl_chx.Name = "particular_agent_categorized_sl_chx";
            this.particular_agent_categorized_sl_chx.Size = new System.Drawing.Size(147, 17);
            this.particular_agent_categorized_sl_chx.TabIndex = 34;
            this.particular_agent_categorized_sl_chx.TabStop = true;
            this.particular_agent_categorized_sl_chx.Text = "Categorized Sales (Agent)";
            this.particular_agent_categorized_sl_chx.UseVisualStyleBackColor = true;
            this.particular_agent_categorized_sl_chx.CheckedChanged += new System.EventHandler(this.particular_agent_categorized_sl_chx_CheckedChanged);
            // 
            // top_sales_chx
            // 
            this.top_sales_chx.AutoSize = true;
            this.top_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.top_sales_chx.Location = new System.Drawing.Point(526, 240);
            this.top_sales_chx.Name = "top_sales_chx";
            this.top_sales_chx.Size = new System.Drawing.Size(73, 17);
            this.top_sales_chx.TabIndex = 33;
            this.top_sales_chx.TabStop = true;
            this.top_sales_chx.Text = "Top Sales";
            this.top_sales_chx.UseVisualStyleBackColor = true;
            this.top_sales_chx.CheckedChanged += new System.EventHandler(this.top_sales_chx_CheckedChanged);
            // 
            // particular_agent_chx
            // 
            this.particular_agent_chx.AutoSize = true;
            this.particular_agent_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_agent_chx.Location = new System.Drawing.Point(526, 193);
            this.particular_agent_chx.Name = "particular_agent_chx";
            this.particular_agent_chx.Size = new System.Drawing.Size(129, 17);
            this.particular_agent_chx.TabIndex = 32;
            this.particular_agent_chx.TabStop = true;
            this.particular_agent_chx.Text = "Particular Agent Sales";
            this.particular_agent_chx.UseVisualStyleBackColor = true;
            this.particular_agent_chx.CheckedChanged += new System.EventHandler(this.particular_agent_chx_CheckedChanged);
            // 
            // agents_sales_chx
            // 
            this.agents_sales_chx.AutoSize = true;
            this.agents_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.agents_sales_chx.Location = new System.Drawing.Point(526, 169);
            this.agents_sales_chx.Name = "agents_sales_chx";
            this.agents_sales_chx.Size = new System.Drawing.Size(87, 17);
            this.agents_sales_chx.TabIndex = 31;
            this.agents_sales_chx.TabStop = true;
            this.agents_sales_chx.Text = "Agents Sales";
            this.agents_sales_chx.UseVisualStyleBackColor = true;
            this.agents_sales_chx.CheckedChanged += new System.EventHandler(this.agents_sales_chx_CheckedChanged);
            // 
            // unit_sales_chx
            // 
            this.unit_sales_chx.AutoSize = true;
            this.unit_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.unit_sales_chx.Location = new System.Drawing.Point(526, 122);
            this.unit_sales_chx.Name = "unit_sales_chx";
            this.unit_sales_chx.Size = new System.Drawing.Size(73, 17);
            this.unit_sales_chx.TabIndex = 30;
            this.unit_sales_chx.TabStop = true;
            this.unit_sales_chx.Text = "Unit Sales";
            this.unit_sales_chx.UseVisualStyleBackColor = true;
            this.unit_sales_chx.CheckedChanged += new System.EventHandler(this.unit_sales_chx_CheckedChanged);
            // 
            // categorized_sales_chx
            // 
            this.categorized_sales_chx.AutoSize = true;
            this.categorized_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.categorized_sales_chx.Location = new System.Drawing.Point(526, 75);
            this.categorized_sales_chx.Name = "categorized_sales_chx";
            this.categorized_sales_chx.Size = new System.Drawing.Size(110, 17);
            this.categorized_sales_chx.TabIndex = 29;
            this.categorized_sales_chx.TabStop = true;
            this.categorized_sales_chx.Text = "Categorized Sales";
            this.categorized_sales_chx.UseVisualStyleBackColor = true;
            this.categorized_sales_chx.CheckedChanged += new System.EventHandler(this.categorized_sales_chx_CheckedChanged);
            // 
            // aging_analysis_chx
            // 
            this.aging_analysis_chx.AutoSize = true;
            this.aging_analysis_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.aging_analysis_chx.Location = new System.Drawing.Point(526, 51);
            this.aging_analysis_chx.Name = "aging_analysis_chx";
            this.aging_analysis_chx.Size = new System.Drawing.Size(124, 17);
            this.aging_analysis_chx.TabIndex = 28;
            this.aging_analysis_chx.TabStop = true;
            this.aging_analysis_chx.Text = "Debts Aging Analysis";
            this.aging_analysis_chx.UseVisualStyleBackColor = true;
            this.aging_analysis_chx.CheckedChanged += new System.EventHandler(this.aging_analysis_chx_CheckedChanged);
            // 
            // particular_bank_chx
            // 
            this.particular_bank_chx.AutoSize = true;
            this.particular_bank_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_bank_chx.Location = new System.Drawing.Point(18, 98);
            this.particular_bank_chx.Name = "particular_bank_chx";
            this.particular_bank_chx.Size = new System.Drawing.Size(100, 17);
            this.particular_bank_chx.TabIndex = 27;
            this.particular_bank_chx.TabStop = true;
            this.particular_bank_chx.Text = "Particular Bank ";
            this.particular_bank_chx.UseVisualStyleBackColor = true;
            this.particular_bank_chx.CheckedChanged += new System.EventHandler(this.particular_bank_chx_CheckedChanged);
            // 
            // particular_expense_chx
            // 
            this.particular_expense_chx.AutoSize = true;
            this.particular_expense_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_expense_chx.Location = new System.Drawing.Point(22, 334);
            this.particular_expense_chx.Name = "particular_expense_chx";
            this.particular_expense_chx.Size = new System.Drawing.Size(113, 17);
            this.particular_expense_chx.TabIndex = 26;
            this.particular_expense_chx.TabStop = true;
            this.particular_expense_chx.Text = "Particular Expense";
            this.particular_expense_chx.UseVisualStyleBackColor = true;
            this.particular_expense_chx.CheckedChanged += new System.EventHandler(this.particular_expense_chx_CheckedChanged);
            // 
            // particular_creditor_chx
            // 
            this.particular_creditor_chx.AutoSize = true;
            this.particular_creditor_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_creditor_chx.Location = new System.Drawing.Point(22, 287);
            this.particular_creditor_chx.Name = "particular_creditor_chx";
            this.particular_creditor_chx.Size = new System.Drawing.Size(108, 17);
            this.particular_creditor_chx.TabIndex = 25;
            this.particular_creditor_chx.TabStop = true;
            this.particular_creditor_chx.Text = "Particular Creditor";
            this.particular_creditor_chx.UseVisualStyleBackColor = true;
            this.particular_creditor_chx.CheckedChanged += new System.EventHandler(this.particular_creditor_chx_CheckedChanged);
            // 
            // particular_debtor_chx
            // 
            this.particular_debtor_chx.AutoSize = true;
            this.particular_debtor_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.particular_debtor_chx.Location = new System.Drawing.Point(22, 240);
            this.particular_debtor_chx.Name = "particular_debtor_chx";
            this.particular_debtor_chx.Size = new System.Drawing.Size(104, 17);
            this.particular_debtor_chx.TabIndex = 24;
            this.particular_debtor_chx.TabStop = true;
            this.particular_debtor_chx.Text = "Particular Debtor";
            this.particular_debtor_chx.UseVisualStyleBackColor = true;
            this.particular_debtor_chx.CheckedChanged += new System.EventHandler(this.particular_debtor_chx_CheckedChanged);
            // 
            // expenses_chx
            // 
            this.expenses_chx.AutoSize = true;
            this.expenses_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.expenses_chx.Location = new System.Drawing.Point(22, 310);
            this.expenses_chx.Name = "expenses_chx";
            this.expenses_chx.Size = new System.Drawing.Size(71, 17);
            this.expenses_chx.TabIndex = 23;
            this.expenses_chx.TabStop = true;
            this.expenses_chx.Text = "Expenses";
            this.expenses_chx.UseVisualStyleBackColor = true;
            this.expenses_chx.CheckedChanged += new System.EventHandler(this.expenses_chx_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(17, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 25);
            this.label1.TabIndex = 22;
            this.label1.Text = "General Accounts";
            // 
            // return_outward_detailed
            // 
            this.return_outward_detailed.AutoSize = true;
            this.return_outward_detailed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.return_outward_detailed.Location = new System.Drawing.Point(21, 145);
            this.return_outward_detailed.Name = "return_outward_detailed";
            this.return_outward_detailed.Size = new System.Drawing.Size(105, 17);
            this.return_outward_detailed.TabIndex = 19;
            this.return_outward_detailed.TabStop = true;
            this.return_outward_detailed.Text = "Return Outwards";
            this.return_outward_detailed.UseVisualStyleBackColor = true;
            this.return_outward_detailed.CheckedChanged += new System.EventHandler(this.return_outward_detailed_CheckedChanged);
            // 
            // return_inwards_details
            // 
            this.return_inwards_details.AutoSize = true;
            this.return_inwards_details.ForeColor = System.Drawing.Color.DodgerBlue;
            this.return_inwards_details.Location = new System.Drawing.Point(20, 122);
            this.return_inwards_details.Name = "return_inwards_details";
            this.return_inwards_details.Size = new System.Drawing.Size(97, 17);
            this.return_inwards_details.TabIndex = 17;
            this.return_inwards_details.TabStop = true;
            this.return_inwards_details.Text = "Return Inwards";
            this.return_inwards_details.UseVisualStyleBackColor = true;
            this.return_inwards_details.CheckedChanged += new System.EventHandler(this.return_inwards_details_CheckedChanged);
            // 
            // debtors_alc_details
            // 
            this.debtors_alc_details.AutoSize = true;
            this.debtors_alc_details.ForeColor = System.Drawing.Color.DodgerBlue;
            this.debtors_alc_details.Location = new System.Drawing.Point(22, 216);
            this.debtors_alc_details.Name = "debtors_alc_details";
            this.debtors_alc_details.Size = new System.Drawing.Size(116, 17);
            this.debtors_alc_details.TabIndex = 20;
            this.debtors_alc_details.TabStop = true;
            this.debtors_alc_details.Text = "Customers/Debtors";
            this.debtors_alc_details.UseVisualStyleBackColor = true;
            this.debtors_alc_details.CheckedChanged += new System.EventHandler(this.debtors_alc_details_CheckedChanged);
            // 
            // sales_detailed
            // 
            this.sales_detailed.AutoSize = true;
            this.sales_detailed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.sales_detailed.Location = new System.Drawing.Point(22, 193);
            this.sales_detailed.Name = "sales_detailed";
            this.sales_detailed.Size = new System.Drawing.Size(51, 17);
            this.sales_detailed.TabIndex = 21;
            this.sales_detailed.TabStop = true;
            this.sales_detailed.Text = "Sales";
            this.sales_detailed.UseVisualStyleBackColor = true;
            this.sales_detailed.CheckedChanged += new System.EventHandler(this.sales_detailed_CheckedChanged);
            // 
            // bounced_cheques
            // 
            this.bounced_cheques.AutoSize = true;
            this.bounced_cheques.ForeColor = System.Drawing.Color.DodgerBlue;
            this.bounced_cheques.Location = new System.Drawing.Point(526, 263);
            this.bounced_cheques.Name = "bounced_cheques";
            this.bounced_cheques.Size = new System.Drawing.Size(113, 17);
            this.bounced_cheques.TabIndex = 17;
            this.bounced_cheques.TabStop = true;
            this.bounced_cheques.Text = "Bounced Cheques";
            this.bounced_cheques.UseVisualStyleBackColor = true;
            this.bounced_cheques.CheckedChanged += new System.EventHandler(this.bounced_cheques_CheckedChanged);
            // 
            // purchases_detailed
            // 
            this.purchases_detailed.AutoSize = true;
            this.purchases_detailed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.purchases_detailed.Location = new System.Drawing.Point(22, 169);
            this.purchases_detailed.Name = "purchases_detailed";
            this.purchases_detailed.Size = new System.Drawing.Size(78, 17);
            this.purchases_detailed.TabIndex = 15;
            this.purchases_detailed.TabStop = true;
            this.purchases_detailed.Text = "Purchases ";
            this.purchases_detailed.UseVisualStyleBackColor = true;
            this.purchases_detailed.CheckedChanged += new System.EventHandler(this.purchases_detailed_CheckedChanged);
            // 
            // creditors_alc_dtls
            // 
            this.creditors_alc_dtls.AutoSize = true;
            this.creditors_alc_dtls.ForeColor = System.Drawing.Color.DodgerBlue;
            this.creditors_alc_dtls.Location = new System.Drawing.Point(22, 263);
            this.creditors_alc_dtls.Name = "creditors_alc_dtls";
            this.creditors_alc_dtls.Size = new System.Drawing.Size(66, 17);
            this.creditors_alc_dtls.TabIndex = 6;
            this.creditors_alc_dtls.TabStop = true;
            this.creditors_alc_dtls.Text = "Creditors";
            this.creditors_alc_dtls.UseVisualStyleBackColor = true;
            this.creditors_alc_dtls.CheckedChanged += new System.EventHandler(this.creditors_alc_dtls_CheckedChanged);
            // 
            // cash_alc_dtls
            // 
            this.cash_alc_dtls.AutoSize = true;
            this.cash_alc_dtls.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cash_alc_dtls.Location = new System.Drawing.Point(16, 51);
            this.cash_alc_dtls.Name = "cash_alc_dtls";
            this.cash_alc_dtls.Size = new System.Drawing.Size(49, 17);
            this.cash_alc_dtls.TabIndex = 4;
            this.cash_alc_dtls.TabStop = true;
            this.cash_alc_dtls.Text = "Cash";
            this.cash_alc_dtls.UseVisualStyleBackColor = true;
            this.cash_alc_dtls.CheckedChanged += new System.EventHandler(this.cash_alc_dtls_CheckedChanged);
            // 
            // bank_account_details
            // 
            this.bank_account_details.AutoSize = true;
            this.bank_account_details.ForeColor = System.Drawing.Color.DodgerBlue;
            this.bank_account_details.Location = new System.Drawing.Point(18, 75);
            this.bank_account_details.Name = "bank_account_details";
            this.bank_account_details.Size = new System.Drawing.Size(53, 17);
            this.bank_account_details.TabIndex = 2;
            this.bank_account_details.TabStop = true;
            this.bank_account_details.Text = "Bank ";
            this.bank_account_details.UseVisualStyleBackColor = true;
            this.bank_account_details.CheckedChanged += new System.EventHandler(this.bank_account_details_CheckedChanged);
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.button1.Location = new System.Drawing.Point(620, 452);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 23);
            this.button1.TabIndex = 27;
            this.button1.Text = "Display Report";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // id_label
            // 
            this.id_label.AutoSize = true;
            this.id_label.BackColor = System.Drawing.Color.White;
            this.id_label.ForeColor = System.Drawing.Color.DodgerBlue;
            this.id_label.Location = new System.Drawing.Point(12, 461);
            this.id_label.Name = "id_label";
            this.id_label.Size = new System.Drawing.Size(52, 13);
            this.id_label.TabIndex = 29;
            this.id_label.Text = "ID Name:";
            // 
            // id_combo
            // 
            this.id_combo.FormattingEnabled = true;
            this.id_combo.Location = new System.Drawing.Point(89, 453);
            this.id_combo.Name = "id_combo";
            this.id_combo.Size = new System.Drawing.Size(242, 21);
            this.id_combo.TabIndex = 30;
            this.id_combo.DropDown += new System.EventHandler(this.id_combo_DropDown);
            this.id_combo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.id_combo_PreviewKeyDown);
            // 
            // proj_selector_comb
            // 
            this.proj_selector_comb.FormattingEnabled = true;
            this.proj_selector_comb.Location = new System.Drawing.Point(454, 455);
            this.proj_selector_comb.Name = "proj_selector_comb";
            this.proj_selector_comb.Size = new System.Drawing.Size(161, 21);
            this.proj_selector_comb.TabIndex = 31;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label6.Location = new System.Drawing.Point(379, 457);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 32;
            this.label6.Text = "Project Name:";
            // 
            // branch_sales_chx
            // 
            this.branch_sales_chx.AutoSize = true;
            this.branch_sales_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.branch_sales_chx.Location = new System.Drawing.Point(365, 355);
            this.branch_sales_chx.Name = "branch_sales_chx";
            this.branch_sales_chx.Size = new System.Drawing.Size(88, 17);
            this.branch_sales_chx.TabIndex = 71;
            this.branch_sales_chx.TabStop = true;
            this.branch_sales_chx.Text = "Branch Sales";
            this.branch_sales_chx.UseVisualStyleBackColor = true;
            this.branch_sales_chx.CheckedChanged += new System.EventHandler(this.branch_sales_chx_CheckedChanged);
            // 
            // main_reports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(741, 491);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.proj_selector_comb);
            this.Controls.Add(this.id_combo);
            this.Controls.Add(this.id_label);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.report_box);
            this.Controls.Add(this.end_date);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.start_date);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "main_reports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.wholesale_reports_Load);
            this.report_box.ResumeLayout(false);
            this.report_box.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker start_date;
        private System.Windows.Forms.DateTimePicker end_date;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox report_box;
        private System.Windows.Forms.RadioButton revenue_chx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton return_outward_detailed;
        private System.Windows.Forms.RadioButton return_inwards_details;
        private System.Windows.Forms.RadioButton debtors_alc_details;
        private System.Windows.Forms.RadioButton sales_detailed;
        private System.Windows.Forms.RadioButton bounced_cheques;
        private System.Windows.Forms.RadioButton purchases_detailed;
        private System.Windows.Forms.RadioButton creditors_alc_dtls;
        private System.Windows.Forms.RadioButton cash_alc_dtls;
        private System.Windows.Forms.RadioButton bank_account_details;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label id_label;
        private System.Windows.Forms.ComboBox id_combo;
        private System.Windows.Forms.RadioButton particular_debtor_chx;
        private System.Windows.Forms.RadioButton expenses_chx;
        private System.Windows.Forms.RadioButton particular_expense_chx;
        private System.Windows.Forms.RadioButton particular_creditor_chx;
        private System.Windows.Forms.ComboBox proj_selector_comb;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton particular_bank_chx;
        private System.Windows.Forms.RadioButton aging_analysis_chx;
        private System.Windows.Forms.RadioButton particular_revenue_chx;
        private System.Windows.Forms.RadioButton categorized_sales_chx;
        private System.Windows.Forms.RadioButton unit_sales_chx;
        private System.Windows.Forms.RadioButton particular_agent_chx;
        private System.Windows.Forms.RadioButton agents_sales_chx;
        private System.Windows.Forms.RadioButton particular_agent_unit_sl_chx;
        private System.Windows.Forms.RadioButton particular_agent_categorized_sl_chx;
        private System.Windows.Forms.RadioButton top_sales_chx;
        private System.Windows.Forms.RadioButton stock_value_chx;
        private System.Windows.Forms.RadioButton customer_sales_summary_chx;
        private System.Windows.Forms.RadioButton customer_balances_chx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton particular_liability_chx;
        private System.Windows.Forms.RadioButton liability_chx;
        private System.Windows.Forms.RadioButton non_current_liabililty_chx;
        private System.Windows.Forms.RadioButton current_liability_chx;
        private System.Windows.Forms.RadioButton particular_asset_chx;
        private System.Windows.Forms.RadioButton asset_alc_chx;
        private System.Windows.Forms.RadioButton non_current_asset_chx;
        private System.Windows.Forms.RadioButton current_asset_chx;
        private System.Windows.Forms.RadioButton customer_sales_detail_chx;
        private System.Windows.Forms.RadioButton particular_capital_alc_chx;
        private System.Windows.Forms.RadioButton capital_alc_chx;
        private System.Windows.Forms.RadioButton item_statement_chx;
        private System.Windows.Forms.RadioButton trial_balance_chx;
        private System.Windows.Forms.RadioButton cash_sales_chx;
        private System.Windows.Forms.RadioButton net_sales_chx;
        private System.Windows.Forms.RadioButton creditor_purchase_detail_chx;
        private System.Windows.Forms.RadioButton sales_by_user_acc_chx;
        private System.Windows.Forms.RadioButton price_list_chx;
        private System.Windows.Forms.RadioButton stock_state_as_at_chx;
        private System.Windows.Forms.RadioButton unit_sales_by_qty_chx;
        private System.Windows.Forms.RadioButton unit_sales_by_amt_chx;
        private System.Windows.Forms.RadioButton branch_stock_chx;
        private System.Windows.Forms.RadioButton branch_account_chx;
        private System.Windows.Forms.RadioButton stock_cost_chx;
        private System.Windows.Forms.RadioButton mini_pand;
        private System.Windows.Forms.RadioButton particular_agent_activity_chx;
        private System.Windows.Forms.RadioButton credit_sales_chx;
        private System.Windows.Forms.RadioButton branch_sales_chx;
    }
}
