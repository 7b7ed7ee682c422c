// Stand-in for the Ats price-filter and modifier group services: who uses a group, and saving a group's modifiers
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model;
using Ats.Model.YG;

namespace Ats.Server
{
    /// <summary>ATS groups and users name the price-filter group they use in Pfiltersgroup.</summary>
    public partial class YgPfiltersgroupDALServer : DALServer<YgPfiltersgroup>, IYgPfiltersgroupDALServer
    {
        public AtsMsg<List<ATSGroup>> SelectPFiltersGroupGUsedBy(string shortName)
        {
            return Run(() => Ok(Store.Select<ATSGroup>("ATSGroup", null).Where(g => g.Pfiltersgroup == shortName).ToList()));
        }

        public AtsMsg<List<ATSUser>> SelectPFiltersGroupUUsedBy(string shortName)
        {
            return Run(() => Ok(Store.Select<ATSUser>("ATSUser", null).Where(u => u.Pfiltersgroup == shortName).ToList()));
        }
    }

    /// <summary>ATS groups and users name the modifier group they use in Modifiersgroup.</summary>
    public partial class YgModifiersgroupDALServer : DALServer<YgModifiersgroup>, IYgModifiersgroupDALServer
    {
        public AtsMsg<List<ATSGroup>> SelectModifiersGroupGUsedBy(string shortName)
        {
            return Run(() => Ok(Store.Select<ATSGroup>("ATSGroup", null).Where(g => g.Modifiersgroup == shortName).ToList()));
        }

        public AtsMsg<List<ATSUser>> SelectModifiersGroupUUsedBy(string shortName)
        {
            return Run(() => Ok(Store.Select<ATSUser>("ATSUser", null).Where(u => u.Modifiersgroup == shortName).ToList()));
        }
    }

    public partial class YgModifiersDALServer : DALServer<YgModifiers>, IYgModifiersDALServer
    {
        /// <summary>Topic on which a saved modifiers group (its short name) is announced to the pricing side.</summary>
        public const string ModifiersTopic = "YG.MODIFIERS";

        /// <summary>Replaces the rows matching the condition by the list and announces the group.</summary>
        public AtsMsg<List<YgModifiers>> UpdateBatchPlus(List<YgModifiers> list, Condition condition)
        {
            var msg = UpdateBatch(list, condition);
            var group = condition.ConditionInfos.FirstOrDefault(i => Store.Key(i.FieldName) == "modifiersgroupshortname");
            if (msg.Header.Code == SuccessCode) Publish(ModifiersTopic, group == null ? "" : System.Convert.ToString(group.FieldValue));
            return msg;
        }
    }

    /// <summary>Used-margin rows, read as YgUsedmarginPlus (the row with its client's fields).</summary>
    public partial class YgUsedmarginDALServer : DALServer<YgUsedmargin>, IYgUsedmarginDALServer
    {
        public AtsMsg<Dictionary<string, int>> SelectCountParam(Condition condition)
        {
            return Run(() => Ok(new Dictionary<string, int> { { "COUNT", Store.Count(TableOf(condition), condition, typeof(YgUsedmarginPlus)) } }));
        }

        public AtsMsg<List<YgUsedmarginPlus>> SelectParam(Condition condition)
        {
            return Run(() => Ok(Store.SelectPage<YgUsedmarginPlus>(TableOf(condition), condition)));
        }
    }
}
