using Ats.Model.YG;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.QuotaUseDetails
{
    /// <summary>
    /// YgUsedmarginGUI 业务逻辑接口
    /// </summary>
    public interface IYgUsedmarginBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 查询总数 YgUsedmarginPlus 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYgUsedmarginPlusCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YgUsedmarginPlus 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgUsedmarginPlus> SelectYgUsedmarginPlusPage(Ats.Foundation.Condition.Condition co);
        
    }
}
