// Stand-in for the Ats query ordering (field and direction)
namespace Ats.Foundation.Utils.Condition
{
    public partial class OrderInfo
    {
        public OrderInfo() { }
        public OrderInfo(string fieldName, OrderType orderType = OrderType.Asc) { FieldName = fieldName; OrderType = orderType; }
        public string FieldName { get; set; }
        public OrderType OrderType { get; set; }
    }

    public enum OrderType
    {
        Asc = 0, ASC = Asc, Ase = Asc, Ascending = Asc,
        Desc, DESC = Desc, Descending = Desc,
    }
}
