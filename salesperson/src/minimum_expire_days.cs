namespace salesperson
{
    /// <summary>
    /// Sets the expire prompt days N: startup_prompt lists the batches in stock that expire
    /// between today and today + N days. It is kept as codes row 'expire prompt days' (last_id),
    /// inserted the first time, by set_prompt_qty's form.
    /// </summary>
    public class minimum_expire_days : set_prompt_qty
    {
        public minimum_expire_days() : base("expire prompt days", "Expire Prompt Days")
        {
        }
    }
}
