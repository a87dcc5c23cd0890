namespace DataLayer
{
    /// <summary>
    /// Trade within a category, shown by its Label and short Token.
    /// </summary>
    public class Trade
    {
        public int TradeId { get; set; }
        public string Label { get; set; }
        public int CategoryId { get; set; }
        public string Token { get; set; }
    }
}
