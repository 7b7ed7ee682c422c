/*
 * Caches the logged-in user's own completed FX deals, matched on Takerid rather than on taker
 * group. A YgPositiondetailView query is combined with live inquiry-order updates. Load seeds the
 * synchronized Hashtable with spot, forward/NDF and swap rows valued today or later. Process
 * replaces or drops single deals by Gid and raises OnOrder for completed ones. GetAllOrders
 * returns a snapshot and runs Load itself whenever the cache is empty, so callers need not call
 * Load first, but the DAL and pair properties must already be set by then.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Brivalin.Common;

namespace Brivalin.YG.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 成交委托处理器
    /// </summary>
    public class CompleteOrderHandler : IOrderHandler, Brivalin.Common.Core.IBaseData, ICompleteOrderHandler
    {
        /// <summary>
        /// Shared cache: Process keys entries by deal.Gid and Load keys them by Execid. Each single
        /// call is synchronized, while enumeration relies on the SyncRoot lock in GetAllOrders.
        /// </summary>
        Hashtable dicCache = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 获取或设置==>查询已成交接口
        /// </summary>
        public IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer { get; set; }
        /// <summary>
        /// Provides the quotation applied to each loaded row; it is read only when a Load query
        /// returns rows.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        /// <summary>
        /// Raised only from Process, after a deal with the Complete action has been stored.
        /// </summary>
        public event Action<DalreTorFXDeal> OnOrder;
        /// <summary>
        /// 消息处理==>单个成交通知处理
        /// </summary>
        /// <param name="order"></param>
        public void Process(IOrder order)
        {
            // Anything that is not an inquiry order converting to a DalreTorFXDeal is ignored
            // without changing the cache.
            IInquiryOrder inquiryOrder = order as IInquiryOrder;
            if (inquiryOrder != null)
            {
                DalreTorFXDeal deal = inquiryOrder.ConvertTo() as DalreTorFXDeal;
                if (deal != null)
                {
                    // The old entry for this Gid goes first, so a non-Complete update simply drops
                    // the deal without an event, and the Add below never finds the key already
                    // taken.
                    if (dicCache.Contains(deal.Gid)) dicCache.Remove(deal.Gid);
                    //成交
                    if (InquiryOrderAction.Complete.Equals(deal.Action))
                    {
                        dicCache.Add(deal.Gid, deal);
                        if (OnOrder != null)
                        {
                            OnOrder(deal);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs one query of twelve conditions in three groups (fxspot, fxfwd, fxswap) and adds any
        /// rows not yet cached. It can be called directly or triggered by GetAllOrders on an empty
        /// cache.
        /// </summary>
        public void Load()
        {
            List<string> list = new List<string>();
            list.Add("FXFWD");
            list.Add("NDF");

            Condition condition = new Condition();
            condition.TableName = "YgPositiondetailView";

            ConditionInfo conditionInfo = new ConditionInfo();
            conditionInfo.GroupName = "fxspot";
            conditionInfo.FieldName = "Securitytype";
            conditionInfo.FieldValue = "FXSPOT";
            conditionInfo.ConditionOperator = ConditionOperator.Equal;

            ConditionInfo conditionInfo1 = new ConditionInfo();
            conditionInfo1.GroupName = "fxspot";
            conditionInfo1.FieldName = "Execinst";
            conditionInfo1.FieldValue = "36";
            conditionInfo1.ConditionOperator = ConditionOperator.Equal;

            ConditionInfo conditionInfo2 = new ConditionInfo();
            conditionInfo2.GroupName = "fxspot";
            conditionInfo2.FieldName = "Spotdate";
            // The eight-digit yyyyMMdd text sorts the same way dates do, so GreaterThanOrEqual
            // against today keeps spot rows valued today or later. Settldate and Farsettldate
            // below work the same way for forwards and swaps.
            conditionInfo2.FieldValue = DateTime.Today.ToString("yyyyMMdd");
            conditionInfo2.ConditionOperator = ConditionOperator.GreaterThanOrEqual;

            ConditionInfo conditionInfo3 = new ConditionInfo();
            conditionInfo3.GroupName = "fxspot";
            conditionInfo3.FieldName = "Takerid";
            // Every group filters Takerid on the logged-in user name, so only deals this user took
            // are loaded.
            conditionInfo3.FieldValue = LocalEnv.UserInfo.UserName;
            conditionInfo3.ConditionOperator = ConditionOperator.Equal;

            ConditionInfo conditionInfo4 = new ConditionInfo();
            conditionInfo4.GroupName = "fxfwd";
            conditionInfo4.FieldName = "Securitytype";
            conditionInfo4.FieldValue = list;
            conditionInfo4.ConditionOperator = ConditionOperator.In;

            ConditionInfo conditionInfo5 = new ConditionInfo();
            conditionInfo5.GroupName = "fxfwd";
            conditionInfo5.FieldName = "Execinst";
            conditionInfo5.FieldValue = "36";
            conditionInfo5.ConditionOperator = ConditionOperator.Equal;

            ConditionInfo conditionInfo6 = new ConditionInfo();
            conditionInfo6.GroupName = "fxfwd";
            conditionInfo6.FieldName = "Settldate";
            conditionInfo6.FieldValue = DateTime.Today.ToString("yyyyMMdd");
            conditionInfo6.ConditionOperator = ConditionOperator.GreaterThanOrEqual;

            ConditionInfo conditionInfo7 = new ConditionInfo();
            conditionInfo7.GroupName = "fxfwd";
            conditionInfo7.FieldName = "Takerid";
            conditionInfo7.FieldValue = LocalEnv.UserInfo.UserName;
            conditionInfo7.ConditionOperator = ConditionOperator.Equal;

            //SWAP
            ConditionInfo conditionInfo8 = new ConditionInfo();
            conditionInfo8.GroupName = "fxswap";
            conditionInfo8.FieldName = "Securitytype";
            conditionInfo8.FieldValue = "FXSWAP";
            conditionInfo8.ConditionOperator = ConditionOperator.Equal;

            // Swaps match either Execinst value in this list, whereas spot and forwards require 36
            // only.
            List<string> swaplist = new List<string>() { "36", "53" };
            ConditionInfo conditionInfo9 = new ConditionInfo();
            conditionInfo9.GroupName = "fxswap";
            conditionInfo9.FieldName = "Execinst";
            conditionInfo9.FieldValue = swaplist;
            conditionInfo9.ConditionOperator = ConditionOperator.In;

            ConditionInfo conditionInfo10 = new ConditionInfo();
            conditionInfo10.GroupName = "fxswap";
            conditionInfo10.FieldName = "Farsettldate";
            conditionInfo10.FieldValue = DateTime.Today.ToString("yyyyMMdd");
            conditionInfo10.ConditionOperator = ConditionOperator.GreaterThanOrEqual;

            ConditionInfo conditionInfo11 = new ConditionInfo();
            conditionInfo11.GroupName = "fxswap";
            conditionInfo11.FieldName = "Takerid";
            conditionInfo11.FieldValue = LocalEnv.UserInfo.UserName;
            conditionInfo11.ConditionOperator = ConditionOperator.Equal;

            condition.AndCondition(conditionInfo);
            condition.AndCondition(conditionInfo1);
            condition.AndCondition(conditionInfo2);
            condition.AndCondition(conditionInfo3);
            condition.AndCondition(conditionInfo4);
            condition.AndCondition(conditionInfo5);
            condition.AndCondition(conditionInfo6);
            condition.AndCondition(conditionInfo7);
            condition.AndCondition(conditionInfo8);
            condition.AndCondition(conditionInfo9);
            condition.AndCondition(conditionInfo10);
            condition.AndCondition(conditionInfo11);


            var msg = this.IYgPositiondetailViewDALServer.Select(condition);
            // A failed CheckResult or a null body leaves the cache as it was, with no error passed
            // on.
            if (WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null)
            {
                foreach (Ats.Model.YG.YgPositiondetailView model in msg.Body)
                {
                    // An existing key, whether it came from an earlier Load or from Process, is
                    // kept and never overwritten.
                    if (dicCache.Contains(model.Execid)) continue;
                    // The row gets its pair quotation before conversion, and the converted result
                    // is what the cache holds.
                    Ats.Model.YG.YgPositiondetailView tmp = Utils.DealConvertUtil.LoadSetQuotation(model, this.getQuotation(model.Symbol));
                    dicCache.Add(model.Execid, Utils.DealConvertUtil.ConvertToFxDeal(tmp));
                }
            }
        }
        private int getQuotation(string symbol)
        {
            // Direct call into IYGPair, which must be set before Load reaches any row.
            return this.IYGPair.GetQuotation(symbol);
        }
        public void UnLoad()
        {
            // Because the cache is now empty, the next GetAllOrders call triggers a fresh Load.
            dicCache.Clear();
        }
        public List<DalreTorFXDeal> GetAllOrders()
        {
            // An empty cache leads to a query on every call. That includes the case where the last
            // query matched nothing, or where Process has since removed every entry.
            if (dicCache == null || dicCache.Count == 0)
            {
                Load();
            }
            // Returns a new list containing only the DalreTorFXDeal entries.
            lock (dicCache.SyncRoot)
            {
                return dicCache.Values.OfType<DalreTorFXDeal>().ToList();
            }
        }
    }
}
