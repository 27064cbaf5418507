using System;
using System.Data;

namespace salesperson
{
    /// <summary>
    /// Base of the typed DataSets that the reports and receipts are filled with. Callers add rows
    /// by position (Rows.Add(object[])), so each table's columns stand in the order the callers
    /// add their values; text that holds a number or a date is turned into the column's type.
    /// </summary>
    public class report_dset : DataSet
    {
        protected static readonly Type S = typeof(string), D = typeof(double), DT = typeof(DateTime), I = typeof(int);

        /// <summary>Adds a table; columns are given as name, type pairs.</summary>
        protected DataTable table(string name, params object[] columns)
        {
            DataTable t = Tables.Add(name);
            for (int i = 0; i < columns.Length; i += 2)
                t.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            return t;
        }
    }

    /// <summary>An account book: the balance brought forward, then the period's entries.</summary>
    public class alc_content_dset : report_dset
    {
        public DataTable alc_content_tbl { get; }
        public alc_content_dset()
        {
            alc_content_tbl = table("alc_content_tbl", "trans_date", DT, "description", S, "debit", D, "credit", D);
        }
    }

    public class trial_balance_dset : report_dset
    {
        public DataTable trial_balance_tbl { get; }
        public trial_balance_dset()
        {
            trial_balance_tbl = table("trial_balance_tbl", "account_name", S, "debit", D, "credit", D);
        }
    }

    /// <summary>One item's movements: the balance brought forward, then its sales and purchases.</summary>
    public class item_statement_dset : report_dset
    {
        public DataTable statementTable { get; }
        public item_statement_dset()
        {
            statementTable = table("statementTable", "sno", I, "Date", DT, "description", S, "quantity", D,
                "cost", D, "sales_value", D, "profit", D);
        }
    }

    /// <summary>Quantity is text: the sum and the item's unit name, for example "12 kg".</summary>
    public class unit_sales_dset : report_dset
    {
        public DataTable unit_sales_table { get; }
        public unit_sales_dset()
        {
            unit_sales_table = table("unit_sales_table", "item_name", S, "quantity", S, "amount", D);
        }
    }

    public class agent_sales_dset : report_dset
    {
        public DataTable agent_sales_table { get; }
        public agent_sales_dset()
        {
            agent_sales_table = table("agent_sales_table", "agent_name", S, "amount", D);
        }
    }

    /// <summary>Per customer: balance, sales of the last 30 days, then debts past due by age.</summary>
    public class aging_debt : report_dset
    {
        public DataTable DataTable1 { get; }
        public aging_debt()
        {
            DataTable1 = table("DataTable1", "customer_name", S, "account_balance", D, "recent_sales", D,
                "days_1_30", D, "days_31_60", D, "days_61_90", D, "days_91_plus", D);
        }
    }

    public class bounced_chqs_dset : report_dset
    {
        public DataTable bounced_chqs_table { get; }
        public bounced_chqs_dset()
        {
            bounced_chqs_table = table("bounced_chqs_table", "trans_date", DT, "invoice_no", S, "customer_name", S,
                "amount", D, "cheque_no", S, "bank_name", S);
        }
    }

    public class branch_dset : report_dset
    {
        public DataTable stock_state_tbl { get; }
        public branch_dset()
        {
            stock_state_tbl = table("stock_state_tbl", "item_name", S, "quantity", D, "branch_name", S);
        }
    }

    public class categorized_sale_dset : report_dset
    {
        public DataTable DataTable1 { get; }
        public categorized_sale_dset()
        {
            DataTable1 = table("DataTable1", "category", S, "amount", D);
        }
    }

    public class customer_balances_dt : report_dset
    {
        public DataTable customer_balances_tbl { get; }
        public customer_balances_dt()
        {
            customer_balances_tbl = table("customer_balances_tbl", "customer_name", S, "account_balance", D);
        }
    }

    /// <summary>Sales (or purchase) lines with their invoice; purchase and credit rows leave the customer out.</summary>
    public class customer_sales_purchases_dset : report_dset
    {
        public DataTable customer_sales_detail_tbl { get; }
        public customer_sales_purchases_dset()
        {
            customer_sales_detail_tbl = table("customer_sales_detail_tbl", "trans_date", DT, "payment_type", S,
                "invoice_no", S, "item_name", S, "price", D, "quantity", D, "cost", D, "discount", D, "net_cost", D,
                "customer_name", S);
        }
    }

    /// <summary>Per customer: net sales (grand cost) and sales before discount.</summary>
    public class customer_sales_summary : report_dset
    {
        public DataTable customer_sales_summary_tbl { get; }
        public customer_sales_summary()
        {
            customer_sales_summary_tbl = table("customer_sales_summary_tbl", "customer_name", S, "grand_cost", D, "gross_cost", D);
        }
    }

    public class particular_sales_agent_dset : report_dset
    {
        public DataTable DataTable1 { get; }
        public DataTable agent_activity { get; }
        public particular_sales_agent_dset()
        {
            DataTable1 = table("DataTable1", "customer_name", S, "trans_date", DT, "invoice_no", S, "grand_cost", D);
            agent_activity = table("agent_activity", "invoice_no", S, "sold", I, "returns", I, "item_name", S, "balance", I);
        }
    }

    public class price_list_ds : report_dset
    {
        public DataTable price_list_tbl { get; }
        public price_list_ds()
        {
            price_list_tbl = table("price_list_tbl", "item_name", S, "retail_price", D, "category", S);
        }
    }

    public class stock_value_dset : report_dset
    {
        public DataTable stock_value_tbl { get; }
        public stock_value_dset()
        {
            stock_value_tbl = table("stock_value_tbl", "item_name", S, "quantity", D, "value", D);
        }
    }

    public class top_sales_dset : report_dset
    {
        public DataTable top_sales_tables { get; }
        public top_sales_dset()
        {
            top_sales_tables = table("top_sales_tables", "customer_name", S, "amount", D);
        }
    }

    /// <summary>
    /// drugs_dt: the lines of a receipt or proforma (item, quantity, discount, net cost, unit
    /// price, gross cost; a proforma fills only the first four). item_statement_all_tbl: one row
    /// an item for the mini profit and loss and the stock cost. stock_state_tbl: stock as at a date.
    /// </summary>
    public class drugs_dataset : report_dset
    {
        public DataTable drugs_dt { get; }
        public DataTable item_statement_all_tbl { get; }
        public DataTable stock_state_tbl { get; }
        public drugs_dataset()
        {
            drugs_dt = table("drugs_dt", "drug_name", S, "quantity", D, "discount", D, "net_cost", D, "unit_price", D, "gross_cost", D);
            item_statement_all_tbl = table("item_statement_all_tbl", "item_name", S, "opening_quantity", D, "stock_value", D,
                "sales", D, "gross_profit", D);
            stock_state_tbl = table("stock_state_tbl", "item_name", S, "quantity", D, "value", D);
        }
    }

    /// <summary>The lines of a POS (thermal) receipt.</summary>
    public class receiptDset : report_dset
    {
        public DataTable receiptTable { get; }
        public receiptDset()
        {
            receiptTable = table("receiptTable", "description", S, "quantity", D, "price", D, "net_cost", D);
        }
    }
}
