/*
 * Reads FX forward and swap deals, position details, currencies, pair keys, user symbol groups and
 * users by building Condition filters for DAL server interfaces, and passes margin trial requests
 * on to the margin server. The DAL servers arrive through the public properties and must be set
 * before the matching method runs. Symbol group and client lookups go to the shared FXDataCache
 * instance instead. Each remote call follows one pattern: build the condition, call the server,
 * and keep Body only when WebServicesHelper.CheckResult accepts the header. Any exception is
 * printed to the console, and the method returns an empty list or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Model.Pricing;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;

using Ats.Model;
using Ats.DAL.Interface.YG;
using Ats.DAL.Interface.MarginSvr;
using Ats.Model.YG;
using Ats.Model.MarginSvr;


namespace Brivalin.YG.Plugin.Trading.FX
{
    /// <summary>
    /// Service methods never throw from their own remote calls, because each call sits in a
    /// try/catch, so callers must tell "not found" apart from "failed" by other means. The
    /// exception is the FXDataCache calls, which can still throw.
    /// </summary>
    public class FXCDealBLLService : BaseBLLService, IFXCDealBLLService
    {
        /// <summary>
        /// 用来从数据缓存中获取各种下拉框的内容
        /// </summary>
        private FXDataCache cache = FXDataCache.GetInstance();
        /// <summary>
        /// Used by selectYgDealFxfwdByFatherID. It is read through the field rather than the
        /// property, so both refer to the same injected instance.
        /// </summary>
        private IYgDealFxfwdDALServer iygDealFxfwdDALServer;

        public IYgDealFxfwdDALServer IYgDealFxfwdDALServer
        {
            get
            {
                return iygDealFxfwdDALServer;
            }
            set
            {
                iygDealFxfwdDALServer = value;
            }
        }

        private IYgDealFxswapDALServer iygDealFxswapDALServer;

        public IYgDealFxswapDALServer IYgDealFxswapDALServer
        {
            get
            {
                return iygDealFxswapDALServer;
            }
            set
            {
                iygDealFxswapDALServer = value;
            }
        }


        private IMarginSvrDALServer iMarginSvrDALServer;

        public IMarginSvrDALServer IMarginSvrDALServer
        {
            get
            {
                return iMarginSvrDALServer;
            }
            set
            {
                iMarginSvrDALServer = value;
            }
        }


        private IYgPairkeysDALServer iYgPairkeysDALServer;

        public IYgPairkeysDALServer IYgPairkeysDALServer
        {
            get
            {
                return iYgPairkeysDALServer;
            }
            set
            {
                iYgPairkeysDALServer = value;
            }
        }

        private IYgPositiondetailViewDALServer iygPositiondetailViewDALServer;

        public IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer
        {
            get
            {
                return iygPositiondetailViewDALServer;
            }
            set
            {
                iygPositiondetailViewDALServer = value;
            }
        }


        private IYgCurrencyDALServer iYgCurrencyDALServer;

        public IYgCurrencyDALServer IYgCurrencyDALServer
        {
            get
            {
                return iYgCurrencyDALServer;
            }
            set
            {
                iYgCurrencyDALServer = value;
            }
        }

        /// <summary>
        /// Read only by SelectYgAtsuserSymbolgroupByAccount. If it is left unset, that method's
        /// call throws and the catch returns an empty list.
        /// </summary>
        public IYgAtsuserSymbolgroupDALServer IYgAtsuserSymbolgroupDALServer { get; set; }

        /// <summary>
        /// Read only by SelectByShortName, which uses its selectByShortName method instead of a
        /// Condition filter.
        /// </summary>
        public Ats.DAL.Interface.StaticData.IAtsuserDALServer IAtsuserDALServer { get; set; }




        /// <summary>
        /// Passes through to FXDataCache.getSymbolGroupByName. It returns the SymbolGroupCn of the
        /// group whose SymbolGroupId text equals id, or id itself when none matches. For example,
        /// "7" gives group 7's name, and "abc" gives "abc".
        /// </summary>
        public string getSymbolGroupNameByid(string id)
        {
            return this.cache.getSymbolGroupByName(id);
        }


        /// <summary>
        /// Selects every currency row whose Isndfcurrency column equals "Y". The result list stays
        /// empty when the header check fails or the call throws. That includes the case where
        /// IYgCurrencyDALServer was never set.
        /// </summary>
        public List<YgCurrency> getNDFCurrency()
        {
            YgCurrency condition = null;
            List<Ats.Model.YG.YgCurrency> list = new List<Ats.Model.YG.YgCurrency>();
            try
            {
                Condition YgCurrency = new Condition();
                YgCurrency.TableName = "YgCurrency";
                YgCurrency.AndCondition("Isndfcurrency", "Y", ConditionOperator.Equal);
                // This call goes through the property, while most other lookups use the backing
                // fields, which hold the same reference.
                AtsMsg<List<Ats.Model.YG.YgCurrency>> result = IYgCurrencyDALServer.Select(YgCurrency);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Returns the cache's own list object and not a copy, so changes a caller makes to it are
        /// seen by every later caller of the cache.
        /// </summary>
        public List<YgSymbolGroup> getSymbolGroup()
        {
            return this.cache.getSymbolGroup();
        }

        /// <summary>
        /// Looks up forward deals whose Execid equals id and returns the first row, or null when
        /// there are no rows, the check fails, or the call throws. If several rows share the
        /// Execid, only list[0] is returned, in whatever order the server gave.
        /// </summary>
        public Ats.Model.YG.YgDealFxfwd selectYgDealFxfwdByFatherID(string id)
        {
            YgDealFxfwd condition = null;
            List<Ats.Model.YG.YgDealFxfwd> list = new List<Ats.Model.YG.YgDealFxfwd>();
            try
            {
                Condition YgDealFxfwd = new Condition();
                YgDealFxfwd.TableName = "YgDealFxfwd";
                YgDealFxfwd.AndCondition("Execid", id, ConditionOperator.Equal);
                AtsMsg<List<Ats.Model.YG.YgDealFxfwd>> result = iygDealFxfwdDALServer.Select(YgDealFxfwd);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            // This guards against both a null Body from the server and an empty result, so that
            // list[0] is never read out of range.
            if (list != null && list.Count != 0)
            {
                condition = list[0];
            }
            return condition;
        }

        /// <summary>
        /// This is the swap counterpart of selectYgDealFxfwdByFatherID. It uses the same Execid
        /// filter and the same first-row-or-null result, but reads from YgDealFxswap.
        /// </summary>
        public Ats.Model.YG.YgDealFxswap SelectYgDealFxswapByFatherID(string id)
        {
            YgDealFxswap condition = null;
            List<Ats.Model.YG.YgDealFxswap> list = new List<Ats.Model.YG.YgDealFxswap>();
            try
            {
                Condition YgDealFxswap = new Condition();
                YgDealFxswap.TableName = "YgDealFxswap";
                YgDealFxswap.AndCondition("Execid", id, ConditionOperator.Equal);
                AtsMsg<List<Ats.Model.YG.YgDealFxswap>> result = iygDealFxswapDALServer.Select(YgDealFxswap);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            if (list != null && list.Count != 0)
            {
                condition = list[0];
            }
            return condition;
        }

        /// <summary>
        /// Sends the request unchanged to ReqMarginTrial and returns the reply body. Nothing is
        /// stored on this service. The result is null when the header check fails or the call
        /// throws, so callers must null-check it.
        /// </summary>
        public YgMarginTrialReply SetMarginAmount(YgMarginTrialRequest request)
        {
          
            YgMarginTrialReply reply = null;
            try
            {
                AtsMsg<YgMarginTrialReply> result = iMarginSvrDALServer.ReqMarginTrial(request);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    reply = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            return reply;
        }

        /// <summary>
        /// Combines three equality filters with AND: PairShortname equals pair, Keytype equals "F",
        /// and AuditCurrent equals "Y". Only rows meeting all three come back, and no pick is made
        /// among several matches, so the whole list is returned.
        /// </summary>
        public List<YgPairkeys> SelectYgPairkeysByPair(string pair)
        {
            List<Ats.Model.YG.YgPairkeys> list = new List<Ats.Model.YG.YgPairkeys>();
            try
            {
                Condition YgPairkeys = new Condition();
                YgPairkeys.TableName = "YgPairkeys";
                YgPairkeys.AndCondition("PairShortname", pair, ConditionOperator.Equal);
                YgPairkeys.AndCondition("Keytype", "F", ConditionOperator.Equal);
                YgPairkeys.AndCondition("AuditCurrent", "Y", ConditionOperator.Equal);
                AtsMsg<List<Ats.Model.YG.YgPairkeys>> result = iYgPairkeysDALServer.Select(YgPairkeys);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Same first-row-or-null lookup by Execid, against the position detail view.
        /// </summary>
        public Ats.Model.YG.YgPositiondetailView SelectYgPositiondetailViewByFatherID(string id)
        {
            YgPositiondetailView condition = null;
            List<Ats.Model.YG.YgPositiondetailView> list = new List<Ats.Model.YG.YgPositiondetailView>();
            try
            {
                Condition YgPositiondetailView = new Condition();
                YgPositiondetailView.TableName = "YgPositiondetailView";
                YgPositiondetailView.AndCondition("Execid", id, ConditionOperator.Equal);
                AtsMsg<List<Ats.Model.YG.YgPositiondetailView>> result = iygPositiondetailViewDALServer.Select(YgPositiondetailView);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            if (list != null && list.Count != 0)
            {
                condition = list[0];
            }
            return condition;
        }




        /// <summary>
        /// The first call, or any call made while the cached client list is empty, loads every
        /// client. Because that load rethrows its exceptions, this method can throw, unlike the
        /// DAL-backed methods here.
        /// </summary>
        public bool IsYmClients(string account)
        {
            return cache.IsYmClients(account);
        }

        /// <summary>
        /// Returns the first cached client whose Account equals account exactly, or null. It has
        /// the same load-and-rethrow behaviour as IsYmClients.
        /// </summary>
        public Ats.Model.DataManager.StaticData.YmClient SelectYmClientByAccount(string account)
        {
            return cache.SelectYmClientByAccount(account);
        }

        /// <summary>
        /// Returns every symbol group assignment row whose AtsuserShortname equals account. The
        /// list is empty on no match, on a failed check or on an exception.
        /// </summary>
        public List<YgAtsuserSymbolgroup> SelectYgAtsuserSymbolgroupByAccount(string account)
        {
            List<Ats.Model.YG.YgAtsuserSymbolgroup> list = new List<Ats.Model.YG.YgAtsuserSymbolgroup>();
            try
            {
                Condition Condition = new Condition();
                Condition.TableName = "YgAtsuserSymbolgroup";
                Condition.AndCondition("AtsuserShortname", account, ConditionOperator.Equal);
                AtsMsg<List<Ats.Model.YG.YgAtsuserSymbolgroup>> result = IYgAtsuserSymbolgroupDALServer.Select(Condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            return list;
        }

        /// <summary>
        /// Returns the first user from selectByShortName, or null when nothing matched or the call
        /// failed.
        /// </summary>
        public Ats.Model.ATSUser SelectByShortName(string shortname)
        {
            Ats.Model.ATSUser condition = null;
            List<Ats.Model.ATSUser> list = new List<Ats.Model.ATSUser>();
            try
            {             
                AtsMsg<List<Ats.Model.ATSUser>> result = IAtsuserDALServer.selectByShortName(shortname);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    list = result.Body;

                }
            }
            catch (Exception ex)
            {
                
                Console.WriteLine(ex.Message);
            }
            if (list != null && list.Count != 0)
            {
                return list[0];
            }
            return condition;
        }
    }
}
