/*
 * Reads and writes modifier groups, the modifier rows and market interest rows that belong to a
 * group, and price filter groups, and also fetches symbols, symbol groups, terms, currencies and
 * choice values. Each query builds a Condition that names a table, usually filtered by Location
 * equal to LocalParams.LOCATION_PARAM, and passes it to one of the injected DAL servers. A reply
 * counts only when WebServicesHelper.CheckResult accepts its Header. Most methods catch
 * exceptions, log them, and return an empty collection or false. GetSymbolGroup, GetSymbol,
 * GetCurrency and GetValues have no try block, so their exceptions reach the caller. The class
 * keeps no state besides its injected dependencies.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Data;
using Brivalin.Quariro.Utils.Constants;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using Brivalin.Common.YG.BaseData;

namespace Brivalin.Dalretor.Plugin.DataManager.Modifiers
{
    /// <summary>
    /// Each DAL dependency is a public settable property rather than a constructor argument, so it
    /// must be assigned before any method that uses it is called. If it is not, the call fails with
    /// a null reference, which most methods catch and log.
    /// </summary>
    public class ModifiersBLLService : BaseBLLService, IModifiersBLLService
    {
        /// <summary>
        /// 变价参数服务接口
        /// </summary>
        public IYgModifiersDALServer IYgModifiersDALServer { get; set; }
        /// <summary>
        /// 变价参数组信息
        /// </summary>
        public IYgModifiersgroupDALServer IYgModifiersgroupDALServer { get; set; }
        /// <summary>
        /// Used only by SelectYgPfiltersgroup.
        /// </summary>
        public IYgPfiltersgroupDALServer IYgPfiltersgroupDALServer { get; set; }

        /// <summary>
        /// Used only by GetValues, which passes its result through unchanged.
        /// </summary>
        public IAdbChoices IAdbChoices { get; set; }
        /// <summary>
        /// Used only by GetSymbolGroup.
        /// </summary>
        public IYgSymbolGroupDALServer IYgSymbolGroupDALServer { get; set; }
        /// <summary>
        /// Used only by GetSymbol.
        /// </summary>
        public IYgSymbolDALServer IYgSymbolDALServer { get; set; }
        /// <summary>
        /// Serves both the interest read and the interest batch update, always scoped to one group
        /// short name and the current location.
        /// </summary>
        public IYgModifiersInterestDALServer IYgModifiersInterestDALServer { get; set; }
        /// <summary>
        /// Used only by GetCurrency.
        /// </summary>
        public IYGCurrency IYGCurrency { get; set; }

        /// <summary>
        /// Backing field for IYgTermDALServer; SelectYgTerm reads this field directly, which gives
        /// the same value as the property.
        /// </summary>
        private IYgTermDALServer iYgTermDALServer;

        public IYgTermDALServer IYgTermDALServer
        {
            get { return iYgTermDALServer; }
            set { iYgTermDALServer = value; }
        }

        /// <summary>
        /// 加载变价参数组信息
        /// </summary>
        /// <returns></returns>
        public List<YgModifiersgroup> SelectYgModifiersgroup()
        {
            // Starts as null, so a rejected header, a null Body or an exception all fall through
            // to the ?? at the return and yield an empty list.
            List<YgModifiersgroup> list = null;
            try
            {
                Condition condition = new Condition
                {
                    TableName = "YgModifiersgroup"
                };
                // Only groups of the current location are loaded; this uses the three-argument
                // AndCondition overload, while most later conditions pass false as a fourth
                // argument.
                condition.AndCondition("Location",
                    LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                var acc = IYgModifiersgroupDALServer.Select(condition);
                // Body is checked here as well, although the ?? below would also cover a null
                // Body.
                if (WebServicesHelper.CheckResult(acc.Header)
                    && acc.Body != null)
                {
                    list = acc.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            // Callers always receive a non-null list, so they cannot tell an empty table apart
            // from a failed call.
            return list ?? new List<YgModifiersgroup>();
        }

        /// <summary>
        /// 加载价格过滤组信息
        /// </summary>
        /// <returns></returns>
        public List<YgPfiltersgroup> SelectYgPfiltersgroup()
        {
            List<YgPfiltersgroup> list = null;
            try
            {
                Condition condition = new Condition
                {
                    TableName = "YgPfiltersgroup"
                };
                condition.AndCondition("Location",
                    LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                var acc = IYgPfiltersgroupDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(acc.Header)
                    && acc.Body != null)
                {
                    list = acc.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return list ?? new List<YgPfiltersgroup>();
        }
        /// <summary>
        /// 把数据以字典形式返回
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Dictionary<string, IList<YgModifiersgroup>> GetDalreTorModifiersGroupDic(List<YgModifiersgroup> list)
        {
            // Buckets groups by their Type, keeping input order inside each bucket. For example,
            // input types A, B, A become {A: [first, third], B: [second]}.
            Dictionary<string, IList<YgModifiersgroup>> dic = new Dictionary<string, IList<YgModifiersgroup>>();
            // A null list returns an empty dictionary rather than null.
            if (list != null)
            {

                foreach (YgModifiersgroup entity in list)
                {
                    // Dictionary keys cannot be null, so an entity whose Type is null throws
                    // ArgumentNullException here, and this method has no catch.
                    if (!dic.ContainsKey(entity.Type))
                    {
                        IList<YgModifiersgroup> tmpList = new List<YgModifiersgroup>();
                        tmpList.Add(entity);
                        dic.Add(entity.Type, tmpList);
                    }
                    else
                    {
                        dic[entity.Type].Add(entity);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 通过ShortName查询
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public YgModifiersgroup SelectYgModifiersgroupByShortName(string shortName)
        {
            YgModifiersgroup model = null;
            List<YgModifiersgroup> lists = new List<YgModifiersgroup>();
            // A null or empty shortName skips the query, and the method returns null.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "YgModifiersgroup";
                    condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                    // Matches on both location and short name; if several rows come back, only the
                    // first one is used.
                    condition.AndCondition("Shortname", shortName, ConditionOperator.Equal, false);

                    var x = IYgModifiersgroupDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(x.Header))
                    {
                        // Body can be null here; the null check before indexing handles that case.
                        lists = x.Body;

                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged here, not the whole exception as in the other
                    // methods.
                    LogHelper.Error(ex.Message);
                }
            }

            if (lists != null && lists.Count != 0)
            {
                model = lists[0];
            }
            // Unlike the list loaders, this returns null when nothing matches or the call fails,
            // so callers must check for null.
            return model;
        }

        /// <summary>
        /// 保存变价参数组信息到数据库
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YgModifiersgroup(YgModifiersgroup po)
        {
            bool flag = false;
            try
            {
                // The entity is sent as given; this method sets no Location or other field on it.
                var pro = IYgModifiersgroupDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(pro.Header))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        /// 删除变价参数组信息
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YgModifiersgroup(YgModifiersgroup po)
        {
            // Returns true only when the header check passes; a null po throws inside the try and
            // ends as a logged false.
            bool flag = false;
            try
            {
                Condition condition = new Condition
                {
                    TableName = "YgModifiersgroup"
                };
                // The filter uses po's own Location, not LOCATION_PARAM, so the target row depends
                // entirely on the values the caller supplies.
                condition.AndCondition("Location", po.Location, ConditionOperator.Equal, false);
                condition.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal, false);

                // Only the group row is targeted; this method sends no delete for the YgModifiers
                // or YgModifiersInterest rows that carry the same group short name.
                var msg = IYgModifiersgroupDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        /// 修改变价参数组信息
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YgModifiersgroup(YgModifiersgroup po)
        {
            bool flag = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgModifiersgroup";
                // The row to update is located by po's Shortname and Location, which are read from
                // the same object whose values are written.
                condition.AndCondition("Shortname", po.Shortname, ConditionOperator.Equal, false);
                condition.AndCondition("Location", po.Location, ConditionOperator.Equal, false);
                var msg = IYgModifiersgroupDALServer.Update(po, condition);

                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        /// 加载变价参数信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public List<YgModifiers> SelectModifier(string shortName)
        {
            // Starts as an empty list, but a passing header can still carry a null Body, which the
            // ?? at the return replaces.
            var list = new List<YgModifiers>();
            try
            {
                Condition condition = new Condition();

                condition.TableName = "YgModifiers";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                // Rows are tied to a group through ModifiersgroupShortname, the same key used by
                // Update_DalreTorModifiers and the interest methods.
                condition.AndCondition("ModifiersgroupShortname", shortName, ConditionOperator.Equal, false);

                var acc = IYgModifiersDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(acc.Header))
                {
                    list = acc.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return list ?? new List<YgModifiers>();
        }

        /// <summary>
        /// 保存变价参数信息到数据库
        /// </summary>
        /// <param name="list"></param>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public bool Update_DalreTorModifiers(List<YgModifiers> list, string shortName)
        {
            bool flag = false;
            try
            {
                Condition condition = new Condition
                {
                    TableName = "YgModifiers"
                };
                // The condition scopes the batch to one group at the current location; the entries
                // in list are not checked against shortName here.
                condition.AndCondition("ModifiersgroupShortname", shortName, ConditionOperator.Equal, false);
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);

                // Uses UpdateBatchPlus, while the interest save below uses UpdateBatch.
                var pro = IYgModifiersDALServer.UpdateBatchPlus(list, condition);

                if (WebServicesHelper.CheckResult(pro.Header))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        /// 加载变价参数组==》》》》市场利率表信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public List<YgModifiersInterest> SelectYgModifiersInterest(string shortName)
        {
            // Mirrors SelectModifier but reads the interest table; a null Body is replaced by the
            // ?? at the return.
            var list = new List<YgModifiersInterest>();
            try
            {
                Condition condition = new Condition();

                condition.TableName = "YgModifiersInterest";
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);
                condition.AndCondition("ModifiersgroupShortname", shortName, ConditionOperator.Equal, false);

                var acc = IYgModifiersInterestDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(acc.Header))
                {
                    list = acc.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return list ?? new List<YgModifiersInterest>();
        }

        /// <summary>
        /// 保存市场利率表信息到数据库
        /// </summary>
        /// <param name="list"></param>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public bool Update_YgModifiersInterest(List<YgModifiersInterest> list, string shortName)
        {
            bool flag = false;
            try
            {
                Condition condition = new Condition
                {
                    TableName = "YgModifiersInterest"
                };
                // Scopes the batch to one group short name and the current location, the same key
                // pair used by SelectYgModifiersInterest.
                condition.AndCondition("ModifiersgroupShortname", shortName, ConditionOperator.Equal, false);
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal, false);

                var pro = IYgModifiersInterestDALServer.UpdateBatch(list, condition);

                if (WebServicesHelper.CheckResult(pro.Header))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return flag;
        }

        /// <summary>
        /// 查询引用变价参数组的项目组
        /// </summary>
        /// <returns></returns>
        public IList<ATSGroup> SelectGroup(string shortName)
        {
            // Stays empty if the header check fails or an exception is caught.
            IList<ATSGroup> list = new List<ATSGroup>();
            try
            {
                // Has no Location filter of its own; the short name alone goes to the DAL query.
                var acc = IYgModifiersgroupDALServer.SelectModifiersGroupGUsedBy(shortName);
                if (WebServicesHelper.CheckResult(acc.Header))
                {
                    list = acc.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            // Guards against a passing header that carries a null Body.
            return list ?? new List<ATSGroup>();
        }


        /// <summary>
        /// 查询引用变价参数组的用户
        /// </summary>
        /// <returns></returns>
        public IList<ATSUser> SelectUser(string shortName)
        {
            IList<ATSUser> list = new List<ATSUser>();
            try
            {
                // Same pattern as SelectGroup, but returns the users that reference the group
                // instead of the groups.
                var acc = IYgModifiersgroupDALServer.SelectModifiersGroupUUsedBy(shortName);
                if (WebServicesHelper.CheckResult(acc.Header))
                {
                    list = acc.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return list ?? new List<ATSUser>();
        }

        /// <summary>
        /// 查询币种
        /// </summary>
        /// <returns></returns>
        public List<YgCurrency> GetCurrency()
        {

            // There is no try block or null guard, so exceptions reach the caller and the result
            // is returned exactly as IYGCurrency produces it.
            return IYGCurrency.GetCurrencys();
        }

        /// <summary>
        /// 获取adbchoicesvalues表的信息
        /// </summary>
        /// <returns></returns>
        public List<Adbchoicesvalues> GetValues(string shortName)
        {
            // Like GetCurrency, this delegates with no error handling and no null replacement.
            return IAdbChoices.GetAdbchoicesvalues(shortName);
        }

        /// <summary>
        /// 获取YgSymbolGroup表信息
        /// </summary>
        /// <returns></returns>
        public List<YgSymbolGroup> GetSymbolGroup()
        {
            List<YgSymbolGroup> list = null;
            // No Location filter is added, so every symbol group row is requested.
            Condition condition = new Condition
            {
                TableName = "YgSymbolGroup"
            };
            // There is no try block here, so a transport or DAL exception reaches the caller
            // instead of being logged.
            var acc = IYgSymbolGroupDALServer.Select(condition);
            // Passes false as a second argument to CheckResult, unlike most other methods in this
            // class.
            if (WebServicesHelper.CheckResult(acc.Header, false))
            {
                list = acc.Body;
            }
            // A rejected header or a null Body yields an empty list.
            return list ?? new List<YgSymbolGroup>();
        }

        /// <summary>
        /// 获取Ygsymbol表信息
        /// </summary>
        /// <returns></returns>
        public List<YgSymbol> GetSymbol()
        {
            List<YgSymbol> list = null;
            // Requests the whole YgSymbol table with no filter, following the same pattern as
            // GetSymbolGroup.
            Condition condition = new Condition
            {
                TableName = "YgSymbol"
            };
            var acc = IYgSymbolDALServer.Select(condition);
            // Uses the same two-argument CheckResult call as GetSymbolGroup.
            if (WebServicesHelper.CheckResult(acc.Header, false))
            {
                list = acc.Body;
            }
            return list ?? new List<YgSymbol>();
        }

        /// <summary>
        /// 查询YgTerm表信息
        /// </summary>
        /// <returns></returns>
        public List<YgTerm> SelectYgTerm()
        {
            List<YgTerm> list = new List<YgTerm>();

            try
            {
                Condition condition = new Condition();
                // No Location filter is added; all term rows are requested.
                condition.TableName = "YgTerm";

                // Reads the backing field rather than the property; both refer to the same
                // instance.
                var acc = iYgTermDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(acc.Header))
                {
                    list = acc.Body;
                }
            }
            catch (Exception ex)
            {
                // Errors go to the console instead of LogHelper, so they do not appear in the log
                // used by the rest of this class.
                Console.WriteLine(ex.Message);
            }
            // A passing header with a null Body would otherwise return null; this replaces it with
            // an empty list.
            if (list == null)
            {
                list = new List<YgTerm>();
            }

            return list;
        }

    }
}
