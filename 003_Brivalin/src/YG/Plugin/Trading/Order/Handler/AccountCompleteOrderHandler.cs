/*
 * Keeps an in-memory cache of completed FX deals for the logged-in user's taker group, filled in
 * two ways. Load queries YgPositiondetailView once for spot, forward/NDF and swap rows valued
 * today or later, and Process applies single inquiry-order notifications as they arrive. Both
 * write into the same synchronized Hashtable, which GetAllOrders copies out under its SyncRoot
 * lock. Process raises OnOrder for each completed deal it stores, while Load raises nothing.
 * UnLoad empties the cache, so a later Load rebuilds it from the query alone.
 */
using Ats.DAL.Interface.YG;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Ats.Foundation.Condition;

namespace Brivalin.YG.Plugin.Trading.Order.Handler
{
    /// <summary>
    /// 账户成交委托处理器
    /// </summary>
    public class AccountCompleteOrderHandler : IOrderHandler, Brivalin.Common.Core.IBaseData, ICompleteOrderHandler
    {
        /// <summary>
        /// Shared deal cache: Process keys entries by deal.Gid and Load keys them by the row's
        /// Execid. Synchronized makes each single call thread-safe, but enumerating the values
        /// still needs the SyncRoot lock taken in GetAllOrders.
        /// </summary>
        Hashtable dicCache = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// 获取或设置==>查询已成交接口
        /// </summary>
        public IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer { get; set; }
        /// <summary>
        /// Supplies the quotation that is set on each loaded row before conversion. It is read only
        /// through getQuotation, so it is touched only when Load gets rows back.
        /// </summary>
        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
        /// <summary>
        /// Raised only from Process, once for each deal arriving with the Complete action, after
        /// that deal is already in the cache.
        /// </summary>
        public event Action<DalreTorFXDeal> OnOrder;
        /// <summary>
        /// 消息处理==>单个成交通知处理
        /// </summary>
        /// <param name="order"></param>
        public void Process(IOrder order)
        {
            // Orders that are not inquiry orders, or that do not convert to a DalreTorFXDeal, are
            // ignored without touching the cache or raising OnOrder.
            IInquiryOrder inquiryOrder = order as IInquiryOrder;
            if (inquiryOrder != null)
            {
                #region  spot deal
                Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal deal = inquiryOrder.ConvertTo() as Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal;
                if (deal != null)
                {
                    // Any earlier version of the deal is dropped first. A later non-Complete
                    // update for the same Gid therefore removes it from the cache with no event,
                    // and the Add below never meets an existing key.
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
                #endregion
            }
        }
        /// <summary>
        /// Builds one query of twelve conditions under three group names (fxspot, fxfwd, fxswap),
        /// each limited to Takergroup equal to the logged-in user's group. Matching rows are merged
        /// into the cache without clearing it first.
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
            // yyyyMMdd gives eight-digit strings whose text order matches date order, so
            // GreaterThanOrEqual against today keeps spot rows whose Spotdate is today or later.
            // The forward and swap groups below test Settldate and Farsettldate the same way.
            conditionInfo2.FieldValue = DateTime.Today.ToString("yyyyMMdd");
            conditionInfo2.ConditionOperator = ConditionOperator.GreaterThanOrEqual;

            ConditionInfo conditionInfo3 = new ConditionInfo();
            conditionInfo3.GroupName = "fxspot";
            conditionInfo3.FieldName = "Takergroup";
            conditionInfo3.FieldValue = LocalEnv.UserInfo.GroupName;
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
            conditionInfo7.FieldName = "Takergroup";
            conditionInfo7.FieldValue = LocalEnv.UserInfo.GroupName;
            conditionInfo7.ConditionOperator = ConditionOperator.Equal;

            //SWAP
            ConditionInfo conditionInfo8 = new ConditionInfo();
            conditionInfo8.GroupName = "fxswap";
            conditionInfo8.FieldName = "Securitytype";
            conditionInfo8.FieldValue = "FXSWAP";
            conditionInfo8.ConditionOperator = ConditionOperator.Equal;

            // Swaps accept two Execinst values through an In test, while the spot and forward
            // groups accept only 36.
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
            conditionInfo11.FieldName = "Takergroup";
            conditionInfo11.FieldValue = LocalEnv.UserInfo.GroupName;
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
            // If CheckResult fails or the body is null, Load returns with the cache unchanged and
            // reports nothing to its caller.
            if (WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null)
            {
                foreach (Ats.Model.YG.YgPositiondetailView model in msg.Body)
                {
                    // A key that is already present, for instance one added by Process, is left as
                    // is, so Load never overwrites an entry and repeated Loads never hit a
                    // duplicate-key Add.
                    if (dicCache.Contains(model.Execid)) continue;
                    // The pair's quotation for the row's Symbol is applied first, and the row
                    // returned by LoadSetQuotation is what gets converted and cached.
                    Ats.Model.YG.YgPositiondetailView tmp = Utils.DealConvertUtil.LoadSetQuotation(model, this.getQuotation(model.Symbol));
                    dicCache.Add(model.Execid, Utils.DealConvertUtil.ConvertToFxDeal(tmp));
                }
            }
        }
        /// <summary>
        /// Passes the symbol straight to IYGPair.GetQuotation, so an unset IYGPair fails here with
        /// a NullReferenceException.
        /// </summary>
        private int getQuotation(string symbol)
        {
            return this.IYGPair.GetQuotation(symbol);
        }
        /// <summary>
        /// Clears every cached deal but keeps OnOrder subscribers, and nothing reloads until Load
        /// is called again.
        /// </summary>
        public void UnLoad()
        {
            dicCache.Clear();
        }
        public List<DalreTorFXDeal> GetAllOrders()
        {
            // Returns a new list, so callers can change it without affecting the cache. Entries
            // that are not DalreTorFXDeal are skipped.
            lock (dicCache.SyncRoot)
            {
                return dicCache.Values.OfType<DalreTorFXDeal>().ToList();
            }
        }

    }
}
