using Ats.Model.Common;
using Ats.Model.YM;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.BankInformation
{
    /// <summary>
    /// BankInformationGUI 业务逻辑接口
    /// </summary>
    public interface IBankInformationBLLService : Brivalin.Common.Core.IBaseBLLService
    {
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
        /// 查询总数 YM_Stl_Bank 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYmStlBankCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YM_Stl_Bank 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YmStlBank> SelectYmStlBankPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YM_Stl_Bank 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YmStlBank SelectYmStlBankByShortName(string shortName);
        /// <summary>
        /// 查询 YM_Adbchoicesvalues 的结算行信息
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        List<Adbchoicesvalues> getsomethings(string param);
    }
}
