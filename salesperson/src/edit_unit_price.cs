/*
 * Lets the user change the retail, wholesale and wholesale credit prices of a stock_track item by
 * filling in the pick_row_frm overrides. show_row puts the chosen row's three prices into the text
 * boxes. accept refuses to go on unless all three parse as decimals. add_commands then queues a
 * single parameterised update keyed on the item name, and saved hands the same dbase back to
 * reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Changes the three selling prices of an item in stock_track: retail_price (the 'Cash' price
    /// type), whls_price and whls_price_credit. The sell form rereads them after this dialog.
    /// </summary>
    public class edit_unit_price : pick_row_frm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox item_name_comb;
        private TextBox retail_price_tbx;
        private TextBox whls_price_tbx;
        private TextBox whls_price_credit_tbx;
        private Button save_btn;
        private Button close_btn;

        public edit_unit_price()
            : base("Item Name", "Prices", "item_name", "select item_name,retail_price,whls_price,whls_price_credit from stock_track order by item_name",
                "Item prices successfully changed.", "System could not change item prices, unexpected error occured.")
        {
            InitializeComponent();
        }

        protected override ComboBox names { get { return item_name_comb; } }

        /// <summary>
        /// A null row leaves the text boxes holding whatever they showed before.
        /// </summary>
        protected override void show_row(DataRow dr)
        {
            if (dr == null) return;
            retail_price_tbx.Text = dr["retail_price"].ToString();
            whls_price_tbx.Text = dr["whls_price"].ToString();
            whls_price_credit_tbx.Text = dr["whls_price_credit"].ToString();
        }

        protected override bool accept(DataRow dr)
        {
            // If any one of the three boxes fails validator.isDecimal, the user sees one message
            // and accept returns false.
            if (!validator.isDecimal(retail_price_tbx.Text) || !validator.isDecimal(whls_price_tbx.Text) ||
                !validator.isDecimal(whls_price_credit_tbx.Text))
            {
                dbase.msg("Make sure values provided for prices are numeric.", "Wrong Data Format", 2);
                return false;
            }
            return true;
        }

        protected override void add_commands(List<OleDbCommand> comms, DataRow dr)
        {
            OleDbCommand cmd = new OleDbCommand();
            // The update matches on item_name, so every stock_track row with that exact name gets
            // the new prices.
            cmd.CommandText = "update stock_track set retail_price=@rprice,whls_price=@wprice,whls_price_credit=@wcprice where item_name=@name";
            // OleDb binds parameters by position, not by name, so these AddWithValue calls must
            // follow the order of the placeholders in the SQL. The prices are sent as trimmed
            // text.
            cmd.Parameters.AddWithValue("@rprice", retail_price_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@wprice", whls_price_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@wcprice", whls_price_credit_tbx.Text.Trim());
            cmd.Parameters.AddWithValue("@name", item_name_comb.Text);
            comms.Add(cmd);
        }

        protected override void saved(dbase db, DataRow dr)
        {
            // Once the update has been saved, the same dbase is passed to the base reload.
            reload(db);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.item_name_comb = new ComboBox();
            this.retail_price_tbx = new TextBox();
            this.whls_price_tbx = new TextBox();
            this.whls_price_credit_tbx = new TextBox();
            this.save_btn = new Button();
            this.close_btn = new Button();
            this.SuspendLayout();

            Label[] labels = { label1, label2, label3, label4 };
            string[] texts = { "Item Name:", "Retail Price:", "Wholesale Price:", "Wholesale Credit Price:" };
            Control[] inputs = { item_name_comb, retail_price_tbx, whls_price_tbx, whls_price_credit_tbx };
            string[] names = { "item_name_comb", "retail_price_tbx", "whls_price_tbx", "whls_price_credit_tbx" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].ForeColor = Color.DodgerBlue;
                labels[i].Location = new Point(22, 24 + i * 30);
                labels[i].Name = "label" + (i + 1);
                labels[i].Text = texts[i];
                inputs[i].Location = new Point(160, 20 + i * 30);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(248, 20);
                inputs[i].TabIndex = i;
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.item_name_comb.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.item_name_comb.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.item_name_comb.SelectedIndexChanged += new EventHandler(this.names_SelectedIndexChanged);
            // 
            // save_btn
            // 
            this.save_btn.Location = new Point(160, 142);
            this.save_btn.Name = "save_btn";
            this.save_btn.Size = new Size(119, 28);
            this.save_btn.TabIndex = 10;
            this.save_btn.Text = "Change Price(s)";
            this.save_btn.UseVisualStyleBackColor = true;
            this.save_btn.Click += new EventHandler(this.save_btn_Click);
            // 
            // close_btn
            // 
            this.close_btn.Location = new Point(289, 142);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new Size(119, 28);
            this.close_btn.TabIndex = 11;
            this.close_btn.Text = "Close";
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.Click += new EventHandler(this.close_btn_Click);
            // 
            // edit_unit_price
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(440, 190);
            this.Controls.Add(this.save_btn);
            this.Controls.Add(this.close_btn);
            this.MaximizeBox = false;
            this.Name = "edit_unit_price";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Item Prices Form";
            this.Load += new EventHandler(this.rows_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
