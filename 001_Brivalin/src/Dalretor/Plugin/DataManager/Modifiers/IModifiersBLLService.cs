/*
 * Declares the business-layer contract for modifier groups, their modifiers and their interest
 * rows. Groups are created, updated and deleted as whole objects and fetched by short name.
 * Modifiers and interest rows are each read and written as a list under the owning group's short
 * name. Reference lookups such as currency, symbol and term need no arguments.
 */
using Ats.Model.Blender;
using Ats.Model.Common;
using Ats.Model.YG;
using System.Collections.Generic;

namespace Brivalin.Dalretor.Plugin.DataManager.Modifiers
{
    public interface IModifiersBLLService : Brivalin.Common.Core.IBaseBLLService
    {
        //查询YgPfiltersgroup
        List<YgPfiltersgroup> SelectYgPfiltersgroup();

        List<YgModifiersgroup> SelectYgModifiersgroup();

        bool Insert_YgModifiersgroup(YgModifiersgroup po);

        bool Delete_YgModifiersgroup(YgModifiersgroup po);

        bool Update_YgModifiersgroup(YgModifiersgroup po);

        YgModifiersgroup SelectYgModifiersgroupByShortName(string shortName);

        /// <summary>
        /// Works on a list the caller already holds, such as the result of SelectYgModifiersgroup,
        /// and returns those groups collected under string keys, each key holding a list.
        /// </summary>
        Dictionary<string, IList<YgModifiersgroup>> GetDalreTorModifiersGroupDic(List<YgModifiersgroup> list);

        List<YgModifiers> SelectModifier(string shortName);

        /// <summary>
        /// Takes the full list together with the group short name, the same shape SelectModifier
        /// returns for that name.
        /// </summary>
        bool Update_DalreTorModifiers(List<YgModifiers> list, string shortName);

        List<YgModifiersInterest> SelectYgModifiersInterest(string shortName);

        /// <summary>
        /// Mirrors the modifier update: a whole list of interest rows keyed by the group short name
        /// that SelectYgModifiersInterest reads.
        /// </summary>
        bool Update_YgModifiersInterest(List<YgModifiersInterest> list, string shortName);

        IList<Ats.Model.ATSGroup> SelectGroup(string shortName);

        IList<Ats.Model.ATSUser> SelectUser(string shortName);

        List<YgCurrency> GetCurrency();

        List<Adbchoicesvalues> GetValues(string shortName);

        List<YgSymbolGroup> GetSymbolGroup();

        List<YgSymbol> GetSymbol();
        List<YgTerm> SelectYgTerm();
    }
}
