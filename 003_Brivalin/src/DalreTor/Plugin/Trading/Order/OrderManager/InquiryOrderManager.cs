/*
 * Holds inquiry orders in memory, keyed by each order's Gid, so each Gid maps to at most one
 * order. Add and Remove ignore null orders, Get returns null for an unknown id, and GetAll returns
 * a fresh list of the stored orders.
 */
using System.Linq;
using System.Collections.Generic;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.OrderManager
{
    /// <summary>
    /// 比价订单管理器
    /// </summary>
    public class InquiryOrderManager : IInquiryOrderManager
    {
        private Dictionary<string, IInquiryOrder> dic = new Dictionary<string, IInquiryOrder>();

        public void Add(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder != null)
            {
                string gid = inquiryOrder.Gid;
                // If the Gid is already present, the later order is dropped and the first one
                // stays.
                if (!dic.ContainsKey(gid))
                {
                    dic.Add(gid, inquiryOrder);
                }
            }
        }

        public void Clear()
        {
            dic.Clear();
        }

        public void Remove(IInquiryOrder inquiryOrder)
        {
            if (inquiryOrder != null)
            {
                string gid = inquiryOrder.Gid;
                if (dic.ContainsKey(gid))
                {
                    // Removal matches on Gid alone, so any order carrying the same Gid removes the
                    // stored one.
                    dic.Remove(gid);
                }
            }
        }

        public IList<IInquiryOrder> GetAll()
        {
            // Builds a new list, so adding to or removing from the result leaves the dictionary
            // unchanged.
            return dic.Select(lt => lt.Value).ToList();
        }

        public IInquiryOrder Get(string id)
        {
            IInquiryOrder inquiryOrder = null;
            string gid = id  ;
            // A null id reaches ContainsKey, which throws ArgumentNullException.
            if ( dic.ContainsKey(gid))
            {
                inquiryOrder = dic[gid];
            }
            return inquiryOrder;
        }

    }
}
