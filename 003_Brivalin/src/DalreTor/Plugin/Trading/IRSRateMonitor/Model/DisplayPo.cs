/*
 * Holds one display row as strings: a direction plus three receive/pay pairs, all set together by
 * the constructor and still writable afterwards through the public setters.
 */
namespace Brivalin.DalreTor.Plugin.Trading.IRSRateMonitor.Model
{
    public class DisplayPo
    {


        public string Dir { get; set; }
        public string IReceive1 { get; set; }

        public string IPay1 { get; set; }
        public string IReceive2 { get; set; }

        public string IPay2 { get; set; }
        public string IReceive3 { get; set; }

        public string IPay3 { get; set; }
        /// <summary>
        /// Arguments are assigned strictly by position, so passing a receive value and a pay value
        /// in swapped order swaps those two columns.
        /// </summary>
        public DisplayPo(string dir, string iReceive1, string iPay1, string iReceive2, string iPay2, string iReceive3,
            string iPay3)
        {
            Dir = dir;
            IReceive1 = iReceive1;
            IPay1 = iPay1;
            IReceive2 = iReceive2;
            IPay2 = iPay2;
            IReceive3 = iReceive3;
            IPay3 = iPay3;
        }
    }
}
