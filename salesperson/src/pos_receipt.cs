using CrystalDecisions.CrystalReports.Engine;

namespace salesperson
{
    /// <summary>
    /// The thermal (POS) sales ticket, receiptType 0: the four-column receiptTable of receiptDset
    /// (description, qty, price, net) with the company, invoice and payment parameters. It is
    /// sent straight to the printer.
    /// </summary>
    public class pos_receipt : ReportClass
    {
        public override string ResourceName
        {
            get { return "pos_receipt.rpt"; }
            set { }
        }
    }
}
