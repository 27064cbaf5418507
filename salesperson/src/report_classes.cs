/*
 * Declares one empty ReportClass subclass for each report. None adds members, so every behaviour
 * comes from ReportClass, and the only difference between two reports is their type. A report form
 * creates an instance as a public field and passes it to report_viewer_frm.InitializeComponent,
 * which sets it as the viewer's ReportSource.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace salesperson
{
	// The report classes: each stands for one report design. The stand-in renderer needs no
	// design; it shows and prints the data source and parameter values that callers hand over.
	public class A5Receipt : ReportClass { }
	public class agent_activity_rpt : ReportClass { }
	public class agent_sales : ReportClass { }
	public class aging_debts_analysis : ReportClass { }
	public class asset_alc : ReportClass { }
	public class bank_alc : ReportClass { }
	public class bounced_cheques : ReportClass { }
	public class branch_stock_state_rpt : ReportClass { }
	public class capital_alc : ReportClass { }
	public class cash_alc : ReportClass { }
	public class categorized_sales : ReportClass { }
	public class creditor_purchases_detail_rpt : ReportClass { }
	public class creditors_alc : ReportClass { }
	public class customer_balances : ReportClass { }
	public class customer_sales_detail_rpt : ReportClass { }
	public class customer_sales_summary_rpt : ReportClass { }
	public class customers_alc : ReportClass { }
	public class expense_alc : ReportClass { }
	public class item_statement_rpt : ReportClass { }
	public class liability : ReportClass { }
	public class mini_pl_rpt : ReportClass { }
	public class net_sales_rpt : ReportClass { }
	public class particular_bank_alc : ReportClass { }
	public class particular_revenue_alc : ReportClass { }
	public class particular_sales_agent : ReportClass { }
	public class payment_receipt_rpt : ReportClass { }
	public class payment_receipt_rpt_A5 : ReportClass { }
	public class price_list_rep : ReportClass { }
	public class purchases_alc : ReportClass { }
	/// <summary>
	/// Created by return_inwards_alc_report_frm as its field return_inwards_alc1.
	/// </summary>
	public class return_inwards_alc : ReportClass { }
	/// <summary>
	/// Created by return_outwards_alc_frm as its field return_outwards_alc1.
	/// </summary>
	public class return_outwards_alc : ReportClass { }
	/// <summary>
	/// Created by revenue_alc_rpt_frm as its field revenue_alc1.
	/// </summary>
	public class revenue_alc : ReportClass { }
	/// <summary>
	/// Created by sales_alc_report_frm as its field sales_alc1.
	/// </summary>
	public class sales_alc : ReportClass { }
	public class stock_state_as_at_rpt : ReportClass { }
	public class stock_value_rpt : ReportClass { }
	public class top_sales : ReportClass { }
	public class trial_balance_rpt : ReportClass { }
	public class unit_sales : ReportClass { }
}
