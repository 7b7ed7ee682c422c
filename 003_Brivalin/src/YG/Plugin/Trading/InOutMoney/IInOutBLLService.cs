using System.Collections.Generic;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Ats.Model.PPSvr;
using Ats.Model.MarginSvr;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Settlement;
using Ats.Model.YM;

namespace Brivalin.YG.Plugin.Trading.InOutMoney
{
    /// <summary>
    /// 1.出入金 到账
    /// </summary>
    public interface IInOutBLLService : IBaseBLLService
    {

        /// <summary>
        /// 账户
        /// </summary>
        List<YgClientAccount> SelectYgClientAccount(string type);

        /// <summary>
        /// 查询
        /// </summary>
        List<YmStlBank> SelectYmStlBank();
        /// <summary>
        /// 查询  基础信息-银行资料
        /// </summary>
        /// <returns></returns>
        List<YmPpBankinfo> SelectYmPpBankinfo();
        /// <summary>
        /// 根据条件查询银行代码
        /// </summary>
        List<YmBankinscode> SelectYmBankinscode(List<string> codelist);
        /// <summary>
        /// 查询手续费
        /// </summary>
        List<YgFlowFee> SelectYgFlowFee(string shortname, string ccy);

        /// <summary>
        /// 插入
        /// </summary>
        bool Insert_YmPpCashLog(YmPpCashLog po);
        /// <summary>
        /// 修改  状态   3-锁定划款失败，退款锁定解决成功
        /// </summary>
        bool Delete_YmPpCashLog(YmPpCashLog po);
        /// <summary>
        /// 查询  日期期数为1
        /// </summary>
        /// <returns></returns>
        YmStlBatch SelectYmStlBatch();
        /// <summary>
        /// 查询客户对应账户余额
        /// </summary>
        YgClientAccountbalance SelectYgClientAccountbalance(string AccountSubNo);



        /// <summary>
        /// 绑定卡查询接口
        /// </summary>
        RespSelect reqSelectCard(ResqSelect tc);


        /// <summary>
        /// 内部入金
        /// </summary>
        RespBank reqIntoGold(ResqIntoGold tc);


        /// <summary>
        /// 绑定卡出金接口
        /// </summary>
        RespBank reqGold(ResqGold tc);

        /// <summary>
        /// 费用计算接口
        /// </summary>
        RespFeeAmount reqFeeAmount(ResqFeeAmount tc);

        /// <summary>
        /// 账户余额查询
        /// </summary>
        RespClientaccountbalance reqClientBalance(ResqClientaccountbalance tc);

        /// <summary>
        /// 账户间转账
        /// </summary>
        YgAccountConvertReply ReqAccountConvert(YgAccountConvertRequest tc);


        /// <summary>
        /// 查询国家编码信息
        /// </summary>
        List<YgCountryCode> SelectYgCountryCode();

    }
}
