using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.PPSvr;
using Ats.Model.YG;
using Ats.Model.YM;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.BankCard
{
    /// <summary>
    /// BankCardGUI 业务逻辑接口
    /// </summary>
    public interface IBankBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 查询 YG_Currency 业务
        /// </summary>
        /// <returns></returns>
        List<YgCurrency> SelectYgCurrency();

        /// <summary>
        /// 查询 SelectYmBankinscode 
        /// </summary>
        /// <returns></returns>
        List<YmBankinscode> SelectYmBankinscode();

        /// <summary>
        /// 查询 SelectYgCountryCode
        /// </summary>
        /// <returns></returns>
        List<YgCountryCode> SelectYgCountryCode();
  

        /// <summary>
        /// 新增银行卡
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        RespBank reqAddCard(ResqBank tc);

        /// <summary>
        /// 查询银行卡
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        RespSelect reqSelectCard(ResqSelect tc);

        /// <summary>
        /// 修改银行卡
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        RespBank reqAlterCard(ResqAlter tc);

        /// <summary>
        /// 删除银行卡
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        RespBank reqDeleteCard(ResqDelete tc);
    }
}
