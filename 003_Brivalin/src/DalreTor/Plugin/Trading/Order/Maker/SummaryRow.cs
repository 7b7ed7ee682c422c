namespace Brivalin.DalreTor.Plugin.Trading.Order.Maker
{
    /// <summary>
    /// 交易摘要的一行: a caption ("Client:", "Spot:" ...) and its value, as the maker panels list them in DealSummary.
    /// </summary>
    public class SummaryRow
    {
        public SummaryRow()
        {
        }

        public SummaryRow(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Name + " " + Value;
        }
    }
}
