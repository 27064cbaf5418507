using System;
using System.Collections.Generic;
using System.Collections; using System.Linq;
using System.Text; using System.Globalization;  using System.IO;   using System.Data;  using System.Data.OleDb;   using System.Net;  using System.Threading;   using System.Security.Cryptography; using System.Xml;   using System.Configuration;  using System.Drawing; using System.Windows.Forms;    using System.Diagnostics; using System.ComponentModel;   using MySql.Data.MySqlClient;

namespace salesperson
{
    partial class sell_item_frm
    {
        private Label line_separator_lbl;
        private Label label2;
        private TextBox qty_tbx;
        private Label label3;
        private TextBox barcode_tbx;
        private Button add_item_btn;
        private DataGridView sales_grid;
        private Label label4;
        private TextBox disc_on_whole_tbx;
        private Label line_separator_lbl_2;
        private Label label18;
        private TextBox change_amt_tbx;
        private TextBox paid_amt_tbx;
        private Label label17;
        private DateTimePicker credit_deadline_dt;
        private Label label12;
        private TextBox sales_value;
        private Label amount_lbl;
        private DateTimePicker sales_date;
        private Label label8;
        private ComboBox sales_type;
        private Label label9;
        private TextBox reference_no;
        private Label reference_lbl;
        private ComboBox payment_type;
        private Label label10;
        private ComboBox customer_name;
        private Label label11;
        private DateTimePicker cheque_due_date;
        private Label label14;
        private ComboBox vat_option;
        private Label label16;
        private ComboBox sales_agent;
        private Label label13;
        private ComboBox bank_name;
        private Label label15;
        private Button debt_btn;
        private Label label19;
        private TextBox balance;
        private CheckBox weigh_bill_chx;
        private CheckBox invoice_chx;
        private Label label20;
        private Button sell_btn;
        private Label label21;
        private TextBox customer_detail_tbx;
        private TextBox invoice_no_tbx;
        private Label label7;
        private TextBox net_discount_tbx;
        private Label label22;
        private ComboBox item_name_comb;
        private Button button1;
        private Label label1;
        private TextBox name_qty_tbx;
        private Label label6;
        private LinkLabel change_price_lbl;       
        private LinkLabel receive_stock_lbl;
        private DataGridViewTextBoxColumn row_no_col;
        private DataGridViewTextBoxColumn item_code_col;
        private DataGridViewTextBoxColumn description_col;
        private DataGridViewTextBoxColumn qty_available_col;
        private DataGridViewTextBoxColumn qty_col;
        private DataGridViewComboBoxColumn price_type_col;
        private DataGridViewTextBoxColumn price_col;
        private DataGridViewComboBoxColumn disc_type_col;
        private DataGridViewTextBoxColumn disc_col;
        private DataGridViewTextBoxColumn net_amount_col;
        private ComboBox whole_disc_type_comb;
        private Button add_customer_btn;
        private Panel panel1;
        private Label transaction_value_lbl;
        private Label label5;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sell_item_frm));
            this.line_separator_lbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.qty_tbx = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.barcode_tbx = new System.Windows.Forms.TextBox();
            this.add_item_btn = new System.Windows.Forms.Button();
            this.sales_grid = new System.Windows.Forms.DataGridView();
            this.row_no_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item_code_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty_available_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price_type_col = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.price_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disc_type_col = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.disc_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.net_amount_col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.disc_on_whole_tbx = new System.Windows.Forms.TextBox();
            this.line_separator_lbl_2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.change_amt_tbx = new System.Windows.Forms.TextBox();
            this.paid_amt_tbx = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.credit_deadline_dt = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.sales_value = new System.Windows.Forms.TextBox();
            this.amount_lbl = new System.Windows.Forms.Label();
            this.sales_date = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.sales_type = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.reference_no = new System.Windows.Forms.TextBox();
            this.reference_lbl = new System.Windows.Forms.Label();
            this.payment_type = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.customer_name = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cheque_due_date = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.vat_option = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.sales_agent = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.bank_name = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.debt_btn = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.balance = new System.Windows.Forms.TextBox();
            this.weigh_bill_chx = new System.Windows.Forms.CheckBox();
            this.invoice_chx = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.sell_btn = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.customer_detail_tbx = new System.Windows.Forms.TextBox();
            this.invoice_no_tbx = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.net_discount_tbx = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.item_name_comb = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.name_qty_tbx = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.change_price_lbl = new System.Windows.Forms.LinkLabel();
            this.receive_stock_lbl = new System.Windows.Forms.LinkLabel();
            this.whole_disc_type_comb = new System.Windows.Forms.ComboBox();
            this.add_customer_btn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.transaction_value_lbl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sales_grid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // line_separator_lbl
            // 
            this.line_separator_lbl.AutoSize = true;
            this.line_separator_lbl.Location = new System.Drawing.Point(18, 94);
            this.line_separator_lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.line_separator_lbl.Name = "line_separator_lbl";
            this.line_separator_lbl.Size = new System.Drawing.Size(0, 25);
            this.line_separator_lbl.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(56, 44);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = "Quantity : ";
            // 
            // qty_tbx
            // 
            this.qty_tbx.Location = new System.Drawing.Point(176, 44);
            this.qty_tbx.Margin = new System.Windows.Forms.Padding(4);
            this.qty_tbx.Name = "qty_tbx";
            this.qty_tbx.Size = new System.Drawing.Size(148, 31);
            this.qty_tbx.TabIndex = 0;
            this.qty_tbx.Text = "1";
            this.qty_tbx.Click += new System.EventHandler(this.qty_tbx_Click);
            this.qty_tbx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qty_tbx_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(356, 50);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 25);
            this.label3.TabIndex = 3;
            this.label3.Text = "Barcode : ";
            // 
            // barcode_tbx
            // 
            this.barcode_tbx.Location = new System.Drawing.Point(476, 50);
            this.barcode_tbx.Margin = new System.Windows.Forms.Padding(4);
            this.barcode_tbx.Name = "barcode_tbx";
            this.barcode_tbx.Size = new System.Drawing.Size(208, 31);
            this.barcode_tbx.TabIndex = 1;
            this.barcode_tbx.Click += new System.EventHandler(this.barcode_tbx_Click);
            this.barcode_tbx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.barcode_tbx_KeyPress);
            // 
            // add_item_btn
            // 
            this.add_item_btn.Location = new System.Drawing.Point(722, 48);
            this.add_item_btn.Margin = new System.Windows.Forms.Padding(4);
            this.add_item_btn.Name = "add_item_btn";
            this.add_item_btn.Size = new System.Drawing.Size(112, 40);
            this.add_item_btn.TabIndex = 2;
            this.add_item_btn.Text = "Add";
            this.add_item_btn.UseVisualStyleBackColor = true;
            this.add_item_btn.Click += new System.EventHandler(this.add_item_btn_Click);
            // 
            // sales_grid
            // 
            this.sales_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sales_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.row_no_col,
            this.item_code_col,
            this.description_col,
            this.qty_available_col,
            this.qty_col,
            this.price_type_col,
            this.price_col,
            this.disc_type_col,
            this.disc_col,
            this.net_amount_col});
            this.sales_grid.Location = new System.Drawing.Point(18, 142);
            this.sales_grid.Margin = new System.Windows.Forms.Padding(4);
            this.sales_grid.Name = "sales_grid";
            this.sales_grid.RowTemplate.Height = 24;
            this.sales_grid.Size = new System.Drawing.Size(1982, 321);
            this.sales_grid.TabIndex = 10;
            this.sales_grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sales_grid_CellContentClick);
            this.sales_grid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.sales_grid_CellEndEdit);
            this.sales_grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.sales_grid_CellValueChanged);
            this.sales_grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.sales_grid_RowPostPaint);
            this.sales_grid.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.sales_grid_UserDeletedRow);
            this.sales_grid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.sales_grid_UserDeletingRow);
            // 
            // row_no_col
            // 
            this.row_no_col.FillWeight = 30F;
            this.row_no_col.HeaderText = "No.";
            this.row_no_col.Name = "row_no_col";
            this.row_no_col.ReadOnly = true;
            this.row_no_col.Width = 30;
            // 
            // item_code_col
            // 
            this.item_code_col.HeaderText = "Code";
            this.item_code_col.Name = "item_code_col";
            this.item_code_col.ReadOnly = true;
            // 
            // description_col
            // 
            this.description_col.HeaderText = "Description";
            this.description_col.Name = "description_col";
            this.description_col.ReadOnly = true;
            this.description_col.Width = 250;
            // 
            // qty_available_col
            // 
            this.qty_available_col.FillWeight = 70F;
            this.qty_available_col.HeaderText = "Qty Available";
            this.qty_available_col.Name = "qty_available_col";
            this.qty_available_col.ReadOnly = true;
            this.qty_available_col.Width = 70;
            // 
            // qty_col
            // 
            this.qty_col.FillWeight = 70F;
            this.qty_col.HeaderText = "Qty.";
            this.qty_col.Name = "qty_col";
            this.qty_col.ReadOnly = true;
            this.qty_col.Width = 70;
            // 
            // price_type_col
            // 
            this.price_type_col.DataSource = ((object)(resources.GetObject("price_type_col.DataSource")));
            this.price_type_col.HeaderText = "Price Type";
            this.price_type_col.Name = "price_type_col";
            // 
            // price_col
            // 
            this.price_col.FillWeight = 90F;
            this.price_col.HeaderText = "Price";
            this.price_col.Name = "price_col";
            this.price_col.ReadOnly = true;
            this.price_col.Width = 90;
            // 
            // disc_type_col
            // 
            this.disc_type_col.HeaderText = "Disc. Type";
            this.disc_type_col.Items.AddRange(new object[] {
            "GHS",
            "%"});
            this.disc_type_col.Name = "disc_type_col";
            // 
            // disc_col
            // 
            this.disc_col.FillWeight = 70F;
            this.disc_col.HeaderText = "Unit Disc";
            this.disc_col.Name = "disc_col";
            this.disc_col.Width = 70;
            // 
            // net_amount_col
            // 
            this.net_amount_col.HeaderText = "Net Amount";
            this.net_amount_col.Name = "net_amount_col";
            this.net_amount_col.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1530, 492);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(205, 25);
            this.label4.TabIndex = 7;
            this.label4.Text = "Discount on Whole :";
            // 
            // disc_on_whole_tbx
            // 
            this.disc_on_whole_tbx.Location = new System.Drawing.Point(1748, 488);
            this.disc_on_whole_tbx.Margin = new System.Windows.Forms.Padding(4);
            this.disc_on_whole_tbx.Name = "disc_on_whole_tbx";
            this.disc_on_whole_tbx.Size = new System.Drawing.Size(64, 31);
            this.disc_on_whole_tbx.TabIndex = 11;
            this.disc_on_whole_tbx.Text = "0";
            this.disc_on_whole_tbx.Click += new System.EventHandler(this.disc_on_whole_tbx_Click);
            this.disc_on_whole_tbx.Leave += new System.EventHandler(this.disc_on_whole_tbx_Leave);
            // 
            // line_separator_lbl_2
            // 
            this.line_separator_lbl_2.AutoSize = true;
            this.line_separator_lbl_2.Location = new System.Drawing.Point(14, 544);
            this.line_separator_lbl_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.line_separator_lbl_2.Name = "line_separator_lbl_2";
            this.line_separator_lbl_2.Size = new System.Drawing.Size(0, 25);
            this.line_separator_lbl_2.TabIndex = 10;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label18.Location = new System.Drawing.Point(368, 1029);
            this.label18.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(105, 25);
            this.label18.TabIndex = 123;
            this.label18.Text = "Change  :";
            // 
            // change_amt_tbx
            // 
            this.change_amt_tbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.change_amt_tbx.Location = new System.Drawing.Point(520, 1021);
            this.change_amt_tbx.Margin = new System.Windows.Forms.Padding(6);
            this.change_amt_tbx.Name = "change_amt_tbx";
            this.change_amt_tbx.ReadOnly = true;
            this.change_amt_tbx.Size = new System.Drawing.Size(136, 50);
            this.change_amt_tbx.TabIndex = 122;
            this.change_amt_tbx.Text = "0.00";
            this.change_amt_tbx.Click += new System.EventHandler(this.change_amt_tbx_Click);
            // 
            // paid_amt_tbx
            // 
            this.paid_amt_tbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paid_amt_tbx.Location = new System.Drawing.Point(220, 1021);
            this.paid_amt_tbx.Margin = new System.Windows.Forms.Padding(6);
            this.paid_amt_tbx.Name = "paid_amt_tbx";
            this.paid_amt_tbx.Size = new System.Drawing.Size(136, 50);
            this.paid_amt_tbx.TabIndex = 121;
            this.paid_amt_tbx.Text = "0.00";
            this.paid_amt_tbx.Click += new System.EventHandler(this.paid_amt_tbx_Click);
            this.paid_amt_tbx.Leave += new System.EventHandler(this.paid_amt_tbx_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label17.Location = new System.Drawing.Point(26, 1031);
            this.label17.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(146, 25);
            this.label17.TabIndex = 120;
            this.label17.Text = "Amount Paid :";
            // 
            // credit_deadline_dt
            // 
            this.credit_deadline_dt.Location = new System.Drawing.Point(220, 965);
            this.credit_deadline_dt.Margin = new System.Windows.Forms.Padding(6);
            this.credit_deadline_dt.Name = "credit_deadline_dt";
            this.credit_deadline_dt.Size = new System.Drawing.Size(434, 31);
            this.credit_deadline_dt.TabIndex = 118;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(20, 979);
            this.label12.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(166, 25);
            this.label12.TabIndex = 119;
            this.label12.Text = "Credit Deadline:";
            // 
            // sales_value
            // 
            this.sales_value.Location = new System.Drawing.Point(220, 738);
            this.sales_value.Margin = new System.Windows.Forms.Padding(6);
            this.sales_value.Name = "sales_value";
            this.sales_value.Size = new System.Drawing.Size(434, 31);
            this.sales_value.TabIndex = 109;
            this.sales_value.Click += new System.EventHandler(this.amount_Click);
            this.sales_value.TextChanged += new System.EventHandler(this.sales_value_TextChanged);
            // 
            // amount_lbl
            // 
            this.amount_lbl.AutoSize = true;
            this.amount_lbl.BackColor = System.Drawing.Color.White;
            this.amount_lbl.ForeColor = System.Drawing.Color.DodgerBlue;
            this.amount_lbl.Location = new System.Drawing.Point(20, 752);
            this.amount_lbl.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.amount_lbl.Name = "amount_lbl";
            this.amount_lbl.Size = new System.Drawing.Size(91, 25);
            this.amount_lbl.TabIndex = 117;
            this.amount_lbl.Text = "Amount:";
            // 
            // sales_date
            // 
            this.sales_date.Location = new System.Drawing.Point(220, 915);
            this.sales_date.Margin = new System.Windows.Forms.Padding(6);
            this.sales_date.Name = "sales_date";
            this.sales_date.Size = new System.Drawing.Size(434, 31);
            this.sales_date.TabIndex = 111;
            this.sales_date.ValueChanged += new System.EventHandler(this.sales_date_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label8.Location = new System.Drawing.Point(20, 923);
            this.label8.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(123, 25);
            this.label8.TabIndex = 116;
            this.label8.Text = "Sales Date:";
            // 
            // sales_type
            // 
            this.sales_type.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sales_type.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.sales_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sales_type.FormattingEnabled = true;
            this.sales_type.Items.AddRange(new object[] {
            "Direct Sales",
            "Sales Agent"});
            this.sales_type.Location = new System.Drawing.Point(220, 788);
            this.sales_type.Margin = new System.Windows.Forms.Padding(6);
            this.sales_type.Name = "sales_type";
            this.sales_type.Size = new System.Drawing.Size(434, 33);
            this.sales_type.TabIndex = 110;
            this.sales_type.SelectedIndexChanged += new System.EventHandler(this.sales_type_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label9.Location = new System.Drawing.Point(20, 800);
            this.label9.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(126, 25);
            this.label9.TabIndex = 115;
            this.label9.Text = "Sales Type:";
            // 
            // reference_no
            // 
            this.reference_no.Location = new System.Drawing.Point(220, 681);
            this.reference_no.Margin = new System.Windows.Forms.Padding(6);
            this.reference_no.Name = "reference_no";
            this.reference_no.Size = new System.Drawing.Size(434, 31);
            this.reference_no.TabIndex = 108;
            // 
            // reference_lbl
            // 
            this.reference_lbl.AutoSize = true;
            this.reference_lbl.BackColor = System.Drawing.Color.White;
            this.reference_lbl.ForeColor = System.Drawing.Color.DodgerBlue;
            this.reference_lbl.Location = new System.Drawing.Point(20, 694);
            this.reference_lbl.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.reference_lbl.Name = "reference_lbl";
            this.reference_lbl.Size = new System.Drawing.Size(150, 25);
            this.reference_lbl.TabIndex = 114;
            this.reference_lbl.Text = "Reference No:";
            // 
            // payment_type
            // 
            this.payment_type.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.payment_type.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.payment_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.payment_type.FormattingEnabled = true;
            this.payment_type.Items.AddRange(new object[] {
            "Credit",
            "Cash",
            "Cheque"});
            this.payment_type.Location = new System.Drawing.Point(220, 629);
            this.payment_type.Margin = new System.Windows.Forms.Padding(6);
            this.payment_type.Name = "payment_type";
            this.payment_type.Size = new System.Drawing.Size(434, 33);
            this.payment_type.TabIndex = 107;
            this.payment_type.SelectedIndexChanged += new System.EventHandler(this.payment_type_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(20, 642);
            this.label10.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(156, 25);
            this.label10.TabIndex = 113;
            this.label10.Text = "Payment Type:";
            // 
            // customer_name
            // 
            this.customer_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.customer_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.customer_name.FormattingEnabled = true;
            this.customer_name.Location = new System.Drawing.Point(220, 577);
            this.customer_name.Margin = new System.Windows.Forms.Padding(6);
            this.customer_name.Name = "customer_name";
            this.customer_name.Size = new System.Drawing.Size(434, 33);
            this.customer_name.TabIndex = 106;
            this.customer_name.DropDown += new System.EventHandler(this.customer_name_DropDown);
            this.customer_name.SelectedIndexChanged += new System.EventHandler(this.customer_name_SelectedIndexChanged);
            this.customer_name.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.customer_name_PreviewKeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(20, 590);
            this.label11.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(172, 25);
            this.label11.TabIndex = 112;
            this.label11.Text = "Customer Name:";
            // 
            // cheque_due_date
            // 
            this.cheque_due_date.Location = new System.Drawing.Point(1012, 694);
            this.cheque_due_date.Margin = new System.Windows.Forms.Padding(6);
            this.cheque_due_date.Name = "cheque_due_date";
            this.cheque_due_date.Size = new System.Drawing.Size(402, 31);
            this.cheque_due_date.TabIndex = 133;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label14.Location = new System.Drawing.Point(810, 702);
            this.label14.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(138, 25);
            this.label14.TabIndex = 134;
            this.label14.Text = "Cheque Due:";
            // 
            // vat_option
            // 
            this.vat_option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vat_option.Enabled = false;
            this.vat_option.FormattingEnabled = true;
            this.vat_option.Items.AddRange(new object[] {
            "Exempt VAT",
            "Apply VAT"});
            this.vat_option.Location = new System.Drawing.Point(1012, 752);
            this.vat_option.Margin = new System.Windows.Forms.Padding(6);
            this.vat_option.Name = "vat_option";
            this.vat_option.Size = new System.Drawing.Size(406, 33);
            this.vat_option.TabIndex = 132;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label16.Location = new System.Drawing.Point(812, 756);
            this.label16.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 25);
            this.label16.TabIndex = 131;
            this.label16.Text = "VAT:";
            // 
            // sales_agent
            // 
            this.sales_agent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sales_agent.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.sales_agent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sales_agent.FormattingEnabled = true;
            this.sales_agent.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.sales_agent.Location = new System.Drawing.Point(220, 852);
            this.sales_agent.Margin = new System.Windows.Forms.Padding(6);
            this.sales_agent.Name = "sales_agent";
            this.sales_agent.Size = new System.Drawing.Size(434, 33);
            this.sales_agent.TabIndex = 127;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label13.Location = new System.Drawing.Point(20, 869);
            this.label13.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(134, 25);
            this.label13.TabIndex = 130;
            this.label13.Text = "Sales Agent:";
            // 
            // bank_name
            // 
            this.bank_name.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.bank_name.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bank_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bank_name.FormattingEnabled = true;
            this.bank_name.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit"});
            this.bank_name.Location = new System.Drawing.Point(1014, 638);
            this.bank_name.Margin = new System.Windows.Forms.Padding(6);
            this.bank_name.Name = "bank_name";
            this.bank_name.Size = new System.Drawing.Size(402, 33);
            this.bank_name.TabIndex = 126;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(812, 654);
            this.label15.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(129, 25);
            this.label15.TabIndex = 129;
            this.label15.Text = "Bank Name:";
            // 
            // debt_btn
            // 
            this.debt_btn.Location = new System.Drawing.Point(1156, 581);
            this.debt_btn.Margin = new System.Windows.Forms.Padding(6);
            this.debt_btn.Name = "debt_btn";
            this.debt_btn.Size = new System.Drawing.Size(264, 44);
            this.debt_btn.TabIndex = 125;
            this.debt_btn.Text = "Show Alc History";
            this.debt_btn.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.White;
            this.label19.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label19.Location = new System.Drawing.Point(812, 588);
            this.label19.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(133, 25);
            this.label19.TabIndex = 128;
            this.label19.Text = "A/c Balance:";
            // 
            // balance
            // 
            this.balance.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.balance.Enabled = false;
            this.balance.Location = new System.Drawing.Point(1014, 583);
            this.balance.Margin = new System.Windows.Forms.Padding(6);
            this.balance.Name = "balance";
            this.balance.ReadOnly = true;
            this.balance.Size = new System.Drawing.Size(118, 31);
            this.balance.TabIndex = 124;
            this.balance.TextChanged += new System.EventHandler(this.balance_TextChanged);
            // 
            // weigh_bill_chx
            // 
            this.weigh_bill_chx.AutoSize = true;
            this.weigh_bill_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.weigh_bill_chx.Location = new System.Drawing.Point(1014, 1013);
            this.weigh_bill_chx.Margin = new System.Windows.Forms.Padding(6);
            this.weigh_bill_chx.Name = "weigh_bill_chx";
            this.weigh_bill_chx.Size = new System.Drawing.Size(192, 29);
            this.weigh_bill_chx.TabIndex = 136;
            this.weigh_bill_chx.Text = "Print WAY BILL";
            this.weigh_bill_chx.UseVisualStyleBackColor = true;
            // 
            // invoice_chx
            // 
            this.invoice_chx.AutoSize = true;
            this.invoice_chx.ForeColor = System.Drawing.Color.DodgerBlue;
            this.invoice_chx.Location = new System.Drawing.Point(1012, 965);
            this.invoice_chx.Margin = new System.Windows.Forms.Padding(6);
            this.invoice_chx.Name = "invoice_chx";
            this.invoice_chx.Size = new System.Drawing.Size(167, 29);
            this.invoice_chx.TabIndex = 135;
            this.invoice_chx.Text = "Print Receipt";
            this.invoice_chx.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(18, 1087);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0, 25);
            this.label20.TabIndex = 137;
            // 
            // sell_btn
            // 
            this.sell_btn.Location = new System.Drawing.Point(1610, 1129);
            this.sell_btn.Margin = new System.Windows.Forms.Padding(4);
            this.sell_btn.Name = "sell_btn";
            this.sell_btn.Size = new System.Drawing.Size(144, 54);
            this.sell_btn.TabIndex = 138;
            this.sell_btn.Text = "Sell";
            this.sell_btn.UseVisualStyleBackColor = true;
            this.sell_btn.Click += new System.EventHandler(this.sell_btn_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.White;
            this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label21.Location = new System.Drawing.Point(812, 867);
            this.label21.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(177, 25);
            this.label21.TabIndex = 140;
            this.label21.Text = "Customer Detail :";
            // 
            // customer_detail_tbx
            // 
            this.customer_detail_tbx.Location = new System.Drawing.Point(1012, 862);
            this.customer_detail_tbx.Margin = new System.Windows.Forms.Padding(6);
            this.customer_detail_tbx.Name = "customer_detail_tbx";
            this.customer_detail_tbx.Size = new System.Drawing.Size(402, 31);
            this.customer_detail_tbx.TabIndex = 141;
            this.customer_detail_tbx.Click += new System.EventHandler(this.customer_detail_tbx_Click);
            // 
            // invoice_no_tbx
            // 
            this.invoice_no_tbx.Location = new System.Drawing.Point(1014, 915);
            this.invoice_no_tbx.Margin = new System.Windows.Forms.Padding(6);
            this.invoice_no_tbx.Name = "invoice_no_tbx";
            this.invoice_no_tbx.ReadOnly = true;
            this.invoice_no_tbx.Size = new System.Drawing.Size(400, 31);
            this.invoice_no_tbx.TabIndex = 143;
            this.invoice_no_tbx.TextChanged += new System.EventHandler(this.transaction_id_tbx_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label7.Location = new System.Drawing.Point(810, 923);
            this.label7.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(178, 25);
            this.label7.TabIndex = 142;
            this.label7.Text = "Receipt Number :";
            // 
            // net_discount_tbx
            // 
            this.net_discount_tbx.Location = new System.Drawing.Point(1010, 812);
            this.net_discount_tbx.Margin = new System.Windows.Forms.Padding(6);
            this.net_discount_tbx.Name = "net_discount_tbx";
            this.net_discount_tbx.ReadOnly = true;
            this.net_discount_tbx.Size = new System.Drawing.Size(404, 31);
            this.net_discount_tbx.TabIndex = 145;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.White;
            this.label22.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label22.Location = new System.Drawing.Point(810, 817);
            this.label22.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(147, 25);
            this.label22.TabIndex = 144;
            this.label22.Text = "Net Discount :";
            // 
            // item_name_comb
            // 
            this.item_name_comb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.item_name_comb.FormattingEnabled = true;
            this.item_name_comb.Location = new System.Drawing.Point(1376, 44);
            this.item_name_comb.Margin = new System.Windows.Forms.Padding(4);
            this.item_name_comb.Name = "item_name_comb";
            this.item_name_comb.Size = new System.Drawing.Size(476, 33);
            this.item_name_comb.Sorted = true;
            this.item_name_comb.TabIndex = 4;
            this.item_name_comb.DropDown += new System.EventHandler(this.item_name_comb_DropDown);
            this.item_name_comb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.item_name_comb_KeyPress);
            this.item_name_comb.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.item_name_comb_PreviewKeyDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1882, 44);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 38);
            this.button1.TabIndex = 5;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1238, 54);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 25);
            this.label1.TabIndex = 149;
            this.label1.Text = "Item Name : ";
            // 
            // name_qty_tbx
            // 
            this.name_qty_tbx.Location = new System.Drawing.Point(1094, 48);
            this.name_qty_tbx.Margin = new System.Windows.Forms.Padding(4);
            this.name_qty_tbx.Name = "name_qty_tbx";
            this.name_qty_tbx.Size = new System.Drawing.Size(114, 31);
            this.name_qty_tbx.TabIndex = 3;
            this.name_qty_tbx.Text = "1";
            this.name_qty_tbx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.name_qty_tbx_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(974, 48);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 25);
            this.label6.TabIndex = 147;
            this.label6.Text = "Quantity : ";
            // 
            // change_price_lbl
            // 
            this.change_price_lbl.AutoSize = true;
            this.change_price_lbl.Location = new System.Drawing.Point(18, 481);
            this.change_price_lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.change_price_lbl.Name = "change_price_lbl";
            this.change_price_lbl.Size = new System.Drawing.Size(188, 25);
            this.change_price_lbl.TabIndex = 150;
            this.change_price_lbl.TabStop = true;
            this.change_price_lbl.Text = "Change Item Price";
            this.change_price_lbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // receive_stock_lbl
            // 
            this.receive_stock_lbl.AutoSize = true;
            this.receive_stock_lbl.Location = new System.Drawing.Point(300, 481);
            this.receive_stock_lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.receive_stock_lbl.Name = "receive_stock_lbl";
            this.receive_stock_lbl.Size = new System.Drawing.Size(150, 25);
            this.receive_stock_lbl.TabIndex = 151;
            this.receive_stock_lbl.TabStop = true;
            this.receive_stock_lbl.Text = "Receive Stock";
            this.receive_stock_lbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // whole_disc_type_comb
            // 
            this.whole_disc_type_comb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.whole_disc_type_comb.FormattingEnabled = true;
            this.whole_disc_type_comb.Location = new System.Drawing.Point(1822, 488);
            this.whole_disc_type_comb.Margin = new System.Windows.Forms.Padding(4);
            this.whole_disc_type_comb.Name = "whole_disc_type_comb";
            this.whole_disc_type_comb.Size = new System.Drawing.Size(84, 33);
            this.whole_disc_type_comb.TabIndex = 155;
            // 
            // add_customer_btn
            // 
            this.add_customer_btn.Location = new System.Drawing.Point(668, 577);
            this.add_customer_btn.Margin = new System.Windows.Forms.Padding(4);
            this.add_customer_btn.Name = "add_customer_btn";
            this.add_customer_btn.Size = new System.Drawing.Size(52, 37);
            this.add_customer_btn.TabIndex = 107;
            this.add_customer_btn.Text = "+";
            this.add_customer_btn.UseVisualStyleBackColor = true;
            this.add_customer_btn.Click += new System.EventHandler(this.add_customer_btn_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.transaction_value_lbl);
            this.panel1.Controls.Add(this.label5);
            this.panel1.ForeColor = System.Drawing.Color.Orange;
            this.panel1.Location = new System.Drawing.Point(1516, 646);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 242);
            this.panel1.TabIndex = 156;
            // 
            // transaction_value_lbl
            // 
            this.transaction_value_lbl.AutoSize = true;
            this.transaction_value_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.transaction_value_lbl.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.transaction_value_lbl.Location = new System.Drawing.Point(138, 112);
            this.transaction_value_lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.transaction_value_lbl.Name = "transaction_value_lbl";
            this.transaction_value_lbl.Size = new System.Drawing.Size(94, 44);
            this.transaction_value_lbl.TabIndex = 1;
            this.transaction_value_lbl.Text = "0.00";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.label5.Location = new System.Drawing.Point(128, 21);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 46);
            this.label5.TabIndex = 0;
            this.label5.Text = "Pay";
            // 
            // sell_item_frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(2018, 1171);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.add_customer_btn);
            this.Controls.Add(this.whole_disc_type_comb);
            this.Controls.Add(this.receive_stock_lbl);
            this.Controls.Add(this.change_price_lbl);
            this.Controls.Add(this.item_name_comb);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.name_qty_tbx);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.net_discount_tbx);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.invoice_no_tbx);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.customer_detail_tbx);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.sell_btn);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.weigh_bill_chx);
            this.Controls.Add(this.invoice_chx);
            this.Controls.Add(this.cheque_due_date);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.vat_option);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.sales_agent);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.bank_name);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.debt_btn);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.balance);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.change_amt_tbx);
            this.Controls.Add(this.paid_amt_tbx);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.credit_deadline_dt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.sales_value);
            this.Controls.Add(this.amount_lbl);
            this.Controls.Add(this.sales_date);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sales_type);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.reference_no);
            this.Controls.Add(this.reference_lbl);
            this.Controls.Add(this.payment_type);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.customer_name);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.line_separator_lbl_2);
            this.Controls.Add(this.disc_on_whole_tbx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.sales_grid);
            this.Controls.Add(this.add_item_btn);
            this.Controls.Add(this.barcode_tbx);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.qty_tbx);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.line_separator_lbl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "sell_item_frm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sales Form";
            this.Load += new System.EventHandler(this.sell_by_barcode_frm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.sell_by_barcode_frm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.sales_grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
