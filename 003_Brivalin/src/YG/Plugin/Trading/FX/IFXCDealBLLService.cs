using Ats.Model.DataManager.StaticData;
using Brivalin.Common.Core;
using Ats.Model.YG;
using Ats.Foundation.Condition;
using System.Collections.Generic;
using Ats.Model.MarginSvr;
using Ats.Model;

namespace Brivalin.YG.Plugin.Trading.FX
{
    /// <summary>
    /// Deal service for forwards, swaps, margin trial and the account checks made before a deal.
    /// </summary>
    public interface IFXCDealBLLService:IBaseBLLService
    {
        /// <summary>
        /// 查询掉期详情
        /// </summary>
        YgDealFxfwd selectYgDealFxfwdByFatherID(string id);
        /// <summary>
        /// 查询掉期详情
        /// </summary>
        YgDealFxswap SelectYgDealFxswapByFatherID(string id);
        /// <summary>
        /// 计算预付保证金
        /// </summary>
        YgMarginTrialReply SetMarginAmount(YgMarginTrialRequest request);
        /// <summary>
        /// 查询指定币对的集合的PairKeys
        /// </summary>
        List<YgPairkeys> SelectYgPairkeysByPair(string pair);
        /// <summary>
        /// 根据父类ID查询YgPositiondetailView对象
        /// </summary>
        YgPositiondetailView SelectYgPositiondetailViewByFatherID(string id);
        /// <summary>
        /// 根据子账户的符号id查询对应名称
        /// </summary>
        string getSymbolGroupNameByid(string id);
        /// <summary>
        /// 判断当前登录用户是否为指定账户范围内的用户
        /// </summary>
        bool IsYmClients(string account);

        /// <summary>
        /// 获取套系
        /// </summary>
        List<YgSymbolGroup> getSymbolGroup();
        /// <summary>
        /// 根据当前用户account，查询当前用户是否在作市团队范围内
        /// </summary>
        YmClient SelectYmClientByAccount(string account);
        /// <summary>
        /// 根据客户账户名称查小返点用到的参数
        /// </summary>
        List<YgAtsuserSymbolgroup> SelectYgAtsuserSymbolgroupByAccount(string account);

        /// <summary>
        /// 根据账户名查询客户信息
        /// </summary>
        /// <param name="shortname"></param>
        /// <returns></returns>
        ATSUser SelectByShortName(string shortname);

        /// <summary>
        /// 查询非交付远期可选择币种
        /// </summary>
        /// <returns></returns>
        List<YgCurrency> getNDFCurrency();


    }
}
