/*
 * Declares the business-layer contract for archive filter groups and their member filters. Group
 * create, update and delete each take a whole group object. Member filters are read and written by
 * group short name, and most reads also take a location string.
 */
using Ats.Model.Blender;
using System.Collections.Generic;

namespace Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters
{
    public interface IArchiveFiltersBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        List<Ats.Model.DalreTorAFiltersGroup> SelectAFiltersGroup(string location);

        bool Insert_DalreTorAFiltersGroup(Ats.Model.DalreTorAFiltersGroup po);

        /// <summary>
        /// Pairs the whole filter list with the owning group's short name, the same key
        /// selectByAFilterGroupShortName reads by.
        /// </summary>
        bool Update_DalreTorAFilters(List<Ats.Model.DalreTorAFilters> list, string shortName);

        bool Update_DalreTorAFiltersGroup(Ats.Model.DalreTorAFiltersGroup po);

        bool Delete_DalreTorAFiltersGroup(Ats.Model.DalreTorAFiltersGroup po);

        List<Ats.Model.DalreTorAFilters> selectByAFilterGroupShortName(string shortName, string location);
        Ats.Model.DalreTorAFiltersGroup GetDalreTorAFiltersGroupByShortName(string shortName, string location);
        List<Ats.Model.BlenderFeedGroup> GetBlenderFeedGroup();
        /// <summary>
        /// Unlike the other reference lookups, this one is narrowed by both a role and a location
        /// string.
        /// </summary>
        List<OfrGrpgTbl> GetOfrGrpgTbl(string role, string location);
        List<Ats.Model.ATSGroup> SelectGroup(string shortName);
        List<Ats.Model.ATSUser> SelectUser(string shortName);
    }
}
