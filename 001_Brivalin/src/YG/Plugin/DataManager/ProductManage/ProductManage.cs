/*
 * Two plain data holders: TimePo carries three strings, and ShowTime pairs an integer index with
 * an hour string.
 */
namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
    public class TimePo
    {
        public string Day { get; set; }
        public string Quotation { get; set; }
        public string Tra { get; set; }
    }

    public class ShowTime
    { 
        public int index { get; set; }
        public string hour { get; set; }
    }
}
