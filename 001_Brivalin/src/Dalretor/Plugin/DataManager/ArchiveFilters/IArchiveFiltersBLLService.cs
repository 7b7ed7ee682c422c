using Ats.Model.Blender;
using System.Collections.Generic;

namespace Brivalin.Dalretor.Plugin.DataManager.ArchiveFilters
{
    /// <summary>
    /// Archive filter groups are looked up by short name and location.
    /// </summary>
    public interface IArchiveFiltersBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        /// <summary>
        /// Groups for one location.
        /// </summary>
        List<Ats.Model.YuKonAFiltersGroup> SelectAFiltersGroup(string location);

        /// <summary>
        /// Adds a new group.
        /// </summary>
        bool Insert_YuKonAFiltersGroup(Ats.Model.YuKonAFiltersGroup po);

        /// <summary>
        /// Replaces the filters under the group with the given short name.
        /// </summary>
        bool Update_YuKonAFilters(List<Ats.Model.YuKonAFilters> list, string shortName);

        /// <summary>
        /// Updates one group.
        /// </summary>
        bool Update_YuKonAFiltersGroup(Ats.Model.YuKonAFiltersGroup po);

        /// <summary>
        /// Deletes one group.
        /// </summary>
        bool Delete_YuKonAFiltersGroup(Ats.Model.YuKonAFiltersGroup po);

        /// <summary>
        /// Filters for the group, scoped by both short name and location.
        /// </summary>
        List<Ats.Model.YuKonAFilters> selectByAFilterGroupShortName(string shortName, string location);
        /// <summary>
        /// One group by short name and location.
        /// </summary>
        Ats.Model.YuKonAFiltersGroup GetYuKonAFiltersGroupByShortName(string shortName, string location);
        /// <summary>
        /// Blender feed groups.
        /// </summary>
        List<Ats.Model.BlenderFeedGroup> GetBlenderFeedGroup();
        /// <summary>
        /// Offer groupings for a role and location.
        /// </summary>
        List<OfrGrpgTbl> GetOfrGrpgTbl(string role, string location);
        /// <summary>
        /// ATS groups for the short name.
        /// </summary>
        List<Ats.Model.ATSGroup> SelectGroup(string shortName);
        /// <summary>
        /// ATS users for the short name.
        /// </summary>
        List<Ats.Model.ATSUser> SelectUser(string shortName);
    }
}
