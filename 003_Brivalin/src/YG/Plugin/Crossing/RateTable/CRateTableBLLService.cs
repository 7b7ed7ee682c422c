/*
 * Reads and writes the per-account rate table rows through IYgRatetableCcySetDALServer, always
 * filtering on the Account column. The select methods log any error and return an empty list, so
 * callers never receive null from them. updateBatchRateTable logs and rethrows instead.
 * selectSymbol first looks in the config cache and reads the stored rows only when the cache has
 * nothing. AddSymbolForm calls selectYgRatetable when it loads and updateBatchRateTable when it
 * saves.
 */
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Common.BrwaConfig;
using Brivalin.YG.Common.Model;
using Brivalin.YG.Plugin.Crossing.RateTable;
using Brivalin.YG.Plugin.Trading.FX;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils.Condition;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
    public class CRateTableBLLService : ICRateTableBLLService
    {
        public IYgRatetableCcySetDALServer IYgRatetableCcySetDALServer { set; get; }

        public IBrwaConfigCache IBrwaConfigCache { set; get; }

        public IYGSymbolRtCache IYGSymbolRtCache { set; get; }

        /// <summary>
        /// Passes straight through to the symbol cache; the result is whatever the cache returns,
        /// including null.
        /// </summary>
        public List<YgSymbolRt> getSymbolRt()
        {
            return IYGSymbolRtCache.selectAllSymbolOfPerssion();
        }

        /// <summary>
        /// Returns the account's rows sorted ascending by Theorder. A failed header check, a null
        /// body or an exception all give an empty list.
        /// </summary>
        public List<YgRatetableCcySet> selectYgRatetable(string account)
        {
            List<YgRatetableCcySet> ygs = null;
            try
            {

                Condition condition = new Condition();
                condition.TableName = "YgRatetableCcySet";
                condition.AndCondition(new ConditionInfo("Account", account, Ats.Foundation.Condition.ConditionOperator.EqualTo, false));

                OrderInfo oi = new OrderInfo();
                oi.FieldName = "Theorder";
                oi.OrderType = Ats.Foundation.Utils.Condition.OrderType.Asc;
                condition.OrderInfos.Add(oi);

                AtsMsg<List<YgRatetableCcySet>> result = IYgRatetableCcySetDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ygs = result.Body;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // ygs stays null when the header check fails or an exception is thrown, so each of
            // those cases ends here as an empty list.
            return ygs == null ? new List<YgRatetableCcySet>() : ygs;
        }

        /// <summary>
        /// Returns the account's configured symbols, taken from the cache when it holds any entries
        /// and otherwise built from the stored rows.
        /// </summary>
        public List<Symbol> selectSymbol(string account)
        {
            List<Symbol> symbols = new List<Symbol>();
            try
            {
                List<Brivalin.YG.Common.Model.Symbol> brwaSymbols = IBrwaConfigCache.Get("C");
                // If the cache holds entries but none has IsBrwaConfig set, the result is empty,
                // and the stored rows are not read.
                if (brwaSymbols != null && brwaSymbols.Count > 0)
                {
                    foreach (var s in brwaSymbols)
                    {
                        if (s.IsBrwaConfig)
                            symbols.Add(s);
                    }
                }
                else
                {
                    Condition condition = new Condition();
                    condition.TableName = "YgRatetableCcySet";
                    condition.AndCondition(new ConditionInfo("Account", account, Ats.Foundation.Condition.ConditionOperator.EqualTo, false));

                    OrderInfo oi = new OrderInfo();
                    oi.FieldName = "Theorder";
                    oi.OrderType = Ats.Foundation.Utils.Condition.OrderType.Asc;
                    condition.OrderInfos.Add(oi);

                    AtsMsg<List<YgRatetableCcySet>> result = IYgRatetableCcySetDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header, true))
                    {
                        if (result.Body != null)
                        {
                            foreach (YgRatetableCcySet ygr in result.Body)
                            {
                                // Each row becomes a Symbol marked IsBrwaConfig true, with
                                // Theorder copied into Order, so the cache branch and this branch
                                // yield symbols with the same flag.
                                symbols.Add(new Brivalin.YG.Common.Model.Symbol()
                                {
                                    Account = ygr.Account,
                                    TradingStyle = ygr.TradingStyle,
                                    IsBrwaConfig = true,
                                    Shortname = ygr.Symbol,
                                    Order = ygr.Theorder,
                                    SymbolGroupId = ygr.SymbolGroupId
                                });
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // On an exception, the symbols collected before the failure are still returned.
                LogHelper.Error(ex);
            }
            return symbols;
        }

        /// <summary>
        /// Sends the account condition together with the rows to UpdateBatch. The boolean from the
        /// header check is not used, so only an exception signals failure to the caller.
        /// </summary>
        public void updateBatchRateTable(string account, List<YgRatetableCcySet> rateTale)
        {
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgRatetableCcySet";
                condition.AndCondition(new ConditionInfo("Account", account, Ats.Foundation.Condition.ConditionOperator.EqualTo, false));

                AtsMsg<List<YgRatetableCcySet>> result = IYgRatetableCcySetDALServer.UpdateBatch(rateTale, condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {

                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                // Passed on so the settings form tells the user the save failed.
                throw;
            }
        }


        /// <summary>
        /// Uses the same account filter as selectYgRatetable but adds no ordering, so the rows come
        /// back in whatever order the DAL returns them.
        /// </summary>
        public List<YgRatetableCcySet> selectRateTable(string account)
        {
            List<YgRatetableCcySet> ygs = null;
            try
            {

                Condition condition = new Condition();
                condition.TableName = "YgRatetableCcySet";
                condition.AndCondition(new ConditionInfo("Account", account, Ats.Foundation.Condition.ConditionOperator.EqualTo, false));



                AtsMsg<List<YgRatetableCcySet>> result = IYgRatetableCcySetDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    ygs = result.Body;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return ygs == null ? new List<YgRatetableCcySet>() : ygs;
        }

        /// <summary>
        /// Fetched once when the service is constructed and reused by getAllSymbolGroup.
        /// </summary>
        FXDataCache cache = FXDataCache.GetInstance();

        public List<YgSymbolGroup> getAllSymbolGroup()
        {
            return cache.getSymbolGroup();
        }
    }
}
