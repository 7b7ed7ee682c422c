using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Report;
using Ats.Model.YG;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.DataManager.DayOff
{
    // <summary>
    /// DayOffGUI-BLL 业务逻辑接口
    /// </summary>
    public interface IDayOffBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 YM_Calender 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YmCalender(YmCalender po);
        /// <summary>
        /// 删除 YM_Calender 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YmCalender(YmCalender po);
        /// <summary>
        /// 修改 YM_Calender 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YmCalender(YmCalender po);
        /// <summary>
        /// 查询 YM_Calender 业务
        /// </summary>
        /// <returns></returns>
        List<YmCalender> SelectYmCalender(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询总数 YM_Calender 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYmCalenderCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YM_Calender 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YmCalender> SelectYmCalenderPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YM_Calender 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YmCalender SelectYmCalenderByShortName(string shortName);

        /// <summary>
        /// 查询 YG_Symbol 业务
        /// </summary>
        /// <returns></returns>
        List<YgSymbol> SelectYgSymbol();
    }
}
