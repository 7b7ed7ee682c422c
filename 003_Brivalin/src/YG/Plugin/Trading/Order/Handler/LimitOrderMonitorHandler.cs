/*
 * Tracks the logged-in user's orders of Ordtype L or S that have ExecInst 60 and no trade time
 * yet, cached in a synchronized Hashtable. Load seeds the cache from YgLimitorderView sorted by
 * Update_Time. Process then adds new qualifying orders, re-adds or drops cached ones by Gid, and
 * raises OnOrder. GetAllOrders returns a copy taken under the SyncRoot lock.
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
using Brivalin.YG.Plugin.Trading.Utils;
using Brivalin.Common;

namespace Brivalin.YG.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 限价委托（限价监控）处理器
    /// </summary>
    public class LimitOrderMonitorHandler : IOrderHandler, ILimitOrderMonitorHandler, Brivalin.Common.Core.IBaseData
    {
        /// <summary>
        /// Cache of tracked orders: Load keys entries by Execid and Process keys them by deal.Gid.
        /// </summary>
        Hashtable dicCache = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 获取或设置==>查询限价委托接口
        /// </summary>
        public IYgLimitorderViewDALServer IYgLimitorderViewDALServer { get; set; }
        /// <summary>
        /// Queries groups L and S with the same ExecInst and Takerid filters and adds rows without
        /// clearing the cache first.
        /// </summary>
        public void Load()
        {
            Ats.Foundation.Condition.Condition conditionInfo = new Ats.Foundation.Condition.Condition();
            conditionInfo.TableName = "YgLimitorderView";

            ConditionInfo conditionInfo1 = new ConditionInfo();
            conditionInfo1.GroupName = "L";
            conditionInfo1.FieldName = "Ordtype";
            conditionInfo1.FieldValue = "L";
            conditionInfo1.ConditionOperator = ConditionOperator.Equal;

            ConditionInfo conditionInfo2 = new ConditionInfo();
            conditionInfo2.GroupName = "L";
            conditionInfo2.FieldName = "Tradetime";
            conditionInfo2.FieldValue = "";
            conditionInfo2.ConditionOperator = ConditionOperator.NotEqual;
            conditionInfo2.ExcludeIfEmpty = true;

            ConditionInfo conditionInfo3 = new ConditionInfo();
            conditionInfo3.GroupName = "L";
            conditionInfo3.FieldName = "ExecInst";
            conditionInfo3.FieldValue = "60";
            conditionInfo3.ConditionOperator = ConditionOperator.Equal;
            conditionInfo3.ExcludeIfEmpty = true;

            ConditionInfo conditionInfo5 = new ConditionInfo();
            conditionInfo5.GroupName = "L";
            conditionInfo5.FieldName = "Takerid";
            conditionInfo5.FieldValue = LocalEnv.UserInfo.UserName;
            conditionInfo5.ConditionOperator = ConditionOperator.Equal;
            conditionInfo5.ExcludeIfEmpty = true;

            ConditionInfo conditionInfo6 = new ConditionInfo();
            conditionInfo6.GroupName = "S";
            conditionInfo6.FieldName = "Ordtype";
            conditionInfo6.FieldValue = "S";
            conditionInfo6.ConditionOperator = ConditionOperator.Equal;

            ConditionInfo conditionInfo7 = new ConditionInfo();
            conditionInfo7.GroupName = "S";
            conditionInfo7.FieldName = "Tradetime";
            conditionInfo7.FieldValue = "";
            conditionInfo7.ConditionOperator = ConditionOperator.NotEqual;
            conditionInfo7.ExcludeIfEmpty = true;

            ConditionInfo conditionInfo8 = new ConditionInfo();
            conditionInfo8.GroupName = "S";
            conditionInfo8.FieldName = "ExecInst";
            conditionInfo8.FieldValue = "60";
            conditionInfo8.ConditionOperator = ConditionOperator.Equal;
            conditionInfo8.ExcludeIfEmpty = true;

            ConditionInfo conditionInfo10 = new ConditionInfo();
            conditionInfo10.GroupName = "S";
            conditionInfo10.FieldName = "Takerid";
            conditionInfo10.FieldValue = LocalEnv.UserInfo.UserName;
            conditionInfo10.ConditionOperator = ConditionOperator.Equal;
            conditionInfo10.ExcludeIfEmpty = true;

            conditionInfo.AndCondition(conditionInfo1);
            conditionInfo.AndCondition(conditionInfo2);
            conditionInfo.AndCondition(conditionInfo3);
            conditionInfo.AndCondition(conditionInfo5);
            conditionInfo.AndCondition(conditionInfo6);
            conditionInfo.AndCondition(conditionInfo7);
            conditionInfo.AndCondition(conditionInfo8);
            conditionInfo.AndCondition(conditionInfo10);

            Ats.Foundation.Utils.Condition.OrderInfo info = new Ats.Foundation.Utils.Condition.OrderInfo();
            info.FieldName = "Update_Time";
            info.OrderType = Ats.Foundation.Utils.Condition.OrderType.ASC;
            // With the ascending sort and the skip below, if two rows share an Execid, the one
            // with the earliest Update_Time is the one kept.
            conditionInfo.OrderInfos.Add(info);


            var msg = this.IYgLimitorderViewDALServer.Select(conditionInfo);
            // On a failed CheckResult or a null body, nothing is added and no error reaches the
            // caller.
            if (WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null)
            {
                foreach (Ats.Model.YG.YgLimitorderView model in msg.Body)
                {
                    if (dicCache.ContainsKey(model.Execid)) continue;
                    // The row is converted directly, with no quotation step.
                    dicCache.Add(model.Execid, Utils.DealConvertUtil.ConvertToFxDeal(model));
                }
            }
        }
        /// <summary>
        /// Empties the cache without reloading; subscribers to OnOrder stay attached.
        /// </summary>
        public void UnLoad()
        {
            dicCache.Clear();
        }
        /// <summary>
        /// Raised for every new qualifying order and for every update to a cached order, including
        /// one that removes it. Subscribers must therefore check TradeTime and ExecInst to tell an
        /// update from a removal.
        /// </summary>
        public event Action<DalreTorFXDeal> OnOrder;
        public List<DalreTorFXDeal> GetAllOrders()
        {
            lock (dicCache.SyncRoot)
            {
                return dicCache.Values.OfType<DalreTorFXDeal>().ToList();
            }
        }
        public void Process(IOrder order)
        {
            IInquiryOrder inquiryOrder = order as IInquiryOrder;
            if (inquiryOrder != null)
            {
                DalreTorFXDeal deal = inquiryOrder.ConvertTo() as DalreTorFXDeal;
                // Only the two order types that Load queries are handled; all other deals are
                // ignored.
                if (deal != null && ("L".Equals(deal.OrdType) || "S".Equals(deal.OrdType)))
                {
                    // For a known order, the cached entry is always replaced or removed, and
                    // OnOrder always fires. For example, an update that now carries a TradeTime is
                    // removed, is not re-added, and is still sent to subscribers.
                    if(dicCache.Contains(deal.Gid))
                    {
                        dicCache.Remove(deal.Gid);
                        // The order is re-added only while it still has no TradeTime and keeps
                        // ExecInst 60.
                        if(string.IsNullOrEmpty(deal.TradeTime) && "60".Equals(deal.ExecInst))
                        {
                            dicCache.Add(deal.Gid, deal);
                        }
                        if (OnOrder != null) OnOrder(deal);
                    }
                    else
                    {
                        //新委托
                        if (string.IsNullOrEmpty(deal.TradeTime) && "60".Equals(deal.ExecInst))
                        {
                            // A new order that is already traded, or that has another ExecInst,
                            // gets no cache entry and raises no event.
                            dicCache.Add(deal.Gid, deal);
                            if (OnOrder != null) OnOrder(deal);
                        }
                    }
                }
            }
        }
    }
}
