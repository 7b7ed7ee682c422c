/*
 * Declares the business-layer contract for permission filter groups and their filters. Groups are
 * inserted, updated and deleted as whole objects and looked up by short name and location. A
 * group's filters are read by short name and location and written back as one list. Other members
 * return participant groups and users, or reference lists used for picking filter values.
 */
using Ats.Model.Common;
using Ats.Model.YG;
using System.Collections;
using System.Collections.Generic;


namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters
{
    public interface IPermissionFiltersBLLService: Brivalin.Common.Core.IBaseBLLService
    {
        //添加YgPFiltersGroup
        bool Insert_DalreTorPFiltersGroup(YgPfiltersgroup po);

        //修改YgPFiltersGroup
        bool Update_DalreTorPFiltersGroup(YgPfiltersgroup po);

        //删除YgPFiltersGroup
        bool Delete_DalreTorPFiltersGroup(YgPfiltersgroup po);

        //查表
        List<YgPfiltersgroup> SelectPFiltersGroup(string location);

        //查表
        YgPfiltersgroup GetDalreTorPFiltersGroupByShortName(string shortName,string location);
        
        //表详情
        List<YgPfilters> SelectPFilters(string shortName,string location);

        /// <summary>
        /// Pairs the filter list with the owning group's short name, mirroring SelectPFilters,
        /// which returns filters for a short name.
        /// </summary>
        bool Update_DalreTorPFilters(System.Collections.Generic.List<Ats.Model.YG.YgPfilters> list, string shortName);
        //Group 参与者
        IList<Ats.Model.ATSGroup> SelectGroup(string shortName);
        //user 参与者
        IList<Ats.Model.ATSUser> SelectUser(string shortName);

        /// <summary>
        /// Unlike SelectPFilters, this lookup is narrowed by location alone, with no group short
        /// name.
        /// </summary>
        List<YgPfilters> SelectDalreTorPFilters(string location);

        List<YgSymbolGroup> GetSymbolGroup();

        List<Adbchoicesvalues> GetValues(string name);

        List<YgFilterkey> GetFilterKet();

        List<YgCurrency> GetCurrency();

        /// <summary>
        /// These reference lookups take no arguments; GetValues is the only value lookup here keyed
        /// by a name.
        /// </summary>
        List<YgPair> GetPairs();
        List<YgTerm> GetTerms();
        List<YgSymbol> GetSymbol();
        List<YgTypeofinstr> GetTypeOfInstr();
    }
}
