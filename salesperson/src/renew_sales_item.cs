namespace salesperson
{
    /// <summary>
    /// Puts a dropped item back on sale: drop_sales_item with renew set (see there).
    /// </summary>
    public class renew_sales_item : drop_sales_item
    {
        public renew_sales_item() : base(true)
        {
        }
    }
}
