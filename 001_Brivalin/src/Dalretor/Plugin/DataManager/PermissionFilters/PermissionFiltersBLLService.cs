/*
 * Wraps the YG data-access servers for permission filter groups, their filter rows and filter
 * keys, and for the symbol, currency, pair, term and instrument-type lookups. Each method builds a
 * Condition on a named table, usually keyed by Location and Shortname, calls one DAL or base-data
 * service and unwraps the response. Write methods return true only when
 * WebServicesHelper.CheckResult accepts the response header. Most list readers fall back to an
 * empty list when the header check fails, the body is null or an exception is logged. Every
 * service is a settable property, none is null-checked here, and each must be assigned before a
 * method that uses it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Constants;
using System.Collections;
using Ats.Model;
using Ats.Model.Common;
using Brivalin.Common.Core;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters
{
    /// <summary>
    /// The class keeps no state besides the service properties, so its methods can be called in any
    /// order once those are set.
    /// </summary>
    public class PermissionFiltersBLLService : BaseBLLService, IPermissionFiltersBLLService
    {
         /// <summary>
         /// Serves the YgPfiltersgroup table for insert, update, delete and select, and also
         /// answers the used-by queries that return the ATS groups and users of a filter group.
         /// </summary>
         public IYgPfiltersgroupDALServer IYgPfiltersgroupDALServer { get; set; }
         /// <summary>
         /// Read only by GetValues.
         /// </summary>
         public Brivalin.Common.Data.IAdbChoices IAdbChoices { get; set; }
         /// <summary>
         /// Read only by GetSymbolGroup.
         /// </summary>
         public IYgSymbolGroupDALServer IYgSymbolGroupDALServer { get; set; }
         /// <summary>
         /// Read only by GetSymbol.
         /// </summary>
         public IYgSymbolDALServer IYgSymbolDALServer { get; set; }
         /// <summary>
         /// Serves the YgPfilters rows for the per-group and per-location selects and for the batch
         /// update.
         /// </summary>
         public IYgPfiltersDALServer IYgPfiltersDALServer { get; set; }
         /// <summary>
         /// The currency, pair and term services are used as plain pass-throughs, with no fallback
         /// or error handling added.
         /// </summary>
         public Brivalin.Common.YG.BaseData.IYGCurrency IYGCurrency { get; set; }
         public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }
         public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }
        /// <summary>
        /// Read only by GetTypeOfInstr.
        /// </summary>
        public IYgTypeofinstrDALServer IYgTypeofinstrDALServer { get; set; }
        /// <summary>
        /// Read only by GetFilterKet.
        /// </summary>
        public IYgFilterkeyDALServer IYgFilterkeyDALServer { get; set; }



        /// <summary>
        /// A rejected header and a logged exception both give false, so callers cannot tell a
        /// failed insert from a thrown error.
        /// </summary>
        public bool Insert_DalreTorPFiltersGroup(Ats.Model.YG.YgPfiltersgroup po)
        {
            bool retVal = false;
            try
            {
                var ret = IYgPfiltersgroupDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(ret.Header))
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return retVal;
        }

        public bool Update_DalreTorPFiltersGroup(Ats.Model.YG.YgPfiltersgroup po)
        {
            bool retVal = false;
            try
            {
                // The row is matched by Location and Shortname taken from po itself, so po must
                // still carry its existing key; changing either field in po points the update at a
                // different row.
                Condition cond = new Condition();
                cond.TableName = "YgPfiltersgroup";
                cond.AndCondition("Location", po.Location);
                cond.AndCondition("Shortname", po.Shortname);

                var ret = IYgPfiltersgroupDALServer.Update(po, cond);
                if (WebServicesHelper.CheckResult(ret.Header))
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return retVal;
        }

        public bool Delete_DalreTorPFiltersGroup(Ats.Model.YG.YgPfiltersgroup po)
        {
            bool retVal = false;
            try
            {
                // The delete is scoped by the same Location and Shortname pair as the update, and
                // it reads no other field of po.
                Condition cond = new Condition();
                cond.TableName = "YgPfiltersgroup";
                cond.AndCondition("Location", po.Location);
                cond.AndCondition("Shortname", po.Shortname);

                var ret = IYgPfiltersgroupDALServer.Delete(cond);
                if (WebServicesHelper.CheckResult(ret.Header))
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return retVal;
        }

        public List<Ats.Model.YG.YgPfiltersgroup> SelectPFiltersGroup(string location)
        {
            List<Ats.Model.YG.YgPfiltersgroup> ret = new List<Ats.Model.YG.YgPfiltersgroup>();
            try
            {
                Ats.Foundation.Condition.Condition cond = new Ats.Foundation.Condition.Condition();
                cond.TableName = "YgPfiltersgroup";
                // Only the location filters this query, so every group in that location comes
                // back.
                cond.AndCondition("Location", location);

                var result = IYgPfiltersgroupDALServer.Select(cond);
                if (Brivalin.Common.WebServicesHelper.CheckResult(result.Header))
                {
                    ret = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            // A passing header with a null body is turned into an empty list here, so callers
            // never receive null.
            if (ret == null)
            {
                ret = new List<YgPfiltersgroup>();
            }
            return ret ?? new List<YgPfiltersgroup>();
        }

        public YgPfiltersgroup GetDalreTorPFiltersGroupByShortName(string shortName, string location)
        {
            YgPfiltersgroup pfiltersgroup = null;
            // A null or empty shortName skips the query. Unlike the list readers, this method
            // returns null when nothing matches, the header fails or an exception occurs, so
            // callers must check for null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition cond = new Condition();
                    cond.TableName = "YgPfiltersgroup";
                    cond.AndCondition("Location", location);
                    cond.AndCondition("Shortname", shortName);
                    var result = IYgPfiltersgroupDALServer.Select(cond);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        if (result.Body != null && result.Body.Count > 0)
                        {
                            // If more than one row matches the pair, only the first is returned.
                            pfiltersgroup = result.Body[0];
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Only the exception message is logged here, not the exception object.
                    LogHelper.Error(exp.Message);
                }
            }
            return pfiltersgroup;
        }

        public List<Ats.Model.YG.YgPfilters> SelectPFilters(string shortName, string location)
        {
            List<Ats.Model.YG.YgPfilters> pfilters = new List<Ats.Model.YG.YgPfilters>();
            try
            {
                Ats.Foundation.Condition.Condition cond = new Ats.Foundation.Condition.Condition();
                cond.TableName = "YgPfilters";
                cond.AndCondition("Location", location);
                // Filter rows link to their group through PfiltersgroupShortname, so this returns
                // the rows of one group in one location.
                cond.AndCondition("PfiltersgroupShortname", shortName);
                var result = IYgPfiltersDALServer.Select(cond);
                if (Brivalin.Common.WebServicesHelper.CheckResult(result.Header))
                {
                    pfilters = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return pfilters ?? new List<YgPfilters>();
        }

        public List<YgFilterkey> GetFilterKet()
        {
            List<YgFilterkey> list = new List<YgFilterkey>();
            try
            {
                Condition cond = new Ats.Foundation.Condition.Condition();
                // No filter is added, so the whole YgFilterkey table is read. Exceptions here go
                // to the console through Console.WriteLine rather than LogHelper, and an empty
                // list is returned.
                cond.TableName = "YgFilterkey";

                var result = IYgFilterkeyDALServer.Select(cond);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if(list==null)
            {
                list = new List<YgFilterkey>();
            }
            return list;
        }
  
        public bool Update_DalreTorPFilters(List<YgPfilters> list, string shortName)
        {
            bool retVal = false;
            try
            {
                Condition cond = new Condition();
                cond.TableName = "YgPfilters";
                // The location comes from LocalParams.LOCATION_PARAM and not from the caller, so
                // only groups of the local location are touched. The whole list is sent in one
                // UpdateBatch call scoped by that location and shortName.
                cond.AndCondition("Location", LocalParams.LOCATION_PARAM);
                cond.AndCondition("PfiltersgroupShortname", shortName);

                var ret = IYgPfiltersDALServer.UpdateBatch(list, cond);
                if (WebServicesHelper.CheckResult(ret.Header))
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return retVal;
        }

        public IList<ATSGroup> SelectGroup(string shortName)
        {
            IList<ATSGroup> list = new List<ATSGroup>();
            try
            {
                // The DAL's used-by query returns the ATS groups that reference the filter group
                // shortName. A null body or a failure becomes an empty list.
                var result = IYgPfiltersgroupDALServer.SelectPFiltersGroupGUsedBy(shortName);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            if(list==null)
            {
                list = new List<ATSGroup>();
            }
            return list;
        }

        public IList<ATSUser> SelectUser(string shortName)
        {
            IList<ATSUser> list = new List<ATSUser>();
            try
            {
                // This is the user counterpart of SelectGroup and follows the same empty-list
                // fallback.
                var result = IYgPfiltersgroupDALServer.SelectPFiltersGroupUUsedBy(shortName);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    list = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return list ?? new List<ATSUser>();
        }

        public List<YgPfilters> SelectDalreTorPFilters(string location)
        {
            List<YgPfilters> permList = new List<YgPfilters>();
            try
            {

                Condition cond = new Condition();
                cond.TableName = "YgPfilters";
                // Only the location filters this query, so it returns every filter row of every
                // group in that location.
                cond.AndCondition("Location", location);

                var result = IYgPfiltersDALServer.Select(cond);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    permList = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            if(permList==null)
            {
                permList = new List<YgPfilters>();
            }
            return permList;
        }
      
        public List<YgSymbolGroup> GetSymbolGroup()
        {
            List<YgSymbolGroup> list = null;
            // Unlike the readers above, this method has no try/catch, so a DAL exception reaches
            // the caller. Only a failing header or a null body yields the empty list.
            Ats.Foundation.Condition.Condition cond = new Condition() { TableName = "YgSymbolGroup" };
            var result = IYgSymbolGroupDALServer.Select(cond);

            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                list = result.Body;
            }
            return list ?? new List<YgSymbolGroup>();
        }

        public List<Adbchoicesvalues> GetValues(string shortName)
        {
            // shortName is passed straight to IAdbChoices and its list is returned unchanged, with
            // no null fallback or error handling.
            return IAdbChoices.GetAdbchoicesvalues(shortName);
        }

        public List<YgCurrency> GetCurrency()
        {
           return IYGCurrency.GetCurrencys();
        }

        public List<YgPair> GetPairs()
        {
            return IYGPair.GetPairs();
        }

        public List<YgTerm> GetTerms()
        {
           return IYGTerm.GetTerms();
        }

        public List<YgSymbol> GetSymbol()
        {
            List<YgSymbol> list = null;
            // This follows the same pattern as GetSymbolGroup: the whole YgSymbol table is read,
            // with no catch, and an empty list is returned when the header fails or the body is
            // null.
            Ats.Foundation.Condition.Condition cond = new Condition() { TableName = "YgSymbol" };
            var result = IYgSymbolDALServer.Select(cond);

            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                list = result.Body;
            }
            return list ?? new List<YgSymbol>();
        }
        /// <summary>
        /// 从Yugon获得TypeOfInstr
        /// </summary>
        /// <returns></returns>
        public List<YgTypeofinstr> GetTypeOfInstr()
        {
            // This follows the same whole-table, no-catch pattern as GetSymbol, with an empty list
            // returned when the header fails or the body is null.
            List<YgTypeofinstr> list = null;
            Ats.Foundation.Condition.Condition cond = new Ats.Foundation.Condition.Condition();
            cond.TableName = "YgTypeofinstr";

            var result = IYgTypeofinstrDALServer.Select(cond);

            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                list = result.Body;
            }
            return list ?? new List<YgTypeofinstr>();
        }
    }
}
