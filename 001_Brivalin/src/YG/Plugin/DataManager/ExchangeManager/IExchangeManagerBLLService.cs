using Ats.Model.YG;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YM;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.ExchangeManager
{
    /// <summary>
    /// ExchangeManagerGUI 业务逻辑接口
    /// </summary>
    public interface IExchangeManagerBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 ym_exchange 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool insert(YmExchange po);

        /// <summary>
        /// 查询 ym_exchange 业务
        /// </summary>
        /// <returns></returns>
        List<YmExchange> select();

        /// <summary>
        /// 删除 ym_exchange 业务
        /// </summary>
        /// <returns></returns>
        bool delete();

        /// <summary>
        /// 修改 ym_exchange 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool update(YmExchange po);

        /// <summary>
        /// 新增 YM_Stl_Bank 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YmStlBank(YmStlBank po);
        /// <summary>
        /// 删除 YM_Stl_Bank 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YmStlBank(YmStlBank po);
        /// <summary>
        /// 修改 YM_Stl_Bank 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YmStlBank(YmStlBank po);
        /// <summary>
        /// 查询 YM_Stl_Bank 业务
        /// </summary>
        /// <returns></returns>
        List<YmStlBank> SelectYmStlBank();

        /// <summary>
        /// 查询yg_CountryCode
        /// </summary>
        /// <returns></returns>
        List<YgCountryCode> SelectYgCountryCode();

        /// <summary>
        /// 查询YG_Currency
        /// </summary>
        /// <returns></returns>
        List<YgCurrency> SelectYgCurrency();
    }
}
