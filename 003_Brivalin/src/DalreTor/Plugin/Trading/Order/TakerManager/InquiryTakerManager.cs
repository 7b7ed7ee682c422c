/*
 * Keeps inquiry takers in memory, keyed by the SubmitId of each taker's InquiryOrder. Add skips a
 * null taker and an empty SubmitId, and keeps the first taker for an id. Get returns null for an
 * empty or unknown id, and GetAll copies the takers into a new list.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.TakerManager
{
    /// <summary>
    /// 比价订单管理器
    /// </summary>
    public class InquiryTakerManager : IInquiryTakerManager
    {
        private Dictionary<string, IInquiryTaker> dic = new Dictionary<string, IInquiryTaker>();

        public void Add(IInquiryTaker inquiryTaker)
        {
            if (inquiryTaker != null)
            {
                string gid = inquiryTaker.InquiryOrder.SubmitId;
                // A taker whose order has no SubmitId is never stored, so Get and GetAll will not
                // return it.
                if (string.IsNullOrEmpty(gid))  return;

                if (!dic.ContainsKey(gid))
                {
                    dic.Add(gid, inquiryTaker);
                }
            }
        }

        public void Remove(IInquiryTaker inquiryTaker)
        {
            if (inquiryTaker != null)
            {
                string gid = inquiryTaker.InquiryOrder.SubmitId;
                // No empty check here: a null SubmitId reaches ContainsKey, which throws
                // ArgumentNullException.
                if (dic.ContainsKey(gid))
                {
                    dic.Remove(gid);
                }
            }
        }

        public void Clear()
        {
            dic.Clear();
        }

        public IList<IInquiryTaker> GetAll()
        {
            return dic.Select(it => it.Value).ToList();
        } 

        public IInquiryTaker Get(string id)
        {
            IInquiryTaker inquiryTaker = null;
            string gid = id;
            // Testing the id first keeps a null id away from ContainsKey, so null gives null
            // instead of an exception.
            if (!string.IsNullOrEmpty(gid) && dic.ContainsKey(gid))
            {
                inquiryTaker = dic[gid];
            }
            return inquiryTaker;
        }
    }
}
