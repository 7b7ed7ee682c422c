/*
 * Turns data-access replies about postings, client accounts, clients, position details and
 * margin-server balances into plain return values. Each method calls one injected DAL service,
 * passes the reply header to WebServicesHelper.CheckResult, and keeps the body only when that
 * check passes. Apart from the position-detail query, each method catches exceptions, reports the
 * message, and falls back to a zero count, an empty list or a new response object. Callers
 * therefore get a non-null result but cannot tell a failure from an empty answer. The DAL services
 * are public properties set after construction, and each must be assigned before the method that
 * uses it runs.
 */
using Ats.DAL.Interface.MarginSvr;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.Common.Core;
using System;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.Trading.ClientAcctInfo
{

    public class ClientAcctBLLService : BaseBLLService, IClientAcctBLLService
    {
        /// <summary>
        /// The constructor does nothing, so every dependency arrives through the settable
        /// properties below.
        /// </summary>
        public ClientAcctBLLService() { }

        /// <summary>
        /// Each query method reads exactly one of these services; a method whose service is unset
        /// throws a null reference, which most methods catch and report.
        /// </summary>
        public IYgPostingDALServer iYgPostingDALServer { get; set; }
        public IYgClientAccountDALServer iYgClientAccountDALServer { get; set; }

        public Ats.DAL.Interface.DataManager.StaticData.IYmClientDALServer iymClientDALServer { get; set; }


        public IMarginSvrDALServer IMarginSvrDALServer { get; set; }
        public IYgPositiondetailViewDALServer IYgPositiondetailViewDALServer { get; set; }

        /// <summary>
        /// Returns the number of postings matching co, or 0 when the header check fails, no count
        /// key is present, or the call throws.
        /// </summary>
        public int SelectYgPostingCount(Condition co)
        {
            int Count = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> msg = iYgPostingDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    // The count key is accepted in either casing; if both are present, "Counts"
                    // wins because it is checked first.
                    if (msg.Body.ContainsKey("Counts"))
                    {
                        Count = msg.Body["Counts"];
                    }
                    else if (msg.Body.ContainsKey("COUNTS"))
                    {
                        Count = msg.Body["COUNTS"];
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failed call looks the same as zero
                // matching rows.
                LogHelper.Error(ex.Message);
            }
            return Count;
        }
        /// <summary>
        /// Returns one page of postings; the paging and filters travel inside co and are applied by
        /// the DAL service.
        /// </summary>
        public List<YgPosting> SelectYgPostingPage(Condition co)
        {
            List<YgPosting> list = new List<YgPosting>();
            try
            {
                AtsMsg<List<YgPosting>> msg = iYgPostingDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // A successful header can still carry a null body, so the result is reset to an empty
            // list before returning.
            if (list == null) list = new List<YgPosting>();

            return list;
        }

        /// <summary>
        /// A null or empty type adds no AccountType filter, so every client account row is
        /// returned.
        /// </summary>
        public List<YgClientAccount> SelectYgClientAccount(string type)
        {
            List<YgClientAccount> list = new List<YgClientAccount>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YgClientAccount";
                if (!string.IsNullOrEmpty(type))
                {
                    co.AndCondition("AccountType", type);
                }
                AtsMsg<List<YgClientAccount>> msg = iYgClientAccountDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                // Failures here go to the console rather than LogHelper, and the method still
                // returns an empty list.
                Console.WriteLine(ex.Message);
            }
            if (list == null) list = new List<YgClientAccount>();

            return list;
        }
        /// <summary>
        /// Loads every YmClient row with no filter, using the same empty-list fallback as the other
        /// queries.
        /// </summary>
        public List<Ats.Model.DataManager.StaticData.YmClient> SelectYmClient()
        {
            List<Ats.Model.DataManager.StaticData.YmClient> list = new List<Ats.Model.DataManager.StaticData.YmClient>();
            try
            {
                Condition co = new Condition();
                co.TableName = "YmClient";
                AtsMsg<List<Ats.Model.DataManager.StaticData.YmClient>> msg = iymClientDALServer.Select(co);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (list == null) list = new List<Ats.Model.DataManager.StaticData.YmClient>();

            return list;
        }

        /// <summary>
        /// Builds one condition set for three product groups, fxspot, fxfwd and fxswap, each tagged
        /// by GroupName and requiring its security type plus Execinst "36". Unlike most methods
        /// here, it has no try/catch, so DAL exceptions reach the caller.
        /// </summary>
        public List<YgPositiondetailView> SelectYgPositiondetailView(string Code)
        {
            List<YgPositiondetailView> list = new List<YgPositiondetailView>();
            Condition co = new Condition();
            co.TableName = "YgPositiondetailView";
            ConditionInfo ci = new ConditionInfo()
            {
                GroupName = "fxspot",
                FieldName = "Securitytype",
                FieldValue = "FXSPOT",
                ConditionOperator = ConditionOperator.Equal
            };
            ConditionInfo ci2 = new ConditionInfo()
            {
                GroupName = "fxspot",
                FieldName = "Execinst",
                FieldValue = "36",
                ConditionOperator = ConditionOperator.Equal
            };
            // Spot rows must have today's trade date exactly, formatted yyyyMMdd, so on 5 March
            // 2024 the value is "20240305".
            ConditionInfo ci3 = new ConditionInfo()
            {
                GroupName = "fxspot",
                FieldName = "Tradedate",
                FieldValue = DateTime.Today.ToString("yyyyMMdd"),
                ConditionOperator = ConditionOperator.Equal
            };
            ConditionInfo ci4 = new ConditionInfo()
            {
                GroupName = "fxfwd",
                FieldName = "Securitytype",
                FieldValue = "FXFWD",
                ConditionOperator = ConditionOperator.Equal
            };
            ConditionInfo ci5 = new ConditionInfo()
            {
                GroupName = "fxfwd",
                FieldName = "Execinst",
                FieldValue = "36",
                ConditionOperator = ConditionOperator.Equal
            };
            // Forward rows match when their settle date is today or later. In yyyyMMdd form, text
            // order equals date order, so "20240310" >= "20240305" holds as expected.
            ConditionInfo ci6 = new ConditionInfo()
            {
                GroupName = "fxfwd",
                FieldName = "Settldate",
                FieldValue = DateTime.Today.ToString("yyyyMMdd"),
                ConditionOperator = ConditionOperator.GreaterThanOrEqual
            };
            ConditionInfo ci7 = new ConditionInfo()
            {
                GroupName = "fxswap",
                FieldName = "Securitytype",
                FieldValue = "FXSWAP",
                ConditionOperator = ConditionOperator.Equal
            };
            ConditionInfo ci8 = new ConditionInfo()
            {
                GroupName = "fxswap",
                FieldName = "Execinst",
                FieldValue = "36",
                ConditionOperator = ConditionOperator.Equal
            };
            // Swap rows are tested on the far settle date rather than the near one, so a swap
            // stays included until its far leg has settled.
            ConditionInfo ci9 = new ConditionInfo()
            {
                GroupName = "fxswap",
                FieldName = "Farsettldate",
                FieldValue = DateTime.Today.ToString("yyyyMMdd"),
                ConditionOperator = ConditionOperator.GreaterThanOrEqual
            };
            // A taker-group filter is added to all three groups so it narrows every product type;
            // an empty Code leaves all taker groups included.
            if (!string.IsNullOrEmpty(Code))
            {
                ConditionInfo ci10 = new ConditionInfo()
                {
                    GroupName = "fxspot",
                    FieldName = "Takergroup",
                    FieldValue = Code,
                    ConditionOperator = ConditionOperator.Equal
                };
                ConditionInfo ci11 = new ConditionInfo()
                {
                    GroupName = "fxfwd",
                    FieldName = "Takergroup",
                    FieldValue = Code,
                    ConditionOperator = ConditionOperator.Equal
                };
                ConditionInfo ci12 = new ConditionInfo()
                {
                    GroupName = "fxswap",
                    FieldName = "Takergroup",
                    FieldValue = Code,
                    ConditionOperator = ConditionOperator.Equal
                };
                co.AndCondition(ci10);
                co.AndCondition(ci11);
                co.AndCondition(ci12);
            }

            co.AndCondition(ci);
            co.AndCondition(ci2);
            co.AndCondition(ci3);
            co.AndCondition(ci4);
            co.AndCondition(ci5);
            co.AndCondition(ci6);
            co.AndCondition(ci7);
            co.AndCondition(ci8);
            co.AndCondition(ci9);
            // Any exception from the select propagates out of this method, since nothing here
            // catches it.
            AtsMsg<List<YgPositiondetailView>> msg = IYgPositiondetailViewDALServer.Select(co);
            // The list keeps its initial empty value unless the header check passes and the body
            // is non-null.
            if (WebServicesHelper.CheckResult(msg.Header, false) && msg.Body != null)
            {
                list = msg.Body;
            }
            return list;
        }


        /// <summary>
        /// Sends a posting request to the margin server and returns its response, or a new empty
        /// RespYgPosting when the check fails or the call throws.
        /// </summary>
        public Ats.Model.MarginSvr.RespYgPosting reqYgPosting(Ats.Model.MarginSvr.YgPostingReqest tc)
        {
            Ats.Model.MarginSvr.RespYgPosting resp = null;
            try
            {
                AtsMsg<Ats.Model.MarginSvr.RespYgPosting> msg = IMarginSvrDALServer.reqYgPosting(tc);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    resp = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Replacing null with a default object means callers must inspect its fields to detect
            // failure.
            if (resp == null) resp = new Ats.Model.MarginSvr.RespYgPosting();

            return resp;
        }
        /// <summary>
        /// Uses the same request type as reqClientBalance but a different DAL call and response
        /// type; a failed call yields an empty RespAccountbalance.
        /// </summary>
        public Ats.Model.MarginSvr.RespAccountbalance reqQuotaBalance(Ats.Model.MarginSvr.ResqClientaccountbalance tc)
        {
            Ats.Model.MarginSvr.RespAccountbalance resp = null;
            try
            {
                AtsMsg<Ats.Model.MarginSvr.RespAccountbalance> msg = IMarginSvrDALServer.reqQuotaBalance(tc);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    resp = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (resp == null) resp = new Ats.Model.MarginSvr.RespAccountbalance();
            return resp;
        }
        /// <summary>
        /// Requests client balances from the margin server, returning an empty
        /// RespClientaccountbalance when the header check fails or the call throws.
        /// </summary>
        public Ats.Model.MarginSvr.RespClientaccountbalance reqClientBalance(Ats.Model.MarginSvr.ResqClientaccountbalance tc)
        {
            Ats.Model.MarginSvr.RespClientaccountbalance resp = null;
            try
            {
                AtsMsg<Ats.Model.MarginSvr.RespClientaccountbalance> msg = IMarginSvrDALServer.reqClientBalance(tc);
                if (WebServicesHelper.CheckResult(msg.Header))
                {
                    resp = msg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (resp == null) resp = new Ats.Model.MarginSvr.RespClientaccountbalance();

            return resp;
        }


    }
}
