namespace salesperson
{
	/// <summary>
	/// Window that only hosts the report of the expense book.
	/// </summary>
	public class expense_alc_report_frm : report_viewer_frm
	{
		public expense_alc expense_alc1 = new expense_alc();

		public expense_alc_report_frm()
		{
			InitializeComponent(expense_alc1, "Expense Account Report Form");
		}
	}
}
