using System.Collections.Generic;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.MakerManager
{
    /// <summary>
    /// 询价响应管理器: the open maker windows, keyed by the Gid of the order each one answers.
    /// </summary>
    public class InquiryMakerManager : IInquiryMakerManager
    {
        private Dictionary<string, IInquiryMaker> dic = new Dictionary<string, IInquiryMaker>();

        /// <summary>
        /// A window without an order Gid is ignored; a later window for the same Gid replaces the earlier one.
        /// </summary>
        public void Add(IInquiryMaker inquiryMaker)
        {
            if (inquiryMaker == null || inquiryMaker.InquiryOrder == null || string.IsNullOrEmpty(inquiryMaker.InquiryOrder.Gid)) return;
            lock (dic)
            {
                dic[inquiryMaker.InquiryOrder.Gid] = inquiryMaker;
            }
        }

        public void Remove(IInquiryMaker inquiryMaker)
        {
            if (inquiryMaker == null) return;
            lock (dic)
            {
                foreach (string gid in dic.Where(it => it.Value == inquiryMaker).Select(it => it.Key).ToList())
                {
                    dic.Remove(gid);
                }
            }
        }

        public IList<IInquiryMaker> GetAll()
        {
            lock (dic)
            {
                return dic.Values.ToList();
            }
        }

        /// <summary>
        /// Null, empty and unknown ids return null.
        /// </summary>
        public IInquiryMaker Get(string id)
        {
            IInquiryMaker inquiryMaker = null;
            if (string.IsNullOrEmpty(id)) return null;
            lock (dic)
            {
                dic.TryGetValue(id, out inquiryMaker);
            }
            return inquiryMaker;
        }
    }
}
