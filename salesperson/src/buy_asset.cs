namespace salesperson
{
    /// <summary>
    /// Records an asset bought by cash or cheque: record_expenditure with asset set (see there).
    /// </summary>
    public class buy_asset : record_expenditure
    {
        public buy_asset() : base(true)
        {
        }
    }
}
