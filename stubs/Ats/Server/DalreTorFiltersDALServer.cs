// Stand-in for the Ats archive-filter services: filter groups by location, their filters, and who uses a group
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.Blender;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model;

namespace Ats.Server
{
    /// <summary>Groups are keyed by Shortname and Location; ATS groups and users name the group they use in Afiltersgroup.</summary>
    public partial class DalreTorAFiltersGroupDALServer : DALServer<DalreTorAFiltersGroup>, IDalreTorAFiltersGroupDALServer
    {
        static Condition Key(string shortName, string location)
        {
            var c = new Condition { TableName = "DalreTorAFiltersGroup" };
            c.AndCondition("Shortname", shortName, ConditionOperator.Equal);
            if (location != null) c.AndCondition("Location", location, ConditionOperator.Equal);
            return c;
        }

        /// <summary>The groups of a location.</summary>
        public AtsMsg<List<DalreTorAFiltersGroup>> Select(string location)
        {
            var c = new Condition { TableName = "DalreTorAFiltersGroup" };
            c.AndCondition("Location", location, ConditionOperator.Equal);
            return Select(c);
        }

        public AtsMsg<DalreTorAFiltersGroup> Update(DalreTorAFiltersGroup po)
        {
            return Update(po, Key(po.Shortname, po.Location));
        }

        /// <summary>Deletes the group and its filters.</summary>
        public AtsMsg<DalreTorAFiltersGroup> Delete(DalreTorAFiltersGroup po)
        {
            return Run(() =>
            {
                var filters = new Condition { TableName = "DalreTorAFilters" };
                filters.AndCondition("AfiltersgroupShortname", po.Shortname, ConditionOperator.Equal);
                filters.AndCondition("Location", po.Location, ConditionOperator.Equal);
                lock (Store.SyncRoot)
                {
                    Store.Delete("DalreTorAFilters", filters, typeof(DalreTorAFilters));
                    return Ok(po, Store.Delete(TableOf(null), Key(po.Shortname, po.Location), typeof(DalreTorAFiltersGroup)) + " row(s) deleted");
                }
            });
        }

        public AtsMsg<DalreTorAFiltersGroup> SelectByShortName(string shortName, string location)
        {
            return Run(() => Ok(Store.Select<DalreTorAFiltersGroup>(TableOf(null), Key(shortName, location)).FirstOrDefault()));
        }

        public AtsMsg<List<ATSGroup>> SelectGroup(string shortName)
        {
            return Run(() => Ok(Store.Select<ATSGroup>("ATSGroup", null).Where(g => g.Afiltersgroup == shortName).ToList()));
        }

        public AtsMsg<List<ATSUser>> SelectUser(string shortName)
        {
            return Run(() => Ok(Store.Select<ATSUser>("ATSUser", null).Where(u => u.Afiltersgroup == shortName).ToList()));
        }
    }

    public partial class DalreTorAFiltersDALServer : DALServer<DalreTorAFilters>, IDalreTorAFiltersDALServer
    {
        static Condition OfGroup(string shortName, string location)
        {
            var c = new Condition { TableName = "DalreTorAFilters" };
            c.AndCondition("AfiltersgroupShortname", shortName, ConditionOperator.Equal);
            if (location != null) c.AndCondition("Location", location, ConditionOperator.Equal);
            return c;
        }

        /// <summary>Replaces the filters of the group by the list.</summary>
        public AtsMsg<List<DalreTorAFilters>> UpdateAFilters(List<DalreTorAFilters> list, string shortName)
        {
            return UpdateBatch(list, OfGroup(shortName, null));
        }

        public AtsMsg<List<DalreTorAFilters>> selectByAFilterGroupShortName(string shortName, string location)
        {
            return Select(OfGroup(shortName, location));
        }
    }

    public partial class BlenderFeedGroupDALServer : DALServer<BlenderFeedGroup>, IBlenderFeedGroupDALServer
    {
        /// <summary>All feed groups.</summary>
        public AtsMsg<List<BlenderFeedGroup>> Select()
        {
            return Select(null);
        }
    }
}
