using Ats.Model.Blender;
using Ats.Model.YG;
using System.Collections.Generic;


namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
    /// <summary>
    /// YgSymbolGUI 业务逻辑接口
    /// </summary>
    public interface IYgSymbolBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// 新增 YG_Symbol 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Insert_YgSymbol(YgSymbol po);
        /// <summary>
        /// 删除 YG_Symbol 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete_YgSymbol(YgSymbol po);
        /// <summary>
        /// 修改 YG_Symbol 业务
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YgSymbol(YgSymbol po);
        /// <summary>
        /// 查询 YG_Symbol 业务
        /// </summary>
        /// <returns></returns>
        List<YgSymbol> SelectYgSymbol();
        /// <summary>
        /// 查询总数 YG_Symbol 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        int SelectYgSymbolCount(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询分页 YG_Symbol 业务
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        List<YgSymbol> SelectYgSymbolPage(Ats.Foundation.Condition.Condition co);
        /// <summary>
        /// 查询详情 YG_Symbol 业务
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        YgSymbol SelectYgSymbolByShortName(string shortName);


        /// <summary>
        /// Overload of the parameterless SelectYgSymbol that filters by condition.
        /// </summary>
        List<YgSymbol> SelectYgSymbol(Ats.Foundation.Condition.Condition co);

        /// <summary>
        /// 查询 YG_Term 业务
        /// </summary>
        /// <returns></returns>
        List<YgTerm> SelectYgTerm();

        /// <summary>
        /// Offer grouping list. Its ids feed the two lookups below.
        /// </summary>
        List<OfrGrpgTbl> SelectOfrGrpgTbl();

        /// <summary>
        /// Definitions for one offer grouping id.
        /// </summary>
        List<OfrGrpgDefTbl> SelectOfrGrpgDefTbl(string OfrGrpgId);
        /// <summary>
        /// Scenario definitions for the same offer grouping id.
        /// </summary>
        List<ScnDefTbl> SelectScnDefTbl(string OfrGrpgId);


        /// <summary>
        /// Symbol groups. Their short names feed SelectYgPair.
        /// </summary>
        List<YgSymbolGroup> SelectYgSymbolGroup();

        /// <summary>
        /// 通过组id获取pair
        /// </summary>
        /// <param name="Shortname"></param>
        /// <returns></returns>
        List<YgPair> SelectYgPair(string Shortname);

        /// <summary>
        /// 插入symbol
        /// </summary>
        /// <param name="po"></param>
        /// <param name="po2"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        bool Insert(YgSymbol po, YgSymbolFx po2, List<YgSymbolFxmv> list);

        /// <summary>
        /// 修改symbol
        /// </summary>
        /// <param name="po"></param>
        /// <param name="po2"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        bool Update(YgSymbol po, YgSymbolFx po2, List<YgSymbolFxmv> list);

        /// <summary>
        /// 查symbolFx
        /// </summary>
        /// <param name="SymbolId"></param>
        /// <returns></returns>
        List<YgSymbolFx> SelectYgSymbolFx(string SymbolId);

        /// <summary>
        /// 查symbolFxmv
        /// </summary>
        /// <param name="SymbolId"></param>
        /// <returns></returns>
        List<YgSymbolFxmv> SelectYgSymbolFxmv(decimal SymbolId);

        /// <summary>
        /// 删除symbol
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Delete(YgSymbol po);

        /// <summary>
        /// 修改交易组权限控制
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        bool Update_YgSymbolGroup(YgSymbolGroup po);


        /// <summary>
        /// 校验
        /// </summary>
        /// <param name="symbolid"></param>
        /// <returns></returns>
        List<YgDeal> SelectYgDeal(decimal symbolid);
    }
}
