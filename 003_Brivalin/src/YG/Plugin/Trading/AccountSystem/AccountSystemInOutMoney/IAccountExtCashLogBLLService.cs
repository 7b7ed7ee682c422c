using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Ats.Model.ExternalInterface;
using Ats.Model.MarginSvr;



namespace Brivalin.YG.Plugin.Trading.AccountSystem.AccountSystemInOutMoney
{
    /// <summary>
    /// 1.外部借贷方流水 统计
    /// </summary>
    public interface IAccountExtCashLogBLLService : IBaseBLLService
    {         
        /// <summary>
        /// 统计记录数
        /// </summary>
        /// <returns></returns>
        int SelectYgExtCashLogCount(Condition co);
        /// <summary>
        /// 查询所有   分页查询
        /// </summary>
        List<YgExtCashLog> SelectYgExtCashLogPage(Condition co);

        /// <summary>
        /// 查询所有  币别（入金）
        /// </summary>
        List<YgCurrency> SelectYgCurrency();

        /// <summary>
        /// 查询账户表以SubNo划分的账户号称
        /// </summary>
        /// <returns></returns>
        string getCustNo(string group);
        /// <summary>
        /// 通过流水表的client用户信息查询账号名
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        string getCustNoByClinet(string client);

        /// <summary>
        /// 1.1、客户账户信息查询
        /// </summary>
        CustInfoReply ReqCustInfo(CustInfoRequest tc);


        /// <summary>
        /// 1.2、转账校验接口
        /// </summary>
        MoneyInoutReply ReqMoneyInout(MoneyInoutRequest tc);

        /// <summary>
        /// 1.2、银生宝转账校验接口
        /// </summary>
        YSMoneyInoutReply ReqYSMoneyInout(MoneyInoutRequest tc);

        /// <summary>
        /// 1.3、客户银行信息查询接口
        /// </summary>
        CustInfoBankReply ReqCustInfoBank(CustInfoRequest tc);

        /// <summary>
        /// 1.4、宝付入金
        /// </summary>
        MoneyInReply ReqInResult(MoneyInRequest tc);

        /// <summary>
        /// 1.5、宝付出金
        /// </summary>
        MoneyInReply ReqOutResult(MoneyOutRequest tc);

        /// <summary>
        /// 1.8、保证金调账
        /// </summary>
        MoneyInReply ReqMarginIn(MarginInRequest tc);

        /// <summary>
        /// 1.9、保证金调账
        /// </summary>
        MoneyInReply ReqMarginOut(MarginOutRequest tc);

        /// <summary>
        /// 1.6、分配方向查询
        /// </summary>
        InOutMoneyReply ASystemIOMoney(InOutMoneyRequest tc);

        /// <summary>
        /// 1.5、状态查询
        /// </summary>
        StatusQuery ReqStatusInfo(StatusQueryRequest sr);
    }
}
