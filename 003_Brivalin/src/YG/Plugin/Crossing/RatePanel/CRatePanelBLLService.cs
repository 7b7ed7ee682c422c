/*
 * Serves a rate panel by passing term, pair, choice-value and symbol-group lookups to injected
 * data sources, building an instrument list from offer-grouping records, and reading and writing
 * per-account panel currency settings. The injected sources are set through public properties and
 * must be assigned before any method that uses them is called. Methods that call a data service
 * check the response header first, and on an exception they log it and return an empty or partly
 * filled list rather than throw. selectRatepanel prefers symbols from the configuration cache and
 * falls back to the account's stored settings.
 */
using Ats.Foundation.Condition;
using Ats.Foundation.Utils.Condition;
using Ats.Model.YG;
using Brivalin.YG.Common.Model;
using System.Collections.Generic;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Plugin.Trading.Crossing.Utils;
using Brivalin.YG.Common.BrwaConfig;
using Ats.DAL.Interface.YG;
using Ats.DAL.Interface.Blender;
using Ats.Model.Common;
using Brivalin.Common.Data;
using Brivalin.YG.Plugin.Trading.Crossing.RatePanel.Model;
using System;
using Brivalin.YG.Plugin.Trading.FX;
using Ats.Foundation.Message;
using Ats.Model.Blender;
using Brivalin.Common;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    public class CRatePanelBLLService : ICRatePanelBLLService
    {
        public IYGTerm IYGTerm { get; set; }
        public IYGPair IYGPair { get; set; }
        public IBrwaConfigCache IBrwaConfigCache { get; set; }
        public IYgRatepanelCcySetDALServer IYgRatepanelCcySetDALServer { get; set; }
        public IOfrGrpgTblDALServer IOfrGrpgTblDALServer { get; set; }
        /// <summary>
        /// Backing field for IAdbChoices; GetAdbchoicesvalues reads this field directly, so the
        /// property must be set before that call.
        /// </summary>
        private IAdbChoices iAdbChoices;
        public IAdbChoices IAdbChoices
        {
            get
            {
                return iAdbChoices;
            }
            set
            {
                iAdbChoices = value;
            }
        }

        public List<Adbchoicesvalues> GetAdbchoicesvalues(string param)
        {
            return iAdbChoices.GetAdbchoicesvalues(param);
        }
        /// <summary>
        /// 查询到期日列表
        /// </summary>
        public List<YgTerm> selectTerm()
        {
            return IYGTerm.GetTerms();
        }

        /// <summary>
        /// 查询交易币列表
        /// </summary>
        public List<YgPair> selectPair()
        {
            return IYGPair.GetPairs();
        }

        /// <summary>
        /// 查询产品列表
        /// </summary>
        public List<Instrument> GetInstrument()
        {
            // Created before the call so that a failed header check or an exception still returns
            // an empty list, never null.
            List<Instrument> list = new List<Instrument>();
            try
            {
                var res = IOfrGrpgTblDALServer.selectByRolesLocation();
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    foreach (var ygProduct in res.Body)
                    {
                        // DoubleValidation is true only when MnulOfrRvwInd equals "1" exactly;
                        // "0", null or any other text gives false.
                        Instrument instrument = new Instrument
                        {
                            Id = ygProduct.OfrGrpgId,
                            ShortName = ygProduct.OfrGrpgNm,
                            Name = ygProduct.Dsc,
                            DoubleValidation = ygProduct.MnulOfrRvwInd == "1"
                        };
                        list.Add(instrument);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return list;
        }
        /// <summary>
        /// 查询账户下ratepanel设置
        /// </summary>
        public List<YgRatepanelCcySet> selectYgRatepanel(string account)
        {
            List<YgRatepanelCcySet> list = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgRatepanelCcySet";
                condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.Equal, false));
                // Rows come back in ascending Theorder, so the list matches the panel's saved
                // display order.
                condition.OrderInfos.Add(new OrderInfo
                {
                    FieldName = "Theorder",
                    OrderType = OrderType.Asc,
                });
                var res = IYgRatepanelCcySetDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(res.Header, true))
                {
                    list = res.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // A failed header check or an exception leaves list null, and it is swapped for an
            // empty list here so callers never receive null.
            return list ?? new List<YgRatepanelCcySet>();
        }

        public void updateBatchRatepanel(List<YgRatepanelCcySet> data, string account)
        {
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgRatepanelCcySet";
                condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.Equal, false));
                // The account condition is passed with the rows, which scopes the batch update to
                // that account. The header check result is not used and errors are only logged, so
                // the method returns the same way whether or not the update succeeded.
                var res = IYgRatepanelCcySetDALServer.UpdateBatch(data, condition);
                WebServicesHelper.CheckResult(res.Header, true);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        public List<Symbol> selectRatepanel(string account)
        {
            List<Symbol> symbolList = new List<Symbol>();
            try
            {
                // The cache is tried first, and only a null or empty result falls through to the
                // stored settings.
                List<Symbol> symbols = IBrwaConfigCache.Get("C");
                if (symbols != null && symbols.Count > 0)
                {
                    foreach (Symbol symbol in symbols)
                    {
                        if (symbol.IsBrwaConfig)
                            symbolList.Add(symbol);
                    }
                    // Returns before the sort at the end, so cached symbols stay in the order the
                    // cache gave them.
                    return symbolList;
                }
                else
                {
                    Condition condition = new Condition();
                    condition.TableName = "YgRatepanelCcySet";
                    condition.AndCondition(new ConditionInfo("Account", account, ConditionOperator.Equal, false));
                    // Unlike selectYgRatepanel, no ordering is requested here; order comes from
                    // the RatePanelSort applied below.
                    var res = IYgRatepanelCcySetDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(res.Header, true))
                    {
                        if (res.Body != null)
                        {
                            foreach (var ygRatepanelCcySet in res.Body)
                            {
                                // Each stored row is marked IsBrwaConfig true, and Theorder is
                                // carried over as Order.
                                symbolList.Add(new Symbol
                                {
                                    SymbolGroupId = ygRatepanelCcySet.SymbolGroupId,
                                    Account = ygRatepanelCcySet.Account,
                                    TradingStyle = ygRatepanelCcySet.TradingStyle,
                                    IsBrwaConfig = true,
                                    Shortname = ygRatepanelCcySet.Symbol,
                                    Tenor = ygRatepanelCcySet.Tenor,
                                    Order = ygRatepanelCcySet.Theorder
                                });
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            // Reached only on the fallback path or after an exception, so it also sorts any
            // symbols added before a failure.
            symbolList.Sort(new RatePanelSort());
            return symbolList;
        }

        /// <summary>
        /// Taken from FXDataCache.GetInstance() when the service is constructed; getAllSymbolGroup
        /// returns its symbol groups.
        /// </summary>
        FXDataCache cache = FXDataCache.GetInstance();
        public List<YgSymbolGroup> getAllSymbolGroup()
        {
            return cache.getSymbolGroup();
        }
    }
}
