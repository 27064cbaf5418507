/*
 * Lists three invoice formats: A4, A5 and thermal.
 */
namespace salesperson
{
    public enum SalesInvoiceTypes
    {
        A4Invoice,
        A5Invoice,
        ThermalInvoice
    }

}
