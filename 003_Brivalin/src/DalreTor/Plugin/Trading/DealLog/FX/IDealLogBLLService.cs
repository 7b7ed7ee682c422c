/*
 * Declares a deal-log enum with the same two members as DealOrderType, the deal-log query service,
 * and a callback over DalreTorFXDeal. SelectByPage takes a string-keyed condition dictionary plus
 * page number and page size, while SelectPageSize takes only that dictionary and returns an int.
 * Option deals are read by a string id, once as a header and once as a list of legs.
 */
using System;
using System.Collections.Generic;
using Ats.Model;
using Ats.Foundation.Condition;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Ats.Foundation.Utils;
using System.Collections.Concurrent;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    /// <summary>
    /// 外汇订单视图的显示类型名
    /// </summary>
    public enum DealLogType
    {
        FX,
        FXOption
    }
    /// <summary>
    /// 交易台成交单查询bll
    /// </summary>
    public interface IDealLogBLLService
    {
        /// <summary>
        /// 设置TypeOfEventDic
        /// </summary>
        void SetTypeOfEventDic();

        /// <summary>
        /// 按页查询
        /// </summary>
        IList<DalreTorFXDeal> SelectByPage(Dictionary<string, string> cond, int currentPageNumber, int _pageSize);

        /// <summary>
        /// 获取页总数
        /// </summary>
        int SelectPageSize(Dictionary<string, string> cond);     

        /// <summary>
        /// 根据id查看期权deal详细信息
        /// </summary>
        DalretorDealFxoption SelectFXOptionByID(string id);

        /// <summary>
        /// DealLogType类型转换
        /// </summary>
        Type GetTypeByString(string str);
        /// <summary>
        /// 获取客户数据
        /// </summary>
        string[] RetrieveClients();
        /// <summary>
        /// 获取币对
        /// </summary>
        string[] RetrievePairs();

        /// <summary>
        /// changeToIInquiryOrder maps one DalreTorFXDeal to an IInquiryOrder, and the signature
        /// sets no rule for a null deal.
        /// </summary>
        IInquiryOrder changeToIInquiryOrder(DalreTorFXDeal dalreTorFXDeal);
        /// <summary>
        /// Takes the same string id as SelectFXOptionByID and returns a concrete List rather than
        /// an IList.
        /// </summary>
        List<DalretorDealFxoptionLegs> SelectFXOptionLegs(string id);

        /// <summary>
        /// 查询deallog子任务
        /// </summary>
        IList<DalreTorFXDeal> SelectChild(Dictionary<string, string> cond);
    }

    /// <summary>
    /// Another OnOrderDel, taking IOrder, is declared in the LimitOrder namespace, so the using
    /// directives in scope decide which delegate a reference binds to.
    /// </summary>
    public delegate void OnOrderDel(DalreTorFXDeal order);
}
